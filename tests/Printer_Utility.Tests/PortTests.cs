/*
 * Tests each port kind of the main form (USB, COM, LAN, Multi-LAN and LPT) through the Tool page's
 * self test and status reading. SendSelfTest and ReadStatus click buttons directly, so their
 * effect is checked in the StandIn's log or in the status text. SendSelfTestError instead goes
 * through Ui.Run and expects Abort with exactly one error line. For COM, socat links a
 * pseudo-terminal to the StandIn's TCP port.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Common_Method;
using Printer_Utility;
using Xunit;

namespace Printer_Utility.Tests
{
    public class PortTests
    {
        static void SendSelfTest(FormMain form)
        {
            PageTool page = Ui.Page<PageTool>(form);
            Ui.Get<RadioButton>(page, "radioButton_SelfTest").Checked = true;
            // PerformClick raises the Click event directly, with no progress handling in between.
            Ui.Get<Button>(page, "button_SingleCommand_Send").PerformClick();
        }

        static void ReadStatus(FormMain form, int item)
        {
            PageTool page = Ui.Page<PageTool>(form);
            // Index 1 is the status tab. The tests check item 2, which LanRefusesTheComOnlyStatus
            // shows is refused over LAN.
            Ui.Get<TabControl>(page, "tabControl_Tool").SelectedIndex = 1;
            Ui.Get<ListView>(page, "listView_Status").Items[item].Checked = true;
            Ui.Get<Button>(page, "button_Status_Send").PerformClick();
        }

        [Fact]
        public void UsbReachesThePrinterOfTheDeviceFolder()
        {
            // A unique path under the temp folder, handed to the StandIn and the form through
            // PRINTER_USB_DIR.
            string folder = Path.Combine(Path.GetTempPath(), "usb_" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("PRINTER_USB_DIR", folder);
            using (StandIn printer = new StandIn("--usb-port " + StandIn.FreePort()))
            using (FormMain form = Ui.NewForm("USB", null)) {
                // With only this device present, the address box has to show its name, "PRINTER
                // STANDIN".
                Assert.Equal("PRINTER STANDIN", Ui.Get<ComboBox>(form, "comboBox_Address").Text);
                SendSelfTest(form);
                Assert.True(printer.Printed("[USB:"), printer.Output);
                Assert.True(printer.Printed("command <ESC><ESC>selftest"), printer.Output);
            }
        }

        [Fact]
        public void ComAnswersTheComOnlyStatus()
        {
            int comPort = StandIn.FreePort();
            // The link name includes the port number, so runs on different ports use different
            // paths.
            string tty = Path.Combine(Path.GetTempPath(), "tty_" + comPort);
            using (StandIn printer = new StandIn("--com-port " + comPort)) {
                // socat creates a raw pty with echo off, symlinks it at tty and forwards it to the
                // StandIn's TCP port; ignoreeof keeps it open across EOF.
                Process socat = Process.Start("socat", "pty,raw,echo=0,ignoreeof,link=" + tty + " tcp:127.0.0.1:" + comPort);
                try {
                    // The form may only be made once the symlink exists.
                    Assert.True(Ui.WaitFor(() => File.Exists(tty)));
                    using (FormMain form = Ui.NewForm("COM", tty)) {
                        SendSelfTest(form);
                        Assert.True(printer.Printed("command <ESC><ESC>selftest"), printer.Output);
                        ReadStatus(form, 2);
                        RichTextBox text = Ui.Get<RichTextBox>(Ui.Page<PageTool>(form), "richTextBox_Status_Text");
                        Assert.True(Ui.WaitFor(() => text.Text.Contains("selftest")), text.Text);
                        // Stops the status polling; the Send button has to become enabled again
                        // afterwards.
                        form.StopGetStatusData();
                        Assert.True(Ui.WaitFor(() => Ui.Get<Button>(Ui.Page<PageTool>(form), "button_Status_Send").Enabled));
                    }
                } finally {
                    // socat is killed even when an assertion above fails.
                    StandIn.Kill(socat);
                }
            }
        }

        [Fact]
        public void LanRefusesTheComOnlyStatus()
        {
            using (StandIn printer = new StandIn())
            using (FormMain form = Ui.NewForm("LAN", "127.0.0.1:" + printer.Port)) {
                // Ui.Answer closes each form that appears while ReadStatus runs; Single requires
                // exactly one message box.
                Form box = Ui.Answer(() => ReadStatus(form, 2), f => f.Close()).Single();
                Assert.Equal(GetResourceString.GetString("MSG_ONLY_SUPPORT_COM_TO_READ"), Ui.MessageText(box));
            }
        }

        [Fact]
        public void MultiLanReachesEveryPrinter()
        {
            using (StandIn first = new StandIn())
            using (StandIn second = new StandIn())
            using (FormMain form = Ui.NewForm("Multi-LAN", "127.0.0.1:" + first.Port + "; 127.0.0.1:" + second.Port)) {
                SendSelfTest(form);
                Assert.True(first.Printed("command <ESC><ESC>selftest"), first.Output);
                Assert.True(second.Printed("command <ESC><ESC>selftest"), second.Output);
            }
        }

        // The error line a self test gives.
        static string SendSelfTestError(FormMain form)
        {
            PageTool page = Ui.Page<PageTool>(form);
            Ui.Get<RadioButton>(page, "radioButton_SelfTest").Checked = true;
            Ui.Outcome run = Ui.Run(page, "button_SingleCommand_Send");
            // A failed self test ends the run with DialogResult.Abort.
            Assert.Equal(DialogResult.Abort, run.Result);
            return run.Lines.Single();
        }

        // Unlike a FILE port, an LPT port is a device that must exist: none is made.
        [Fact]
        public void LptRefusesADevicePathThatDoesNotExist()
        {
            // The name lies inside a fresh empty folder, so the device cannot exist.
            string device = Path.Combine(Ui.NewFolder(), "lp0");
            using (FormMain form = Ui.NewForm("LPT", device)) {
                Assert.Contains(device, SendSelfTestError(form));
            }
            Assert.False(File.Exists(device));
        }

        // A text that does not parse (a port that is no number or not from 1 to 65535, or an empty
        // Multi-LAN list) stands for no other address, not even the one typed before it.
        [Fact]
        public void AnAddressThatCannotOpenOrDoesNotParseGivesAnErrorLineNamingIt()
        {
            int closed = StandIn.FreePort();
            using (StandIn printer = new StandIn())
            using (FormMain form = Ui.NewForm("LAN", "127.0.0.1:" + printer.Port)) {
                // These cover a port nobody listens on, a port with a trailing "x", port 0 and
                // 99999, the last two being outside 1 to 65535.
                foreach (string address in new[] { "127.0.0.1:" + closed, "127.0.0.1:" + printer.Port + "x", "127.0.0.1:0", "127.0.0.1:99999" }) {
                    Ui.Get<ComboBox>(form, "comboBox_Address").Text = address;
                    Assert.Contains(address, SendSelfTestError(form));
                }
                Ui.Get<ComboBox>(form, "comboBox_Port").SelectedItem = "Multi-LAN";
                Ui.Get<ComboBox>(form, "comboBox_Address").Text = "";
                // The message ends with ": " followed by the empty text that was typed.
                Assert.EndsWith("Not an address of the form ip:port: ", SendSelfTestError(form));
                // No self test may reach the StandIn from any of the failed addresses.
                Assert.DoesNotContain("selftest", printer.Output);
            }
        }
    }
}
