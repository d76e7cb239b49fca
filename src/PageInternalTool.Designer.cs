namespace Printer_Utility
{
    public partial class PageInternalTool : PageBase
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageInternalTool));
            this.splitContainer_HardwareInfo = new System.Windows.Forms.SplitContainer();
            this.button_HardwareInfo_Get = new System.Windows.Forms.Button();
            this.button_HardwareInfo_Send = new System.Windows.Forms.Button();
            this.groupBox_HardwareInfo_Product = new System.Windows.Forms.GroupBox();
            this.textBox_HardwareInfo_ProductSerialNumber = new System.Windows.Forms.TextBox();
            this.label_HardwareInfo_ProductSerialNumber = new System.Windows.Forms.Label();
            this.groupBox_HardwareInfo_USB = new System.Windows.Forms.GroupBox();
            this.textBox_HardwareInfo_USBSerialNumber = new System.Windows.Forms.TextBox();
            this.label_HardwareInfo_USBSerialNumber = new System.Windows.Forms.Label();
            this.groupBox_HardwareInfo_LAN = new System.Windows.Forms.GroupBox();
            this.macAddressControl = new TestFlexFieldControl.MACAddressControl();
            this.label_HardwareInfo_MACAddress = new System.Windows.Forms.Label();
            this.splitContainer_SNMP = new System.Windows.Forms.SplitContainer();
            this.button_SNMP_Send = new System.Windows.Forms.Button();
            this.groupBox_SNMP_GeneralServicePerson = new System.Windows.Forms.GroupBox();
            this.textBox_SNMP_GeneralServicePerson = new System.Windows.Forms.TextBox();
            this.groupBox_SNMP_GeneralCurrentOperator = new System.Windows.Forms.GroupBox();
            this.textBox_SNMP_GeneralCurrentOperator = new System.Windows.Forms.TextBox();
            this.groupBox_SNMP_Location = new System.Windows.Forms.GroupBox();
            this.textBox_SNMP_Location = new System.Windows.Forms.TextBox();
            this.groupBox_SNMP_Name = new System.Windows.Forms.GroupBox();
            this.textBox_SNMP_Name = new System.Windows.Forms.TextBox();
            this.groupBox_SNMP_Contact = new System.Windows.Forms.GroupBox();
            this.textBox_SNMP_Contact = new System.Windows.Forms.TextBox();
            this.splitContainer_Checksum = new System.Windows.Forms.SplitContainer();
            this.button_Checksum_Calculate = new System.Windows.Forms.Button();
            this.groupBox_Checksum_Checksum = new System.Windows.Forms.GroupBox();
            this.textBox_Checksum_Value = new System.Windows.Forms.TextBox();
            this.label_Checksum_Value = new System.Windows.Forms.Label();
            this.groupBox_Checksum_File = new System.Windows.Forms.GroupBox();
            this.button_Checksum_FileName = new System.Windows.Forms.Button();
            this.textBox_Checksum_FileName = new System.Windows.Forms.TextBox();
            this.label_Checksum_FileName = new System.Windows.Forms.Label();
            this.splitContainer_Authentication = new System.Windows.Forms.SplitContainer();
            this.button_Authentication_Create = new System.Windows.Forms.Button();
            this.groupBox_Authentication_Product = new System.Windows.Forms.GroupBox();
            this.textBox_Authentication_ProductSerialNumber = new System.Windows.Forms.TextBox();
            this.label_Authentication_ProductSerialNumber = new System.Windows.Forms.Label();
            this.splitContainer_Storage = new System.Windows.Forms.SplitContainer();
            this.button_Storage_Init = new System.Windows.Forms.Button();
            this.button_Storage_Send = new System.Windows.Forms.Button();
            this.groupBox_Storage_Write = new System.Windows.Forms.GroupBox();
            this.label_Storage_WriteSavedFolder = new System.Windows.Forms.Label();
            this.button_Storage_Write = new System.Windows.Forms.Button();
            this.textBox_Storage_Write_FilePath = new System.Windows.Forms.TextBox();
            this.groupBox_Storage_Read = new System.Windows.Forms.GroupBox();
            this.label_Storage_ReadSavedFolder = new System.Windows.Forms.Label();
            this.button_Storage_Read = new System.Windows.Forms.Button();
            this.textBox_Storage_Read_SavePath = new System.Windows.Forms.TextBox();
            this.groupBox_Storage_Condition = new System.Windows.Forms.GroupBox();
            this.label_Storage_Size_Unit = new System.Windows.Forms.Label();
            this.comboBox_Storage_Function = new System.Windows.Forms.ComboBox();
            this.label_Storage_Function = new System.Windows.Forms.Label();
            this.numericUpDown_Storage_Size = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Storage_StartAddress = new System.Windows.Forms.NumericUpDown();
            this.label_Storage_Size = new System.Windows.Forms.Label();
            this.label_Storage_StartAddress = new System.Windows.Forms.Label();
            this.groupBox_Storage_Storage = new System.Windows.Forms.GroupBox();
            this.label_Storage_BlockSize_Unit = new System.Windows.Forms.Label();
            this.label_Storage_TotalSize_Unit = new System.Windows.Forms.Label();
            this.comboBox_Storage_NumberSystem = new System.Windows.Forms.ComboBox();
            this.label_Storage_Number_System = new System.Windows.Forms.Label();
            this.numericUpDown_Storage_BlockSize = new System.Windows.Forms.NumericUpDown();
            this.label_Storage_BlockSize = new System.Windows.Forms.Label();
            this.numericUpDown_Storage_TotalSize = new System.Windows.Forms.NumericUpDown();
            this.label_Storage_TotalSize = new System.Windows.Forms.Label();
            this.comboBox_Storage_Type = new System.Windows.Forms.ComboBox();
            this.label_Storage_Type = new System.Windows.Forms.Label();
            this.splitContainer_Analyze = new System.Windows.Forms.SplitContainer();
            this.button_Analyze_Select = new System.Windows.Forms.Button();
            this.splitContainer_Analyze_RightLeft = new System.Windows.Forms.SplitContainer();
            this.listView_Analyze = new System.Windows.Forms.ListView();
            this.richTextBox_Analyze = new System.Windows.Forms.RichTextBox();
            this.splitContainer_FileSplit = new System.Windows.Forms.SplitContainer();
            this.button_FileSplit_Split = new System.Windows.Forms.Button();
            this.button_FileSplit_Select = new System.Windows.Forms.Button();
            this.splitContainer_FileSplit_RightLeft = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel_FileSplit = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox_FileSplit_Function = new System.Windows.Forms.GroupBox();
            this.radioButton_FileSplit_FunctionFileRange = new System.Windows.Forms.RadioButton();
            this.radioButton_FileSplit_FunctionSplitString = new System.Windows.Forms.RadioButton();
            this.groupBox_FileSplit_SplitString = new System.Windows.Forms.GroupBox();
            this.label_FileSplit_SplitString = new System.Windows.Forms.Label();
            this.checkBox_FileSplit_SplitString_Skip = new System.Windows.Forms.CheckBox();
            this.textBox_FileSplit_SplitString = new System.Windows.Forms.TextBox();
            this.groupBox_FileSplit_FileRange = new System.Windows.Forms.GroupBox();
            this.numericUpDown_FileSplit_FileRange_EndPosition = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_FileSplit_FileRange_StartPosition = new System.Windows.Forms.NumericUpDown();
            this.label_FileSplit_FileRangeEndPosition = new System.Windows.Forms.Label();
            this.label_FileSplit_FileRangeStartPosition = new System.Windows.Forms.Label();
            this.groupBox_FileSplit_SaveFile = new System.Windows.Forms.GroupBox();
            this.label_FileSplit_SaveFileSavedFolder = new System.Windows.Forms.Label();
            this.textBox_FileSplit_SaveFile_SavePath = new System.Windows.Forms.TextBox();
            this.button_FileSplit_SaveFile_SelectPath = new System.Windows.Forms.Button();
            this.richTextBox_FileSplit = new System.Windows.Forms.RichTextBox();
            this.contextMenuStrip_Tool = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.sendToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.selectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.initializedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.calculateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.restoreToDefaultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restoreDisplayToDefaultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer_EEPROM = new System.Windows.Forms.SplitContainer();
            this.button_EEPROM_Delete = new System.Windows.Forms.Button();
            this.button_EEPROM_Add = new System.Windows.Forms.Button();
            this.button_EEPROM_Send = new System.Windows.Forms.Button();
            this.tableLayoutPanel_EEPROM = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox_EEPROM_Select = new System.Windows.Forms.GroupBox();
            this.radioButton_Default = new System.Windows.Forms.RadioButton();
            this.radioButton_Setting = new System.Windows.Forms.RadioButton();
            this.radioButton_Getting = new System.Windows.Forms.RadioButton();
            this.groupBox_EEPROM_ResetDefault = new System.Windows.Forms.GroupBox();
            this.radioButton_Reset_ED = new System.Windows.Forms.RadioButton();
            this.radioButton_Reset_FD = new System.Windows.Forms.RadioButton();
            this.groupBox_EEPROM_Getting = new System.Windows.Forms.GroupBox();
            this.radioButton_Getting_EFP = new System.Windows.Forms.RadioButton();
            this.button_EEPROM_Select = new System.Windows.Forms.Button();
            this.radioButton_Getting_AE = new System.Windows.Forms.RadioButton();
            this.radioButton_Getting_ED = new System.Windows.Forms.RadioButton();
            this.textBox_EEPROM_SavePath = new System.Windows.Forms.TextBox();
            this.groupBox_EEPROM_Setting = new System.Windows.Forms.GroupBox();
            this.radioButton_Setting_EFP = new System.Windows.Forms.RadioButton();
            this.radioButton_Setting_Erase = new System.Windows.Forms.RadioButton();
            this.listView_EEPROM = new System.Windows.Forms.ListView();
            this.radioButton_Setting_AE = new System.Windows.Forms.RadioButton();
            this.radioButton_Setting_ED = new System.Windows.Forms.RadioButton();
            this.tabControl_InternalTool = new System.Windows.Forms.TabControl();
            this.tabPage_EEPROM = new System.Windows.Forms.TabPage();
            this.tabPage_Storage = new System.Windows.Forms.TabPage();
            this.tabPage_Analyze = new System.Windows.Forms.TabPage();
            this.tabPage_HardwareInfo = new System.Windows.Forms.TabPage();
            this.tabPage_SNMP = new System.Windows.Forms.TabPage();
            this.tabPage_Checksum = new System.Windows.Forms.TabPage();
            this.tabPage_Authentication = new System.Windows.Forms.TabPage();
            this.tabPage_FileSplit = new System.Windows.Forms.TabPage();

            this.splitContainer_HardwareInfo.Panel1.SuspendLayout();
            this.splitContainer_HardwareInfo.Panel2.SuspendLayout();
            this.splitContainer_HardwareInfo.SuspendLayout();

            this.groupBox_HardwareInfo_Product.SuspendLayout();

            this.groupBox_HardwareInfo_USB.SuspendLayout();

            this.groupBox_HardwareInfo_LAN.SuspendLayout();

            this.splitContainer_SNMP.Panel1.SuspendLayout();
            this.splitContainer_SNMP.Panel2.SuspendLayout();
            this.splitContainer_SNMP.SuspendLayout();

            this.groupBox_SNMP_GeneralServicePerson.SuspendLayout();
            this.groupBox_SNMP_GeneralCurrentOperator.SuspendLayout();
            this.groupBox_SNMP_Location.SuspendLayout();
            this.groupBox_SNMP_Name.SuspendLayout();
            this.groupBox_SNMP_Contact.SuspendLayout();

            this.splitContainer_Checksum.Panel1.SuspendLayout();
            this.splitContainer_Checksum.Panel2.SuspendLayout();
            this.splitContainer_Checksum.SuspendLayout();

            this.groupBox_Checksum_Checksum.SuspendLayout();

            this.groupBox_Checksum_File.SuspendLayout();

            this.splitContainer_Authentication.Panel1.SuspendLayout();
            this.splitContainer_Authentication.Panel2.SuspendLayout();
            this.splitContainer_Authentication.SuspendLayout();

            this.groupBox_Authentication_Product.SuspendLayout();

            this.splitContainer_Storage.Panel1.SuspendLayout();
            this.splitContainer_Storage.Panel2.SuspendLayout();
            this.splitContainer_Storage.SuspendLayout();

            this.groupBox_Storage_Write.SuspendLayout();

            this.groupBox_Storage_Read.SuspendLayout();
            this.groupBox_Storage_Condition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Storage_Size)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Storage_StartAddress)).BeginInit();
            this.groupBox_Storage_Storage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Storage_BlockSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Storage_TotalSize)).BeginInit();

            this.splitContainer_Analyze.Panel1.SuspendLayout();
            this.splitContainer_Analyze.Panel2.SuspendLayout();
            this.splitContainer_Analyze.SuspendLayout();

            this.splitContainer_Analyze_RightLeft.Panel1.SuspendLayout();
            this.splitContainer_Analyze_RightLeft.Panel2.SuspendLayout();
            this.splitContainer_Analyze_RightLeft.SuspendLayout();

            this.splitContainer_FileSplit.Panel1.SuspendLayout();
            this.splitContainer_FileSplit.Panel2.SuspendLayout();
            this.splitContainer_FileSplit.SuspendLayout();

            this.splitContainer_FileSplit_RightLeft.Panel1.SuspendLayout();
            this.splitContainer_FileSplit_RightLeft.Panel2.SuspendLayout();
            this.splitContainer_FileSplit_RightLeft.SuspendLayout();
            this.tableLayoutPanel_FileSplit.SuspendLayout();
            this.groupBox_FileSplit_Function.SuspendLayout();
            this.groupBox_FileSplit_SplitString.SuspendLayout();
            this.groupBox_FileSplit_FileRange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FileSplit_FileRange_EndPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FileSplit_FileRange_StartPosition)).BeginInit();
            this.groupBox_FileSplit_SaveFile.SuspendLayout();
            this.contextMenuStrip_Tool.SuspendLayout();

            this.splitContainer_EEPROM.Panel1.SuspendLayout();
            this.splitContainer_EEPROM.Panel2.SuspendLayout();
            this.splitContainer_EEPROM.SuspendLayout();

            this.tableLayoutPanel_EEPROM.SuspendLayout();
            this.groupBox_EEPROM_Select.SuspendLayout();
            this.groupBox_EEPROM_ResetDefault.SuspendLayout();
            this.groupBox_EEPROM_Getting.SuspendLayout();
            this.groupBox_EEPROM_Setting.SuspendLayout();
            this.tabControl_InternalTool.SuspendLayout();
            this.tabPage_EEPROM.SuspendLayout();
            this.tabPage_Storage.SuspendLayout();
            this.tabPage_Analyze.SuspendLayout();
            this.tabPage_HardwareInfo.SuspendLayout();
            this.tabPage_SNMP.SuspendLayout();
            this.tabPage_Checksum.SuspendLayout();
            this.tabPage_Authentication.SuspendLayout();
            this.tabPage_FileSplit.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer_HardwareInfo
            // 
            resources.ApplyResources(this.splitContainer_HardwareInfo, "splitContainer_HardwareInfo");
            this.splitContainer_HardwareInfo.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer_HardwareInfo.Name = "splitContainer_HardwareInfo";
            // 
            // splitContainer_HardwareInfo.Panel1
            // 
            this.splitContainer_HardwareInfo.Panel1.BackColor = System.Drawing.Color.SkyBlue;
            this.splitContainer_HardwareInfo.Panel1.Controls.Add(this.button_HardwareInfo_Get);
            this.splitContainer_HardwareInfo.Panel1.Controls.Add(this.button_HardwareInfo_Send);
            // 
            // splitContainer_HardwareInfo.Panel2
            // 
            resources.ApplyResources(this.splitContainer_HardwareInfo.Panel2, "splitContainer_HardwareInfo.Panel2");
            this.splitContainer_HardwareInfo.Panel2.Controls.Add(this.groupBox_HardwareInfo_Product);
            this.splitContainer_HardwareInfo.Panel2.Controls.Add(this.groupBox_HardwareInfo_USB);
            this.splitContainer_HardwareInfo.Panel2.Controls.Add(this.groupBox_HardwareInfo_LAN);
            // 
            // button_HardwareInfo_Get
            // 
            resources.ApplyResources(this.button_HardwareInfo_Get, "button_HardwareInfo_Get");
            this.button_HardwareInfo_Get.Name = "button_HardwareInfo_Get";
            this.button_HardwareInfo_Get.UseVisualStyleBackColor = true;
            this.button_HardwareInfo_Get.Click += new System.EventHandler(this.button_HardwareInfo_Get_Click);
            // 
            // button_HardwareInfo_Send
            // 
            resources.ApplyResources(this.button_HardwareInfo_Send, "button_HardwareInfo_Send");
            this.button_HardwareInfo_Send.Name = "button_HardwareInfo_Send";
            this.button_HardwareInfo_Send.UseVisualStyleBackColor = true;
            this.button_HardwareInfo_Send.Click += new System.EventHandler(this.button_HardwareInfo_Send_Click);
            // 
            // groupBox_HardwareInfo_Product
            // 
            this.groupBox_HardwareInfo_Product.Controls.Add(this.textBox_HardwareInfo_ProductSerialNumber);
            this.groupBox_HardwareInfo_Product.Controls.Add(this.label_HardwareInfo_ProductSerialNumber);
            resources.ApplyResources(this.groupBox_HardwareInfo_Product, "groupBox_HardwareInfo_Product");
            this.groupBox_HardwareInfo_Product.Name = "groupBox_HardwareInfo_Product";
            this.groupBox_HardwareInfo_Product.TabStop = false;
            // 
            // textBox_HardwareInfo_ProductSerialNumber
            // 
            resources.ApplyResources(this.textBox_HardwareInfo_ProductSerialNumber, "textBox_HardwareInfo_ProductSerialNumber");
            this.textBox_HardwareInfo_ProductSerialNumber.Name = "textBox_HardwareInfo_ProductSerialNumber";
            this.textBox_HardwareInfo_ProductSerialNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_ProductSerialNumber_KeyPress);
            // 
            // label_HardwareInfo_ProductSerialNumber
            // 
            resources.ApplyResources(this.label_HardwareInfo_ProductSerialNumber, "label_HardwareInfo_ProductSerialNumber");
            this.label_HardwareInfo_ProductSerialNumber.Name = "label_HardwareInfo_ProductSerialNumber";
            // 
            // groupBox_HardwareInfo_USB
            // 
            this.groupBox_HardwareInfo_USB.Controls.Add(this.textBox_HardwareInfo_USBSerialNumber);
            this.groupBox_HardwareInfo_USB.Controls.Add(this.label_HardwareInfo_USBSerialNumber);
            resources.ApplyResources(this.groupBox_HardwareInfo_USB, "groupBox_HardwareInfo_USB");
            this.groupBox_HardwareInfo_USB.Name = "groupBox_HardwareInfo_USB";
            this.groupBox_HardwareInfo_USB.TabStop = false;
            // 
            // textBox_HardwareInfo_USBSerialNumber
            // 
            resources.ApplyResources(this.textBox_HardwareInfo_USBSerialNumber, "textBox_HardwareInfo_USBSerialNumber");
            this.textBox_HardwareInfo_USBSerialNumber.Name = "textBox_HardwareInfo_USBSerialNumber";
            this.textBox_HardwareInfo_USBSerialNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_USBSerialNumber_KeyPress);
            // 
            // label_HardwareInfo_USBSerialNumber
            // 
            resources.ApplyResources(this.label_HardwareInfo_USBSerialNumber, "label_HardwareInfo_USBSerialNumber");
            this.label_HardwareInfo_USBSerialNumber.Name = "label_HardwareInfo_USBSerialNumber";
            // 
            // groupBox_HardwareInfo_LAN
            // 
            this.groupBox_HardwareInfo_LAN.Controls.Add(this.macAddressControl);
            this.groupBox_HardwareInfo_LAN.Controls.Add(this.label_HardwareInfo_MACAddress);
            resources.ApplyResources(this.groupBox_HardwareInfo_LAN, "groupBox_HardwareInfo_LAN");
            this.groupBox_HardwareInfo_LAN.Name = "groupBox_HardwareInfo_LAN";
            this.groupBox_HardwareInfo_LAN.TabStop = false;
            // 
            // macAddressControl
            // 
            this.macAddressControl.AllowInternalTab = false;
            this.macAddressControl.AutoHeight = true;
            this.macAddressControl.BackColor = System.Drawing.SystemColors.Window;
            this.macAddressControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.macAddressControl.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.macAddressControl.FieldCount = 6;
            resources.ApplyResources(this.macAddressControl, "macAddressControl");
            this.macAddressControl.Name = "macAddressControl";
            this.macAddressControl.ReadOnly = false;
            // 
            // label_HardwareInfo_MACAddress
            // 
            resources.ApplyResources(this.label_HardwareInfo_MACAddress, "label_HardwareInfo_MACAddress");
            this.label_HardwareInfo_MACAddress.Name = "label_HardwareInfo_MACAddress";
            // 
            // splitContainer_SNMP
            // 
            resources.ApplyResources(this.splitContainer_SNMP, "splitContainer_SNMP");
            this.splitContainer_SNMP.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer_SNMP.Name = "splitContainer_SNMP";
            // 
            // splitContainer_SNMP.Panel1
            // 
            this.splitContainer_SNMP.Panel1.BackColor = System.Drawing.Color.SkyBlue;
            this.splitContainer_SNMP.Panel1.Controls.Add(this.button_SNMP_Send);
            // 
            // splitContainer_SNMP.Panel2
            // 
            resources.ApplyResources(this.splitContainer_SNMP.Panel2, "splitContainer_SNMP.Panel2");
            this.splitContainer_SNMP.Panel2.Controls.Add(this.groupBox_SNMP_GeneralServicePerson);
            this.splitContainer_SNMP.Panel2.Controls.Add(this.groupBox_SNMP_GeneralCurrentOperator);
            this.splitContainer_SNMP.Panel2.Controls.Add(this.groupBox_SNMP_Location);
            this.splitContainer_SNMP.Panel2.Controls.Add(this.groupBox_SNMP_Name);
            this.splitContainer_SNMP.Panel2.Controls.Add(this.groupBox_SNMP_Contact);
            // 
            // button_SNMP_Send
            // 
            resources.ApplyResources(this.button_SNMP_Send, "button_SNMP_Send");
            this.button_SNMP_Send.Name = "button_SNMP_Send";
            this.button_SNMP_Send.UseVisualStyleBackColor = true;
            this.button_SNMP_Send.Click += new System.EventHandler(this.button_SNMP_Send_Click);
            // 
            // groupBox_SNMP_GeneralServicePerson
            // 
            this.groupBox_SNMP_GeneralServicePerson.Controls.Add(this.textBox_SNMP_GeneralServicePerson);
            resources.ApplyResources(this.groupBox_SNMP_GeneralServicePerson, "groupBox_SNMP_GeneralServicePerson");
            this.groupBox_SNMP_GeneralServicePerson.Name = "groupBox_SNMP_GeneralServicePerson";
            this.groupBox_SNMP_GeneralServicePerson.TabStop = false;
            // 
            // textBox_SNMP_GeneralServicePerson
            // 
            resources.ApplyResources(this.textBox_SNMP_GeneralServicePerson, "textBox_SNMP_GeneralServicePerson");
            this.textBox_SNMP_GeneralServicePerson.Name = "textBox_SNMP_GeneralServicePerson";
            // 
            // groupBox_SNMP_GeneralCurrentOperator
            // 
            this.groupBox_SNMP_GeneralCurrentOperator.Controls.Add(this.textBox_SNMP_GeneralCurrentOperator);
            resources.ApplyResources(this.groupBox_SNMP_GeneralCurrentOperator, "groupBox_SNMP_GeneralCurrentOperator");
            this.groupBox_SNMP_GeneralCurrentOperator.Name = "groupBox_SNMP_GeneralCurrentOperator";
            this.groupBox_SNMP_GeneralCurrentOperator.TabStop = false;
            // 
            // textBox_SNMP_GeneralCurrentOperator
            // 
            resources.ApplyResources(this.textBox_SNMP_GeneralCurrentOperator, "textBox_SNMP_GeneralCurrentOperator");
            this.textBox_SNMP_GeneralCurrentOperator.Name = "textBox_SNMP_GeneralCurrentOperator";
            // 
            // groupBox_SNMP_Location
            // 
            this.groupBox_SNMP_Location.Controls.Add(this.textBox_SNMP_Location);
            resources.ApplyResources(this.groupBox_SNMP_Location, "groupBox_SNMP_Location");
            this.groupBox_SNMP_Location.Name = "groupBox_SNMP_Location";
            this.groupBox_SNMP_Location.TabStop = false;
            // 
            // textBox_SNMP_Location
            // 
            resources.ApplyResources(this.textBox_SNMP_Location, "textBox_SNMP_Location");
            this.textBox_SNMP_Location.Name = "textBox_SNMP_Location";
            // 
            // groupBox_SNMP_Name
            // 
            this.groupBox_SNMP_Name.Controls.Add(this.textBox_SNMP_Name);
            resources.ApplyResources(this.groupBox_SNMP_Name, "groupBox_SNMP_Name");
            this.groupBox_SNMP_Name.Name = "groupBox_SNMP_Name";
            this.groupBox_SNMP_Name.TabStop = false;
            // 
            // textBox_SNMP_Name
            // 
            resources.ApplyResources(this.textBox_SNMP_Name, "textBox_SNMP_Name");
            this.textBox_SNMP_Name.Name = "textBox_SNMP_Name";
            // 
            // groupBox_SNMP_Contact
            // 
            this.groupBox_SNMP_Contact.Controls.Add(this.textBox_SNMP_Contact);
            resources.ApplyResources(this.groupBox_SNMP_Contact, "groupBox_SNMP_Contact");
            this.groupBox_SNMP_Contact.Name = "groupBox_SNMP_Contact";
            this.groupBox_SNMP_Contact.TabStop = false;
            // 
            // textBox_SNMP_Contact
            // 
            resources.ApplyResources(this.textBox_SNMP_Contact, "textBox_SNMP_Contact");
            this.textBox_SNMP_Contact.Name = "textBox_SNMP_Contact";
            // 
            // splitContainer_Checksum
            // 
            resources.ApplyResources(this.splitContainer_Checksum, "splitContainer_Checksum");
            this.splitContainer_Checksum.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer_Checksum.Name = "splitContainer_Checksum";
            // 
            // splitContainer_Checksum.Panel1
            // 
            this.splitContainer_Checksum.Panel1.BackColor = System.Drawing.Color.SkyBlue;
            this.splitContainer_Checksum.Panel1.Controls.Add(this.button_Checksum_Calculate);
            // 
            // splitContainer_Checksum.Panel2
            // 
            resources.ApplyResources(this.splitContainer_Checksum.Panel2, "splitContainer_Checksum.Panel2");
            this.splitContainer_Checksum.Panel2.Controls.Add(this.groupBox_Checksum_Checksum);
            this.splitContainer_Checksum.Panel2.Controls.Add(this.groupBox_Checksum_File);
            // 
            // button_Checksum_Calculate
            // 
            resources.ApplyResources(this.button_Checksum_Calculate, "button_Checksum_Calculate");
            this.button_Checksum_Calculate.Name = "button_Checksum_Calculate";
            this.button_Checksum_Calculate.UseVisualStyleBackColor = true;
            this.button_Checksum_Calculate.Click += new System.EventHandler(this.button_Checksum_Calculate_Click);
            // 
            // groupBox_Checksum_Checksum
            // 
            this.groupBox_Checksum_Checksum.Controls.Add(this.textBox_Checksum_Value);
            this.groupBox_Checksum_Checksum.Controls.Add(this.label_Checksum_Value);
            resources.ApplyResources(this.groupBox_Checksum_Checksum, "groupBox_Checksum_Checksum");
            this.groupBox_Checksum_Checksum.Name = "groupBox_Checksum_Checksum";
            this.groupBox_Checksum_Checksum.TabStop = false;
            // 
            // textBox_Checksum_Value
            // 
            resources.ApplyResources(this.textBox_Checksum_Value, "textBox_Checksum_Value");
            this.textBox_Checksum_Value.Name = "textBox_Checksum_Value";
            this.textBox_Checksum_Value.ReadOnly = true;
            // 
            // label_Checksum_Value
            // 
            resources.ApplyResources(this.label_Checksum_Value, "label_Checksum_Value");
            this.label_Checksum_Value.Name = "label_Checksum_Value";
            // 
            // groupBox_Checksum_File
            // 
            this.groupBox_Checksum_File.Controls.Add(this.button_Checksum_FileName);
            this.groupBox_Checksum_File.Controls.Add(this.textBox_Checksum_FileName);
            this.groupBox_Checksum_File.Controls.Add(this.label_Checksum_FileName);
            resources.ApplyResources(this.groupBox_Checksum_File, "groupBox_Checksum_File");
            this.groupBox_Checksum_File.Name = "groupBox_Checksum_File";
            this.groupBox_Checksum_File.TabStop = false;
            // 
            // button_Checksum_FileName
            // 
            resources.ApplyResources(this.button_Checksum_FileName, "button_Checksum_FileName");
            this.button_Checksum_FileName.Name = "button_Checksum_FileName";
            this.button_Checksum_FileName.UseVisualStyleBackColor = true;
            this.button_Checksum_FileName.Click += new System.EventHandler(this.button_Checksum_FileName_Click);
            // 
            // textBox_Checksum_FileName
            // 
            resources.ApplyResources(this.textBox_Checksum_FileName, "textBox_Checksum_FileName");
            this.textBox_Checksum_FileName.Name = "textBox_Checksum_FileName";
            // 
            // label_Checksum_FileName
            // 
            resources.ApplyResources(this.label_Checksum_FileName, "label_Checksum_FileName");
            this.label_Checksum_FileName.Name = "label_Checksum_FileName";
            // 
            // splitContainer_Authentication
            // 
            resources.ApplyResources(this.splitContainer_Authentication, "splitContainer_Authentication");
            this.splitContainer_Authentication.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer_Authentication.Name = "splitContainer_Authentication";
            // 
            // splitContainer_Authentication.Panel1
            // 
            this.splitContainer_Authentication.Panel1.BackColor = System.Drawing.Color.SkyBlue;
            this.splitContainer_Authentication.Panel1.Controls.Add(this.button_Authentication_Create);
            // 
            // splitContainer_Authentication.Panel2
            // 
            resources.ApplyResources(this.splitContainer_Authentication.Panel2, "splitContainer_Authentication.Panel2");
            this.splitContainer_Authentication.Panel2.Controls.Add(this.groupBox_Authentication_Product);
            // 
            // button_Authentication_Create
            // 
            resources.ApplyResources(this.button_Authentication_Create, "button_Authentication_Create");
            this.button_Authentication_Create.Name = "button_Authentication_Create";
            this.button_Authentication_Create.UseVisualStyleBackColor = true;
            this.button_Authentication_Create.Click += new System.EventHandler(this.button_Authentication_Create_Click);
            // 
            // groupBox_Authentication_Product
            // 
            this.groupBox_Authentication_Product.Controls.Add(this.textBox_Authentication_ProductSerialNumber);
            this.groupBox_Authentication_Product.Controls.Add(this.label_Authentication_ProductSerialNumber);
            resources.ApplyResources(this.groupBox_Authentication_Product, "groupBox_Authentication_Product");
            this.groupBox_Authentication_Product.Name = "groupBox_Authentication_Product";
            this.groupBox_Authentication_Product.TabStop = false;
            // 
            // textBox_Authentication_ProductSerialNumber
            // 
            resources.ApplyResources(this.textBox_Authentication_ProductSerialNumber, "textBox_Authentication_ProductSerialNumber");
            this.textBox_Authentication_ProductSerialNumber.Name = "textBox_Authentication_ProductSerialNumber";
            this.textBox_Authentication_ProductSerialNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_ProductSerialNumber_KeyPress);
            // 
            // label_Authentication_ProductSerialNumber
            // 
            resources.ApplyResources(this.label_Authentication_ProductSerialNumber, "label_Authentication_ProductSerialNumber");
            this.label_Authentication_ProductSerialNumber.Name = "label_Authentication_ProductSerialNumber";
            // 
            // splitContainer_Storage
            // 
            resources.ApplyResources(this.splitContainer_Storage, "splitContainer_Storage");
            this.splitContainer_Storage.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer_Storage.Name = "splitContainer_Storage";
            // 
            // splitContainer_Storage.Panel1
            // 
            this.splitContainer_Storage.Panel1.BackColor = System.Drawing.Color.SkyBlue;
            this.splitContainer_Storage.Panel1.Controls.Add(this.button_Storage_Init);
            this.splitContainer_Storage.Panel1.Controls.Add(this.button_Storage_Send);
            // 
            // splitContainer_Storage.Panel2
            // 
            resources.ApplyResources(this.splitContainer_Storage.Panel2, "splitContainer_Storage.Panel2");
            this.splitContainer_Storage.Panel2.Controls.Add(this.groupBox_Storage_Write);
            this.splitContainer_Storage.Panel2.Controls.Add(this.groupBox_Storage_Read);
            this.splitContainer_Storage.Panel2.Controls.Add(this.groupBox_Storage_Condition);
            this.splitContainer_Storage.Panel2.Controls.Add(this.groupBox_Storage_Storage);
            // 
            // button_Storage_Init
            // 
            resources.ApplyResources(this.button_Storage_Init, "button_Storage_Init");
            this.button_Storage_Init.Name = "button_Storage_Init";
            this.button_Storage_Init.UseVisualStyleBackColor = true;
            this.button_Storage_Init.Click += new System.EventHandler(this.button_Storage_Init_Click);
            // 
            // button_Storage_Send
            // 
            resources.ApplyResources(this.button_Storage_Send, "button_Storage_Send");
            this.button_Storage_Send.Name = "button_Storage_Send";
            this.button_Storage_Send.UseVisualStyleBackColor = true;
            this.button_Storage_Send.Click += new System.EventHandler(this.button_Storage_Send_Click);
            // 
            // groupBox_Storage_Write
            // 
            this.groupBox_Storage_Write.Controls.Add(this.label_Storage_WriteSavedFolder);
            this.groupBox_Storage_Write.Controls.Add(this.button_Storage_Write);
            this.groupBox_Storage_Write.Controls.Add(this.textBox_Storage_Write_FilePath);
            resources.ApplyResources(this.groupBox_Storage_Write, "groupBox_Storage_Write");
            this.groupBox_Storage_Write.Name = "groupBox_Storage_Write";
            this.groupBox_Storage_Write.TabStop = false;
            // 
            // label_Storage_WriteSavedFolder
            // 
            resources.ApplyResources(this.label_Storage_WriteSavedFolder, "label_Storage_WriteSavedFolder");
            this.label_Storage_WriteSavedFolder.Name = "label_Storage_WriteSavedFolder";
            // 
            // button_Storage_Write
            // 
            resources.ApplyResources(this.button_Storage_Write, "button_Storage_Write");
            this.button_Storage_Write.Name = "button_Storage_Write";
            this.button_Storage_Write.UseVisualStyleBackColor = true;
            this.button_Storage_Write.Click += new System.EventHandler(this.button_Storage_Write_Click);
            // 
            // textBox_Storage_Write_FilePath
            // 
            resources.ApplyResources(this.textBox_Storage_Write_FilePath, "textBox_Storage_Write_FilePath");
            this.textBox_Storage_Write_FilePath.Name = "textBox_Storage_Write_FilePath";
            // 
            // groupBox_Storage_Read
            // 
            this.groupBox_Storage_Read.Controls.Add(this.label_Storage_ReadSavedFolder);
            this.groupBox_Storage_Read.Controls.Add(this.button_Storage_Read);
            this.groupBox_Storage_Read.Controls.Add(this.textBox_Storage_Read_SavePath);
            resources.ApplyResources(this.groupBox_Storage_Read, "groupBox_Storage_Read");
            this.groupBox_Storage_Read.Name = "groupBox_Storage_Read";
            this.groupBox_Storage_Read.TabStop = false;
            // 
            // label_Storage_ReadSavedFolder
            // 
            resources.ApplyResources(this.label_Storage_ReadSavedFolder, "label_Storage_ReadSavedFolder");
            this.label_Storage_ReadSavedFolder.Name = "label_Storage_ReadSavedFolder";
            // 
            // button_Storage_Read
            // 
            resources.ApplyResources(this.button_Storage_Read, "button_Storage_Read");
            this.button_Storage_Read.Name = "button_Storage_Read";
            this.button_Storage_Read.UseVisualStyleBackColor = true;
            this.button_Storage_Read.Click += new System.EventHandler(this.button_Storage_Read_Click);
            // 
            // textBox_Storage_Read_SavePath
            // 
            resources.ApplyResources(this.textBox_Storage_Read_SavePath, "textBox_Storage_Read_SavePath");
            this.textBox_Storage_Read_SavePath.Name = "textBox_Storage_Read_SavePath";
            // 
            // groupBox_Storage_Condition
            // 
            this.groupBox_Storage_Condition.Controls.Add(this.label_Storage_Size_Unit);
            this.groupBox_Storage_Condition.Controls.Add(this.comboBox_Storage_Function);
            this.groupBox_Storage_Condition.Controls.Add(this.label_Storage_Function);
            this.groupBox_Storage_Condition.Controls.Add(this.numericUpDown_Storage_Size);
            this.groupBox_Storage_Condition.Controls.Add(this.numericUpDown_Storage_StartAddress);
            this.groupBox_Storage_Condition.Controls.Add(this.label_Storage_Size);
            this.groupBox_Storage_Condition.Controls.Add(this.label_Storage_StartAddress);
            resources.ApplyResources(this.groupBox_Storage_Condition, "groupBox_Storage_Condition");
            this.groupBox_Storage_Condition.Name = "groupBox_Storage_Condition";
            this.groupBox_Storage_Condition.TabStop = false;
            // 
            // label_Storage_Size_Unit
            // 
            resources.ApplyResources(this.label_Storage_Size_Unit, "label_Storage_Size_Unit");
            this.label_Storage_Size_Unit.Name = "label_Storage_Size_Unit";
            // 
            // comboBox_Storage_Function
            // 
            this.comboBox_Storage_Function.FormattingEnabled = true;
            this.comboBox_Storage_Function.Items.AddRange(new object[] {
            resources.GetString("comboBox_Storage_Function.Items"),
            resources.GetString("comboBox_Storage_Function.Items1"),
            resources.GetString("comboBox_Storage_Function.Items2"),
            resources.GetString("comboBox_Storage_Function.Items3"),
            resources.GetString("comboBox_Storage_Function.Items4")});
            resources.ApplyResources(this.comboBox_Storage_Function, "comboBox_Storage_Function");
            this.comboBox_Storage_Function.Name = "comboBox_Storage_Function";
            this.comboBox_Storage_Function.SelectedIndexChanged += new System.EventHandler(this.comboBox_Storage_Function_SelectedIndexChanged);
            // 
            // label_Storage_Function
            // 
            resources.ApplyResources(this.label_Storage_Function, "label_Storage_Function");
            this.label_Storage_Function.Name = "label_Storage_Function";
            // 
            // numericUpDown_Storage_Size
            // 
            this.numericUpDown_Storage_Size.Hexadecimal = true;
            resources.ApplyResources(this.numericUpDown_Storage_Size, "numericUpDown_Storage_Size");
            this.numericUpDown_Storage_Size.Name = "numericUpDown_Storage_Size";
            this.numericUpDown_Storage_Size.Leave += new System.EventHandler(this.numericUpDown_Storage_Size_Leave);
            // 
            // numericUpDown_Storage_StartAddress
            // 
            this.numericUpDown_Storage_StartAddress.Hexadecimal = true;
            resources.ApplyResources(this.numericUpDown_Storage_StartAddress, "numericUpDown_Storage_StartAddress");
            this.numericUpDown_Storage_StartAddress.Name = "numericUpDown_Storage_StartAddress";
            this.numericUpDown_Storage_StartAddress.Leave += new System.EventHandler(this.numericUpDown_Storage_StartAddress_Leave);
            // 
            // label_Storage_Size
            // 
            resources.ApplyResources(this.label_Storage_Size, "label_Storage_Size");
            this.label_Storage_Size.Name = "label_Storage_Size";
            // 
            // label_Storage_StartAddress
            // 
            resources.ApplyResources(this.label_Storage_StartAddress, "label_Storage_StartAddress");
            this.label_Storage_StartAddress.Name = "label_Storage_StartAddress";
            // 
            // groupBox_Storage_Storage
            // 
            this.groupBox_Storage_Storage.Controls.Add(this.label_Storage_BlockSize_Unit);
            this.groupBox_Storage_Storage.Controls.Add(this.label_Storage_TotalSize_Unit);
            this.groupBox_Storage_Storage.Controls.Add(this.comboBox_Storage_NumberSystem);
            this.groupBox_Storage_Storage.Controls.Add(this.label_Storage_Number_System);
            this.groupBox_Storage_Storage.Controls.Add(this.numericUpDown_Storage_BlockSize);
            this.groupBox_Storage_Storage.Controls.Add(this.label_Storage_BlockSize);
            this.groupBox_Storage_Storage.Controls.Add(this.numericUpDown_Storage_TotalSize);
            this.groupBox_Storage_Storage.Controls.Add(this.label_Storage_TotalSize);
            this.groupBox_Storage_Storage.Controls.Add(this.comboBox_Storage_Type);
            this.groupBox_Storage_Storage.Controls.Add(this.label_Storage_Type);
            resources.ApplyResources(this.groupBox_Storage_Storage, "groupBox_Storage_Storage");
            this.groupBox_Storage_Storage.Name = "groupBox_Storage_Storage";
            this.groupBox_Storage_Storage.TabStop = false;
            // 
            // label_Storage_BlockSize_Unit
            // 
            resources.ApplyResources(this.label_Storage_BlockSize_Unit, "label_Storage_BlockSize_Unit");
            this.label_Storage_BlockSize_Unit.Name = "label_Storage_BlockSize_Unit";
            // 
            // label_Storage_TotalSize_Unit
            // 
            resources.ApplyResources(this.label_Storage_TotalSize_Unit, "label_Storage_TotalSize_Unit");
            this.label_Storage_TotalSize_Unit.Name = "label_Storage_TotalSize_Unit";
            // 
            // comboBox_Storage_NumberSystem
            // 
            this.comboBox_Storage_NumberSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Storage_NumberSystem.FormattingEnabled = true;
            this.comboBox_Storage_NumberSystem.Items.AddRange(new object[] {
            resources.GetString("comboBox_Storage_NumberSystem.Items"),
            resources.GetString("comboBox_Storage_NumberSystem.Items1")});
            resources.ApplyResources(this.comboBox_Storage_NumberSystem, "comboBox_Storage_NumberSystem");
            this.comboBox_Storage_NumberSystem.Name = "comboBox_Storage_NumberSystem";
            this.comboBox_Storage_NumberSystem.SelectedIndexChanged += new System.EventHandler(this.comboBox_Storage_NumberSystem_SelectedIndexChanged);
            // 
            // label_Storage_Number_System
            // 
            resources.ApplyResources(this.label_Storage_Number_System, "label_Storage_Number_System");
            this.label_Storage_Number_System.Name = "label_Storage_Number_System";
            // 
            // numericUpDown_Storage_BlockSize
            // 
            resources.ApplyResources(this.numericUpDown_Storage_BlockSize, "numericUpDown_Storage_BlockSize");
            this.numericUpDown_Storage_BlockSize.Hexadecimal = true;
            this.numericUpDown_Storage_BlockSize.Name = "numericUpDown_Storage_BlockSize";
            this.numericUpDown_Storage_BlockSize.ReadOnly = true;
            this.numericUpDown_Storage_BlockSize.Leave += new System.EventHandler(this.numericUpDown_Leave);
            // 
            // label_Storage_BlockSize
            // 
            resources.ApplyResources(this.label_Storage_BlockSize, "label_Storage_BlockSize");
            this.label_Storage_BlockSize.Name = "label_Storage_BlockSize";
            // 
            // numericUpDown_Storage_TotalSize
            // 
            resources.ApplyResources(this.numericUpDown_Storage_TotalSize, "numericUpDown_Storage_TotalSize");
            this.numericUpDown_Storage_TotalSize.Hexadecimal = true;
            this.numericUpDown_Storage_TotalSize.Name = "numericUpDown_Storage_TotalSize";
            this.numericUpDown_Storage_TotalSize.ReadOnly = true;
            this.numericUpDown_Storage_TotalSize.Leave += new System.EventHandler(this.numericUpDown_Leave);
            // 
            // label_Storage_TotalSize
            // 
            resources.ApplyResources(this.label_Storage_TotalSize, "label_Storage_TotalSize");
            this.label_Storage_TotalSize.Name = "label_Storage_TotalSize";
            // 
            // comboBox_Storage_Type
            // 
            this.comboBox_Storage_Type.FormattingEnabled = true;
            this.comboBox_Storage_Type.Items.AddRange(new object[] {
            resources.GetString("comboBox_Storage_Type.Items"),
            resources.GetString("comboBox_Storage_Type.Items1")});
            resources.ApplyResources(this.comboBox_Storage_Type, "comboBox_Storage_Type");
            this.comboBox_Storage_Type.Name = "comboBox_Storage_Type";
            this.comboBox_Storage_Type.SelectedIndexChanged += new System.EventHandler(this.comboBox_Storage_Type_SelectedIndexChanged);
            // 
            // label_Storage_Type
            // 
            resources.ApplyResources(this.label_Storage_Type, "label_Storage_Type");
            this.label_Storage_Type.Name = "label_Storage_Type";
            // 
            // splitContainer_Analyze
            // 
            resources.ApplyResources(this.splitContainer_Analyze, "splitContainer_Analyze");
            this.splitContainer_Analyze.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer_Analyze.Name = "splitContainer_Analyze";
            // 
            // splitContainer_Analyze.Panel1
            // 
            this.splitContainer_Analyze.Panel1.BackColor = System.Drawing.Color.SkyBlue;
            this.splitContainer_Analyze.Panel1.Controls.Add(this.button_Analyze_Select);
            // 
            // splitContainer_Analyze.Panel2
            // 
            resources.ApplyResources(this.splitContainer_Analyze.Panel2, "splitContainer_Analyze.Panel2");
            this.splitContainer_Analyze.Panel2.Controls.Add(this.splitContainer_Analyze_RightLeft);
            // 
            // button_Analyze_Select
            // 
            resources.ApplyResources(this.button_Analyze_Select, "button_Analyze_Select");
            this.button_Analyze_Select.Name = "button_Analyze_Select";
            this.button_Analyze_Select.UseVisualStyleBackColor = true;
            this.button_Analyze_Select.Click += new System.EventHandler(this.button_Analyze_Select_Click);
            // 
            // splitContainer_Analyze_RightLeft
            // 
            resources.ApplyResources(this.splitContainer_Analyze_RightLeft, "splitContainer_Analyze_RightLeft");
            this.splitContainer_Analyze_RightLeft.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer_Analyze_RightLeft.Name = "splitContainer_Analyze_RightLeft";
            // 
            // splitContainer_Analyze_RightLeft.Panel1
            // 
            this.splitContainer_Analyze_RightLeft.Panel1.Controls.Add(this.listView_Analyze);
            // 
            // splitContainer_Analyze_RightLeft.Panel2
            // 
            this.splitContainer_Analyze_RightLeft.Panel2.Controls.Add(this.richTextBox_Analyze);
            // 
            // listView_Analyze
            // 
            resources.ApplyResources(this.listView_Analyze, "listView_Analyze");
            this.listView_Analyze.FullRowSelect = true;
            this.listView_Analyze.HideSelection = false;
            this.listView_Analyze.Name = "listView_Analyze";
            this.listView_Analyze.ShowGroups = false;
            this.listView_Analyze.ShowItemToolTips = true;
            this.listView_Analyze.UseCompatibleStateImageBehavior = false;
            this.listView_Analyze.View = System.Windows.Forms.View.Details;
            // 
            // richTextBox_Analyze
            // 
            this.richTextBox_Analyze.DetectUrls = false;
            resources.ApplyResources(this.richTextBox_Analyze, "richTextBox_Analyze");
            this.richTextBox_Analyze.Name = "richTextBox_Analyze";
            this.richTextBox_Analyze.ReadOnly = true;
            // 
            // splitContainer_FileSplit
            // 
            resources.ApplyResources(this.splitContainer_FileSplit, "splitContainer_FileSplit");
            this.splitContainer_FileSplit.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer_FileSplit.Name = "splitContainer_FileSplit";
            // 
            // splitContainer_FileSplit.Panel1
            // 
            this.splitContainer_FileSplit.Panel1.BackColor = System.Drawing.Color.SkyBlue;
            this.splitContainer_FileSplit.Panel1.Controls.Add(this.button_FileSplit_Split);
            this.splitContainer_FileSplit.Panel1.Controls.Add(this.button_FileSplit_Select);
            // 
            // splitContainer_FileSplit.Panel2
            // 
            resources.ApplyResources(this.splitContainer_FileSplit.Panel2, "splitContainer_FileSplit.Panel2");
            this.splitContainer_FileSplit.Panel2.Controls.Add(this.splitContainer_FileSplit_RightLeft);
            // 
            // button_FileSplit_Split
            // 
            resources.ApplyResources(this.button_FileSplit_Split, "button_FileSplit_Split");
            this.button_FileSplit_Split.Name = "button_FileSplit_Split";
            this.button_FileSplit_Split.UseVisualStyleBackColor = true;
            this.button_FileSplit_Split.Click += new System.EventHandler(this.button_FileSplit_Split_Click);
            // 
            // button_FileSplit_Select
            // 
            resources.ApplyResources(this.button_FileSplit_Select, "button_FileSplit_Select");
            this.button_FileSplit_Select.Name = "button_FileSplit_Select";
            this.button_FileSplit_Select.UseVisualStyleBackColor = true;
            this.button_FileSplit_Select.Click += new System.EventHandler(this.button_FileSplit_Select_Click);
            // 
            // splitContainer_FileSplit_RightLeft
            // 
            resources.ApplyResources(this.splitContainer_FileSplit_RightLeft, "splitContainer_FileSplit_RightLeft");
            this.splitContainer_FileSplit_RightLeft.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer_FileSplit_RightLeft.Name = "splitContainer_FileSplit_RightLeft";
            // 
            // splitContainer_FileSplit_RightLeft.Panel1
            // 
            this.splitContainer_FileSplit_RightLeft.Panel1.Controls.Add(this.tableLayoutPanel_FileSplit);
            // 
            // splitContainer_FileSplit_RightLeft.Panel2
            // 
            this.splitContainer_FileSplit_RightLeft.Panel2.Controls.Add(this.richTextBox_FileSplit);
            // 
            // tableLayoutPanel_FileSplit
            // 
            resources.ApplyResources(this.tableLayoutPanel_FileSplit, "tableLayoutPanel_FileSplit");
            this.tableLayoutPanel_FileSplit.Controls.Add(this.groupBox_FileSplit_Function, 0, 0);
            this.tableLayoutPanel_FileSplit.Controls.Add(this.groupBox_FileSplit_SplitString, 0, 1);
            this.tableLayoutPanel_FileSplit.Controls.Add(this.groupBox_FileSplit_FileRange, 0, 2);
            this.tableLayoutPanel_FileSplit.Controls.Add(this.groupBox_FileSplit_SaveFile, 0, 3);
            this.tableLayoutPanel_FileSplit.Name = "tableLayoutPanel_FileSplit";
            // 
            // groupBox_FileSplit_Function
            // 
            this.groupBox_FileSplit_Function.Controls.Add(this.radioButton_FileSplit_FunctionFileRange);
            this.groupBox_FileSplit_Function.Controls.Add(this.radioButton_FileSplit_FunctionSplitString);
            resources.ApplyResources(this.groupBox_FileSplit_Function, "groupBox_FileSplit_Function");
            this.groupBox_FileSplit_Function.Name = "groupBox_FileSplit_Function";
            this.groupBox_FileSplit_Function.TabStop = false;
            // 
            // radioButton_FileSplit_FunctionFileRange
            // 
            resources.ApplyResources(this.radioButton_FileSplit_FunctionFileRange, "radioButton_FileSplit_FunctionFileRange");
            this.radioButton_FileSplit_FunctionFileRange.Name = "radioButton_FileSplit_FunctionFileRange";
            this.radioButton_FileSplit_FunctionFileRange.TabStop = true;
            this.radioButton_FileSplit_FunctionFileRange.UseVisualStyleBackColor = true;
            this.radioButton_FileSplit_FunctionFileRange.CheckedChanged += new System.EventHandler(this.radioButton_FileSplit_Default_CheckedChanged);
            // 
            // radioButton_FileSplit_FunctionSplitString
            // 
            resources.ApplyResources(this.radioButton_FileSplit_FunctionSplitString, "radioButton_FileSplit_FunctionSplitString");
            this.radioButton_FileSplit_FunctionSplitString.Name = "radioButton_FileSplit_FunctionSplitString";
            this.radioButton_FileSplit_FunctionSplitString.TabStop = true;
            this.radioButton_FileSplit_FunctionSplitString.UseVisualStyleBackColor = true;
            this.radioButton_FileSplit_FunctionSplitString.CheckedChanged += new System.EventHandler(this.radioButton_FileSplit_Default_CheckedChanged);
            // 
            // groupBox_FileSplit_SplitString
            // 
            this.groupBox_FileSplit_SplitString.Controls.Add(this.label_FileSplit_SplitString);
            this.groupBox_FileSplit_SplitString.Controls.Add(this.checkBox_FileSplit_SplitString_Skip);
            this.groupBox_FileSplit_SplitString.Controls.Add(this.textBox_FileSplit_SplitString);
            resources.ApplyResources(this.groupBox_FileSplit_SplitString, "groupBox_FileSplit_SplitString");
            this.groupBox_FileSplit_SplitString.Name = "groupBox_FileSplit_SplitString";
            this.groupBox_FileSplit_SplitString.TabStop = false;
            // 
            // label_FileSplit_SplitString
            // 
            resources.ApplyResources(this.label_FileSplit_SplitString, "label_FileSplit_SplitString");
            this.label_FileSplit_SplitString.Name = "label_FileSplit_SplitString";
            // 
            // checkBox_FileSplit_SplitString_Skip
            // 
            resources.ApplyResources(this.checkBox_FileSplit_SplitString_Skip, "checkBox_FileSplit_SplitString_Skip");
            this.checkBox_FileSplit_SplitString_Skip.Name = "checkBox_FileSplit_SplitString_Skip";
            this.checkBox_FileSplit_SplitString_Skip.UseVisualStyleBackColor = true;
            // 
            // textBox_FileSplit_SplitString
            // 
            resources.ApplyResources(this.textBox_FileSplit_SplitString, "textBox_FileSplit_SplitString");
            this.textBox_FileSplit_SplitString.Name = "textBox_FileSplit_SplitString";
            // 
            // groupBox_FileSplit_FileRange
            // 
            this.groupBox_FileSplit_FileRange.Controls.Add(this.numericUpDown_FileSplit_FileRange_EndPosition);
            this.groupBox_FileSplit_FileRange.Controls.Add(this.numericUpDown_FileSplit_FileRange_StartPosition);
            this.groupBox_FileSplit_FileRange.Controls.Add(this.label_FileSplit_FileRangeEndPosition);
            this.groupBox_FileSplit_FileRange.Controls.Add(this.label_FileSplit_FileRangeStartPosition);
            resources.ApplyResources(this.groupBox_FileSplit_FileRange, "groupBox_FileSplit_FileRange");
            this.groupBox_FileSplit_FileRange.Name = "groupBox_FileSplit_FileRange";
            this.groupBox_FileSplit_FileRange.TabStop = false;
            // 
            // numericUpDown_FileSplit_FileRange_EndPosition
            // 
            resources.ApplyResources(this.numericUpDown_FileSplit_FileRange_EndPosition, "numericUpDown_FileSplit_FileRange_EndPosition");
            this.numericUpDown_FileSplit_FileRange_EndPosition.Hexadecimal = true;
            this.numericUpDown_FileSplit_FileRange_EndPosition.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDown_FileSplit_FileRange_EndPosition.Name = "numericUpDown_FileSplit_FileRange_EndPosition";
            // 
            // numericUpDown_FileSplit_FileRange_StartPosition
            // 
            resources.ApplyResources(this.numericUpDown_FileSplit_FileRange_StartPosition, "numericUpDown_FileSplit_FileRange_StartPosition");
            this.numericUpDown_FileSplit_FileRange_StartPosition.Hexadecimal = true;
            this.numericUpDown_FileSplit_FileRange_StartPosition.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDown_FileSplit_FileRange_StartPosition.Name = "numericUpDown_FileSplit_FileRange_StartPosition";
            // 
            // label_FileSplit_FileRangeEndPosition
            // 
            resources.ApplyResources(this.label_FileSplit_FileRangeEndPosition, "label_FileSplit_FileRangeEndPosition");
            this.label_FileSplit_FileRangeEndPosition.Name = "label_FileSplit_FileRangeEndPosition";
            // 
            // label_FileSplit_FileRangeStartPosition
            // 
            resources.ApplyResources(this.label_FileSplit_FileRangeStartPosition, "label_FileSplit_FileRangeStartPosition");
            this.label_FileSplit_FileRangeStartPosition.Name = "label_FileSplit_FileRangeStartPosition";
            // 
            // groupBox_FileSplit_SaveFile
            // 
            this.groupBox_FileSplit_SaveFile.Controls.Add(this.label_FileSplit_SaveFileSavedFolder);
            this.groupBox_FileSplit_SaveFile.Controls.Add(this.textBox_FileSplit_SaveFile_SavePath);
            this.groupBox_FileSplit_SaveFile.Controls.Add(this.button_FileSplit_SaveFile_SelectPath);
            resources.ApplyResources(this.groupBox_FileSplit_SaveFile, "groupBox_FileSplit_SaveFile");
            this.groupBox_FileSplit_SaveFile.Name = "groupBox_FileSplit_SaveFile";
            this.groupBox_FileSplit_SaveFile.TabStop = false;
            // 
            // label_FileSplit_SaveFileSavedFolder
            // 
            resources.ApplyResources(this.label_FileSplit_SaveFileSavedFolder, "label_FileSplit_SaveFileSavedFolder");
            this.label_FileSplit_SaveFileSavedFolder.Name = "label_FileSplit_SaveFileSavedFolder";
            // 
            // textBox_FileSplit_SaveFile_SavePath
            // 
            resources.ApplyResources(this.textBox_FileSplit_SaveFile_SavePath, "textBox_FileSplit_SaveFile_SavePath");
            this.textBox_FileSplit_SaveFile_SavePath.Name = "textBox_FileSplit_SaveFile_SavePath";
            // 
            // button_FileSplit_SaveFile_SelectPath
            // 
            resources.ApplyResources(this.button_FileSplit_SaveFile_SelectPath, "button_FileSplit_SaveFile_SelectPath");
            this.button_FileSplit_SaveFile_SelectPath.Name = "button_FileSplit_SaveFile_SelectPath";
            this.button_FileSplit_SaveFile_SelectPath.UseVisualStyleBackColor = true;
            this.button_FileSplit_SaveFile_SelectPath.Click += new System.EventHandler(this.button_FileSplit_SelectPath_Click);
            // 
            // richTextBox_FileSplit
            // 
            this.richTextBox_FileSplit.DetectUrls = false;
            resources.ApplyResources(this.richTextBox_FileSplit, "richTextBox_FileSplit");
            this.richTextBox_FileSplit.Name = "richTextBox_FileSplit";
            this.richTextBox_FileSplit.ReadOnly = true;
            // 
            // contextMenuStrip_Tool
            // 
            this.contextMenuStrip_Tool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.clearToolStripMenuItem,
            this.toolStripSeparator1,
            this.sendToolStripMenuItem,
            this.getToolStripMenuItem,
            this.toolStripSeparator2,
            this.selectToolStripMenuItem,
            this.toolStripSeparator3,
            this.initializedToolStripMenuItem,
            this.calculateToolStripMenuItem,
            this.createToolStripMenuItem,
            this.splitToolStripMenuItem,
            this.toolStripSeparator4,
            this.restoreToDefaultToolStripMenuItem,
            this.restoreDisplayToDefaultToolStripMenuItem});
            this.contextMenuStrip_Tool.Name = "contextMenuStrip_AtmelDownload";
            resources.ApplyResources(this.contextMenuStrip_Tool, "contextMenuStrip_Tool");
            this.contextMenuStrip_Tool.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Tool_Opening);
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
            // sendToolStripMenuItem
            // 
            this.sendToolStripMenuItem.Name = "sendToolStripMenuItem";
            resources.ApplyResources(this.sendToolStripMenuItem, "sendToolStripMenuItem");
            this.sendToolStripMenuItem.Click += new System.EventHandler(this.sendToolStripMenuItem_Click);
            // 
            // getToolStripMenuItem
            // 
            this.getToolStripMenuItem.Name = "getToolStripMenuItem";
            resources.ApplyResources(this.getToolStripMenuItem, "getToolStripMenuItem");
            this.getToolStripMenuItem.Click += new System.EventHandler(this.getToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // selectToolStripMenuItem
            // 
            this.selectToolStripMenuItem.Name = "selectToolStripMenuItem";
            resources.ApplyResources(this.selectToolStripMenuItem, "selectToolStripMenuItem");
            this.selectToolStripMenuItem.Click += new System.EventHandler(this.selectToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // initializedToolStripMenuItem
            // 
            this.initializedToolStripMenuItem.Name = "initializedToolStripMenuItem";
            resources.ApplyResources(this.initializedToolStripMenuItem, "initializedToolStripMenuItem");
            this.initializedToolStripMenuItem.Click += new System.EventHandler(this.initializedToolStripMenuItem_Click);
            // 
            // calculateToolStripMenuItem
            // 
            this.calculateToolStripMenuItem.Name = "calculateToolStripMenuItem";
            resources.ApplyResources(this.calculateToolStripMenuItem, "calculateToolStripMenuItem");
            this.calculateToolStripMenuItem.Click += new System.EventHandler(this.calculateToolStripMenuItem_Click);
            // 
            // createToolStripMenuItem
            // 
            this.createToolStripMenuItem.Name = "createToolStripMenuItem";
            resources.ApplyResources(this.createToolStripMenuItem, "createToolStripMenuItem");
            this.createToolStripMenuItem.Click += new System.EventHandler(this.createToolStripMenuItem_Click);
            // 
            // splitToolStripMenuItem
            // 
            this.splitToolStripMenuItem.Name = "splitToolStripMenuItem";
            resources.ApplyResources(this.splitToolStripMenuItem, "splitToolStripMenuItem");
            this.splitToolStripMenuItem.Click += new System.EventHandler(this.splitToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // restoreToDefaultToolStripMenuItem
            // 
            this.restoreToDefaultToolStripMenuItem.Name = "restoreToDefaultToolStripMenuItem";
            resources.ApplyResources(this.restoreToDefaultToolStripMenuItem, "restoreToDefaultToolStripMenuItem");
            this.restoreToDefaultToolStripMenuItem.Click += new System.EventHandler(this.restoreToDefaultToolStripMenuItem_Click);
            // 
            // restoreDisplayToDefaultToolStripMenuItem
            // 
            this.restoreDisplayToDefaultToolStripMenuItem.Name = "restoreDisplayToDefaultToolStripMenuItem";
            resources.ApplyResources(this.restoreDisplayToDefaultToolStripMenuItem, "restoreDisplayToDefaultToolStripMenuItem");
            this.restoreDisplayToDefaultToolStripMenuItem.Click += new System.EventHandler(this.restoreDisplayToDefaultToolStripMenuItem_Click);
            // 
            // splitContainer_EEPROM
            // 
            resources.ApplyResources(this.splitContainer_EEPROM, "splitContainer_EEPROM");
            this.splitContainer_EEPROM.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer_EEPROM.Name = "splitContainer_EEPROM";
            // 
            // splitContainer_EEPROM.Panel1
            // 
            this.splitContainer_EEPROM.Panel1.BackColor = System.Drawing.Color.SkyBlue;
            this.splitContainer_EEPROM.Panel1.Controls.Add(this.button_EEPROM_Delete);
            this.splitContainer_EEPROM.Panel1.Controls.Add(this.button_EEPROM_Add);
            this.splitContainer_EEPROM.Panel1.Controls.Add(this.button_EEPROM_Send);
            // 
            // splitContainer_EEPROM.Panel2
            // 
            this.splitContainer_EEPROM.Panel2.Controls.Add(this.tableLayoutPanel_EEPROM);
            // 
            // button_EEPROM_Delete
            // 
            resources.ApplyResources(this.button_EEPROM_Delete, "button_EEPROM_Delete");
            this.button_EEPROM_Delete.Name = "button_EEPROM_Delete";
            this.button_EEPROM_Delete.UseVisualStyleBackColor = true;
            this.button_EEPROM_Delete.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // button_EEPROM_Add
            // 
            resources.ApplyResources(this.button_EEPROM_Add, "button_EEPROM_Add");
            this.button_EEPROM_Add.Name = "button_EEPROM_Add";
            this.button_EEPROM_Add.UseVisualStyleBackColor = true;
            this.button_EEPROM_Add.Click += new System.EventHandler(this.addToolStripMenuItem_Click);
            // 
            // button_EEPROM_Send
            // 
            resources.ApplyResources(this.button_EEPROM_Send, "button_EEPROM_Send");
            this.button_EEPROM_Send.Name = "button_EEPROM_Send";
            this.button_EEPROM_Send.UseVisualStyleBackColor = true;
            this.button_EEPROM_Send.Click += new System.EventHandler(this.button_EEPROM_Send_Click);
            // 
            // tableLayoutPanel_EEPROM
            // 
            resources.ApplyResources(this.tableLayoutPanel_EEPROM, "tableLayoutPanel_EEPROM");
            this.tableLayoutPanel_EEPROM.Controls.Add(this.groupBox_EEPROM_Select, 0, 0);
            this.tableLayoutPanel_EEPROM.Controls.Add(this.groupBox_EEPROM_ResetDefault, 0, 1);
            this.tableLayoutPanel_EEPROM.Controls.Add(this.groupBox_EEPROM_Getting, 0, 2);
            this.tableLayoutPanel_EEPROM.Controls.Add(this.groupBox_EEPROM_Setting, 0, 3);
            this.tableLayoutPanel_EEPROM.Name = "tableLayoutPanel_EEPROM";
            // 
            // groupBox_EEPROM_Select
            // 
            resources.ApplyResources(this.groupBox_EEPROM_Select, "groupBox_EEPROM_Select");
            this.groupBox_EEPROM_Select.Controls.Add(this.radioButton_Default);
            this.groupBox_EEPROM_Select.Controls.Add(this.radioButton_Setting);
            this.groupBox_EEPROM_Select.Controls.Add(this.radioButton_Getting);
            this.groupBox_EEPROM_Select.Name = "groupBox_EEPROM_Select";
            this.groupBox_EEPROM_Select.TabStop = false;
            // 
            // radioButton_Default
            // 
            resources.ApplyResources(this.radioButton_Default, "radioButton_Default");
            this.radioButton_Default.Checked = true;
            this.radioButton_Default.Name = "radioButton_Default";
            this.radioButton_Default.TabStop = true;
            this.radioButton_Default.UseVisualStyleBackColor = true;
            this.radioButton_Default.CheckedChanged += new System.EventHandler(this.radioButton_Default_CheckedChanged);
            // 
            // radioButton_Setting
            // 
            resources.ApplyResources(this.radioButton_Setting, "radioButton_Setting");
            this.radioButton_Setting.Name = "radioButton_Setting";
            this.radioButton_Setting.TabStop = true;
            this.radioButton_Setting.UseVisualStyleBackColor = true;
            this.radioButton_Setting.CheckedChanged += new System.EventHandler(this.radioButton_Default_CheckedChanged);
            // 
            // radioButton_Getting
            // 
            resources.ApplyResources(this.radioButton_Getting, "radioButton_Getting");
            this.radioButton_Getting.Name = "radioButton_Getting";
            this.radioButton_Getting.TabStop = true;
            this.radioButton_Getting.UseVisualStyleBackColor = true;
            this.radioButton_Getting.CheckedChanged += new System.EventHandler(this.radioButton_Default_CheckedChanged);
            // 
            // groupBox_EEPROM_ResetDefault
            // 
            this.groupBox_EEPROM_ResetDefault.Controls.Add(this.radioButton_Reset_ED);
            this.groupBox_EEPROM_ResetDefault.Controls.Add(this.radioButton_Reset_FD);
            resources.ApplyResources(this.groupBox_EEPROM_ResetDefault, "groupBox_EEPROM_ResetDefault");
            this.groupBox_EEPROM_ResetDefault.Name = "groupBox_EEPROM_ResetDefault";
            this.groupBox_EEPROM_ResetDefault.TabStop = false;
            // 
            // radioButton_Reset_ED
            // 
            resources.ApplyResources(this.radioButton_Reset_ED, "radioButton_Reset_ED");
            this.radioButton_Reset_ED.Name = "radioButton_Reset_ED";
            this.radioButton_Reset_ED.TabStop = true;
            this.radioButton_Reset_ED.UseVisualStyleBackColor = true;
            // 
            // radioButton_Reset_FD
            // 
            resources.ApplyResources(this.radioButton_Reset_FD, "radioButton_Reset_FD");
            this.radioButton_Reset_FD.Name = "radioButton_Reset_FD";
            this.radioButton_Reset_FD.TabStop = true;
            this.radioButton_Reset_FD.UseVisualStyleBackColor = true;
            // 
            // groupBox_EEPROM_Getting
            // 
            this.groupBox_EEPROM_Getting.Controls.Add(this.radioButton_Getting_EFP);
            this.groupBox_EEPROM_Getting.Controls.Add(this.button_EEPROM_Select);
            this.groupBox_EEPROM_Getting.Controls.Add(this.radioButton_Getting_AE);
            this.groupBox_EEPROM_Getting.Controls.Add(this.radioButton_Getting_ED);
            this.groupBox_EEPROM_Getting.Controls.Add(this.textBox_EEPROM_SavePath);
            resources.ApplyResources(this.groupBox_EEPROM_Getting, "groupBox_EEPROM_Getting");
            this.groupBox_EEPROM_Getting.Name = "groupBox_EEPROM_Getting";
            this.groupBox_EEPROM_Getting.TabStop = false;
            // 
            // radioButton_Getting_EFP
            // 
            resources.ApplyResources(this.radioButton_Getting_EFP, "radioButton_Getting_EFP");
            this.radioButton_Getting_EFP.Name = "radioButton_Getting_EFP";
            this.radioButton_Getting_EFP.TabStop = true;
            this.radioButton_Getting_EFP.UseVisualStyleBackColor = true;
            // 
            // button_EEPROM_Select
            // 
            resources.ApplyResources(this.button_EEPROM_Select, "button_EEPROM_Select");
            this.button_EEPROM_Select.Name = "button_EEPROM_Select";
            this.button_EEPROM_Select.UseVisualStyleBackColor = true;
            this.button_EEPROM_Select.Click += new System.EventHandler(this.button_EEPROM_Select_Click);
            // 
            // radioButton_Getting_AE
            // 
            resources.ApplyResources(this.radioButton_Getting_AE, "radioButton_Getting_AE");
            this.radioButton_Getting_AE.Name = "radioButton_Getting_AE";
            this.radioButton_Getting_AE.TabStop = true;
            this.radioButton_Getting_AE.UseVisualStyleBackColor = true;
            // 
            // radioButton_Getting_ED
            // 
            resources.ApplyResources(this.radioButton_Getting_ED, "radioButton_Getting_ED");
            this.radioButton_Getting_ED.Name = "radioButton_Getting_ED";
            this.radioButton_Getting_ED.TabStop = true;
            this.radioButton_Getting_ED.UseVisualStyleBackColor = true;
            // 
            // textBox_EEPROM_SavePath
            // 
            resources.ApplyResources(this.textBox_EEPROM_SavePath, "textBox_EEPROM_SavePath");
            this.textBox_EEPROM_SavePath.Name = "textBox_EEPROM_SavePath";
            // 
            // groupBox_EEPROM_Setting
            // 
            this.groupBox_EEPROM_Setting.Controls.Add(this.radioButton_Setting_EFP);
            this.groupBox_EEPROM_Setting.Controls.Add(this.radioButton_Setting_Erase);
            this.groupBox_EEPROM_Setting.Controls.Add(this.listView_EEPROM);
            this.groupBox_EEPROM_Setting.Controls.Add(this.radioButton_Setting_AE);
            this.groupBox_EEPROM_Setting.Controls.Add(this.radioButton_Setting_ED);
            resources.ApplyResources(this.groupBox_EEPROM_Setting, "groupBox_EEPROM_Setting");
            this.groupBox_EEPROM_Setting.Name = "groupBox_EEPROM_Setting";
            this.groupBox_EEPROM_Setting.TabStop = false;
            // 
            // radioButton_Setting_EFP
            // 
            resources.ApplyResources(this.radioButton_Setting_EFP, "radioButton_Setting_EFP");
            this.radioButton_Setting_EFP.Name = "radioButton_Setting_EFP";
            this.radioButton_Setting_EFP.TabStop = true;
            this.radioButton_Setting_EFP.UseVisualStyleBackColor = true;
            // 
            // radioButton_Setting_Erase
            // 
            resources.ApplyResources(this.radioButton_Setting_Erase, "radioButton_Setting_Erase");
            this.radioButton_Setting_Erase.Name = "radioButton_Setting_Erase";
            this.radioButton_Setting_Erase.TabStop = true;
            this.radioButton_Setting_Erase.UseVisualStyleBackColor = true;
            // 
            // listView_EEPROM
            // 
            this.listView_EEPROM.AllowDrop = true;
            resources.ApplyResources(this.listView_EEPROM, "listView_EEPROM");
            this.listView_EEPROM.CheckBoxes = true;
            this.listView_EEPROM.FullRowSelect = true;
            this.listView_EEPROM.HideSelection = false;
            this.listView_EEPROM.Name = "listView_EEPROM";
            this.listView_EEPROM.ShowItemToolTips = true;
            this.listView_EEPROM.UseCompatibleStateImageBehavior = false;
            this.listView_EEPROM.View = System.Windows.Forms.View.Details;
            this.listView_EEPROM.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listView_ItemChecked);
            this.listView_EEPROM.DragDrop += new System.Windows.Forms.DragEventHandler(this.listView_DragDrop);
            this.listView_EEPROM.DragEnter += new System.Windows.Forms.DragEventHandler(this.listView_DragEnter);
            // 
            // radioButton_Setting_AE
            // 
            resources.ApplyResources(this.radioButton_Setting_AE, "radioButton_Setting_AE");
            this.radioButton_Setting_AE.Name = "radioButton_Setting_AE";
            this.radioButton_Setting_AE.TabStop = true;
            this.radioButton_Setting_AE.UseVisualStyleBackColor = true;
            // 
            // radioButton_Setting_ED
            // 
            resources.ApplyResources(this.radioButton_Setting_ED, "radioButton_Setting_ED");
            this.radioButton_Setting_ED.Name = "radioButton_Setting_ED";
            this.radioButton_Setting_ED.TabStop = true;
            this.radioButton_Setting_ED.UseVisualStyleBackColor = true;
            // 
            // tabControl_InternalTool
            // 
            this.tabControl_InternalTool.ContextMenuStrip = this.contextMenuStrip_Tool;
            this.tabControl_InternalTool.Controls.Add(this.tabPage_EEPROM);
            this.tabControl_InternalTool.Controls.Add(this.tabPage_Storage);
            this.tabControl_InternalTool.Controls.Add(this.tabPage_Analyze);
            this.tabControl_InternalTool.Controls.Add(this.tabPage_HardwareInfo);
            this.tabControl_InternalTool.Controls.Add(this.tabPage_SNMP);
            this.tabControl_InternalTool.Controls.Add(this.tabPage_Checksum);
            this.tabControl_InternalTool.Controls.Add(this.tabPage_Authentication);
            this.tabControl_InternalTool.Controls.Add(this.tabPage_FileSplit);
            resources.ApplyResources(this.tabControl_InternalTool, "tabControl_InternalTool");
            this.tabControl_InternalTool.Name = "tabControl_InternalTool";
            this.tabControl_InternalTool.SelectedIndex = 0;
            // 
            // tabPage_EEPROM
            // 
            this.tabPage_EEPROM.Controls.Add(this.splitContainer_EEPROM);
            resources.ApplyResources(this.tabPage_EEPROM, "tabPage_EEPROM");
            this.tabPage_EEPROM.Name = "tabPage_EEPROM";
            this.tabPage_EEPROM.UseVisualStyleBackColor = true;
            // 
            // tabPage_Storage
            // 
            this.tabPage_Storage.Controls.Add(this.splitContainer_Storage);
            resources.ApplyResources(this.tabPage_Storage, "tabPage_Storage");
            this.tabPage_Storage.Name = "tabPage_Storage";
            this.tabPage_Storage.UseVisualStyleBackColor = true;
            // 
            // tabPage_Analyze
            // 
            this.tabPage_Analyze.Controls.Add(this.splitContainer_Analyze);
            resources.ApplyResources(this.tabPage_Analyze, "tabPage_Analyze");
            this.tabPage_Analyze.Name = "tabPage_Analyze";
            this.tabPage_Analyze.UseVisualStyleBackColor = true;
            // 
            // tabPage_HardwareInfo
            // 
            this.tabPage_HardwareInfo.Controls.Add(this.splitContainer_HardwareInfo);
            resources.ApplyResources(this.tabPage_HardwareInfo, "tabPage_HardwareInfo");
            this.tabPage_HardwareInfo.Name = "tabPage_HardwareInfo";
            this.tabPage_HardwareInfo.UseVisualStyleBackColor = true;
            // 
            // tabPage_SNMP
            // 
            this.tabPage_SNMP.Controls.Add(this.splitContainer_SNMP);
            resources.ApplyResources(this.tabPage_SNMP, "tabPage_SNMP");
            this.tabPage_SNMP.Name = "tabPage_SNMP";
            this.tabPage_SNMP.UseVisualStyleBackColor = true;
            // 
            // tabPage_Checksum
            // 
            this.tabPage_Checksum.Controls.Add(this.splitContainer_Checksum);
            resources.ApplyResources(this.tabPage_Checksum, "tabPage_Checksum");
            this.tabPage_Checksum.Name = "tabPage_Checksum";
            this.tabPage_Checksum.UseVisualStyleBackColor = true;
            // 
            // tabPage_Authentication
            // 
            this.tabPage_Authentication.Controls.Add(this.splitContainer_Authentication);
            resources.ApplyResources(this.tabPage_Authentication, "tabPage_Authentication");
            this.tabPage_Authentication.Name = "tabPage_Authentication";
            this.tabPage_Authentication.UseVisualStyleBackColor = true;
            // 
            // tabPage_FileSplit
            // 
            this.tabPage_FileSplit.Controls.Add(this.splitContainer_FileSplit);
            resources.ApplyResources(this.tabPage_FileSplit, "tabPage_FileSplit");
            this.tabPage_FileSplit.Name = "tabPage_FileSplit";
            this.tabPage_FileSplit.UseVisualStyleBackColor = true;
            // 
            // PageInternalTool
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl_InternalTool);
            this.Name = "PageInternalTool";
            this.Load += new System.EventHandler(this.PageInternalTool_Load);

            this.splitContainer_HardwareInfo.Panel1.ResumeLayout(false);
            this.splitContainer_HardwareInfo.Panel2.ResumeLayout(false);
            this.splitContainer_HardwareInfo.ResumeLayout(false);

            this.groupBox_HardwareInfo_Product.ResumeLayout(false);
            this.groupBox_HardwareInfo_Product.PerformLayout();

            this.groupBox_HardwareInfo_USB.ResumeLayout(false);
            this.groupBox_HardwareInfo_USB.PerformLayout();

            this.groupBox_HardwareInfo_LAN.ResumeLayout(false);
            this.groupBox_HardwareInfo_LAN.PerformLayout();

            this.splitContainer_SNMP.Panel1.ResumeLayout(false);
            this.splitContainer_SNMP.Panel2.ResumeLayout(false);
            this.splitContainer_SNMP.ResumeLayout(false);

            this.groupBox_SNMP_GeneralServicePerson.ResumeLayout(false);
            this.groupBox_SNMP_GeneralServicePerson.PerformLayout();

            this.groupBox_SNMP_GeneralCurrentOperator.ResumeLayout(false);
            this.groupBox_SNMP_GeneralCurrentOperator.PerformLayout();

            this.groupBox_SNMP_Location.ResumeLayout(false);
            this.groupBox_SNMP_Location.PerformLayout();

            this.groupBox_SNMP_Name.ResumeLayout(false);
            this.groupBox_SNMP_Name.PerformLayout();

            this.groupBox_SNMP_Contact.ResumeLayout(false);
            this.groupBox_SNMP_Contact.PerformLayout();

            this.splitContainer_Checksum.Panel1.ResumeLayout(false);
            this.splitContainer_Checksum.Panel2.ResumeLayout(false);
            this.splitContainer_Checksum.ResumeLayout(false);

            this.groupBox_Checksum_Checksum.ResumeLayout(false);
            this.groupBox_Checksum_Checksum.PerformLayout();

            this.groupBox_Checksum_File.ResumeLayout(false);
            this.groupBox_Checksum_File.PerformLayout();

            this.splitContainer_Authentication.Panel1.ResumeLayout(false);
            this.splitContainer_Authentication.Panel2.ResumeLayout(false);
            this.splitContainer_Authentication.ResumeLayout(false);

            this.groupBox_Authentication_Product.ResumeLayout(false);
            this.groupBox_Authentication_Product.PerformLayout();

            this.splitContainer_Storage.Panel1.ResumeLayout(false);
            this.splitContainer_Storage.Panel2.ResumeLayout(false);
            this.splitContainer_Storage.ResumeLayout(false);

            this.groupBox_Storage_Write.ResumeLayout(false);
            this.groupBox_Storage_Write.PerformLayout();

            this.groupBox_Storage_Read.ResumeLayout(false);
            this.groupBox_Storage_Read.PerformLayout();
            this.groupBox_Storage_Condition.ResumeLayout(false);
            this.groupBox_Storage_Condition.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Storage_Size)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Storage_StartAddress)).EndInit();
            this.groupBox_Storage_Storage.ResumeLayout(false);
            this.groupBox_Storage_Storage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Storage_BlockSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Storage_TotalSize)).EndInit();

            this.splitContainer_Analyze.Panel1.ResumeLayout(false);
            this.splitContainer_Analyze.Panel2.ResumeLayout(false);
            this.splitContainer_Analyze.ResumeLayout(false);

            this.splitContainer_Analyze_RightLeft.Panel1.ResumeLayout(false);
            this.splitContainer_Analyze_RightLeft.Panel2.ResumeLayout(false);
            this.splitContainer_Analyze_RightLeft.ResumeLayout(false);

            this.splitContainer_FileSplit.Panel1.ResumeLayout(false);
            this.splitContainer_FileSplit.Panel2.ResumeLayout(false);
            this.splitContainer_FileSplit.ResumeLayout(false);

            this.splitContainer_FileSplit_RightLeft.Panel1.ResumeLayout(false);
            this.splitContainer_FileSplit_RightLeft.Panel2.ResumeLayout(false);
            this.splitContainer_FileSplit_RightLeft.ResumeLayout(false);
            this.tableLayoutPanel_FileSplit.ResumeLayout(false);
            this.groupBox_FileSplit_Function.ResumeLayout(false);
            this.groupBox_FileSplit_Function.PerformLayout();
            this.groupBox_FileSplit_SplitString.ResumeLayout(false);
            this.groupBox_FileSplit_SplitString.PerformLayout();
            this.groupBox_FileSplit_FileRange.ResumeLayout(false);
            this.groupBox_FileSplit_FileRange.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FileSplit_FileRange_EndPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FileSplit_FileRange_StartPosition)).EndInit();
            this.groupBox_FileSplit_SaveFile.ResumeLayout(false);
            this.groupBox_FileSplit_SaveFile.PerformLayout();
            this.contextMenuStrip_Tool.ResumeLayout(false);

            this.splitContainer_EEPROM.Panel1.ResumeLayout(false);
            this.splitContainer_EEPROM.Panel2.ResumeLayout(false);
            this.splitContainer_EEPROM.ResumeLayout(false);

            this.tableLayoutPanel_EEPROM.ResumeLayout(false);
            this.groupBox_EEPROM_Select.ResumeLayout(false);
            this.groupBox_EEPROM_Select.PerformLayout();
            this.groupBox_EEPROM_ResetDefault.ResumeLayout(false);
            this.groupBox_EEPROM_ResetDefault.PerformLayout();
            this.groupBox_EEPROM_Getting.ResumeLayout(false);
            this.groupBox_EEPROM_Getting.PerformLayout();
            this.groupBox_EEPROM_Setting.ResumeLayout(false);
            this.groupBox_EEPROM_Setting.PerformLayout();

            this.tabControl_InternalTool.ResumeLayout(false);
            this.tabPage_EEPROM.ResumeLayout(false);
            this.tabPage_Storage.ResumeLayout(false);
            this.tabPage_Analyze.ResumeLayout(false);
            this.tabPage_HardwareInfo.ResumeLayout(false);
            this.tabPage_SNMP.ResumeLayout(false);
            this.tabPage_Checksum.ResumeLayout(false);
            this.tabPage_Authentication.ResumeLayout(false);
            this.tabPage_FileSplit.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button button_HardwareInfo_Get;
        private System.Windows.Forms.Button button_HardwareInfo_Send;
        private System.Windows.Forms.GroupBox groupBox_HardwareInfo_Product;
        private System.Windows.Forms.TextBox textBox_HardwareInfo_ProductSerialNumber;
        private System.Windows.Forms.Label label_HardwareInfo_ProductSerialNumber;
        private System.Windows.Forms.GroupBox groupBox_HardwareInfo_USB;
        private System.Windows.Forms.TextBox textBox_HardwareInfo_USBSerialNumber;
        private System.Windows.Forms.Label label_HardwareInfo_USBSerialNumber;
        private System.Windows.Forms.GroupBox groupBox_HardwareInfo_LAN;
        private TestFlexFieldControl.MACAddressControl macAddressControl;
        private System.Windows.Forms.Label label_HardwareInfo_MACAddress;
        private System.Windows.Forms.Button button_SNMP_Send;
        private System.Windows.Forms.GroupBox groupBox_SNMP_GeneralServicePerson;
        private System.Windows.Forms.TextBox textBox_SNMP_GeneralServicePerson;
        private System.Windows.Forms.GroupBox groupBox_SNMP_GeneralCurrentOperator;
        private System.Windows.Forms.TextBox textBox_SNMP_GeneralCurrentOperator;
        private System.Windows.Forms.GroupBox groupBox_SNMP_Location;
        private System.Windows.Forms.TextBox textBox_SNMP_Location;
        private System.Windows.Forms.GroupBox groupBox_SNMP_Name;
        private System.Windows.Forms.TextBox textBox_SNMP_Name;
        private System.Windows.Forms.GroupBox groupBox_SNMP_Contact;
        private System.Windows.Forms.TextBox textBox_SNMP_Contact;
        private System.Windows.Forms.Button button_Checksum_Calculate;
        private System.Windows.Forms.GroupBox groupBox_Checksum_Checksum;
        private System.Windows.Forms.TextBox textBox_Checksum_Value;
        private System.Windows.Forms.Label label_Checksum_Value;
        private System.Windows.Forms.GroupBox groupBox_Checksum_File;
        private System.Windows.Forms.Button button_Checksum_FileName;
        private System.Windows.Forms.TextBox textBox_Checksum_FileName;
        private System.Windows.Forms.Label label_Checksum_FileName;
        private System.Windows.Forms.Button button_Authentication_Create;
        private System.Windows.Forms.GroupBox groupBox_Authentication_Product;
        private System.Windows.Forms.TextBox textBox_Authentication_ProductSerialNumber;
        private System.Windows.Forms.Label label_Authentication_ProductSerialNumber;
        private System.Windows.Forms.Button button_Storage_Send;
        private System.Windows.Forms.GroupBox groupBox_Storage_Write;
        private System.Windows.Forms.Label label_Storage_WriteSavedFolder;
        private System.Windows.Forms.Button button_Storage_Write;
        private System.Windows.Forms.GroupBox groupBox_Storage_Read;
        private System.Windows.Forms.Label label_Storage_ReadSavedFolder;
        private System.Windows.Forms.Button button_Storage_Read;
        private System.Windows.Forms.GroupBox groupBox_Storage_Condition;
        private System.Windows.Forms.Label label_Storage_Size_Unit;
        private System.Windows.Forms.Label label_Storage_Function;
        private System.Windows.Forms.Label label_Storage_Size;
        private System.Windows.Forms.Label label_Storage_StartAddress;
        private System.Windows.Forms.GroupBox groupBox_Storage_Storage;
        private System.Windows.Forms.Label label_Storage_BlockSize_Unit;
        private System.Windows.Forms.Label label_Storage_TotalSize_Unit;
        private System.Windows.Forms.Label label_Storage_Number_System;
        private System.Windows.Forms.Label label_Storage_BlockSize;
        private System.Windows.Forms.Label label_Storage_TotalSize;
        private System.Windows.Forms.Label label_Storage_Type;
        private System.Windows.Forms.Button button_Analyze_Select;
        private System.Windows.Forms.SplitContainer splitContainer_Analyze_RightLeft;
        private System.Windows.Forms.ListView listView_Analyze;
        private System.Windows.Forms.RichTextBox richTextBox_Analyze;
        private System.Windows.Forms.Button button_FileSplit_Split;
        private System.Windows.Forms.Button button_FileSplit_Select;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_FileSplit;
        private System.Windows.Forms.GroupBox groupBox_FileSplit_Function;
        private System.Windows.Forms.RadioButton radioButton_FileSplit_FunctionFileRange;
        private System.Windows.Forms.RadioButton radioButton_FileSplit_FunctionSplitString;
        private System.Windows.Forms.GroupBox groupBox_FileSplit_SplitString;
        private System.Windows.Forms.Label label_FileSplit_SplitString;
        private System.Windows.Forms.CheckBox checkBox_FileSplit_SplitString_Skip;
        private System.Windows.Forms.TextBox textBox_FileSplit_SplitString;
        private System.Windows.Forms.GroupBox groupBox_FileSplit_FileRange;
        private System.Windows.Forms.NumericUpDown numericUpDown_FileSplit_FileRange_EndPosition;
        private System.Windows.Forms.NumericUpDown numericUpDown_FileSplit_FileRange_StartPosition;
        private System.Windows.Forms.Label label_FileSplit_FileRangeEndPosition;
        private System.Windows.Forms.Label label_FileSplit_FileRangeStartPosition;
        private System.Windows.Forms.GroupBox groupBox_FileSplit_SaveFile;
        private System.Windows.Forms.Label label_FileSplit_SaveFileSavedFolder;
        private System.Windows.Forms.TextBox textBox_FileSplit_SaveFile_SavePath;
        private System.Windows.Forms.Button button_FileSplit_SaveFile_SelectPath;
        private System.Windows.Forms.RichTextBox richTextBox_FileSplit;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_Tool;
        private System.Windows.Forms.Button button_EEPROM_Delete;
        private System.Windows.Forms.Button button_EEPROM_Add;
        private System.Windows.Forms.Button button_EEPROM_Send;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_EEPROM;
        private System.Windows.Forms.GroupBox groupBox_EEPROM_Select;
        private System.Windows.Forms.RadioButton radioButton_Default;
        private System.Windows.Forms.RadioButton radioButton_Setting;
        private System.Windows.Forms.RadioButton radioButton_Getting;
        private System.Windows.Forms.GroupBox groupBox_EEPROM_ResetDefault;
        private System.Windows.Forms.RadioButton radioButton_Reset_ED;
        private System.Windows.Forms.RadioButton radioButton_Reset_FD;
        private System.Windows.Forms.GroupBox groupBox_EEPROM_Getting;
        private System.Windows.Forms.RadioButton radioButton_Getting_EFP;
        private System.Windows.Forms.Button button_EEPROM_Select;
        private System.Windows.Forms.RadioButton radioButton_Getting_AE;
        private System.Windows.Forms.RadioButton radioButton_Getting_ED;
        private System.Windows.Forms.TextBox textBox_EEPROM_SavePath;
        private System.Windows.Forms.GroupBox groupBox_EEPROM_Setting;
        private System.Windows.Forms.RadioButton radioButton_Setting_EFP;
        private System.Windows.Forms.RadioButton radioButton_Setting_Erase;
        private System.Windows.Forms.RadioButton radioButton_Setting_AE;
        private System.Windows.Forms.RadioButton radioButton_Setting_ED;
    }
}
