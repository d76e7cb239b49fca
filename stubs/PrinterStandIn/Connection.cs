// Stand-in for the barcode label printer: one connection to one of its interfaces. It splits the
// incoming bytes into commands (ESC ESC word args, ended by LF, CR LF or the next ESC ESC), label
// data (everything else), raw blocks announced by a command, .abin files (USB, firmware mode) and
// monitor commands (USB, boot-ROM mode), and sends the printer's replies back.
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace PrinterStandIn
{
    public sealed class Connection
    {
        private const byte Esc = 0x1B;

        private readonly Printer printer;
        private readonly TcpClient client;
        private readonly NetworkStream stream;
        private readonly object writeLock = new object();

        // Bytes received and not yet used: buffer[start..end).
        private byte[] buffer = new byte[65536];
        private int start, end;

        private bool inCommand;                        // an ESC ESC was seen; the command text follows
        private MemoryStream label = new MemoryStream();
        private int rawLeft;                           // bytes still due for an announced raw block
        private MemoryStream raw;
        private Action<byte[]> rawDone;

        public Connection(Printer printer, TcpClient client, PortKind kind, string name)
        {
            this.printer = printer;
            this.client = client;
            stream = client.GetStream();
            Kind = kind;
            Name = name;
        }

        public PortKind Kind { get; private set; }

        public string Name { get; private set; }

        public void Run()
        {
            printer.Log(Name, "connected");
            byte[] chunk = new byte[65536];
            try {
                int n;
                while ((n = stream.Read(chunk, 0, chunk.Length)) > 0) {
                    if (printer.HexDump) printer.LogHex(Name, chunk, n);
                    Append(chunk, n);
                    Process(false);
                }
            } catch (IOException) {
            } catch (ObjectDisposedException) {
            }
            Process(true);
            EndLabel();
            if (rawLeft > 0) printer.Log(Name, "closed with " + rawLeft + " announced bytes missing");
            printer.Log(Name, "disconnected");
            client.Close();
        }

        /// <summary>The next count bytes are raw data for done, not commands or label data.</summary>
        public void ExpectRaw(long count, Action<byte[]> done)
        {
            if (count <= 0) {
                done(new byte[0]);
                return;
            }
            rawLeft = (int)Math.Min(count, Int32.MaxValue);
            raw = new MemoryStream();
            rawDone = done;
        }

        public void Send(byte[] data)
        {
            try {
                lock (writeLock) stream.Write(data, 0, data.Length);
            } catch (IOException ex) {
                printer.Log(Name, "reply lost: " + ex.Message);
            } catch (ObjectDisposedException) {
                printer.Log(Name, "reply lost: connection closed");
            }
        }

        private void Append(byte[] data, int n)
        {
            if (end + n > buffer.Length) {
                int used = end - start;
                byte[] bigger = used + n > buffer.Length ? new byte[Math.Max(buffer.Length * 2, used + n)] : buffer;
                Array.Copy(buffer, start, bigger, 0, used);
                buffer = bigger;
                start = 0;
                end = used;
            }
            Array.Copy(data, 0, buffer, end, n);
            end += n;
        }

        private void Process(bool closing)
        {
            while (start < end) {
                bool more;
                if (rawLeft > 0) more = RawStep();
                else if (Kind == PortKind.Usb && printer.Mode == DeviceMode.Boot) more = MonitorStep(closing);
                else if (inCommand) more = CommandStep(closing);
                else more = DataStep(closing);
                if (!more) break;
            }
        }

        private bool RawStep()
        {
            int n = Math.Min(rawLeft, end - start);
            raw.Write(buffer, start, n);
            start += n;
            rawLeft -= n;
            if (rawLeft == 0) {
                Action<byte[]> done = rawDone;
                byte[] data = raw.ToArray();
                rawDone = null;
                raw = null;
                done(data);
            }
            return true;
        }

        private bool CommandStep(bool closing)
        {
            int stop = -1;
            bool byEsc = false;
            for (int i = start; i < end; i++) {
                if (buffer[i] == (byte)'\n') {
                    stop = i;
                    break;
                }
                if (buffer[i] == Esc && i + 1 < end && buffer[i + 1] == Esc) {
                    stop = i;
                    byEsc = true;
                    break;
                }
            }
            if (stop < 0) {
                if (!closing) return false;
                stop = end;
            }
            int lineEnd = stop;
            if (!byEsc && lineEnd > start && buffer[lineEnd - 1] == (byte)'\r') lineEnd--;
            string line = "\x1B\x1B" + Encoding.GetEncoding(28591).GetString(buffer, start, lineEnd - start);
            start = byEsc ? stop + 2 : Math.Min(stop + 1, end);
            inCommand = byEsc;
            byte[] reply = printer.Execute(this, line);
            if (reply != null) {
                Send(reply);
                printer.Log(Name, "replied " + reply.Length + " bytes");
            }
            return true;
        }

        private bool DataStep(bool closing)
        {
            if (label.Length == 0 && Kind == PortKind.Usb && printer.Mode == DeviceMode.Firmware && StartsAbin(closing)) return rawLeft > 0;
            for (int i = start; i + 1 < end; i++) {
                if (buffer[i] == Esc && buffer[i + 1] == Esc) {
                    AddToLabel(i - start);
                    EndLabel();
                    start = i + 2;
                    inCommand = true;
                    return true;
                }
            }
            // Keep a last lone ESC: it may be the first half of the next command.
            int n = end - start;
            if (!closing && buffer[end - 1] == Esc) n--;
            AddToLabel(n);
            return false;
        }

        /// <summary>
        /// True when the data starts with an .abin header: then its raw block is expected (or more
        /// bytes are needed to read the header, when rawLeft stays 0).
        /// </summary>
        private bool StartsAbin(bool closing)
        {
            int avail = end - start;
            for (int j = 0; j < 4 && j < avail; j++)
                if (buffer[start + j] != (byte)(Printer.AbinMagic >> (8 * j))) return false;
            if (avail < Printer.BinHeadSize) return !closing;
            long size = Printer.BinHeadSize + (long)BitConverter.ToUInt32(buffer, start + 12);
            printer.Log(Name, "receiving an .abin file, " + size + " bytes");
            ExpectRaw(size, data => printer.ReceiveAbin(this, data));
            return true;
        }

        private bool MonitorStep(bool closing)
        {
            int hash = Array.IndexOf(buffer, (byte)'#', start, end - start);
            if (hash < 0) {
                if (closing) start = end;
                return false;
            }
            string command = Encoding.ASCII.GetString(buffer, start, hash - start).Trim();
            start = hash + 1;
            byte[] reply = printer.Monitor(this, command);
            if (reply != null) Send(reply);
            return true;
        }

        private void AddToLabel(int n)
        {
            if (n <= 0) return;
            if (label.Length == 0) printer.LabelStarted();
            label.Write(buffer, start, n);
            start += n;
        }

        private void EndLabel()
        {
            if (label.Length == 0) return;
            byte[] data = label.ToArray();
            label = new MemoryStream();
            printer.AddLabel(Name, data);
        }
    }
}
