/*
 * Builds the printer parameter page, whose tabs cover IPv6 LAN settings and general PPLZ and TPCL
 * settings. A table ties each tab to its load, save, send and get handlers. Loading copies stored
 * values into the controls and replaces any value the control cannot hold with its default,
 * writing that default back into the stored settings as well. Saving first normalizes the controls
 * and then copies them into setting.AppInfo. For TPCL, the same control values are also turned
 * into the printer's read or write command strings, whose command count the caller accumulates
 * through a ref argument.
 */
using Common_Method;
using System;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;

namespace Printer_Utility
{
    public partial class PageParameter : PageBase
    {
        public PageParameter(FormMain parent)
        {
            // The designer controls must exist before InitPage and SetPageCallBack run, because
            // the callback table takes references to them.
            InitializeComponent();

            InitPage(parent);

            // The callback table is built last, after the base page is initialized with the parent
            // form.
            SetPageCallBack();
        }

        /// <summary>
        /// Fills pageCallBack with one entry per tab, pairing it with its split container and
        /// handlers. Stop, clear, list view and filter are unused on all three tabs.
        /// </summary>
        private void SetPageCallBack()
        {
            #region set call back

            pageCallBack = new PageCallBackFunction[]{
                new PageCallBackFunction(){
                    // The names are the designer names of the tab pages.
                    TabPageName = "tabPage_LANIPV6",
                    TabControl = tabPage_LANIPV6,
                    SplitUpDown = splitContainer_LANIPV6,
                    SplitLeftRight = null,
                    Visible = true,
                    LoadSetting = new LoadSettingCB(LoadSetting_LANIPV6),
                    SaveSetting = new SaveSettingCB(SaveSetting_LANIPV6),
                    SendClick = new EventHandler(button_LANIPV6_Send_Click),
                    GetClick = new EventHandler(button_LANIPV6_Get_Click),
                    StopClick = null,
                    ClearClick = null,
                    ListViewObj = null,
                    Filter = null,
                    ItemFlag = 0},
                new PageCallBackFunction(){
                    TabPageName = "tabPage_PPLZGeneral",
                    TabControl = tabPage_PPLZGeneral,
                    SplitUpDown = splitContainer_PPLZGeneral,
                    SplitLeftRight = null,
                    Visible = true,
                    LoadSetting = new LoadSettingCB(LoadSetting_PPLZGeneral),
                    SaveSetting = new SaveSettingCB(SaveSetting_PPLZGeneral),
                    SendClick = new EventHandler(button_PPLZ_General_Send_Click),
                    GetClick = new EventHandler(button_PPLZ_General_Get_Click),
                    StopClick = null,
                    ClearClick = null,
                    ListViewObj = null,
                    Filter = null,
                    ItemFlag = 0},
                new PageCallBackFunction(){
                    TabPageName = "tabPage_TPCLGeneral",
                    TabControl = tabPage_TPCLGeneral,
                    SplitUpDown = splitContainer_TPCLGeneral,
                    SplitLeftRight = null,
                    Visible = true,
                    LoadSetting = new LoadSettingCB(LoadSetting_TPCLGeneral),
                    SaveSetting = new SaveSettingCB(SaveSetting_TPCLGeneral),
                    SendClick = new EventHandler(button_TPCL_General_Send_Click),
                    GetClick = new EventHandler(button_TPCL_General_Get_Click),
                    StopClick = null,
                    ClearClick = null,
                    ListViewObj = null,
                    Filter = null,
                    ItemFlag = 0}
            };

            #endregion

            // This runs only after pageCallBack has been filled.
            SetTabPageSize(tabControl_Parameter);
        }

        private void PageParameter_Load(object sender, EventArgs e)
        {
            // Runs when the form loads, which is after the constructor has built the callback
            // table.
            LoadSetting();
        }

        /// <summary>
        /// A stored index outside the combo box's items is replaced by the default, in the setting
        /// too, before it is selected.
        /// </summary>
        private static void SetComboBoxIndex(ComboBox comboBox, ref int index, int defaultIndex)
        {
            // A stored -1 or a stale index beyond the list both count as out of range. For
            // example, with 3 items a stored 5 is replaced. defaultIndex itself is not checked, so
            // it must be a valid index for the combo box.
            if ((0 > index) || (index >= comboBox.Items.Count))
            {
                // Writing through ref changes the stored setting, not just what the control shows.
                index = defaultIndex;
            }
            comboBox.SelectedIndex = index;
        }

        #region LANIPV6 Setting

        /// <summary>
        /// paraValue is passed by ref so that out-of-range combo indexes are corrected in the
        /// caller's settings object.
        /// </summary>
        private void LoadSetting_LANIPV6(ref XML paraValue)
        {
            // A freshly constructed XML holds the default value for every setting.
            XML def = new XML();

            SetComboBoxIndex(this.comboBox_IPV6_Mode, ref paraValue.Parameter_LANIPV6_ModeIndex, def.Parameter_LANIPV6_ModeIndex);
            SetComboBoxIndex(this.comboBox_IPV6_Address_Type, ref paraValue.Parameter_LANIPV6_TypeIndex, def.Parameter_LANIPV6_TypeIndex);

            // The stored texts are shown as they are. Only the controls are normalized below, so
            // the stored strings keep their old form until the next save.
            this.iPv6AddressControl_IP.Text = paraValue.Parameter_LANIPV6_IP;
            this.iPv6InterfaceIDControl_InterfaceID.Text = paraValue.Parameter_LANIPV6_InterfaceID;

            // A stored text that is no address becomes the default here.
            ModifyData_Page_LANIPV6();
        }

        private void SaveSetting_LANIPV6()
        {
            // Normalizing before copying means only full-form addresses or defaults are ever
            // stored.
            this.ModifyData_Page_LANIPV6();

            // Values are written straight into setting.AppInfo.
            XML paraValue = setting.AppInfo;

            paraValue.Parameter_LANIPV6_ModeIndex = this.comboBox_IPV6_Mode.SelectedIndex;
            paraValue.Parameter_LANIPV6_TypeIndex = this.comboBox_IPV6_Address_Type.SelectedIndex;
            paraValue.Parameter_LANIPV6_IP = this.iPv6AddressControl_IP.Text;
            paraValue.Parameter_LANIPV6_InterfaceID = this.iPv6InterfaceIDControl_InterfaceID.Text;
        }

        /// <summary>
        /// The address and the interface ID are brought to their full form, every group four hex
        /// digits, so the printer always gets 39 and 19 characters. A text that does not parse is
        /// replaced by the default.
        /// </summary>
        private void ModifyData_Page_LANIPV6()
        {
            // This object is built only to read the defaults used when a text does not parse.
            XML defaultSetting = new XML();
            System.Net.IPAddress ipaddr;

            // IPV6 address
            if (System.Net.IPAddress.TryParse(this.iPv6AddressControl_IP.Text, out ipaddr))
            {
                // An address the user wrote in short form, such as "fe80::1", is shown again in
                // its full form.
                this.iPv6AddressControl_IP.Text = BarcodePrinter_API.Comm.TCPConnection.IPAddressNonTransitional(true, ipaddr);
            }
            else
            {
                this.iPv6AddressControl_IP.Text = defaultSetting.Parameter_LANIPV6_IP;
            }
            // Debug.Assert is checked only in debug builds. The default address must also be 39
            // characters long to pass it.
            Debug.Assert(39 == this.iPv6AddressControl_IP.Text.Length);

            // IPV6 interface ID: four zero groups in front make it parse as a full address, and
            // they are cut off again after formatting, as SetData_Page_LANIPV6 does.
            if (System.Net.IPAddress.TryParse("0000:0000:0000:0000:" + this.iPv6InterfaceIDControl_InterfaceID.Text, out ipaddr))
            {
                // For example, "1:2:3:4" becomes "0000:0000:0000:0000:0001:0002:0003:0004". After
                // the 20-character prefix is removed, "0001:0002:0003:0004" remains. A text with
                // more than four groups makes the combined string too long to parse, so it falls
                // back to the default.
                this.iPv6InterfaceIDControl_InterfaceID.Text = BarcodePrinter_API.Comm.TCPConnection.IPAddressNonTransitional(true, ipaddr).Remove(0, "0000:0000:0000:0000:".Length);
            }
            else
            {
                this.iPv6InterfaceIDControl_InterfaceID.Text = defaultSetting.Parameter_LANIPV6_InterfaceID;
            }
            // This length holds only if the default interface ID is also in full four-group form.
            Debug.Assert(19 == this.iPv6InterfaceIDControl_InterfaceID.Text.Length);
        }

        #endregion

        #region TPCL Setting

        /// <summary>
        /// This follows the LANIPV6 pattern. Combo indexes, the EURO code and the X position are
        /// corrected in paraValue when out of range, and the serial number is then normalized in
        /// its text box only.
        /// </summary>
        private void LoadSetting_TPCLGeneral(ref XML paraValue)
        {
            XML def = new XML();

            // Image
            SetComboBoxIndex(this.comboBox_TPCL_Image_CharCode, ref paraValue.Parameter_TPCLGeneral_CharCodeIndex, def.Parameter_TPCLGeneral_CharCodeIndex);
            SetComboBoxIndex(this.comboBox_TPCL_Image_ZeroFont, ref paraValue.Parameter_TPCLGeneral_ZeroFontIndex, def.Parameter_TPCLGeneral_ZeroFontIndex);
            SetComboBoxIndex(this.comboBox_TPCL_Image_MaxiCodeSpec, ref paraValue.Parameter_TPCLGeneral_MaxiCodeSpecIndex, def.Parameter_TPCLGeneral_MaxiCodeSpecIndex);

            // Min / Max: Out of range, change to default value
            if ((this.numericUpDown_TPCL_Image_EUROCode.Minimum > paraValue.Parameter_TPCLGeneral_EUROCode) || (paraValue.Parameter_TPCLGeneral_EUROCode > this.numericUpDown_TPCL_Image_EUROCode.Maximum))
            {
                // The range is checked before assigning, because NumericUpDown.Value throws when
                // given a value outside Minimum..Maximum.
                paraValue.Parameter_TPCLGeneral_EUROCode = def.Parameter_TPCLGeneral_EUROCode;
            }
            this.numericUpDown_TPCL_Image_EUROCode.Value = paraValue.Parameter_TPCLGeneral_EUROCode;

            // Supply
            SetComboBoxIndex(this.comboBox_TPCL_Supply_RibbonSensor, ref paraValue.Parameter_TPCLGeneral_RibbonSensorIndex, def.Parameter_TPCLGeneral_RibbonSensorIndex);
            SetComboBoxIndex(this.comboBox_TPCL_Supply_MultipleLabel, ref paraValue.Parameter_TPCLGeneral_MultipleLabelIndex, def.Parameter_TPCLGeneral_MultipleLabelIndex);

            // Control
            SetComboBoxIndex(this.comboBox_TPCL_Control_FeedKey, ref paraValue.Parameter_TPCLGeneral_FeedKeyIndex, def.Parameter_TPCLGeneral_FeedKeyIndex);
            SetComboBoxIndex(this.comboBox_TPCL_Control_AutoHeadCheck, ref paraValue.Parameter_TPCLGeneral_AutoHeadCheckIndex, def.Parameter_TPCLGeneral_AutoHeadCheckIndex);
            SetComboBoxIndex(this.comboBox_TPCL_Control_AutoCalibration, ref paraValue.Parameter_TPCLGeneral_AutoCalibrationIndex, def.Parameter_TPCLGeneral_AutoCalibrationIndex);
            SetComboBoxIndex(this.comboBox_TPCL_Control_ReprintAfterError, ref paraValue.Parameter_TPCLGeneral_ReprintAfterErrorIndex, def.Parameter_TPCLGeneral_ReprintAfterErrorIndex);

            // Action
            SetComboBoxIndex(this.comboBox_TPCL_Action_ForwardFeedWait, ref paraValue.Parameter_TPCLGeneral_ForwardFeedWaitIndex, def.Parameter_TPCLGeneral_ForwardFeedWaitIndex);

            // Position: stored in 0.1 mm, shown in mm, so the control's limits are scaled by 10.
            if ((this.numericUpDown_TPCL_Position_X.Minimum * 10 > paraValue.Parameter_TPCLGeneral_PositionX) || (paraValue.Parameter_TPCLGeneral_PositionX > this.numericUpDown_TPCL_Position_X.Maximum * 10))
            {
                // For example, a stored 125 is compared with the limits times 10 and then shown as
                // 12.5 mm.
                paraValue.Parameter_TPCLGeneral_PositionX = def.Parameter_TPCLGeneral_PositionX;
            }
            this.numericUpDown_TPCL_Position_X.Value = UnitConverter.MM0_1ToMM(paraValue.Parameter_TPCLGeneral_PositionX);

            // BASIC, RTC, command
            SetComboBoxIndex(this.comboBox_TPCL_BASIC_Interpreter, ref paraValue.Parameter_TPCLGeneral_BASICInterpreterIndex, def.Parameter_TPCLGeneral_BASICInterpreterIndex);
            SetComboBoxIndex(this.comboBox_TPCL_RTC_BatteryCheck, ref paraValue.Parameter_TPCLGeneral_RTCBatteryCheckIndex, def.Parameter_TPCLGeneral_RTCBatteryCheckIndex);
            SetComboBoxIndex(this.comboBox_TPCL_RTC_Renewal, ref paraValue.Parameter_TPCLGeneral_RTCRenewalIndex, def.Parameter_TPCLGeneral_RTCRenewalIndex);
            SetComboBoxIndex(this.comboBox_TPCL_Command_ControlCode, ref paraValue.Parameter_TPCLGeneral_ControlCodeIndex, def.Parameter_TPCLGeneral_ControlCodeIndex);

            // Product
            SetComboBoxIndex(this.comboBox_TPCL_Product_Destination, ref paraValue.Parameter_TPCLGeneral_DestinationIndex, def.Parameter_TPCLGeneral_DestinationIndex);
            // The serial number is not range-checked here. ModifyData_Page_TPCL pads it or
            // replaces it afterwards.
            this.textBox_TPCL_Product_ProductSerialNumber.Text = paraValue.Parameter_TPCLGeneral_ProductSerialNumber;

            // This changes the serial number text box only, not paraValue.
            ModifyData_Page_TPCL();
        }

        private void SaveSetting_TPCLGeneral()
        {
            // The serial number is padded or replaced before it is stored.
            this.ModifyData_Page_TPCL();

            // Values are written straight into setting.AppInfo.
            XML paraValue = setting.AppInfo;

            paraValue.Parameter_TPCLGeneral_CharCodeIndex = this.comboBox_TPCL_Image_CharCode.SelectedIndex;
            paraValue.Parameter_TPCLGeneral_ZeroFontIndex = this.comboBox_TPCL_Image_ZeroFont.SelectedIndex;
            paraValue.Parameter_TPCLGeneral_MaxiCodeSpecIndex = this.comboBox_TPCL_Image_MaxiCodeSpec.SelectedIndex;
            // The cast drops any fraction of the control's decimal value.
            paraValue.Parameter_TPCLGeneral_EUROCode = (byte)this.numericUpDown_TPCL_Image_EUROCode.Value;
            paraValue.Parameter_TPCLGeneral_RibbonSensorIndex = this.comboBox_TPCL_Supply_RibbonSensor.SelectedIndex;
            paraValue.Parameter_TPCLGeneral_MultipleLabelIndex = this.comboBox_TPCL_Supply_MultipleLabel.SelectedIndex;
            paraValue.Parameter_TPCLGeneral_FeedKeyIndex = this.comboBox_TPCL_Control_FeedKey.SelectedIndex;
            paraValue.Parameter_TPCLGeneral_AutoHeadCheckIndex = this.comboBox_TPCL_Control_AutoHeadCheck.SelectedIndex;
            paraValue.Parameter_TPCLGeneral_AutoCalibrationIndex = this.comboBox_TPCL_Control_AutoCalibration.SelectedIndex;
            paraValue.Parameter_TPCLGeneral_ReprintAfterErrorIndex = this.comboBox_TPCL_Control_ReprintAfterError.SelectedIndex;
            paraValue.Parameter_TPCLGeneral_ForwardFeedWaitIndex = this.comboBox_TPCL_Action_ForwardFeedWait.SelectedIndex;

            // mm to 0.1mm
            paraValue.Parameter_TPCLGeneral_PositionX = (int)UnitConverter.MMToMM0_1(this.numericUpDown_TPCL_Position_X.Value);
            // The decimal-to-int cast truncates toward zero, so 12.5 mm is stored as 125 and 12.57
            // mm as 125.
            paraValue.Parameter_TPCLGeneral_BASICInterpreterIndex = this.comboBox_TPCL_BASIC_Interpreter.SelectedIndex;
            paraValue.Parameter_TPCLGeneral_RTCBatteryCheckIndex = this.comboBox_TPCL_RTC_BatteryCheck.SelectedIndex;
            paraValue.Parameter_TPCLGeneral_RTCRenewalIndex = this.comboBox_TPCL_RTC_Renewal.SelectedIndex;
            paraValue.Parameter_TPCLGeneral_ControlCodeIndex = this.comboBox_TPCL_Command_ControlCode.SelectedIndex;
            paraValue.Parameter_TPCLGeneral_DestinationIndex = this.comboBox_TPCL_Product_Destination.SelectedIndex;
            paraValue.Parameter_TPCLGeneral_ProductSerialNumber = this.textBox_TPCL_Product_ProductSerialNumber.Text;
        }

        /// <summary>
        /// A non-empty serial number is padded on the left with '0' to MaxLength, so "42" becomes
        /// "00000000042"; one with a character outside 0x20-0x7F becomes the default. An empty one
        /// is left empty.
        /// </summary>
        private void ModifyData_Page_TPCL()
        {
            // This object is built only to read the default serial number.
            XML defaultSetting = new XML();

            // Product Serial Number
            if (this.textBox_TPCL_Product_ProductSerialNumber.Text.Length != 0)
            {
                // A text already at or beyond MaxLength gives zero or less here and is not padded.
                int needToAdd = this.textBox_TPCL_Product_ProductSerialNumber.MaxLength - this.textBox_TPCL_Product_ProductSerialNumber.Text.Length;
                if (needToAdd > 0)
                {
                    // Padding happens before the character check. The added '0' characters fall
                    // inside the allowed range, so only characters the user typed can cause a
                    // rejection.
                    this.textBox_TPCL_Product_ProductSerialNumber.Text = this.textBox_TPCL_Product_ProductSerialNumber.Text.PadLeft(this.textBox_TPCL_Product_ProductSerialNumber.MaxLength, '0');
                }

                // A text with any character outside 0x20–0x7F is replaced as a whole by the
                // default, not cleaned character by character.
                if (!CharCheck.Is0x20To0x7F(this.textBox_TPCL_Product_ProductSerialNumber.Text))
                {
                    this.textBox_TPCL_Product_ProductSerialNumber.Text = defaultSetting.Parameter_TPCLGeneral_ProductSerialNumber;
                }
            }
            // This length rule also requires the default serial number to be empty or exactly
            // MaxLength long.
            Debug.Assert(this.textBox_TPCL_Product_ProductSerialNumber.Text.Length == 0 || this.textBox_TPCL_Product_ProductSerialNumber.MaxLength == this.textBox_TPCL_Product_ProductSerialNumber.Text.Length);
        }

        /// <summary>
        /// Builds the read ("id;") or the write ("id,len,value;") command of the ids that
        /// SetData_Page_TPCLGeneral decodes. Each command added raises commandCount by one.
        /// </summary>
        private string GetData_Page_TPCLGeneral(bool isGet, ref int commandCount)
        {
            // The string starts as null. Concatenating onto null yields the appended text alone,
            // so the first command needs no special case.
            String strCommand = null;

            // The numeric ids with the value each is written with. Combo boxes send their index,
            // except the destination, whose two items are the printer's 0 and 5.
            int[,] numbers = {
                { 20, this.comboBox_TPCL_Image_CharCode.SelectedIndex },                         // CODE_CHAR
                { 21, this.comboBox_TPCL_Image_ZeroFont.SelectedIndex },                         // ZERO_FONT
                { 22, (int)this.numericUpDown_TPCL_Image_EUROCode.Value },                       // ECODE_SET
                { 23, this.comboBox_TPCL_Supply_RibbonSensor.SelectedIndex },                    // RIBBON_SENSOR_SUPPLY
                { 24, this.comboBox_TPCL_Control_FeedKey.SelectedIndex },                        // KEY_FEED
                { 25, this.comboBox_TPCL_Control_AutoHeadCheck.SelectedIndex },                  // HEAD_CHECK_CONTROL
                { 26, this.comboBox_TPCL_Control_AutoCalibration.SelectedIndex },                // CALIBRATION_CONTROL
                { 27, this.comboBox_TPCL_Action_ForwardFeedWait.SelectedIndex },                 // FORWARD_FEED_WAIT
                { 28, (int)UnitConverter.MMToMM0_1(this.numericUpDown_TPCL_Position_X.Value) },  // POSITION_X, signed 0.1 mm
                { 29, this.comboBox_TPCL_BASIC_Interpreter.SelectedIndex },                      // INTERPRETER_MODE
                { 30, this.comboBox_TPCL_RTC_BatteryCheck.SelectedIndex },                       // CHECK_LOW_BATTERY
                { 32, this.comboBox_TPCL_Supply_MultipleLabel.SelectedIndex },                   // MULTIPLE_SUPPLY
                { 190, this.comboBox_TPCL_Control_ReprintAfterError.SelectedIndex },             // REPRINT_AFTER_ERROR
                { 2000, this.comboBox_TPCL_Image_MaxiCodeSpec.SelectedIndex },                   // MAXICODE_SPEC
                { 2001, this.comboBox_TPCL_RTC_Renewal.SelectedIndex },                          // RTC_RENEWAL_SETTING
                { 2002, this.comboBox_TPCL_Command_ControlCode.SelectedIndex },                  // CONTROL_CODE
                { 2003, (0 == this.comboBox_TPCL_Product_Destination.SelectedIndex) ? 0 : 5 },   // PRODUCT_COUNTRY_VERSION
            };

            // The commands follow the table's row order. A read request for the rows is
            // "20;21;22;…;2003;", and each row adds one to commandCount.
            for (int i = 0; i < numbers.GetLength(0); i++)
            {
                commandCount++;
                if (isGet)
                {
                    strCommand += String.Format("{0};", numbers[i, 0]);
                }
                else
                {
                    // The invariant culture keeps a negative X position as "-15", so the length
                    // field is 3 and the command is "28,3,-15;".
                    string strValue = numbers[i, 1].ToString(CultureInfo.InvariantCulture);
                    // The length field counts the characters of the value text. For example, EURO
                    // code 128 is written as "22,3,128;".
                    strCommand += String.Format("{0},{1},{2};", numbers[i, 0], strValue.Length, strValue);
                }
            }

            // SERIAL_NUMBER: text. An empty one is not sent, so the printer keeps the number it
            // has; the count rises only when the command is added.
            string strSerial = this.textBox_TPCL_Product_ProductSerialNumber.Text;
            if (isGet)
            {
                // A read always asks for the serial number, giving 18 commands counted, on top of
                // whatever count the caller passed in.
                commandCount++;
                strCommand += String.Format("{0};", 3000);
            }
            else if (strSerial.Length != 0)
            {
                // A write adds 17 or 18 to commandCount, depending on whether the serial number is
                // empty.
                commandCount++;
                // The serial number is sent as text, with its character count, for example
                // "3000,11,00000000042;".
                strCommand += String.Format("{0},{1},{2};", 3000, strSerial.Length, strSerial);
            }

            // Transmitting
            if (isGet)
            {
                // The count given to ArgCommand is the caller's running total after these
                // additions, not just this page's commands.
                strCommand = ArgCommand.Setnvrr(false, commandCount, strCommand);
            }
            else
            {
                // Writes use Setnvrs and reads use Setnvrr. Both receive the same count and the
                // same command list.
                strCommand = ArgCommand.Setnvrs(false, commandCount, strCommand);
            }

            // The wrapped command string is returned to the caller, and commandCount has already
            // been updated through ref.
            return strCommand;
        }

        #endregion
    }
}
