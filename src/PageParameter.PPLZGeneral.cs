/*
 * Turns printer parameter replies into values on the general settings page, and builds and sends
 * the commands that read or write those values. The Get button builds read commands and passes
 * SetData_Page_PPLZGeneral to parentForm.GetParameter as the callback for each reply. That
 * callback decodes the reply's bytes by command, checks the value against the target control's
 * items or bounds, and updates the control through Invoke. The unit-change and Leave handlers move
 * values between the numeric controls and the stored settings. The SBPL properties read and write
 * setting.AppInfo directly.
 */
using System;
using System.Text;
using System.Windows.Forms;

using System.Globalization;

using Common_Method;
using BarcodePrinter_API;
using BarcodePrinter_API.Setting;

namespace Printer_Utility
{
	public partial class PageParameter : PageBase
	{
		#region General
		/// <summary>
		/// Returns string.Empty when the reply was applied or ignored, or the text from
		/// CombineString.ErrorDataForProgressBar naming the field and the rejected value. Nothing
		/// is written to a control once a value is rejected.
		/// </summary>
		private string SetData_Page_PPLZGeneral(object form, ReceiveFormat src)
		{
			string str_error;
			int i_temp;
			decimal dec_temp;
			string str_temp;
			// The form argument must be a PageParameter, otherwise the cast throws
			// InvalidCastException. Controls are reached through myForm, but the unit labels in
			// the error texts are read from this.
			PageParameter myForm = (PageParameter)form;
			// Data Transfer
			uint u32_value = 0;
			// dec_temp is reset so that a unit switch taking no branch leaves 0 to be
			// range-checked.
			dec_temp = 0;

			// Only commands numbered below MachineControl__CommandListCount have their payload
			// decoded as a 32-bit integer.
			if (src.Command < Command.MachineControl__CommandListCount) // Read Command
			{
				// These four values are decoded as signed and then stored as uint, so negatives
				// wrap: -1 becomes 4294967295. The later (int) cast in each case turns it back
				// into -1 before the range check.
				if (Command.ChkLeftOfsset == src.Command ||
						Command.FeedingDistance == src.Command ||
						Command.FeedingCorrection == src.Command ||
						Command.PaperLeeway == src.Command)
					u32_value = (uint)(ByteArrayConverter.ToInt32(src.Data));
				else
					u32_value = ByteArrayConverter.ToUInt32(src.Data);
			}

			// Setting value to form
			switch (src.Command)
			{
				#region Combobox

				// Supply - 補給條碼方式
				case Command.PrintMethod:
					// u32_value is unsigned, so this single test also rejects anything that was
					// negative. With 3 items, values 0 to 2 are accepted and 3 returns an error.
					if ((u32_value >= myForm.comboBox_PPLZ_Supply_PrintMethod.Items.Count))
					{
						str_error = CombineString.ErrorDataForProgressBar(myForm.label_PPLZ_Print_Method.Text, u32_value.ToString(CultureInfo.InvariantCulture));
						return str_error;
					}
					// Invoke runs the assignment on the form's thread and waits for it. Setting
					// SelectedIndex can raise the combo box's change event.
					myForm.Invoke(new Action(() => myForm.comboBox_PPLZ_Supply_PrintMethod.SelectedIndex = (int)u32_value));
					break;

				// PPLZ - 進紙鍵設定
				case Command.Control__FeedKey:
					if ((u32_value >= myForm.comboBox_PPLZ_Control_FeedKey.Items.Count))
					{
						str_error = CombineString.ErrorDataForProgressBar(myForm.label_PPLZ_Feed_Key.Text, u32_value.ToString(CultureInfo.InvariantCulture));
						return str_error;
					}
					myForm.Invoke(new Action(() => myForm.comboBox_PPLZ_Control_FeedKey.SelectedIndex = (int)u32_value));
					break;

				// PPLZ - 自動檢查感熱頭
				case Command.Control__AutoHeadCheck:
					if ((u32_value >= myForm.comboBox_PPLZ_Control_AutoHeadCheck.Items.Count))
					{
						str_error = CombineString.ErrorDataForProgressBar(myForm.label_PPLZ_Auto_Head_Check.Text, u32_value.ToString(CultureInfo.InvariantCulture));
						return str_error;
					}
					myForm.Invoke(new Action(() => myForm.comboBox_PPLZ_Control_AutoHeadCheck.SelectedIndex = (int)u32_value));
					break;

				// PPLZ - 自動校正
				case Command.Control__AutoCalibrationOn:
					if ((u32_value >= myForm.comboBox_PPLZ_Control_AutoCalibration.Items.Count))
					{
						str_error = CombineString.ErrorDataForProgressBar(myForm.label_PPLZ_Auto_Calibration.Text, u32_value.ToString(CultureInfo.InvariantCulture));
						return str_error;
					}
					myForm.Invoke(new Action(() => myForm.comboBox_PPLZ_Control_AutoCalibration.SelectedIndex = (int)u32_value));
					break;

				// 紙張種類
				case Command.MediaType:
					i_temp = (int)u32_value;
					// Values 0, 1 and 2 pass this check. Only 2 changes a control, selecting index
					// 2 of the sensor type combo box; 0 and 1 return success without changing
					// anything.
					if ((0 > i_temp) || (i_temp > 2))
					{
						str_error = CombineString.ErrorDataForProgressBar(GetResourceString.GetString("TITLE_MEDIA_TYPE") + ":", i_temp.ToString(CultureInfo.InvariantCulture));
						return str_error;
					}
					if (i_temp == 2)
						myForm.Invoke(new Action(() => myForm.comboBox_PPLZ_Supply_SensorType.SelectedIndex = i_temp));
					break;

				// 感應器類型
				case Command.SensorType:
					i_temp = (int)u32_value;
					if ((0 > i_temp) || (i_temp > 2))
					{
						str_error = CombineString.ErrorDataForProgressBar(myForm.label_PPLZ_Sensor_Type.Text, i_temp.ToString(CultureInfo.InvariantCulture));
						return str_error;
					}
					// The device value 2 is shown at combo index 1, so device values 1 and 2 both
					// select index 1.
					if (i_temp == 2)
						i_temp = 1;
					myForm.Invoke(new Action(() => myForm.comboBox_PPLZ_Supply_SensorType.SelectedIndex = i_temp));
					break;

				// 標籤開始紙位置
				case Command.ChkLeftOfsset:
					i_temp = (int)u32_value;
					// The switch value is the constant dots unit, so only the dots branch runs and
					// the raw dot count goes into the control.
					switch ((int)UnitType.dots)
					{
						case (int)UnitType.mm:
							dec_temp = UnitConverter.DotsToMM((decimal)i_temp, parentForm.CurrentDPIValue);
							break;
						case (int)UnitType.inch:
							dec_temp = UnitConverter.DotsToInch((decimal)i_temp, parentForm.CurrentDPIValue);
							break;
						case (int)UnitType.dots:
							dec_temp = (decimal)i_temp;
							break;
					}
					// The check uses the control's current Minimum and Maximum, which
					// comboBox_PPLZ_POS_Unit_SelectedIndexChanged sets. Testing here avoids the
					// exception the control would throw on an out-of-range Value.
					if ((dec_temp < myForm.numericUpDown_PPLZ_Position_X.Minimum) || (dec_temp > myForm.numericUpDown_PPLZ_Position_X.Maximum))
					{
						str_temp = dec_temp.ToString(CultureInfo.InvariantCulture) + " " + this.label_PPLZ_Position_X_Unit.Text;
						str_error = CombineString.ErrorDataForProgressBar(myForm.label_PPLZ_X_Coordinate.Text, str_temp);
						return str_error;
					}
					myForm.Invoke(new Action(() => myForm.numericUpDown_PPLZ_Position_X.Value = dec_temp));
					// Calling the Leave handler copies all four position controls into the
					// CurrentPPLZ properties, so the stored settings follow the value just read.
					myForm.Invoke(new Action(() => myForm.numericUpDown_PPLZ_Position_Leave(null, null)));
					break;

				// 標籤開始紙位置
				case Command.FeedingDistance:
					i_temp = (int)u32_value;
					// The constant switch value takes the dots branch, as for the X position.
					switch ((int)UnitType.dots)
					{
						case (int)UnitType.mm:
							dec_temp = UnitConverter.DotsToMM((decimal)i_temp, parentForm.CurrentDPIValue);
							break;
						case (int)UnitType.inch:
							dec_temp = UnitConverter.DotsToInch((decimal)i_temp, parentForm.CurrentDPIValue);
							break;
						case (int)UnitType.dots:
							dec_temp = (decimal)i_temp;
							break;
					}
					if ((dec_temp < myForm.numericUpDown_PPLZ_Position_Y.Minimum) || (dec_temp > myForm.numericUpDown_PPLZ_Position_Y.Maximum))
					{
						str_temp = dec_temp.ToString(CultureInfo.InvariantCulture) + " " + this.label_PPLZ_Position_Y_Unit.Text;
						str_error = CombineString.ErrorDataForProgressBar(myForm.label_PPLZ_Y_Coordinate.Text, str_temp);
						return str_error;
					}
					myForm.Invoke(new Action(() => myForm.numericUpDown_PPLZ_Position_Y.Value = dec_temp));
					// This also refreshes the tear-off and cutter settings from their controls,
					// not only Y.
					myForm.Invoke(new Action(() => myForm.numericUpDown_PPLZ_Position_Leave(null, null)));
					break;



				// 進紙校正方式
				case Command.ModeSelect:
					int i;
					// Linear search for the list entry whose Command equals the received value.
					// The combo index is that entry's position in the list, not the raw value.
					for (i = 0; i < Constant.CalibrationModeList.Length; i++)
					{
						if (u32_value == (uint)Constant.CalibrationModeList[i].Command)
						{
							break;
						}
					}
					// 無法變成指定的enum成員或整數值
					if (i == Constant.CalibrationModeList.Length)
					{
						str_error = CombineString.ErrorDataForProgressBar(myForm.label_PPLZ_Calibration_Mode.Text, u32_value.ToString(CultureInfo.InvariantCulture));
						return str_error;
					}
					// The lambda captures i. Invoke runs it before returning, so it sees the index
					// that matched.
					myForm.Invoke(new Action(() => myForm.comboBox_PPLZ_Control_CalibrationMode.SelectedIndex = i));
					break;

				case Command.Control__CutterMode:
					if (u32_value >= myForm.comboBox_PPLZ_Control_CutMode.Items.Count)
					{
						str_error = CombineString.ErrorDataForProgressBar(myForm.label_PPLZ_Cut_Mode.Text, u32_value.ToString(CultureInfo.InvariantCulture));
						return str_error;
					}
					myForm.Invoke(new Action(() => myForm.comboBox_PPLZ_Control_CutMode.SelectedIndex = (int)u32_value));
					break;
				// 蜂鳴器
				case Command.Control__Buzzer:
					i_temp = (int)u32_value;
					// The test uses u32_value, while i_temp is used for the message and the index.
					// A wrapped negative input is therefore still rejected here.
					if (u32_value >= myForm.comboBox_PPLZ_Buzzer_Buzzer.Items.Count)
					{
						str_error = CombineString.ErrorDataForProgressBar(myForm.label_PPLZ_Buzzer_Buzzer.Text, i_temp.ToString(CultureInfo.InvariantCulture));
						return str_error;
					}
					myForm.Invoke(new Action(() => myForm.comboBox_PPLZ_Buzzer_Buzzer.SelectedIndex = i_temp));
					break;

				case Command.Library_reprintafterError:
					if (u32_value >= myForm.comboBox_PPLZ_Control_ReprintAfterError.Items.Count)
					{
						str_error = CombineString.ErrorDataForProgressBar(myForm.label_PPLZ_Reprint_After_Error.Text, u32_value.ToString(CultureInfo.InvariantCulture));
						return str_error;
					}
					myForm.Invoke(new Action(() => myForm.comboBox_PPLZ_Control_ReprintAfterError.SelectedIndex = (int)u32_value));
					break;
				#endregion

				#region Numeric Updown

				// 列印濃度
				case Command.Control__Darkness:
					// The check is done in decimal, so a large unsigned value is compared exactly
					// before the (int) cast below.
					if (((decimal)u32_value < myForm.numericUpDown_PPLZ_PrintDarkness.Minimum) || ((decimal)u32_value > myForm.numericUpDown_PPLZ_PrintDarkness.Maximum))
					{
						str_error = CombineString.ErrorDataForProgressBar(myForm.label_PPLZ_Print_Darkness.Text, u32_value.ToString(CultureInfo.InvariantCulture));
						return str_error;
					}
					// The value is already known to lie inside the control's bounds, so the (int)
					// cast keeps it unchanged.
					myForm.Invoke(new Action(() => myForm.numericUpDown_PPLZ_PrintDarkness.Value = (decimal)(int)u32_value));
					break;

				// 列印速率
				case Command.Control__PrintSpeed:
					if (((decimal)u32_value < myForm.numericUpDown_PPLZ_PrintSpeed.Minimum) || ((decimal)u32_value > myForm.numericUpDown_PPLZ_PrintSpeed.Maximum))
					{
						str_temp = u32_value.ToString(CultureInfo.InvariantCulture) + " " + this.label_PPLZ_Action_Print_Speed_Unit.Text;
						str_error = CombineString.ErrorDataForProgressBar(myForm.label_PPLZ_Print_Speed.Text, str_temp);
						return str_error;
					}
					myForm.Invoke(new Action(() => myForm.numericUpDown_PPLZ_PrintSpeed.Value = (decimal)(int)u32_value));
					break;


				// 紙張寬度
				case Command.ChkLabelWidth:
					i_temp = (int)u32_value;
					// switch (0) always takes the mm branch. Label width is converted from 0.01 mm
					// units, while the two height cases below use 0.1 mm units.
					switch (0)
					{
						case 0:
							// mm
							dec_temp = UnitConverter.MM0_01ToMM((decimal)i_temp);
							break;
						case 1:
							// inch
							dec_temp = UnitConverter.MM0_01ToInch((decimal)i_temp);
							break;
						default:
							break;
					}
					if ((dec_temp < myForm.numericUpDown_PPLZ_LabelWidth.Minimum) || (dec_temp > myForm.numericUpDown_PPLZ_LabelWidth.Maximum))
					{
						str_temp = dec_temp.ToString(CultureInfo.InvariantCulture) + " " + this.label_PPLZ_Label_Width_Unit.Text;
						str_error = CombineString.ErrorDataForProgressBar(myForm.label_PPLZ_Label_Width.Text, str_temp);
						return str_error;
					}
					myForm.Invoke(new Action(() => myForm.numericUpDown_PPLZ_LabelWidth.Value = dec_temp));
					// The label Leave handler stores width, continuous height and detect height
					// back into settings in 0.1 mm units.
					myForm.Invoke(new Action(() => myForm.numericUpDown_PPLZ_Label_Leave(null, null)));
					break;

				// 紙張高度
				case Command.ChkLabelHeight:
					i_temp = (int)u32_value;
					// The constant 0 picks the mm branch with 0.1 mm input units.
					switch (0)
					{
						case 0:
							// mm
							dec_temp = UnitConverter.MM0_1ToMM((decimal)i_temp);
							break;
						case 1:
							// inch
							dec_temp = UnitConverter.MM0_1ToInch((decimal)i_temp);
							break;
						default:
							break;
					}
					if ((dec_temp < myForm.numericUpDown_PPLZ_LabelHeight.Minimum) || (dec_temp > myForm.numericUpDown_PPLZ_LabelHeight.Maximum))
					{
						str_temp = dec_temp.ToString(CultureInfo.InvariantCulture) + " " + this.label_PPLZ_Label_Height_Unit.Text;
						str_error = CombineString.ErrorDataForProgressBar(myForm.label_PPLZ_Label_Height.Text, str_temp);
						return str_error;
					}
					myForm.Invoke(new Action(() => myForm.numericUpDown_PPLZ_LabelHeight.Value = dec_temp));
					myForm.Invoke(new Action(() => myForm.numericUpDown_PPLZ_Label_Leave(null, null)));
					break;

				case Command.ChkMediaHeight:
					i_temp = (int)u32_value;
					// Detect height uses the same 0.1 mm conversion as label height but a separate
					// control and error label.
					switch (0)
					{
						case 0:
							// mm
							dec_temp = UnitConverter.MM0_1ToMM((decimal)i_temp);
							break;
						case 1:
							// inch
							dec_temp = UnitConverter.MM0_1ToInch((decimal)i_temp);
							break;
						default:
							break;
					}
					if ((dec_temp < myForm.numericUpDown_PPLZ_DetectLabelHeight.Minimum) || (dec_temp > myForm.numericUpDown_PPLZ_DetectLabelHeight.Maximum))
					{
						str_temp = dec_temp.ToString(CultureInfo.InvariantCulture) + " " + this.label_PPLZ_Detect_Label_Height_Unit.Text;
						str_error = CombineString.ErrorDataForProgressBar(myForm.label_PPLZ_Detect_Label_Height.Text, str_temp);
						return str_error;
					}
					myForm.Invoke(new Action(() => myForm.numericUpDown_PPLZ_DetectLabelHeight.Value = dec_temp));
					myForm.Invoke(new Action(() => myForm.numericUpDown_PPLZ_Label_Leave(null, null)));
					break;

				// 撕紙位置
				case Command.FeedingCorrection:
					i_temp = (int)u32_value;
					// The mm constant selects the mm branch, converting from 0.01 mm units. The
					// Leave handler later stores the control value back as 0.1 mm units.
					switch ((int)UnitType.mm)
					{
						case (int)UnitType.mm:
							dec_temp = UnitConverter.MM0_01ToMM((decimal)i_temp);
							break;
						case (int)UnitType.inch:
							dec_temp = UnitConverter.MM0_01ToInch((decimal)i_temp);
							break;
						case (int)UnitType.dots:
							dec_temp = UnitConverter.MM0_01ToDots((decimal)i_temp, parentForm.CurrentDPIValue);
							break;
						default:
							break;
					}
					if ((dec_temp < myForm.numericUpDown_PPLZ_TearOff.Minimum) || (dec_temp > myForm.numericUpDown_PPLZ_TearOff.Maximum))
					{
						str_temp = dec_temp.ToString(CultureInfo.InvariantCulture) + " " + this.label_PPLZ_TearOff_Unit.Text;
						str_error = CombineString.ErrorDataForProgressBar(myForm.label_PPLZ_Tear_Off.Text, str_temp);
						return str_error;
					}
					myForm.Invoke(new Action(() => myForm.numericUpDown_PPLZ_TearOff.Value = dec_temp));
					myForm.Invoke(new Action(() => myForm.numericUpDown_PPLZ_Position_Leave(null, null)));
					break;

				// 切紙位置
				case Command.PaperLeeway:
					i_temp = (int)u32_value;
					// The cutter position uses the same mm branch and conversion as the tear-off
					// case.
					switch ((int)UnitType.mm)
					{
						case (int)UnitType.mm:
							dec_temp = UnitConverter.MM0_01ToMM((decimal)i_temp);
							break;
						case (int)UnitType.inch:
							dec_temp = UnitConverter.MM0_01ToInch((decimal)i_temp);
							break;
						case (int)UnitType.dots:
							dec_temp = UnitConverter.MM0_01ToDots((decimal)i_temp, parentForm.CurrentDPIValue);
							break;
						default:
							break;
					}
					if ((dec_temp < myForm.numericUpDown_PPLZ_POS_Cutter.Minimum) || (dec_temp > myForm.numericUpDown_PPLZ_POS_Cutter.Maximum))
					{
						str_temp = dec_temp.ToString(CultureInfo.InvariantCulture) + " " + this.label_PPLZ_Cutter_Unit.Text;
						str_error = CombineString.ErrorDataForProgressBar(myForm.label_PPLZ_Cutter.Text, str_temp);
						return str_error;
					}
					myForm.Invoke(new Action(() => myForm.numericUpDown_PPLZ_POS_Cutter.Value = dec_temp));
					myForm.Invoke(new Action(() => myForm.numericUpDown_PPLZ_Position_Leave(null, null)));
					break;

				// 校正間隙
				case Command.BigGap:
					i_temp = (int)u32_value;
					// Big gap is always converted from 0.1 mm units. No Leave handler is called,
					// so no CurrentPPLZ property is updated here.
					dec_temp = UnitConverter.MM0_1ToMM((decimal)i_temp);
					if ((dec_temp < myForm.numericUpDown_PPLZ_BigGap.Minimum) || (dec_temp > myForm.numericUpDown_PPLZ_BigGap.Maximum))
					{
						str_temp = dec_temp.ToString(CultureInfo.InvariantCulture) + " " + this.label_PPLZ_BigGap_Unit.Text;
						str_error = CombineString.ErrorDataForProgressBar(myForm.label_PPLZ_Big_Gap.Text, str_temp);
						return str_error;
					}
					myForm.Invoke(new Action(() => myForm.numericUpDown_PPLZ_BigGap.Value = dec_temp));
					break;

				#endregion
				case Command.ClockSetting:
					// The payload is read as ASCII text, and str_error holds the raw text for the
					// error message.
					str_error = System.Text.Encoding.ASCII.GetString(src.Data);
					try
					{
						// Convert.ToDateTime parses using the current culture. A parse failure, or
						// an exception raised while setting either picker, lands in the catch.
						DateTime dt = Convert.ToDateTime(str_error);
						myForm.Invoke(new Action(() => myForm.dateTimePicker_PPLZ_Date.Value = dt));
						myForm.Invoke(new Action(() => myForm.dateTimePicker_PPLZ_Time.Value = dt));
					}
					catch
					{
						// The date label's colons become slashes before the time label is
						// appended, giving one field name for the message.
						string showMessage = myForm.label_PPLZ_Date.Text.Replace(':', '/') + myForm.label_PPLZ_Time.Text;
						str_error = CombineString.ErrorDataForProgressBar(showMessage, str_error);
						return str_error;
					}
					break;

				case Command.Control__LCDPassword:
					str_error = System.Text.Encoding.ASCII.GetString(src.Data);
					// The password is taken only if CharCheck.IsDigit accepts the whole decoded
					// text. Otherwise the text is reported unchanged.
					if (false == CharCheck.IsDigit(str_error))
					{
						str_error = CombineString.ErrorDataForProgressBar(this.label_PPLZ_LCD_Password.Text, str_error);
						return str_error;
					}
					myForm.Invoke(new Action(() => myForm.textBox_PPLZ_LCD_Password.Text = str_error));
					break;

				// An unknown command shows a message box and then falls through to the success
				// return.
				default:
					MessageBox.Show(GetResourceString.GetString("MSG_NO_THIS_ITEM"), GetResourceString.GetString("MSG_ERROR"),
						MessageBoxButtons.OK, MessageBoxIcon.Hand);
					break;
			}
			// An empty string tells the caller that the reply was accepted.
			return string.Empty;
		}

		#region General
		/// <summary>
		/// For each label control, the mm bounds are set before Value is assigned, so the stored
		/// value is checked against the new range.
		/// </summary>
		private void comboBox_PPLZ_Label_Unit_SelectedIndexChanged(object sender, EventArgs e)
		{
			XML defaultSetting = new XML();
			this.SetNumericUpDownCondition(numericUpDown_PPLZ_LabelWidth, UnitType.mm, Constant.strLabelWidth);
			try
			{
				// Assigning a value outside the bounds throws. The catch then replaces the stored
				// setting with the XML default and shows that instead.
				numericUpDown_PPLZ_LabelWidth.Value = UnitConverter.MM0_1ToMM((decimal)this.CurrentPPLZLabelWidth);
			}
			catch
			{
				this.CurrentPPLZLabelWidth = defaultSetting.Parameter_PPLZGeneral_LabelWidth;
				numericUpDown_PPLZ_LabelWidth.Value = UnitConverter.MM0_1ToMM((decimal)this.CurrentPPLZLabelWidth);
			}

			this.SetNumericUpDownCondition(numericUpDown_PPLZ_LabelHeight, UnitType.mm, Constant.strLabelHeight);
			try
			{
				numericUpDown_PPLZ_LabelHeight.Value = UnitConverter.MM0_1ToMM((decimal)this.CurrentPPLZLabelHeightContinuous);
			}
			catch
			{
				this.CurrentPPLZLabelHeightContinuous = defaultSetting.Parameter_PPLZGeneral_LabelHeight;
				numericUpDown_PPLZ_LabelHeight.Value = UnitConverter.MM0_1ToMM((decimal)this.CurrentPPLZLabelHeightContinuous);
			}

			this.SetNumericUpDownCondition(numericUpDown_PPLZ_DetectLabelHeight, UnitType.mm, Constant.strLabelHeightDetect);
			try
			{
				numericUpDown_PPLZ_DetectLabelHeight.Value = UnitConverter.MM0_1ToMM((decimal)this.CurrentPPLZLabelHeightDetect);
			}
			catch
			{
				// Detect height has no XML default here and falls back to 0.
				this.CurrentPPLZLabelHeightDetect = 0;
				numericUpDown_PPLZ_DetectLabelHeight.Value = UnitConverter.MM0_1ToMM((decimal)this.CurrentPPLZLabelHeightDetect);
			}
		}

		/// <summary>
		/// Writes the three label controls back to settings in 0.1 mm units. The (int) cast drops
		/// any remaining fraction.
		/// </summary>
		private void numericUpDown_PPLZ_Label_Leave(object sender, EventArgs e)
		{
			this.CurrentPPLZLabelWidth = (int)UnitConverter.MMToMM0_1(numericUpDown_PPLZ_LabelWidth.Value);
			this.CurrentPPLZLabelHeightContinuous = (int)UnitConverter.MMToMM0_1(numericUpDown_PPLZ_LabelHeight.Value);
			this.CurrentPPLZLabelHeightDetect = (int)UnitConverter.MMToMM0_1(numericUpDown_PPLZ_DetectLabelHeight.Value);
		}

		/// <summary>
		/// Unlike the label handler, these fallbacks read and write setting.AppInfo directly rather
		/// than through the CurrentPPLZ properties.
		/// </summary>
		private void comboBox_PPLZ_POS_Unit_SelectedIndexChanged(object sender, EventArgs e)
		{
			XML defaultSetting = new XML();
			// X and Y bounds are given in dots using the current DPI, so the stored values are
			// taken as dot counts without conversion.
			this.SetNumericUpDownCondition(numericUpDown_PPLZ_Position_X, UnitType.dots, Constant.strPOSPPLZPositionX,
				UnitType.dots, parentForm.CurrentDPIValue);
			try
			{
				numericUpDown_PPLZ_Position_X.Value = (decimal)setting.AppInfo.Parameter_PPLZGeneral_PositionX;
			}
			catch
			{
				setting.AppInfo.Parameter_PPLZGeneral_PositionX = defaultSetting.Parameter_PPLZGeneral_PositionX;
				numericUpDown_PPLZ_Position_X.Value = (decimal)setting.AppInfo.Parameter_PPLZGeneral_PositionX;
			}

			this.SetNumericUpDownCondition(numericUpDown_PPLZ_Position_Y, UnitType.dots, Constant.strPOSPPLZPositionY,
				UnitType.dots, parentForm.CurrentDPIValue);
			try
			{
				numericUpDown_PPLZ_Position_Y.Value = (decimal)setting.AppInfo.Parameter_PPLZGeneral_PositionY;
			}
			catch
			{
				setting.AppInfo.Parameter_PPLZGeneral_PositionY = defaultSetting.Parameter_PPLZGeneral_PositionY;
				numericUpDown_PPLZ_Position_Y.Value = (decimal)setting.AppInfo.Parameter_PPLZGeneral_PositionY;
			}

			this.SetNumericUpDownCondition(numericUpDown_PPLZ_TearOff, UnitType.mm, Constant.strPOSTearOff,
				UnitType.mm, parentForm.CurrentDPIValue);
			try
			{
				// Tear-off and cutter settings are kept in 0.1 mm units and shown in mm.
				numericUpDown_PPLZ_TearOff.Value = UnitConverter.MM0_1ToMM((decimal)setting.AppInfo.Parameter_PPLZGeneral_TearOff);
			}
			catch
			{
				setting.AppInfo.Parameter_PPLZGeneral_TearOff = defaultSetting.Parameter_PPLZGeneral_TearOff;
				numericUpDown_PPLZ_TearOff.Value = UnitConverter.MM0_1ToMM((decimal)setting.AppInfo.Parameter_PPLZGeneral_TearOff);
			}

			this.SetNumericUpDownCondition(numericUpDown_PPLZ_POS_Cutter, UnitType.mm, Constant.strPOSCutter,
				UnitType.mm, parentForm.CurrentDPIValue);
			try
			{
				numericUpDown_PPLZ_POS_Cutter.Value = UnitConverter.MM0_1ToMM((decimal)setting.AppInfo.Parameter_PPLZGeneral_Cutter);
			}
			catch
			{
				setting.AppInfo.Parameter_PPLZGeneral_Cutter = defaultSetting.Parameter_PPLZGeneral_Cutter;
				numericUpDown_PPLZ_POS_Cutter.Value = UnitConverter.MM0_1ToMM((decimal)setting.AppInfo.Parameter_PPLZGeneral_Cutter);
			}

		}

		/// <summary>
		/// X and Y are stored as whole dots, truncated by the (int) cast. Tear-off and cutter are
		/// stored in 0.1 mm units.
		/// </summary>
		private void numericUpDown_PPLZ_Position_Leave(object sender, EventArgs e)
		{
			this.CurrentPPLZPositionX = (int)numericUpDown_PPLZ_Position_X.Value;
			this.CurrentPPLZPositionY = (int)numericUpDown_PPLZ_Position_Y.Value;
			this.CurrentPPLZTearOff = (int)UnitConverter.MMToMM0_1(numericUpDown_PPLZ_TearOff.Value);
			this.CurrentPPLZCutter = (int)UnitConverter.MMToMM0_1(numericUpDown_PPLZ_POS_Cutter.Value);
		}

		private void checkBox_PPLZ_System_DateTime_CheckedChanged(object sender, EventArgs e)
		{
			CheckBox checkBox = sender as CheckBox;
			// When the box is checked, the manual date and time controls are disabled. Unchecking
			// it enables them again.
			bool isEnabled = !checkBox.Checked;

			this.label_PPLZ_Date.Enabled = isEnabled;
			this.label_PPLZ_Time.Enabled = isEnabled;
			this.dateTimePicker_PPLZ_Date.Enabled = isEnabled;
			this.dateTimePicker_PPLZ_Time.Enabled = isEnabled;
		}

		private void button_PPLZ_General_Send_Click(object sender, EventArgs e)
		{
			// Answering No cancels the send before any setting is changed.
			if (DialogResult.No == MessageBox.Show(GetResourceString.GetString("MSG_UPDATE_PARAMETER"),
				FormMain.appTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question)) return;

			string str_send_data;
			int i_data_last_count = 0;
			// ModifyData_Page_PPLZ runs before the command string is built.
			ModifyData_Page_PPLZ();
			// false asks GetData_Page_PPLZGeneral for the write form of the commands. The count
			// passed by ref is not used on this path.
			str_send_data = this.GetData_Page_PPLZGeneral(false, ref i_data_last_count);
			// ArgCommand.SendCommand wraps the built string before parentForm.SendData transmits
			// it.
			str_send_data = ArgCommand.SendCommand(str_send_data, true);
			parentForm.SendData(str_send_data, true);
		}

		private void button_PPLZ_General_Get_Click(object sender, EventArgs e)
		{
			string str_get_command;
			int i_data_last_count = 0;
			// true asks for read commands. GetData_Page_PPLZGeneral fills i_data_last_count, which
			// is passed on with the reply callback.
			str_get_command = this.GetData_Page_PPLZGeneral(true, ref i_data_last_count);
			parentForm.GetParameter(str_get_command, i_data_last_count, SetData_Page_PPLZGeneral, true);
		}
		#endregion
		#endregion
		#region SBPL

		/// <summary>
		/// Each SBPL property below passes straight through to its setting.AppInfo field, with no
		/// unit conversion or range check.
		/// </summary>
		public int CurrentSBPLLabelWidth
		{
			get
			{
				return setting.AppInfo.Parameter_SBPLGeneral_LabelWidth;
			}
			set
			{
				setting.AppInfo.Parameter_SBPLGeneral_LabelWidth = value;
			}
		}

		public int CurrentSBPLLabelHeight
		{
			get
			{
				return setting.AppInfo.Parameter_SBPLGeneral_LabelHeight;
			}
			set
			{
				setting.AppInfo.Parameter_SBPLGeneral_LabelHeight = value;
			}
		}


		public int CurrentSBPLPositionX
		{
			get
			{
				return setting.AppInfo.Parameter_SBPLGeneral_PositionX;
			}
			set
			{
				setting.AppInfo.Parameter_SBPLGeneral_PositionX = value;
			}
		}

		public int CurrentSBPLPositionY
		{
			get
			{
				return setting.AppInfo.Parameter_SBPLGeneral_PositionY;
			}
			set
			{
				setting.AppInfo.Parameter_SBPLGeneral_PositionY = value;
			}
		}

		public int CurrentSBPLTearOff
		{
			get
			{
				return setting.AppInfo.Parameter_SBPLGeneral_TearOff;
			}
			set
			{
				setting.AppInfo.Parameter_SBPLGeneral_TearOff = value;
			}
		}

		public int CurrentSBPLContinuous
		{
			get
			{
				return setting.AppInfo.Parameter_SBPLGeneral_Continuous;
			}
			set
			{
				setting.AppInfo.Parameter_SBPLGeneral_Continuous = value;
			}
		}

		public int CurrentSBPLCutter
		{
			get
			{
				return setting.AppInfo.Parameter_SBPLGeneral_Cutter;
			}
			set
			{
				setting.AppInfo.Parameter_SBPLGeneral_Cutter = value;
			}
		}

		#endregion
	}
}
