using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Common_Method;
using Lextm.SharpSnmpLib;
using Lextm.SharpSnmpLib.Messaging;
using Printer_Utility;
using Xunit;

namespace Printer_Utility.Tests
{
    public class InternalToolPageTests
    {
        // A file holding text (one byte a character) in a new folder.
        static string NewFile(string name, string text)
        {
            string path = Path.Combine(Ui.NewFolder(), name);
            File.WriteAllText(path, text, Encoding.GetEncoding(28591));
            return path;
        }

        // The Internal Tool page with one of its tabs shown.
        internal static PageInternalTool Tab(FormMain form, string tab)
        {
            PageInternalTool page = Ui.Page<PageInternalTool>(form);
            Ui.Get<TabControl>(page, "tabControl_InternalTool").SelectedTab = Ui.Get<TabPage>(page, tab);
            Ui.Pump();
            return page;
        }

        // A field of the page.
        static T Get<T>(PageInternalTool page, string name)
        {
            return Ui.Get<T>(page, name);
        }

        // Clicks a button or a menu entry of the page.
        static void Click(PageInternalTool page, string name)
        {
            object control = Ui.Get<object>(page, name);
            if (control is Button) ((Button)control).PerformClick();
            else ((ToolStripMenuItem)control).PerformClick();
            Ui.Pump();
        }

        // Clicks, answers each window it opens with answer and returns what those windows were.
        static List<Form> Answer(PageInternalTool page, string name, Action<Form> answer)
        {
            return Ui.Answer(() => Click(page, name), answer);
        }

        // The text of the message box the click shows (null when it shows none).
        static string MessageOf(PageInternalTool page, string name)
        {
            string text = null;
            Answer(page, name, box => { text = Ui.MessageText(box); box.Close(); });
            return text;
        }

        // Mono's file dialogs are forms: the editable combo box takes the file name.
        static void FillFileDialog(Form dialog, string text)
        {
            dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle != ComboBoxStyle.DropDownList).Text = text;
            dialog.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
        }

        // Mono's folder dialog is a form with a tree of folders: the folder's node is found, opening
        // the nodes on its way, and selected.
        static void ChooseFolder(Form dialog, string folder)
        {
            TreeView tree = dialog.Controls.OfType<TreeView>().First();
            tree.SelectedNode = FindFolder(tree.Nodes, folder);
            dialog.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
        }

        // The node of the folder among nodes and their children.
        static TreeNode FindFolder(TreeNodeCollection nodes, string folder)
        {
            foreach (TreeNode node in nodes) {
                string path = (string)node.GetType().GetProperty("RealPath", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(node);
                if (path == folder) return node;
                if (node.Level == 0 || path == "MyComputer://" || folder.StartsWith(path.TrimEnd('/') + "/")) {
                    node.Expand();
                    TreeNode found = FindFolder(node.Nodes, folder);
                    if (found != null) return found;
                }
            }
            return null;
        }

        // Clicks, lets the progress form run and returns its lines and how it ended; a form left
        // open by an error is closed. No lines and OK when it closed itself before it was seen.
        static KeyValuePair<DialogResult, string[]> Run(PageInternalTool page, string name)
        {
            ProgressForm progress = null;
            string[] lines = new string[0];
            Answer(page, name, f => {
                progress = (ProgressForm)f;
                Ui.WaitFor(() => !f.Visible || Ui.Get<Button>(f, "buttonCancel").Text == "Close", 30);
                lines = progress.Lines;
                if (f.Visible) f.Close();
            });
            return new KeyValuePair<DialogResult, string[]>(progress == null ? DialogResult.OK : progress.DialogResult, lines);
        }

        // The work ended without an error line.
        static void AssertOk(KeyValuePair<DialogResult, string[]> run)
        {
            Assert.True(DialogResult.OK == run.Key, String.Join("\n", run.Value));
        }

        // Writes NVRAM text records into the printer as another program would.
        static void SetNvram(StandIn printer, int id, string text)
        {
            using (TcpClient c = new TcpClient("127.0.0.1", printer.Port)) {
                byte[] b = Encoding.ASCII.GetBytes("\u001B\u001Bsetnvrs 1 " + id + "," + text.Length + "," + text + ";\r\n");
                c.GetStream().Write(b, 0, b.Length);
            }
            Assert.True(printer.Printed("nvram " + id + " = " + text), printer.Output);
        }

        [Fact]
        public void EepromResetToFactoryOrEepromDefaults()
        {
            using (StandIn printer = new StandIn())
            using (FormMain form = Ui.NewForm("LAN", "127.0.0.1:" + printer.Port)) {
                PageInternalTool page = Tab(form, "tabPage_EEPROM");
                Get<RadioButton>(page, "radioButton_Reset_FD").Checked = true;
                AssertOk(Run(page, "button_EEPROM_Send"));
                Assert.True(printer.Printed("command <ESC><ESC>resetnvr 0\n"), printer.Output);
                Assert.True(printer.Printed("rebooted (reboot 1)"), printer.Output);
                Get<RadioButton>(page, "radioButton_Reset_ED").Checked = true;
                AssertOk(Run(page, "button_EEPROM_Send"));
                Assert.True(printer.Printed("NVRAM reset to the EEPROM defaults (segment 2)"), printer.Output);
            }
        }

        [Fact]
        public void EepromWritesTheCheckedFileIntoItsSegment()
        {
            string dat = NewFile("defaults.dat", new string('7', 100));
            using (StandIn printer = new StandIn())
            using (FormMain form = Ui.NewForm("LAN", "127.0.0.1:" + printer.Port)) {
                PageInternalTool page = Tab(form, "tabPage_EEPROM");
                Answer(page, "button_EEPROM_Add", d => FillFileDialog(d, dat));
                Get<RadioButton>(page, "radioButton_Setting").Checked = true;
                Get<RadioButton>(page, "radioButton_Setting_ED").Checked = true;
                Assert.Equal("No file is selected.", MessageOf(page, "button_EEPROM_Send"));
                Get<ListView>(page, "listView_EEPROM").Items[0].Checked = true;
                AssertOk(Run(page, "button_EEPROM_Send"));
                Assert.True(printer.Printed("EEPROM segment 2 written, 100 of 100 bytes"), printer.Output);
                Assert.True(printer.Printed("command <ESC><ESC>reboot 0\n"), printer.Output);
            }
        }

        [Fact]
        public void EepromFileListAddsDropsDeletesClearsAndKeepsOneCheck()
        {
            string a = NewFile("a.dat", "A"), b = NewFile("b.dat", "BB"), c = NewFile("c.dat", "CCC");
            using (FormMain form = Ui.NewForm("FILE", Path.GetTempFileName())) {
                PageInternalTool page = Tab(form, "tabPage_EEPROM");
                ListView list = Get<ListView>(page, "listView_EEPROM");
                Answer(page, "button_EEPROM_Add", d => FillFileDialog(d, "\"" + a + "\" \"" + b + "\""));
                DragEventArgs drop = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { c }), 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
                foreach (string method in new[] { "OnDragEnter", "OnDragDrop" })
                    typeof(ListView).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { drop });
                Assert.Equal(new[] { a, b, c }, list.Items.Cast<ListViewItem>().Select(i => i.ToolTipText));
                Assert.Equal("3 B", list.Items[2].SubItems[2].Text);

                list.Items[0].Checked = true;
                list.Items[2].Checked = true;
                Assert.Equal(new[] { false, false, true }, list.Items.Cast<ListViewItem>().Select(i => i.Checked));

                list.Items[1].Selected = true;
                Click(page, "button_EEPROM_Delete");
                Assert.Equal(new[] { a, c }, list.Items.Cast<ListViewItem>().Select(i => i.ToolTipText));
                Click(page, "clearToolStripMenuItem");
                Assert.Empty(list.Items);
            }
        }

        [Fact]
        public void EepromSaveFolderIsChosen()
        {
            string folder = Ui.NewFolder();
            using (FormMain form = Ui.NewForm("FILE", Path.GetTempFileName())) {
                PageInternalTool page = Tab(form, "tabPage_EEPROM");
                Answer(page, "button_EEPROM_Select", d => ChooseFolder(d, folder));
                Assert.Equal(folder, Get<TextBox>(page, "textBox_EEPROM_SavePath").Text);
            }
        }

        [Fact]
        public void HardwareInfoSendPadsAndChecksAndGetReadsBack()
        {
            using (StandIn printer = new StandIn())
            using (FormMain form = Ui.NewForm("LAN", "127.0.0.1:" + printer.Port)) {
                PageInternalTool page = Tab(form, "tabPage_HardwareInfo");
                TextBox product = Get<TextBox>(page, "textBox_HardwareInfo_ProductSerialNumber");
                TextBox usb = Get<TextBox>(page, "textBox_HardwareInfo_USBSerialNumber");
                Control mac = Get<Control>(page, "macAddressControl");
                product.Text = "123";
                usb.Text = "ab12";
                mac.Text = "1:2:3:a:b:c";
                AssertOk(Run(page, "button_HardwareInfo_Send"));
                Assert.True(printer.Printed("nvram 3000 = 00000000123"), printer.Output);
                Assert.True(printer.Printed("nvram 3001 = 00000000AB12"), printer.Output);
                Assert.True(printer.Printed("nvram 3002 = 0102030A0B0C"), printer.Output);

                // A MAC address that is none is sent as the default.
                mac.Text = "zz:1";
                AssertOk(Run(page, "button_HardwareInfo_Send"));
                Assert.True(printer.Printed("nvram 3002 = 000000000000"), printer.Output);

                product.Text = usb.Text = "";
                AssertOk(Run(page, "button_HardwareInfo_Get"));
                Assert.Equal("00000000123", product.Text);
                Assert.Equal("00000000AB12", usb.Text);
                Assert.Equal("00:00:00:00:00:00", mac.Text);
            }
        }

        [Fact]
        public void HardwareInfoBadReplyShowsAnErrorLine()
        {
            using (StandIn printer = new StandIn())
            using (FormMain form = Ui.NewForm("LAN", "127.0.0.1:" + printer.Port)) {
                SetNvram(printer, 3000, "abc");
                PageInternalTool page = Tab(form, "tabPage_HardwareInfo");
                KeyValuePair<DialogResult, string[]> run = Run(page, "button_HardwareInfo_Get");
                Assert.Equal(DialogResult.Abort, run.Key);
                Assert.Contains(run.Value, l => l.Contains("Data error: Product Serial Number abc"));
                Assert.Equal("00000000001", Get<TextBox>(page, "textBox_HardwareInfo_ProductSerialNumber").Text);
                Assert.Equal("02:00:5E:00:00:01", Get<Control>(page, "macAddressControl").Text);
            }
        }

        [Fact]
        public void SnmpSendSetsTheFiveValuesOnThePrinter()
        {
            int snmpPort = StandIn.FreePort();
            string[] boxes = { "Contact", "Name", "Location", "GeneralCurrentOperator", "GeneralServicePerson" };
            string[] oids = { "1.3.6.1.2.1.1.4.0", "1.3.6.1.2.1.1.5.0", "1.3.6.1.2.1.1.6.0", "1.3.6.1.2.1.43.5.1.1.4.1", "1.3.6.1.2.1.43.5.1.1.5.1" };
            Environment.SetEnvironmentVariable("PRINTER_SNMP_PORT", snmpPort.ToString());
            using (StandIn printer = new StandIn("--snmp-port " + snmpPort))
            using (FormMain form = Ui.NewForm("LAN", "127.0.0.1:" + printer.Port)) {
                PageInternalTool page = Tab(form, "tabPage_SNMP");
                foreach (string box in boxes) Get<TextBox>(page, "textBox_SNMP_" + box).Text = box + " value";
                AssertOk(Run(page, "button_SNMP_Send"));

                IList<Variable> held = Messenger.Get(VersionCode.V2, new IPEndPoint(IPAddress.Loopback, snmpPort), new OctetString("public"),
                                                     oids.Select(o => new Variable(new ObjectIdentifier(o))).ToList(), 5000);
                Assert.Equal(boxes.Select(b => b + " value"), held.Select(v => v.Data.ToString()));
            }
        }

        [Fact]
        public void ChecksumIsTheMd5OfTheChosenFile()
        {
            string file = NewFile("firmware.bin", "firmware bytes");
            using (FormMain form = Ui.NewForm("FILE", Path.GetTempFileName())) {
                PageInternalTool page = Tab(form, "tabPage_Checksum");
                TextBox name = Get<TextBox>(page, "textBox_Checksum_FileName");
                name.Text = "";
                Assert.Equal("No file is selected.", MessageOf(page, "button_Checksum_Calculate"));
                name.Text = file + ".missing";
                Assert.Equal("The file \"" + file + ".missing\" does not exist.", MessageOf(page, "button_Checksum_Calculate"));

                Answer(page, "button_Checksum_FileName", d => FillFileDialog(d, file));
                Assert.Equal(file, name.Text);
                Click(page, "calculateToolStripMenuItem");
                string md5 = String.Concat(MD5.Create().ComputeHash(File.ReadAllBytes(file)).Select(x => x.ToString("X2")));
                Assert.Equal(md5, Get<TextBox>(page, "textBox_Checksum_Value").Text);
            }
        }

        [Fact]
        public void AuthenticationWritesTheSerialAndItsValueToAFile()
        {
            string folder = Ui.NewFolder(), first = Path.Combine(folder, "first.txt"), second = Path.Combine(folder, "second.txt");
            using (FormMain form = Ui.NewForm("FILE", Path.GetTempFileName())) {
                PageInternalTool page = Tab(form, "tabPage_Authentication");
                TextBox serial = Get<TextBox>(page, "textBox_Authentication_ProductSerialNumber");
                serial.Text = "";
                Assert.Equal("Please enter the product serial number.", MessageOf(page, "button_Authentication_Create"));

                serial.Text = "123";
                Answer(page, "button_Authentication_Create", d => FillFileDialog(d, first));
                Assert.Equal("00000000123", serial.Text);
                serial.Text = "124";
                Answer(page, "createToolStripMenuItem", d => FillFileDialog(d, second));
            }
            Match a = Regex.Match(File.ReadAllText(first), "^00000000123,([0-9A-F]{8})\r\n$");
            Match b = Regex.Match(File.ReadAllText(second), "^00000000124,([0-9A-F]{8})\r\n$");
            Assert.True(a.Success && b.Success);
            Assert.NotEqual(a.Groups[1].Value, b.Groups[1].Value);
        }

        [Fact]
        public void AnalyzeSplitsCommandsFromLabelDataAndDumpsHex()
        {
            string file = NewFile("job.prn", "\u001B\u001Bspecial\r\n\u001BA\u001BH100DATA\u001BZ\r\n\u001B\u001Bsetnvrs 1 3000,1,1;\u001B\u001Bexit\r\n");
            using (FormMain form = Ui.NewForm("FILE", Path.GetTempFileName())) {
                PageInternalTool page = Tab(form, "tabPage_Analyze");
                Answer(page, "button_Analyze_Select", d => FillFileDialog(d, file));
                string[] rows = Get<ListView>(page, "listView_Analyze").Items.Cast<ListViewItem>()
                    .Select(i => String.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();
                Assert.Equal(new[] {
                    "00000000|11|<ESC><ESC>special<0D><0A>",
                    "0000000B|15|<ESC>A<ESC>H100DATA<ESC>Z<0D><0A>",
                    "0000001A|21|<ESC><ESC>setnvrs 1 3000,1,1;",
                    "0000002F|8|<ESC><ESC>exit<0D><0A>" }, rows);
                string[] dump = Get<RichTextBox>(page, "richTextBox_Analyze").Lines;
                Assert.Equal("00000000  1B 1B 73 70 65 63 69 61 6C 0D 0A 1B 41 1B 48 31  ..special...A.H1", dump[0]);
                Assert.Equal("00000030  1B 65 78 69 74 0D 0A" + new string(' ', 9 * 3 + 2) + ".exit..", dump[3]);
            }
        }

        [Fact]
        public void FileSplitByStringWithAndWithoutSkipAndByRange()
        {
            string file = NewFile("labels.prn", "<L>one<L>two<L>three"), folder = Ui.NewFolder();
            using (FormMain form = Ui.NewForm("FILE", Path.GetTempFileName())) {
                PageInternalTool page = Tab(form, "tabPage_FileSplit");
                Get<TextBox>(page, "textBox_FileSplit_SaveFile_SavePath").Text = folder;
                Assert.Equal("No file is selected.", MessageOf(page, "button_FileSplit_Split"));
                Answer(page, "button_FileSplit_Select", d => FillFileDialog(d, file));

                Get<TextBox>(page, "textBox_FileSplit_SplitString").Text = "<L>";
                Click(page, "button_FileSplit_Split");
                Assert.Equal(new[] { "<L>one", "<L>two", "<L>three" }, new[] { 1, 2, 3 }.Select(i => File.ReadAllText(Path.Combine(folder, "labels_" + i + ".prn"))));
                Get<CheckBox>(page, "checkBox_FileSplit_SplitString_Skip").Checked = true;
                Click(page, "splitToolStripMenuItem");
                Assert.Equal(new[] { "one", "two", "three" }, new[] { 1, 2, 3 }.Select(i => File.ReadAllText(Path.Combine(folder, "labels_" + i + ".prn"))));
                Assert.Contains(Path.Combine(folder, "labels_3.prn") + " (5 B)", Get<RichTextBox>(page, "richTextBox_FileSplit").Lines);

                Get<RadioButton>(page, "radioButton_FileSplit_FunctionFileRange").Checked = true;
                Get<NumericUpDown>(page, "numericUpDown_FileSplit_FileRange_StartPosition").Value = 3;
                Get<NumericUpDown>(page, "numericUpDown_FileSplit_FileRange_EndPosition").Value = 6;
                Click(page, "button_FileSplit_Split");
                Assert.Equal("one", File.ReadAllText(Path.Combine(folder, "labels_0x3_0x6.prn")));

                File.Delete(file);
                Assert.Equal("The file \"" + file + "\" does not exist.", MessageOf(page, "button_FileSplit_Split"));
            }
        }

        [Fact]
        public void RestoreToDefaultReloadsEveryTabAndRestoreDisplayOnlyTheShownOne()
        {
            using (FormMain form = Ui.NewForm("FILE", Path.GetTempFileName())) {
                PageInternalTool page = Tab(form, "tabPage_HardwareInfo");
                TextBox product = Get<TextBox>(page, "textBox_HardwareInfo_ProductSerialNumber");
                TextBox contact = Get<TextBox>(page, "textBox_SNMP_Contact");
                product.Text = "99999999999";
                contact.Text = "someone";
                page = Tab(form, "tabPage_SNMP");
                Click(page, "restoreDisplayToDefaultToolStripMenuItem");
                Assert.Equal("", contact.Text);
                Assert.Equal("99999999999", product.Text);
                contact.Text = "someone";
                Click(page, "restoreToDefaultToolStripMenuItem");
                Assert.Equal("", contact.Text);
                Assert.Equal("00000000001", product.Text);
            }
        }

        [Fact]
        public void EveryTabsSettingsSurviveARestart()
        {
            string dat = NewFile("eeprom.dat", "E"), folder = Ui.NewFolder(), file = NewFile("job.prn", "0123456789");
            // Per control: name and the value set before the restart.
            object[][] values = {
                new object[] { "radioButton_Setting", true }, new object[] { "radioButton_Setting_EFP", true },
                new object[] { "textBox_EEPROM_SavePath", folder },
                new object[] { "comboBox_Storage_Type", 1 }, new object[] { "comboBox_Storage_NumberSystem", 1 },
                new object[] { "comboBox_Storage_Function", 2 }, new object[] { "numericUpDown_Storage_Size", 16m },
                new object[] { "textBox_Storage_Read_SavePath", folder }, new object[] { "textBox_Storage_Write_FilePath", file },
                new object[] { "textBox_HardwareInfo_ProductSerialNumber", "00000000042" },
                new object[] { "textBox_HardwareInfo_USBSerialNumber", "0000000000AB" },
                new object[] { "macAddressControl", "00:11:22:33:44:55" },
                new object[] { "textBox_SNMP_Contact", "c" }, new object[] { "textBox_SNMP_Name", "n" },
                new object[] { "textBox_SNMP_Location", "l" }, new object[] { "textBox_SNMP_GeneralCurrentOperator", "o" },
                new object[] { "textBox_SNMP_GeneralServicePerson", "s" },
                new object[] { "textBox_Checksum_FileName", file },
                new object[] { "textBox_Authentication_ProductSerialNumber", "00000000077" },
                new object[] { "radioButton_FileSplit_FunctionFileRange", true }, new object[] { "checkBox_FileSplit_SplitString_Skip", true },
                new object[] { "numericUpDown_FileSplit_FileRange_StartPosition", 2m },
                new object[] { "numericUpDown_FileSplit_FileRange_EndPosition", 9m },
                new object[] { "textBox_FileSplit_SaveFile_SavePath", folder },
            };
            using (FormMain form = Ui.NewForm("FILE", Path.GetTempFileName())) {
                PageInternalTool page = Tab(form, "tabPage_EEPROM");
                Answer(page, "button_EEPROM_Add", d => FillFileDialog(d, dat));
                Get<ListView>(page, "listView_EEPROM").Items[0].Checked = true;
                foreach (object[] v in values) {
                    Control c = Get<Control>(page, (string)v[0]);
                    if (c is RadioButton) ((RadioButton)c).Checked = (bool)v[1];
                    else if (c is CheckBox) ((CheckBox)c).Checked = (bool)v[1];
                    else if (c is ComboBox) ((ComboBox)c).SelectedIndex = (int)v[1];
                    else if (c is NumericUpDown) ((NumericUpDown)c).Value = (decimal)v[1];
                    else c.Text = (string)v[1];
                }
                Answer(Tab(form, "tabPage_Analyze"), "button_Analyze_Select", d => FillFileDialog(d, file));
                Answer(Tab(form, "tabPage_FileSplit"), "button_FileSplit_Select", d => FillFileDialog(d, file));
                form.Close();
            }
            using (FormMain form = Ui.NewForm("FILE", Path.GetTempFileName(), false)) {
                PageInternalTool page = Tab(form, "tabPage_EEPROM");
                ListViewItem item = Get<ListView>(page, "listView_EEPROM").Items.Cast<ListViewItem>().Single();
                Assert.True(dat == item.ToolTipText && item.Checked);
                foreach (object[] v in values) {
                    Control c = Get<Control>(page, (string)v[0]);
                    object now = c is RadioButton ? ((RadioButton)c).Checked : c is CheckBox ? ((CheckBox)c).Checked
                               : c is ComboBox ? ((ComboBox)c).SelectedIndex : c is NumericUpDown ? (object)((NumericUpDown)c).Value : c.Text;
                    Assert.True(v[1].Equals(now), v[0] + ": " + now);
                }
                Assert.Equal(file, Get<RichTextBox>(page, "richTextBox_FileSplit").Text);
                Assert.Equal(file, form.setting.AppInfo.InternalTool_Analyze_FilePath);
            }
        }
    }
}
