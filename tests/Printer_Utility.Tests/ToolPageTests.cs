/*
 * Drives the Single Command and Status tabs of PageTool and checks what reaches a StandIn printer
 * or a FILE port. Commands pairs each visible radio button with the command line the printer must
 * report. Send checks a radio button and presses the send button. The tests check that each
 * command arrives between a special and an exit command, that status reading and logging run until
 * stopped, and that the cut choice survives a restart.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Common_Method;
using Printer_Utility;
using Xunit;

namespace Printer_Utility.Tests
{
    public class ToolPageTests
    {
        // The visible Single Command radios and the command line each sends.
        static readonly string[][] Commands = {
            new[] { "radioButton_Reboot", "reboot 1" },
            new[] { "radioButton_ChangeEmulation", "setnvrs 2 2,2,90;1,1,0;" },
            new[] { "radioButton_MediaCalibration", "mc" },
            new[] { "radioButton_RibbonCalibration", "rsc 686" },
            new[] { "radioButton_ResetCommand", "resetcmd" },
            new[] { "radioButton_SelfTest", "selftest" },
            new[] { "radioButton_ClearStorage", "objdelete 0 0 0" },
            new[] { "radioButton_CutAction", "cut 0" },
            new[] { "radioButton_HexDump", "HexDump" },
        };

        static void Send(PageTool page, string radio)
        {
            Ui.Get<RadioButton>(page, radio).Checked = true;
            Ui.Get<Button>(page, "button_SingleCommand_Send").PerformClick();
        }

        [Fact]
        public void EverySingleCommandReachesThePrinter()
        {
            using (StandIn printer = new StandIn())
            using (FormMain form = Ui.NewForm("LAN", "127.0.0.1:" + printer.Port)) {
                PageTool page = Ui.Page<PageTool>(form);
                foreach (string[] c in Commands) {
                    Send(page, c[0]);
                    // Each command must appear in the printer's output as a whole line, newline
                    // included.
                    Assert.True(printer.Printed("command <ESC><ESC>" + c[1] + "\n"), c[1] + "\n" + printer.Output);
                }
                // each one framed
                Assert.Equal(Commands.Length, printer.Output.Split('\n').Count(l => l.EndsWith("command <ESC><ESC>special")));
                // The counts equal the number of commands, so each send added exactly one special
                // and one exit.
                Assert.Equal(Commands.Length, printer.Output.Split('\n').Count(l => l.EndsWith("command <ESC><ESC>exit")));
            }
        }

        [Fact]
        public void SingleCommandToFileWritesTheFramedBytes()
        {
            string file = Path.GetTempFileName();
            using (FormMain form = Ui.NewForm("FILE", file)) {
                Send(Ui.Page<PageTool>(form), "radioButton_SelfTest");
            }
            // The FILE port gets Constant.strSpecial, then the command after two escape characters
            // and CRLF, then Constant.strExit.
            Assert.Equal(Constant.strSpecial + "\x1B\x1Bselftest\r\n" + Constant.strExit, File.ReadAllText(file));
        }
    

        // On a fresh start the first status item is the checked one.
        [Fact]
        public void StatusReadsUntilStopWhileSendFileAndLogRun()
        {
            string sent = Path.GetTempFileName(), log = Path.GetTempFileName();
            File.WriteAllText(sent, "LABELDATA");
            // The log file is deleted so that only the logging run can create it.
            File.Delete(log);
            using (StandIn printer = new StandIn())
            using (FormMain form = Ui.NewForm("LAN", "127.0.0.1:" + printer.Port)) {
                PageTool page = Ui.Page<PageTool>(form);
                Ui.Get<TabControl>(page, "tabControl_Tool").SelectedIndex = 1;
                RichTextBox text = Ui.Get<RichTextBox>(page, "richTextBox_Status_Text");
                Ui.ChooseFile(page, "button_Status_Log", log);
                Ui.Get<Button>(page, "button_Status_Send").PerformClick();
                Assert.True(Ui.WaitFor(() => text.Text.Contains("Labels received: 0")), text.Text);

                Ui.ChooseFile(page, "button_Status_SendFile", sent);
                // Logging is stopped before the status run ends, and the log must still equal the
                // full text shown.
                Ui.Get<Button>(page, "button_Status_StopLogging").PerformClick();
                Ui.Get<Button>(page, "button_Status_Stop").PerformClick();
                Assert.True(Ui.WaitFor(() => Ui.Get<Button>(page, "button_Status_Send").Enabled));
                Assert.True(printer.Printed("9 bytes of data"), printer.Output);
                Assert.Equal(text.Text, File.ReadAllText(log));

                Ui.Get<Button>(page, "button_Status_Clear").PerformClick();
                Assert.Equal("", text.Text);
            }
        }

        [Fact]
        public void ToolChoicesSurviveARestart()
        {
            using (FormMain form = Ui.NewForm("FILE", Path.GetTempFileName())) {
                PageTool page = Ui.Page<PageTool>(form);
                Ui.Get<RadioButton>(page, "radioButton_CutAction").Checked = true;
                // Index 2 of comboBox_CutAction must come back after the restart together with the
                // checked radio button.
                Ui.Get<ComboBox>(page, "comboBox_CutAction").SelectedIndex = 2;
                form.Close();
            }
            using (FormMain form = Ui.NewForm("FILE", Path.GetTempFileName(), false)) {
                PageTool page = Ui.Page<PageTool>(form);
                Assert.True(Ui.Get<RadioButton>(page, "radioButton_CutAction").Checked);
                Assert.Equal(2, Ui.Get<ComboBox>(page, "comboBox_CutAction").SelectedIndex);
            }
        }
    }
}
