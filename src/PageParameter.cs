/*
 * Builds and parses the printer parameter commands for an IPv6 network page and a general settings
 * page of the parameter form. Each builder method walks the controls in a fixed order and appends
 * one semicolon-terminated entry per setting: a bare command id when reading, or id, value length
 * and value when writing. It counts the entries in a caller-supplied counter and then wraps the
 * string with ArgCommand.Setnvrr or ArgCommand.Setnvrs. The IPv6 Get and Send buttons hand that
 * string to the parent form, and the Get path also passes SetData_Page_LANIPV6, which handles each
 * reply and fills the matching control. The general page's load and save methods move values
 * between an XML settings object and the controls, replacing stored values that fall outside what
 * a control can show.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.Globalization;
using BarcodePrinter_API.Setting;
using Common_Method;

namespace Printer_Utility {
    public partial class PageParameter : PageBase {

        #region LANIPV6 Function

        /// <summary>
        /// Builds the IPv6 request string. Reading appends four setting reads plus the
        /// current-address and link-local reads, so commandCount rises by 6; writing appends only
        /// the four settable values and adds 4. The counter is taken by ref and only added to, so
        /// the caller must start it at zero for the total to match the entries.
        /// </summary>
        private string GetData_Page_LANIPV6(bool isGet, ref int commandCount) {
            // Get data to printer.

            String strCommand = null;

            //In IP mode
            commandCount++;
            // Every entry ends with a semicolon. A read is the bare command id, and a write is id,
            // value length, value. Combo indexes are written with a length of 1, as one character.
            if (isGet) {
                // Read
                strCommand += String.Format("{0};", BarcodePrinter_API.Setting.Command.InIPMode);
            }
            else {
                // Set
                strCommand += String.Format("{0},{1},{2};", BarcodePrinter_API.Setting.Command.InIPMode, 1, comboBox_IPV6_Mode.SelectedIndex);
            }

            //IPV6 address type
            commandCount++;
            if (isGet) {
                // Read
                strCommand += String.Format("{0};", BarcodePrinter_API.Setting.Command.IPV6AddressType);
            }
            else {
                // Set
                strCommand += String.Format("{0},{1},{2};", BarcodePrinter_API.Setting.Command.IPV6AddressType, 1, comboBox_IPV6_Address_Type.SelectedIndex);
            }

            //IPV6 address
            commandCount++;
            if (isGet) {
                // Read
                strCommand += String.Format("{0};", BarcodePrinter_API.Setting.Command.IPV6Address);
            }
            else {
                // Set
                string strIPAddress = iPv6AddressControl_IP.Text;
                // The address text is sent as typed, with its character count as the length field;
                // for example, "fe80::1" goes out with length 7.
                strCommand += String.Format("{0},{1},{2};", BarcodePrinter_API.Setting.Command.IPV6Address, strIPAddress.Length, strIPAddress);
            }

            //IPV6 interface ID
            commandCount++;
            if (isGet) {
                // Read
                strCommand += String.Format("{0};", BarcodePrinter_API.Setting.Command.IPV6InterfaceID);
            }
            else {
                // Set
                string strIPAddress = iPv6InterfaceIDControl_InterfaceID.Text;
                // The interface ID follows the same rule, so its length field is simply the number
                // of characters in the box.
                strCommand += String.Format("{0},{1},{2};", BarcodePrinter_API.Setting.Command.IPV6InterfaceID, strIPAddress.Length, strIPAddress);
            }

            //Please read command must be the latest status
            if (isGet) {
                //current IP address
                commandCount++;
                // These two reads exist only in read mode; the printer reports the addresses in
                // use, but they are never written back.
                strCommand += String.Format("{0};", BarcodePrinter_API.Setting.Command.CurrentIPAddressV6);
            }

            //Linklocal address
            if (isGet) {
                commandCount++;
                strCommand += String.Format("{0};", BarcodePrinter_API.Setting.Command.CurrentLinkLocalAddress);
            }

            // Transmitting
            if (isGet) {
                // The count passed here must equal the number of entries appended above. Setnvrr
                // wraps read requests and Setnvrs wraps write requests.
                strCommand = ArgCommand.Setnvrr(false, commandCount, strCommand);
            }
            else {
                strCommand = ArgCommand.Setnvrs(false, commandCount, strCommand);
            }

            return strCommand;
        }

        /// <summary>
        /// Handles one reply from the printer, chosen by src.Command. It returns an empty string
        /// when the value was accepted and shown. Otherwise it returns the error text from
        /// CombineString.ErrorDataForProgressBar, naming the field and the bad value, and leaves
        /// the control unchanged. form is cast to PageParameter, so it must be an instance of this
        /// page.
        /// </summary>
        private string SetData_Page_LANIPV6(object form, ReceiveFormat src) {
            //Get data from printer. 
            string strTemp = string.Empty;
            PageParameter myForm = (PageParameter)form;
            uint u = 0;

            // Only commands below MachineControl__CommandListCount have their data converted to a
            // 32-bit unsigned number; for any other command u stays 0.
            if (src.Command < BarcodePrinter_API.Setting.Command.MachineControl__CommandListCount) {
                u = Common_Method.ByteArrayConverter.ToUInt32(src.Data);
            }

            switch (src.Command) {
                case BarcodePrinter_API.Setting.Command.InIPMode:
                    // An index at or past the item count is rejected. With 3 items, a reply of 3
                    // fails, while 0 to 2 are selected. u is unsigned, so no negative check is
                    // needed.
                    if ((u >= myForm.comboBox_IPV6_Mode.Items.Count)) {
                        // Check data error
                        strTemp = Common_Method.CombineString.ErrorDataForProgressBar(myForm.label_IPV6_Mode.Text, u.ToString(CultureInfo.InvariantCulture));
                        return strTemp;
                    }

                    // Invoke runs the assignment on the thread that owns the form's controls.
                    myForm.Invoke((Action)(() => myForm.comboBox_IPV6_Mode.SelectedIndex = ((int)u)));
                    break;
                case BarcodePrinter_API.Setting.Command.IPV6AddressType:
                    if ((u >= myForm.comboBox_IPV6_Address_Type.Items.Count)) {
                        // Check data error
                        strTemp = Common_Method.CombineString.ErrorDataForProgressBar(myForm.label_IPV6_Address_Type.Text, u.ToString(CultureInfo.InvariantCulture));
                        return strTemp;
                    }

                    myForm.Invoke((Action)(() => myForm.comboBox_IPV6_Address_Type.SelectedIndex = ((int)u)));
                    break;
                case BarcodePrinter_API.Setting.Command.IPV6Address:
                    strTemp = System.Text.Encoding.ASCII.GetString(src.Data);
                    // check IP address
                    System.Net.IPAddress ipaddr;

                    // TryParse rejects text that is not an IP address. On success, the parsed
                    // address is turned back into text by IPAddressNonTransitional before it is
                    // shown.
                    if (!System.Net.IPAddress.TryParse(strTemp, out ipaddr)) {
                        // Check data error
                        strTemp = Common_Method.CombineString.ErrorDataForProgressBar(myForm.label_IPV6_IP_Address.Text, strTemp);
                        return strTemp;
                    }

                    strTemp = BarcodePrinter_API.Comm.TCPConnection.IPAddressNonTransitional(true, ipaddr);
                    myForm.Invoke((Action)(() => myForm.iPv6AddressControl_IP.Text = strTemp));
                    break;
                case BarcodePrinter_API.Setting.Command.IPV6InterfaceID:
                    strTemp = System.Text.Encoding.ASCII.GetString(src.Data);
                    // check IP address
                    System.Net.IPAddress interfaceIdAddress;

                    // The reply holds only the interface-ID half, so four zero groups are put in
                    // front to make a full IPv6 address that TryParse accepts; for example,
                    // "1:2:3:4" becomes "0000:0000:0000:0000:1:2:3:4".
                    if (!System.Net.IPAddress.TryParse("0000:0000:0000:0000:" + strTemp, out interfaceIdAddress)) {
                        // Check data error
                        strTemp = Common_Method.CombineString.ErrorDataForProgressBar(myForm.label_IPV6_Interface_ID.Text, strTemp);
                        return strTemp;
                    }

                    // The Remove below drops the first 20 characters. This relies on the formatted
                    // text starting with the same 20-character zero prefix that was added before
                    // parsing.
                    strTemp = BarcodePrinter_API.Comm.TCPConnection.IPAddressNonTransitional(true, interfaceIdAddress);
                    //remove 0000:0000:0000:0000:
                    strTemp = strTemp.Remove(0, "0000:0000:0000:0000:".Length);
                    myForm.Invoke((Action)(() => myForm.iPv6InterfaceIDControl_InterfaceID.Text = strTemp));
                    break;
                case BarcodePrinter_API.Setting.Command.CurrentIPAddressV6:
                    strTemp = System.Text.Encoding.ASCII.GetString(src.Data);
                    // check IP address
                    System.Net.IPAddress currentAddress;

                    // The current address has no label control of its own, so its error text takes
                    // the field name from a resource string.
                    if (!System.Net.IPAddress.TryParse(strTemp, out currentAddress)) {
                        // Check data error
                        strTemp = Common_Method.CombineString.ErrorDataForProgressBar(Common_Method.GetResourceString.GetString("MSG_CURRENT_IP_ADDRESS"), strTemp);
                        return strTemp;
                    }

                    strTemp = BarcodePrinter_API.Comm.TCPConnection.IPAddressNonTransitional(true, currentAddress);
                    myForm.Invoke((Action)(() => myForm.iPv6AddressControl_Current_IP.Text = strTemp));
                    break;
                case BarcodePrinter_API.Setting.Command.CurrentLinkLocalAddress:
                    strTemp = System.Text.Encoding.ASCII.GetString(src.Data);
                    // check IP address
                    System.Net.IPAddress linkLocalAddress;

                    // The link-local reply is checked and formatted exactly like the configured
                    // address; only the error label and the target control differ.
                    if (!System.Net.IPAddress.TryParse(strTemp, out linkLocalAddress)) {
                        // Check data error
                        strTemp = Common_Method.CombineString.ErrorDataForProgressBar(myForm.label_Current_LinkLocal_Address.Text, strTemp);
                        return strTemp;
                    }

                    strTemp = BarcodePrinter_API.Comm.TCPConnection.IPAddressNonTransitional(true, linkLocalAddress);
                    myForm.Invoke((Action)(() => myForm.iPv6AddressControl_Current_LinkLocal.Text = strTemp));
                    break;
                // An unknown command shows a modal error box but still returns an empty string, so
                // no error text reaches the caller.
                default:
                    // No this command 
                    MessageBox.Show(Common_Method.GetResourceString.GetString("MSG_NO_THIS_ITEM"), Common_Method.GetResourceString.GetString("MSG_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }

            return String.Empty;
        }

        /// <summary>
        /// Sends the IPv6 settings after the user confirms; any answer other than No goes ahead.
        /// ModifyData_Page_LANIPV6 runs first, so the command is built from the controls as they
        /// stand after it returns. The string is then encoded by ArgCommand.SendCommand before the
        /// parent form sends it.
        /// </summary>
        private void button_LANIPV6_Send_Click(object sender, EventArgs e) {
            string strCommand;
            int count = 0;

            // Ask update
            if (DialogResult.No == MessageBox.Show(GetResourceString.GetString("MSG_UPDATE_PARAMETER"), FormMain.appTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question)) {
                return;
            }

            // Modify data
            ModifyData_Page_LANIPV6();

            // Get data to send
            strCommand = GetData_Page_LANIPV6(false, ref count);

            // Encode
            strCommand = ArgCommand.SendCommand(strCommand, true);

            // Set
            parentForm.SendData(strCommand, true);
        }

        /// <summary>
        /// Reads the IPv6 settings. The read string and its entry count go to GetParameter together
        /// with SetData_Page_LANIPV6, which is given as the handler for the replies.
        /// </summary>
        private void button_LANIPV6_Get_Click(object sender, EventArgs e) {
            // Get from printer
            string strCommand;
            int count = 0;

            // Get data to send
            strCommand = GetData_Page_LANIPV6(true, ref count);

            // Set
            parentForm.GetParameter(strCommand, count, SetData_Page_LANIPV6, false);
        }

        #endregion

        #region PPLZ Setting

        /// <summary>
        /// Reads and writes setting.AppInfo directly, so changing this property changes the
        /// application settings rather than a field of the page. The other CurrentPPLZ properties
        /// below work the same way, except the detected height.
        /// </summary>
        public int CurrentPPLZLabelWidth { get { return setting.AppInfo.Parameter_PPLZGeneral_LabelWidth; } set { setting.AppInfo.Parameter_PPLZGeneral_LabelWidth = value; } }

        public int CurrentPPLZLabelHeightContinuous { get { return setting.AppInfo.Parameter_PPLZGeneral_LabelHeight; } set { setting.AppInfo.Parameter_PPLZGeneral_LabelHeight = value; } }

        /// <summary>
        /// Has no backing setting. Load resets it to 0, and SaveSetting_PPLZGeneral does not store
        /// it.
        /// </summary>
        public int CurrentPPLZLabelHeightDetect { get; set; }

        public int CurrentPPLZPositionX { get { return setting.AppInfo.Parameter_PPLZGeneral_PositionX; } set { setting.AppInfo.Parameter_PPLZGeneral_PositionX = value; } }

        public int CurrentPPLZPositionY { get { return setting.AppInfo.Parameter_PPLZGeneral_PositionY; } set { setting.AppInfo.Parameter_PPLZGeneral_PositionY = value; } }

        public int CurrentPPLZTearOff { get { return setting.AppInfo.Parameter_PPLZGeneral_TearOff; } set { setting.AppInfo.Parameter_PPLZGeneral_TearOff = value; } }

        public int CurrentPPLZCutter { get { return setting.AppInfo.Parameter_PPLZGeneral_Cutter; } set { setting.AppInfo.Parameter_PPLZGeneral_Cutter = value; } }

        /// <summary>
        /// Fills the general page from paraValue. Each stored combo index outside 0 to Items.Count
        /// − 1, and a darkness outside the control's range, is replaced by the value from a freshly
        /// built XML. The replacement is written into paraValue as well as shown. The method ends
        /// with ModifyData_Page_PPLZ, so the password box holds its padded form.
        /// </summary>
        private void LoadSetting_PPLZGeneral(ref XML paraValue) {
            // Adjust items
            if (4 == this.comboBox_PPLZ_Control_AutoCalibration.Items.Count) {
                // The removal depends on the item count, so a second load finds 3 items and leaves
                // the list alone.
                this.comboBox_PPLZ_Control_AutoCalibration.Items.RemoveAt(3);
            }

            if (5 == this.comboBox_PPLZ_Control_CalibrationMode.Items.Count) {
                // Likewise, 5 items drop to 4 by removing index 2, and later items move down one
                // place; a repeat load sees 4 items and removes nothing.
                this.comboBox_PPLZ_Control_CalibrationMode.Items.RemoveAt(2);
            }

            // For Kiosk
            groupBox_PPLZ_General_Buzzer.Visible = false;
            // Hiding a group box hides its child controls with it.
            groupBox_PPLZ_General_LCD.Visible = false;

            // def supplies the fallback for every out-of-range value below.
            XML def = new XML();

            // Loading data to control
            // Set value from setting out of range
            if ((0 > paraValue.Parameter_PPLZGeneral_SensorTypeIndex) || (paraValue.Parameter_PPLZGeneral_SensorTypeIndex >= this.comboBox_PPLZ_Supply_SensorType.Items.Count)) {
                paraValue.Parameter_PPLZGeneral_SensorTypeIndex = def.Parameter_PPLZGeneral_SensorTypeIndex;
            }

            this.comboBox_PPLZ_Supply_SensorType.SelectedIndex = paraValue.Parameter_PPLZGeneral_SensorTypeIndex;

            if ((0 > paraValue.Parameter_PPLZGeneral_PrintMethodIndex) || (paraValue.Parameter_PPLZGeneral_PrintMethodIndex >= this.comboBox_PPLZ_Supply_PrintMethod.Items.Count)) {
                paraValue.Parameter_PPLZGeneral_PrintMethodIndex = def.Parameter_PPLZGeneral_PrintMethodIndex;
            }

            this.comboBox_PPLZ_Supply_PrintMethod.SelectedIndex = paraValue.Parameter_PPLZGeneral_PrintMethodIndex;

            if ((0 > paraValue.Parameter_PPLZGeneral_FeedKeyIndex) || (paraValue.Parameter_PPLZGeneral_FeedKeyIndex >= this.comboBox_PPLZ_Control_FeedKey.Items.Count)) {
                paraValue.Parameter_PPLZGeneral_FeedKeyIndex = def.Parameter_PPLZGeneral_FeedKeyIndex;
            }

            this.comboBox_PPLZ_Control_FeedKey.SelectedIndex = paraValue.Parameter_PPLZGeneral_FeedKeyIndex; ;

            if ((0 > paraValue.Parameter_PPLZGeneral_AutoHeadCheckIndex) || (paraValue.Parameter_PPLZGeneral_AutoHeadCheckIndex >= this.comboBox_PPLZ_Control_AutoHeadCheck.Items.Count)) {
                paraValue.Parameter_PPLZGeneral_AutoHeadCheckIndex = def.Parameter_PPLZGeneral_AutoHeadCheckIndex;
            }

            this.comboBox_PPLZ_Control_AutoHeadCheck.SelectedIndex = paraValue.Parameter_PPLZGeneral_AutoHeadCheckIndex;

            if ((0 > paraValue.Parameter_PPLZGeneral_AutoCalibrationIndex) || (paraValue.Parameter_PPLZGeneral_AutoCalibrationIndex >= this.comboBox_PPLZ_Control_AutoCalibration.Items.Count)) {
                paraValue.Parameter_PPLZGeneral_AutoCalibrationIndex = def.Parameter_PPLZGeneral_AutoCalibrationIndex;
            }

            this.comboBox_PPLZ_Control_AutoCalibration.SelectedIndex = paraValue.Parameter_PPLZGeneral_AutoCalibrationIndex;

            if ((0 > paraValue.Parameter_PPLZGeneral_ReprintAfterErrorIndex) || (paraValue.Parameter_PPLZGeneral_ReprintAfterErrorIndex >= this.comboBox_PPLZ_Control_ReprintAfterError.Items.Count)) {
                paraValue.Parameter_PPLZGeneral_ReprintAfterErrorIndex = def.Parameter_PPLZGeneral_ReprintAfterErrorIndex;
            }

            this.comboBox_PPLZ_Control_ReprintAfterError.SelectedIndex = paraValue.Parameter_PPLZGeneral_ReprintAfterErrorIndex;

            if ((0 > paraValue.Parameter_PPLZGeneral_CalibrationModeIndex) || (paraValue.Parameter_PPLZGeneral_CalibrationModeIndex >= this.comboBox_PPLZ_Control_CalibrationMode.Items.Count)) {
                paraValue.Parameter_PPLZGeneral_CalibrationModeIndex = def.Parameter_PPLZGeneral_CalibrationModeIndex;
            }

            this.comboBox_PPLZ_Control_CalibrationMode.SelectedIndex = paraValue.Parameter_PPLZGeneral_CalibrationModeIndex;

            if ((0 > paraValue.Parameter_PPLZGeneral_CutModeIndex) || (paraValue.Parameter_PPLZGeneral_CutModeIndex >= this.comboBox_PPLZ_Control_CutMode.Items.Count)) {
                paraValue.Parameter_PPLZGeneral_CutModeIndex = def.Parameter_PPLZGeneral_CutModeIndex;
            }

            this.comboBox_PPLZ_Control_CutMode.SelectedIndex = paraValue.Parameter_PPLZGeneral_CutModeIndex;

            if ((0 > paraValue.Parameter_PPLZGeneral_BuzzerIndex) || (paraValue.Parameter_PPLZGeneral_BuzzerIndex >= this.comboBox_PPLZ_Buzzer_Buzzer.Items.Count)) {
                paraValue.Parameter_PPLZGeneral_BuzzerIndex = def.Parameter_PPLZGeneral_BuzzerIndex;
            }

            comboBox_PPLZ_Buzzer_Buzzer.SelectedIndex = paraValue.Parameter_PPLZGeneral_BuzzerIndex;

            checkBox_PPLZ_System_DateTime.Checked = paraValue.Parameter_PPLZGeneral_CheckSystemDateTime;

            // Min / Max: Out of range, change to default value
            if ((this.numericUpDown_PPLZ_PrintDarkness.Minimum > paraValue.Parameter_PPLZGeneral_PrintDarkness) || (paraValue.Parameter_PPLZGeneral_PrintDarkness > this.numericUpDown_PPLZ_PrintDarkness.Maximum)) {
                paraValue.Parameter_PPLZGeneral_PrintDarkness = def.Parameter_PPLZGeneral_PrintDarkness;
            }

            this.numericUpDown_PPLZ_PrintDarkness.Value = paraValue.Parameter_PPLZGeneral_PrintDarkness;

            // Speed
            numericUpDown_PPLZ_PrintSpeed.Minimum = Constant.PrintSpeedMin;
            numericUpDown_PPLZ_PrintSpeed.Maximum = Constant.PrintSpeedMax;

            // Unlike the other values, speed is clamped rather than reset to the default. Math.Max
            // raises it to Minimum, then Math.Min lowers it to Maximum. With a range of, say, 2 to
            // 6, a stored 9 becomes 6 and a stored 0 becomes 2.
            paraValue.Parameter_PPLZGeneral_PrintSpeed = (int)Math.Max(paraValue.Parameter_PPLZGeneral_PrintSpeed, numericUpDown_PPLZ_PrintSpeed.Minimum);
            paraValue.Parameter_PPLZGeneral_PrintSpeed = (int)Math.Min(paraValue.Parameter_PPLZGeneral_PrintSpeed, numericUpDown_PPLZ_PrintSpeed.Maximum);

            this.numericUpDown_PPLZ_PrintSpeed.Value = paraValue.Parameter_PPLZGeneral_PrintSpeed;

            // Position (label)
            CurrentPPLZLabelWidth = paraValue.Parameter_PPLZGeneral_LabelWidth;
            CurrentPPLZLabelHeightContinuous = paraValue.Parameter_PPLZGeneral_LabelHeight;
            CurrentPPLZLabelHeightDetect = 0;   // Initial value, update when connecting
            // The unit handler is called directly, with null sender and arguments, only after the
            // width and height have been stored through the properties.
            comboBox_PPLZ_Label_Unit_SelectedIndexChanged(null, null);

            // Position (position)
            CurrentPPLZPositionX = paraValue.Parameter_PPLZGeneral_PositionX;
            CurrentPPLZPositionY = paraValue.Parameter_PPLZGeneral_PositionY;
            CurrentPPLZTearOff = paraValue.Parameter_PPLZGeneral_TearOff;
            CurrentPPLZCutter = paraValue.Parameter_PPLZGeneral_Cutter;
            // The position unit handler is called the same way, after all four position values are
            // stored.
            comboBox_PPLZ_POS_Unit_SelectedIndexChanged(null, null);

            // Position (gap of continuous label)
            if ((numericUpDown_PPLZ_BigGap.Minimum * 10 > paraValue.Parameter_PPLZGeneral_BigGap) || (paraValue.Parameter_PPLZGeneral_BigGap > numericUpDown_PPLZ_BigGap.Maximum * 10)) {
                paraValue.Parameter_PPLZGeneral_BigGap = def.Parameter_PPLZGeneral_BigGap;
            }

            this.numericUpDown_PPLZ_BigGap.Value = UnitConverter.MM0_1ToMM(paraValue.Parameter_PPLZGeneral_BigGap);

            ModifyData_Page_PPLZ();
        }

        /// <summary>
        /// Copies the controls back into setting.AppInfo. ModifyData_Page_PPLZ runs first so the
        /// password box is padded before anything is read. Combo choices are saved as selected
        /// indexes, darkness and speed are truncated to int, and the gap is converted back to
        /// tenths by MMToMM0_1.
        /// </summary>
        private void SaveSetting_PPLZGeneral() {
            // Modify parameter
            this.ModifyData_Page_PPLZ();

            // Every write below goes into the object returned by setting.AppInfo, the same object
            // the CurrentPPLZ properties use.
            XML paraValue = setting.AppInfo;

            // General sensor setting
            paraValue.Parameter_PPLZGeneral_SensorTypeIndex = this.comboBox_PPLZ_Supply_SensorType.SelectedIndex;
            paraValue.Parameter_PPLZGeneral_PrintMethodIndex = this.comboBox_PPLZ_Supply_PrintMethod.SelectedIndex;

            // General control
            paraValue.Parameter_PPLZGeneral_FeedKeyIndex = comboBox_PPLZ_Control_FeedKey.SelectedIndex;
            paraValue.Parameter_PPLZGeneral_AutoHeadCheckIndex = comboBox_PPLZ_Control_AutoHeadCheck.SelectedIndex;
            paraValue.Parameter_PPLZGeneral_AutoCalibrationIndex = comboBox_PPLZ_Control_AutoCalibration.SelectedIndex;
            paraValue.Parameter_PPLZGeneral_ReprintAfterErrorIndex = comboBox_PPLZ_Control_ReprintAfterError.SelectedIndex;
            paraValue.Parameter_PPLZGeneral_CalibrationModeIndex = comboBox_PPLZ_Control_CalibrationMode.SelectedIndex;
            paraValue.Parameter_PPLZGeneral_CutModeIndex = comboBox_PPLZ_Control_CutMode.SelectedIndex;

            // General buzzer
            paraValue.Parameter_PPLZGeneral_BuzzerIndex = comboBox_PPLZ_Buzzer_Buzzer.SelectedIndex;

            // System Setting
            paraValue.Parameter_PPLZGeneral_CheckSystemDateTime = this.checkBox_PPLZ_System_DateTime.Checked;

            // Print Adjustment
            paraValue.Parameter_PPLZGeneral_PrintDarkness = (int)this.numericUpDown_PPLZ_PrintDarkness.Value;
            paraValue.Parameter_PPLZGeneral_PrintSpeed = (int)this.numericUpDown_PPLZ_PrintSpeed.Value;

            // Position (label)
            this.numericUpDown_PPLZ_Label_Leave(null, null);
            this.numericUpDown_PPLZ_Position_Leave(null, null);

            // Position (position)
            paraValue.Parameter_PPLZGeneral_BigGap = (int)UnitConverter.MMToMM0_1(this.numericUpDown_PPLZ_BigGap.Value);
        }

        /// <summary>
        /// Pads a non-empty LCD password on the left with '0' up to the box's MaxLength; for
        /// example, "12" in a box with MaxLength 4 becomes "0012". An empty box stays empty, so
        /// GetData_Page_PPLZGeneral sends no password for it.
        /// </summary>
        private void ModifyData_Page_PPLZ() {
            // LCD
            if (textBox_PPLZ_LCD_Password.Text.Length != 0) {
                int needToAdd = this.textBox_PPLZ_LCD_Password.MaxLength - textBox_PPLZ_LCD_Password.Text.Length;

                if (needToAdd != 0) {
                    textBox_PPLZ_LCD_Password.Text = textBox_PPLZ_LCD_Password.Text.PadLeft(textBox_PPLZ_LCD_Password.MaxLength, '0');
                }
            }

            // Debug
            Debug.Assert((textBox_PPLZ_LCD_Password.Text.Length == 0) || (textBox_PPLZ_LCD_Password.MaxLength == textBox_PPLZ_LCD_Password.Text.Length));
        }

        /// <summary>
        /// Builds the general-page request in a fixed order. In read mode the count ends at 20, or
        /// at 21 or 22 when the print-method combo is enabled and the password box is visible. In
        /// write mode the counter tracks only the entries actually appended. Sensor type adds 2 for
        /// index 0 or 1 (type plus P1) and 1 for index 2. The buzzer is skipped when its combo is
        /// disabled, and the password when its box is empty.
        /// </summary>
        private string GetData_Page_PPLZGeneral(bool isGet, ref int commandCount) {
            // Get data to printer.
            String strCommand = null;

            // General sensor setting
            commandCount++;

            if (isGet) {
                // A read asks for both P1 and sensor type, so a second increment is added to the
                // one above.
                commandCount++;
                //P1
                strCommand += String.Format("{0};", BarcodePrinter_API.Setting.Command.SensorIdealIOSettingP1BP3MI);
                //Sensor Type
                strCommand += String.Format("{0};", BarcodePrinter_API.Setting.Command.SensorType);
            }
            else {
                // Each sensor type is written together with a fixed P1 value: "0" with
                // S_Transmissiv and "2" with S_Reflectiv. S_Blackmark sends no P1 entry and adds
                // no extra count.
                switch (this.comboBox_PPLZ_Supply_SensorType.SelectedIndex) {
                    case 0:
                        commandCount++;
                        strCommand += String.Format("{0},{1},{2};", BarcodePrinter_API.Setting.Command.SensorType, 1, (int)Constant.EnumFORZValue.S_Transmissiv);

                        // P1(0)
                        int tempValue = 0;
                        string strValue = tempValue.ToString(CultureInfo.InvariantCulture);
                        strCommand += String.Format("{0},{1},{2};", BarcodePrinter_API.Setting.Command.SensorIdealIOSettingP1BP3MI, strValue.Length, strValue);
                        break;
                    case 1:
                        commandCount++;
                        strCommand += String.Format("{0},{1},{2};", BarcodePrinter_API.Setting.Command.SensorType, 1, (int)Constant.EnumFORZValue.S_Reflectiv);

                        // P1(2)
                        tempValue = 2;
                        strValue = tempValue.ToString(CultureInfo.InvariantCulture);
                        strCommand += String.Format("{0},{1},{2};", BarcodePrinter_API.Setting.Command.SensorIdealIOSettingP1BP3MI, strValue.Length, strValue);
                        break;
                    case 2:
                        strCommand += String.Format("{0},{1},{2};", BarcodePrinter_API.Setting.Command.SensorType, 1, (int)Constant.EnumFORZValue.S_Blackmark);
                        break;
                }
            }

            // While this combo is disabled, print method is neither read nor written, and it adds
            // nothing to the count.
            if (this.comboBox_PPLZ_Supply_PrintMethod.Enabled) {
                commandCount++;

                if (isGet) {
                    strCommand += String.Format("{0};", BarcodePrinter_API.Setting.Command.PrintMethod);
                }
                else {
                    strCommand += String.Format("{0},{1},{2};", BarcodePrinter_API.Setting.Command.PrintMethod, 1, this.comboBox_PPLZ_Supply_PrintMethod.SelectedIndex);
                }
            }

            // General control
            commandCount++;
            if (isGet) {
                strCommand += String.Format("{0};", BarcodePrinter_API.Setting.Command.FeedKey);
            }
            else {
                strCommand += String.Format("{0},{1},{2};", BarcodePrinter_API.Setting.Command.FeedKey, 1, this.comboBox_PPLZ_Control_FeedKey.SelectedIndex);
            }

            commandCount++;
            if (isGet) {
                strCommand += String.Format("{0};", BarcodePrinter_API.Setting.Command.AutoHeadCheck);
            }
            else {
                strCommand += String.Format("{0},{1},{2};", BarcodePrinter_API.Setting.Command.AutoHeadCheck, 1, this.comboBox_PPLZ_Control_AutoHeadCheck.SelectedIndex);
            }

            commandCount++;
            if (isGet) {
                strCommand += String.Format("{0};", BarcodePrinter_API.Setting.Command.AutoCalibration);
            }
            else {
                strCommand += String.Format("{0},{1},{2};", BarcodePrinter_API.Setting.Command.AutoCalibration, 1, this.comboBox_PPLZ_Control_AutoCalibration.SelectedIndex);
            }

            commandCount++;
            if (isGet) {
                strCommand += String.Format("{0};", BarcodePrinter_API.Setting.Command.ReprintAfterError);
            }
            else {
                strCommand += String.Format("{0},{1},{2};", BarcodePrinter_API.Setting.Command.ReprintAfterError, 1, this.comboBox_PPLZ_Control_ReprintAfterError.SelectedIndex);
            }

            commandCount++;
            if (isGet) {
                strCommand += String.Format("{0};", BarcodePrinter_API.Setting.Command.CalibrationMode);
            }
            else {
                // Unlike the other combos, calibration mode sends the Command of the
                // Constant.CalibrationModeList entry at the selected position, not the index
                // itself.
                strCommand += String.Format("{0},{1},{2};", BarcodePrinter_API.Setting.Command.CalibrationMode, 1, Constant.CalibrationModeList[this.comboBox_PPLZ_Control_CalibrationMode.SelectedIndex].Command);
            }

            commandCount++;
            if (isGet) {
                strCommand += String.Format("{0};", BarcodePrinter_API.Setting.Command.CutMode);
            }
            else {
                strCommand += String.Format("{0},{1},{2};", BarcodePrinter_API.Setting.Command.CutMode, 1, this.comboBox_PPLZ_Control_CutMode.SelectedIndex);
            }

            // General Buzzer
            if (isGet) {
                // The buzzer is always read, but it is written only when its combo is enabled.
                commandCount++;
                strCommand += String.Format("{0};", BarcodePrinter_API.Setting.Command.BuzzerAction);
            }
            else {
                if (this.comboBox_PPLZ_Buzzer_Buzzer.Enabled) {
                    commandCount++;
                    strCommand += String.Format("{0},{1},{2};", BarcodePrinter_API.Setting.Command.BuzzerAction, 1, this.comboBox_PPLZ_Buzzer_Buzzer.SelectedIndex);
                }
            }

            // Print Adjustment
            commandCount++;
            if (isGet) {
                strCommand += String.Format("{0};", BarcodePrinter_API.Setting.Command.PrintDarkness);
            }
            else {
                // The value is formatted with the invariant culture, so a whole darkness of 15
                // goes out as "15" with length 2, whatever the system locale.
                string strValue = this.numericUpDown_PPLZ_PrintDarkness.Value.ToString(CultureInfo.InvariantCulture);
                strCommand += String.Format("{0},{1},{2};", BarcodePrinter_API.Setting.Command.PrintDarkness, strValue.Length, strValue);
            }

            commandCount++;
            if (isGet) {
                strCommand += String.Format("{0};", BarcodePrinter_API.Setting.Command.PrintSpeed);
            }
            else {
                string strValue = this.numericUpDown_PPLZ_PrintSpeed.Value.ToString(CultureInfo.InvariantCulture);
                strCommand += String.Format("{0},{1},{2};", BarcodePrinter_API.Setting.Command.PrintSpeed, strValue.Length, strValue);
            }

            // Position (label): Do not use mm in printer format!!!
            commandCount++;
            if (isGet) {
                strCommand += String.Format("{0};", BarcodePrinter_API.Setting.Command.ImageSizeX);
            }
            else {
                // Width is taken from the setting behind CurrentPPLZLabelWidth, not from an
                // on-screen control. It is passed through MM0_1ToMM0_01 and truncated to int
                // before formatting.
                int tempValue = (int)UnitConverter.MM0_1ToMM0_01(this.CurrentPPLZLabelWidth);
                string strValue = tempValue.ToString(CultureInfo.InvariantCulture);
                strCommand += String.Format("{0},{1},{2};", BarcodePrinter_API.Setting.Command.ImageSizeX, strValue.Length, strValue);
            }

            commandCount++;
            if (isGet) {
                strCommand += String.Format("{0};", BarcodePrinter_API.Setting.Command.ImageSizeY);
                // A read also asks for ChkMediaHeight and counts it, while a write sends only
                // ImageSizeY.
                commandCount++;
                strCommand += String.Format("{0};", BarcodePrinter_API.Setting.Command.ChkMediaHeight);
            }
            else {
                int tempValue = this.CurrentPPLZLabelHeightContinuous;
                string strValue = tempValue.ToString(CultureInfo.InvariantCulture);
                strCommand += String.Format("{0},{1},{2};", BarcodePrinter_API.Setting.Command.ImageSizeY, strValue.Length, strValue);
            }

            // Position (position): Do not use mm in printer format!!!
            commandCount++;
            if (isGet) {
                strCommand += String.Format("{0};", BarcodePrinter_API.Setting.Command.ImageOffsetX);
            }
            else {
                int tempValue = this.CurrentPPLZPositionX;
                string strValue = tempValue.ToString(CultureInfo.InvariantCulture);
                strCommand += String.Format("{0},{1},{2};", BarcodePrinter_API.Setting.Command.ImageOffsetX, strValue.Length, strValue);
            }

            commandCount++;
            if (isGet) {
                strCommand += String.Format("{0};", BarcodePrinter_API.Setting.Command.ImageOffsetY);
            }
            else {
                int tempValue = this.CurrentPPLZPositionY;
                string strValue = tempValue.ToString(CultureInfo.InvariantCulture);
                strCommand += String.Format("{0},{1},{2};", BarcodePrinter_API.Setting.Command.ImageOffsetY, strValue.Length, strValue);
            }

            commandCount++;
            if (isGet) {
                strCommand += String.Format("{0};", BarcodePrinter_API.Setting.Command.TearOff);
            }
            else {
                // Tear-off and cutter go through the same MM0_1ToMM0_01 conversion and int
                // truncation as the label width.
                int tempValue = (int)UnitConverter.MM0_1ToMM0_01(this.CurrentPPLZTearOff);
                string strValue = tempValue.ToString(CultureInfo.InvariantCulture);
                strCommand += String.Format("{0},{1},{2};", BarcodePrinter_API.Setting.Command.TearOff, strValue.Length, strValue);
            }

            commandCount++;
            if (isGet) {
                strCommand += String.Format("{0};", BarcodePrinter_API.Setting.Command.Cutter);
            }
            else {
                int tempValue = (int)UnitConverter.MM0_1ToMM0_01(this.CurrentPPLZCutter);
                string strValue = tempValue.ToString(CultureInfo.InvariantCulture);
                strCommand += String.Format("{0},{1},{2};", BarcodePrinter_API.Setting.Command.Cutter, strValue.Length, strValue);
            }

            commandCount++;
            if (isGet) {
                strCommand += String.Format("{0};", BarcodePrinter_API.Setting.Command.BigGap);
            }
            else {
                // The gap comes from the control and is converted by MMToMM0_1, the same
                // conversion SaveSetting_PPLZGeneral uses, so the sent gap and the saved gap
                // agree.
                int tempValue = (int)UnitConverter.MMToMM0_1(this.numericUpDown_PPLZ_BigGap.Value);
                string strValue = tempValue.ToString(CultureInfo.InvariantCulture);
                strCommand += String.Format("{0},{1},{2};", BarcodePrinter_API.Setting.Command.BigGap, strValue.Length, strValue);
            }

            // System setting
            commandCount++;
            if (isGet) {
                strCommand += String.Format("{0};", BarcodePrinter_API.Setting.Command.DateTime);
            }
            else {
                string strDateTime;

                // Both branches produce "yyyy/MM/dd HH:mm:ss", which is 19 characters, so the
                // length field is 19. When the box is unchecked, the two pickers supply the date
                // and time, and the seconds are fixed at 00.
                if (checkBox_PPLZ_System_DateTime.Checked) {
                    strDateTime = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
                }
                else {
                    strDateTime = dateTimePicker_PPLZ_Date.Value.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture) + " " + dateTimePicker_PPLZ_Time.Value.ToString("HH:mm", CultureInfo.InvariantCulture) + ":00";

                }
                strCommand += String.Format("{0},{1},{2};", BarcodePrinter_API.Setting.Command.DateTime, strDateTime.Length, strDateTime);
            }

            // LCD setting
            if (textBox_PPLZ_LCD_Password.Visible) {
                // The password is read only while its box is visible, and written only when the
                // box is also non-empty.
                if (isGet) {
                    commandCount++;
                    strCommand += String.Format("{0};", BarcodePrinter_API.Setting.Command.AdministratorPassword);
                }
                else {
                    if (textBox_PPLZ_LCD_Password.Text.Length != 0) {
                        // Only send if not empty.
                        commandCount++;
                        strCommand += String.Format("{0},{1},{2};", BarcodePrinter_API.Setting.Command.AdministratorPassword, textBox_PPLZ_LCD_Password.Text.Length, textBox_PPLZ_LCD_Password.Text);
                    }
                }
            }

            // Transmitting
            if (isGet) {
                // The command is wrapped the same way as in the IPv6 builder, and the counter
                // passed in must match the entries appended above.
                strCommand = ArgCommand.Setnvrr(false, commandCount, strCommand);
            }
            else {
                strCommand = ArgCommand.Setnvrs(false, commandCount, strCommand);
            }

            return strCommand;
        }
        #endregion

    }
}
