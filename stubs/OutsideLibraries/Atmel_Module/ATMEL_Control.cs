// Stand-in for the Atmel module library (Atmel_Module): the printer's Atmel boot ROM, driven over
// the USB connection with its monitor commands. A command is ASCII ending with '#', numbers in
// hex: N# (binary mode, answers LF CR), V# (version line ending LF CR), S<addr>,<len># followed
// by len raw bytes (write to RAM), G<addr># (run the code at addr).
using System;
using System.Globalization;
using System.Text;
using BarcodePrinter_API.Comm;

namespace Atmel_Module
{
    public static class ATMEL_Control
    {
        private const string BootRomHardwareId = "VID_03EB&PID_6124";

        private static IPrinterConnection connection;
        private static bool canRunFromRam;

        /// <summary>True for the boot ROM's USB hardware id.</summary>
        public static bool IsAtmelDevice(string portName, string portInfo)
        {
            return portInfo != null && portInfo.ToUpperInvariant().Contains(BootRomHardwareId);
        }

        /// <summary>Puts the boot ROM in binary mode and asks its version. The system bin folder
        /// holds nothing this boot ROM needs.</summary>
        public static void ATMEL_init(IPrinterConnection conn, string systemBinFolder)
        {
            connection = conn;
            canRunFromRam = false;
            Command("N#");
            ReadLine();
            Command("V#");
            ReadLine();
            canRunFromRam = true;
        }

        public static bool CanRunCodeFromRam()
        {
            return canRunFromRam;
        }

        /// <summary>Writes data from offset on into RAM at address.</summary>
        public static void ATMEL_download_code(byte[] data, int offset, uint address)
        {
            int count = data.Length - offset;
            Command(String.Format(CultureInfo.InvariantCulture, "S{0:X},{1:X}#", address, count));
            connection.Write(data, offset, count);
        }

        public static void ATMEL_code_start(uint address)
        {
            Command(String.Format(CultureInfo.InvariantCulture, "G{0:X}#", address));
        }

        public static void ATMEL_release()
        {
            connection = null;
            canRunFromRam = false;
        }

        private static void Command(string text)
        {
            connection.Write(Encoding.ASCII.GetBytes(text));
        }

        /// <summary>A reply up to its LF CR, without them.</summary>
        private static string ReadLine()
        {
            StringBuilder line = new StringBuilder();
            byte[] one = new byte[1];
            while (!line.ToString().EndsWith("\n\r")) {
                connection.Read(one, 0, 1);
                line.Append((char)one[0]);
            }
            return line.ToString(0, line.Length - 2);
        }
    }
}
