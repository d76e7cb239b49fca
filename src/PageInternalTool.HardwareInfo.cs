/*
 * Shows and edits the hardware-info fields: product serial number, USB serial number and LAN MAC
 * address. The Get button builds a request and passes SetData_Page_HardwareInfo to
 * parentForm.GetParameter as the callback for each reply. That callback checks the reply and fills
 * the matching control, or returns an error text. The Send button calls
 * ModifyData_Page_HardwareInfo before GetData_Page_HardwareInfo, then wraps and sends the command.
 * The key filters on the two serial textboxes allow the same characters that replies are checked
 * against.
 */
using System;
using System.Windows.Forms;
using Common_Method;
using System.Security.Cryptography;
using System.Text;

namespace Printer_Utility
{
    public partial class PageInternalTool : PageBase
    {
        #region Page Private Method

        #region Page_HardwareInfo

        /// <summary>
        /// Returns string.Empty when the reply is accepted, and otherwise an error string built for
        /// the progress bar. Every textbox write goes through Invoke, which runs it on the form's
        /// UI thread.
        /// </summary>
        private string SetData_Page_HardwareInfo(Object form, ReceiveFormat src)
        {
            PageInternalTool myForm = (PageInternalTool)form;

            string errorMessage;
            uint state = default(uint);
            if (src.Command < BarcodePrinter_API.Setting.Command.MachineControl__CommandListCount)
            {
                state = ByteArrayConverter.ToUInt32(src.Data);
            }
            switch (src.Command)
            {
                case 3000:
                    string productSerialNumber = Encoding.ASCII.GetString(src.Data);
                    // A reply must be exactly MaxLength characters long and contain only
                    // characters from 0x20 to 0x7F. For example, with a MaxLength of 12, an
                    // 11-character reply is rejected and the textbox keeps its old text.
                    if (myForm.textBox_HardwareInfo_ProductSerialNumber.MaxLength != productSerialNumber.Length
                        || !CharCheck.Is0x20To0x7F(productSerialNumber))
                    {
                        errorMessage = CombineString.ErrorDataForProgressBar(GetResourceString.GetString("MSG_PRODUCT_SERIAL_NUMBER"), productSerialNumber);
                        return errorMessage;
                    }
                    else
                    {
                        myForm.Invoke(new Action(() => myForm.textBox_HardwareInfo_ProductSerialNumber.Text = productSerialNumber));
                    }
                    break;
                case 3001:
                    string usbSerialNumber = Encoding.ASCII.GetString(src.Data);
                    // Uses the same exact-length rule, but only letters, digits and spaces are
                    // accepted.
                    if (myForm.textBox_HardwareInfo_USBSerialNumber.MaxLength != usbSerialNumber.Length
                        || !CharCheck.IsLetterOrDigitOrSpace(usbSerialNumber))
                    {
                        errorMessage = CombineString.ErrorDataForProgressBar(GetResourceString.GetString("MSG_USB_SERIAL_NUMBER"), usbSerialNumber);
                        return errorMessage;
                    }
                    else
                    {
                        myForm.Invoke(new Action(() => myForm.textBox_HardwareInfo_USBSerialNumber.Text = usbSerialNumber));
                    }
                    break;
                case 3002:
                    string macAddress;
                    macAddress = Encoding.ASCII.GetString(src.Data);
                    // An exception from AddColon marks the data as invalid. If it throws, the
                    // assignment never finishes, so the error message shows the raw string as
                    // received.
                    try
                    {
                        macAddress = MACAddressConverter.AddColon(macAddress);
                        myForm.Invoke(new Action(() => myForm.macAddressControl.Text = macAddress));
                    }
                    catch
                    {
                        errorMessage = CombineString.ErrorDataForProgressBar(GetResourceString.GetString("MSG_LAN_MAC_ADDRESS"), macAddress);
                        return errorMessage;
                    }
                    break;
                default:
                    // An unknown command shows a modal error box but still reaches the final
                    // return, so the caller sees an empty result.
                    MessageBox.Show(GetResourceString.GetString("MSG_NO_THIS_ITEM")
                        , GetResourceString.GetString("MSG_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    break;
            }
            return string.Empty;
        }

        #region Product Serial Number

        private void textBox_ProductSerialNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters such as backspace stay allowed so the text can still be edited.
            // Any other key outside 0x20 to 0x7F is dropped by setting Handled.
            if (char.IsControl(e.KeyChar) || CharCheck.Is0x20To0x7F(e.KeyChar))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        #endregion

        #region USB Serial Number

        private void textBox_USBSerialNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters pass, and otherwise only letters, digits and spaces are kept,
            // matching the reply check for this field.
            if (char.IsControl(e.KeyChar) || CharCheck.IsLetterOrDigitOrSpace(e.KeyChar))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        #endregion

        #region Button

        #region Send

        /// <summary>
        /// Calls ModifyData before the command is built, builds with false as the get flag, then
        /// wraps the result with SendCommand before sending.
        /// </summary>
        private void button_HardwareInfo_Send_Click(object sender, EventArgs e)
        {
            string command;
            int commandCount = 0;

            ModifyData_Page_HardwareInfo();

            command = GetData_Page_HardwareInfo(false, ref commandCount);

            command = ArgCommand.SendCommand(command, true);

            parentForm.SendData(command, true, null);
        }

        #endregion

        #region Get

        /// <summary>
        /// Builds with true as the get flag; commandCount, filled by reference, tells GetParameter
        /// how many replies to expect.
        /// </summary>
        private void button_HardwareInfo_Get_Click(object sender, EventArgs e)
        {
            string command;
            int commandCount = 0;

            command = GetData_Page_HardwareInfo(true, ref commandCount);

            parentForm.GetParameter(command, commandCount, new SetDataToPageObject(SetData_Page_HardwareInfo), false);
        }
        #endregion

        #endregion
        #endregion

        #endregion
    }
}
