/*
 * Is the application's main window: it shows the port row, holds the loaded settings, and opens
 * and closes the printer connections that the pages ask for. Edits in the port row are written at
 * once into setting.AppInfo, and CreateInterface and PortList read only those settings, never the
 * controls. SendData and GetParameter run their work inside a ProgressForm and hand results back
 * to the UI thread. GetStatusData instead reads on its own background thread until
 * StopGetStatusData clears a shared flag. The settings are loaded in the constructor and saved
 * when the window closes, after each created page has stored its own.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BarcodePrinter_API.Comm;
using BarcodePrinter_API.Comm.TCPDialog;
using Common_Method;

namespace Printer_Utility
{
    /// <summary>
    /// The main window: a row to choose the port and its address, and a tab per page. It owns the
    /// settings and the connections the pages use.
    /// </summary>
    public class FormMain : Form
    {
        public static string appTitle = "Printer Utility";
        /// <summary>
        /// The order of these items is the order of the port combo box. CurrentPortName returns one
        /// of these texts, and every switch in this class compares against the same literals.
        /// </summary>
        public static readonly string[] PortKinds = { "USB", "LPT", "COM", "LAN", "Multi-LAN", "FILE" };

        /// <summary>
        /// Shared with every page through the reference each page receives at construction.
        /// </summary>
        public Setting setting = new Setting();
        /// <summary>
        /// Set by Open only after a connection opened, and cleared by CloseInterface when that same
        /// connection is closed.
        /// </summary>
        public IPrinterConnection CurrentConnection;
        public FileStream CurrentStream;
        /// <summary>
        /// The size of every read buffer here and of the arrays that ReadDataBuffer and
        /// SendDataBuffer hand out.
        /// </summary>
        public int MaxBufferSize = 4096;

        private ComboBox comboBox_Port = new ComboBox();
        private ComboBox comboBox_Address = new ComboBox();
        private Button button_Browse = new Button();
        private Panel panel_COM = new Panel();
        private ComboBox comboBox_BaudRate = new ComboBox();
        private ComboBox comboBox_DataBits = new ComboBox();
        private ComboBox comboBox_Parity = new ComboBox();
        private ComboBox comboBox_StopBits = new ComboBox();
        private ComboBox comboBox_Handshake = new ComboBox();
        private TabControl tabControl_Main = new TabControl();
        private readonly List<PageBase> pages = new List<PageBase>();
        /// <summary>
        /// Filled together with usbHardwareIds by ShowPort. Entry i is the device shown as item i
        /// of the address combo box.
        /// </summary>
        private string[] usbDevices = new string[0];
        private string[] usbHardwareIds = new string[0];
        /// <summary>
        /// Set while ShowPort writes into the controls. Each write raises a change event, and
        /// without the flag StoreAddress would save the controls while they still hold partly
        /// filled values.
        /// </summary>
        private bool filling;
        /// <summary>
        /// Written by the UI thread and by the reader thread of GetStatusData. volatile makes the
        /// reader's loop see the value StopGetStatusData writes.
        /// </summary>
        private volatile bool statusReading;

        public FormMain()
        {
            // Settings must be loaded before AppInfo is read for the window size and the stored
            // port kind.
            setting.Load();
            XML appInfo = setting.AppInfo;
            Name = "FormMain";
            Text = appTitle;
            Size = new Size(appInfo.Width, appInfo.Height);

            comboBox_Port.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_Port.Items.AddRange(PortKinds);
            comboBox_Port.SetBounds(10, 8, 100, 24);
            comboBox_Address.SetBounds(120, 8, 420, 24);
            button_Browse.SetBounds(545, 7, 30, 24);
            button_Browse.Text = "...";
            panel_COM.SetBounds(580, 4, 420, 30);
            comboBox_BaudRate.Items.AddRange(new object[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" });
            comboBox_DataBits.Items.AddRange(new object[] { "7", "8" });
            // Items come from Enum.GetNames in declaration order. ShowPort and StoreAddress
            // convert between SelectedIndex and the enum by a plain cast, so they rely on each
            // value equalling its position.
            comboBox_Parity.Items.AddRange(Enum.GetNames(typeof(SerialParity)));
            comboBox_StopBits.Items.AddRange(Enum.GetNames(typeof(SerialStopBits)));
            comboBox_Handshake.Items.AddRange(Enum.GetNames(typeof(SerialHandshake)));
            int left = 0;
            // Lays out the serial combo boxes left to right with 5 px gaps: widths 70, 70, 70, 70
            // and 110 put them at x 0, 75, 150, 225 and 300, ending at 410 inside the 420 px
            // panel.
            foreach (ComboBox c in new ComboBox[] { comboBox_BaudRate, comboBox_DataBits, comboBox_Parity, comboBox_StopBits, comboBox_Handshake })
            {
                // The baud rate box stays editable so that a rate not in the list can be typed.
                // Its TextChanged handler stores typed text as well.
                if (c != comboBox_BaudRate) c.DropDownStyle = ComboBoxStyle.DropDownList;
                c.SetBounds(left, 4, c == comboBox_Handshake ? 110 : 70, 24);
                left += c.Width + 5;
                c.SelectedIndexChanged += (s, e) => StoreAddress();
                panel_COM.Controls.Add(c);
            }
            comboBox_BaudRate.TextChanged += (s, e) => StoreAddress();
            tabControl_Main.SetBounds(0, 40, ClientSize.Width, ClientSize.Height - 40);
            tabControl_Main.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Controls.AddRange(new Control[] { comboBox_Port, comboBox_Address, button_Browse, panel_COM, tabControl_Main });

            comboBox_Port.SelectedIndexChanged += (s, e) => ShowPort();
            comboBox_Address.TextChanged += (s, e) => StoreAddress();
            comboBox_Address.SelectedIndexChanged += (s, e) => StoreAddress();
            button_Browse.Click += button_Browse_Click;

            // Tabs and the pages list are filled in the same order, which lets CurrentPage map a
            // tab index straight to its page.
            AddPage("Tool", new PageTool(this));
            AddPage("Parameter", new PageParameter(this));
            AddPage("Test", new PageTest(this));
            AddPage("Internal Tool", new PageInternalTool(this));

            // The SelectedIndexChanged handler is already attached, so this assignment runs
            // ShowPort. An unknown stored kind falls back to the first one, USB.
            int index = Array.IndexOf(PortKinds, appInfo.Main_CurrentPortName);
            comboBox_Port.SelectedIndex = index < 0 ? 0 : index;
            FormClosing += FormMain_FormClosing;
        }

        private void AddPage(string title, PageBase page)
        {
            TabPage tab = new TabPage(title);
            page.Dock = DockStyle.Fill;
            tab.Controls.Add(page);
            tabControl_Main.TabPages.Add(tab);
            pages.Add(page);
        }

        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Tells a running status reader to stop, so its loop ends rather than reading on while
            // the window goes away.
            StopGetStatusData();
            // A page that was never shown never loaded the settings into its controls.
            foreach (PageBase page in pages) if (page.Created) page.SaveSetting();
            // The window size is stored so the next start opens at the same size.
            setting.AppInfo.Width = Width;
            setting.AppInfo.Height = Height;
            setting.Save();
        }

        #region port row

        /// <summary>Fills the address row with the stored address of the chosen port kind.</summary>
        private void ShowPort()
        {
            XML appInfo = setting.AppInfo;
            filling = true;
            // Must come before the switch, because PortList, used for LAN and Multi-LAN, reads the
            // kind from the settings rather than from the combo box.
            appInfo.Main_CurrentPortName = CurrentPortName;
            panel_COM.Visible = CurrentPortName == "COM";
            comboBox_Address.Items.Clear();
            switch (CurrentPortName)
            {
                case "USB":
                    string[] models = null;
                    // Enumerates the connected USB printers afresh. The device paths, hardware ids
                    // and model names come back as parallel arrays.
                    usbDevices = USBConnection.GetDevicePaths(ref usbHardwareIds, ref models);
                    comboBox_Address.Items.AddRange(models);
                    // Selects the stored device when it is still connected, else the first one.
                    // For example, a stored path that is missing gives IndexOf -1 and Max(-1, 0) =
                    // 0. With no devices the result is -1, meaning no selection.
                    comboBox_Address.SelectedIndex = Math.Max(Array.IndexOf(usbDevices, appInfo.Main_USBDevicePath), usbDevices.Length > 0 ? 0 : -1);
                    // With no selection the editable box would keep text left from before, so it
                    // is emptied.
                    if (usbDevices.Length == 0) comboBox_Address.Text = "";
                    break;
                case "LPT": comboBox_Address.Text = appInfo.Main_LPTName; break;
                case "COM":
                    comboBox_Address.Text = appInfo.Main_COMName;
                    comboBox_BaudRate.Text = appInfo.Main_BaudRate.ToString();
                    comboBox_DataBits.SelectedItem = appInfo.Main_DataBits.ToString();
                    comboBox_Parity.SelectedIndex = (int)appInfo.Main_Parity;
                    comboBox_StopBits.SelectedIndex = (int)appInfo.Main_StopBits;
                    comboBox_Handshake.SelectedIndex = (int)appInfo.Main_Handshake;
                    break;
                case "LAN":
                case "Multi-LAN": comboBox_Address.Text = String.Join("; ", PortList()); break;
                case "FILE": comboBox_Address.Text = appInfo.Main_OutputFileName; break;
            }
            filling = false;
            // Writes the filled controls back once. For example, USB then stores the device
            // actually selected, which may be the first device rather than the stored one.
            StoreAddress();
        }

        /// <summary>Stores what the address row holds into the settings of the chosen port kind.</summary>
        private void StoreAddress()
        {
            if (filling) return;
            XML appInfo = setting.AppInfo;
            // For USB the typed text is ignored. Only a selection that maps to an enumerated
            // device is stored.
            string text = comboBox_Address.Text.Trim();
            switch (CurrentPortName)
            {
                case "USB":
                    int i = comboBox_Address.SelectedIndex;
                    if (i >= 0 && i < usbDevices.Length)
                    {
                        appInfo.Main_USBDevicePath = usbDevices[i];
                        appInfo.Main_USBModelName = comboBox_Address.Items[i].ToString();
                    }
                    break;
                case "LPT": appInfo.Main_LPTName = text; break;
                case "COM":
                    appInfo.Main_COMName = text;
                    int baud;
                    // Baud text that is not a number is ignored, so the last valid rate stays
                    // stored.
                    if (Int32.TryParse(comboBox_BaudRate.Text, out baud)) appInfo.Main_BaudRate = baud;
                    // The items are only "7" and "8", so any selected item parses.
                    if (comboBox_DataBits.SelectedItem != null) appInfo.Main_DataBits = Int32.Parse(comboBox_DataBits.SelectedItem.ToString());
                    if (comboBox_Parity.SelectedIndex >= 0) appInfo.Main_Parity = (SerialParity)comboBox_Parity.SelectedIndex;
                    if (comboBox_StopBits.SelectedIndex >= 0) appInfo.Main_StopBits = (SerialStopBits)comboBox_StopBits.SelectedIndex;
                    if (comboBox_Handshake.SelectedIndex >= 0) appInfo.Main_Handshake = (SerialHandshake)comboBox_Handshake.SelectedIndex;
                    break;
                case "LAN":
                    TCPListItem lan = ParseAddress(text);
                    appInfo.Main_LAN_Address = lan.Address;
                    appInfo.Main_LAN_PortNumber = lan.Port;
                    break;
                case "Multi-LAN":
                    List<TCPListItem> items = new List<TCPListItem>();
                    foreach (string part in text.Split(new char[] { ';', ',', ' ' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        items.Add(ParseAddress(part));
                    }
                    appInfo.Main_MultiLAN_AddressList = items.ToArray();
                    // The first entry is also kept in the single-address fields. An empty list
                    // leaves those fields as they were.
                    if (items.Count > 0)
                    {
                        appInfo.Main_MultiLAN_Address = items[0].Address;
                        appInfo.Main_MultiLAN_PortNumber = items[0].Port;
                    }
                    break;
                case "FILE": appInfo.Main_OutputFileName = text; break;
            }
        }

        // "ip:port" with a port from 1 to 65535, or "ip" for port 9100. A text that does not parse
        // is kept whole with port 0, so that it stands for no other address and opening it fails
        // with a message naming it.
        private static TCPListItem ParseAddress(string text)
        {
            string[] parts = text.Split(':');
            int port = 9100;
            if (parts[0].Length == 0 || parts.Length > 2 || (parts.Length > 1 && (!Int32.TryParse(parts[1], out port) || port < 1 || port > 65535))) return new TCPListItem { Address = text, Port = 0 };
            return new TCPListItem { Address = parts[0], Port = port };
        }

        // An address as the row shows it: one that did not parse, as it was typed.
        private static string AddressText(string address, int port)
        {
            // Shows port-0 entries as typed, so ShowPort puts back exactly the text that did not
            // parse instead of adding ":0".
            return port == 0 ? address : address + ":" + port;
        }

        private static TCPConnection LanConnection(string address, int port)
        {
            // Fails before any socket is made, and the message names the text that was typed.
            if (port == 0) throw new FormatException("Not an address of the form ip:port: " + address);
            return new TCPConnection(address, port);
        }

        private void button_Browse_Click(object sender, EventArgs e)
        {
            // For FILE the browse button picks the output file. Setting the text raises
            // TextChanged, which stores it.
            if (CurrentPortName == "FILE")
            {
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.Filter = GetResourceString.GetString("FILTER_ALL");
                dialog.FileName = comboBox_Address.Text;
                if (dialog.ShowDialog() == DialogResult.OK) comboBox_Address.Text = dialog.FileName;
            }
            else
            {
                // For the other kinds the button refreshes the row; for USB this enumerates the
                // devices again.
                ShowPort();
            }
        }

        #endregion

        #region what the pages read

        public string CurrentPortName
        {
            // SelectedItem is null only before the constructor selects a kind, and then the stored
            // kind is used.
            get { return comboBox_Port.SelectedItem == null ? setting.AppInfo.Main_CurrentPortName : comboBox_Port.SelectedItem.ToString(); }
        }

        public PageBase CurrentPage
        {
            get { return tabControl_Main.SelectedIndex < 0 ? null : pages[tabControl_Main.SelectedIndex]; }
        }

        public int EmulationValue
        {
            get { return setting.AppInfo.Main_CurrentEmulationValue; }
        }

        public int CurrentDPIValue
        {
            // Falls back to 203 when the stored text is not a whole number.
            get { int dpi; return Int32.TryParse(setting.AppInfo.Main_CurrentDPI, out dpi) ? dpi : 203; }
        }

        public bool AddDataTimeInfo
        {
            get { return setting.AppInfo.Menu_EnabledAddDateTimeInfo; }
        }

        /// <summary>The model of the current USB printer.</summary>
        public string PortName
        {
            get { return setting.AppInfo.Main_USBModelName; }
        }

        /// <summary>The hardware id of the current USB printer.</summary>
        public string PortInfo
        {
            get
            {
                string[] hwID = null, models = null;
                // Enumerates the USB devices on every read. The empty text is returned when the
                // stored device is not connected.
                string[] devices = USBConnection.GetDevicePaths(ref hwID, ref models);
                int i = Array.IndexOf(devices, setting.AppInfo.Main_USBDevicePath);
                return i < 0 ? "" : hwID[i];
            }
        }

        // A new array each time, so that two jobs never share one.
        public byte[] ReadDataBuffer
        {
            get { return new byte[MaxBufferSize]; }
        }

        public byte[] SendDataBuffer
        {
            // Like ReadDataBuffer, a new array of MaxBufferSize bytes on every read.
            get { return new byte[MaxBufferSize]; }
        }

        #endregion

        #region ports

        /// <summary>One entry per printer the current port reaches: the Multi-LAN list, or the one address.</summary>
        private List<string> PortList()
        {
            XML appInfo = setting.AppInfo;
            List<string> list = new List<string>();
            // Switches on the stored kind, not on the combo box, so the list matches what
            // StoreAddress last saved.
            switch (appInfo.Main_CurrentPortName)
            {
                case "USB": list.Add(appInfo.Main_USBModelName); break;
                case "LPT": list.Add(appInfo.Main_LPTName); break;
                case "COM": list.Add(appInfo.Main_COMName); break;
                case "LAN": list.Add(AddressText(appInfo.Main_LAN_Address, appInfo.Main_LAN_PortNumber)); break;
                case "Multi-LAN":
                    // A Multi-LAN list that was never stored counts as empty.
                    foreach (TCPListItem item in appInfo.Main_MultiLAN_AddressList ?? new TCPListItem[0])
                        list.Add(AddressText(item.Address, item.Port));
                    break;
                case "FILE": list.Add(appInfo.Main_OutputFileName); break;
            }
            return list;
        }

        /// <summary>The index, or -1 when it is past the end of the port list.</summary>
        public int ModifyPortListIndex(ref int index)
        {
            // Only the upper end is checked. For example, with 2 entries index 2 becomes -1, while
            // a negative index is returned unchanged.
            if (index >= PortList().Count) index = -1;
            return index;
        }

        /// <summary>The name of the port list entry, for the progress lines.</summary>
        public string ConverProgressInfo(int index)
        {
            List<string> list = PortList();
            return index < 0 || index >= list.Count ? "" : setting.AppInfo.Main_CurrentPortName + " " + list[index];
        }

        /// <summary>
        /// Opens entry index of the port list and makes it the current connection. Past the end of
        /// the list, or past the first entry when tryToCutTurn is set, index becomes -1 and null is
        /// returned. Timeouts are in seconds.
        /// </summary>
        public IPrinterConnection CreateInterface(bool tryToCutTurn, bool b2, bool b3, ref int index, int readTimeout, int writeTimeout, bool b4)
        {
            XML appInfo = setting.AppInfo;
            // An empty Multi-LAN list would otherwise return null at once. Calling LanConnection
            // with port 0 instead throws a FormatException, which the caller reports as an error
            // line.
            if (index == 0 && appInfo.Main_CurrentPortName == "Multi-LAN" && PortList().Count == 0) LanConnection("", 0);   // an empty list fails as an empty LAN text does
            // SendData walks the indexes until it gets -1 here. For example, a Multi-LAN list of 3
            // is opened for 0, 1 and 2, and 3 ends the walk. GetParameter and GetStatusData pass
            // tryToCutTurn, so they only ever reach entry 0.
            if (index < 0 || index >= PortList().Count || (tryToCutTurn && index > 0))
            {
                index = -1;
                return null;
            }
            IPrinterConnection conn;
            switch (appInfo.Main_CurrentPortName)
            {
                // Every kind except Multi-LAN has a list of one entry, so only index 0 reaches
                // this switch for them. The default case is FILE.
                case "USB": conn = new USBConnection(appInfo.Main_USBDevicePath); break;
                case "LPT": conn = new LPTConnection(appInfo.Main_LPTName); break;
                case "COM": conn = new SerialConnection(appInfo.Main_COMName, appInfo.Main_BaudRate, appInfo.Main_DataBits, appInfo.Main_Parity, appInfo.Main_StopBits, appInfo.Main_Handshake); break;
                case "LAN": conn = LanConnection(appInfo.Main_LAN_Address, appInfo.Main_LAN_PortNumber); break;
                case "Multi-LAN": conn = LanConnection(appInfo.Main_MultiLAN_AddressList[index].Address, appInfo.Main_MultiLAN_AddressList[index].Port); break;
                default: conn = new FileConnection(OutputFileName()); break;
            }
            return Open(conn, readTimeout, writeTimeout);
        }

        /// <summary>Opens the USB printer at devicePath and makes it the current USB port.</summary>
        public IPrinterConnection CreateInterface(string model, string devicePath, int readTimeout, int writeTimeout, bool b)
        {
            // The stored USB device changes only after the connection opened. If Open throws, the
            // settings keep the old device.
            IPrinterConnection conn = Open(new USBConnection(devicePath), readTimeout, writeTimeout);
            setting.AppInfo.Main_USBDevicePath = devicePath;
            setting.AppInfo.Main_USBModelName = model;
            // ShowPort touches controls, so it is queued through BeginInvoke to run on the UI
            // thread whichever thread calls here.
            if (setting.AppInfo.Main_CurrentPortName == "USB") Post(new Action(ShowPort));   // the address row shows the new model
            return conn;
        }

        private IPrinterConnection Open(IPrinterConnection conn, int readTimeout, int writeTimeout)
        {
            // Timeouts are set before Open, so they apply from the first operation.
            conn.ReadTimeout = readTimeout;
            conn.WriteTimeout = writeTimeout;
            conn.Open();
            CurrentConnection = conn;
            return conn;
        }

        // The output file, with the date and time added to its name when the menu asks for it.
        private string OutputFileName()
        {
            string name = setting.AppInfo.Main_OutputFileName;
            if (!AddDataTimeInfo) return name;
            // The current time is placed between the name and the extension, so "job.prn" becomes
            // "job_yyyyMMdd_HHmmss.prn" with the digits filled in. A bare file name gives an empty
            // directory part, and Path.Combine then returns just the file name.
            return Path.Combine(Path.GetDirectoryName(name), Path.GetFileNameWithoutExtension(name)
                                + DateTime.Now.ToString("_yyyyMMdd_HHmmss") + Path.GetExtension(name));
        }

        public void CloseInterface(IPrinterConnection conn, bool b1, bool b2)
        {
            // Null is accepted so that finally blocks can call this even when opening failed.
            if (conn == null) return;
            conn.Close();
            if (conn == CurrentConnection) CurrentConnection = null;
        }

        /// <summary>Reads and drops whatever the printer has sent and nobody read.</summary>
        public void GetTrashData(IPrinterConnection conn)
        {
            if (conn is LPTConnection) return;   // LPT and FILE are only written to
            int timeout = conn.ReadTimeout;
            // The loop below ends only when Read throws TimeoutException. The caller's timeout is
            // put back in finally, even when another exception escapes to the caller.
            conn.ReadTimeout = 0;
            byte[] buf = new byte[MaxBufferSize];
            try
            {
                while (true) conn.Read(buf, 0, buf.Length);
            }
            catch (TimeoutException)
            {
            }
            finally
            {
                conn.ReadTimeout = timeout;
            }
        }

        /// <summary>Sends data and reads the reply line; with trim, without its CR LF.</summary>
        public string GetResponse(IPrinterConnection conn, byte[] data, bool trim)
        {
            conn.Write(data);
            StringBuilder line = new StringBuilder();
            byte[] one = new byte[1];
            // Reads one byte at a time until the text ends in CR LF, so nothing after the line is
            // consumed. Each byte becomes the char of the same value. For example, a reply of
            // "OK\r\n" with trim gives "OK".
            while (!line.ToString().EndsWith("\r\n"))
            {
                conn.Read(one, 0, 1);
                line.Append((char)one[0]);
            }
            return trim ? line.ToString().TrimEnd('\r', '\n') : line.ToString();
        }

        /// <summary>Sends the text as ASCII and reads the reply line; with trim, without its CR LF.</summary>
        public string GetResponse(IPrinterConnection conn, string data, bool trim)
        {
            return GetResponse(conn, Encoding.ASCII.GetBytes(data), trim);
        }

        #endregion

        #region jobs

        /// <summary>Sends the text to every port of the current port list, in a progress form.</summary>
        public void SendData(string data, bool isParameter, string actionName = null)
        {
            XML appInfo = setting.AppInfo;
            // Encoding.ASCII turns any character outside ASCII into '?'.
            byte[] bytes = Encoding.ASCII.GetBytes(data);
            ProgressForm progress = new ProgressForm();
            progress.Text = GetResourceString.GetString(isParameter ? "TITLE_SEND_PARAMETER" : "TITLE_SEND_COMMAND");
            progress.DoWork += (sender, e) =>
            {
                // Starts at -1 because the loop increments first, so the first port opened is
                // entry 0.
                int index = -1;
                while (!sender.CancellationPending)
                {
                    index++;
                    string info = "[" + ConverProgressInfo(index) + "], " + (actionName == null ? "" : actionName + ", ");
                    IPrinterConnection conn = null;
                    try
                    {
                        conn = CreateInterface(false, false, false, ref index, appInfo.Menu_ReadTimeout, appInfo.Menu_WriteTimeout, false);
                        // The end of the list returns without setting e.Cancel. The form then
                        // shows OK, or Abort if any port reported an error.
                        if (index == -1) return;
                        sender.SetProgress(0, CombineString.StartMessageForProgressBar(info));
                        conn.Write(bytes);
                        sender.SetProgress(100, CombineString.FinishedMessageForProgressBar(info));
                    }
                    catch (Exception ex)
                    {
                        // A failure at one port becomes an error line, and the loop goes on with
                        // the next index.
                        sender.SetErrorProgress(CombineString.ExceptionForProgressBar(info, ShowException.GetExceptionMessage(ex)));
                    }
                    finally
                    {
                        CloseInterface(conn, false, false);
                    }
                }
                // Reached only when cancellation was requested, so the form returns Cancel.
                e.Cancel = true;
            };
            // Modal, so this call returns only after all ports were tried or the user cancelled.
            progress.ShowDialog(this);
        }

        /// <summary>
        /// Sends the setnvrr command cmd, framed, to the first port of the list, reads count reply
        /// records and hands each to callback with the current page on the UI thread. Every
        /// non-empty text callback returns is shown as an error line of the progress form.
        /// </summary>
        public void GetParameter(string cmd, int count, SetDataToPageObject callback, bool flag)
        {
            XML appInfo = setting.AppInfo;
            byte[] bytes = Encoding.ASCII.GetBytes(ArgCommand.SendCommand(cmd, true));
            ProgressForm progress = new ProgressForm();
            progress.Text = GetResourceString.GetString("TITLE_GET_PARAMETER");
            progress.DoWork += (sender, e) =>
            {
                // Index 0 with tryToCutTurn means only the first port of the list is asked.
                int index = 0;
                string info = "[" + ConverProgressInfo(index) + "], ";
                IPrinterConnection conn = null;
                try
                {
                    conn = CreateInterface(true, false, false, ref index, appInfo.Menu_ReadTimeout, appInfo.Menu_WriteTimeout, false);
                    sender.SetProgress(0, CombineString.StartMessageForProgressBar(info));
                    conn.Write(bytes);
                    for (int i = 0; i < count; i++)
                    {
                        if (sender.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }
                        ReceiveFormat record = ReadParameterRecord(conn);
                        // The callback runs on the UI thread because it fills the page's controls.
                        // Invoke is synchronous, so the next record is read only after the
                        // callback has finished.
                        string error = (string)Invoke(new Func<string>(() => callback(CurrentPage, record)));
                        if (!String.IsNullOrEmpty(error)) sender.SetErrorProgress(info + error);
                        // The bar moves by records. For example, after the 5th of 10 records it
                        // shows 50%.
                        sender.SetProgress(i + 1, count);
                    }
                    // The reply ends with CR LF after the last record, and anything else there is
                    // reported as an error line.
                    ReadReplyByte(conn, '\r');
                    ReadReplyByte(conn, '\n');
                    sender.SetProgress(100, CombineString.FinishedMessageForProgressBar(info));
                }
                catch (Exception ex)
                {
                    sender.SetErrorProgress(CombineString.ExceptionForProgressBar(info, ShowException.GetExceptionMessage(ex)));
                }
                finally
                {
                    CloseInterface(conn, false, false);
                }
            };
            progress.ShowDialog(this);
        }

        // One record of a setnvrr reply: "<id>,<len>,<data>;", the data being len raw bytes.
        private static ReceiveFormat ReadParameterRecord(IPrinterConnection conn)
        {
            // For example, "12,3,abc;" gives Command 12 and Data "abc". A length of 0 gives an
            // empty array, and the read loop is skipped.
            ReceiveFormat record = new ReceiveFormat();
            record.Command = ReadReplyNumber(conn, ',');
            record.Data = new byte[ReadReplyNumber(conn, ',')];
            // Read may return fewer bytes than asked for, so this loops until all len bytes have
            // arrived.
            for (int n = 0; n < record.Data.Length; )
                n += conn.Read(record.Data, n, record.Data.Length - n);
            ReadReplyByte(conn, ';');
            return record;
        }

        // Decimal digits up to the end mark.
        private static int ReadReplyNumber(IPrinterConnection conn, char end)
        {
            int value = 0, digits = 0;
            while (true)
            {
                byte b = ReadReplyByte(conn, null);
                // An end mark that comes before any digit fails like any other non-digit. For
                // example, "305," gives 305, while a bare "," throws.
                if (b == end && digits > 0) return value;
                // At most 9 digits are accepted, so the value stays below 1,000,000,000 and cannot
                // overflow an int.
                if (b < '0' || b > '9' || digits == 9) throw new FormatException(BadReplyByte(b));
                value = value * 10 + (b - '0');
                digits++;
            }
        }

        // The next byte of the reply, which must be expected when that is given.
        private static byte ReadReplyByte(IPrinterConnection conn, char? expected)
        {
            byte[] one = new byte[1];
            conn.Read(one, 0, 1);
            // With expected null any byte is accepted, which is how ReadReplyNumber reads its
            // digits.
            if (expected.HasValue && one[0] != expected.Value) throw new FormatException(BadReplyByte(one[0]));
            return one[0];
        }

        private static string BadReplyByte(byte b)
        {
            // The byte is shown as two hex digits, for example 0x0A.
            return "The printer's reply is not a parameter record: unexpected byte 0x" + b.ToString("X2") + ".";
        }

        /// <summary>
        /// Opens the current port, sends cmd unless it is empty, then hands every chunk read to
        /// onData on the UI thread until StopGetStatusData, then closes the port and calls onDone.
        /// </summary>
        public void GetStatusData(string cmd, ProcessDataFunction onData, VoidFunction onDone)
        {
            XML appInfo = setting.AppInfo;
            // Set on the calling thread before the reader starts, so a StopGetStatusData call made
            // right after this method returns is not overwritten.
            statusReading = true;
            Thread reader = new Thread(() =>
            {
                IPrinterConnection conn = null;
                try
                {
                    int index = 0;
                    // A read timeout of 1 makes each read return regularly, so the loop sees the
                    // stop flag soon after it is cleared.
                    conn = CreateInterface(true, false, false, ref index, 1, appInfo.Menu_WriteTimeout, false);
                    if (cmd.Length > 0) conn.Write(Encoding.ASCII.GetBytes(cmd));
                    // FILE and LPT are only written to, so the loop is skipped: the port is closed
                    // and onDone runs right after the command is sent.
                    if (appInfo.Main_CurrentPortName == "FILE" || appInfo.Main_CurrentPortName == "LPT") statusReading = false;
                    byte[] buf = new byte[MaxBufferSize];
                    while (statusReading)
                    {
                        int n;
                        try
                        {
                            n = conn.Read(buf, 0, buf.Length);
                        }
                        catch (TimeoutException)
                        {
                            // A timeout only means no data arrived yet, so the loop checks the
                            // flag and reads again.
                            continue;
                        }
                        // onData runs later on the UI thread while buf is reused for the next
                        // read, so each chunk gets its own copy of the n bytes read.
                        byte[] chunk = new byte[n];
                        Array.Copy(buf, chunk, n);
                        Post(onData, chunk);
                    }
                }
                catch (Exception ex)
                {
                    // Errors are shown in a message box on the UI thread, because this thread
                    // cannot touch the window.
                    Post(new Action(() => ShowException.Show(Name, "GetStatusData", ex)));
                }
                finally
                {
                    CloseInterface(conn, false, false);
                    // Cleared here too, so the flag reads false after a failure as well as after a
                    // stop.
                    statusReading = false;
                    // onDone is queued after every run, whether it stopped, failed or never read.
                    Post(onDone);
                }
            });
            // A background thread does not keep the process alive after the main window closes.
            reader.IsBackground = true;
            reader.Start();
        }

        // Runs d on the UI thread, unless the window is already gone.
        private void Post(Delegate d, params object[] args)
        {
            try
            {
                // BeginInvoke only queues the call and returns at once. It throws
                // InvalidOperationException when the window handle no longer exists, and the call
                // is then dropped.
                BeginInvoke(d, args);
            }
            catch (InvalidOperationException)
            {
            }
        }

        public void StopGetStatusData()
        {
            // Only clears the flag and returns at once. The reader ends after its current read
            // returns or times out, then closes the port and posts onDone.
            statusReading = false;
        }

        #endregion
    }
}
