namespace Printer_Utility
{
    partial class PageTest
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageTest));
            this.splitContainer_Command = new System.Windows.Forms.SplitContainer();
            this.button_Command_Export = new System.Windows.Forms.Button();
            this.button_Command_Import = new System.Windows.Forms.Button();
            this.button_Command_Delete = new System.Windows.Forms.Button();
            this.button_Command_Add = new System.Windows.Forms.Button();
            this.button_Command_Send = new System.Windows.Forms.Button();
            this.splitContainer_Command_LeftRight = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel_Command = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox_Command_Test_Conditions = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox_Command_EachWriteFunction = new System.Windows.Forms.GroupBox();
            this.numericUpDown_Command_SleepTime_Blocksize = new System.Windows.Forms.NumericUpDown();
            this.label_Command_SleepTime_Blocksize = new System.Windows.Forms.Label();
            this.numericUpDown_Command_Blocksize = new System.Windows.Forms.NumericUpDown();
            this.label_Command_Blocksize_Unit = new System.Windows.Forms.Label();
            this.label_Command_Blocksize = new System.Windows.Forms.Label();
            this.label_Command_SleepTime_Blocksize_Unit = new System.Windows.Forms.Label();
            this.groupBox_Command_Round = new System.Windows.Forms.GroupBox();
            this.numericUpDown_Command_SleepTime_RoundTime = new System.Windows.Forms.NumericUpDown();
            this.label_Command_SleepTime_RoundTime = new System.Windows.Forms.Label();
            this.label_Command_SleepTime_RoundTime_Unit = new System.Windows.Forms.Label();
            this.label_Command_RoundTimes = new System.Windows.Forms.Label();
            this.numericUpDown_Command_RoundTimes = new System.Windows.Forms.NumericUpDown();
            this.groupBox_Command_EachFile = new System.Windows.Forms.GroupBox();
            this.checkBox_Command_OpenCloseFile = new System.Windows.Forms.CheckBox();
            this.label_Command_SleepTime_SendFile = new System.Windows.Forms.Label();
            this.label_Command_SleepTime_SendFile_Unit = new System.Windows.Forms.Label();
            this.numericUpDown_Command_SleepTime_SendFile = new System.Windows.Forms.NumericUpDown();
            this.groupBox_Command_SavePicture = new System.Windows.Forms.GroupBox();
            this.checkBox_Command_GetLonger = new System.Windows.Forms.CheckBox();
            this.textBox_Command_SavePath = new System.Windows.Forms.TextBox();
            this.button_Command_Select = new System.Windows.Forms.Button();
            this.checkBox_Command_GetSavePicture = new System.Windows.Forms.CheckBox();
            this.listView_Command = new System.Windows.Forms.ListView();
            this.contextMenuStrip_Command = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rejectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.invertAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.sendToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.compareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl_Test = new System.Windows.Forms.TabControl();
            this.tabPage_Command = new System.Windows.Forms.TabPage();
            this.tabPage_ImageCompare = new System.Windows.Forms.TabPage();
            this.splitContainer_ImageCompare = new System.Windows.Forms.SplitContainer();
            this.button_ImageCompare_Compare = new System.Windows.Forms.Button();
            this.splitContainer_ImageCompare_LeftRight = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel_ImageCompare = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox_ImageCompare_Folder = new System.Windows.Forms.GroupBox();
            this.label_ImageCompare_Result = new System.Windows.Forms.Label();
            this.textBox_ImageCompare_Result = new System.Windows.Forms.TextBox();
            this.label_ImageCompare_Comparison = new System.Windows.Forms.Label();
            this.label_ImageCompare_Contrast = new System.Windows.Forms.Label();
            this.button_ImageCompare_Result = new System.Windows.Forms.Button();
            this.textBox_ImageCompare_Contrast = new System.Windows.Forms.TextBox();
            this.button_ImageCompare_Contrast = new System.Windows.Forms.Button();
            this.textBox_ImageCompare_Comparison = new System.Windows.Forms.TextBox();
            this.button_ImageCompare_Comparison = new System.Windows.Forms.Button();
            this.listView_ImageCompare = new System.Windows.Forms.ListView();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Command)).BeginInit();
            this.splitContainer_Command.Panel1.SuspendLayout();
            this.splitContainer_Command.Panel2.SuspendLayout();
            this.splitContainer_Command.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Command_LeftRight)).BeginInit();
            this.splitContainer_Command_LeftRight.Panel1.SuspendLayout();
            this.splitContainer_Command_LeftRight.Panel2.SuspendLayout();
            this.splitContainer_Command_LeftRight.SuspendLayout();
            this.tableLayoutPanel_Command.SuspendLayout();
            this.groupBox_Command_Test_Conditions.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox_Command_EachWriteFunction.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Command_SleepTime_Blocksize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Command_Blocksize)).BeginInit();
            this.groupBox_Command_Round.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Command_SleepTime_RoundTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Command_RoundTimes)).BeginInit();
            this.groupBox_Command_EachFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Command_SleepTime_SendFile)).BeginInit();
            this.groupBox_Command_SavePicture.SuspendLayout();
            this.contextMenuStrip_Command.SuspendLayout();
            this.tabControl_Test.SuspendLayout();
            this.tabPage_Command.SuspendLayout();
            this.tabPage_ImageCompare.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_ImageCompare)).BeginInit();
            this.splitContainer_ImageCompare.Panel1.SuspendLayout();
            this.splitContainer_ImageCompare.Panel2.SuspendLayout();
            this.splitContainer_ImageCompare.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_ImageCompare_LeftRight)).BeginInit();
            this.splitContainer_ImageCompare_LeftRight.Panel1.SuspendLayout();
            this.splitContainer_ImageCompare_LeftRight.Panel2.SuspendLayout();
            this.splitContainer_ImageCompare_LeftRight.SuspendLayout();
            this.tableLayoutPanel_ImageCompare.SuspendLayout();
            this.groupBox_ImageCompare_Folder.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer_Command
            // 
            resources.ApplyResources(this.splitContainer_Command, "splitContainer_Command");
            this.splitContainer_Command.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer_Command.Name = "splitContainer_Command";
            // 
            // splitContainer_Command.Panel1
            // 
            this.splitContainer_Command.Panel1.BackColor = System.Drawing.Color.SkyBlue;
            this.splitContainer_Command.Panel1.Controls.Add(this.button_Command_Export);
            this.splitContainer_Command.Panel1.Controls.Add(this.button_Command_Import);
            this.splitContainer_Command.Panel1.Controls.Add(this.button_Command_Delete);
            this.splitContainer_Command.Panel1.Controls.Add(this.button_Command_Add);
            this.splitContainer_Command.Panel1.Controls.Add(this.button_Command_Send);
            // 
            // splitContainer_Command.Panel2
            // 
            this.splitContainer_Command.Panel2.Controls.Add(this.splitContainer_Command_LeftRight);
            // 
            // button_Command_Export
            // 
            resources.ApplyResources(this.button_Command_Export, "button_Command_Export");
            this.button_Command_Export.Name = "button_Command_Export";
            this.button_Command_Export.UseVisualStyleBackColor = true;
            this.button_Command_Export.Click += new System.EventHandler(this.button_Command_Export_Click);
            // 
            // button_Command_Import
            // 
            resources.ApplyResources(this.button_Command_Import, "button_Command_Import");
            this.button_Command_Import.Name = "button_Command_Import";
            this.button_Command_Import.UseVisualStyleBackColor = true;
            this.button_Command_Import.Click += new System.EventHandler(this.button_Command_Import_Click);
            // 
            // button_Command_Delete
            // 
            resources.ApplyResources(this.button_Command_Delete, "button_Command_Delete");
            this.button_Command_Delete.Name = "button_Command_Delete";
            this.button_Command_Delete.UseVisualStyleBackColor = true;
            this.button_Command_Delete.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // button_Command_Add
            // 
            resources.ApplyResources(this.button_Command_Add, "button_Command_Add");
            this.button_Command_Add.Name = "button_Command_Add";
            this.button_Command_Add.UseVisualStyleBackColor = true;
            this.button_Command_Add.Click += new System.EventHandler(this.addToolStripMenuItem_Click);
            // 
            // button_Command_Send
            // 
            resources.ApplyResources(this.button_Command_Send, "button_Command_Send");
            this.button_Command_Send.Name = "button_Command_Send";
            this.button_Command_Send.UseVisualStyleBackColor = true;
            this.button_Command_Send.Click += new System.EventHandler(this.button_Command_Send_Click);
            // 
            // splitContainer_Command_LeftRight
            // 
            resources.ApplyResources(this.splitContainer_Command_LeftRight, "splitContainer_Command_LeftRight");
            this.splitContainer_Command_LeftRight.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer_Command_LeftRight.Name = "splitContainer_Command_LeftRight";
            // 
            // splitContainer_Command_LeftRight.Panel1
            // 
            this.splitContainer_Command_LeftRight.Panel1.Controls.Add(this.tableLayoutPanel_Command);
            // 
            // splitContainer_Command_LeftRight.Panel2
            // 
            this.splitContainer_Command_LeftRight.Panel2.Controls.Add(this.listView_Command);
            // 
            // tableLayoutPanel_Command
            // 
            resources.ApplyResources(this.tableLayoutPanel_Command, "tableLayoutPanel_Command");
            this.tableLayoutPanel_Command.Controls.Add(this.groupBox_Command_Test_Conditions, 0, 0);
            this.tableLayoutPanel_Command.Controls.Add(this.groupBox_Command_SavePicture, 0, 1);
            this.tableLayoutPanel_Command.Name = "tableLayoutPanel_Command";
            // 
            // groupBox_Command_Test_Conditions
            // 
            this.groupBox_Command_Test_Conditions.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.groupBox_Command_Test_Conditions, "groupBox_Command_Test_Conditions");
            this.groupBox_Command_Test_Conditions.Name = "groupBox_Command_Test_Conditions";
            this.groupBox_Command_Test_Conditions.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.groupBox_Command_EachWriteFunction, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBox_Command_Round, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.groupBox_Command_EachFile, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // groupBox_Command_EachWriteFunction
            // 
            this.groupBox_Command_EachWriteFunction.Controls.Add(this.numericUpDown_Command_SleepTime_Blocksize);
            this.groupBox_Command_EachWriteFunction.Controls.Add(this.label_Command_SleepTime_Blocksize);
            this.groupBox_Command_EachWriteFunction.Controls.Add(this.numericUpDown_Command_Blocksize);
            this.groupBox_Command_EachWriteFunction.Controls.Add(this.label_Command_Blocksize_Unit);
            this.groupBox_Command_EachWriteFunction.Controls.Add(this.label_Command_Blocksize);
            this.groupBox_Command_EachWriteFunction.Controls.Add(this.label_Command_SleepTime_Blocksize_Unit);
            resources.ApplyResources(this.groupBox_Command_EachWriteFunction, "groupBox_Command_EachWriteFunction");
            this.groupBox_Command_EachWriteFunction.Name = "groupBox_Command_EachWriteFunction";
            this.groupBox_Command_EachWriteFunction.TabStop = false;
            // 
            // numericUpDown_Command_SleepTime_Blocksize
            // 
            resources.ApplyResources(this.numericUpDown_Command_SleepTime_Blocksize, "numericUpDown_Command_SleepTime_Blocksize");
            this.numericUpDown_Command_SleepTime_Blocksize.Maximum = new decimal(new int[] {
            3600000,
            0,
            0,
            0});
            this.numericUpDown_Command_SleepTime_Blocksize.Name = "numericUpDown_Command_SleepTime_Blocksize";
            this.numericUpDown_Command_SleepTime_Blocksize.Leave += new System.EventHandler(this.numericUpDown_Leave);
            // 
            // label_Command_SleepTime_Blocksize
            // 
            resources.ApplyResources(this.label_Command_SleepTime_Blocksize, "label_Command_SleepTime_Blocksize");
            this.label_Command_SleepTime_Blocksize.Name = "label_Command_SleepTime_Blocksize";
            // 
            // numericUpDown_Command_Blocksize
            // 
            resources.ApplyResources(this.numericUpDown_Command_Blocksize, "numericUpDown_Command_Blocksize");
            this.numericUpDown_Command_Blocksize.Increment = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_Command_Blocksize.Maximum = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            this.numericUpDown_Command_Blocksize.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_Command_Blocksize.Name = "numericUpDown_Command_Blocksize";
            this.numericUpDown_Command_Blocksize.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_Command_Blocksize.Leave += new System.EventHandler(this.numericUpDown_Leave);
            // 
            // label_Command_Blocksize_Unit
            // 
            resources.ApplyResources(this.label_Command_Blocksize_Unit, "label_Command_Blocksize_Unit");
            this.label_Command_Blocksize_Unit.Name = "label_Command_Blocksize_Unit";
            // 
            // label_Command_Blocksize
            // 
            resources.ApplyResources(this.label_Command_Blocksize, "label_Command_Blocksize");
            this.label_Command_Blocksize.Name = "label_Command_Blocksize";
            // 
            // label_Command_SleepTime_Blocksize_Unit
            // 
            resources.ApplyResources(this.label_Command_SleepTime_Blocksize_Unit, "label_Command_SleepTime_Blocksize_Unit");
            this.label_Command_SleepTime_Blocksize_Unit.Name = "label_Command_SleepTime_Blocksize_Unit";
            // 
            // groupBox_Command_Round
            // 
            this.groupBox_Command_Round.Controls.Add(this.numericUpDown_Command_SleepTime_RoundTime);
            this.groupBox_Command_Round.Controls.Add(this.label_Command_SleepTime_RoundTime);
            this.groupBox_Command_Round.Controls.Add(this.label_Command_SleepTime_RoundTime_Unit);
            this.groupBox_Command_Round.Controls.Add(this.label_Command_RoundTimes);
            this.groupBox_Command_Round.Controls.Add(this.numericUpDown_Command_RoundTimes);
            resources.ApplyResources(this.groupBox_Command_Round, "groupBox_Command_Round");
            this.groupBox_Command_Round.Name = "groupBox_Command_Round";
            this.groupBox_Command_Round.TabStop = false;
            // 
            // numericUpDown_Command_SleepTime_RoundTime
            // 
            resources.ApplyResources(this.numericUpDown_Command_SleepTime_RoundTime, "numericUpDown_Command_SleepTime_RoundTime");
            this.numericUpDown_Command_SleepTime_RoundTime.DecimalPlaces = 1;
            this.numericUpDown_Command_SleepTime_RoundTime.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_Command_SleepTime_RoundTime.Maximum = new decimal(new int[] {
            86400,
            0,
            0,
            0});
            this.numericUpDown_Command_SleepTime_RoundTime.Name = "numericUpDown_Command_SleepTime_RoundTime";
            this.numericUpDown_Command_SleepTime_RoundTime.Leave += new System.EventHandler(this.numericUpDown_Leave);
            // 
            // label_Command_SleepTime_RoundTime
            // 
            resources.ApplyResources(this.label_Command_SleepTime_RoundTime, "label_Command_SleepTime_RoundTime");
            this.label_Command_SleepTime_RoundTime.Name = "label_Command_SleepTime_RoundTime";
            // 
            // label_Command_SleepTime_RoundTime_Unit
            // 
            resources.ApplyResources(this.label_Command_SleepTime_RoundTime_Unit, "label_Command_SleepTime_RoundTime_Unit");
            this.label_Command_SleepTime_RoundTime_Unit.Name = "label_Command_SleepTime_RoundTime_Unit";
            // 
            // label_Command_RoundTimes
            // 
            resources.ApplyResources(this.label_Command_RoundTimes, "label_Command_RoundTimes");
            this.label_Command_RoundTimes.Name = "label_Command_RoundTimes";
            // 
            // numericUpDown_Command_RoundTimes
            // 
            resources.ApplyResources(this.numericUpDown_Command_RoundTimes, "numericUpDown_Command_RoundTimes");
            this.numericUpDown_Command_RoundTimes.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDown_Command_RoundTimes.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_Command_RoundTimes.Name = "numericUpDown_Command_RoundTimes";
            this.numericUpDown_Command_RoundTimes.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_Command_RoundTimes.Leave += new System.EventHandler(this.numericUpDown_Leave);
            // 
            // groupBox_Command_EachFile
            // 
            this.groupBox_Command_EachFile.Controls.Add(this.checkBox_Command_OpenCloseFile);
            this.groupBox_Command_EachFile.Controls.Add(this.label_Command_SleepTime_SendFile);
            this.groupBox_Command_EachFile.Controls.Add(this.label_Command_SleepTime_SendFile_Unit);
            this.groupBox_Command_EachFile.Controls.Add(this.numericUpDown_Command_SleepTime_SendFile);
            resources.ApplyResources(this.groupBox_Command_EachFile, "groupBox_Command_EachFile");
            this.groupBox_Command_EachFile.Name = "groupBox_Command_EachFile";
            this.groupBox_Command_EachFile.TabStop = false;
            // 
            // checkBox_Command_OpenCloseFile
            // 
            resources.ApplyResources(this.checkBox_Command_OpenCloseFile, "checkBox_Command_OpenCloseFile");
            this.checkBox_Command_OpenCloseFile.Name = "checkBox_Command_OpenCloseFile";
            this.checkBox_Command_OpenCloseFile.UseVisualStyleBackColor = true;
            // 
            // label_Command_SleepTime_SendFile
            // 
            resources.ApplyResources(this.label_Command_SleepTime_SendFile, "label_Command_SleepTime_SendFile");
            this.label_Command_SleepTime_SendFile.Name = "label_Command_SleepTime_SendFile";
            // 
            // label_Command_SleepTime_SendFile_Unit
            // 
            resources.ApplyResources(this.label_Command_SleepTime_SendFile_Unit, "label_Command_SleepTime_SendFile_Unit");
            this.label_Command_SleepTime_SendFile_Unit.Name = "label_Command_SleepTime_SendFile_Unit";
            // 
            // numericUpDown_Command_SleepTime_SendFile
            // 
            resources.ApplyResources(this.numericUpDown_Command_SleepTime_SendFile, "numericUpDown_Command_SleepTime_SendFile");
            this.numericUpDown_Command_SleepTime_SendFile.DecimalPlaces = 1;
            this.numericUpDown_Command_SleepTime_SendFile.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_Command_SleepTime_SendFile.Maximum = new decimal(new int[] {
            7200,
            0,
            0,
            0});
            this.numericUpDown_Command_SleepTime_SendFile.Name = "numericUpDown_Command_SleepTime_SendFile";
            this.numericUpDown_Command_SleepTime_SendFile.Leave += new System.EventHandler(this.numericUpDown_Leave);
            // 
            // groupBox_Command_SavePicture
            // 
            this.groupBox_Command_SavePicture.Controls.Add(this.checkBox_Command_GetLonger);
            this.groupBox_Command_SavePicture.Controls.Add(this.textBox_Command_SavePath);
            this.groupBox_Command_SavePicture.Controls.Add(this.button_Command_Select);
            this.groupBox_Command_SavePicture.Controls.Add(this.checkBox_Command_GetSavePicture);
            resources.ApplyResources(this.groupBox_Command_SavePicture, "groupBox_Command_SavePicture");
            this.groupBox_Command_SavePicture.Name = "groupBox_Command_SavePicture";
            this.groupBox_Command_SavePicture.TabStop = false;
            // 
            // checkBox_Command_GetLonger
            // 
            resources.ApplyResources(this.checkBox_Command_GetLonger, "checkBox_Command_GetLonger");
            this.checkBox_Command_GetLonger.Name = "checkBox_Command_GetLonger";
            this.checkBox_Command_GetLonger.UseVisualStyleBackColor = true;
            // 
            // textBox_Command_SavePath
            // 
            resources.ApplyResources(this.textBox_Command_SavePath, "textBox_Command_SavePath");
            this.textBox_Command_SavePath.Name = "textBox_Command_SavePath";
            // 
            // button_Command_Select
            // 
            resources.ApplyResources(this.button_Command_Select, "button_Command_Select");
            this.button_Command_Select.Name = "button_Command_Select";
            this.button_Command_Select.UseVisualStyleBackColor = true;
            this.button_Command_Select.Click += new System.EventHandler(this.button_Command_Select_Click);
            // 
            // checkBox_Command_GetSavePicture
            // 
            resources.ApplyResources(this.checkBox_Command_GetSavePicture, "checkBox_Command_GetSavePicture");
            this.checkBox_Command_GetSavePicture.Name = "checkBox_Command_GetSavePicture";
            this.checkBox_Command_GetSavePicture.UseVisualStyleBackColor = true;
            // 
            // listView_Command
            // 
            this.listView_Command.AllowDrop = true;
            this.listView_Command.CheckBoxes = true;
            resources.ApplyResources(this.listView_Command, "listView_Command");
            this.listView_Command.FullRowSelect = true;
            this.listView_Command.HideSelection = false;
            this.listView_Command.Name = "listView_Command";
            this.listView_Command.OwnerDraw = true;
            this.listView_Command.ShowItemToolTips = true;
            this.listView_Command.UseCompatibleStateImageBehavior = false;
            this.listView_Command.View = System.Windows.Forms.View.Details;
            this.listView_Command.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView_Command_ColumnClick);
            this.listView_Command.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.listView_Command_DrawColumnHeader);
            this.listView_Command.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listView_Command_DrawItem);
            this.listView_Command.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.listView_Command_DrawSubItem);
            this.listView_Command.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listView_ItemDrag);
            this.listView_Command.DragDrop += new System.Windows.Forms.DragEventHandler(this.listView_DragDrop);
            this.listView_Command.DragEnter += new System.Windows.Forms.DragEventHandler(this.listView_DragEnter);
            // 
            // contextMenuStrip_Command
            // 
            this.contextMenuStrip_Command.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.clearToolStripMenuItem,
            this.toolStripSeparator1,
            this.importToolStripMenuItem,
            this.exportToolStripMenuItem,
            this.toolStripSeparator2,
            this.selectAllToolStripMenuItem,
            this.rejectAllToolStripMenuItem,
            this.invertAllToolStripMenuItem,
            this.toolStripSeparator3,
            this.sendToolStripMenuItem,
            this.toolStripSeparator4,
            this.compareToolStripMenuItem});
            this.contextMenuStrip_Command.Name = "contextMenuStrip_AtmelDownload";
            resources.ApplyResources(this.contextMenuStrip_Command, "contextMenuStrip_Command");
            this.contextMenuStrip_Command.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Command_Opening);
            // 
            // addToolStripMenuItem
            // 
            this.addToolStripMenuItem.Name = "addToolStripMenuItem";
            resources.ApplyResources(this.addToolStripMenuItem, "addToolStripMenuItem");
            this.addToolStripMenuItem.Click += new System.EventHandler(this.addToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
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
            // importToolStripMenuItem
            // 
            this.importToolStripMenuItem.Name = "importToolStripMenuItem";
            resources.ApplyResources(this.importToolStripMenuItem, "importToolStripMenuItem");
            this.importToolStripMenuItem.Click += new System.EventHandler(this.importToolStripMenuItem_Click);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            resources.ApplyResources(this.exportToolStripMenuItem, "exportToolStripMenuItem");
            this.exportToolStripMenuItem.Click += new System.EventHandler(this.exportToolStripMenuItem_Click);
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
            // rejectAllToolStripMenuItem
            // 
            this.rejectAllToolStripMenuItem.Name = "rejectAllToolStripMenuItem";
            resources.ApplyResources(this.rejectAllToolStripMenuItem, "rejectAllToolStripMenuItem");
            this.rejectAllToolStripMenuItem.Click += new System.EventHandler(this.rejectAllToolStripMenuItem_Click);
            // 
            // invertAllToolStripMenuItem
            // 
            this.invertAllToolStripMenuItem.Name = "invertAllToolStripMenuItem";
            resources.ApplyResources(this.invertAllToolStripMenuItem, "invertAllToolStripMenuItem");
            this.invertAllToolStripMenuItem.Click += new System.EventHandler(this.invertAllToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // sendToolStripMenuItem
            // 
            this.sendToolStripMenuItem.Name = "sendToolStripMenuItem";
            resources.ApplyResources(this.sendToolStripMenuItem, "sendToolStripMenuItem");
            this.sendToolStripMenuItem.Click += new System.EventHandler(this.sendToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // compareToolStripMenuItem
            // 
            this.compareToolStripMenuItem.Name = "compareToolStripMenuItem";
            resources.ApplyResources(this.compareToolStripMenuItem, "compareToolStripMenuItem");
            this.compareToolStripMenuItem.Click += new System.EventHandler(this.compareToolStripMenuItem_Click);
            // 
            // tabControl_Test
            // 
            this.tabControl_Test.ContextMenuStrip = this.contextMenuStrip_Command;
            this.tabControl_Test.Controls.Add(this.tabPage_Command);
            this.tabControl_Test.Controls.Add(this.tabPage_ImageCompare);
            resources.ApplyResources(this.tabControl_Test, "tabControl_Test");
            this.tabControl_Test.Name = "tabControl_Test";
            this.tabControl_Test.SelectedIndex = 0;
            // 
            // tabPage_Command
            // 
            this.tabPage_Command.Controls.Add(this.splitContainer_Command);
            resources.ApplyResources(this.tabPage_Command, "tabPage_Command");
            this.tabPage_Command.Name = "tabPage_Command";
            this.tabPage_Command.UseVisualStyleBackColor = true;
            // 
            // tabPage_ImageCompare
            // 
            this.tabPage_ImageCompare.Controls.Add(this.splitContainer_ImageCompare);
            resources.ApplyResources(this.tabPage_ImageCompare, "tabPage_ImageCompare");
            this.tabPage_ImageCompare.Name = "tabPage_ImageCompare";
            this.tabPage_ImageCompare.UseVisualStyleBackColor = true;
            // 
            // splitContainer_ImageCompare
            // 
            resources.ApplyResources(this.splitContainer_ImageCompare, "splitContainer_ImageCompare");
            this.splitContainer_ImageCompare.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer_ImageCompare.Name = "splitContainer_ImageCompare";
            // 
            // splitContainer_ImageCompare.Panel1
            // 
            this.splitContainer_ImageCompare.Panel1.BackColor = System.Drawing.Color.SkyBlue;
            this.splitContainer_ImageCompare.Panel1.Controls.Add(this.button_ImageCompare_Compare);
            // 
            // splitContainer_ImageCompare.Panel2
            // 
            this.splitContainer_ImageCompare.Panel2.Controls.Add(this.splitContainer_ImageCompare_LeftRight);
            // 
            // button_ImageCompare_Compare
            // 
            resources.ApplyResources(this.button_ImageCompare_Compare, "button_ImageCompare_Compare");
            this.button_ImageCompare_Compare.Name = "button_ImageCompare_Compare";
            this.button_ImageCompare_Compare.UseVisualStyleBackColor = true;
            this.button_ImageCompare_Compare.Click += new System.EventHandler(this.button_ImageCompare_Compare_Click);
            // 
            // splitContainer_ImageCompare_LeftRight
            // 
            resources.ApplyResources(this.splitContainer_ImageCompare_LeftRight, "splitContainer_ImageCompare_LeftRight");
            this.splitContainer_ImageCompare_LeftRight.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer_ImageCompare_LeftRight.Name = "splitContainer_ImageCompare_LeftRight";
            // 
            // splitContainer_ImageCompare_LeftRight.Panel1
            // 
            this.splitContainer_ImageCompare_LeftRight.Panel1.Controls.Add(this.tableLayoutPanel_ImageCompare);
            // 
            // splitContainer_ImageCompare_LeftRight.Panel2
            // 
            this.splitContainer_ImageCompare_LeftRight.Panel2.Controls.Add(this.listView_ImageCompare);
            // 
            // tableLayoutPanel_ImageCompare
            // 
            resources.ApplyResources(this.tableLayoutPanel_ImageCompare, "tableLayoutPanel_ImageCompare");
            this.tableLayoutPanel_ImageCompare.Controls.Add(this.groupBox_ImageCompare_Folder, 0, 0);
            this.tableLayoutPanel_ImageCompare.Name = "tableLayoutPanel_ImageCompare";
            // 
            // groupBox_ImageCompare_Folder
            // 
            this.groupBox_ImageCompare_Folder.Controls.Add(this.label_ImageCompare_Result);
            this.groupBox_ImageCompare_Folder.Controls.Add(this.textBox_ImageCompare_Result);
            this.groupBox_ImageCompare_Folder.Controls.Add(this.label_ImageCompare_Comparison);
            this.groupBox_ImageCompare_Folder.Controls.Add(this.label_ImageCompare_Contrast);
            this.groupBox_ImageCompare_Folder.Controls.Add(this.button_ImageCompare_Result);
            this.groupBox_ImageCompare_Folder.Controls.Add(this.textBox_ImageCompare_Contrast);
            this.groupBox_ImageCompare_Folder.Controls.Add(this.button_ImageCompare_Contrast);
            this.groupBox_ImageCompare_Folder.Controls.Add(this.textBox_ImageCompare_Comparison);
            this.groupBox_ImageCompare_Folder.Controls.Add(this.button_ImageCompare_Comparison);
            resources.ApplyResources(this.groupBox_ImageCompare_Folder, "groupBox_ImageCompare_Folder");
            this.groupBox_ImageCompare_Folder.Name = "groupBox_ImageCompare_Folder";
            this.groupBox_ImageCompare_Folder.TabStop = false;
            // 
            // label_ImageCompare_Result
            // 
            resources.ApplyResources(this.label_ImageCompare_Result, "label_ImageCompare_Result");
            this.label_ImageCompare_Result.Name = "label_ImageCompare_Result";
            // 
            // textBox_ImageCompare_Result
            // 
            resources.ApplyResources(this.textBox_ImageCompare_Result, "textBox_ImageCompare_Result");
            this.textBox_ImageCompare_Result.Name = "textBox_ImageCompare_Result";
            // 
            // label_ImageCompare_Comparison
            // 
            resources.ApplyResources(this.label_ImageCompare_Comparison, "label_ImageCompare_Comparison");
            this.label_ImageCompare_Comparison.ForeColor = System.Drawing.Color.Green;
            this.label_ImageCompare_Comparison.Name = "label_ImageCompare_Comparison";
            // 
            // label_ImageCompare_Contrast
            // 
            resources.ApplyResources(this.label_ImageCompare_Contrast, "label_ImageCompare_Contrast");
            this.label_ImageCompare_Contrast.ForeColor = System.Drawing.Color.Red;
            this.label_ImageCompare_Contrast.Name = "label_ImageCompare_Contrast";
            // 
            // button_ImageCompare_Result
            // 
            resources.ApplyResources(this.button_ImageCompare_Result, "button_ImageCompare_Result");
            this.button_ImageCompare_Result.Name = "button_ImageCompare_Result";
            this.button_ImageCompare_Result.UseVisualStyleBackColor = true;
            this.button_ImageCompare_Result.Click += new System.EventHandler(this.button_ImageCompare_Result_Click);
            // 
            // textBox_ImageCompare_Contrast
            // 
            resources.ApplyResources(this.textBox_ImageCompare_Contrast, "textBox_ImageCompare_Contrast");
            this.textBox_ImageCompare_Contrast.Name = "textBox_ImageCompare_Contrast";
            // 
            // button_ImageCompare_Contrast
            // 
            resources.ApplyResources(this.button_ImageCompare_Contrast, "button_ImageCompare_Contrast");
            this.button_ImageCompare_Contrast.Name = "button_ImageCompare_Contrast";
            this.button_ImageCompare_Contrast.UseVisualStyleBackColor = true;
            this.button_ImageCompare_Contrast.Click += new System.EventHandler(this.button_ImageCompare_Contrast_Click);
            // 
            // textBox_ImageCompare_Comparison
            // 
            resources.ApplyResources(this.textBox_ImageCompare_Comparison, "textBox_ImageCompare_Comparison");
            this.textBox_ImageCompare_Comparison.Name = "textBox_ImageCompare_Comparison";
            // 
            // button_ImageCompare_Comparison
            // 
            resources.ApplyResources(this.button_ImageCompare_Comparison, "button_ImageCompare_Comparison");
            this.button_ImageCompare_Comparison.Name = "button_ImageCompare_Comparison";
            this.button_ImageCompare_Comparison.UseVisualStyleBackColor = true;
            this.button_ImageCompare_Comparison.Click += new System.EventHandler(this.button_ImageCompare_Comparison_Click);
            // 
            // listView_ImageCompare
            // 
            this.listView_ImageCompare.AllowDrop = true;
            resources.ApplyResources(this.listView_ImageCompare, "listView_ImageCompare");
            this.listView_ImageCompare.FullRowSelect = true;
            this.listView_ImageCompare.HideSelection = false;
            this.listView_ImageCompare.Name = "listView_ImageCompare";
            this.listView_ImageCompare.ShowItemToolTips = true;
            this.listView_ImageCompare.UseCompatibleStateImageBehavior = false;
            this.listView_ImageCompare.View = System.Windows.Forms.View.Details;
            // 
            // PageTest
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl_Test);
            this.Name = "PageTest";
            this.Load += new System.EventHandler(this.PageTest_Load);
            this.splitContainer_Command.Panel1.ResumeLayout(false);
            this.splitContainer_Command.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Command)).EndInit();
            this.splitContainer_Command.ResumeLayout(false);
            this.splitContainer_Command_LeftRight.Panel1.ResumeLayout(false);
            this.splitContainer_Command_LeftRight.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_Command_LeftRight)).EndInit();
            this.splitContainer_Command_LeftRight.ResumeLayout(false);
            this.tableLayoutPanel_Command.ResumeLayout(false);
            this.groupBox_Command_Test_Conditions.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.groupBox_Command_EachWriteFunction.ResumeLayout(false);
            this.groupBox_Command_EachWriteFunction.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Command_SleepTime_Blocksize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Command_Blocksize)).EndInit();
            this.groupBox_Command_Round.ResumeLayout(false);
            this.groupBox_Command_Round.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Command_SleepTime_RoundTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Command_RoundTimes)).EndInit();
            this.groupBox_Command_EachFile.ResumeLayout(false);
            this.groupBox_Command_EachFile.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Command_SleepTime_SendFile)).EndInit();
            this.groupBox_Command_SavePicture.ResumeLayout(false);
            this.groupBox_Command_SavePicture.PerformLayout();
            this.contextMenuStrip_Command.ResumeLayout(false);
            this.tabControl_Test.ResumeLayout(false);
            this.tabPage_Command.ResumeLayout(false);
            this.tabPage_ImageCompare.ResumeLayout(false);
            this.splitContainer_ImageCompare.Panel1.ResumeLayout(false);
            this.splitContainer_ImageCompare.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_ImageCompare)).EndInit();
            this.splitContainer_ImageCompare.ResumeLayout(false);
            this.splitContainer_ImageCompare_LeftRight.Panel1.ResumeLayout(false);
            this.splitContainer_ImageCompare_LeftRight.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_ImageCompare_LeftRight)).EndInit();
            this.splitContainer_ImageCompare_LeftRight.ResumeLayout(false);
            this.tableLayoutPanel_ImageCompare.ResumeLayout(false);
            this.groupBox_ImageCompare_Folder.ResumeLayout(false);
            this.groupBox_ImageCompare_Folder.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl_Test;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_Command;
        private System.Windows.Forms.ToolStripMenuItem addToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sendToolStripMenuItem;
        private System.Windows.Forms.TabPage tabPage_Command;
        private System.Windows.Forms.SplitContainer splitContainer_Command;
        private System.Windows.Forms.Button button_Command_Send;
        private System.Windows.Forms.ListView listView_Command;
        private System.Windows.Forms.NumericUpDown numericUpDown_Command_RoundTimes;
        private System.Windows.Forms.NumericUpDown numericUpDown_Command_SleepTime_RoundTime;
        private System.Windows.Forms.Button button_Command_Select;
        private System.Windows.Forms.Label label_Command_SleepTime_RoundTime;
        private System.Windows.Forms.Label label_Command_RoundTimes;
        private System.Windows.Forms.TextBox textBox_Command_SavePath;
        private System.Windows.Forms.CheckBox checkBox_Command_GetSavePicture;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem rejectAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem invertAllToolStripMenuItem;
        private System.Windows.Forms.Label label_Command_SleepTime_SendFile;
        private System.Windows.Forms.NumericUpDown numericUpDown_Command_SleepTime_SendFile;
        private System.Windows.Forms.CheckBox checkBox_Command_OpenCloseFile;
        private System.Windows.Forms.Label label_Command_SleepTime_Blocksize;
        private System.Windows.Forms.NumericUpDown numericUpDown_Command_Blocksize;
        private System.Windows.Forms.NumericUpDown numericUpDown_Command_SleepTime_Blocksize;
        private System.Windows.Forms.Button button_Command_Delete;
        private System.Windows.Forms.Button button_Command_Add;
        private System.Windows.Forms.Label label_Command_SleepTime_SendFile_Unit;
        private System.Windows.Forms.Label label_Command_SleepTime_RoundTime_Unit;
        private System.Windows.Forms.Label label_Command_SleepTime_Blocksize_Unit;
        private System.Windows.Forms.TabPage tabPage_ImageCompare;
        private System.Windows.Forms.SplitContainer splitContainer_ImageCompare;
        private System.Windows.Forms.TextBox textBox_ImageCompare_Contrast;
        private System.Windows.Forms.Button button_ImageCompare_Contrast;
        private System.Windows.Forms.Button button_ImageCompare_Compare;
        private System.Windows.Forms.ListView listView_ImageCompare;
        private System.Windows.Forms.Button button_ImageCompare_Comparison;
        private System.Windows.Forms.TextBox textBox_ImageCompare_Comparison;
        private System.Windows.Forms.Label label_ImageCompare_Contrast;
        private System.Windows.Forms.GroupBox groupBox_ImageCompare_Folder;
        private System.Windows.Forms.Button button_ImageCompare_Result;
        private System.Windows.Forms.TextBox textBox_ImageCompare_Result;
        private System.Windows.Forms.Label label_ImageCompare_Comparison;
        private System.Windows.Forms.Label label_ImageCompare_Result;
        private System.Windows.Forms.GroupBox groupBox_Command_SavePicture;
        private System.Windows.Forms.Label label_Command_Blocksize;
        private System.Windows.Forms.Label label_Command_Blocksize_Unit;
        private System.Windows.Forms.GroupBox groupBox_Command_Test_Conditions;
        private System.Windows.Forms.Button button_Command_Export;
        private System.Windows.Forms.Button button_Command_Import;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Command;
        private System.Windows.Forms.ToolStripMenuItem importToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem compareToolStripMenuItem;
        private System.Windows.Forms.SplitContainer splitContainer_ImageCompare_LeftRight;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_ImageCompare;
        private System.Windows.Forms.SplitContainer splitContainer_Command_LeftRight;
        private System.Windows.Forms.CheckBox checkBox_Command_GetLonger;
        private System.Windows.Forms.GroupBox groupBox_Command_EachWriteFunction;
        private System.Windows.Forms.GroupBox groupBox_Command_EachFile;
        private System.Windows.Forms.GroupBox groupBox_Command_Round;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
