// Stand-in for the printer connection library (BarcodePrinter_API) that the program links to.
// It opens the ports this machine has: TCP for LAN, the USB device folder of the printer stand-in
// for USB, a serial device path (a pseudo-terminal from socat) for COM, a device path for LPT and
// a plain file for FILE. Timeouts are in seconds; Read throws TimeoutException when nothing came.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace BarcodePrinter_API
{
    public class BarcodePrinterConnectionException : Exception
    {
        public BarcodePrinterConnectionException() : base("The printer connection failed.") { }
        public BarcodePrinterConnectionException(string message) : base(message) { }
    }
}

namespace BarcodePrinter_API.Comm
{
    public enum SerialParity { None, Odd, Even }
    public enum SerialStopBits { One, Two }
    public enum SerialHandshake { None, XOnXOff, RequestToSend }

    public interface IPrinterConnection
    {
        int ReadTimeout { get; set; }
        int WriteTimeout { get; set; }
        void Open();
        void Close();
        void Write(byte[] buffer);
        void Write(byte[] buffer, int offset, int count);
        int Read(byte[] buffer, int offset, int count);
    }

    /// <summary>
    /// A connection over a stream. A reader thread moves what arrives into a queue, so that a read
    /// waits at most ReadTimeout seconds on any kind of stream.
    /// </summary>
    public abstract class StreamConnection : IPrinterConnection
    {
        private Stream stream;
        private Thread reader;
        private BlockingCollection<byte[]> received = new BlockingCollection<byte[]>();
        private byte[] pending;
        private int pendingOffset;

        public int ReadTimeout { get; set; } = 15;
        public int WriteTimeout { get; set; } = 15;

        protected abstract Stream OpenStream();

        protected virtual bool CanRead { get { return true; } }

        // Each open starts with its own queue and reader, so that a reopened port reads again.
        public void Open()
        {
            stream = OpenStream();
            received = new BlockingCollection<byte[]>();
            reader = null;
            pending = null;
        }

        public void Close()
        {
            if (stream != null) stream.Close();
            stream = null;
        }

        public void Write(byte[] buffer)
        {
            Write(buffer, 0, buffer.Length);
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            if (stream == null) throw new BarcodePrinterConnectionException("The port is not open.");
            stream.Write(buffer, offset, count);
            stream.Flush();
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            if (!CanRead) throw new IOException("This port can only be written to.");
            if (stream == null) throw new BarcodePrinterConnectionException("The port is not open.");
            if (reader == null) {
                Stream source = stream;
                BlockingCollection<byte[]> queue = received;
                reader = new Thread(() => Pump(source, queue)) { IsBackground = true };
                reader.Start();
            }
            if (pending == null || pendingOffset == pending.Length) {
                if (!received.TryTake(out pending, ReadTimeout * 1000) || pending.Length == 0) {
                    if (pending != null && pending.Length == 0) received.Add(pending);
                    pending = null;
                    throw new TimeoutException("The printer did not answer in time.");
                }
                pendingOffset = 0;
            }
            int n = Math.Min(count, pending.Length - pendingOffset);
            Array.Copy(pending, pendingOffset, buffer, offset, n);
            pendingOffset += n;
            return n;
        }

        private static void Pump(Stream source, BlockingCollection<byte[]> received)
        {
            byte[] buf = new byte[4096];
            try {
                int n;
                while ((n = source.Read(buf, 0, buf.Length)) > 0) {
                    byte[] chunk = new byte[n];
                    Array.Copy(buf, chunk, n);
                    received.Add(chunk);
                }
            } catch (Exception) {
            }
            received.Add(new byte[0]);
        }
    }

    public class TCPConnection : StreamConnection
    {
        private readonly string address;
        private readonly int port;

        public TCPConnection(string address, int port)
        {
            this.address = address;
            this.port = port;
        }

        protected override Stream OpenStream()
        {
            return Connect(address, port, WriteTimeout);
        }

        internal static Stream Connect(string address, int port, int timeout)
        {
            TcpClient client = new TcpClient();
            try {
                if (!client.ConnectAsync(address, port).Wait(timeout * 1000))
                    throw new BarcodePrinterConnectionException(String.Format("{0}:{1} did not answer.", address, port));
            } catch (AggregateException ex) {
                throw new BarcodePrinterConnectionException(String.Format("{0}:{1}: {2}", address, port, ex.InnerException.Message));
            }
            client.NoDelay = true;
            return client.GetStream();
        }

        /// <summary>
        /// The address as eight IPv6 groups, never with a dotted IPv4 tail (an IPv4 address is
        /// mapped to IPv6 first), every group with four hex digits, 39 characters in all, e.g.
        /// "2001:0DB8:0000:0000:0000:0000:0000:0001". The program always asks for full.
        /// </summary>
        public static string IPAddressNonTransitional(bool full, System.Net.IPAddress address)
        {
            byte[] b = address.MapToIPv6().GetAddressBytes();
            string[] groups = new string[8];
            for (int i = 0; i < 8; i++)
                groups[i] = ((b[2 * i] << 8) | b[2 * i + 1]).ToString("X4", System.Globalization.CultureInfo.InvariantCulture);
            return String.Join(":", groups);
        }
    }

    /// <summary>
    /// A USB printer: a file in the USB device folder names its hardware id, its model and the
    /// loopback port where the printer stand-in serves it.
    /// </summary>
    public class USBConnection : StreamConnection
    {
        private readonly string devicePath;

        public USBConnection(string devicePath)
        {
            this.devicePath = devicePath;
        }

        public static string DeviceFolder
        {
            get {
                string dir = Environment.GetEnvironmentVariable("PRINTER_USB_DIR");
                return String.IsNullOrEmpty(dir) ? Path.Combine(Path.GetTempPath(), "printer_usb") : dir;
            }
        }

        /// <summary>The device paths, with each device's hardware id and model in the same order.</summary>
        public static string[] GetDevicePaths(ref string[] hwID, ref string[] driverPath)
        {
            string[] devices = Directory.Exists(DeviceFolder) ? Directory.GetFiles(DeviceFolder, "*.usb") : new string[0];
            Array.Sort(devices);
            hwID = new string[devices.Length];
            driverPath = new string[devices.Length];
            for (int i = 0; i < devices.Length; i++) {
                string[] lines = ReadDevice(devices[i]);
                hwID[i] = lines[0];
                driverPath[i] = lines[1];
            }
            return devices;
        }

        private static string[] ReadDevice(string path)
        {
            try {
                string[] lines = File.ReadAllLines(path);
                if (lines.Length >= 3) return lines;
            } catch (IOException) {
            }
            return new string[] { "", "", "0" };
        }

        protected override Stream OpenStream()
        {
            if (!File.Exists(devicePath)) throw new BarcodePrinterConnectionException("USB device not found: " + devicePath);
            return TCPConnection.Connect("127.0.0.1", Int32.Parse(ReadDevice(devicePath)[2]), WriteTimeout);
        }
    }

    /// <summary>A serial device path; the line settings are applied with stty.</summary>
    public class SerialConnection : StreamConnection
    {
        private readonly string path;
        private readonly string settings;

        public SerialConnection(string path, int baudRate, int dataBits, SerialParity parity, SerialStopBits stopBits, SerialHandshake handshake)
        {
            this.path = path;
            settings = String.Format("{0} cs{1} {2} {3} {4} raw -echo", baudRate, dataBits,
                parity == SerialParity.None ? "-parenb" : (parity == SerialParity.Odd ? "parenb parodd" : "parenb -parodd"),
                stopBits == SerialStopBits.Two ? "cstopb" : "-cstopb",
                handshake == SerialHandshake.XOnXOff ? "ixon ixoff -crtscts" : (handshake == SerialHandshake.RequestToSend ? "-ixon -ixoff crtscts" : "-ixon -ixoff -crtscts"));
        }

        protected override Stream OpenStream()
        {
            if (!File.Exists(path)) throw new BarcodePrinterConnectionException("Serial device not found: " + path);
            Process stty = Process.Start(new ProcessStartInfo("stty", "-F " + path + " " + settings) { UseShellExecute = false });
            stty.WaitForExit();
            if (stty.ExitCode != 0) throw new BarcodePrinterConnectionException("Cannot set the line of " + path);
            return new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1, false);
        }
    }

    /// <summary>A parallel port: the device path is written to, never read.</summary>
    public class LPTConnection : StreamConnection
    {
        private readonly string path;
        private readonly FileMode mode;

        public LPTConnection(string path) : this(path, FileMode.Open)
        {
        }

        protected LPTConnection(string path, FileMode mode)
        {
            this.path = path;
            this.mode = mode;
        }

        protected override bool CanRead { get { return false; } }

        protected override Stream OpenStream()
        {
            return new FileStream(path, mode, FileAccess.Write, FileShare.ReadWrite);
        }
    }

    /// <summary>Output to a file, which is made anew at each open.</summary>
    public class FileConnection : LPTConnection
    {
        public FileConnection(string fileName) : base(fileName, FileMode.Create)
        {
        }
    }
}

namespace BarcodePrinter_API.Comm.TCPDialog
{
    /// <summary>One printer of a Multi-LAN list.</summary>
    [Serializable]
    public class TCPListItem
    {
        public string Address;
        public int Port;
    }
}
