/*
 * Round-trip tests for the Parameter page's LAN IPv6, PPLZ and TPCL tabs against a StandIn over
 * LAN. Each table row holds a control name, a value to send and a different value. RoundTrip sends
 * column 1, overwrites the controls with column 2, then gets the values back and expects column 1,
 * so a Get that changed nothing fails. Set writes a value according to the control's type and
 * Value reads it back the same way, so each row's objects must be exactly the type that control's
 * cast expects. Further tests check printer values the controls cannot hold, a reply that is not a
 * record, and that the settings are kept across restarts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Common_Method;
using Printer_Utility;
using Xunit;

namespace Printer_Utility.Tests
{
    public class ParameterPageTests
    {
        // Per tab: control name, value sent, other value.
        static readonly object[][] LanIPv6 = {
            new object[] { "comboBox_IPV6_Mode", 1, 0 },
            new object[] { "comboBox_IPV6_Address_Type", 2, 0 },
            new object[] { "iPv6AddressControl_IP", "2001:0DB8:0000:0000:0000:0000:0000:0001", "FE80:0000:0000:0000:0000:0000:0000:0002" },
            new object[] { "iPv6InterfaceIDControl_InterfaceID", "0011:2233:4455:6677", "0000:0000:0000:0001" },
        };

        /// <summary>
        /// The numeric rows use the m suffix because Set unboxes with (decimal); a boxed int there
        /// would throw InvalidCastException.
        /// </summary>
        static readonly object[][] Pplz = {
            new object[] { "comboBox_PPLZ_Supply_SensorType", 1, 0 },
            new object[] { "comboBox_PPLZ_Supply_PrintMethod", 0, 1 },
            new object[] { "comboBox_PPLZ_Control_FeedKey", 1, 0 },
            new object[] { "comboBox_PPLZ_Control_AutoHeadCheck", 1, 0 },
            new object[] { "comboBox_PPLZ_Control_AutoCalibration", 2, 0 },
            new object[] { "comboBox_PPLZ_Control_ReprintAfterError", 0, 1 },
            new object[] { "comboBox_PPLZ_Control_CalibrationMode", 2, 0 },
            new object[] { "comboBox_PPLZ_Control_CutMode", 1, 0 },
            new object[] { "comboBox_PPLZ_Buzzer_Buzzer", 1, 0 },
            new object[] { "numericUpDown_PPLZ_PrintDarkness", 25m, 10m },
            new object[] { "numericUpDown_PPLZ_PrintSpeed", 6m, 3m },
            new object[] { "numericUpDown_PPLZ_LabelWidth", 50.5m, 80m },
            new object[] { "numericUpDown_PPLZ_LabelHeight", 30.2m, 40m },
            new object[] { "numericUpDown_PPLZ_Position_X", -12m, 5m },
            new object[] { "numericUpDown_PPLZ_Position_Y", 7m, 0m },
            new object[] { "numericUpDown_PPLZ_TearOff", -1.5m, 2m },
            new object[] { "numericUpDown_PPLZ_POS_Cutter", 3.2m, 0m },
            new object[] { "numericUpDown_PPLZ_BigGap", 2.5m, 0m },
            new object[] { "dateTimePicker_PPLZ_Date", new DateTime(2024, 5, 6, 7, 8, 0), new DateTime(2020, 1, 1, 1, 1, 0) },
            new object[] { "dateTimePicker_PPLZ_Time", new DateTime(2024, 5, 6, 7, 8, 0), new DateTime(2020, 1, 1, 1, 1, 0) },
        };

        /// <summary>
        /// Combo rows are boxed ints used as SelectedIndex, so each one must be a valid index for
        /// its combo box.
        /// </summary>
        static readonly object[][] Tpcl = {
            new object[] { "comboBox_TPCL_Image_CharCode", 12, 0 },
            new object[] { "comboBox_TPCL_Image_ZeroFont", 0, 1 },
            new object[] { "numericUpDown_TPCL_Image_EUROCode", 128m, 176m },
            new object[] { "comboBox_TPCL_Image_MaxiCodeSpec", 1, 0 },
            new object[] { "comboBox_TPCL_Supply_RibbonSensor", 1, 0 },
            new object[] { "comboBox_TPCL_Supply_MultipleLabel", 1, 0 },
            new object[] { "comboBox_TPCL_Control_FeedKey", 1, 0 },
            new object[] { "comboBox_TPCL_Control_AutoHeadCheck", 1, 0 },
            new object[] { "comboBox_TPCL_Control_AutoCalibration", 1, 0 },
            new object[] { "comboBox_TPCL_Control_ReprintAfterError", 0, 1 },
            new object[] { "comboBox_TPCL_Action_ForwardFeedWait", 1, 0 },
            new object[] { "numericUpDown_TPCL_Position_X", -3.5m, 0m },
            new object[] { "comboBox_TPCL_BASIC_Interpreter", 1, 0 },
            new object[] { "comboBox_TPCL_RTC_BatteryCheck", 1, 0 },
            new object[] { "comboBox_TPCL_RTC_Renewal", 1, 0 },
            new object[] { "comboBox_TPCL_Command_ControlCode", 1, 0 },
            new object[] { "comboBox_TPCL_Product_Destination", 1, 0 },
            new object[] { "textBox_TPCL_Product_ProductSerialNumber", "A1234567890", "00000000001" },
        };

        /// <summary>
        /// column is 1 for the values to send and 2 for the values that a Get must replace.
        /// </summary>
        static void Set(PageParameter page, object[][] table, int column)
        {
            foreach (object[] row in table) {
                Control c = Ui.Get<Control>(page, (string)row[0]);
                // An index outside the combo's items throws ArgumentOutOfRangeException. Any
                // control that is not one of the three known types, such as the IPv6 controls, is
                // set through Text.
                if (c is ComboBox) ((ComboBox)c).SelectedIndex = (int)row[column];
                else if (c is NumericUpDown) ((NumericUpDown)c).Value = (decimal)row[column];
                else if (c is DateTimePicker) ((DateTimePicker)c).Value = (DateTime)row[column];
                else c.Text = (string)row[column];
                // As when the user leaves the field: the size and position controls store their value then.
                Ui.Call(c, "OnLeave", EventArgs.Empty);
            }
        }

        /// <summary>
        /// Returns the same boxed types Set writes, so Equals in AssertValues compares int with int
        /// and decimal with decimal; decimal equality ignores scale, so 50.5m equals 50.50m.
        /// </summary>
        static object Value(Control c)
        {
            if (c is ComboBox) return ((ComboBox)c).SelectedIndex;
            if (c is NumericUpDown) return ((NumericUpDown)c).Value;
            if (c is DateTimePicker) return ((DateTimePicker)c).Value;
            return c.Text;
        }

        static void AssertValues(PageParameter page, object[][] table)
        {
            // Only column 1 is checked. The failure message names the control and the value it
            // actually holds.
            foreach (object[] row in table)
                Assert.True(row[1].Equals(Value(Ui.Get<Control>(page, (string)row[0]))), row[0] + ": " + Value(Ui.Get<Control>(page, (string)row[0])));
        }

        // Clicks a Send or Get button on its tab, answers the update question Yes and returns the
        // lines of the progress form once its work is done (none when it closed before it was seen).
        static string[] Click(PageParameter page, string button)
        {
            // Walks up the parents to the TabPage, so the button must sit on a TabPage; otherwise
            // Parent eventually becomes null and the loop throws.
            Control tab = Ui.Get<Button>(page, button);
            while (!(tab is TabPage)) tab = tab.Parent;
            // Selects that tab before the run, so the click acts on the visible tab.
            Ui.Get<TabControl>(page, "tabControl_Parameter").SelectedTab = (TabPage)tab;
            return Ui.Run(page, button).Lines;
        }

        // Sends the table's values, changes them, gets them back from the printer.
        static PageParameter RoundTrip(FormMain form, string prefix, object[][] table)
        {
            PageParameter page = Ui.Page<PageParameter>(form);
            Set(page, table, 1);
            // "rror" matches both "Error" and "error" in the progress lines.
            Assert.DoesNotContain(Click(page, "button_" + prefix + "_Send"), l => l.Contains("rror"));
            // Column 2 is written before the Get, so only values actually read from the printer
            // can make AssertValues pass.
            Set(page, table, 2);
            Assert.DoesNotContain(Click(page, "button_" + prefix + "_Get"), l => l.Contains("rror"));
            AssertValues(page, table);
            return page;
        }

        [Fact]
        public void LanIPv6SettingsGoToThePrinterAndComeBack()
        {
            using (StandIn printer = new StandIn())
            using (FormMain form = Ui.NewForm("LAN", "127.0.0.1:" + printer.Port)) {
                // The current addresses are the printer's own; they are read, never sent.
                printer.SetNvram(3012, "2001:db8::1234:5678", 3013, "fe80::9");
                PageParameter page = RoundTrip(form, "LANIPV6", LanIPv6);
                // The printer's short form "2001:db8::1234:5678" has to show expanded to eight
                // upper-case four-digit groups.
                Assert.Equal("2001:0DB8:0000:0000:0000:0000:1234:5678", Ui.Get<Control>(page, "iPv6AddressControl_Current_IP").Text);
                Assert.Equal("FE80:0000:0000:0000:0000:0000:0000:0009", Ui.Get<Control>(page, "iPv6AddressControl_Current_LinkLocal").Text);
            }
        }

        [Fact]
        public void PplzSettingsGoToThePrinterAndComeBack()
        {
            using (StandIn printer = new StandIn())
            using (FormMain form = Ui.NewForm("LAN", "127.0.0.1:" + printer.Port)) {
                // The system date/time box is cleared before the round trip, so the page is in
                // that state while the date and time rows are set, sent and read.
                Ui.Get<CheckBox>(Ui.Page<PageParameter>(form), "checkBox_PPLZ_System_DateTime").Checked = false;
                RoundTrip(form, "PPLZ_General", Pplz);
            }
        }

        [Fact]
        public void TpclSettingsGoToThePrinterAndComeBack()
        {
            using (StandIn printer = new StandIn())
            using (FormMain form = Ui.NewForm("LAN", "127.0.0.1:" + printer.Port)) {
                RoundTrip(form, "TPCL_General", Tpcl);
            }
        }

        [Fact]
        public void PrinterValuesTheControlsCannotTakeAreErrorLinesAndChangeNothing()
        {
            using (StandIn printer = new StandIn())
            using (FormMain form = Ui.NewForm("LAN", "127.0.0.1:" + printer.Port)) {
                PageParameter page = Ui.Page<PageParameter>(form);
                // Three key/value pairs stored in the StandIn's NVRAM; each case below expects its
                // value in a "Data error:" line.
                printer.SetNvram(40, "7", 112, "999", 20, "99");
                string[][] cases = {
                    new[] { "LANIPV6", "comboBox_IPV6_Mode", "IPv6 mode: 7" },
                    new[] { "PPLZ_General", "numericUpDown_PPLZ_PrintDarkness", "Print darkness: 999" },
                    new[] { "TPCL_General", "comboBox_TPCL_Image_CharCode", "Codepage: 99" },
                };
                foreach (string[] c in cases) {
                    // The current value is captured first, so the check does not depend on the
                    // control's default.
                    object before = Value(Ui.Get<Control>(page, c[1]));
                    Assert.Contains(Click(page, "button_" + c[0] + "_Get"), l => l.Contains("Data error: " + c[2]));
                    Assert.Equal(before, Value(Ui.Get<Control>(page, c[1])));
                }
            }
        }

        [Fact]
        public void AReplyThatIsNoParameterRecordIsAnErrorLine()
        {
            // Port 0 lets the system choose a free port, which is read back from LocalEndpoint
            // when the form is created.
            TcpListener fake = new TcpListener(IPAddress.Loopback, 0);
            fake.Start();
            // Answers a single connection with "ERROR\r\n", then reads until the client closes, so
            // the client side ends the connection first.
            Task answer = Task.Run(() => {
                using (TcpClient c = fake.AcceptTcpClient()) {
                    byte[] b = Encoding.ASCII.GetBytes("ERROR\r\n");
                    c.GetStream().Write(b, 0, b.Length);
                    // Read returns 0 once the peer has closed its side.
                    while (c.GetStream().Read(new byte[256], 0, 256) > 0) { }
                }
            });
            using (FormMain form = Ui.NewForm("LAN", "127.0.0.1:" + ((IPEndPoint)fake.LocalEndpoint).Port)) {
                PageParameter page = Ui.Page<PageParameter>(form);
                Assert.Contains(Click(page, "button_TPCL_General_Get"), l => l.Contains("not a parameter record"));
                // The bad reply must leave the CharCode combo at index 0.
                Assert.Equal(0, Ui.Get<ComboBox>(page, "comboBox_TPCL_Image_CharCode").SelectedIndex);
            }
            // The task ends only after the form's side closed the connection, so this waits up to
            // 5000 ms for that.
            Assert.True(answer.Wait(5000));
            fake.Stop();
        }

        [Fact]
        public void SettingsOfTheThreeTabsSurviveARestart()
        {
            // The IPv6 and TPCL rows plus every PPLZ row except the date and time pickers are
            // expected to survive a restart.
            object[][] saved = LanIPv6.Concat(Pplz.Where(r => !(r[1] is DateTime))).Concat(Tpcl).ToArray();
            using (FormMain form = Ui.NewForm("LAN", "127.0.0.1:9")) {
                Set(Ui.Page<PageParameter>(form), saved, 1);
                form.Close();
            }
            // A restart that never shows the page keeps them too.
            using (FormMain form = Ui.NewForm("LAN", "127.0.0.1:9", freshSettings: false)) form.Close();
            // freshSettings: false keeps the stored settings, so this third form shows the values
            // still there after a restart that never opened the page.
            using (FormMain form = Ui.NewForm("LAN", "127.0.0.1:9", freshSettings: false)) {
                AssertValues(Ui.Page<PageParameter>(form), saved);
            }
        }
    }
}
