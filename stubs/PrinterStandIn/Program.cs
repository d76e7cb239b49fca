// Stand-in for the barcode label printer: the program's entry point. It reads the options, opens
// the printer's interfaces on this machine (LAN, COM through socat, USB through the USB device
// folder, SNMP) and runs until "quit" is typed or it is stopped.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace PrinterStandIn
{
    public enum PortKind { Lan, Com, Usb }

    public static class Program
    {
        private const string Usage =
            "Usage: PrinterStandIn.exe [--port N]... [--com-port N] [--usb-port N [--boot]] [--snmp-port N]\n" +
            "  --port N       LAN listener on 127.0.0.1:N (may be given several times; default 9100 when\n" +
            "                 no --port, --com-port or --usb-port is given)\n" +
            "  --com-port N   listener for the COM port: socat pty,raw,echo=0,wait-slave,link=<path> tcp:127.0.0.1:N\n" +
            "  --usb-port N   USB device: a file in $PRINTER_USB_DIR (default <temp>/printer_usb) naming port N\n" +
            "  --boot         with --usb-port: show up as an Atmel boot-ROM device instead of the printer\n" +
            "  --snmp-port N  SNMP v1/v2c agent on UDP 127.0.0.1:N\n" +
            "Type quit (or press Ctrl+C) to stop.";

        private static UsbDevice usb;

        public static int Main(string[] args)
        {
            List<int> lanPorts = new List<int>();
            int comPort = 0, usbPort = 0, snmpPort = 0;
            bool boot = false;
            for (int i = 0; i < args.Length; i++) {
                string option = args[i];
                if (option == "--boot") {
                    boot = true;
                    continue;
                }
                int value;
                if (i + 1 >= args.Length || !Int32.TryParse(args[i + 1], NumberStyles.None, CultureInfo.InvariantCulture, out value) || value < 1 || value > 65535) {
                    Console.Error.WriteLine(Usage);
                    return 2;
                }
                i++;
                switch (option) {
                    case "--port": lanPorts.Add(value); break;
                    case "--com-port": comPort = value; break;
                    case "--usb-port": usbPort = value; break;
                    case "--snmp-port": snmpPort = value; break;
                    default:
                        Console.Error.WriteLine(Usage);
                        return 2;
                }
            }
            if (boot && usbPort == 0) {
                Console.Error.WriteLine("--boot needs --usb-port.");
                return 2;
            }
            if (lanPorts.Count == 0 && comPort == 0 && usbPort == 0) lanPorts.Add(9100);

            if (usbPort != 0) usb = new UsbDevice(usbPort);
            Printer printer = new Printer(usb, boot);
            try {
                foreach (int port in lanPorts) Listen(printer, port, PortKind.Lan);
                if (comPort != 0) Listen(printer, comPort, PortKind.Com);
                if (usbPort != 0) Listen(printer, usbPort, PortKind.Usb);
                if (snmpPort != 0) new SnmpAgent(printer, snmpPort).Start();
            } catch (SocketException ex) {
                Console.Error.WriteLine("Cannot listen: " + ex.Message);
                return 1;
            }
            if (usb != null) {
                usb.Write(boot ? UsbDevice.BootRomId : UsbDevice.PrinterId, boot ? UsbDevice.BootRomModel : UsbDevice.PrinterModel);
                printer.Log("USB", "device file " + usb.Path);
            }

            Console.CancelKeyPress += (s, e) => Cleanup();
            AppDomain.CurrentDomain.ProcessExit += (s, e) => Cleanup();
            printer.Log("main", "ready; type quit to stop");
            string line;
            while ((line = Console.ReadLine()) != null) {
                if (line.Trim() == "quit") {
                    Cleanup();
                    return 0;
                }
            }
            // No console input (started in the background): run until stopped.
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        private static void Cleanup()
        {
            if (usb != null) usb.Delete();
        }

        private static void Listen(Printer printer, int port, PortKind kind)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            string name = kind.ToString().ToUpperInvariant() + ":" + port;
            printer.Log(name, "listening on 127.0.0.1:" + port);
            Thread accept = new Thread(() => {
                while (true) {
                    TcpClient client = listener.AcceptTcpClient();
                    client.NoDelay = true;
                    Connection c = new Connection(printer, client, kind, name);
                    new Thread(c.Run) { IsBackground = true }.Start();
                }
            });
            accept.IsBackground = true;
            accept.Start();
        }
    }

    /// <summary>
    /// The USB device file: three lines, hardware id, model and the loopback port that serves the
    /// device. A re-enumeration removes the file and writes it again after a short pause.
    /// </summary>
    public sealed class UsbDevice
    {
        public const string PrinterId = "USB\\VID_FFFF&PID_0001";
        public const string PrinterModel = "PRINTER STANDIN";
        public const string BootRomId = "USB\\VID_03EB&PID_6124";
        public const string BootRomModel = "ATMEL BOOT";
        public const string StorageToolModel = "STORAGE TOOL";

        private readonly int port;
        private int generation;

        public UsbDevice(int port)
        {
            this.port = port;
            string folder = Environment.GetEnvironmentVariable("PRINTER_USB_DIR");
            if (String.IsNullOrEmpty(folder)) folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "printer_usb");
            Directory.CreateDirectory(folder);
            Path = System.IO.Path.Combine(folder, "standin_" + port + ".usb");
        }

        public string Path { get; private set; }

        public void Write(string hardwareId, string model)
        {
            lock (this) {
                // Written beside the device file and moved in, so a reader never sees half a file.
                string temp = Path + ".tmp";
                File.WriteAllText(temp, hardwareId + "\n" + model + "\n" + port + "\n");
                if (File.Exists(Path)) File.Delete(Path);
                File.Move(temp, Path);
            }
        }

        public void Delete()
        {
            lock (this) {
                generation++;
                try {
                    File.Delete(Path);
                } catch (IOException) {
                }
            }
        }

        /// <summary>Leaves and comes back with another identity, as a re-plugged device does.</summary>
        public void Reenumerate(string hardwareId, string model)
        {
            int mine;
            lock (this) mine = ++generation;
            new Thread(() => {
                Thread.Sleep(300);
                lock (this) {
                    if (mine != generation) return;
                    try {
                        File.Delete(Path);
                    } catch (IOException) {
                    }
                }
                Thread.Sleep(700);
                lock (this) {
                    if (mine == generation) Write(hardwareId, model);
                }
            }) { IsBackground = true }.Start();
        }
    }
}
