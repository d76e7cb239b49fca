/*
 * A WinForms page with two tabs for sending commands to a printer connection held by parentForm
 * and reading back its status. On the single-command tab, GetData_Page_SingleCommand turns the
 * checked radio button and its option controls into an escape-prefixed command string. The Send
 * click wraps that string and passes it to parentForm.SendData. On the status tab, the one checked
 * list entry picks a query; parentForm.GetStatusData streams the reply through
 * RunWorkerProcessData into the text box and, while logging is on, into the shared FileStream fs.
 * SetPageCallBack registers both tabs' load, save and click handlers and their context-menu item
 * masks in pageCallBack, and the constructor must build the controls before that table is made.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;
using Common_Method;
using BarcodePrinter_API.Comm;

namespace Printer_Utility
{
    public class PageTool : PageBase
    {
        private TabControl tabControl_Tool;
        private TabPage tabPage_SingleCommand;
        private SplitContainer splitContainer_SingleCommand;
        private Button button_SingleCommand_Send;
        private ContextMenuStrip contextMenuStrip_Tool;
        private ToolStripMenuItem sendToolStripMenuItem;
        private GroupBox groupBox_SingleCommand;
        private RadioButton radioButton_Reboot;
        private RadioButton radioButton_MediaCalibration;
        private ComboBox comboBox_MediaCalibration;
        private RadioButton radioButton_ChangeEmulation;
        private ComboBox comboBox_SelectEmulation;
        private ComboBox comboBox_RibbonCalibration;
        private RadioButton radioButton_RibbonCalibration;
        private Label label_mm;
        private NumericUpDown numericUpDown_Ribbon_Length;
        private RadioButton radioButton_SelfTest;
        private RadioButton radioButton_ResetCommand;
        private TabPage tabPage_Status;
        private SplitContainer splitContainer_Status;
        private Button button_Status_Send;
        private Button button_Status_Stop;
        private Button button_Status_Clear;
        private SplitContainer splitContainer_Status_RightLeft;
        private ListView listView_Status;
        private RichTextBox richTextBox_Status_Text;
        private RadioButton radioButton_ClearStorage;
        private ComboBox comboBox_ClearStorage;
        private Label label_Pitch;
        private RadioButton radioButton_CutAction;
        private ComboBox comboBox_CutAction;
        private Button button_Status_SendFile;
        private ToolStripMenuItem stopToolStripMenuItem;
        private ToolStripMenuItem clearToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem sendFileToolStripMenuItem;
        private RadioButton radioButton_HexDump;
        private RadioButton radioButton_Kic;
        private RadioButton radioButton_Softwarekey;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem selectAllToolStripMenuItem;
        private RadioButton radioButton_AGCAUTO;
        private ComboBox comboBox_AGC;
        private Label label_Level;
        private NumericUpDown numericUpDown_AGC_Level;
        private RadioButton radioButton_AGC;
        private Button button_Status_StopLogging;
        private Button button_Status_Log;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem logToolStripMenuItem;
        private ToolStripMenuItem stopLoggingToolStripMenuItem;
        private RadioButton radioButton_Tracking;
        private ComboBox comboBox_Tracking;
        private Label label_SleepTime;
        private RadioButton radioButton_SleepTime;
        private NumericUpDown numericUpDown_SleepTime;
        /// <summary>
        /// Full path picked in the log dialog; SetButtonLog(false) opens it in append mode, so one
        /// file can collect several logging sessions.
        /// </summary>
        private string logFilename;

        #region fields

        /// <summary>
        /// Each bit matches one entry of contextMenuStrip_Tool: S1, S2 and S3 are the three
        /// separators. A tab's ItemFlag ORs the bits it wants, and contextMenu Opening shows an
        /// item only when its bit is set.
        /// </summary>
        private uint Item_Send = 0x00000001;
        private uint Item_Stop = 0x00000002;
        private uint Item_Clear = 0x00000004;
        private uint Item_S1 = 0x00000008;
        private uint Item_SendFile = 0x00000010;
        private uint Item_S2 = 0x00000020;
        private uint Item_SelectAll = 0x00000040;
        private uint Item_S3 = 0x00000080;
        private uint Item_Log = 0x00000100;
        private uint Item_StopLogging = 0x00000200;

        /// <summary>
        /// Designer container that owns the context menu strip; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Starting folder for the log dialog: the desktop at first, then the folder of the last
        /// file chosen there.
        /// </summary>
        private string logDir = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
        /// <summary>
        /// Open log file; non-null only between SetButtonLog(false) and SetButtonLog(true), and
        /// Dispose closes it if the page goes away while logging.
        /// </summary>
        private FileStream fs = null;

        #endregion

        /// <summary>
        /// Creates the page for the given main form; parentForm is later used for sending, status
        /// reads and the current port name.
        /// </summary>
        public PageTool(FormMain parent)
        {
            // Runs first because InitPage and SetPageCallBack reference the controls created here.
            InitializeComponent();

            InitPage(parent);

            SetPageCallBack();
        }

        /// <summary>
        /// Builds the pageCallBack table for the two tabs. The single-command tab exposes only Send
        /// (mask 0x001), while the status tab sets all ten bits (0x3FF), so every menu item and
        /// separator shows there.
        /// </summary>
        private void SetPageCallBack()
        {
            // item order define

            #region set call back

            pageCallBack = new PageCallBackFunction[]{
                new PageCallBackFunction(){
                    // Must equal the Name the designer gives the tab page, because ChangePage
                    // removes tabs by this key and the menu and click routing look pages up by the
                    // selected tab's Name.
                    TabPageName = "tabPage_SingleCommand",
                    TabControl = tabPage_SingleCommand,
                    SplitUpDown = splitContainer_SingleCommand,
                    SplitLeftRight = null,
                    Visible = true,
                    LoadSetting = new LoadSettingCB(LoadSetting_SingleCommand),
                    SaveSetting = new SaveSettingCB(SaveSetting_SingleCommand),
                    SendClick = new EventHandler(button_SingleCommand_Send_Click),
                    GetClick = null,
                    StopClick = null,
                    ClearClick = null,
                    ListViewObj = null,
                    Filter = null,   
                    ItemFlag = Item_Send},
                new PageCallBackFunction(){
                    TabPageName = "tabPage_Status",
                    TabControl = tabPage_Status,
                    SplitUpDown = splitContainer_Status,
                    SplitLeftRight = splitContainer_Status_RightLeft,
                    Visible = true,
                    LoadSetting = new LoadSettingCB(LoadSetting_Status),
                    SaveSetting = new SaveSettingCB(SaveSetting_Status),
                    SendClick = new EventHandler(button_Status_Send_Click),
                    GetClick = null,
                    StopClick = new EventHandler(button_Status_Stop_Click),
                    ClearClick = new EventHandler(button_Status_Clear_Click),
                    ListViewObj = null,
                    Filter = null,
                    ItemFlag = Item_Send | Item_Stop | Item_Clear | Item_S1 | Item_SendFile | Item_S2 | Item_SelectAll | Item_S3 | Item_Log | Item_StopLogging
                }
            };

            #endregion

            SetTabPageSize(tabControl_Tool);
        }

        #region event handler
        /// <summary>
        /// Applies tab visibility before LoadSetting, so settings are loaded into whatever tabs
        /// remain.
        /// </summary>
        private void PageTool_Load(object sender, EventArgs e)
        {
            ChangePage(parentForm.EmulationValue);

            LoadSetting();
        }
        #endregion

        #region function

        /// <summary>
        /// Removes each tab whose pageCallBack entry has Visible false; with both entries set to
        /// true here, no tab is removed. The control is hidden while tabs are removed and shown
        /// again afterwards.
        /// </summary>
        public void ChangePage(int emulation)
        {
            tabControl_Tool.Visible = false;

            foreach (PageCallBackFunction p in pageCallBack)
            {
                try
                {
                    // RemoveByKey does nothing when no tab has that key; any exception is
                    // swallowed so the remaining entries are still processed.
                    if (!p.Visible) tabControl_Tool.Controls.RemoveByKey(p.TabPageName);
                }
                catch { }
            }

            tabControl_Tool.Visible = true;
        }

        /// <summary>
        /// Turns one command-data object into a list row for the named tab; only "tabPage_Status"
        /// is handled, and any other name shows a "no such item" error box.
        /// </summary>
        private void AddItemToListView(string tabPageName, object viewItem_obj)
        {
            switch (tabPageName)
            {
                case "tabPage_Status":
                    // viewItem_obj must be a CommandDataEx; the row's Name keeps the raw data
                    // name, which button_Status_Send_Click later matches against
                    // Constant.strStatusCommandData, while Text and ToolTipText are localized.
                    CommandDataEx data = viewItem_obj as CommandDataEx;
                    ListViewItem viewItem = new ListViewItem();
                    viewItem.Name = data.Name;
                    viewItem.Text = GetResourceString.GetString(data.Name);
                    viewItem.ToolTipText = GetResourceString.GetString(data.ToolTipText);

                    // Groups are indexed by the keys LoadSetting_Status created from
                    // Constant.strStatusInfo, so every row lands in the group for its first entry.
                    viewItem.Group = listView_Status.Groups[Constant.strStatusInfo[0]];

                    listView_Status.Items.Add(viewItem);
                    break;
                #region Error

                default:
                    MessageBox.Show(GetResourceString.GetString("MSG_NO_THIS_ITEM"),
                                            GetResourceString.GetString("MSG_ERROR"),
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                    break;

                #endregion
            }
        }

        #endregion

        #region Leave
        /// <summary>
        /// Restores visible text when the user leaves a NumericUpDown with an empty box; Value
        /// itself is untouched.
        /// </summary>
        private void numericUpDown_Leave(object sender, EventArgs e)
        {
            NumericUpDown obj = sender as NumericUpDown;
            if (string.IsNullOrEmpty(obj.Text))
            {
                // Builds a composite format from the control's settings: for
                // numericUpDown_Ribbon_Length (DecimalPlaces 1, not hexadecimal) the pattern
                // becomes "{0:D.1}", and the value is cast to int before formatting.
                string DecimalPlaceFarmat = string.Format("{0}0:{1}.{2}{3}", "{", obj.Hexadecimal ? "X" : "D", obj.DecimalPlaces, "}");
                obj.Text = string.Format(DecimalPlaceFarmat, (int)obj.Value);
            }
        }
        #endregion

        #region DropDown
        /// <summary>
        /// Shared DropDown handler for the media-calibration, emulation, ribbon-calibration and
        /// clear-storage combo boxes; width handling is left to the base class.
        /// </summary>
        private void comboBox_DropDown(object sender, EventArgs e)
        {
            this.SetComboBoxDropDownWidth(sender, e);
        }
        #endregion

        /// <summary>
        /// Makes the checkbox list act like a radio group: exactly one status entry stays checked,
        /// because button_Status_Send_Click reads CheckedItems[0].
        /// </summary>
        private void listView_Status_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            ListView obj = sender as ListView;

            // check mutual exclusion
            parentForm.StopGetStatusData();

            // Example: A is checked and the user checks B; this branch unchecks A, which fires the
            // event again for A, and the else branch then sees one checked item (B) and does
            // nothing.
            if (e.Item.Checked)
            {
                foreach (ListViewItem item in obj.CheckedItems)
                {
                    if (item.Index != e.Item.Index) item.Checked = false;
                }
            }
            else
            {
                // Unchecking the only checked entry re-checks it, so the list is never left with
                // nothing to send.
                if (0 == obj.CheckedItems.Count) e.Item.Checked = true;
            }
        }

        #region context menu
        /// <summary>
        /// Handles the SelectedIndexChanged event of the tabControl_Tool control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void tabControl_Tool_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Leaving the status tab for any other tab sends a Stop to the status page's handler,
            // which ends any status read in progress; selecting the status tab itself does
            // nothing.
            TabControl obj = sender as TabControl;

            if ("tabPage_Status" == obj.SelectedTab.Name) return;

            RunClickHandler("tabPage_Status", ButtonType.Stop, null, null);
        }

        /// <summary>
        /// The menu's Send, Stop and Clear go through RunClickHandler with the selected tab's name,
        /// so the handler registered for that tab in pageCallBack answers.
        /// </summary>
        private void sendToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RunClickHandler(tabControl_Tool.SelectedTab.Name,
                            ButtonType.Send, sender, e);
        }

        private void stopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RunClickHandler(tabControl_Tool.SelectedTab.Name,
                            ButtonType.Stop, sender, e);
        }

        private void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RunClickHandler(tabControl_Tool.SelectedTab.Name,
                            ButtonType.Clear, sender, e);
        }

        /// <summary>
        /// Send File, Log and Stop Logging call the status buttons' handlers directly; their bits
        /// are set only in the status tab's mask.
        /// </summary>
        private void sendFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            button_Status_SendFile_Click(null, null);
        }

        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Focus first, as it clears the selection; Select, as mono's SelectAll selects nothing
            // when the text ends with a line break.
            richTextBox_Status_Text.Focus();
            richTextBox_Status_Text.Select(0, richTextBox_Status_Text.TextLength);
        }

        private void logToolStripMenuItem_Click(object sender, EventArgs e)
        {
            button_Status_Log_Click(null, null);
        }

        private void stopLoggingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            button_Status_StopLogging_Click(null, null);
        }

        /// <summary>
        /// The context menu is attached to both the tab control and the status text box, and is
        /// reconfigured each time it opens for whichever tab is selected.
        /// </summary>
        private void contextMenuStrip_Tool_Opening(object sender, CancelEventArgs e)
        {
            // Example: on the single-command tab the mask is 0x001, so only Send is visible and
            // every separator is hidden.
            uint flag = GetContextMenuStripFlag(tabControl_Tool.SelectedTab.Name);

            sendToolStripMenuItem.Visible = (Item_Send & flag) != 0;
            stopToolStripMenuItem.Visible = (Item_Stop & flag) != 0;
            clearToolStripMenuItem.Visible = (Item_Clear & flag) != 0;
            toolStripSeparator1.Visible = (Item_S1 & flag) != 0;
            sendFileToolStripMenuItem.Visible = (Item_SendFile & flag) != 0;
            toolStripSeparator2.Visible = (Item_S2 & flag) != 0;
            selectAllToolStripMenuItem.Visible = (Item_SelectAll & flag) != 0;
            toolStripSeparator3.Visible = (Item_S3 & flag) != 0;
            logToolStripMenuItem.Visible = (Item_Log & flag) != 0;
            stopLoggingToolStripMenuItem.Visible = (Item_StopLogging & flag) != 0;

            // On the status tab each menu item mirrors its button's Enabled state, so the menu
            // cannot start a second read or stop logging that is not running. Select All's Enabled
            // state is not changed here.
            if (tabControl_Tool.SelectedTab.Name == "tabPage_Status")
            {
                sendToolStripMenuItem.Enabled = button_Status_Send.Enabled;
                stopToolStripMenuItem.Enabled = button_Status_Stop.Enabled;
                clearToolStripMenuItem.Enabled = button_Status_Clear.Enabled;
                sendFileToolStripMenuItem.Enabled = button_Status_SendFile.Enabled;
                logToolStripMenuItem.Enabled = button_Status_Log.Enabled;
                stopLoggingToolStripMenuItem.Enabled = button_Status_StopLogging.Enabled;
            }
            else
            {
                sendToolStripMenuItem.Enabled = true;
                stopToolStripMenuItem.Enabled = true;
                clearToolStripMenuItem.Enabled = true;
                sendFileToolStripMenuItem.Enabled = true;
            }
        }
        #endregion

        /// <summary>
        /// Besides designer components, closes the log file when disposing so the handle is not
        /// left open.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && fs != null)
            {
                fs.Close();
                fs = null;
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// 設計工具所需的方法 - 請勿使用程式碼編輯器編輯這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageTool));
            this.splitContainer_SingleCommand = new System.Windows.Forms.SplitContainer();
            this.button_SingleCommand_Send = new System.Windows.Forms.Button();
            this.groupBox_SingleCommand = new System.Windows.Forms.GroupBox();
            this.label_SleepTime = new System.Windows.Forms.Label();
            this.radioButton_HexDump = new System.Windows.Forms.RadioButton();
            this.comboBox_Tracking = new System.Windows.Forms.ComboBox();
            this.radioButton_SleepTime = new System.Windows.Forms.RadioButton();
            this.numericUpDown_SleepTime = new System.Windows.Forms.NumericUpDown();
            this.radioButton_Tracking = new System.Windows.Forms.RadioButton();
            this.radioButton_AGC = new System.Windows.Forms.RadioButton();
            this.label_Level = new System.Windows.Forms.Label();
            this.numericUpDown_AGC_Level = new System.Windows.Forms.NumericUpDown();
            this.comboBox_AGC = new System.Windows.Forms.ComboBox();
            this.radioButton_AGCAUTO = new System.Windows.Forms.RadioButton();
            this.radioButton_Softwarekey = new System.Windows.Forms.RadioButton();
            this.comboBox_CutAction = new System.Windows.Forms.ComboBox();
            this.radioButton_Kic = new System.Windows.Forms.RadioButton();
            this.radioButton_CutAction = new System.Windows.Forms.RadioButton();
            this.label_Pitch = new System.Windows.Forms.Label();
            this.comboBox_ClearStorage = new System.Windows.Forms.ComboBox();
            this.radioButton_ClearStorage = new System.Windows.Forms.RadioButton();
            this.radioButton_SelfTest = new System.Windows.Forms.RadioButton();
            this.radioButton_ResetCommand = new System.Windows.Forms.RadioButton();
            this.label_mm = new System.Windows.Forms.Label();
            this.numericUpDown_Ribbon_Length = new System.Windows.Forms.NumericUpDown();
            this.comboBox_RibbonCalibration = new System.Windows.Forms.ComboBox();
            this.radioButton_RibbonCalibration = new System.Windows.Forms.RadioButton();
            this.comboBox_SelectEmulation = new System.Windows.Forms.ComboBox();
            this.radioButton_ChangeEmulation = new System.Windows.Forms.RadioButton();
            this.comboBox_MediaCalibration = new System.Windows.Forms.ComboBox();
            this.radioButton_MediaCalibration = new System.Windows.Forms.RadioButton();
            this.radioButton_Reboot = new System.Windows.Forms.RadioButton();
            this.splitContainer_Status = new System.Windows.Forms.SplitContainer();
            this.button_Status_StopLogging = new System.Windows.Forms.Button();
            this.button_Status_Log = new System.Windows.Forms.Button();
            this.button_Status_SendFile = new System.Windows.Forms.Button();
            this.button_Status_Clear = new System.Windows.Forms.Button();
            this.button_Status_Stop = new System.Windows.Forms.Button();
            this.button_Status_Send = new System.Windows.Forms.Button();
            this.splitContainer_Status_RightLeft = new System.Windows.Forms.SplitContainer();
            this.listView_Status = new System.Windows.Forms.ListView();
            this.richTextBox_Status_Text = new System.Windows.Forms.RichTextBox();
            this.contextMenuStrip_Tool = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.sendToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.sendFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.logToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopLoggingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl_Tool = new System.Windows.Forms.TabControl();
            this.tabPage_SingleCommand = new System.Windows.Forms.TabPage();
            this.tabPage_Status = new System.Windows.Forms.TabPage();
            this.splitContainer_SingleCommand.Panel1.SuspendLayout();
            this.splitContainer_SingleCommand.Panel2.SuspendLayout();
            this.splitContainer_SingleCommand.SuspendLayout();
            this.groupBox_SingleCommand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SleepTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AGC_Level)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Ribbon_Length)).BeginInit();
            this.splitContainer_Status.Panel1.SuspendLayout();
            this.splitContainer_Status.Panel2.SuspendLayout();
            this.splitContainer_Status.SuspendLayout();
            this.splitContainer_Status_RightLeft.Panel1.SuspendLayout();
            this.splitContainer_Status_RightLeft.Panel2.SuspendLayout();
            this.splitContainer_Status_RightLeft.SuspendLayout();
            this.contextMenuStrip_Tool.SuspendLayout();
            this.tabControl_Tool.SuspendLayout();
            this.tabPage_SingleCommand.SuspendLayout();
            this.tabPage_Status.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer_SingleCommand
            // 
            resources.ApplyResources(this.splitContainer_SingleCommand, "splitContainer_SingleCommand");
            this.splitContainer_SingleCommand.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer_SingleCommand.Name = "splitContainer_SingleCommand";
            // 
            // splitContainer_SingleCommand.Panel1
            // 
            this.splitContainer_SingleCommand.Panel1.BackColor = System.Drawing.Color.SkyBlue;
            this.splitContainer_SingleCommand.Panel1.Controls.Add(this.button_SingleCommand_Send);
            // 
            // splitContainer_SingleCommand.Panel2
            // 
            resources.ApplyResources(this.splitContainer_SingleCommand.Panel2, "splitContainer_SingleCommand.Panel2");
            this.splitContainer_SingleCommand.Panel2.Controls.Add(this.groupBox_SingleCommand);
            // 
            // button_SingleCommand_Send
            // 
            resources.ApplyResources(this.button_SingleCommand_Send, "button_SingleCommand_Send");
            this.button_SingleCommand_Send.Name = "button_SingleCommand_Send";
            this.button_SingleCommand_Send.UseVisualStyleBackColor = true;
            this.button_SingleCommand_Send.Click += new System.EventHandler(this.button_SingleCommand_Send_Click);
            // 
            // groupBox_SingleCommand
            // 
            this.groupBox_SingleCommand.Controls.Add(this.label_SleepTime);
            this.groupBox_SingleCommand.Controls.Add(this.radioButton_HexDump);
            this.groupBox_SingleCommand.Controls.Add(this.comboBox_Tracking);
            this.groupBox_SingleCommand.Controls.Add(this.radioButton_SleepTime);
            this.groupBox_SingleCommand.Controls.Add(this.numericUpDown_SleepTime);
            this.groupBox_SingleCommand.Controls.Add(this.radioButton_Tracking);
            this.groupBox_SingleCommand.Controls.Add(this.radioButton_AGC);
            this.groupBox_SingleCommand.Controls.Add(this.label_Level);
            this.groupBox_SingleCommand.Controls.Add(this.numericUpDown_AGC_Level);
            this.groupBox_SingleCommand.Controls.Add(this.comboBox_AGC);
            this.groupBox_SingleCommand.Controls.Add(this.radioButton_AGCAUTO);
            this.groupBox_SingleCommand.Controls.Add(this.radioButton_Softwarekey);
            this.groupBox_SingleCommand.Controls.Add(this.comboBox_CutAction);
            this.groupBox_SingleCommand.Controls.Add(this.radioButton_Kic);
            this.groupBox_SingleCommand.Controls.Add(this.radioButton_CutAction);
            this.groupBox_SingleCommand.Controls.Add(this.label_Pitch);
            this.groupBox_SingleCommand.Controls.Add(this.comboBox_ClearStorage);
            this.groupBox_SingleCommand.Controls.Add(this.radioButton_ClearStorage);
            this.groupBox_SingleCommand.Controls.Add(this.radioButton_SelfTest);
            this.groupBox_SingleCommand.Controls.Add(this.radioButton_ResetCommand);
            this.groupBox_SingleCommand.Controls.Add(this.label_mm);
            this.groupBox_SingleCommand.Controls.Add(this.numericUpDown_Ribbon_Length);
            this.groupBox_SingleCommand.Controls.Add(this.comboBox_RibbonCalibration);
            this.groupBox_SingleCommand.Controls.Add(this.radioButton_RibbonCalibration);
            this.groupBox_SingleCommand.Controls.Add(this.comboBox_SelectEmulation);
            this.groupBox_SingleCommand.Controls.Add(this.radioButton_ChangeEmulation);
            this.groupBox_SingleCommand.Controls.Add(this.comboBox_MediaCalibration);
            this.groupBox_SingleCommand.Controls.Add(this.radioButton_MediaCalibration);
            this.groupBox_SingleCommand.Controls.Add(this.radioButton_Reboot);
            resources.ApplyResources(this.groupBox_SingleCommand, "groupBox_SingleCommand");
            this.groupBox_SingleCommand.Name = "groupBox_SingleCommand";
            this.groupBox_SingleCommand.TabStop = false;
            // 
            // label_SleepTime
            // 
            resources.ApplyResources(this.label_SleepTime, "label_SleepTime");
            this.label_SleepTime.Name = "label_SleepTime";
            // 
            // radioButton_HexDump
            // 
            resources.ApplyResources(this.radioButton_HexDump, "radioButton_HexDump");
            this.radioButton_HexDump.Name = "radioButton_HexDump";
            this.radioButton_HexDump.TabStop = true;
            this.radioButton_HexDump.UseVisualStyleBackColor = true;
            // 
            // comboBox_Tracking
            // 
            this.comboBox_Tracking.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Tracking.FormattingEnabled = true;
            this.comboBox_Tracking.Items.AddRange(new object[] {
            resources.GetString("comboBox_Tracking.Items"),
            resources.GetString("comboBox_Tracking.Items1"),
            resources.GetString("comboBox_Tracking.Items2")});
            resources.ApplyResources(this.comboBox_Tracking, "comboBox_Tracking");
            this.comboBox_Tracking.Name = "comboBox_Tracking";
            // 
            // radioButton_SleepTime
            // 
            resources.ApplyResources(this.radioButton_SleepTime, "radioButton_SleepTime");
            this.radioButton_SleepTime.Name = "radioButton_SleepTime";
            this.radioButton_SleepTime.TabStop = true;
            this.radioButton_SleepTime.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_SleepTime
            // 
            resources.ApplyResources(this.numericUpDown_SleepTime, "numericUpDown_SleepTime");
            this.numericUpDown_SleepTime.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.numericUpDown_SleepTime.Name = "numericUpDown_SleepTime";
            // 
            // radioButton_Tracking
            // 
            resources.ApplyResources(this.radioButton_Tracking, "radioButton_Tracking");
            this.radioButton_Tracking.Name = "radioButton_Tracking";
            this.radioButton_Tracking.TabStop = true;
            this.radioButton_Tracking.UseVisualStyleBackColor = true;
            // 
            // radioButton_AGC
            // 
            resources.ApplyResources(this.radioButton_AGC, "radioButton_AGC");
            this.radioButton_AGC.Name = "radioButton_AGC";
            this.radioButton_AGC.TabStop = true;
            this.radioButton_AGC.UseVisualStyleBackColor = true;
            // 
            // label_Level
            // 
            resources.ApplyResources(this.label_Level, "label_Level");
            this.label_Level.Name = "label_Level";
            // 
            // numericUpDown_AGC_Level
            // 
            resources.ApplyResources(this.numericUpDown_AGC_Level, "numericUpDown_AGC_Level");
            this.numericUpDown_AGC_Level.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_AGC_Level.Name = "numericUpDown_AGC_Level";
            // 
            // comboBox_AGC
            // 
            this.comboBox_AGC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_AGC.FormattingEnabled = true;
            this.comboBox_AGC.Items.AddRange(new object[] {
            resources.GetString("comboBox_AGC.Items"),
            resources.GetString("comboBox_AGC.Items1")});
            resources.ApplyResources(this.comboBox_AGC, "comboBox_AGC");
            this.comboBox_AGC.Name = "comboBox_AGC";
            // 
            // radioButton_AGCAUTO
            // 
            resources.ApplyResources(this.radioButton_AGCAUTO, "radioButton_AGCAUTO");
            this.radioButton_AGCAUTO.Name = "radioButton_AGCAUTO";
            this.radioButton_AGCAUTO.TabStop = true;
            this.radioButton_AGCAUTO.UseVisualStyleBackColor = true;
            // 
            // radioButton_Softwarekey
            // 
            resources.ApplyResources(this.radioButton_Softwarekey, "radioButton_Softwarekey");
            this.radioButton_Softwarekey.Name = "radioButton_Softwarekey";
            this.radioButton_Softwarekey.TabStop = true;
            this.radioButton_Softwarekey.UseVisualStyleBackColor = true;
            // 
            // comboBox_CutAction
            // 
            this.comboBox_CutAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CutAction.FormattingEnabled = true;
            this.comboBox_CutAction.Items.AddRange(new object[] {
            resources.GetString("comboBox_CutAction.Items"),
            resources.GetString("comboBox_CutAction.Items1"),
            resources.GetString("comboBox_CutAction.Items2"),
            resources.GetString("comboBox_CutAction.Items3")});
            resources.ApplyResources(this.comboBox_CutAction, "comboBox_CutAction");
            this.comboBox_CutAction.Name = "comboBox_CutAction";
            // 
            // radioButton_Kic
            // 
            resources.ApplyResources(this.radioButton_Kic, "radioButton_Kic");
            this.radioButton_Kic.Name = "radioButton_Kic";
            this.radioButton_Kic.TabStop = true;
            this.radioButton_Kic.UseVisualStyleBackColor = true;
            // 
            // radioButton_CutAction
            // 
            resources.ApplyResources(this.radioButton_CutAction, "radioButton_CutAction");
            this.radioButton_CutAction.Name = "radioButton_CutAction";
            this.radioButton_CutAction.TabStop = true;
            this.radioButton_CutAction.UseVisualStyleBackColor = true;
            // 
            // label_Pitch
            // 
            resources.ApplyResources(this.label_Pitch, "label_Pitch");
            this.label_Pitch.Name = "label_Pitch";
            // 
            // comboBox_ClearStorage
            // 
            this.comboBox_ClearStorage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ClearStorage.FormattingEnabled = true;
            this.comboBox_ClearStorage.Items.AddRange(new object[] {
            resources.GetString("comboBox_ClearStorage.Items"),
            resources.GetString("comboBox_ClearStorage.Items1"),
            resources.GetString("comboBox_ClearStorage.Items2"),
            resources.GetString("comboBox_ClearStorage.Items3")});
            resources.ApplyResources(this.comboBox_ClearStorage, "comboBox_ClearStorage");
            this.comboBox_ClearStorage.Name = "comboBox_ClearStorage";
            this.comboBox_ClearStorage.DropDown += new System.EventHandler(this.comboBox_DropDown);
            // 
            // radioButton_ClearStorage
            // 
            resources.ApplyResources(this.radioButton_ClearStorage, "radioButton_ClearStorage");
            this.radioButton_ClearStorage.Name = "radioButton_ClearStorage";
            this.radioButton_ClearStorage.TabStop = true;
            this.radioButton_ClearStorage.UseVisualStyleBackColor = true;
            // 
            // radioButton_SelfTest
            // 
            resources.ApplyResources(this.radioButton_SelfTest, "radioButton_SelfTest");
            this.radioButton_SelfTest.Name = "radioButton_SelfTest";
            this.radioButton_SelfTest.TabStop = true;
            this.radioButton_SelfTest.UseVisualStyleBackColor = true;
            // 
            // radioButton_ResetCommand
            // 
            resources.ApplyResources(this.radioButton_ResetCommand, "radioButton_ResetCommand");
            this.radioButton_ResetCommand.Name = "radioButton_ResetCommand";
            this.radioButton_ResetCommand.TabStop = true;
            this.radioButton_ResetCommand.UseVisualStyleBackColor = true;
            // 
            // label_mm
            // 
            resources.ApplyResources(this.label_mm, "label_mm");
            this.label_mm.Name = "label_mm";
            // 
            // numericUpDown_Ribbon_Length
            // 
            this.numericUpDown_Ribbon_Length.DecimalPlaces = 1;
            this.numericUpDown_Ribbon_Length.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            resources.ApplyResources(this.numericUpDown_Ribbon_Length, "numericUpDown_Ribbon_Length");
            this.numericUpDown_Ribbon_Length.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            65536});
            this.numericUpDown_Ribbon_Length.Name = "numericUpDown_Ribbon_Length";
            this.numericUpDown_Ribbon_Length.Leave += new System.EventHandler(this.numericUpDown_Leave);
            // 
            // comboBox_RibbonCalibration
            // 
            this.comboBox_RibbonCalibration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RibbonCalibration.FormattingEnabled = true;
            this.comboBox_RibbonCalibration.Items.AddRange(new object[] {
            resources.GetString("comboBox_RibbonCalibration.Items"),
            resources.GetString("comboBox_RibbonCalibration.Items1")});
            resources.ApplyResources(this.comboBox_RibbonCalibration, "comboBox_RibbonCalibration");
            this.comboBox_RibbonCalibration.Name = "comboBox_RibbonCalibration";
            this.comboBox_RibbonCalibration.SelectedIndexChanged += new System.EventHandler(this.comboBox_RibbonCalibration_SelectedIndexChanged);
            this.comboBox_RibbonCalibration.DropDown += new System.EventHandler(this.comboBox_DropDown);
            // 
            // radioButton_RibbonCalibration
            // 
            resources.ApplyResources(this.radioButton_RibbonCalibration, "radioButton_RibbonCalibration");
            this.radioButton_RibbonCalibration.Name = "radioButton_RibbonCalibration";
            this.radioButton_RibbonCalibration.TabStop = true;
            this.radioButton_RibbonCalibration.UseVisualStyleBackColor = true;
            // 
            // comboBox_SelectEmulation
            // 
            this.comboBox_SelectEmulation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SelectEmulation.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_SelectEmulation, "comboBox_SelectEmulation");
            this.comboBox_SelectEmulation.Name = "comboBox_SelectEmulation";
            this.comboBox_SelectEmulation.DropDown += new System.EventHandler(this.comboBox_DropDown);
            // 
            // radioButton_ChangeEmulation
            // 
            resources.ApplyResources(this.radioButton_ChangeEmulation, "radioButton_ChangeEmulation");
            this.radioButton_ChangeEmulation.Name = "radioButton_ChangeEmulation";
            this.radioButton_ChangeEmulation.TabStop = true;
            this.radioButton_ChangeEmulation.UseVisualStyleBackColor = true;
            // 
            // comboBox_MediaCalibration
            // 
            this.comboBox_MediaCalibration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_MediaCalibration.FormattingEnabled = true;
            this.comboBox_MediaCalibration.Items.AddRange(new object[] {
            resources.GetString("comboBox_MediaCalibration.Items"),
            resources.GetString("comboBox_MediaCalibration.Items1"),
            resources.GetString("comboBox_MediaCalibration.Items2")});
            resources.ApplyResources(this.comboBox_MediaCalibration, "comboBox_MediaCalibration");
            this.comboBox_MediaCalibration.Name = "comboBox_MediaCalibration";
            this.comboBox_MediaCalibration.DropDown += new System.EventHandler(this.comboBox_DropDown);
            // 
            // radioButton_MediaCalibration
            // 
            resources.ApplyResources(this.radioButton_MediaCalibration, "radioButton_MediaCalibration");
            this.radioButton_MediaCalibration.Name = "radioButton_MediaCalibration";
            this.radioButton_MediaCalibration.TabStop = true;
            this.radioButton_MediaCalibration.UseVisualStyleBackColor = true;
            // 
            // radioButton_Reboot
            // 
            resources.ApplyResources(this.radioButton_Reboot, "radioButton_Reboot");
            this.radioButton_Reboot.Name = "radioButton_Reboot";
            this.radioButton_Reboot.TabStop = true;
            this.radioButton_Reboot.UseVisualStyleBackColor = true;
            // 
            // splitContainer_Status
            // 
            resources.ApplyResources(this.splitContainer_Status, "splitContainer_Status");
            this.splitContainer_Status.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer_Status.Name = "splitContainer_Status";
            // 
            // splitContainer_Status.Panel1
            // 
            this.splitContainer_Status.Panel1.BackColor = System.Drawing.Color.SkyBlue;
            this.splitContainer_Status.Panel1.Controls.Add(this.button_Status_StopLogging);
            this.splitContainer_Status.Panel1.Controls.Add(this.button_Status_Log);
            this.splitContainer_Status.Panel1.Controls.Add(this.button_Status_SendFile);
            this.splitContainer_Status.Panel1.Controls.Add(this.button_Status_Clear);
            this.splitContainer_Status.Panel1.Controls.Add(this.button_Status_Stop);
            this.splitContainer_Status.Panel1.Controls.Add(this.button_Status_Send);
            // 
            // splitContainer_Status.Panel2
            // 
            resources.ApplyResources(this.splitContainer_Status.Panel2, "splitContainer_Status.Panel2");
            this.splitContainer_Status.Panel2.Controls.Add(this.splitContainer_Status_RightLeft);
            // 
            // button_Status_StopLogging
            // 
            resources.ApplyResources(this.button_Status_StopLogging, "button_Status_StopLogging");
            this.button_Status_StopLogging.Name = "button_Status_StopLogging";
            this.button_Status_StopLogging.UseVisualStyleBackColor = true;
            this.button_Status_StopLogging.Click += new System.EventHandler(this.button_Status_StopLogging_Click);
            // 
            // button_Status_Log
            // 
            resources.ApplyResources(this.button_Status_Log, "button_Status_Log");
            this.button_Status_Log.Name = "button_Status_Log";
            this.button_Status_Log.UseVisualStyleBackColor = true;
            this.button_Status_Log.Click += new System.EventHandler(this.button_Status_Log_Click);
            // 
            // button_Status_SendFile
            // 
            resources.ApplyResources(this.button_Status_SendFile, "button_Status_SendFile");
            this.button_Status_SendFile.Name = "button_Status_SendFile";
            this.button_Status_SendFile.UseVisualStyleBackColor = true;
            this.button_Status_SendFile.Click += new System.EventHandler(this.button_Status_SendFile_Click);
            // 
            // button_Status_Clear
            // 
            resources.ApplyResources(this.button_Status_Clear, "button_Status_Clear");
            this.button_Status_Clear.Name = "button_Status_Clear";
            this.button_Status_Clear.UseVisualStyleBackColor = true;
            this.button_Status_Clear.Click += new System.EventHandler(this.button_Status_Clear_Click);
            // 
            // button_Status_Stop
            // 
            resources.ApplyResources(this.button_Status_Stop, "button_Status_Stop");
            this.button_Status_Stop.Name = "button_Status_Stop";
            this.button_Status_Stop.UseVisualStyleBackColor = true;
            this.button_Status_Stop.Click += new System.EventHandler(this.button_Status_Stop_Click);
            // 
            // button_Status_Send
            // 
            resources.ApplyResources(this.button_Status_Send, "button_Status_Send");
            this.button_Status_Send.Name = "button_Status_Send";
            this.button_Status_Send.UseVisualStyleBackColor = true;
            this.button_Status_Send.Click += new System.EventHandler(this.button_Status_Send_Click);
            // 
            // splitContainer_Status_RightLeft
            // 
            resources.ApplyResources(this.splitContainer_Status_RightLeft, "splitContainer_Status_RightLeft");
            this.splitContainer_Status_RightLeft.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer_Status_RightLeft.Name = "splitContainer_Status_RightLeft";
            // 
            // splitContainer_Status_RightLeft.Panel1
            // 
            this.splitContainer_Status_RightLeft.Panel1.Controls.Add(this.listView_Status);
            // 
            // splitContainer_Status_RightLeft.Panel2
            // 
            resources.ApplyResources(this.splitContainer_Status_RightLeft.Panel2, "splitContainer_Status_RightLeft.Panel2");
            this.splitContainer_Status_RightLeft.Panel2.Controls.Add(this.richTextBox_Status_Text);
            // 
            // listView_Status
            // 
            this.listView_Status.CheckBoxes = true;
            resources.ApplyResources(this.listView_Status, "listView_Status");
            this.listView_Status.FullRowSelect = true;
            this.listView_Status.MultiSelect = false;
            this.listView_Status.Name = "listView_Status";
            this.listView_Status.ShowItemToolTips = true;
            this.listView_Status.UseCompatibleStateImageBehavior = false;
            this.listView_Status.View = System.Windows.Forms.View.Details;
            this.listView_Status.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listView_Status_ItemChecked);
            // 
            // richTextBox_Status_Text
            // 
            this.richTextBox_Status_Text.ContextMenuStrip = this.contextMenuStrip_Tool;
            resources.ApplyResources(this.richTextBox_Status_Text, "richTextBox_Status_Text");
            this.richTextBox_Status_Text.Name = "richTextBox_Status_Text";
            this.richTextBox_Status_Text.ReadOnly = true;
            // 
            // contextMenuStrip_Tool
            // 
            this.contextMenuStrip_Tool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sendToolStripMenuItem,
            this.stopToolStripMenuItem,
            this.clearToolStripMenuItem,
            this.toolStripSeparator1,
            this.sendFileToolStripMenuItem,
            this.toolStripSeparator2,
            this.selectAllToolStripMenuItem,
            this.toolStripSeparator3,
            this.logToolStripMenuItem,
            this.stopLoggingToolStripMenuItem});
            this.contextMenuStrip_Tool.Name = "contextMenuStrip_Tool2";
            resources.ApplyResources(this.contextMenuStrip_Tool, "contextMenuStrip_Tool");
            this.contextMenuStrip_Tool.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Tool_Opening);
            // 
            // sendToolStripMenuItem
            // 
            this.sendToolStripMenuItem.Name = "sendToolStripMenuItem";
            resources.ApplyResources(this.sendToolStripMenuItem, "sendToolStripMenuItem");
            this.sendToolStripMenuItem.Click += new System.EventHandler(this.sendToolStripMenuItem_Click);
            // 
            // stopToolStripMenuItem
            // 
            this.stopToolStripMenuItem.Name = "stopToolStripMenuItem";
            resources.ApplyResources(this.stopToolStripMenuItem, "stopToolStripMenuItem");
            this.stopToolStripMenuItem.Click += new System.EventHandler(this.stopToolStripMenuItem_Click);
            // 
            // clearToolStripMenuItem
            // 
            this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            resources.ApplyResources(this.clearToolStripMenuItem, "clearToolStripMenuItem");
            this.clearToolStripMenuItem.Click += new System.EventHandler(this.clearToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // sendFileToolStripMenuItem
            // 
            this.sendFileToolStripMenuItem.Name = "sendFileToolStripMenuItem";
            resources.ApplyResources(this.sendFileToolStripMenuItem, "sendFileToolStripMenuItem");
            this.sendFileToolStripMenuItem.Click += new System.EventHandler(this.sendFileToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            resources.ApplyResources(this.selectAllToolStripMenuItem, "selectAllToolStripMenuItem");
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // logToolStripMenuItem
            // 
            this.logToolStripMenuItem.Name = "logToolStripMenuItem";
            resources.ApplyResources(this.logToolStripMenuItem, "logToolStripMenuItem");
            this.logToolStripMenuItem.Click += new System.EventHandler(this.logToolStripMenuItem_Click);
            // 
            // stopLoggingToolStripMenuItem
            // 
            this.stopLoggingToolStripMenuItem.Name = "stopLoggingToolStripMenuItem";
            resources.ApplyResources(this.stopLoggingToolStripMenuItem, "stopLoggingToolStripMenuItem");
            this.stopLoggingToolStripMenuItem.Click += new System.EventHandler(this.stopLoggingToolStripMenuItem_Click);
            // 
            // tabControl_Tool
            // 
            this.tabControl_Tool.ContextMenuStrip = this.contextMenuStrip_Tool;
            this.tabControl_Tool.Controls.Add(this.tabPage_SingleCommand);
            this.tabControl_Tool.Controls.Add(this.tabPage_Status);
            resources.ApplyResources(this.tabControl_Tool, "tabControl_Tool");
            this.tabControl_Tool.Name = "tabControl_Tool";
            this.tabControl_Tool.SelectedIndex = 0;
            this.tabControl_Tool.SelectedIndexChanged += new System.EventHandler(this.tabControl_Tool_SelectedIndexChanged);
            // 
            // tabPage_SingleCommand
            // 
            this.tabPage_SingleCommand.Controls.Add(this.splitContainer_SingleCommand);
            resources.ApplyResources(this.tabPage_SingleCommand, "tabPage_SingleCommand");
            this.tabPage_SingleCommand.Name = "tabPage_SingleCommand";
            this.tabPage_SingleCommand.UseVisualStyleBackColor = true;
            // 
            // tabPage_Status
            // 
            this.tabPage_Status.Controls.Add(this.splitContainer_Status);
            resources.ApplyResources(this.tabPage_Status, "tabPage_Status");
            this.tabPage_Status.Name = "tabPage_Status";
            this.tabPage_Status.UseVisualStyleBackColor = true;
            // 
            // PageTool
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl_Tool);
            this.Name = "PageTool";
            this.Load += new System.EventHandler(this.PageTool_Load);
            this.splitContainer_SingleCommand.Panel1.ResumeLayout(false);
            this.splitContainer_SingleCommand.Panel2.ResumeLayout(false);
            this.splitContainer_SingleCommand.ResumeLayout(false);
            this.groupBox_SingleCommand.ResumeLayout(false);
            this.groupBox_SingleCommand.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SleepTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AGC_Level)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Ribbon_Length)).EndInit();
            this.splitContainer_Status.Panel1.ResumeLayout(false);
            this.splitContainer_Status.Panel2.ResumeLayout(false);
            this.splitContainer_Status.ResumeLayout(false);
            this.splitContainer_Status_RightLeft.Panel1.ResumeLayout(false);
            this.splitContainer_Status_RightLeft.Panel2.ResumeLayout(false);
            this.splitContainer_Status_RightLeft.ResumeLayout(false);
            this.contextMenuStrip_Tool.ResumeLayout(false);
            this.tabControl_Tool.ResumeLayout(false);
            this.tabPage_SingleCommand.ResumeLayout(false);
            this.tabPage_Status.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Fills the single-command controls from saved settings. Each stored value is
        /// range-checked against its control; an out-of-range value is replaced in paraValue
        /// (passed by ref) with the default from a fresh XML, then applied.
        /// </summary>
        private void LoadSetting_SingleCommand(ref XML paraValue)
        {
            // A newly constructed XML serves only as the source of default values.
            XML tmpXML = new XML();

            // comboBox_SelectEmulation : data source
            comboBox_SelectEmulation.BeginUpdate();
            comboBox_SelectEmulation.Items.Clear();
            // The emulation list is rebuilt from Constant.strEmulation each load, so its indexes
            // follow that array's order; GetData_Page_SingleCommand maps the selected index back
            // through the same array.
            foreach (EmulationData item in Constant.strEmulation)
            {
                comboBox_SelectEmulation.Items.Add(item.Name);
            }
            // A valid index is 0 through Count − 1: with three items a stored 5 or −1 falls back
            // to the default.
            if ((0 > paraValue.Tool_SingleCommand_SelectEmulationIndex) ||
                (paraValue.Tool_SingleCommand_SelectEmulationIndex >= comboBox_SelectEmulation.Items.Count))
            {
                paraValue.Tool_SingleCommand_SelectEmulationIndex = tmpXML.Tool_SingleCommand_SelectEmulationIndex;
            }
            comboBox_SelectEmulation.SelectedIndex = paraValue.Tool_SingleCommand_SelectEmulationIndex;
            comboBox_SelectEmulation.EndUpdate();

            if ((0 > paraValue.Tool_SingleCommand_MediaCalibrationIndex) ||
                (paraValue.Tool_SingleCommand_MediaCalibrationIndex >= comboBox_MediaCalibration.Items.Count))
            {
                paraValue.Tool_SingleCommand_MediaCalibrationIndex = tmpXML.Tool_SingleCommand_MediaCalibrationIndex;
            }
            comboBox_MediaCalibration.SelectedIndex = paraValue.Tool_SingleCommand_MediaCalibrationIndex;

            // The setting is kept in tenths of a millimetre while the control shows millimetres,
            // so the control's bounds are scaled by 10; the designer maximum of 999.9 mm allows up
            // to 9999 tenths.
            if ((numericUpDown_Ribbon_Length.Minimum * 10 > paraValue.Tool_SingleCommand_RibbonLength) ||
                (paraValue.Tool_SingleCommand_RibbonLength > numericUpDown_Ribbon_Length.Maximum * 10))
            {
                paraValue.Tool_SingleCommand_RibbonLength = tmpXML.Tool_SingleCommand_RibbonLength;
            }
            // 0.1mm to mm
            numericUpDown_Ribbon_Length.Value = UnitConverter.MM0_1ToMM(paraValue.Tool_SingleCommand_RibbonLength);

            if ((0 > paraValue.Tool_SingleCommand_RibbonCalibrationIndex) ||
                (paraValue.Tool_SingleCommand_RibbonCalibrationIndex >= comboBox_RibbonCalibration.Items.Count))
            {
                paraValue.Tool_SingleCommand_RibbonCalibrationIndex = tmpXML.Tool_SingleCommand_RibbonCalibrationIndex;
            }
            // Setting the index fires comboBox_RibbonCalibration_SelectedIndexChanged; for index 0
            // that handler disables the length box and overwrites the length just loaded with the
            // default, so a stored length only survives when manual mode is saved.
            comboBox_RibbonCalibration.SelectedIndex = paraValue.Tool_SingleCommand_RibbonCalibrationIndex;

            if ((0 > paraValue.Tool_SingleCommand_ClearStorageIndex) ||
                (paraValue.Tool_SingleCommand_ClearStorageIndex >= comboBox_ClearStorage.Items.Count))
            {
                paraValue.Tool_SingleCommand_ClearStorageIndex = tmpXML.Tool_SingleCommand_ClearStorageIndex;
            }
            comboBox_ClearStorage.SelectedIndex = paraValue.Tool_SingleCommand_ClearStorageIndex;

            if ((0 > paraValue.Tool_SingleCommand_CutActionIndex) ||
                (paraValue.Tool_SingleCommand_CutActionIndex >= comboBox_CutAction.Items.Count))
            {
                paraValue.Tool_SingleCommand_CutActionIndex = tmpXML.Tool_SingleCommand_CutActionIndex;
            }
            comboBox_CutAction.SelectedIndex = paraValue.Tool_SingleCommand_CutActionIndex;

            if ((0 > paraValue.Tool_SingleCommand_TrackingIndex) ||
                (paraValue.Tool_SingleCommand_TrackingIndex >= comboBox_Tracking.Items.Count))
            {
                paraValue.Tool_SingleCommand_TrackingIndex = tmpXML.Tool_SingleCommand_TrackingIndex;
            }
            comboBox_Tracking.SelectedIndex = paraValue.Tool_SingleCommand_TrackingIndex;

            // Sleep time is stored unscaled and checked directly against the control, whose
            // designer maximum is 120.
            if ((numericUpDown_SleepTime.Minimum > paraValue.Tool_SingleCommand_SleepTime) ||
                (paraValue.Tool_SingleCommand_SleepTime > numericUpDown_SleepTime.Maximum))
            {
                paraValue.Tool_SingleCommand_SleepTime = tmpXML.Tool_SingleCommand_SleepTime;
            }
            numericUpDown_SleepTime.Value = paraValue.Tool_SingleCommand_SleepTime;

            if ((0 > paraValue.Tool_SingleCommand_AGCIndex) ||
                (paraValue.Tool_SingleCommand_AGCIndex >= comboBox_AGC.Items.Count))
            {
                paraValue.Tool_SingleCommand_AGCIndex = tmpXML.Tool_SingleCommand_AGCIndex;
            }
            comboBox_AGC.SelectedIndex = paraValue.Tool_SingleCommand_AGCIndex;

            // The AGC level control has a designer maximum of 7.
            if ((numericUpDown_AGC_Level.Minimum > paraValue.Tool_SingleCommand_AGCLevel) ||
                (paraValue.Tool_SingleCommand_AGCLevel > numericUpDown_AGC_Level.Maximum))
            {
                paraValue.Tool_SingleCommand_AGCLevel = tmpXML.Tool_SingleCommand_AGCLevel;
            }
            numericUpDown_AGC_Level.Value = paraValue.Tool_SingleCommand_AGCLevel;

            // radio_Button
            SetSingleRadio(ref paraValue);
        }

        /// <summary>
        /// Stores the single-command controls in setting.AppInfo. The radio-to-number mapping
        /// (Reboot 0 … AGC 14) must stay in step with the switch in SetSingleRadio. If no radio is
        /// checked, the stored index is left as it was.
        /// </summary>
        private void SaveSetting_SingleCommand()
        {
            XML tmpXML = setting.AppInfo;

            if (radioButton_Reboot.Checked) tmpXML.Tool_SingleCommand_SingleIndex = 0;
            if (radioButton_ChangeEmulation.Checked) tmpXML.Tool_SingleCommand_SingleIndex = 1;
            if (radioButton_MediaCalibration.Checked) tmpXML.Tool_SingleCommand_SingleIndex = 2;
            if (radioButton_RibbonCalibration.Checked) tmpXML.Tool_SingleCommand_SingleIndex = 3;
            if (radioButton_ResetCommand.Checked) tmpXML.Tool_SingleCommand_SingleIndex = 4;
            if (radioButton_SelfTest.Checked) tmpXML.Tool_SingleCommand_SingleIndex = 5;
            if (radioButton_ClearStorage.Checked) tmpXML.Tool_SingleCommand_SingleIndex = 6;
            if (radioButton_CutAction.Checked) tmpXML.Tool_SingleCommand_SingleIndex = 7;
            if (radioButton_Tracking.Checked) tmpXML.Tool_SingleCommand_SingleIndex = 8;
            if (radioButton_SleepTime.Checked) tmpXML.Tool_SingleCommand_SingleIndex = 9;
            if (radioButton_HexDump.Checked) tmpXML.Tool_SingleCommand_SingleIndex = 10;
            if (radioButton_Softwarekey.Checked) tmpXML.Tool_SingleCommand_SingleIndex = 11;
            if (radioButton_Kic.Checked) tmpXML.Tool_SingleCommand_SingleIndex = 12;
            if (radioButton_AGCAUTO.Checked) tmpXML.Tool_SingleCommand_SingleIndex = 13;
            if (radioButton_AGC.Checked) tmpXML.Tool_SingleCommand_SingleIndex = 14;

            tmpXML.Tool_SingleCommand_SelectEmulationIndex = comboBox_SelectEmulation.SelectedIndex;
            tmpXML.Tool_SingleCommand_MediaCalibrationIndex = comboBox_MediaCalibration.SelectedIndex;
            tmpXML.Tool_SingleCommand_RibbonCalibrationIndex = comboBox_RibbonCalibration.SelectedIndex;

            // mm to 0.1mm
            tmpXML.Tool_SingleCommand_RibbonLength = (int)UnitConverter.MMToMM0_1(numericUpDown_Ribbon_Length.Value);
            tmpXML.Tool_SingleCommand_ClearStorageIndex = comboBox_ClearStorage.SelectedIndex;
            tmpXML.Tool_SingleCommand_CutActionIndex = comboBox_CutAction.SelectedIndex;
            tmpXML.Tool_SingleCommand_TrackingIndex = comboBox_Tracking.SelectedIndex;
            tmpXML.Tool_SingleCommand_SleepTime = (int)numericUpDown_SleepTime.Value;
            tmpXML.Tool_SingleCommand_AGCIndex = comboBox_AGC.SelectedIndex;
            tmpXML.Tool_SingleCommand_AGCLevel = (int)numericUpDown_AGC_Level.Value;
        }

        #region SingleCommand
        /// <summary>
        /// Gets the data_ page_ single command.
        /// </summary>
        /// <param name="isGet">if set to <c>true</c> [is get].</param>
        /// <returns>System.String.</returns>
        private string GetData_Page_SingleCommand(bool isGet)
        {
            string cmd = null;

            Debug.Assert(!isGet); // can not get

            if (radioButton_Reboot.Checked)
            {
                cmd += Constant.strReboot1;
            }
            if (radioButton_ResetCommand.Checked)
            {
                // reset power-on setting
                cmd += Constant.strResetCommand;
                // reboot printer
                cmd += Constant.strReboot3;
            }
            if (radioButton_SelfTest.Checked)
            {
                // start self test
                cmd += Constant.strSelfTest;
            }
            if (radioButton_ChangeEmulation.Checked)
            {
                // The emulation's numeric value comes from the Constant.strEmulation entry at the
                // combo's index. Each NV-RAM record has the form "id,length,value;", where length
                // is the count of characters in value: a value of 12 gives "…,2,12;".
                int value = Constant.strEmulation[comboBox_SelectEmulation.SelectedIndex].Value;
                if ((int)Document.Class.IPL == value)
                {
                    // For the IPL emulation only one record is written, setting the expert-mode
                    // field to 1, and Setnvrs gets a record count of 1.
                    value = 1;
                    string records = string.Format("{0},{1},{2};",
                                                        (int)SetNvRamStatus.StatusNvrBase.NVRS_EXPERT_MODE,
                                                        value.ToString().Length,
                                                        value.ToString());
                    cmd += ArgCommand.Setnvrs(false, 1, records);
                }
                else
                {
                    // For every other emulation two records go out: the control field takes the
                    // emulation value and the mode field takes 0, hence the count of 2 passed to
                    // Setnvrs.
                    int expertMode = 0;
                    string records = string.Format("{0},{1},{2};",
                                                        (int)SetNvRamStatus.StatusNvrBase.NVRS_EXPERT_CONTROL,
                                                        value.ToString().Length,
                                                        value.ToString());
                    records += string.Format("{0},{1},{2};",
                                                (int)SetNvRamStatus.StatusNvrBase.NVRS_EXPERT_MODE,
                                                expertMode.ToString().Length,
                                                expertMode.ToString());
                    cmd += ArgCommand.Setnvrs(false, 2, records);
                }

                // reboot printer
                cmd += Constant.strReboot1;
            }
            if (radioButton_MediaCalibration.Checked)
            {
                // Index 0 sends "mc". Indexes 1 and 2 send "sc" followed by the index itself, e.g.
                // index 2 gives "sc 2". Case 0 ends its line with a literal CR LF, while the
                // others use Environment.NewLine.
                switch (comboBox_MediaCalibration.SelectedIndex)
                {
                    case 0:
                        // run media calibration
                        cmd += "\u001B\u001Bmc\r\n";
                        break;
                    case 1:
                    case 2:
                        // run media calibration
                        cmd = cmd + "\u001B\u001Bsc " + comboBox_MediaCalibration.SelectedIndex.ToString() + Environment.NewLine;
                        break;
                    default:
                        MessageBox.Show(GetResourceString.GetString("MSG_NO_THIS_ITEM"),
                                            GetResourceString.GetString("MSG_ERROR"),
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                        break;
                }
            }
            // The length is sent in whole tenths of a millimetre, e.g. 30.5 mm becomes "rsc 305".
            if (radioButton_RibbonCalibration.Checked)
            {
                // run ribbon calibration
                cmd = cmd + "\u001B\u001Brsc " + ((int)UnitConverter.MMToMM0_1(numericUpDown_Ribbon_Length.Value)).ToString() + Environment.NewLine;
            }
            // The selected clear-storage index is sent as the middle argument of "objdelete 0
            // <index> 0".
            if (radioButton_ClearStorage.Checked)
            {
                // clear object memory
                cmd = cmd + "\u001B\u001Bobjdelete 0 " + comboBox_ClearStorage.SelectedIndex.ToString() + " 0" + Environment.NewLine;
            }
            if (radioButton_CutAction.Checked)
            {
                // cut action
                cmd = cmd + "\u001B\u001Bcut " + comboBox_CutAction.SelectedIndex.ToString() + Environment.NewLine;
            }
            // Tracking and sleep time are each written as a single NV-RAM record followed by the
            // strReboot3 sequence, the same pattern the reset command uses.
            if (radioButton_Tracking.Checked)
            {
                // tracking
                int value = comboBox_Tracking.SelectedIndex;

                string records = string.Format("{0},{1},{2};",
                                    (int)SetNvRamStatus.StatusNvrBase.NVRS_TRACKING_MODE,
                                    value.ToString().Length,
                                    value.ToString());
                cmd += ArgCommand.Setnvrs(false, 1, records);

                // reboot printer
                cmd += Constant.strReboot3;
            }
            if (radioButton_SleepTime.Checked)
            {
                // sleep time
                int value = (int)numericUpDown_SleepTime.Value;

                string records = string.Format("{0},{1},{2};",
                                    (int)SetNvRamStatus.StatusNvrBase.NVRS_PRINTER_SLEEP_TIME,
                                    value.ToString().Length,
                                    value.ToString());
                cmd += ArgCommand.Setnvrs(false, 1, records);

                // reboot printer
                cmd += Constant.strReboot3;
            }

            if (radioButton_HexDump.Checked)
            {
                cmd = cmd + "\u001B\u001BHexDump" + Environment.NewLine;
            }
            if (radioButton_Softwarekey.Checked)
            {
                cmd = cmd + "\u001B\u001Bswkey" + Environment.NewLine;
            }
            if (radioButton_Kic.Checked)
            {
                cmd = cmd + "\u001B\u001Bkic" + Environment.NewLine;
            }
            if (radioButton_AGCAUTO.Checked)
            {
                cmd = cmd + "\u001B\u001Bagcauto" + Environment.NewLine;
            }
            if (radioButton_AGC.Checked)
            {
                // Both the AGC combo index and the level go into the command, e.g. index 1 and
                // level 5 give "agc 1 5".
                cmd = cmd + "\u001B\u001Bagc " + comboBox_AGC.SelectedIndex.ToString() + " " + numericUpDown_AGC_Level.Value.ToString() + Environment.NewLine;
            }

            return cmd;
        }

        /// <summary>
        /// Resets the radio group, hides a set of controls on the single-command tab, and then
        /// checks the radio named by the saved index; an unknown index is corrected to 0 (Reboot)
        /// in paraValue.
        /// </summary>
        private void SetSingleRadio(ref XML paraValue)
        {
            radioButton_Reboot.Checked = false;
            radioButton_ChangeEmulation.Checked = false;
            radioButton_MediaCalibration.Checked = false;
            radioButton_RibbonCalibration.Checked = false;
            radioButton_ResetCommand.Checked = false;
            radioButton_SelfTest.Checked = false;
            radioButton_ClearStorage.Checked = false;
            radioButton_CutAction.Checked = false;
            radioButton_Tracking.Checked = false;
            radioButton_SleepTime.Checked = false;
            radioButton_HexDump.Checked = false;

            radioButton_Tracking.Visible = false;
            comboBox_Tracking.Visible = false;
            radioButton_SleepTime.Visible = false;
            numericUpDown_SleepTime.Visible = false;
            // HexDump moves into the spot of the now-hidden Tracking radio, so it sits directly
            // below the visible options.
            radioButton_HexDump.Location = new Point(radioButton_Tracking.Location.X, radioButton_Tracking.Location.Y);
            radioButton_Softwarekey.Visible = false;
            label_SleepTime.Visible = false;
            radioButton_Kic.Visible = false;
            radioButton_AGCAUTO.Visible = false;
            radioButton_AGC.Visible = false;
            // The group box height is cut to end 3 pixels below the top of the hidden SleepTime
            // radio, so the hidden rows take no space.
            groupBox_SingleCommand.Size = new Size(groupBox_SingleCommand.Size.Width, radioButton_SleepTime.Location.Y + 3);

            switch (paraValue.Tool_SingleCommand_SingleIndex)
            {
                case 0:
                    radioButton_Reboot.Checked = true;
                    break;
                case 1:
                    radioButton_ChangeEmulation.Checked = true;
                    break;
                case 2:
                    radioButton_MediaCalibration.Checked = true;
                    break;
                case 3:
                    radioButton_RibbonCalibration.Checked = true;
                    break;
                case 4:
                    radioButton_ResetCommand.Checked = true;
                    break;
                case 5:
                    radioButton_SelfTest.Checked = true;
                    break;
                case 6:
                    radioButton_ClearStorage.Checked = true;
                    break;
                case 7:
                    radioButton_CutAction.Checked = true;
                    break;
                case 8:
                    radioButton_Tracking.Checked = true;
                    break;
                case 9:
                    radioButton_SleepTime.Checked = true;
                    break;
                case 10:
                    radioButton_HexDump.Checked = true;
                    break;
                case 11:
                    radioButton_Softwarekey.Checked = true;
                    break;
                case 12:
                    radioButton_Kic.Checked = true;
                    break;
                case 13:
                    radioButton_AGCAUTO.Checked = true;
                    break;
                case 14:
                    radioButton_AGC.Checked = true;
                    break;
                default:
                    // error
                    paraValue.Tool_SingleCommand_SingleIndex = 0;
                    radioButton_Reboot.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Builds the command, wraps it in Constant.strSpecial and Constant.strExit, and passes it
        /// to parentForm.SendData together with the checked radio's caption as the action name.
        /// </summary>
        private void button_SingleCommand_Send_Click(object sender, EventArgs e)
        {
            string strSend = null;
            string strAction = "";

            strSend = GetData_Page_SingleCommand(false);
            strSend = Constant.strSpecial + strSend + Constant.strExit;

            if (radioButton_Reboot.Checked) strAction = radioButton_Reboot.Text;
            if (radioButton_ChangeEmulation.Checked) strAction = radioButton_ChangeEmulation.Text;
            if (radioButton_MediaCalibration.Checked) strAction = radioButton_MediaCalibration.Text;
            if (radioButton_RibbonCalibration.Checked) strAction = radioButton_RibbonCalibration.Text;
            if (radioButton_ResetCommand.Checked) strAction = radioButton_ResetCommand.Text;
            if (radioButton_SelfTest.Checked) strAction = radioButton_SelfTest.Text;
            if (radioButton_ClearStorage.Checked) strAction = radioButton_ClearStorage.Text;
            if (radioButton_CutAction.Checked) strAction = radioButton_CutAction.Text;
            if (radioButton_Tracking.Checked) strAction = radioButton_Tracking.Text;
            if (radioButton_SleepTime.Checked) strAction = radioButton_SleepTime.Text;
            if (radioButton_HexDump.Checked) strAction = radioButton_HexDump.Text;
            if (radioButton_Softwarekey.Checked) strAction = radioButton_Softwarekey.Text;
            if (radioButton_Kic.Checked) strAction = radioButton_Kic.Text;
            if (radioButton_AGCAUTO.Checked) strAction = radioButton_AGCAUTO.Text;
            if (radioButton_AGC.Checked) strAction = radioButton_AGC.Text;

            // TrimEnd removes every trailing colon, so a caption such as "Sleep time:" is passed
            // as "Sleep time".
            strAction = strAction.TrimEnd(':');
            parentForm.SendData(strSend, false, strAction);
        }

        /// <summary>
        /// Index 0 locks the length box and shows the default length; index 1 unlocks it for manual
        /// entry. Any other index, such as −1 when nothing is selected, leaves the box as it is.
        /// </summary>
        private void comboBox_RibbonCalibration_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (comboBox_RibbonCalibration.SelectedIndex)
            {
                case 0: // By printer
                    XML tmpXML = new XML();
                    numericUpDown_Ribbon_Length.Enabled = false;
                    numericUpDown_Ribbon_Length.Value = UnitConverter.MM0_1ToMM(tmpXML.Tool_SingleCommand_RibbonLength);
                    break;
                case 1: // Manual 
                    numericUpDown_Ribbon_Length.Enabled = true;
                    break;
            }
        }
        #endregion

        #region Status
        /// <summary>
        /// Rebuilds the status list from scratch on every load. ListView.Clear removes both rows
        /// and columns, so the single 330-pixel column and the groups keyed by
        /// Constant.strStatusInfo are recreated before rows are added. paraValue is not read.
        /// </summary>
        private void LoadSetting_Status(ref XML paraValue)
        {
            listView_Status.BeginUpdate();
            listView_Status.Clear();
            ColumnHeader columnHeader = new ColumnHeader() { Text = GetResourceString.GetString("TITLE_NAME"), TextAlign = HorizontalAlignment.Left, Width = 330 };
            listView_Status.Columns.AddRange(new ColumnHeader[] { columnHeader });

            // Set item group
            listView_Status.Groups.Clear();
            foreach (string item in Constant.strStatusInfo)
            {
                listView_Status.Groups.Add(item, GetResourceString.GetString(item));
            }

            // Single selection is required because the checked state is used as a one-of-many
            // choice.
            Debug.Assert(!listView_Status.MultiSelect);
            foreach (CommandDataEx item in Constant.strStatusCommandData)
            {
                AddItemToListView("tabPage_Status", item);
            }
            // Send reads the one checked item, so the first is checked from the start.
            listView_Status.Items[0].Checked = true;
            listView_Status.EndUpdate();
        }

        private void SaveSetting_Status()
        {
            // do nothing
        }

        /// <summary>
        /// Callback given to GetStatusData for each chunk of reply bytes. It copies the raw bytes
        /// to the log while logging is on, then shows them as ASCII text, where any byte above 127
        /// is shown as '?'.
        /// </summary>
        private void RunWorkerProcessData(Byte[] src)
        {
            // The Stop Logging button's Enabled state serves as the logging flag; SetButtonLog
            // turns it on and off together with opening and closing fs.
            if (button_Status_StopLogging.Enabled)
            {
                if (fs != null)
                {
                    fs.Write(src, 0, src.Length);
                }
            }
            richTextBox_Status_Text.AppendText(System.Text.Encoding.ASCII.GetString(src));
            richTextBox_Status_Text.ScrollToCaret();
        }

        /// <summary>
        /// Called when a status read ends, whether it finished or was stopped, and puts the buttons
        /// back in their idle state.
        /// </summary>
        private void RunWorkerCompleted()
        {
            SetButtonStatus(true);
        }

        /// <summary>
        /// true is the idle state: Send is enabled while Stop and Send File are disabled. false is
        /// the reading state, where Send is disabled and both Stop and Send File are enabled.
        /// </summary>
        private void SetButtonStatus(bool isInit)
        {
            button_Status_Send.Enabled = isInit;
            button_Status_Stop.Enabled = !isInit;
            button_Status_SendFile.Enabled = !isInit;
        }

        /// <summary>
        /// true ends logging and closes the file; false starts logging and opens the file. The Log
        /// and Stop Logging buttons always flip opposite to each other.
        /// </summary>
        private void SetButtonLog(bool isInit)
        {
            button_Status_Log.Enabled = isInit;
            button_Status_StopLogging.Enabled = !isInit;
            if (isInit)
            {
                if (fs != null)
                {
                    fs.Close();
                    fs = null;
                }
            }
            else
            {
                if (fs == null)
                {
                    // FileMode.Append creates the file if it does not exist and writes after any
                    // existing content; an error opening it propagates to
                    // button_Status_Log_Click's catch.
                    fs = File.Open(logFilename, FileMode.Append);
                }
            }
        }

        /// <summary>
        /// Copies a chosen file byte for byte to the current connection, using parentForm's read
        /// buffer as the chunk size. The bytes are sent without the strSpecial/strExit wrapping,
        /// and any error is reported through ShowException.
        /// </summary>
        private void button_Status_SendFile_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog openFileDialog = new OpenFileDialog())
                {
                    openFileDialog.Filter = GetResourceString.GetString("FILTER_ALL");
                    openFileDialog.FilterIndex = 1;
                    openFileDialog.RestoreDirectory = true;

                    if (DialogResult.OK == openFileDialog.ShowDialog())
                    {
                        Byte[] readBuffer = parentForm.ReadDataBuffer;
                        IPrinterConnection port = parentForm.CurrentConnection;
                        using (FileStream fSrc = new FileStream(openFileDialog.FileName, FileMode.Open, FileAccess.Read, FileShare.Read, 2048, false))
                        {
                            fSrc.Seek(0, SeekOrigin.Begin);
                            int totalRead = 0;
                            int realyRead = 0;
                            while (true)
                            {
                                realyRead = fSrc.Read(readBuffer, 0, readBuffer.Length);
                                // Read returns 0 only at end of file, which ends the copy; a short
                                // read still writes just the bytes actually read.
                                if (0 == realyRead) break;
                                port.Write(readBuffer, 0, realyRead);
                                totalRead += realyRead;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException.Show(Name,
                                   MethodInfo.GetCurrentMethod().Name,
                                   ex);
            }
        }

        /// <summary>
        /// Looks up the checked status entry by its Name in Constant.strStatusCommandData, checks
        /// that the port suits it, wraps the command and starts the read through
        /// parentForm.GetStatusData.
        /// </summary>
        private void button_Status_Send_Click(object sender, EventArgs e)
        {
            string statusName;
            string cmd;
            CommandDataEx commandData = null;

            Debug.Assert(1 == listView_Status.CheckedItems.Count);
            statusName = listView_Status.CheckedItems[0].Name;

            // get cmd string
            foreach (CommandDataEx item in Constant.strStatusCommandData)
            {
                if (statusName == item.Name)
                {
                    commandData = item;
                    break;
                }
            }

            // check connection port
            if ("FILE" != parentForm.CurrentPortName)
            {
                if (commandData.IsComPort)
                {
                    if ("COM" != parentForm.CurrentPortName)
                    {
                        MessageBox.Show(GetResourceString.GetString("MSG_ONLY_SUPPORT_COM_TO_READ"),
                                            FormMain.appTitle,
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Exclamation);
                        return;
                    }
                }
            }

            cmd = commandData.Command;
            // Only a non-empty command is wrapped; a null or empty command is passed to
            // GetStatusData unchanged.
            if (!string.IsNullOrEmpty(cmd))
            {
                cmd = Constant.strSpecial + cmd + Constant.strExit;
            }

            // run worker
            SetButtonStatus(false);
            parentForm.GetStatusData(cmd, new ProcessDataFunction(RunWorkerProcessData), new VoidFunction(RunWorkerCompleted));
        }

        private void button_Status_Stop_Click(object sender, EventArgs e)
        {
            parentForm.StopGetStatusData();
        }

        private void button_Status_Clear_Click(object sender, EventArgs e)
        {
            richTextBox_Status_Text.Clear();
        }

        /// <summary>
        /// Asks for a log file, starting in logDir with "Log.dat" as the default name. After OK it
        /// remembers the file and its folder and starts logging; a cancel changes nothing.
        /// </summary>
        private void button_Status_Log_Click(object sender, EventArgs e)
        {
            try
            {
                using (SaveFileDialog saveFileDialog = new SaveFileDialog())
                {
                    saveFileDialog.InitialDirectory = logDir;
                    saveFileDialog.FileName = "Log.dat";
                    saveFileDialog.Title = GetResourceString.GetString("TITLE_LOG");
                    saveFileDialog.Filter = GetResourceString.GetString("FILTER_ALL");
                    saveFileDialog.FilterIndex = 1;
                    saveFileDialog.RestoreDirectory = true;

                    if (DialogResult.OK == saveFileDialog.ShowDialog())
                    {
                        logFilename = saveFileDialog.FileName;
                        logDir = Path.GetDirectoryName(saveFileDialog.FileName);
                        SetButtonLog(false);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException.Show(Name,
                                   MethodInfo.GetCurrentMethod().Name,
                                   ex);
            }
        }

        private void button_Status_StopLogging_Click(object sender, EventArgs e)
        {
            SetButtonLog(true);
        }
        #endregion

        #endregion

    }
}
