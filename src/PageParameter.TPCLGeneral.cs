/*
 * Validates printer replies for the TPCL General parameter page and shows them in that page's
 * controls, and sends or requests this page's values. The Get button builds a query, and
 * parentForm.GetParameter passes each reply back to SetData_Page_TPCLGeneral. That method decodes
 * the reply's data, checks it against the range of its target control, and assigns it on the
 * control's owning thread. It returns an error message for a rejected value, or an empty string
 * otherwise. The Send button asks for confirmation, calls ModifyData_Page_TPCL, builds a payload
 * with GetData_Page_TPCLGeneral(false, ...), wraps it with ArgCommand.SendCommand and sends it
 * through parentForm.SendData.
 */
using Common_Method;
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Printer_Utility
{
    public partial class PageParameter : PageBase
    {
        /// <summary>
        /// 設定 TPCL 參數設定 General 頁內容
        /// </summary>
        string SetData_Page_TPCLGeneral(Object form, ReceiveFormat src)
        {
            decimal decvalue;
            string strTemp;
            // The form argument must be a PageParameter, or this cast throws InvalidCastException.
            // Every control and label below is reached through myForm.
            PageParameter myForm = (PageParameter)form;
            // value stays 0 unless the pre-decode below runs. Cases 2000 to 2003 decode src.Data
            // themselves, so they get a value wherever they fall against the command-list count.
            UInt32 value = 0;
            string errorString;
            Int32 Position_X = 0;

            // Only command numbers below MachineControl__CommandListCount are decoded here.
            if (src.Command < BarcodePrinter_API.Setting.Command.MachineControl__CommandListCount)
            {   // 原本的轉換方式
                // POSITION_X is read as a signed Int32 and stored in the unsigned value bit for
                // bit. Case 28 casts it back to int, so a negative offset survives: -15 becomes
                // 0xFFFFFFF1 here and -15 again there.
                if (28 == src.Command) value = (UInt32)ByteArrayConverter.ToInt32(src.Data);
                else value = ByteArrayConverter.ToUInt32(src.Data);
            }
            // Each case checks before it writes. A rejected value returns at once with text built
            // from the setting's label and the offending value, and the control keeps its previous
            // content.
            switch (src.Command)
            {
                case 20: // CODE_CHAR
                    // A combo box index is valid from 0 to Items.Count - 1. For example, with 3
                    // items, 0 to 2 are accepted and 3 is rejected. Because value is unsigned, no
                    // lower bound is needed.
                    if (value >= myForm.comboBox_TPCL_Image_CharCode.Items.Count)
                    {
                        errorString = Common_Method.CombineString.ErrorDataForProgressBar(myForm.label_TPCL_Codepage.Text, value.ToString(CultureInfo.InvariantCulture));
                        return errorString;
                    }
                    // Invoke runs the assignment on the thread that owns the control and waits for
                    // it to finish before the switch continues.
                    myForm.Invoke(new Action(() => myForm.comboBox_TPCL_Image_CharCode.SelectedIndex = (int)value));
                    break;

                case 21: // ZERO_FONT
                    if (value >= myForm.comboBox_TPCL_Image_ZeroFont.Items.Count)
                    {
                        errorString = Common_Method.CombineString.ErrorDataForProgressBar(myForm.label_TPCL_Zero_Font.Text, value.ToString(CultureInfo.InvariantCulture));
                        return errorString;
                    }
                    myForm.Invoke(new Action(() => myForm.comboBox_TPCL_Image_ZeroFont.SelectedIndex = (int)value));
                    break;

                case 22: // ECODE_SET
                    // Both bounds of the NumericUpDown are inclusive, and value is compared to
                    // them as a decimal.
                    if (value < myForm.numericUpDown_TPCL_Image_EUROCode.Minimum || value > myForm.numericUpDown_TPCL_Image_EUROCode.Maximum)
                    {
                        errorString = Common_Method.CombineString.ErrorDataForProgressBar(myForm.label_TPCL_EURO_Code.Text, value.ToString(CultureInfo.InvariantCulture));
                        return errorString;
                    }
                    // The unsigned value converts implicitly to decimal, and the range check above
                    // keeps it inside Minimum and Maximum.
                    myForm.Invoke(new Action(() => myForm.numericUpDown_TPCL_Image_EUROCode.Value = value));
                    break;

                case 23: // RIBBON_SENSOR_SUPPLY
                    if (value >= myForm.comboBox_TPCL_Supply_RibbonSensor.Items.Count)
                    {
                        errorString = Common_Method.CombineString.ErrorDataForProgressBar(myForm.label_TPCL_Ribbon_Sensor.Text, value.ToString(CultureInfo.InvariantCulture));
                        return errorString;
                    }
                    myForm.Invoke(new Action(() => myForm.comboBox_TPCL_Supply_RibbonSensor.SelectedIndex = (int)value));
                    break;

                case 24: // KEY_FEED
                    if (value >= myForm.comboBox_TPCL_Control_FeedKey.Items.Count)
                    {
                        errorString = Common_Method.CombineString.ErrorDataForProgressBar(myForm.label_TPCL_Feed_Key.Text, value.ToString(CultureInfo.InvariantCulture));
                        return errorString;
                    }
                    myForm.Invoke(new Action(() => myForm.comboBox_TPCL_Control_FeedKey.SelectedIndex = (int)value));
                    break;

                case 25: // HEAD_CHECK_CONTROL
                    if (value >= myForm.comboBox_TPCL_Control_AutoHeadCheck.Items.Count)
                    {
                        errorString = Common_Method.CombineString.ErrorDataForProgressBar(myForm.label_TPCL_Auto_Head_Check.Text, value.ToString(CultureInfo.InvariantCulture));
                        return errorString;
                    }
                    myForm.Invoke(new Action(() => myForm.comboBox_TPCL_Control_AutoHeadCheck.SelectedIndex = (int)value));
                    break;

                case 26: // CALIBRATION_CONTROL
                    if (value >= myForm.comboBox_TPCL_Control_AutoCalibration.Items.Count)
                    {
                        errorString = Common_Method.CombineString.ErrorDataForProgressBar(myForm.label_TPCL_Auto_Calibration.Text, value.ToString(CultureInfo.InvariantCulture));
                        return errorString;
                    }
                    myForm.Invoke(new Action(() => myForm.comboBox_TPCL_Control_AutoCalibration.SelectedIndex = (int)value));
                    break;

                case 27: // FORWARD_FEED_WAIT
                    if (value >= myForm.comboBox_TPCL_Action_ForwardFeedWait.Items.Count)
                    {
                        errorString = Common_Method.CombineString.ErrorDataForProgressBar(myForm.label_TPCL_Forward_Feed_Wait.Text, value.ToString(CultureInfo.InvariantCulture));
                        return errorString;
                    }
                    myForm.Invoke(new Action(() => myForm.comboBox_TPCL_Action_ForwardFeedWait.SelectedIndex = (int)value));
                    break;

                case 28: // POSITION_X
                    // The int cast restores the sign that was kept through the unsigned variable.
                    Position_X = (int)value;
                    // The range check below uses the result of UnitConverter.MM0_1ToMM, not the
                    // raw integer.
                    decvalue = UnitConverter.MM0_1ToMM(Position_X);
                    if (decvalue < myForm.numericUpDown_TPCL_Position_X.Minimum || decvalue > myForm.numericUpDown_TPCL_Position_X.Maximum)
                    {
                        // The error text shows the converted value followed by the unit from
                        // label_mm. This label is read from this instance, not from myForm.
                        strTemp = decvalue.ToString(CultureInfo.InvariantCulture) + " " + label_mm.Text;
                        errorString = Common_Method.CombineString.ErrorDataForProgressBar(myForm.label_TPCL_X_Coordinate.Text, strTemp);
                        return errorString;
                    }
                    myForm.Invoke(new Action(() => myForm.numericUpDown_TPCL_Position_X.Value = decvalue));
                    break;

                case 29: // INTERPRETER_MODE
                    if (value >= myForm.comboBox_TPCL_BASIC_Interpreter.Items.Count)
                    {
                        errorString = Common_Method.CombineString.ErrorDataForProgressBar(myForm.label_TPCL_BASIC_Interpreter.Text, value.ToString(CultureInfo.InvariantCulture));
                        return errorString;
                    }
                    myForm.Invoke(new Action(() => myForm.comboBox_TPCL_BASIC_Interpreter.SelectedIndex = (int)value));
                    break;

                case 30: // CHECK_LOW_BATTERY
                    if (value >= myForm.comboBox_TPCL_RTC_BatteryCheck.Items.Count)
                    {
                        errorString = Common_Method.CombineString.ErrorDataForProgressBar(myForm.label_TPCL_Low_Battery_Check.Text, value.ToString(CultureInfo.InvariantCulture));
                        return errorString;
                    }
                    myForm.Invoke(new Action(() => myForm.comboBox_TPCL_RTC_BatteryCheck.SelectedIndex = (int)value));
                    break;

                case 32: // MULTIPLE_SUPPLY
                    if (value >= myForm.comboBox_TPCL_Supply_MultipleLabel.Items.Count)
                    {
                        errorString = Common_Method.CombineString.ErrorDataForProgressBar(myForm.label_TPCL_Multiple_Label.Text, value.ToString(CultureInfo.InvariantCulture));
                        return errorString;
                    }
                    myForm.Invoke(new Action(() => myForm.comboBox_TPCL_Supply_MultipleLabel.SelectedIndex = (int)value));
                    break;

                case 190: // REPRINT_AFTER_ERROR
                    if (value >= myForm.comboBox_TPCL_Control_ReprintAfterError.Items.Count)
                    {
                        errorString = Common_Method.CombineString.ErrorDataForProgressBar(myForm.label_TPCL_Reprint_After_Error.Text, value.ToString(CultureInfo.InvariantCulture));
                        return errorString;
                    }
                    myForm.Invoke(new Action(() => myForm.comboBox_TPCL_Control_ReprintAfterError.SelectedIndex = (int)value));
                    break;

                case 2000: // MAXICODE_SPEC
                    // This value is decoded here as UInt32, whatever the pre-decode step did, and
                    // the same holds in cases 2001 to 2003.
                    value = ByteArrayConverter.ToUInt32(src.Data);
                    if (value >= myForm.comboBox_TPCL_Image_MaxiCodeSpec.Items.Count)
                    {
                        errorString = Common_Method.CombineString.ErrorDataForProgressBar(myForm.label_TPCL_MaxiCode_Spec.Text, value.ToString(CultureInfo.InvariantCulture));
                        return errorString;
                    }
                    myForm.Invoke(new Action(() => myForm.comboBox_TPCL_Image_MaxiCodeSpec.SelectedIndex = (int)value));
                    break;

                case 2001: // RTC_RENEWAL_SETTING
                    value = ByteArrayConverter.ToUInt32(src.Data);
                    if (value >= myForm.comboBox_TPCL_RTC_Renewal.Items.Count)
                    {
                        errorString = Common_Method.CombineString.ErrorDataForProgressBar(myForm.label_TPCL_Renewal.Text, value.ToString(CultureInfo.InvariantCulture));
                        return errorString;
                    }
                    myForm.Invoke(new Action(() => myForm.comboBox_TPCL_RTC_Renewal.SelectedIndex = (int)value));
                    break;

                case 2002: // CONTROL_CODE
                    value = ByteArrayConverter.ToUInt32(src.Data);
                    if (value >= myForm.comboBox_TPCL_Command_ControlCode.Items.Count)
                    {
                        errorString = Common_Method.CombineString.ErrorDataForProgressBar(myForm.label_TPCL_Control_Code.Text, value.ToString(CultureInfo.InvariantCulture));
                        return errorString;
                    }
                    myForm.Invoke(new Action(() => myForm.comboBox_TPCL_Command_ControlCode.SelectedIndex = (int)value));
                    break;

                case 2003: // PRODUCT_COUNTRY_VERSION
                    value = ByteArrayConverter.ToUInt32(src.Data);
                    // Only the raw codes 0 and 5 are accepted, so a reply of 1 to 4 is an error.
                    if (value != 0 && value != 5)
                    {
                        errorString = Common_Method.CombineString.ErrorDataForProgressBar(myForm.label_TPCL_Product_Destination.Text, value.ToString(CultureInfo.InvariantCulture));
                        return errorString;
                    }
                    // The combo index is not the raw code: 0 maps to index 0 and 5 maps to index
                    // 1.
                    myForm.Invoke(new Action(() => myForm.comboBox_TPCL_Product_Destination.SelectedIndex = (value == 0) ? 0 : 1));
                    break;

                case 3000: // SERIAL_NUMBER
                    // The serial number arrives as bytes and is decoded as ASCII text, not as a
                    // number.
                    strTemp = Encoding.ASCII.GetString(src.Data);
                    // The text length must equal the text box's MaxLength exactly, and every
                    // character must pass Is0x20To0x7F. For example, with a MaxLength of 10, a
                    // 9-character serial is rejected.
                    if ((myForm.textBox_TPCL_Product_ProductSerialNumber.MaxLength != strTemp.Length) ||
                        (CharCheck.Is0x20To0x7F(strTemp) == false))
                    {
                        // The error shows the decoded text itself as the bad value.
                        errorString = CombineString.ErrorDataForProgressBar(myForm.label_TPCL_Product_ProductSerialNumber.Text, strTemp);
                        return errorString;
                    }
                    myForm.Invoke(new Action(() => myForm.textBox_TPCL_Product_ProductSerialNumber.Text = strTemp));
                    break;

                // A command number with no case shows a modal error box. The method then still
                // falls through to return an empty string.
                default:   // 如果執行到此，表示有未處理到的command
                    MessageBox.Show(GetResourceString.GetString("MSG_NO_THIS_ITEM"), GetResourceString.GetString("MSG_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }
            // An empty string tells the caller that the reply was accepted and shown.
            return string.Empty;
        }

        private void button_TPCL_General_Send_Click(object sender, EventArgs e)
        {
            string retData;
            int commandCount = 0;

            // Answering No returns before any data is prepared or sent.
            if (DialogResult.No == MessageBox.Show(GetResourceString.GetString("MSG_UPDATE_PARAMETER"), FormMain.appTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question)) return;
            // ModifyData_Page_TPCL runs before the payload is built from the page.
            ModifyData_Page_TPCL();
            // Passing false builds the set-parameter payload, and the count output is not used on
            // this path.
            retData = GetData_Page_TPCLGeneral(false, ref commandCount);
            // The wrapped result from ArgCommand.SendCommand replaces retData and is the data
            // passed to SendData.
            retData = ArgCommand.SendCommand(retData, true);
            parentForm.SendData(retData, true, null);
        }

        private void button_TPCL_General_Get_Click(object sender, EventArgs e)
        {
            string retData;
            int commandCount = 0;
            // Passing true builds the query and fills commandCount, which GetParameter needs in
            // order to request the values. Each reply is then passed to SetData_Page_TPCLGeneral
            // to validate it and show it.
            retData = GetData_Page_TPCLGeneral(true, ref commandCount);
            // SetData_Page_TPCLGeneral is wrapped in a SetDataToPageObject delegate, so
            // parentForm.GetParameter calls back into it for the replies.
            parentForm.GetParameter(retData, commandCount, new SetDataToPageObject(SetData_Page_TPCLGeneral), false);
        }

    }
}
