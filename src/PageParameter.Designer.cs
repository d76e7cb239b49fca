namespace Printer_Utility
{
    public partial class PageParameter : PageBase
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageParameter));
            this.tabControl_Parameter = new System.Windows.Forms.TabControl();
            this.tabPage_LANIPV6 = new System.Windows.Forms.TabPage();
            this.splitContainer_LANIPV6 = new System.Windows.Forms.SplitContainer();
            this.tabPage_PPLZGeneral = new System.Windows.Forms.TabPage();
            this.splitContainer_PPLZGeneral = new System.Windows.Forms.SplitContainer();
            this.tabPage_TPCLGeneral = new System.Windows.Forms.TabPage();
            this.splitContainer_TPCLGeneral = new System.Windows.Forms.SplitContainer();
            this.button_LANIPV6_Send = new System.Windows.Forms.Button();
            this.button_LANIPV6_Get = new System.Windows.Forms.Button();
            this.button_PPLZ_General_Send = new System.Windows.Forms.Button();
            this.button_PPLZ_General_Get = new System.Windows.Forms.Button();
            this.button_TPCL_General_Send = new System.Windows.Forms.Button();
            this.button_TPCL_General_Get = new System.Windows.Forms.Button();
            this.label_IPV6_Mode = new System.Windows.Forms.Label();
            this.comboBox_IPV6_Mode = new System.Windows.Forms.ComboBox();
            this.label_IPV6_Address_Type = new System.Windows.Forms.Label();
            this.comboBox_IPV6_Address_Type = new System.Windows.Forms.ComboBox();
            this.label_IPV6_IP_Address = new System.Windows.Forms.Label();
            this.iPv6AddressControl_IP = new TestFlexFieldControl.IPv6AddressControl();
            this.label_IPV6_Interface_ID = new System.Windows.Forms.Label();
            this.iPv6InterfaceIDControl_InterfaceID = new TestFlexFieldControl.IPv6InterfaceIDControl();
            this.label_Current_IP_Address = new System.Windows.Forms.Label();
            this.iPv6AddressControl_Current_IP = new TestFlexFieldControl.IPv6AddressControl();
            this.label_Current_LinkLocal_Address = new System.Windows.Forms.Label();
            this.iPv6AddressControl_Current_LinkLocal = new TestFlexFieldControl.IPv6AddressControl();
            this.label_PPLZ_Sensor_Type = new System.Windows.Forms.Label();
            this.comboBox_PPLZ_Supply_SensorType = new System.Windows.Forms.ComboBox();
            this.label_PPLZ_Print_Method = new System.Windows.Forms.Label();
            this.comboBox_PPLZ_Supply_PrintMethod = new System.Windows.Forms.ComboBox();
            this.label_PPLZ_Feed_Key = new System.Windows.Forms.Label();
            this.comboBox_PPLZ_Control_FeedKey = new System.Windows.Forms.ComboBox();
            this.label_PPLZ_Auto_Head_Check = new System.Windows.Forms.Label();
            this.comboBox_PPLZ_Control_AutoHeadCheck = new System.Windows.Forms.ComboBox();
            this.label_PPLZ_Auto_Calibration = new System.Windows.Forms.Label();
            this.comboBox_PPLZ_Control_AutoCalibration = new System.Windows.Forms.ComboBox();
            this.label_PPLZ_Reprint_After_Error = new System.Windows.Forms.Label();
            this.comboBox_PPLZ_Control_ReprintAfterError = new System.Windows.Forms.ComboBox();
            this.label_PPLZ_Calibration_Mode = new System.Windows.Forms.Label();
            this.comboBox_PPLZ_Control_CalibrationMode = new System.Windows.Forms.ComboBox();
            this.label_PPLZ_Cut_Mode = new System.Windows.Forms.Label();
            this.comboBox_PPLZ_Control_CutMode = new System.Windows.Forms.ComboBox();
            this.checkBox_PPLZ_System_DateTime = new System.Windows.Forms.CheckBox();
            this.label_PPLZ_Date = new System.Windows.Forms.Label();
            this.dateTimePicker_PPLZ_Date = new System.Windows.Forms.DateTimePicker();
            this.label_PPLZ_Time = new System.Windows.Forms.Label();
            this.dateTimePicker_PPLZ_Time = new System.Windows.Forms.DateTimePicker();
            this.groupBox_PPLZ_General_Buzzer = new System.Windows.Forms.GroupBox();
            this.label_PPLZ_Buzzer_Buzzer = new System.Windows.Forms.Label();
            this.comboBox_PPLZ_Buzzer_Buzzer = new System.Windows.Forms.ComboBox();
            this.groupBox_PPLZ_General_LCD = new System.Windows.Forms.GroupBox();
            this.label_PPLZ_LCD_Password = new System.Windows.Forms.Label();
            this.textBox_PPLZ_LCD_Password = new System.Windows.Forms.TextBox();
            this.label_PPLZ_Print_Darkness = new System.Windows.Forms.Label();
            this.numericUpDown_PPLZ_PrintDarkness = new System.Windows.Forms.NumericUpDown();
            this.label_PPLZ_Print_Speed = new System.Windows.Forms.Label();
            this.numericUpDown_PPLZ_PrintSpeed = new System.Windows.Forms.NumericUpDown();
            this.label_PPLZ_Action_Print_Speed_Unit = new System.Windows.Forms.Label();
            this.label_PPLZ_Label_Width = new System.Windows.Forms.Label();
            this.numericUpDown_PPLZ_LabelWidth = new System.Windows.Forms.NumericUpDown();
            this.label_PPLZ_Label_Width_Unit = new System.Windows.Forms.Label();
            this.label_PPLZ_Label_Height = new System.Windows.Forms.Label();
            this.numericUpDown_PPLZ_LabelHeight = new System.Windows.Forms.NumericUpDown();
            this.label_PPLZ_Label_Height_Unit = new System.Windows.Forms.Label();
            this.label_PPLZ_Detect_Label_Height = new System.Windows.Forms.Label();
            this.numericUpDown_PPLZ_DetectLabelHeight = new System.Windows.Forms.NumericUpDown();
            this.label_PPLZ_Detect_Label_Height_Unit = new System.Windows.Forms.Label();
            this.label_PPLZ_X_Coordinate = new System.Windows.Forms.Label();
            this.numericUpDown_PPLZ_Position_X = new System.Windows.Forms.NumericUpDown();
            this.label_PPLZ_Position_X_Unit = new System.Windows.Forms.Label();
            this.label_PPLZ_Y_Coordinate = new System.Windows.Forms.Label();
            this.numericUpDown_PPLZ_Position_Y = new System.Windows.Forms.NumericUpDown();
            this.label_PPLZ_Position_Y_Unit = new System.Windows.Forms.Label();
            this.label_PPLZ_Tear_Off = new System.Windows.Forms.Label();
            this.numericUpDown_PPLZ_TearOff = new System.Windows.Forms.NumericUpDown();
            this.label_PPLZ_TearOff_Unit = new System.Windows.Forms.Label();
            this.label_PPLZ_Cutter = new System.Windows.Forms.Label();
            this.numericUpDown_PPLZ_POS_Cutter = new System.Windows.Forms.NumericUpDown();
            this.label_PPLZ_Cutter_Unit = new System.Windows.Forms.Label();
            this.label_PPLZ_Big_Gap = new System.Windows.Forms.Label();
            this.numericUpDown_PPLZ_BigGap = new System.Windows.Forms.NumericUpDown();
            this.label_PPLZ_BigGap_Unit = new System.Windows.Forms.Label();
            this.label_TPCL_Codepage = new System.Windows.Forms.Label();
            this.comboBox_TPCL_Image_CharCode = new System.Windows.Forms.ComboBox();
            this.label_TPCL_Zero_Font = new System.Windows.Forms.Label();
            this.comboBox_TPCL_Image_ZeroFont = new System.Windows.Forms.ComboBox();
            this.label_TPCL_EURO_Code = new System.Windows.Forms.Label();
            this.numericUpDown_TPCL_Image_EUROCode = new System.Windows.Forms.NumericUpDown();
            this.label_TPCL_MaxiCode_Spec = new System.Windows.Forms.Label();
            this.comboBox_TPCL_Image_MaxiCodeSpec = new System.Windows.Forms.ComboBox();
            this.label_TPCL_Ribbon_Sensor = new System.Windows.Forms.Label();
            this.comboBox_TPCL_Supply_RibbonSensor = new System.Windows.Forms.ComboBox();
            this.label_TPCL_Multiple_Label = new System.Windows.Forms.Label();
            this.comboBox_TPCL_Supply_MultipleLabel = new System.Windows.Forms.ComboBox();
            this.label_TPCL_Feed_Key = new System.Windows.Forms.Label();
            this.comboBox_TPCL_Control_FeedKey = new System.Windows.Forms.ComboBox();
            this.label_TPCL_Auto_Head_Check = new System.Windows.Forms.Label();
            this.comboBox_TPCL_Control_AutoHeadCheck = new System.Windows.Forms.ComboBox();
            this.label_TPCL_Auto_Calibration = new System.Windows.Forms.Label();
            this.comboBox_TPCL_Control_AutoCalibration = new System.Windows.Forms.ComboBox();
            this.label_TPCL_Reprint_After_Error = new System.Windows.Forms.Label();
            this.comboBox_TPCL_Control_ReprintAfterError = new System.Windows.Forms.ComboBox();
            this.label_TPCL_Forward_Feed_Wait = new System.Windows.Forms.Label();
            this.comboBox_TPCL_Action_ForwardFeedWait = new System.Windows.Forms.ComboBox();
            this.label_TPCL_X_Coordinate = new System.Windows.Forms.Label();
            this.numericUpDown_TPCL_Position_X = new System.Windows.Forms.NumericUpDown();
            this.label_mm = new System.Windows.Forms.Label();
            this.label_TPCL_BASIC_Interpreter = new System.Windows.Forms.Label();
            this.comboBox_TPCL_BASIC_Interpreter = new System.Windows.Forms.ComboBox();
            this.label_TPCL_Low_Battery_Check = new System.Windows.Forms.Label();
            this.comboBox_TPCL_RTC_BatteryCheck = new System.Windows.Forms.ComboBox();
            this.label_TPCL_Renewal = new System.Windows.Forms.Label();
            this.comboBox_TPCL_RTC_Renewal = new System.Windows.Forms.ComboBox();
            this.label_TPCL_Control_Code = new System.Windows.Forms.Label();
            this.comboBox_TPCL_Command_ControlCode = new System.Windows.Forms.ComboBox();
            this.label_TPCL_Product_Destination = new System.Windows.Forms.Label();
            this.comboBox_TPCL_Product_Destination = new System.Windows.Forms.ComboBox();
            this.label_TPCL_Product_ProductSerialNumber = new System.Windows.Forms.Label();
            this.textBox_TPCL_Product_ProductSerialNumber = new System.Windows.Forms.TextBox();
            this.tabControl_Parameter.SuspendLayout();
            this.tabPage_LANIPV6.SuspendLayout();
            this.splitContainer_LANIPV6.Panel1.SuspendLayout();
            this.splitContainer_LANIPV6.Panel2.SuspendLayout();
            this.splitContainer_LANIPV6.SuspendLayout();
            this.tabPage_PPLZGeneral.SuspendLayout();
            this.splitContainer_PPLZGeneral.Panel1.SuspendLayout();
            this.splitContainer_PPLZGeneral.Panel2.SuspendLayout();
            this.splitContainer_PPLZGeneral.SuspendLayout();
            this.tabPage_TPCLGeneral.SuspendLayout();
            this.splitContainer_TPCLGeneral.Panel1.SuspendLayout();
            this.splitContainer_TPCLGeneral.Panel2.SuspendLayout();
            this.splitContainer_TPCLGeneral.SuspendLayout();
            this.groupBox_PPLZ_General_Buzzer.SuspendLayout();
            this.groupBox_PPLZ_General_LCD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PPLZ_PrintDarkness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PPLZ_PrintSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PPLZ_LabelWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PPLZ_LabelHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PPLZ_DetectLabelHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PPLZ_Position_X)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PPLZ_Position_Y)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PPLZ_TearOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PPLZ_POS_Cutter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PPLZ_BigGap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TPCL_Image_EUROCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TPCL_Position_X)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl_Parameter
            // 
            this.tabControl_Parameter.Controls.Add(this.tabPage_LANIPV6);
            this.tabControl_Parameter.Controls.Add(this.tabPage_PPLZGeneral);
            this.tabControl_Parameter.Controls.Add(this.tabPage_TPCLGeneral);
            resources.ApplyResources(this.tabControl_Parameter, "tabControl_Parameter");
            this.tabControl_Parameter.SelectedIndex = 0;
            this.tabControl_Parameter.Name = "tabControl_Parameter";
            // 
            // tabPage_LANIPV6
            // 
            this.tabPage_LANIPV6.Controls.Add(this.splitContainer_LANIPV6);
            resources.ApplyResources(this.tabPage_LANIPV6, "tabPage_LANIPV6");
            this.tabPage_LANIPV6.UseVisualStyleBackColor = true;
            this.tabPage_LANIPV6.Name = "tabPage_LANIPV6";
            // 
            // splitContainer_LANIPV6
            // 
            resources.ApplyResources(this.splitContainer_LANIPV6, "splitContainer_LANIPV6");
            this.splitContainer_LANIPV6.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer_LANIPV6.Name = "splitContainer_LANIPV6";
            // 
            // splitContainer_LANIPV6.Panel1
            // 
            this.splitContainer_LANIPV6.Panel1.BackColor = System.Drawing.Color.SkyBlue;
            this.splitContainer_LANIPV6.Panel1.Controls.Add(this.button_LANIPV6_Send);
            this.splitContainer_LANIPV6.Panel1.Controls.Add(this.button_LANIPV6_Get);
            // 
            // splitContainer_LANIPV6.Panel2
            // 
            resources.ApplyResources(this.splitContainer_LANIPV6.Panel2, "splitContainer_LANIPV6.Panel2");
            this.splitContainer_LANIPV6.Panel2.Controls.Add(this.label_IPV6_Mode);
            this.splitContainer_LANIPV6.Panel2.Controls.Add(this.comboBox_IPV6_Mode);
            this.splitContainer_LANIPV6.Panel2.Controls.Add(this.label_IPV6_Address_Type);
            this.splitContainer_LANIPV6.Panel2.Controls.Add(this.comboBox_IPV6_Address_Type);
            this.splitContainer_LANIPV6.Panel2.Controls.Add(this.label_IPV6_IP_Address);
            this.splitContainer_LANIPV6.Panel2.Controls.Add(this.iPv6AddressControl_IP);
            this.splitContainer_LANIPV6.Panel2.Controls.Add(this.label_IPV6_Interface_ID);
            this.splitContainer_LANIPV6.Panel2.Controls.Add(this.iPv6InterfaceIDControl_InterfaceID);
            this.splitContainer_LANIPV6.Panel2.Controls.Add(this.label_Current_IP_Address);
            this.splitContainer_LANIPV6.Panel2.Controls.Add(this.iPv6AddressControl_Current_IP);
            this.splitContainer_LANIPV6.Panel2.Controls.Add(this.label_Current_LinkLocal_Address);
            this.splitContainer_LANIPV6.Panel2.Controls.Add(this.iPv6AddressControl_Current_LinkLocal);
            // 
            // tabPage_PPLZGeneral
            // 
            this.tabPage_PPLZGeneral.Controls.Add(this.splitContainer_PPLZGeneral);
            resources.ApplyResources(this.tabPage_PPLZGeneral, "tabPage_PPLZGeneral");
            this.tabPage_PPLZGeneral.UseVisualStyleBackColor = true;
            this.tabPage_PPLZGeneral.Name = "tabPage_PPLZGeneral";
            // 
            // splitContainer_PPLZGeneral
            // 
            resources.ApplyResources(this.splitContainer_PPLZGeneral, "splitContainer_PPLZGeneral");
            this.splitContainer_PPLZGeneral.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer_PPLZGeneral.Name = "splitContainer_PPLZGeneral";
            // 
            // splitContainer_PPLZGeneral.Panel1
            // 
            this.splitContainer_PPLZGeneral.Panel1.BackColor = System.Drawing.Color.SkyBlue;
            this.splitContainer_PPLZGeneral.Panel1.Controls.Add(this.button_PPLZ_General_Send);
            this.splitContainer_PPLZGeneral.Panel1.Controls.Add(this.button_PPLZ_General_Get);
            // 
            // splitContainer_PPLZGeneral.Panel2
            // 
            resources.ApplyResources(this.splitContainer_PPLZGeneral.Panel2, "splitContainer_PPLZGeneral.Panel2");
            this.splitContainer_PPLZGeneral.Panel2.Controls.Add(this.label_PPLZ_Sensor_Type);
            this.splitContainer_PPLZGeneral.Panel2.Controls.Add(this.comboBox_PPLZ_Supply_SensorType);
            this.splitContainer_PPLZGeneral.Panel2.Controls.Add(this.label_PPLZ_Print_Method);
            this.splitContainer_PPLZGeneral.Panel2.Controls.Add(this.comboBox_PPLZ_Supply_PrintMethod);
            this.splitContainer_PPLZGeneral.Panel2.Controls.Add(this.label_PPLZ_Feed_Key);
            this.splitContainer_PPLZGeneral.Panel2.Controls.Add(this.comboBox_PPLZ_Control_FeedKey);
            this.splitContainer_PPLZGeneral.Panel2.Controls.Add(this.label_PPLZ_Auto_Head_Check);
            this.splitContainer_PPLZGeneral.Panel2.Controls.Add(this.comboBox_PPLZ_Control_AutoHeadCheck);
            this.splitContainer_PPLZGeneral.Panel2.Controls.Add(this.label_PPLZ_Auto_Calibration);
            this.splitContainer_PPLZGeneral.Panel2.Controls.Add(this.comboBox_PPLZ_Control_AutoCalibration);
            this.splitContainer_PPLZGeneral.Panel2.Controls.Add(this.label_PPLZ_Reprint_After_Error);
            this.splitContainer_PPLZGeneral.Panel2.Controls.Add(this.comboBox_PPLZ_Control_ReprintAfterError);
            this.splitContainer_PPLZGeneral.Panel2.Controls.Add(this.label_PPLZ_Calibration_Mode);
            this.splitContainer_PPLZGeneral.Panel2.Controls.Add(this.comboBox_PPLZ_Control_CalibrationMode);
            this.splitContainer_PPLZGeneral.Panel2.Controls.Add(this.label_PPLZ_Cut_Mode);
            this.splitContainer_PPLZGeneral.Panel2.Controls.Add(this.comboBox_PPLZ_Control_CutMode);
            this.splitContainer_PPLZGeneral.Panel2.Controls.Add(this.checkBox_PPLZ_System_DateTime);
            this.splitContainer_PPLZGeneral.Panel2.Controls.Add(this.label_PPLZ_Date);
            this.splitContainer_PPLZGeneral.Panel2.Controls.Add(this.dateTimePicker_PPLZ_Date);
            this.splitContainer_PPLZGeneral.Panel2.Controls.Add(this.label_PPLZ_Time);
            this.splitContainer_PPLZGeneral.Panel2.Controls.Add(this.dateTimePicker_PPLZ_Time);
            this.splitContainer_PPLZGeneral.Panel2.Controls.Add(this.groupBox_PPLZ_General_Buzzer);
            this.splitContainer_PPLZGeneral.Panel2.Controls.Add(this.groupBox_PPLZ_General_LCD);
            this.splitContainer_PPLZGeneral.Panel2.Controls.Add(this.label_PPLZ_Print_Darkness);
            this.splitContainer_PPLZGeneral.Panel2.Controls.Add(this.numericUpDown_PPLZ_PrintDarkness);
            this.splitContainer_PPLZGeneral.Panel2.Controls.Add(this.label_PPLZ_Print_Speed);
            this.splitContainer_PPLZGeneral.Panel2.Controls.Add(this.numericUpDown_PPLZ_PrintSpeed);
            this.splitContainer_PPLZGeneral.Panel2.Controls.Add(this.label_PPLZ_Action_Print_Speed_Unit);
            this.splitContainer_PPLZGeneral.Panel2.Controls.Add(this.label_PPLZ_Label_Width);
            this.splitContainer_PPLZGeneral.Panel2.Controls.Add(this.numericUpDown_PPLZ_LabelWidth);
            this.splitContainer_PPLZGeneral.Panel2.Controls.Add(this.label_PPLZ_Label_Width_Unit);
            this.splitContainer_PPLZGeneral.Panel2.Controls.Add(this.label_PPLZ_Label_Height);
            this.splitContainer_PPLZGeneral.Panel2.Controls.Add(this.numericUpDown_PPLZ_LabelHeight);
            this.splitContainer_PPLZGeneral.Panel2.Controls.Add(this.label_PPLZ_Label_Height_Unit);
            this.splitContainer_PPLZGeneral.Panel2.Controls.Add(this.label_PPLZ_Detect_Label_Height);
            this.splitContainer_PPLZGeneral.Panel2.Controls.Add(this.numericUpDown_PPLZ_DetectLabelHeight);
            this.splitContainer_PPLZGeneral.Panel2.Controls.Add(this.label_PPLZ_Detect_Label_Height_Unit);
            this.splitContainer_PPLZGeneral.Panel2.Controls.Add(this.label_PPLZ_X_Coordinate);
            this.splitContainer_PPLZGeneral.Panel2.Controls.Add(this.numericUpDown_PPLZ_Position_X);
            this.splitContainer_PPLZGeneral.Panel2.Controls.Add(this.label_PPLZ_Position_X_Unit);
            this.splitContainer_PPLZGeneral.Panel2.Controls.Add(this.label_PPLZ_Y_Coordinate);
            this.splitContainer_PPLZGeneral.Panel2.Controls.Add(this.numericUpDown_PPLZ_Position_Y);
            this.splitContainer_PPLZGeneral.Panel2.Controls.Add(this.label_PPLZ_Position_Y_Unit);
            this.splitContainer_PPLZGeneral.Panel2.Controls.Add(this.label_PPLZ_Tear_Off);
            this.splitContainer_PPLZGeneral.Panel2.Controls.Add(this.numericUpDown_PPLZ_TearOff);
            this.splitContainer_PPLZGeneral.Panel2.Controls.Add(this.label_PPLZ_TearOff_Unit);
            this.splitContainer_PPLZGeneral.Panel2.Controls.Add(this.label_PPLZ_Cutter);
            this.splitContainer_PPLZGeneral.Panel2.Controls.Add(this.numericUpDown_PPLZ_POS_Cutter);
            this.splitContainer_PPLZGeneral.Panel2.Controls.Add(this.label_PPLZ_Cutter_Unit);
            this.splitContainer_PPLZGeneral.Panel2.Controls.Add(this.label_PPLZ_Big_Gap);
            this.splitContainer_PPLZGeneral.Panel2.Controls.Add(this.numericUpDown_PPLZ_BigGap);
            this.splitContainer_PPLZGeneral.Panel2.Controls.Add(this.label_PPLZ_BigGap_Unit);
            // 
            // tabPage_TPCLGeneral
            // 
            this.tabPage_TPCLGeneral.Controls.Add(this.splitContainer_TPCLGeneral);
            resources.ApplyResources(this.tabPage_TPCLGeneral, "tabPage_TPCLGeneral");
            this.tabPage_TPCLGeneral.UseVisualStyleBackColor = true;
            this.tabPage_TPCLGeneral.Name = "tabPage_TPCLGeneral";
            // 
            // splitContainer_TPCLGeneral
            // 
            resources.ApplyResources(this.splitContainer_TPCLGeneral, "splitContainer_TPCLGeneral");
            this.splitContainer_TPCLGeneral.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer_TPCLGeneral.Name = "splitContainer_TPCLGeneral";
            // 
            // splitContainer_TPCLGeneral.Panel1
            // 
            this.splitContainer_TPCLGeneral.Panel1.BackColor = System.Drawing.Color.SkyBlue;
            this.splitContainer_TPCLGeneral.Panel1.Controls.Add(this.button_TPCL_General_Send);
            this.splitContainer_TPCLGeneral.Panel1.Controls.Add(this.button_TPCL_General_Get);
            // 
            // splitContainer_TPCLGeneral.Panel2
            // 
            resources.ApplyResources(this.splitContainer_TPCLGeneral.Panel2, "splitContainer_TPCLGeneral.Panel2");
            this.splitContainer_TPCLGeneral.Panel2.Controls.Add(this.label_TPCL_Codepage);
            this.splitContainer_TPCLGeneral.Panel2.Controls.Add(this.comboBox_TPCL_Image_CharCode);
            this.splitContainer_TPCLGeneral.Panel2.Controls.Add(this.label_TPCL_Zero_Font);
            this.splitContainer_TPCLGeneral.Panel2.Controls.Add(this.comboBox_TPCL_Image_ZeroFont);
            this.splitContainer_TPCLGeneral.Panel2.Controls.Add(this.label_TPCL_EURO_Code);
            this.splitContainer_TPCLGeneral.Panel2.Controls.Add(this.numericUpDown_TPCL_Image_EUROCode);
            this.splitContainer_TPCLGeneral.Panel2.Controls.Add(this.label_TPCL_MaxiCode_Spec);
            this.splitContainer_TPCLGeneral.Panel2.Controls.Add(this.comboBox_TPCL_Image_MaxiCodeSpec);
            this.splitContainer_TPCLGeneral.Panel2.Controls.Add(this.label_TPCL_Ribbon_Sensor);
            this.splitContainer_TPCLGeneral.Panel2.Controls.Add(this.comboBox_TPCL_Supply_RibbonSensor);
            this.splitContainer_TPCLGeneral.Panel2.Controls.Add(this.label_TPCL_Multiple_Label);
            this.splitContainer_TPCLGeneral.Panel2.Controls.Add(this.comboBox_TPCL_Supply_MultipleLabel);
            this.splitContainer_TPCLGeneral.Panel2.Controls.Add(this.label_TPCL_Feed_Key);
            this.splitContainer_TPCLGeneral.Panel2.Controls.Add(this.comboBox_TPCL_Control_FeedKey);
            this.splitContainer_TPCLGeneral.Panel2.Controls.Add(this.label_TPCL_Auto_Head_Check);
            this.splitContainer_TPCLGeneral.Panel2.Controls.Add(this.comboBox_TPCL_Control_AutoHeadCheck);
            this.splitContainer_TPCLGeneral.Panel2.Controls.Add(this.label_TPCL_Auto_Calibration);
            this.splitContainer_TPCLGeneral.Panel2.Controls.Add(this.comboBox_TPCL_Control_AutoCalibration);
            this.splitContainer_TPCLGeneral.Panel2.Controls.Add(this.label_TPCL_Reprint_After_Error);
            this.splitContainer_TPCLGeneral.Panel2.Controls.Add(this.comboBox_TPCL_Control_ReprintAfterError);
            this.splitContainer_TPCLGeneral.Panel2.Controls.Add(this.label_TPCL_Forward_Feed_Wait);
            this.splitContainer_TPCLGeneral.Panel2.Controls.Add(this.comboBox_TPCL_Action_ForwardFeedWait);
            this.splitContainer_TPCLGeneral.Panel2.Controls.Add(this.label_TPCL_X_Coordinate);
            this.splitContainer_TPCLGeneral.Panel2.Controls.Add(this.numericUpDown_TPCL_Position_X);
            this.splitContainer_TPCLGeneral.Panel2.Controls.Add(this.label_mm);
            this.splitContainer_TPCLGeneral.Panel2.Controls.Add(this.label_TPCL_BASIC_Interpreter);
            this.splitContainer_TPCLGeneral.Panel2.Controls.Add(this.comboBox_TPCL_BASIC_Interpreter);
            this.splitContainer_TPCLGeneral.Panel2.Controls.Add(this.label_TPCL_Low_Battery_Check);
            this.splitContainer_TPCLGeneral.Panel2.Controls.Add(this.comboBox_TPCL_RTC_BatteryCheck);
            this.splitContainer_TPCLGeneral.Panel2.Controls.Add(this.label_TPCL_Renewal);
            this.splitContainer_TPCLGeneral.Panel2.Controls.Add(this.comboBox_TPCL_RTC_Renewal);
            this.splitContainer_TPCLGeneral.Panel2.Controls.Add(this.label_TPCL_Control_Code);
            this.splitContainer_TPCLGeneral.Panel2.Controls.Add(this.comboBox_TPCL_Command_ControlCode);
            this.splitContainer_TPCLGeneral.Panel2.Controls.Add(this.label_TPCL_Product_Destination);
            this.splitContainer_TPCLGeneral.Panel2.Controls.Add(this.comboBox_TPCL_Product_Destination);
            this.splitContainer_TPCLGeneral.Panel2.Controls.Add(this.label_TPCL_Product_ProductSerialNumber);
            this.splitContainer_TPCLGeneral.Panel2.Controls.Add(this.textBox_TPCL_Product_ProductSerialNumber);
            // 
            // button_LANIPV6_Send
            // 
            resources.ApplyResources(this.button_LANIPV6_Send, "button_LANIPV6_Send");
            this.button_LANIPV6_Send.UseVisualStyleBackColor = true;
            this.button_LANIPV6_Send.Name = "button_LANIPV6_Send";
            this.button_LANIPV6_Send.Click += new System.EventHandler(this.button_LANIPV6_Send_Click);
            // 
            // button_LANIPV6_Get
            // 
            resources.ApplyResources(this.button_LANIPV6_Get, "button_LANIPV6_Get");
            this.button_LANIPV6_Get.UseVisualStyleBackColor = true;
            this.button_LANIPV6_Get.Name = "button_LANIPV6_Get";
            this.button_LANIPV6_Get.Click += new System.EventHandler(this.button_LANIPV6_Get_Click);
            // 
            // button_PPLZ_General_Send
            // 
            resources.ApplyResources(this.button_PPLZ_General_Send, "button_PPLZ_General_Send");
            this.button_PPLZ_General_Send.UseVisualStyleBackColor = true;
            this.button_PPLZ_General_Send.Name = "button_PPLZ_General_Send";
            this.button_PPLZ_General_Send.Click += new System.EventHandler(this.button_PPLZ_General_Send_Click);
            // 
            // button_PPLZ_General_Get
            // 
            resources.ApplyResources(this.button_PPLZ_General_Get, "button_PPLZ_General_Get");
            this.button_PPLZ_General_Get.UseVisualStyleBackColor = true;
            this.button_PPLZ_General_Get.Name = "button_PPLZ_General_Get";
            this.button_PPLZ_General_Get.Click += new System.EventHandler(this.button_PPLZ_General_Get_Click);
            // 
            // button_TPCL_General_Send
            // 
            resources.ApplyResources(this.button_TPCL_General_Send, "button_TPCL_General_Send");
            this.button_TPCL_General_Send.UseVisualStyleBackColor = true;
            this.button_TPCL_General_Send.Name = "button_TPCL_General_Send";
            this.button_TPCL_General_Send.Click += new System.EventHandler(this.button_TPCL_General_Send_Click);
            // 
            // button_TPCL_General_Get
            // 
            resources.ApplyResources(this.button_TPCL_General_Get, "button_TPCL_General_Get");
            this.button_TPCL_General_Get.UseVisualStyleBackColor = true;
            this.button_TPCL_General_Get.Name = "button_TPCL_General_Get";
            this.button_TPCL_General_Get.Click += new System.EventHandler(this.button_TPCL_General_Get_Click);
            // 
            // label_IPV6_Mode
            // 
            resources.ApplyResources(this.label_IPV6_Mode, "label_IPV6_Mode");
            this.label_IPV6_Mode.Name = "label_IPV6_Mode";
            // 
            // comboBox_IPV6_Mode
            // 
            this.comboBox_IPV6_Mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_IPV6_Mode.FormattingEnabled = true;
            this.comboBox_IPV6_Mode.Items.AddRange(new object[] {
            resources.GetString("comboBox_IPV6_Mode.Items"),
            resources.GetString("comboBox_IPV6_Mode.Items1")});
            resources.ApplyResources(this.comboBox_IPV6_Mode, "comboBox_IPV6_Mode");
            this.comboBox_IPV6_Mode.Name = "comboBox_IPV6_Mode";
            // 
            // label_IPV6_Address_Type
            // 
            resources.ApplyResources(this.label_IPV6_Address_Type, "label_IPV6_Address_Type");
            this.label_IPV6_Address_Type.Name = "label_IPV6_Address_Type";
            // 
            // comboBox_IPV6_Address_Type
            // 
            this.comboBox_IPV6_Address_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_IPV6_Address_Type.FormattingEnabled = true;
            this.comboBox_IPV6_Address_Type.Items.AddRange(new object[] {
            resources.GetString("comboBox_IPV6_Address_Type.Items"),
            resources.GetString("comboBox_IPV6_Address_Type.Items1"),
            resources.GetString("comboBox_IPV6_Address_Type.Items2")});
            resources.ApplyResources(this.comboBox_IPV6_Address_Type, "comboBox_IPV6_Address_Type");
            this.comboBox_IPV6_Address_Type.Name = "comboBox_IPV6_Address_Type";
            // 
            // label_IPV6_IP_Address
            // 
            resources.ApplyResources(this.label_IPV6_IP_Address, "label_IPV6_IP_Address");
            this.label_IPV6_IP_Address.Name = "label_IPV6_IP_Address";
            // 
            // iPv6AddressControl_IP
            // 
            resources.ApplyResources(this.iPv6AddressControl_IP, "iPv6AddressControl_IP");
            this.iPv6AddressControl_IP.Name = "iPv6AddressControl_IP";
            // 
            // label_IPV6_Interface_ID
            // 
            resources.ApplyResources(this.label_IPV6_Interface_ID, "label_IPV6_Interface_ID");
            this.label_IPV6_Interface_ID.Name = "label_IPV6_Interface_ID";
            // 
            // iPv6InterfaceIDControl_InterfaceID
            // 
            resources.ApplyResources(this.iPv6InterfaceIDControl_InterfaceID, "iPv6InterfaceIDControl_InterfaceID");
            this.iPv6InterfaceIDControl_InterfaceID.Name = "iPv6InterfaceIDControl_InterfaceID";
            // 
            // label_Current_IP_Address
            // 
            resources.ApplyResources(this.label_Current_IP_Address, "label_Current_IP_Address");
            this.label_Current_IP_Address.Name = "label_Current_IP_Address";
            // 
            // iPv6AddressControl_Current_IP
            // 
            resources.ApplyResources(this.iPv6AddressControl_Current_IP, "iPv6AddressControl_Current_IP");
            this.iPv6AddressControl_Current_IP.Name = "iPv6AddressControl_Current_IP";
            // 
            // label_Current_LinkLocal_Address
            // 
            resources.ApplyResources(this.label_Current_LinkLocal_Address, "label_Current_LinkLocal_Address");
            this.label_Current_LinkLocal_Address.Name = "label_Current_LinkLocal_Address";
            // 
            // iPv6AddressControl_Current_LinkLocal
            // 
            resources.ApplyResources(this.iPv6AddressControl_Current_LinkLocal, "iPv6AddressControl_Current_LinkLocal");
            this.iPv6AddressControl_Current_LinkLocal.Name = "iPv6AddressControl_Current_LinkLocal";
            // 
            // label_PPLZ_Sensor_Type
            // 
            resources.ApplyResources(this.label_PPLZ_Sensor_Type, "label_PPLZ_Sensor_Type");
            this.label_PPLZ_Sensor_Type.Name = "label_PPLZ_Sensor_Type";
            // 
            // comboBox_PPLZ_Supply_SensorType
            // 
            this.comboBox_PPLZ_Supply_SensorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PPLZ_Supply_SensorType.FormattingEnabled = true;
            this.comboBox_PPLZ_Supply_SensorType.Items.AddRange(new object[] {
            resources.GetString("comboBox_PPLZ_Supply_SensorType.Items"),
            resources.GetString("comboBox_PPLZ_Supply_SensorType.Items1"),
            resources.GetString("comboBox_PPLZ_Supply_SensorType.Items2")});
            resources.ApplyResources(this.comboBox_PPLZ_Supply_SensorType, "comboBox_PPLZ_Supply_SensorType");
            this.comboBox_PPLZ_Supply_SensorType.Name = "comboBox_PPLZ_Supply_SensorType";
            // 
            // label_PPLZ_Print_Method
            // 
            resources.ApplyResources(this.label_PPLZ_Print_Method, "label_PPLZ_Print_Method");
            this.label_PPLZ_Print_Method.Name = "label_PPLZ_Print_Method";
            // 
            // comboBox_PPLZ_Supply_PrintMethod
            // 
            this.comboBox_PPLZ_Supply_PrintMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PPLZ_Supply_PrintMethod.FormattingEnabled = true;
            this.comboBox_PPLZ_Supply_PrintMethod.Items.AddRange(new object[] {
            resources.GetString("comboBox_PPLZ_Supply_PrintMethod.Items"),
            resources.GetString("comboBox_PPLZ_Supply_PrintMethod.Items1")});
            resources.ApplyResources(this.comboBox_PPLZ_Supply_PrintMethod, "comboBox_PPLZ_Supply_PrintMethod");
            this.comboBox_PPLZ_Supply_PrintMethod.Name = "comboBox_PPLZ_Supply_PrintMethod";
            // 
            // label_PPLZ_Feed_Key
            // 
            resources.ApplyResources(this.label_PPLZ_Feed_Key, "label_PPLZ_Feed_Key");
            this.label_PPLZ_Feed_Key.Name = "label_PPLZ_Feed_Key";
            // 
            // comboBox_PPLZ_Control_FeedKey
            // 
            this.comboBox_PPLZ_Control_FeedKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PPLZ_Control_FeedKey.FormattingEnabled = true;
            this.comboBox_PPLZ_Control_FeedKey.Items.AddRange(new object[] {
            resources.GetString("comboBox_PPLZ_Control_FeedKey.Items"),
            resources.GetString("comboBox_PPLZ_Control_FeedKey.Items1")});
            resources.ApplyResources(this.comboBox_PPLZ_Control_FeedKey, "comboBox_PPLZ_Control_FeedKey");
            this.comboBox_PPLZ_Control_FeedKey.Name = "comboBox_PPLZ_Control_FeedKey";
            // 
            // label_PPLZ_Auto_Head_Check
            // 
            resources.ApplyResources(this.label_PPLZ_Auto_Head_Check, "label_PPLZ_Auto_Head_Check");
            this.label_PPLZ_Auto_Head_Check.Name = "label_PPLZ_Auto_Head_Check";
            // 
            // comboBox_PPLZ_Control_AutoHeadCheck
            // 
            this.comboBox_PPLZ_Control_AutoHeadCheck.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PPLZ_Control_AutoHeadCheck.FormattingEnabled = true;
            this.comboBox_PPLZ_Control_AutoHeadCheck.Items.AddRange(new object[] {
            resources.GetString("comboBox_PPLZ_Control_AutoHeadCheck.Items"),
            resources.GetString("comboBox_PPLZ_Control_AutoHeadCheck.Items1")});
            resources.ApplyResources(this.comboBox_PPLZ_Control_AutoHeadCheck, "comboBox_PPLZ_Control_AutoHeadCheck");
            this.comboBox_PPLZ_Control_AutoHeadCheck.Name = "comboBox_PPLZ_Control_AutoHeadCheck";
            // 
            // label_PPLZ_Auto_Calibration
            // 
            resources.ApplyResources(this.label_PPLZ_Auto_Calibration, "label_PPLZ_Auto_Calibration");
            this.label_PPLZ_Auto_Calibration.Name = "label_PPLZ_Auto_Calibration";
            // 
            // comboBox_PPLZ_Control_AutoCalibration
            // 
            this.comboBox_PPLZ_Control_AutoCalibration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PPLZ_Control_AutoCalibration.FormattingEnabled = true;
            this.comboBox_PPLZ_Control_AutoCalibration.Items.AddRange(new object[] {
            resources.GetString("comboBox_PPLZ_Control_AutoCalibration.Items"),
            resources.GetString("comboBox_PPLZ_Control_AutoCalibration.Items1"),
            resources.GetString("comboBox_PPLZ_Control_AutoCalibration.Items2"),
            resources.GetString("comboBox_PPLZ_Control_AutoCalibration.Items3")});
            resources.ApplyResources(this.comboBox_PPLZ_Control_AutoCalibration, "comboBox_PPLZ_Control_AutoCalibration");
            this.comboBox_PPLZ_Control_AutoCalibration.Name = "comboBox_PPLZ_Control_AutoCalibration";
            // 
            // label_PPLZ_Reprint_After_Error
            // 
            resources.ApplyResources(this.label_PPLZ_Reprint_After_Error, "label_PPLZ_Reprint_After_Error");
            this.label_PPLZ_Reprint_After_Error.Name = "label_PPLZ_Reprint_After_Error";
            // 
            // comboBox_PPLZ_Control_ReprintAfterError
            // 
            this.comboBox_PPLZ_Control_ReprintAfterError.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PPLZ_Control_ReprintAfterError.FormattingEnabled = true;
            this.comboBox_PPLZ_Control_ReprintAfterError.Items.AddRange(new object[] {
            resources.GetString("comboBox_PPLZ_Control_ReprintAfterError.Items"),
            resources.GetString("comboBox_PPLZ_Control_ReprintAfterError.Items1")});
            resources.ApplyResources(this.comboBox_PPLZ_Control_ReprintAfterError, "comboBox_PPLZ_Control_ReprintAfterError");
            this.comboBox_PPLZ_Control_ReprintAfterError.Name = "comboBox_PPLZ_Control_ReprintAfterError";
            // 
            // label_PPLZ_Calibration_Mode
            // 
            resources.ApplyResources(this.label_PPLZ_Calibration_Mode, "label_PPLZ_Calibration_Mode");
            this.label_PPLZ_Calibration_Mode.Name = "label_PPLZ_Calibration_Mode";
            // 
            // comboBox_PPLZ_Control_CalibrationMode
            // 
            this.comboBox_PPLZ_Control_CalibrationMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PPLZ_Control_CalibrationMode.FormattingEnabled = true;
            this.comboBox_PPLZ_Control_CalibrationMode.Items.AddRange(new object[] {
            resources.GetString("comboBox_PPLZ_Control_CalibrationMode.Items"),
            resources.GetString("comboBox_PPLZ_Control_CalibrationMode.Items1"),
            resources.GetString("comboBox_PPLZ_Control_CalibrationMode.Items2"),
            resources.GetString("comboBox_PPLZ_Control_CalibrationMode.Items3"),
            resources.GetString("comboBox_PPLZ_Control_CalibrationMode.Items4")});
            resources.ApplyResources(this.comboBox_PPLZ_Control_CalibrationMode, "comboBox_PPLZ_Control_CalibrationMode");
            this.comboBox_PPLZ_Control_CalibrationMode.Name = "comboBox_PPLZ_Control_CalibrationMode";
            // 
            // label_PPLZ_Cut_Mode
            // 
            resources.ApplyResources(this.label_PPLZ_Cut_Mode, "label_PPLZ_Cut_Mode");
            this.label_PPLZ_Cut_Mode.Name = "label_PPLZ_Cut_Mode";
            // 
            // comboBox_PPLZ_Control_CutMode
            // 
            this.comboBox_PPLZ_Control_CutMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PPLZ_Control_CutMode.FormattingEnabled = true;
            this.comboBox_PPLZ_Control_CutMode.Items.AddRange(new object[] {
            resources.GetString("comboBox_PPLZ_Control_CutMode.Items"),
            resources.GetString("comboBox_PPLZ_Control_CutMode.Items1")});
            resources.ApplyResources(this.comboBox_PPLZ_Control_CutMode, "comboBox_PPLZ_Control_CutMode");
            this.comboBox_PPLZ_Control_CutMode.Name = "comboBox_PPLZ_Control_CutMode";
            // 
            // checkBox_PPLZ_System_DateTime
            // 
            resources.ApplyResources(this.checkBox_PPLZ_System_DateTime, "checkBox_PPLZ_System_DateTime");
            this.checkBox_PPLZ_System_DateTime.UseVisualStyleBackColor = true;
            this.checkBox_PPLZ_System_DateTime.Name = "checkBox_PPLZ_System_DateTime";
            this.checkBox_PPLZ_System_DateTime.CheckedChanged += new System.EventHandler(this.checkBox_PPLZ_System_DateTime_CheckedChanged);
            // 
            // label_PPLZ_Date
            // 
            resources.ApplyResources(this.label_PPLZ_Date, "label_PPLZ_Date");
            this.label_PPLZ_Date.Name = "label_PPLZ_Date";
            // 
            // dateTimePicker_PPLZ_Date
            // 
            resources.ApplyResources(this.dateTimePicker_PPLZ_Date, "dateTimePicker_PPLZ_Date");
            this.dateTimePicker_PPLZ_Date.CustomFormat = "yyyy/MM/dd";
            this.dateTimePicker_PPLZ_Date.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker_PPLZ_Date.Name = "dateTimePicker_PPLZ_Date";
            // 
            // label_PPLZ_Time
            // 
            resources.ApplyResources(this.label_PPLZ_Time, "label_PPLZ_Time");
            this.label_PPLZ_Time.Name = "label_PPLZ_Time";
            // 
            // dateTimePicker_PPLZ_Time
            // 
            resources.ApplyResources(this.dateTimePicker_PPLZ_Time, "dateTimePicker_PPLZ_Time");
            this.dateTimePicker_PPLZ_Time.CustomFormat = "HH:mm";
            this.dateTimePicker_PPLZ_Time.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker_PPLZ_Time.ShowUpDown = true;
            this.dateTimePicker_PPLZ_Time.Name = "dateTimePicker_PPLZ_Time";
            // 
            // groupBox_PPLZ_General_Buzzer
            // 
            this.groupBox_PPLZ_General_Buzzer.Controls.Add(this.label_PPLZ_Buzzer_Buzzer);
            this.groupBox_PPLZ_General_Buzzer.Controls.Add(this.comboBox_PPLZ_Buzzer_Buzzer);
            resources.ApplyResources(this.groupBox_PPLZ_General_Buzzer, "groupBox_PPLZ_General_Buzzer");
            this.groupBox_PPLZ_General_Buzzer.TabStop = false;
            this.groupBox_PPLZ_General_Buzzer.Name = "groupBox_PPLZ_General_Buzzer";
            // 
            // label_PPLZ_Buzzer_Buzzer
            // 
            resources.ApplyResources(this.label_PPLZ_Buzzer_Buzzer, "label_PPLZ_Buzzer_Buzzer");
            this.label_PPLZ_Buzzer_Buzzer.Name = "label_PPLZ_Buzzer_Buzzer";
            // 
            // comboBox_PPLZ_Buzzer_Buzzer
            // 
            this.comboBox_PPLZ_Buzzer_Buzzer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PPLZ_Buzzer_Buzzer.FormattingEnabled = true;
            this.comboBox_PPLZ_Buzzer_Buzzer.Items.AddRange(new object[] {
            resources.GetString("comboBox_PPLZ_Buzzer_Buzzer.Items"),
            resources.GetString("comboBox_PPLZ_Buzzer_Buzzer.Items1")});
            resources.ApplyResources(this.comboBox_PPLZ_Buzzer_Buzzer, "comboBox_PPLZ_Buzzer_Buzzer");
            this.comboBox_PPLZ_Buzzer_Buzzer.Name = "comboBox_PPLZ_Buzzer_Buzzer";
            // 
            // groupBox_PPLZ_General_LCD
            // 
            this.groupBox_PPLZ_General_LCD.Controls.Add(this.label_PPLZ_LCD_Password);
            this.groupBox_PPLZ_General_LCD.Controls.Add(this.textBox_PPLZ_LCD_Password);
            resources.ApplyResources(this.groupBox_PPLZ_General_LCD, "groupBox_PPLZ_General_LCD");
            this.groupBox_PPLZ_General_LCD.TabStop = false;
            this.groupBox_PPLZ_General_LCD.Name = "groupBox_PPLZ_General_LCD";
            // 
            // label_PPLZ_LCD_Password
            // 
            resources.ApplyResources(this.label_PPLZ_LCD_Password, "label_PPLZ_LCD_Password");
            this.label_PPLZ_LCD_Password.Name = "label_PPLZ_LCD_Password";
            // 
            // textBox_PPLZ_LCD_Password
            // 
            resources.ApplyResources(this.textBox_PPLZ_LCD_Password, "textBox_PPLZ_LCD_Password");
            this.textBox_PPLZ_LCD_Password.Name = "textBox_PPLZ_LCD_Password";
            // 
            // label_PPLZ_Print_Darkness
            // 
            resources.ApplyResources(this.label_PPLZ_Print_Darkness, "label_PPLZ_Print_Darkness");
            this.label_PPLZ_Print_Darkness.Name = "label_PPLZ_Print_Darkness";
            // 
            // numericUpDown_PPLZ_PrintDarkness
            // 
            resources.ApplyResources(this.numericUpDown_PPLZ_PrintDarkness, "numericUpDown_PPLZ_PrintDarkness");
            this.numericUpDown_PPLZ_PrintDarkness.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numericUpDown_PPLZ_PrintDarkness.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDown_PPLZ_PrintDarkness.Name = "numericUpDown_PPLZ_PrintDarkness";
            // 
            // label_PPLZ_Print_Speed
            // 
            resources.ApplyResources(this.label_PPLZ_Print_Speed, "label_PPLZ_Print_Speed");
            this.label_PPLZ_Print_Speed.Name = "label_PPLZ_Print_Speed";
            // 
            // numericUpDown_PPLZ_PrintSpeed
            // 
            resources.ApplyResources(this.numericUpDown_PPLZ_PrintSpeed, "numericUpDown_PPLZ_PrintSpeed");
            this.numericUpDown_PPLZ_PrintSpeed.Maximum = new decimal(new int[] {
            14,
            0,
            0,
            0});
            this.numericUpDown_PPLZ_PrintSpeed.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_PPLZ_PrintSpeed.Name = "numericUpDown_PPLZ_PrintSpeed";
            // 
            // label_PPLZ_Action_Print_Speed_Unit
            // 
            resources.ApplyResources(this.label_PPLZ_Action_Print_Speed_Unit, "label_PPLZ_Action_Print_Speed_Unit");
            this.label_PPLZ_Action_Print_Speed_Unit.Name = "label_PPLZ_Action_Print_Speed_Unit";
            // 
            // label_PPLZ_Label_Width
            // 
            resources.ApplyResources(this.label_PPLZ_Label_Width, "label_PPLZ_Label_Width");
            this.label_PPLZ_Label_Width.Name = "label_PPLZ_Label_Width";
            // 
            // numericUpDown_PPLZ_LabelWidth
            // 
            resources.ApplyResources(this.numericUpDown_PPLZ_LabelWidth, "numericUpDown_PPLZ_LabelWidth");
            this.numericUpDown_PPLZ_LabelWidth.DecimalPlaces = 1;
            this.numericUpDown_PPLZ_LabelWidth.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_PPLZ_LabelWidth.Name = "numericUpDown_PPLZ_LabelWidth";
            this.numericUpDown_PPLZ_LabelWidth.Leave += new System.EventHandler(this.numericUpDown_PPLZ_Label_Leave);
            // 
            // label_PPLZ_Label_Width_Unit
            // 
            resources.ApplyResources(this.label_PPLZ_Label_Width_Unit, "label_PPLZ_Label_Width_Unit");
            this.label_PPLZ_Label_Width_Unit.Name = "label_PPLZ_Label_Width_Unit";
            // 
            // label_PPLZ_Label_Height
            // 
            resources.ApplyResources(this.label_PPLZ_Label_Height, "label_PPLZ_Label_Height");
            this.label_PPLZ_Label_Height.Name = "label_PPLZ_Label_Height";
            // 
            // numericUpDown_PPLZ_LabelHeight
            // 
            resources.ApplyResources(this.numericUpDown_PPLZ_LabelHeight, "numericUpDown_PPLZ_LabelHeight");
            this.numericUpDown_PPLZ_LabelHeight.DecimalPlaces = 1;
            this.numericUpDown_PPLZ_LabelHeight.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_PPLZ_LabelHeight.Name = "numericUpDown_PPLZ_LabelHeight";
            this.numericUpDown_PPLZ_LabelHeight.Leave += new System.EventHandler(this.numericUpDown_PPLZ_Label_Leave);
            // 
            // label_PPLZ_Label_Height_Unit
            // 
            resources.ApplyResources(this.label_PPLZ_Label_Height_Unit, "label_PPLZ_Label_Height_Unit");
            this.label_PPLZ_Label_Height_Unit.Name = "label_PPLZ_Label_Height_Unit";
            // 
            // label_PPLZ_Detect_Label_Height
            // 
            resources.ApplyResources(this.label_PPLZ_Detect_Label_Height, "label_PPLZ_Detect_Label_Height");
            this.label_PPLZ_Detect_Label_Height.Name = "label_PPLZ_Detect_Label_Height";
            // 
            // numericUpDown_PPLZ_DetectLabelHeight
            // 
            resources.ApplyResources(this.numericUpDown_PPLZ_DetectLabelHeight, "numericUpDown_PPLZ_DetectLabelHeight");
            this.numericUpDown_PPLZ_DetectLabelHeight.DecimalPlaces = 1;
            this.numericUpDown_PPLZ_DetectLabelHeight.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_PPLZ_DetectLabelHeight.Name = "numericUpDown_PPLZ_DetectLabelHeight";
            this.numericUpDown_PPLZ_DetectLabelHeight.Leave += new System.EventHandler(this.numericUpDown_PPLZ_Label_Leave);
            // 
            // label_PPLZ_Detect_Label_Height_Unit
            // 
            resources.ApplyResources(this.label_PPLZ_Detect_Label_Height_Unit, "label_PPLZ_Detect_Label_Height_Unit");
            this.label_PPLZ_Detect_Label_Height_Unit.Name = "label_PPLZ_Detect_Label_Height_Unit";
            // 
            // label_PPLZ_X_Coordinate
            // 
            resources.ApplyResources(this.label_PPLZ_X_Coordinate, "label_PPLZ_X_Coordinate");
            this.label_PPLZ_X_Coordinate.Name = "label_PPLZ_X_Coordinate";
            // 
            // numericUpDown_PPLZ_Position_X
            // 
            resources.ApplyResources(this.numericUpDown_PPLZ_Position_X, "numericUpDown_PPLZ_Position_X");
            this.numericUpDown_PPLZ_Position_X.Name = "numericUpDown_PPLZ_Position_X";
            this.numericUpDown_PPLZ_Position_X.Leave += new System.EventHandler(this.numericUpDown_PPLZ_Position_Leave);
            // 
            // label_PPLZ_Position_X_Unit
            // 
            resources.ApplyResources(this.label_PPLZ_Position_X_Unit, "label_PPLZ_Position_X_Unit");
            this.label_PPLZ_Position_X_Unit.Name = "label_PPLZ_Position_X_Unit";
            // 
            // label_PPLZ_Y_Coordinate
            // 
            resources.ApplyResources(this.label_PPLZ_Y_Coordinate, "label_PPLZ_Y_Coordinate");
            this.label_PPLZ_Y_Coordinate.Name = "label_PPLZ_Y_Coordinate";
            // 
            // numericUpDown_PPLZ_Position_Y
            // 
            resources.ApplyResources(this.numericUpDown_PPLZ_Position_Y, "numericUpDown_PPLZ_Position_Y");
            this.numericUpDown_PPLZ_Position_Y.Name = "numericUpDown_PPLZ_Position_Y";
            this.numericUpDown_PPLZ_Position_Y.Leave += new System.EventHandler(this.numericUpDown_PPLZ_Position_Leave);
            // 
            // label_PPLZ_Position_Y_Unit
            // 
            resources.ApplyResources(this.label_PPLZ_Position_Y_Unit, "label_PPLZ_Position_Y_Unit");
            this.label_PPLZ_Position_Y_Unit.Name = "label_PPLZ_Position_Y_Unit";
            // 
            // label_PPLZ_Tear_Off
            // 
            resources.ApplyResources(this.label_PPLZ_Tear_Off, "label_PPLZ_Tear_Off");
            this.label_PPLZ_Tear_Off.Name = "label_PPLZ_Tear_Off";
            // 
            // numericUpDown_PPLZ_TearOff
            // 
            resources.ApplyResources(this.numericUpDown_PPLZ_TearOff, "numericUpDown_PPLZ_TearOff");
            this.numericUpDown_PPLZ_TearOff.DecimalPlaces = 1;
            this.numericUpDown_PPLZ_TearOff.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_PPLZ_TearOff.Name = "numericUpDown_PPLZ_TearOff";
            this.numericUpDown_PPLZ_TearOff.Leave += new System.EventHandler(this.numericUpDown_PPLZ_Position_Leave);
            // 
            // label_PPLZ_TearOff_Unit
            // 
            resources.ApplyResources(this.label_PPLZ_TearOff_Unit, "label_PPLZ_TearOff_Unit");
            this.label_PPLZ_TearOff_Unit.Name = "label_PPLZ_TearOff_Unit";
            // 
            // label_PPLZ_Cutter
            // 
            resources.ApplyResources(this.label_PPLZ_Cutter, "label_PPLZ_Cutter");
            this.label_PPLZ_Cutter.Name = "label_PPLZ_Cutter";
            // 
            // numericUpDown_PPLZ_POS_Cutter
            // 
            resources.ApplyResources(this.numericUpDown_PPLZ_POS_Cutter, "numericUpDown_PPLZ_POS_Cutter");
            this.numericUpDown_PPLZ_POS_Cutter.DecimalPlaces = 1;
            this.numericUpDown_PPLZ_POS_Cutter.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_PPLZ_POS_Cutter.Name = "numericUpDown_PPLZ_POS_Cutter";
            this.numericUpDown_PPLZ_POS_Cutter.Leave += new System.EventHandler(this.numericUpDown_PPLZ_Position_Leave);
            // 
            // label_PPLZ_Cutter_Unit
            // 
            resources.ApplyResources(this.label_PPLZ_Cutter_Unit, "label_PPLZ_Cutter_Unit");
            this.label_PPLZ_Cutter_Unit.Name = "label_PPLZ_Cutter_Unit";
            // 
            // label_PPLZ_Big_Gap
            // 
            resources.ApplyResources(this.label_PPLZ_Big_Gap, "label_PPLZ_Big_Gap");
            this.label_PPLZ_Big_Gap.Name = "label_PPLZ_Big_Gap";
            // 
            // numericUpDown_PPLZ_BigGap
            // 
            resources.ApplyResources(this.numericUpDown_PPLZ_BigGap, "numericUpDown_PPLZ_BigGap");
            this.numericUpDown_PPLZ_BigGap.DecimalPlaces = 1;
            this.numericUpDown_PPLZ_BigGap.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_PPLZ_BigGap.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDown_PPLZ_BigGap.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDown_PPLZ_BigGap.Name = "numericUpDown_PPLZ_BigGap";
            // 
            // label_PPLZ_BigGap_Unit
            // 
            resources.ApplyResources(this.label_PPLZ_BigGap_Unit, "label_PPLZ_BigGap_Unit");
            this.label_PPLZ_BigGap_Unit.Name = "label_PPLZ_BigGap_Unit";
            // 
            // label_TPCL_Codepage
            // 
            resources.ApplyResources(this.label_TPCL_Codepage, "label_TPCL_Codepage");
            this.label_TPCL_Codepage.Name = "label_TPCL_Codepage";
            // 
            // comboBox_TPCL_Image_CharCode
            // 
            this.comboBox_TPCL_Image_CharCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TPCL_Image_CharCode.FormattingEnabled = true;
            this.comboBox_TPCL_Image_CharCode.Items.AddRange(new object[] {
            resources.GetString("comboBox_TPCL_Image_CharCode.Items"),
            resources.GetString("comboBox_TPCL_Image_CharCode.Items1"),
            resources.GetString("comboBox_TPCL_Image_CharCode.Items2"),
            resources.GetString("comboBox_TPCL_Image_CharCode.Items3"),
            resources.GetString("comboBox_TPCL_Image_CharCode.Items4"),
            resources.GetString("comboBox_TPCL_Image_CharCode.Items5"),
            resources.GetString("comboBox_TPCL_Image_CharCode.Items6"),
            resources.GetString("comboBox_TPCL_Image_CharCode.Items7"),
            resources.GetString("comboBox_TPCL_Image_CharCode.Items8"),
            resources.GetString("comboBox_TPCL_Image_CharCode.Items9"),
            resources.GetString("comboBox_TPCL_Image_CharCode.Items10"),
            resources.GetString("comboBox_TPCL_Image_CharCode.Items11"),
            resources.GetString("comboBox_TPCL_Image_CharCode.Items12")});
            resources.ApplyResources(this.comboBox_TPCL_Image_CharCode, "comboBox_TPCL_Image_CharCode");
            this.comboBox_TPCL_Image_CharCode.Name = "comboBox_TPCL_Image_CharCode";
            // 
            // label_TPCL_Zero_Font
            // 
            resources.ApplyResources(this.label_TPCL_Zero_Font, "label_TPCL_Zero_Font");
            this.label_TPCL_Zero_Font.Name = "label_TPCL_Zero_Font";
            // 
            // comboBox_TPCL_Image_ZeroFont
            // 
            this.comboBox_TPCL_Image_ZeroFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TPCL_Image_ZeroFont.FormattingEnabled = true;
            this.comboBox_TPCL_Image_ZeroFont.Items.AddRange(new object[] {
            resources.GetString("comboBox_TPCL_Image_ZeroFont.Items"),
            resources.GetString("comboBox_TPCL_Image_ZeroFont.Items1")});
            resources.ApplyResources(this.comboBox_TPCL_Image_ZeroFont, "comboBox_TPCL_Image_ZeroFont");
            this.comboBox_TPCL_Image_ZeroFont.Name = "comboBox_TPCL_Image_ZeroFont";
            // 
            // label_TPCL_EURO_Code
            // 
            resources.ApplyResources(this.label_TPCL_EURO_Code, "label_TPCL_EURO_Code");
            this.label_TPCL_EURO_Code.Name = "label_TPCL_EURO_Code";
            // 
            // numericUpDown_TPCL_Image_EUROCode
            // 
            resources.ApplyResources(this.numericUpDown_TPCL_Image_EUROCode, "numericUpDown_TPCL_Image_EUROCode");
            this.numericUpDown_TPCL_Image_EUROCode.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_TPCL_Image_EUROCode.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDown_TPCL_Image_EUROCode.Name = "numericUpDown_TPCL_Image_EUROCode";
            // 
            // label_TPCL_MaxiCode_Spec
            // 
            resources.ApplyResources(this.label_TPCL_MaxiCode_Spec, "label_TPCL_MaxiCode_Spec");
            this.label_TPCL_MaxiCode_Spec.Name = "label_TPCL_MaxiCode_Spec";
            // 
            // comboBox_TPCL_Image_MaxiCodeSpec
            // 
            this.comboBox_TPCL_Image_MaxiCodeSpec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TPCL_Image_MaxiCodeSpec.FormattingEnabled = true;
            this.comboBox_TPCL_Image_MaxiCodeSpec.Items.AddRange(new object[] {
            resources.GetString("comboBox_TPCL_Image_MaxiCodeSpec.Items"),
            resources.GetString("comboBox_TPCL_Image_MaxiCodeSpec.Items1")});
            resources.ApplyResources(this.comboBox_TPCL_Image_MaxiCodeSpec, "comboBox_TPCL_Image_MaxiCodeSpec");
            this.comboBox_TPCL_Image_MaxiCodeSpec.Name = "comboBox_TPCL_Image_MaxiCodeSpec";
            // 
            // label_TPCL_Ribbon_Sensor
            // 
            resources.ApplyResources(this.label_TPCL_Ribbon_Sensor, "label_TPCL_Ribbon_Sensor");
            this.label_TPCL_Ribbon_Sensor.Name = "label_TPCL_Ribbon_Sensor";
            // 
            // comboBox_TPCL_Supply_RibbonSensor
            // 
            this.comboBox_TPCL_Supply_RibbonSensor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TPCL_Supply_RibbonSensor.FormattingEnabled = true;
            this.comboBox_TPCL_Supply_RibbonSensor.Items.AddRange(new object[] {
            resources.GetString("comboBox_TPCL_Supply_RibbonSensor.Items"),
            resources.GetString("comboBox_TPCL_Supply_RibbonSensor.Items1")});
            resources.ApplyResources(this.comboBox_TPCL_Supply_RibbonSensor, "comboBox_TPCL_Supply_RibbonSensor");
            this.comboBox_TPCL_Supply_RibbonSensor.Name = "comboBox_TPCL_Supply_RibbonSensor";
            // 
            // label_TPCL_Multiple_Label
            // 
            resources.ApplyResources(this.label_TPCL_Multiple_Label, "label_TPCL_Multiple_Label");
            this.label_TPCL_Multiple_Label.Name = "label_TPCL_Multiple_Label";
            // 
            // comboBox_TPCL_Supply_MultipleLabel
            // 
            this.comboBox_TPCL_Supply_MultipleLabel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TPCL_Supply_MultipleLabel.FormattingEnabled = true;
            this.comboBox_TPCL_Supply_MultipleLabel.Items.AddRange(new object[] {
            resources.GetString("comboBox_TPCL_Supply_MultipleLabel.Items"),
            resources.GetString("comboBox_TPCL_Supply_MultipleLabel.Items1")});
            resources.ApplyResources(this.comboBox_TPCL_Supply_MultipleLabel, "comboBox_TPCL_Supply_MultipleLabel");
            this.comboBox_TPCL_Supply_MultipleLabel.Name = "comboBox_TPCL_Supply_MultipleLabel";
            // 
            // label_TPCL_Feed_Key
            // 
            resources.ApplyResources(this.label_TPCL_Feed_Key, "label_TPCL_Feed_Key");
            this.label_TPCL_Feed_Key.Name = "label_TPCL_Feed_Key";
            // 
            // comboBox_TPCL_Control_FeedKey
            // 
            this.comboBox_TPCL_Control_FeedKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TPCL_Control_FeedKey.FormattingEnabled = true;
            this.comboBox_TPCL_Control_FeedKey.Items.AddRange(new object[] {
            resources.GetString("comboBox_TPCL_Control_FeedKey.Items"),
            resources.GetString("comboBox_TPCL_Control_FeedKey.Items1")});
            resources.ApplyResources(this.comboBox_TPCL_Control_FeedKey, "comboBox_TPCL_Control_FeedKey");
            this.comboBox_TPCL_Control_FeedKey.Name = "comboBox_TPCL_Control_FeedKey";
            // 
            // label_TPCL_Auto_Head_Check
            // 
            resources.ApplyResources(this.label_TPCL_Auto_Head_Check, "label_TPCL_Auto_Head_Check");
            this.label_TPCL_Auto_Head_Check.Name = "label_TPCL_Auto_Head_Check";
            // 
            // comboBox_TPCL_Control_AutoHeadCheck
            // 
            this.comboBox_TPCL_Control_AutoHeadCheck.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TPCL_Control_AutoHeadCheck.FormattingEnabled = true;
            this.comboBox_TPCL_Control_AutoHeadCheck.Items.AddRange(new object[] {
            resources.GetString("comboBox_TPCL_Control_AutoHeadCheck.Items"),
            resources.GetString("comboBox_TPCL_Control_AutoHeadCheck.Items1")});
            resources.ApplyResources(this.comboBox_TPCL_Control_AutoHeadCheck, "comboBox_TPCL_Control_AutoHeadCheck");
            this.comboBox_TPCL_Control_AutoHeadCheck.Name = "comboBox_TPCL_Control_AutoHeadCheck";
            // 
            // label_TPCL_Auto_Calibration
            // 
            resources.ApplyResources(this.label_TPCL_Auto_Calibration, "label_TPCL_Auto_Calibration");
            this.label_TPCL_Auto_Calibration.Name = "label_TPCL_Auto_Calibration";
            // 
            // comboBox_TPCL_Control_AutoCalibration
            // 
            this.comboBox_TPCL_Control_AutoCalibration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TPCL_Control_AutoCalibration.FormattingEnabled = true;
            this.comboBox_TPCL_Control_AutoCalibration.Items.AddRange(new object[] {
            resources.GetString("comboBox_TPCL_Control_AutoCalibration.Items"),
            resources.GetString("comboBox_TPCL_Control_AutoCalibration.Items1")});
            resources.ApplyResources(this.comboBox_TPCL_Control_AutoCalibration, "comboBox_TPCL_Control_AutoCalibration");
            this.comboBox_TPCL_Control_AutoCalibration.Name = "comboBox_TPCL_Control_AutoCalibration";
            // 
            // label_TPCL_Reprint_After_Error
            // 
            resources.ApplyResources(this.label_TPCL_Reprint_After_Error, "label_TPCL_Reprint_After_Error");
            this.label_TPCL_Reprint_After_Error.Name = "label_TPCL_Reprint_After_Error";
            // 
            // comboBox_TPCL_Control_ReprintAfterError
            // 
            this.comboBox_TPCL_Control_ReprintAfterError.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TPCL_Control_ReprintAfterError.FormattingEnabled = true;
            this.comboBox_TPCL_Control_ReprintAfterError.Items.AddRange(new object[] {
            resources.GetString("comboBox_TPCL_Control_ReprintAfterError.Items"),
            resources.GetString("comboBox_TPCL_Control_ReprintAfterError.Items1")});
            resources.ApplyResources(this.comboBox_TPCL_Control_ReprintAfterError, "comboBox_TPCL_Control_ReprintAfterError");
            this.comboBox_TPCL_Control_ReprintAfterError.Name = "comboBox_TPCL_Control_ReprintAfterError";
            // 
            // label_TPCL_Forward_Feed_Wait
            // 
            resources.ApplyResources(this.label_TPCL_Forward_Feed_Wait, "label_TPCL_Forward_Feed_Wait");
            this.label_TPCL_Forward_Feed_Wait.Name = "label_TPCL_Forward_Feed_Wait";
            // 
            // comboBox_TPCL_Action_ForwardFeedWait
            // 
            this.comboBox_TPCL_Action_ForwardFeedWait.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TPCL_Action_ForwardFeedWait.FormattingEnabled = true;
            this.comboBox_TPCL_Action_ForwardFeedWait.Items.AddRange(new object[] {
            resources.GetString("comboBox_TPCL_Action_ForwardFeedWait.Items"),
            resources.GetString("comboBox_TPCL_Action_ForwardFeedWait.Items1")});
            resources.ApplyResources(this.comboBox_TPCL_Action_ForwardFeedWait, "comboBox_TPCL_Action_ForwardFeedWait");
            this.comboBox_TPCL_Action_ForwardFeedWait.Name = "comboBox_TPCL_Action_ForwardFeedWait";
            // 
            // label_TPCL_X_Coordinate
            // 
            resources.ApplyResources(this.label_TPCL_X_Coordinate, "label_TPCL_X_Coordinate");
            this.label_TPCL_X_Coordinate.Name = "label_TPCL_X_Coordinate";
            // 
            // numericUpDown_TPCL_Position_X
            // 
            resources.ApplyResources(this.numericUpDown_TPCL_Position_X, "numericUpDown_TPCL_Position_X");
            this.numericUpDown_TPCL_Position_X.DecimalPlaces = 1;
            this.numericUpDown_TPCL_Position_X.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_TPCL_Position_X.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numericUpDown_TPCL_Position_X.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            -2147483648});
            this.numericUpDown_TPCL_Position_X.Name = "numericUpDown_TPCL_Position_X";
            // 
            // label_mm
            // 
            resources.ApplyResources(this.label_mm, "label_mm");
            this.label_mm.Name = "label_mm";
            // 
            // label_TPCL_BASIC_Interpreter
            // 
            resources.ApplyResources(this.label_TPCL_BASIC_Interpreter, "label_TPCL_BASIC_Interpreter");
            this.label_TPCL_BASIC_Interpreter.Name = "label_TPCL_BASIC_Interpreter";
            // 
            // comboBox_TPCL_BASIC_Interpreter
            // 
            this.comboBox_TPCL_BASIC_Interpreter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TPCL_BASIC_Interpreter.FormattingEnabled = true;
            this.comboBox_TPCL_BASIC_Interpreter.Items.AddRange(new object[] {
            resources.GetString("comboBox_TPCL_BASIC_Interpreter.Items"),
            resources.GetString("comboBox_TPCL_BASIC_Interpreter.Items1")});
            resources.ApplyResources(this.comboBox_TPCL_BASIC_Interpreter, "comboBox_TPCL_BASIC_Interpreter");
            this.comboBox_TPCL_BASIC_Interpreter.Name = "comboBox_TPCL_BASIC_Interpreter";
            // 
            // label_TPCL_Low_Battery_Check
            // 
            resources.ApplyResources(this.label_TPCL_Low_Battery_Check, "label_TPCL_Low_Battery_Check");
            this.label_TPCL_Low_Battery_Check.Name = "label_TPCL_Low_Battery_Check";
            // 
            // comboBox_TPCL_RTC_BatteryCheck
            // 
            this.comboBox_TPCL_RTC_BatteryCheck.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TPCL_RTC_BatteryCheck.FormattingEnabled = true;
            this.comboBox_TPCL_RTC_BatteryCheck.Items.AddRange(new object[] {
            resources.GetString("comboBox_TPCL_RTC_BatteryCheck.Items"),
            resources.GetString("comboBox_TPCL_RTC_BatteryCheck.Items1")});
            resources.ApplyResources(this.comboBox_TPCL_RTC_BatteryCheck, "comboBox_TPCL_RTC_BatteryCheck");
            this.comboBox_TPCL_RTC_BatteryCheck.Name = "comboBox_TPCL_RTC_BatteryCheck";
            // 
            // label_TPCL_Renewal
            // 
            resources.ApplyResources(this.label_TPCL_Renewal, "label_TPCL_Renewal");
            this.label_TPCL_Renewal.Name = "label_TPCL_Renewal";
            // 
            // comboBox_TPCL_RTC_Renewal
            // 
            this.comboBox_TPCL_RTC_Renewal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TPCL_RTC_Renewal.FormattingEnabled = true;
            this.comboBox_TPCL_RTC_Renewal.Items.AddRange(new object[] {
            resources.GetString("comboBox_TPCL_RTC_Renewal.Items"),
            resources.GetString("comboBox_TPCL_RTC_Renewal.Items1")});
            resources.ApplyResources(this.comboBox_TPCL_RTC_Renewal, "comboBox_TPCL_RTC_Renewal");
            this.comboBox_TPCL_RTC_Renewal.Name = "comboBox_TPCL_RTC_Renewal";
            // 
            // label_TPCL_Control_Code
            // 
            resources.ApplyResources(this.label_TPCL_Control_Code, "label_TPCL_Control_Code");
            this.label_TPCL_Control_Code.Name = "label_TPCL_Control_Code";
            // 
            // comboBox_TPCL_Command_ControlCode
            // 
            this.comboBox_TPCL_Command_ControlCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TPCL_Command_ControlCode.FormattingEnabled = true;
            this.comboBox_TPCL_Command_ControlCode.Items.AddRange(new object[] {
            resources.GetString("comboBox_TPCL_Command_ControlCode.Items"),
            resources.GetString("comboBox_TPCL_Command_ControlCode.Items1")});
            resources.ApplyResources(this.comboBox_TPCL_Command_ControlCode, "comboBox_TPCL_Command_ControlCode");
            this.comboBox_TPCL_Command_ControlCode.Name = "comboBox_TPCL_Command_ControlCode";
            // 
            // label_TPCL_Product_Destination
            // 
            resources.ApplyResources(this.label_TPCL_Product_Destination, "label_TPCL_Product_Destination");
            this.label_TPCL_Product_Destination.Name = "label_TPCL_Product_Destination";
            // 
            // comboBox_TPCL_Product_Destination
            // 
            this.comboBox_TPCL_Product_Destination.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TPCL_Product_Destination.FormattingEnabled = true;
            this.comboBox_TPCL_Product_Destination.Items.AddRange(new object[] {
            resources.GetString("comboBox_TPCL_Product_Destination.Items"),
            resources.GetString("comboBox_TPCL_Product_Destination.Items1")});
            resources.ApplyResources(this.comboBox_TPCL_Product_Destination, "comboBox_TPCL_Product_Destination");
            this.comboBox_TPCL_Product_Destination.Name = "comboBox_TPCL_Product_Destination";
            // 
            // label_TPCL_Product_ProductSerialNumber
            // 
            resources.ApplyResources(this.label_TPCL_Product_ProductSerialNumber, "label_TPCL_Product_ProductSerialNumber");
            this.label_TPCL_Product_ProductSerialNumber.Name = "label_TPCL_Product_ProductSerialNumber";
            // 
            // textBox_TPCL_Product_ProductSerialNumber
            // 
            resources.ApplyResources(this.textBox_TPCL_Product_ProductSerialNumber, "textBox_TPCL_Product_ProductSerialNumber");
            this.textBox_TPCL_Product_ProductSerialNumber.Name = "textBox_TPCL_Product_ProductSerialNumber";
            // 
            // PageParameter
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl_Parameter);
            this.Name = "PageParameter";
            this.Load += new System.EventHandler(this.PageParameter_Load);
            this.tabControl_Parameter.ResumeLayout(false);
            this.tabPage_LANIPV6.ResumeLayout(false);
            this.splitContainer_LANIPV6.Panel1.ResumeLayout(false);
            this.splitContainer_LANIPV6.Panel2.ResumeLayout(false);
            this.splitContainer_LANIPV6.Panel2.PerformLayout();
            this.splitContainer_LANIPV6.ResumeLayout(false);
            this.tabPage_PPLZGeneral.ResumeLayout(false);
            this.splitContainer_PPLZGeneral.Panel1.ResumeLayout(false);
            this.splitContainer_PPLZGeneral.Panel2.ResumeLayout(false);
            this.splitContainer_PPLZGeneral.Panel2.PerformLayout();
            this.splitContainer_PPLZGeneral.ResumeLayout(false);
            this.tabPage_TPCLGeneral.ResumeLayout(false);
            this.splitContainer_TPCLGeneral.Panel1.ResumeLayout(false);
            this.splitContainer_TPCLGeneral.Panel2.ResumeLayout(false);
            this.splitContainer_TPCLGeneral.Panel2.PerformLayout();
            this.splitContainer_TPCLGeneral.ResumeLayout(false);
            this.groupBox_PPLZ_General_Buzzer.ResumeLayout(false);
            this.groupBox_PPLZ_General_Buzzer.PerformLayout();
            this.groupBox_PPLZ_General_LCD.ResumeLayout(false);
            this.groupBox_PPLZ_General_LCD.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PPLZ_PrintDarkness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PPLZ_PrintSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PPLZ_LabelWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PPLZ_LabelHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PPLZ_DetectLabelHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PPLZ_Position_X)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PPLZ_Position_Y)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PPLZ_TearOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PPLZ_POS_Cutter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PPLZ_BigGap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TPCL_Image_EUROCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TPCL_Position_X)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl_Parameter;
        private System.Windows.Forms.TabPage tabPage_LANIPV6;
        private System.Windows.Forms.SplitContainer splitContainer_LANIPV6;
        private System.Windows.Forms.TabPage tabPage_PPLZGeneral;
        private System.Windows.Forms.SplitContainer splitContainer_PPLZGeneral;
        private System.Windows.Forms.TabPage tabPage_TPCLGeneral;
        private System.Windows.Forms.SplitContainer splitContainer_TPCLGeneral;
        private System.Windows.Forms.Button button_LANIPV6_Send;
        private System.Windows.Forms.Button button_LANIPV6_Get;
        private System.Windows.Forms.Button button_PPLZ_General_Send;
        private System.Windows.Forms.Button button_PPLZ_General_Get;
        private System.Windows.Forms.Button button_TPCL_General_Send;
        private System.Windows.Forms.Button button_TPCL_General_Get;
        private System.Windows.Forms.Label label_IPV6_Mode;
        private System.Windows.Forms.ComboBox comboBox_IPV6_Mode;
        private System.Windows.Forms.Label label_IPV6_Address_Type;
        private System.Windows.Forms.ComboBox comboBox_IPV6_Address_Type;
        private System.Windows.Forms.Label label_IPV6_IP_Address;
        private TestFlexFieldControl.IPv6AddressControl iPv6AddressControl_IP;
        private System.Windows.Forms.Label label_IPV6_Interface_ID;
        private TestFlexFieldControl.IPv6InterfaceIDControl iPv6InterfaceIDControl_InterfaceID;
        private System.Windows.Forms.Label label_Current_IP_Address;
        private TestFlexFieldControl.IPv6AddressControl iPv6AddressControl_Current_IP;
        private System.Windows.Forms.Label label_Current_LinkLocal_Address;
        private TestFlexFieldControl.IPv6AddressControl iPv6AddressControl_Current_LinkLocal;
        private System.Windows.Forms.Label label_PPLZ_Sensor_Type;
        private System.Windows.Forms.ComboBox comboBox_PPLZ_Supply_SensorType;
        private System.Windows.Forms.Label label_PPLZ_Print_Method;
        private System.Windows.Forms.ComboBox comboBox_PPLZ_Supply_PrintMethod;
        private System.Windows.Forms.Label label_PPLZ_Feed_Key;
        private System.Windows.Forms.ComboBox comboBox_PPLZ_Control_FeedKey;
        private System.Windows.Forms.Label label_PPLZ_Auto_Head_Check;
        private System.Windows.Forms.ComboBox comboBox_PPLZ_Control_AutoHeadCheck;
        private System.Windows.Forms.Label label_PPLZ_Auto_Calibration;
        private System.Windows.Forms.ComboBox comboBox_PPLZ_Control_AutoCalibration;
        private System.Windows.Forms.Label label_PPLZ_Reprint_After_Error;
        private System.Windows.Forms.ComboBox comboBox_PPLZ_Control_ReprintAfterError;
        private System.Windows.Forms.Label label_PPLZ_Calibration_Mode;
        private System.Windows.Forms.ComboBox comboBox_PPLZ_Control_CalibrationMode;
        private System.Windows.Forms.Label label_PPLZ_Cut_Mode;
        private System.Windows.Forms.ComboBox comboBox_PPLZ_Control_CutMode;
        private System.Windows.Forms.CheckBox checkBox_PPLZ_System_DateTime;
        private System.Windows.Forms.Label label_PPLZ_Date;
        private System.Windows.Forms.DateTimePicker dateTimePicker_PPLZ_Date;
        private System.Windows.Forms.Label label_PPLZ_Time;
        private System.Windows.Forms.DateTimePicker dateTimePicker_PPLZ_Time;
        private System.Windows.Forms.GroupBox groupBox_PPLZ_General_Buzzer;
        private System.Windows.Forms.Label label_PPLZ_Buzzer_Buzzer;
        private System.Windows.Forms.ComboBox comboBox_PPLZ_Buzzer_Buzzer;
        private System.Windows.Forms.GroupBox groupBox_PPLZ_General_LCD;
        private System.Windows.Forms.Label label_PPLZ_LCD_Password;
        private System.Windows.Forms.TextBox textBox_PPLZ_LCD_Password;
        private System.Windows.Forms.Label label_PPLZ_Print_Darkness;
        private System.Windows.Forms.NumericUpDown numericUpDown_PPLZ_PrintDarkness;
        private System.Windows.Forms.Label label_PPLZ_Print_Speed;
        private System.Windows.Forms.NumericUpDown numericUpDown_PPLZ_PrintSpeed;
        private System.Windows.Forms.Label label_PPLZ_Action_Print_Speed_Unit;
        private System.Windows.Forms.Label label_PPLZ_Label_Width;
        private System.Windows.Forms.NumericUpDown numericUpDown_PPLZ_LabelWidth;
        private System.Windows.Forms.Label label_PPLZ_Label_Width_Unit;
        private System.Windows.Forms.Label label_PPLZ_Label_Height;
        private System.Windows.Forms.NumericUpDown numericUpDown_PPLZ_LabelHeight;
        private System.Windows.Forms.Label label_PPLZ_Label_Height_Unit;
        private System.Windows.Forms.Label label_PPLZ_Detect_Label_Height;
        private System.Windows.Forms.NumericUpDown numericUpDown_PPLZ_DetectLabelHeight;
        private System.Windows.Forms.Label label_PPLZ_Detect_Label_Height_Unit;
        private System.Windows.Forms.Label label_PPLZ_X_Coordinate;
        private System.Windows.Forms.NumericUpDown numericUpDown_PPLZ_Position_X;
        private System.Windows.Forms.Label label_PPLZ_Position_X_Unit;
        private System.Windows.Forms.Label label_PPLZ_Y_Coordinate;
        private System.Windows.Forms.NumericUpDown numericUpDown_PPLZ_Position_Y;
        private System.Windows.Forms.Label label_PPLZ_Position_Y_Unit;
        private System.Windows.Forms.Label label_PPLZ_Tear_Off;
        private System.Windows.Forms.NumericUpDown numericUpDown_PPLZ_TearOff;
        private System.Windows.Forms.Label label_PPLZ_TearOff_Unit;
        private System.Windows.Forms.Label label_PPLZ_Cutter;
        private System.Windows.Forms.NumericUpDown numericUpDown_PPLZ_POS_Cutter;
        private System.Windows.Forms.Label label_PPLZ_Cutter_Unit;
        private System.Windows.Forms.Label label_PPLZ_Big_Gap;
        private System.Windows.Forms.NumericUpDown numericUpDown_PPLZ_BigGap;
        private System.Windows.Forms.Label label_PPLZ_BigGap_Unit;
        private System.Windows.Forms.Label label_TPCL_Codepage;
        private System.Windows.Forms.ComboBox comboBox_TPCL_Image_CharCode;
        private System.Windows.Forms.Label label_TPCL_Zero_Font;
        private System.Windows.Forms.ComboBox comboBox_TPCL_Image_ZeroFont;
        private System.Windows.Forms.Label label_TPCL_EURO_Code;
        private System.Windows.Forms.NumericUpDown numericUpDown_TPCL_Image_EUROCode;
        private System.Windows.Forms.Label label_TPCL_MaxiCode_Spec;
        private System.Windows.Forms.ComboBox comboBox_TPCL_Image_MaxiCodeSpec;
        private System.Windows.Forms.Label label_TPCL_Ribbon_Sensor;
        private System.Windows.Forms.ComboBox comboBox_TPCL_Supply_RibbonSensor;
        private System.Windows.Forms.Label label_TPCL_Multiple_Label;
        private System.Windows.Forms.ComboBox comboBox_TPCL_Supply_MultipleLabel;
        private System.Windows.Forms.Label label_TPCL_Feed_Key;
        private System.Windows.Forms.ComboBox comboBox_TPCL_Control_FeedKey;
        private System.Windows.Forms.Label label_TPCL_Auto_Head_Check;
        private System.Windows.Forms.ComboBox comboBox_TPCL_Control_AutoHeadCheck;
        private System.Windows.Forms.Label label_TPCL_Auto_Calibration;
        private System.Windows.Forms.ComboBox comboBox_TPCL_Control_AutoCalibration;
        private System.Windows.Forms.Label label_TPCL_Reprint_After_Error;
        private System.Windows.Forms.ComboBox comboBox_TPCL_Control_ReprintAfterError;
        private System.Windows.Forms.Label label_TPCL_Forward_Feed_Wait;
        private System.Windows.Forms.ComboBox comboBox_TPCL_Action_ForwardFeedWait;
        private System.Windows.Forms.Label label_TPCL_X_Coordinate;
        private System.Windows.Forms.NumericUpDown numericUpDown_TPCL_Position_X;
        private System.Windows.Forms.Label label_mm;
        private System.Windows.Forms.Label label_TPCL_BASIC_Interpreter;
        private System.Windows.Forms.ComboBox comboBox_TPCL_BASIC_Interpreter;
        private System.Windows.Forms.Label label_TPCL_Low_Battery_Check;
        private System.Windows.Forms.ComboBox comboBox_TPCL_RTC_BatteryCheck;
        private System.Windows.Forms.Label label_TPCL_Renewal;
        private System.Windows.Forms.ComboBox comboBox_TPCL_RTC_Renewal;
        private System.Windows.Forms.Label label_TPCL_Control_Code;
        private System.Windows.Forms.ComboBox comboBox_TPCL_Command_ControlCode;
        private System.Windows.Forms.Label label_TPCL_Product_Destination;
        private System.Windows.Forms.ComboBox comboBox_TPCL_Product_Destination;
        private System.Windows.Forms.Label label_TPCL_Product_ProductSerialNumber;
        private System.Windows.Forms.TextBox textBox_TPCL_Product_ProductSerialNumber;
    }
}
