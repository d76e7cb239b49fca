/*
 * Part of a Windows Forms page that gathers internal printer tools into tabs: EEPROM files,
 * storage, analyze, hardware info, SNMP, checksum, authentication and file split. The constructor
 * builds a table with one entry per tab. Each entry ties the tab's controls, load/save delegates
 * and button handlers to a bit mask, and the mask decides which context-menu items the tab shows.
 * The storage worker runs under a ProgressForm and opens a printer connection, retrying when that
 * fails. It asks the printer for its storage geometry, then reads a range into a file, writes a
 * file into storage, or erases a range, using escape-prefixed "storage" text commands. The worker
 * reads the first path in sendFileList, which must be filled before it starts, and it sets the
 * list back to null when it finishes.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System;
using Common_Method;
using BarcodePrinter_API.Comm;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Xml.Serialization;
using BarcodePrinter_API;
using Lextm.SharpSnmpLib;
using Lextm.SharpSnmpLib.Messaging;

namespace Printer_Utility
{
    public partial class PageInternalTool : PageBase
    {
        public int LineByte = 16;
        /// <summary>
        /// 2097152 is 2 * 1024 * 1024, that is 2 MiB.
        /// </summary>
        public int MaxBuffSize = 2097152;
        private uint Authentication_Init_Value = 0x89121121;
        public string SpecialUSBModel = "STORAGE TOOL";
        public string StorageTool = "StorageTool.abin";

        /// <summary>
        /// Default geometries in bytes: 16 MiB of flash in 128 KiB blocks (16777216 / 131072 = 128
        /// blocks), and 64 KiB of EEPROM with a block size of 1.
        /// </summary>
        private int mflashsize = 16 * 1024 * 1024;
        private int mflashblocksize = 128 * 1024;
        private int meepromsize = 64 * 1024;
        private int meepromblocksize = 1;

        /// <summary>
        /// Context-menu bits, each a distinct power of two so a tab can OR several together in its
        /// ItemFlag. The S1 to S4 bits control the four separators rather than commands. For
        /// example, the EEPROM tab's mask Add|Delete|Clear|S1|Send is 0x001F.
        /// </summary>
        private uint Item_Add = 0x0001;
        private uint Item_Delete = 0x0002;
        private uint Item_Clear = 0x0004;
        private uint Item_S1 = 0x0008;
        private uint Item_Send = 0x0010;
        private uint Item_Get = 0x0020;
        private uint Item_S2 = 0x0040;
        private uint Item_Select = 0x0080;
        private uint Item_S3 = 0x0100;
        private uint Item_Init = 0x0200;
        private uint Item_Calculate = 0x0400;
        private uint Item_Create = 0x0800;
        private uint Item_Split = 0x1000;
        private uint Item_S4 = 0x2000;
        private uint Item_RTD = 0x4000;
        private uint Item_RDTD = 0x8000;

        /// <summary>
        /// Paths for the storage worker; only index 0 is read. The worker sets this back to null in
        /// its finally block, so each run needs a fresh list.
        /// </summary>
        List<string> sendFileList = null;

        Atmel_Module.AnalyseAtmelBin AtmelBinList = null;

        #region -- PageInternalTool Control --

        /// <summary>
        /// InitializeComponent must run before SetPageCallBack, because the callback table captures
        /// references to the designer-created tab pages, split containers and list view.
        /// </summary>
        public PageInternalTool(FormMain parent)
        {
            InitializeComponent();

            InitPage(parent);

            sendFileList = null;


            SetPageCallBack();
        }
        /// <summary>
        /// Builds pageCallBack, the table with one entry per tab. Each entry binds the tab name to
        /// its controls, its LoadSetting/SaveSetting delegates, its Send/Get/Stop/Clear handlers
        /// (null where the tab has none), its list view and filter resource key, and its
        /// context-menu mask.
        /// </summary>
        private void SetPageCallBack()
        {
            // Storage's mask Send|S2|Init|S4|RTD|RDTD works out to
            // 0x0010+0x0040+0x0200+0x2000+0x4000+0x8000 = 0xE250. Only the EEPROM entry has a list
            // view and a file filter key ("FILTER_ALL"), and only FileSplit has a left/right split
            // container.
            pageCallBack = new PageCallBackFunction[]{
                 new PageCallBackFunction(){TabPageName="tabPage_EEPROM",
                                            TabControl=this.tabPage_EEPROM,
                                            SplitUpDown=this.splitContainer_EEPROM,
                                            SplitLeftRight=null,
                                            Visible=true,
                                            LoadSetting=LoadSetting_EEPROM,
                                            SaveSetting=SaveSetting_EEPROM,
                                            SendClick=button_EEPROM_Send_Click,
                                            GetClick=null,
                                            StopClick=null,
                                            ClearClick=null,
                                            ListViewObj=this.listView_EEPROM,
                                            Filter="FILTER_ALL",
                                            ItemFlag=Item_Add | Item_Delete | Item_Clear | Item_S1 | Item_Send},
                 new PageCallBackFunction(){TabPageName="tabPage_Storage",
                                            TabControl=this.tabPage_Storage,
                                            SplitUpDown=this.splitContainer_Storage,
                                            SplitLeftRight=null,
                                            Visible=true,
                                            LoadSetting=LoadSetting_Storage,
                                            SaveSetting=SaveSetting_Storage,
                                            SendClick=button_Storage_Send_Click,
                                            GetClick=null,
                                            StopClick=null,
                                            ClearClick=null,
                                            ListViewObj=null,
                                            Filter=null,
                                            ItemFlag=Item_Send | Item_S2 | Item_Init | Item_S4 | Item_RTD | Item_RDTD},
                new PageCallBackFunction(){TabPageName="tabPage_Analyze",
                                            TabControl=this.tabPage_Analyze,
                                            SplitUpDown=this.splitContainer_Analyze,
                                            SplitLeftRight=null,
                                            Visible=true,
                                            LoadSetting=LoadSetting_Analyze,
                                            SaveSetting=SaveSetting_Analyze,
                                            SendClick=null,
                                            GetClick=null,
                                            StopClick=null,
                                            ClearClick=null,
                                            ListViewObj=null,
                                            Filter=null,
                                            ItemFlag=Item_Select},
                new PageCallBackFunction(){TabPageName="tabPage_HardwareInfo",
                                            TabControl=this.tabPage_HardwareInfo,
                                            SplitUpDown=this.splitContainer_HardwareInfo,
                                            SplitLeftRight=null,
                                            Visible=true,
                                            LoadSetting=LoadSetting_HardwareInfo,
                                            SaveSetting=SaveSetting_HardwareInfo,
                                            SendClick=button_HardwareInfo_Send_Click,
                                            GetClick=button_HardwareInfo_Get_Click,
                                            StopClick=null,
                                            ClearClick=null,
                                            ListViewObj=null,
                                            Filter=null,
                                            ItemFlag=Item_Send | Item_Get | Item_S2 | Item_RTD | Item_RDTD},
                new PageCallBackFunction(){TabPageName="tabPage_SNMP",
                                            TabControl=this.tabPage_SNMP,
                                            SplitUpDown=this.splitContainer_SNMP,
                                            SplitLeftRight=null,
                                            Visible=true,
                                            LoadSetting=LoadSetting_SNMP,
                                            SaveSetting=SaveSetting_SNMP,
                                            SendClick=button_SNMP_Send_Click,
                                            GetClick=null,
                                            StopClick=null,
                                            ClearClick=null,
                                            ListViewObj=null,
                                            Filter=null,
                                            ItemFlag=Item_Send | Item_S2 | Item_RTD | Item_RDTD},
                new PageCallBackFunction(){TabPageName="tabPage_Checksum",
                                            TabControl=this.tabPage_Checksum,
                                            SplitUpDown=this.splitContainer_Checksum,
                                            SplitLeftRight=null,
                                            Visible=true,
                                            LoadSetting=LoadSetting_Checksum,
                                            SaveSetting=SaveSetting_Checksum,
                                            SendClick=null,
                                            GetClick=null,
                                            StopClick=null,
                                            ClearClick=null,
                                            ListViewObj=null,
                                            Filter=null,
                                            ItemFlag=Item_Calculate},
                 new PageCallBackFunction(){TabPageName="tabPage_Authentication",
                                            TabControl=this.tabPage_Authentication,
                                            SplitUpDown=this.splitContainer_Authentication,
                                            SplitLeftRight=null,
                                            Visible=true,
                                            LoadSetting=LoadSetting_Authentication,
                                            SaveSetting=SaveSetting_Authentication,
                                            SendClick=null,
                                            GetClick=null,
                                            StopClick=null,
                                            ClearClick=null,
                                            ListViewObj=null,
                                            Filter=null,
                                            ItemFlag=Item_Create},
                 new PageCallBackFunction(){TabPageName="tabPage_FileSplit",
                                            TabControl=this.tabPage_FileSplit,
                                            SplitUpDown=this.splitContainer_FileSplit,
                                            SplitLeftRight=this.splitContainer_FileSplit_RightLeft,
                                            Visible=true,
                                            LoadSetting=LoadSetting_FileSplit,
                                            SaveSetting=SaveSetting_FileSplit,
                                            SendClick=null,
                                            GetClick=null,
                                            StopClick=null,
                                            ClearClick=null,
                                            ListViewObj=null,
                                            Filter=null,
                                            ItemFlag=Item_Select | Item_S3  | Item_Split},
            };

            SetTabPageSize(this.tabControl_InternalTool);
        }
        #endregion

        #region -- Interface to send/get data --
        /// <summary>
        /// Runs on the ProgressForm's worker; sender.Argument carries the FormMain, and the page is
        /// taken from parent.CurrentPage. Function index 0 or 3 reads storage into a file, 1 writes
        /// a file into storage, and 2 or 4 erases a range. Every path ends through a return, a
        /// cancellation, or the outer catch, and the finally block then closes the stream and the
        /// interface and clears sendFileList.
        /// </summary>
        private void CallBack_GetSetStorageData(ProgressForm sender, DoWorkEventArgs e)
        {
            FormMain parent = sender.Argument as FormMain;
            IPrinterConnection hInterface = null;

            PageInternalTool myPage = parent.CurrentPage as PageInternalTool;

            // Starts as the FormMain's shared receive buffer; the write path swaps in a local
            // buffer of one block instead.
            byte[] ReadDataBuffer = parent.ReadDataBuffer;

            FileStream myStream = null;
            List<string> sendFileList = myPage.sendFileList;

            byte[] cmdBytes = null;
            string cmd_s = null;

            int read = 0;
            int current;
            int total;
            int blocksize;
            int transfer;
            int writesize;

            string progressStr = "";

            // The function index, storage type index, start address, size and block size that
            // drive every command below all come from these settings.
            XML localset = myPage.setting.AppInfo;

            try
            {
                // Starts at -1 so the first pass increments it to 0. CreateInterface takes it by
                // ref and may change it.
                int retryinit = -1;
                // The outer loop has no exit of its own: it ends only through a return
                // (cancellation, or a retryinit of -1) or an exception caught below. Each pass
                // first closes the connection left by the previous pass.
                while (true)
                {
                    if (null != hInterface)
                    {
                        parent.CloseInterface(hInterface, false, true);
                        hInterface = null;
                    }

                    if (sender.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }

                    try
                    {
                        retryinit++;

                        switch (localset.InternalTool_Storage_FunctionIndex)
                        {
                            case 0:
                            case 3:
                                // Formatted in two steps. The first Format puts the retry text
                                // into {0} and a literal "{0}" into {1}, so the second Format can
                                // fill that new slot with the file name.
                                progressStr = GetResourceString.GetString("FORMAT_DATA_GET_FILE") + ", ";
                                progressStr = string.Format(progressStr, parent.ConverProgressInfo(retryinit), "{0}");
                                progressStr = string.Format(progressStr, Path.GetFileName(sendFileList[0]));
                                break;
                            case 1:
                                progressStr = GetResourceString.GetString("FORMAT_DATA_SEND_FILE") + ", ";
                                progressStr = string.Format(progressStr, parent.ConverProgressInfo(retryinit), "{0}");
                                progressStr = string.Format(progressStr, Path.GetFileName(sendFileList[0]));
                                break;
                            case 2:
                            case 4:
                                progressStr = GetResourceString.GetString("FORMAT_ERASE_STROAGE") + ", ";
                                progressStr = string.Format(progressStr, parent.ConverProgressInfo(retryinit), "{0}");
                                // For erase, the progress text shows the start address and size in
                                // hex instead of a file name.
                                progressStr = string.Format(progressStr, "Start Address:0x" + ConvertFunction.DigitToHex((uint)localset.InternalTool_Storage_StartAddress) + ", "
                                                                                                     + "Size:0x" + ConvertFunction.DigitToHex((uint)localset.InternalTool_Storage_Size));
                                break;
                        }

                        hInterface = parentForm.CreateInterface(true, false, false, ref retryinit, localset.Menu_ReadTimeout,
                                                                                               localset.Menu_WriteTimeout, false);
                    }
                    catch (Exception ex)
                    {
                        // A failure to build the text or to open the connection is reported on the
                        // progress bar, and the loop tries again.
                        sender.SetErrorProgress(CombineString.ExceptionForProgressBar(progressStr, ShowException.GetExceptionMessage(ex)));
                        continue;
                    }

                    // A retryinit of -1 after CreateInterface ends the worker without running any
                    // command.
                    if (-1 == retryinit) 
                        return;

                    // A do/while(false) block, so break can skip the job when no connection
                    // exists.
                    do
                    {
                        if (hInterface == null)
                        {
                            break;
                        }

                        // Sends Constant.byteSpecial and calls GetTrashData on the link before the
                        // geometry query.
                        hInterface.Write(Constant.byteSpecial);
                        parent.GetTrashData(hInterface);

                        // Query command: mode 0 for the selected storage type with address 0 and
                        // length 0, framed by two ESC bytes and CRLF.
                        cmd_s = "\x1B\x1Bstorage " + 0 + " " + localset.InternalTool_Storage_TypeIndex + " " + 0 + " " + 0 + "\r\n";
                        cmdBytes = Encoding.ASCII.GetBytes(cmd_s);

                        string res = parent.GetResponse(hInterface, cmdBytes,true);

                        // The reply is comma-separated, and fields 1 and 2 are hex. For example, a
                        // reply of "x,1000000,20000" gives a total of 16777216 and a block size of
                        // 131072. A reply with fewer than three fields, or with text that is not
                        // hex, throws, and the outer catch reports it and ends the worker.
                        string[] replyFields = res.Split(new char[] { ',' });
                        int printerTotalSize = Convert.ToInt32(replyFields[1], 16);
                        int printerBlockSize = Convert.ToInt32(replyFields[2], 16);

                        // When CheckStorageSize rejects the printer's numbers, the type combo
                        // handler is re-run on the UI thread through Invoke, because this code
                        // runs on a worker thread. The printer session is then closed with
                        // byteExit. progressStr is cleared so the error shows only the message.
                        if(false == myPage.CheckStorageSize(localset.InternalTool_Storage_TypeIndex, printerTotalSize, printerBlockSize))
                        {
                            parent.Invoke(new Action(() => myPage.comboBox_Storage_Type_SelectedIndexChanged(null, null)));
                            hInterface.Write(Constant.byteExit);

                            progressStr = "";
                            throw new Exception(GetResourceString.GetString("MSG_SYNC_TOTAL_SIZE_WITH_PRINTER"));
                        }

                        sender.SetProgress(0, CombineString.StartMessageForProgressBar(progressStr));

                        switch (localset.InternalTool_Storage_FunctionIndex)
                        {
                            case 0:
                            case 3:
                                {
                                    string fileName = sendFileList[0];
                                    // FileMode.Create truncates an existing file. The stream is
                                    // kept in parent.CurrentStream so the finally block can close
                                    // it after an error or a cancellation.
                                    parent.CurrentStream = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite, FileShare.None, 2048, false);
                                    myStream = parent.CurrentStream;

                                    total = (int)localset.InternalTool_Storage_Size;
                                    // Math.Max takes the larger of the configured block size and
                                    // the FormMain's buffer size. For example, 0x20000 and 0x10000
                                    // give 0x20000.
                                    blocksize = Math.Max((int)localset.InternalTool_Storage_BlockSize, parent.MaxBufferSize);

                                    current = 0;

                                    do
                                    {
                                        read = 0;

                                        // Chunking example: a Size of 0x50000 with blocks of
                                        // 0x20000 reads 0x20000, 0x20000 and then 0x10000.
                                        transfer = Math.Min((total - current), blocksize);

                                        sender.SetProgress(current, total);

                                        parent.GetTrashData(hInterface);

                                        // Mode 1 requests transfer bytes starting at start address
                                        // + current, with both values sent in hex.
                                        cmd_s = "\x1B\x1Bstorage " + 1 + " " + localset.InternalTool_Storage_TypeIndex + " " + ConvertFunction.DigitToHex((uint)(localset.InternalTool_Storage_StartAddress + current)) + " " + ConvertFunction.DigitToHex((uint)transfer) + "\r\n";
                                        cmdBytes = Encoding.ASCII.GetBytes(cmd_s);

                                        hInterface.Write(cmdBytes);

                                        // One request can arrive over several Read calls. Each
                                        // piece goes straight into the file until the request's
                                        // byte count has been received.
                                        do
                                        {
                                            if (sender.CancellationPending)
                                            {
                                                e.Cancel = true;
                                                return;
                                            }

                                            writesize = hInterface.Read(ReadDataBuffer, 0, ReadDataBuffer.Length);

                                            myStream.Write(ReadDataBuffer, 0, writesize);

                                            read += writesize;
                                        } while (read != transfer);

                                        current += transfer;
                                    } while (total != current);

                                    parent.CurrentStream.Close();
                                    parent.CurrentStream = null;
                                }
                                break;
                            case 1:
                                {
                                    string fileName = sendFileList[0];
                                    parent.CurrentStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read, 2048, false);
                                    myStream = parent.CurrentStream;

                                    myStream.Seek(0, SeekOrigin.Begin);

                                    // The file's length, not the Size setting, decides how much is
                                    // written.
                                    total = (int)myStream.Length;
                                    blocksize = Math.Max((int)localset.InternalTool_Storage_BlockSize, parent.MaxBufferSize);

                                    // A buffer of exactly one block means each file read returns
                                    // at most transfer bytes, because transfer is never larger
                                    // than the remaining length.
                                    ReadDataBuffer = new byte[blocksize];
                                    current = 0;

                                    while (true)
                                    {
                                        // A transfer of 0 means the whole file has been sent, so
                                        // an empty file sends nothing.
                                        transfer = Math.Min(blocksize, total - current);
                                        if (transfer == 0)
                                            break;

                                        sender.SetProgress(current, myStream.Length);
                                        if (sender.CancellationPending)
                                        {
                                            e.Cancel = true;
                                            return;
                                        }

                                        // For storage type 0, the same mode 3 command that the
                                        // erase path uses is sent before every write. It covers a
                                        // full blocksize from the current address, even for a
                                        // shorter final chunk.
                                        if (localset.InternalTool_Storage_TypeIndex == 0)
                                        {
                                            cmd_s = "\x1B\x1Bstorage " + 3 + " " + localset.InternalTool_Storage_TypeIndex + " " + ConvertFunction.DigitToHex((uint)(localset.InternalTool_Storage_StartAddress + current)) + " " + ConvertFunction.DigitToHex((uint)blocksize) + "\r\n";
                                            cmdBytes = Encoding.ASCII.GetBytes(cmd_s);
                                            hInterface.Write(cmdBytes);
                                        }

                                        // Mode 2 announces a write of transfer bytes at start
                                        // address + current; the file bytes follow right after it.
                                        cmd_s = "\x1B\x1Bstorage " + 2 + " " + localset.InternalTool_Storage_TypeIndex + " " + ConvertFunction.DigitToHex((uint)(localset.InternalTool_Storage_StartAddress + current)) + " " + ConvertFunction.DigitToHex((uint)transfer) + "\r\n";
                                        cmdBytes = Encoding.ASCII.GetBytes(cmd_s);
                                        hInterface.Write(cmdBytes);

                                        read = myStream.Read(ReadDataBuffer, 0, ReadDataBuffer.Length);
                                        // End of file ends the write job, as does the whole file
                                        // being sent (above) and cancellation.
                                        if (read == 0)
                                            break;

                                        hInterface.Write(ReadDataBuffer, 0, read);

                                        // The position advances by the bytes actually read from
                                        // the file, so the next command's address follows on from
                                        // this chunk's data.
                                        current += read;

                                        parent.GetTrashData(hInterface);
                                    }

                                    parent.CurrentStream.Close();
                                    parent.CurrentStream = null;
                                }
                                break;
                            case 2:
                            case 4:
                                {
                                    // Erase walks the range in blocks and sends only mode 3
                                    // commands, with no data. For example, a Size of 0x40000 with
                                    // blocks of 0x20000 sends two commands, at start and at
                                    // start+0x20000.
                                    total = (int)localset.InternalTool_Storage_Size;
                                    blocksize = Math.Max((int)localset.InternalTool_Storage_BlockSize, parent.MaxBufferSize);
                                    current = 0;

                                    // Because this is a do/while, a Size of 0 still sends one mode
                                    // 3 command with length 0 before the test stops the loop.
                                    do
                                    {
                                        transfer = Math.Min(blocksize, total - current);

                                        sender.SetProgress(current, total);

                                        if (sender.CancellationPending)
                                        {
                                            e.Cancel = true;
                                            return;
                                        }

                                        cmd_s = "\x1B\x1Bstorage " + 3 + " " + localset.InternalTool_Storage_TypeIndex + " " + ConvertFunction.DigitToHex((uint)(localset.InternalTool_Storage_StartAddress + current)) + " " + ConvertFunction.DigitToHex((uint)transfer) + "\r\n";
                                        cmdBytes = Encoding.ASCII.GetBytes(cmd_s);

                                        hInterface.Write(cmdBytes);

                                        current += transfer;

                                        parent.GetTrashData(hInterface);

                                    } while (total != current);
                                }
                                break;
                        }
                        // Every function ends by sending byteExit to close the printer session
                        // before the progress is reported as finished.
                        hInterface.Write(Constant.byteExit);

                        sender.SetProgress(100, CombineString.FinishedMessageForProgressBar(progressStr));
                    } while (false);
                }
            }
            catch (Exception ex)
            {
                // Covers parse errors, stream errors and the size-mismatch exception. The message
                // is shown and the worker ends without retrying.
                sender.SetErrorProgress(CombineString.ExceptionForProgressBar(progressStr, ShowException.GetExceptionMessage(ex)));

                return;
            }
            finally
            {
                if (parent.CurrentStream != null)
                {
                    parent.CurrentStream.Close();
                    parent.CurrentStream = null;
                }

                // Closed with different flags from the close at the top of the retry loop.
                parent.CloseInterface(hInterface, false, false);

                // Clears the page's list so a later run cannot reuse the old paths.
                myPage.sendFileList = null;
            }
        }
        #endregion

        /// <summary>
        /// The Load event comes after the constructor, so the callback table already exists when
        /// the saved settings are loaded.
        /// </summary>
        private void PageInternalTool_Load(object sender, EventArgs e)
        {
            LoadSetting();
        }

        #region -- EEROM --

        #region ---CallBack---
        /// <summary>
        /// The Delete key runs the delete menu handler on every tab. That handler returns at once
        /// when the tab has no list view. The key is still passed to the base class, so normal key
        /// handling goes on.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (Keys.Delete == keyData)
            {
                deleteToolStripMenuItem_Click(null, null);
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion
        #endregion

        #region -- Global function --
        /// <summary>
        /// Only the EEPROM tab accepts files; any other tab shows an error and returns false. A
        /// path that does not exist returns false with no message. The list is keyed by full path,
        /// so adding a path that is already listed updates that row instead of adding a second one.
        /// </summary>
        private bool AddItemToListView(string tabPageName, string str, bool check)
        {
            // The lookup runs before the tab check and is only used once the tab turns out to be
            // EEPROM.
            ListViewItem sourceItem = CheckItemFromListView(tabPageName, str);
            FileInfo fi;

            switch (tabPageName)
            {
                case "tabPage_EEPROM":
                    fi = new FileInfo(str);
                    if (!fi.Exists)
                    {
                        return false;
                    }
                    break;
                default:
                    MessageBox.Show(GetResourceString.GetString("MSG_NO_THIS_ITEM"), GetResourceString.GetString("MSG_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
            }

            ViewItem_File viewItem = new ViewItem_File();
            viewItem.Text = fi.Name;
            viewItem.ToolTipText = str;
            viewItem.Checked = check;
            // Type 0 chooses the list view group named by Constant.strGereralType[0].
            viewItem.Type = 0;
            viewItem.Folder = fi.DirectoryName;
            viewItem.Size = (uint)fi.Length;

            if (sourceItem == null)
            {
                AddItemToListView(tabPageName, viewItem);
            }
            else
            {
                UpdateItemToListView(tabPageName, sourceItem, viewItem);
            }
            return true;
        }

        /// <summary>
        /// Builds the row: Name holds the full path and acts as the key that CheckItemFromListView
        /// and RemoveItemFromListView search by, Text is the file name, and ToolTipText repeats the
        /// path.
        /// </summary>
        private void AddItemToListView(string tabPageName, object viewItem_obj)
        {
            switch (tabPageName)
            {
                case "tabPage_EEPROM":
                    ViewItem_File viewItem = (ViewItem_File)viewItem_obj; ;

                    ListViewItem currentItem = new ListViewItem();
                    currentItem.Name = viewItem.ToolTipText;
                    currentItem.Text = viewItem.Text;
                    currentItem.ToolTipText = viewItem.ToolTipText;
                    currentItem.Checked = viewItem.Checked;
                    // SubItems[0] is the item text itself, so the folder lands at index 1 and the
                    // size at index 2, which UpdateItemToListView relies on.
                    currentItem.SubItems.Add(viewItem.Folder);
                    currentItem.SubItems.Add(string.Format("{0:0} B", viewItem.Size));
                    currentItem.Group = listView_EEPROM.Groups[Constant.strGereralType[(int)viewItem.Type]];

                    listView_EEPROM.Items.Add(currentItem);
                    break;
                default:
                    MessageBox.Show(GetResourceString.GetString("MSG_NO_THIS_ITEM"), GetResourceString.GetString("MSG_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }
        }

        /// <summary>
        /// Refreshes the name, folder and size of an existing row. The key and the check state are
        /// left unchanged.
        /// </summary>
        private void UpdateItemToListView(string tabPageName, object listview_item, object viewItem_obj)
        {
            switch (tabPageName)
            {
                case "tabPage_EEPROM":
                    ViewItem_File viewItem = (ViewItem_File)viewItem_obj;
                    ListViewItem targetItem = (ListViewItem)listview_item;

                    targetItem.Text = viewItem.Text;
                    targetItem.SubItems[1].Text = viewItem.Folder;
                    targetItem.SubItems[2].Text = string.Format("{0:0} B", viewItem.Size);
                    break;
                default:
                    MessageBox.Show(GetResourceString.GetString("MSG_NO_THIS_ITEM"), GetResourceString.GetString("MSG_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }
        }

        /// <summary>
        /// Finds a row by its key (the full path) using the collection's string indexer. Returns
        /// null when the tab has no list view or no row has that key.
        /// </summary>
        private ListViewItem CheckItemFromListView(string tabPageName, string str)
        {
            ListView currentListView = GetListViewObject(tabPageName);
            if (null == currentListView)
                return null;

            return currentListView.Items[str];
        }

        private void RemoveItemFromListView(string tabPageName, string str)
        {
            ListViewItem currentItem = CheckItemFromListView(tabPageName, str);
            if (null == currentItem) return;

            ListView currentListView = GetListViewObject(tabPageName);

            if (null != currentListView)
            {
                currentListView.Items.Remove(currentItem);
            }
        }

        /// <summary>
        /// Takes a position, not a key; deleteToolStripMenuItem_Click uses it to remove selected
        /// rows one at a time.
        /// </summary>
        private void RemoveItemFromListView(string tabPageName, int index)
        {
            ListView currentListView = GetListViewObject(tabPageName);

            if (null != currentListView)
            {
                currentListView.Items.RemoveAt(index);
            }
        }

        /// <summary>
        /// When the user leaves the box empty, its text is restored from Value, cast to int. The
        /// composite format is built from Hexadecimal and DecimalPlaces; for example, a decimal
        /// control with 2 places gives "{0:D.2}".
        /// </summary>
        private void numericUpDown_Leave(object sender, EventArgs e)
        {
            NumericUpDown numerUpDown = sender as NumericUpDown;

            if (string.IsNullOrEmpty(numerUpDown.Text))
            {
                string format = string.Format("{2}0:{0}.{1}{3}", ((numerUpDown.Hexadecimal) ? "X" : "D"), numerUpDown.DecimalPlaces, "{", "}");
                numerUpDown.Text = string.Format(format, (int)numerUpDown.Value);
            }
        }

        /// <summary>
        /// Keeps at most one row checked. Checking a row unchecks every other row. Those uncheck
        /// events arrive with Checked false, which this handler ignores, so they do not start the
        /// loop again.
        /// </summary>
        private void listView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (e.Item.Checked)
            {
                ListView currentListview = ((ListView)sender);
                foreach (ListViewItem currentItem in currentListview.CheckedItems)
                {
                    if (currentItem.Index != e.Item.Index) { currentItem.Checked = false; };
                }
            }
        }
        /// <summary>
        /// Only file drops are accepted, and they are offered as Link, the only effect that
        /// listView_DragDrop acts on.
        /// </summary>
        private void listView_DragEnter(object sender, DragEventArgs e)
        {
            if (!e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.None;
            }
            else
            {
                e.Effect = DragDropEffects.Link;
            }
        }

        /// <summary>
        /// Files are added to the selected tab's list, not to the sender. Paths that are not
        /// existing files are skipped, and File.Exists is false for folders too. An exception on
        /// one file is shown, and the loop goes on with the next.
        /// </summary>
        private void listView_DragDrop(object sender, DragEventArgs e)
        {
            if (!e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                return;
            }

            ListView currentListView = sender as ListView;

            string[] paths = e.Data.GetData(DataFormats.FileDrop) as string[];

            currentListView.BeginUpdate();

            for (int i = 0; i < paths.Length; i++)
            {
                try
                {
                    if (!File.Exists(paths[i]))
                    {
                        continue;
                    }

                    switch (e.Effect)
                    {
                        case DragDropEffects.Link:
                            AddItemToListView(tabControl_InternalTool.SelectedTab.Name, paths[i], false);
                            break;
                    }
                }
                catch (Exception ex)
                {
                    ShowException.Show(this.Name, MethodBase.GetCurrentMethod().Name, ex);
                }

            }

            currentListView.EndUpdate();
        }

        /// <summary>
        /// GetListViewObject also returns the tab's filter resource key through ref, and that key
        /// is then turned into a dialog filter. The dialog starts in the current directory when the
        /// list is empty, otherwise in the folder of the last row, whose ToolTipText holds its full
        /// path.
        /// </summary>
        private void addToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int index;
            string fileDirectory = null;
            string resFilter = null;

            ListView myListView = GetListViewObject(tabControl_InternalTool.SelectedTab.Name, ref resFilter);;
            if (null == myListView) return;

            index = myListView.Items.Count;

            if (index == 0)
            {
                fileDirectory = Environment.CurrentDirectory;
            }
            else
            {
                fileDirectory = Path.GetDirectoryName(myListView.Items[index - 1].ToolTipText);
            }

            resFilter = GetResourceString.GetString(resFilter);

            try
            {
                using (OpenFileDialog fileDialog = new OpenFileDialog())
                {
                    fileDialog.InitialDirectory = fileDirectory;
                    fileDialog.Filter = resFilter;
                    fileDialog.FilterIndex = 1;
                    fileDialog.Multiselect = true;
                    fileDialog.RestoreDirectory = true;

                    if (DialogResult.OK != fileDialog.ShowDialog())
                        return;

                    myListView.BeginUpdate();

                    foreach (string str in fileDialog.FileNames)
                    {
                        AddItemToListView(tabControl_InternalTool.SelectedTab.Name, str, false);
                    }

                    myListView.EndUpdate();
                }
            }
            catch (Exception ex)
            {
                ShowException.Show(this.Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Removes the selected rows one by one through a live SelectedIndices collection. The
        /// count is taken first, and si[0] is removed each time. For example, with rows 1 and 4
        /// selected, row 1 goes first; the other row shifts to 3 and becomes si[0].
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ListView myListView = GetListViewObject(tabControl_InternalTool.SelectedTab.Name);;
            if (null == myListView) return;


            myListView.BeginUpdate();

            int count = myListView.SelectedItems.Count;
            var si = myListView.SelectedIndices;
            string currentTabPageName = tabControl_InternalTool.SelectedTab.Name;

            while (count != 0)
            {
                RemoveItemFromListView(currentTabPageName, si[0]);
                count--;
            }

            myListView.EndUpdate();
        }

        private void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ListView myListView = GetListViewObject(tabControl_InternalTool.SelectedTab.Name);;

            if (null != myListView)
            {
                myListView.Items.Clear();
            }
        }

        /// <summary>
        /// Send and Get are passed to RunClickHandler with the selected tab's name and the button
        /// type.
        /// </summary>
        private void sendToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RunClickHandler(tabControl_InternalTool.SelectedTab.Name, ButtonType.Send, sender, e);
        }

        private void getToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RunClickHandler(tabControl_InternalTool.SelectedTab.Name, ButtonType.Get, sender, e);
        }

        /// <summary>
        /// In the callback table only Analyze and FileSplit carry the Select bit, so any tab other
        /// than Analyze is sent to the FileSplit handler.
        /// </summary>
        private void selectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if ("tabPage_Analyze" == tabControl_InternalTool.SelectedTab.Name)
            {
                button_Analyze_Select_Click(null, null);
            }
            else
            {
                button_FileSplit_Select_Click(null, null);
            }
        }

        /// <summary>
        /// The Init, Calculate, Create and Split items are each shown on exactly one tab (Storage,
        /// Checksum, Authentication, FileSplit), and each calls that tab's button handler.
        /// </summary>
        private void initializedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            button_Storage_Init_Click(null, null);
        }

        private void calculateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            button_Checksum_Calculate_Click(null, null);
        }

        private void createToolStripMenuItem_Click(object sender, EventArgs e)
        {
            button_Authentication_Create_Click(null, null);
        }

        private void splitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            button_FileSplit_Split_Click(null, null);
        }


        /// <summary>
        /// Builds default settings for the current model with Init2 and loads them into every tab;
        /// the display variant below loads them only into the selected tab.
        /// </summary>
        private void restoreToDefaultToolStripMenuItem_Click(object sender, EventArgs e)
        {
            XML mysetting = new XML();
            mysetting.Init2(setting.AppInfo.Main_CurrentModel);

            LoadSetting(ref mysetting);
        }
        private void restoreDisplayToDefaultToolStripMenuItem_Click(object sender, EventArgs e)
        {
            XML mysetting = new XML();
            mysetting.Init2(setting.AppInfo.Main_CurrentModel);

            LoadSetting(tabControl_InternalTool.SelectedTab.Name, ref mysetting);
        }
        /// <summary>
        /// Each menu item is shown only when its bit is set in the selected tab's mask. For
        /// example, HardwareInfo's mask 0xC070 shows Send, Get, separator 2 and both restore items.
        /// </summary>
        private void contextMenuStrip_Tool_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            uint flag = GetContextMenuStripFlag(tabControl_InternalTool.SelectedTab.Name);

            addToolStripMenuItem.Visible = ((Item_Add & flag) != 0);
            deleteToolStripMenuItem.Visible = ((Item_Delete & flag) != 0);
            clearToolStripMenuItem.Visible = ((Item_Clear & flag) != 0);
            toolStripSeparator1.Visible = ((Item_S1 & flag) != 0);
            sendToolStripMenuItem.Visible = ((Item_Send & flag) != 0);
            getToolStripMenuItem.Visible = ((Item_Get & flag) != 0);
            toolStripSeparator2.Visible = ((Item_S2 & flag) != 0);
            selectToolStripMenuItem.Visible = ((Item_Select & flag) != 0);
            toolStripSeparator3.Visible = ((Item_S3 & flag) != 0);
            initializedToolStripMenuItem.Visible = ((Item_Init & flag) != 0);
            calculateToolStripMenuItem.Visible = ((Item_Calculate & flag) != 0);
            createToolStripMenuItem.Visible = ((Item_Create & flag) != 0);
            splitToolStripMenuItem.Visible = ((Item_Split & flag) != 0);
            toolStripSeparator4.Visible = ((Item_S4 & flag) != 0);
            restoreToDefaultToolStripMenuItem.Visible = ((Item_RTD & flag) != 0);
            restoreDisplayToDefaultToolStripMenuItem.Visible = ((Item_RDTD & flag) != 0);

        }
        #endregion

        #region -- control --
        /// <summary>
        /// Container for the designer-created components; it is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes components only during an explicit Dispose (disposing is true), then hands off
        /// to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-created controls; SetPageCallBack stores references to the tab pages, split
        /// containers and listView_EEPROM in its table.
        /// </summary>
        private TabControl tabControl_InternalTool;
        private TabPage tabPage_EEPROM;
        private SplitContainer splitContainer_EEPROM;
        private ToolStripMenuItem addToolStripMenuItem;
        private ToolStripMenuItem deleteToolStripMenuItem;
        private ToolStripMenuItem clearToolStripMenuItem;
        private ToolStripMenuItem sendToolStripMenuItem;
        private ListView listView_EEPROM;
        private TabPage tabPage_HardwareInfo;
        private SplitContainer splitContainer_HardwareInfo;
        private ToolStripSeparator toolStripSeparator1;
        private TabPage tabPage_SNMP;
        private SplitContainer splitContainer_SNMP;
        private TabPage tabPage_Checksum;
        private SplitContainer splitContainer_Checksum;
        private TabPage tabPage_Authentication;
        private SplitContainer splitContainer_Authentication;
        private TabPage tabPage_Storage;
        private SplitContainer splitContainer_Storage;
        private TabPage tabPage_Analyze;
        private SplitContainer splitContainer_Analyze;
        private ToolStripMenuItem getToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem restoreToDefaultToolStripMenuItem;
        private ToolStripMenuItem restoreDisplayToDefaultToolStripMenuItem;
        private ToolStripMenuItem selectToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem initializedToolStripMenuItem;
        private ToolStripMenuItem calculateToolStripMenuItem;
        private ToolStripMenuItem createToolStripMenuItem;
        private TabPage tabPage_FileSplit;
        private SplitContainer splitContainer_FileSplit;
        private SplitContainer splitContainer_FileSplit_RightLeft;
        private ToolStripMenuItem splitToolStripMenuItem;
        #endregion
    }
}
