using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Common_Method;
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
            // Code page 28591 (ISO-8859-1) writes each character below 256 as one byte, so the
            // sizes and offsets the page shows equal string lengths: "CCC" is listed as "3 B", and
            // the Analyze job is 55 bytes.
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

        [Fact]
        public void EepromResetToFactoryOrEepromDefaults()
        {
            using (StandIn printer = new StandIn())
            using (FormMain form = Ui.NewForm("LAN", "127.0.0.1:" + printer.Port)) {
                PageInternalTool page = Tab(form, "tabPage_EEPROM");
                Ui.Get<RadioButton>(page, "radioButton_Reset_FD").Checked = true;
                Ui.AssertOk(Ui.Run(page, "button_EEPROM_Send"));
                Assert.True(printer.Printed("command <ESC><ESC>resetnvr 0\n"), printer.Output);
                Assert.True(printer.Printed("rebooted (reboot 1)"), printer.Output);
                // The ED choice reaches segment 2, the same segment the EEPROM file test writes
                // with radioButton_Setting_ED.
                Ui.Get<RadioButton>(page, "radioButton_Reset_ED").Checked = true;
                Ui.AssertOk(Ui.Run(page, "button_EEPROM_Send"));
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
                Ui.ChooseFile(page, "button_EEPROM_Add", dat);
                Ui.Get<RadioButton>(page, "radioButton_Setting").Checked = true;
                Ui.Get<RadioButton>(page, "radioButton_Setting_ED").Checked = true;
                // Listing the file is not enough: with no item checked, the send stops with "No
                // file is selected.".
                Assert.Equal("No file is selected.", Ui.Run(page, "button_EEPROM_Send").Message);
                Ui.Get<ListView>(page, "listView_EEPROM").Items[0].Checked = true;
                Ui.AssertOk(Ui.Run(page, "button_EEPROM_Send"));
                Assert.True(printer.Printed("EEPROM segment 2 written, 100 of 100 bytes"), printer.Output);
                // After writing the segment, the page sends a reboot command.
                Assert.True(printer.Printed("command <ESC><ESC>reboot 0\n"), printer.Output);
            }
        }

        [Fact]
        public void EepromFileListAddsDropsDeletesClearsAndKeepsOneCheck()
        {
            string a = NewFile("a.dat", "A"), b = NewFile("b.dat", "BB"), c = NewFile("c.dat", "CCC");
            using (FormMain form = Ui.NewForm("FILE", Path.GetTempFileName())) {
                PageInternalTool page = Tab(form, "tabPage_EEPROM");
                ListView list = Ui.Get<ListView>(page, "listView_EEPROM");
                // Both names come in one string, each in quotes, as from a multi-file choice; the
                // third file arrives by drag and drop.
                Ui.ChooseFile(page, "button_EEPROM_Add", "\"" + a + "\" \"" + b + "\"");
                Ui.Drop(list, new DataObject(DataFormats.FileDrop, new[] { c }), System.Drawing.Point.Empty);
                // ToolTipText holds each item's full path, and the items keep the order in which
                // they were added.
                Assert.Equal(new[] { a, b, c }, list.Items.Cast<ListViewItem>().Select(i => i.ToolTipText));
                // Sub-item 2 is the size; "CCC" is three bytes.
                Assert.Equal("3 B", list.Items[2].SubItems[2].Text);

                list.Items[0].Checked = true;
                list.Items[2].Checked = true;
                // Checking the third item unchecked the first, so at most one file is checked at a
                // time.
                Assert.Equal(new[] { false, false, true }, list.Items.Cast<ListViewItem>().Select(i => i.Checked));

                list.Items[1].Selected = true;
                // Delete removes the selected item (b), not the checked one.
                Ui.Click(page, "button_EEPROM_Delete");
                Assert.Equal(new[] { a, c }, list.Items.Cast<ListViewItem>().Select(i => i.ToolTipText));
                // The context menu's Clear empties the whole list.
                Ui.Click(page, "clearToolStripMenuItem");
                Assert.Empty(list.Items);
            }
        }

        [Fact]
        public void HardwareInfoSendPadsAndChecksAndGetReadsBack()
        {
            using (StandIn printer = new StandIn())
            using (FormMain form = Ui.NewForm("LAN", "127.0.0.1:" + printer.Port)) {
                PageInternalTool page = Tab(form, "tabPage_HardwareInfo");
                TextBox product = Ui.Get<TextBox>(page, "textBox_HardwareInfo_ProductSerialNumber");
                TextBox usb = Ui.Get<TextBox>(page, "textBox_HardwareInfo_USBSerialNumber");
                Control mac = Ui.Get<Control>(page, "macAddressControl");
                product.Text = "123";
                usb.Text = "ab12";
                mac.Text = "1:2:3:a:b:c";
                Ui.AssertOk(Ui.Run(page, "button_HardwareInfo_Send"));
                // The product serial is left-padded with zeros to 11 digits, so "123" becomes
                // "00000000123".
                Assert.True(printer.Printed("nvram 3000 = 00000000123"), printer.Output);
                // The USB serial is upper-cased and padded to 12 characters, so "ab12" becomes
                // "00000000AB12".
                Assert.True(printer.Printed("nvram 3001 = 00000000AB12"), printer.Output);
                // Each MAC group becomes two upper-case hex digits and the colons are dropped, so
                // 1:2:3:a:b:c becomes 0102030A0B0C.
                Assert.True(printer.Printed("nvram 3002 = 0102030A0B0C"), printer.Output);

                // A MAC address that is none is sent as the default.
                mac.Text = "zz:1";
                Ui.AssertOk(Ui.Run(page, "button_HardwareInfo_Send"));
                Assert.True(printer.Printed("nvram 3002 = 000000000000"), printer.Output);

                // Clearing the boxes first shows that Get fills them from the printer; the MAC
                // comes back as the twelve zeros sent last, written with colons.
                product.Text = usb.Text = "";
                Ui.AssertOk(Ui.Run(page, "button_HardwareInfo_Get"));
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
                printer.SetNvram(3000, "abc");
                PageInternalTool page = Tab(form, "tabPage_HardwareInfo");
                Ui.Outcome run = Ui.Run(page, "button_HardwareInfo_Get");
                // The run ends with Abort and an error line that names the field and the value
                // received.
                Assert.Equal(DialogResult.Abort, run.Result);
                Assert.Contains(run.Lines, l => l.Contains("Data error: Product Serial Number abc"));
                // Neither box takes a value from the bad reply: the serial stays at "00000000001",
                // the value that restoreToDefault also gives.
                Assert.Equal("00000000001", Ui.Get<TextBox>(page, "textBox_HardwareInfo_ProductSerialNumber").Text);
                Assert.Equal("02:00:5E:00:00:01", Ui.Get<Control>(page, "macAddressControl").Text);
            }
        }

        [Fact]
        public void SnmpSendSetsTheFiveValuesOnThePrinter()
        {
            int snmpPort = StandIn.FreePort();
            string[] boxes = { "Contact", "Name", "Location", "GeneralCurrentOperator", "GeneralServicePerson" };
            string[] names = { "sysContact", "sysName", "sysLocation", "prtGeneralCurrentOperator", "prtGeneralServicePerson" };
            Environment.SetEnvironmentVariable("PRINTER_SNMP_PORT", snmpPort.ToString());
            using (StandIn printer = new StandIn("--snmp-port " + snmpPort))
            using (FormMain form = Ui.NewForm("LAN", "127.0.0.1:" + printer.Port)) {
                PageInternalTool page = Tab(form, "tabPage_SNMP");
                // Each box gets its own text, so a value sent under the wrong object name fails
                // its check.
                foreach (string box in boxes) Ui.Get<TextBox>(page, "textBox_SNMP_" + box).Text = box + " value";
                Ui.AssertOk(Ui.Run(page, "button_SNMP_Send"));
                // boxes[i] pairs with names[i], so the two arrays must stay in the same order.
                for (int i = 0; i < boxes.Length; i++)
                    Assert.True(printer.Printed("SNMP set " + names[i] + " = " + boxes[i] + " value"), printer.Output);
            }
        }

        [Fact]
        public void ChecksumIsTheMd5OfTheChosenFile()
        {
            string file = NewFile("firmware.bin", "firmware bytes");
            using (FormMain form = Ui.NewForm("FILE", Path.GetTempFileName())) {
                PageInternalTool page = Tab(form, "tabPage_Checksum");
                TextBox name = Ui.Get<TextBox>(page, "textBox_Checksum_FileName");
                name.Text = "";
                // An empty name and a missing file each stop the run with a message of their own.
                Assert.Equal("No file is selected.", Ui.Run(page, "button_Checksum_Calculate").Message);
                name.Text = file + ".missing";
                Assert.Equal("The file \"" + file + ".missing\" does not exist.", Ui.Run(page, "button_Checksum_Calculate").Message);

                // Choosing the file through the button fills the name box.
                Ui.ChooseFile(page, "button_Checksum_FileName", file);
                Assert.Equal(file, name.Text);
                Ui.Click(page, "calculateToolStripMenuItem");
                // The expected value is the file's MD5 as 32 upper-case hex digits, two per byte
                // ("X2").
                string md5 = String.Concat(MD5.Create().ComputeHash(File.ReadAllBytes(file)).Select(x => x.ToString("X2")));
                Assert.Equal(md5, Ui.Get<TextBox>(page, "textBox_Checksum_Value").Text);
            }
        }

        [Fact]
        public void AuthenticationWritesTheSerialAndItsValueToAFile()
        {
            string folder = Ui.NewFolder(), first = Path.Combine(folder, "first.txt"), second = Path.Combine(folder, "second.txt");
            using (FormMain form = Ui.NewForm("FILE", Path.GetTempFileName())) {
                PageInternalTool page = Tab(form, "tabPage_Authentication");
                TextBox serial = Ui.Get<TextBox>(page, "textBox_Authentication_ProductSerialNumber");
                serial.Text = "";
                // Creating with an empty serial stops at a prompt.
                Assert.Equal("Please enter the product serial number.", Ui.Run(page, "button_Authentication_Create").Message);

                serial.Text = "AB12345";
                Ui.ChooseFile(page, "button_Authentication_Create", first);
                // The serial is padded in place to 11 characters, so "AB12345" gains four leading
                // zeros.
                Assert.Equal("0000AB12345", serial.Text);
                serial.Text = "124";
                // The menu item creates a file as the button does, here for "124".
                Ui.ChooseFile(page, "createToolStripMenuItem", second);
            }
            // Each file holds one line: the padded serial, a comma, eight upper-case hex digits
            // and CRLF. The first value is pinned; the second is only checked for its shape.
            Assert.Equal("0000AB12345,07620CE7\r\n", File.ReadAllText(first));
            Assert.Matches("^00000000124,[0-9A-F]{8}\r\n$", File.ReadAllText(second));
        }

        [Fact]
        public void AnalyzeSplitsCommandsFromLabelDataAndDumpsHex()
        {
            // The job has four pieces: <ESC><ESC>special CRLF (11 bytes), the label block <ESC>A
            // ... <ESC>Z CRLF (15), <ESC><ESC>setnvrs ... ending at ';' with no line break (21),
            // and <ESC><ESC>exit CRLF (8). That makes 55 bytes in all.
            string file = NewFile("job.prn", "\u001B\u001Bspecial\r\n\u001BA\u001BH100DATA\u001BZ\r\n\u001B\u001Bsetnvrs 1 3000,1,1;\u001B\u001Bexit\r\n");
            using (FormMain form = Ui.NewForm("FILE", Path.GetTempFileName())) {
                PageInternalTool page = Tab(form, "tabPage_Analyze");
                Ui.ChooseFile(page, "button_Analyze_Select", file);
                string[] rows = Ui.Get<ListView>(page, "listView_Analyze").Items.Cast<ListViewItem>()
                    .Select(i => String.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();
                // Each row gives the offset in eight hex digits, the length in decimal, and the
                // text with ESC as <ESC> and other control bytes in hex. The offsets are 0, 0x0B =
                // 11, 0x1A = 11 + 15 = 26 and 0x2F = 26 + 21 = 47. The third row stops at ';',
                // where the next <ESC><ESC> starts, and the label block is a single row.
                Assert.Equal(new[] {
                    "00000000|11|<ESC><ESC>special<0D><0A>",
                    "0000000B|15|<ESC>A<ESC>H100DATA<ESC>Z<0D><0A>",
                    "0000001A|21|<ESC><ESC>setnvrs 1 3000,1,1;",
                    "0000002F|8|<ESC><ESC>exit<0D><0A>" }, rows);
                string[] dump = Ui.Get<RichTextBox>(page, "richTextBox_Analyze").Lines;
                // The dump shows 16 bytes a line: the offset, the bytes in hex, two spaces, then
                // the bytes as text with '.' for anything not printable.
                Assert.Equal("00000000  1B 1B 73 70 65 63 69 61 6C 0D 0A 1B 41 1B 48 31  ..special...A.H1", dump[0]);
                // The last line starts at 0x30 = 48 and holds bytes 48 to 54, seven in all. The
                // nine missing bytes take three characters each, plus two spaces, so the text
                // column lines up with that of full lines (20 + 27 + 2 = 47 + 2).
                Assert.Equal("00000030  1B 65 78 69 74 0D 0A" + new string(' ', 9 * 3 + 2) + ".exit..", dump[3]);
            }
        }

        [Fact]
        public void FileSplitByStringWithAndWithoutSkipAndByRange()
        {
            // Three labels, each starting with the marker "<L>".
            string file = NewFile("labels.prn", "<L>one<L>two<L>three"), folder = Ui.NewFolder();
            using (FormMain form = Ui.NewForm("FILE", Path.GetTempFileName())) {
                PageInternalTool page = Tab(form, "tabPage_FileSplit");
                Ui.Get<TextBox>(page, "textBox_FileSplit_SaveFile_SavePath").Text = folder;
                // Splitting before any source file is chosen stops with "No file is selected.".
                Assert.Equal("No file is selected.", Ui.Run(page, "button_FileSplit_Split").Message);
                Ui.ChooseFile(page, "button_FileSplit_Select", file);

                Ui.Get<TextBox>(page, "textBox_FileSplit_SplitString").Text = "<L>";
                Ui.Click(page, "button_FileSplit_Split");
                // Splitting at "<L>" keeps the marker at the start of each piece; the pieces are
                // named after the source with _1, _2 and _3.
                Assert.Equal(new[] { "<L>one", "<L>two", "<L>three" }, new[] { 1, 2, 3 }.Select(i => File.ReadAllText(Path.Combine(folder, "labels_" + i + ".prn"))));
                Ui.Get<CheckBox>(page, "checkBox_FileSplit_SplitString_Skip").Checked = true;
                // The menu item splits again into the same names and overwrites the first results;
                // with Skip on, the marker is dropped.
                Ui.Click(page, "splitToolStripMenuItem");
                Assert.Equal(new[] { "one", "two", "three" }, new[] { 1, 2, 3 }.Select(i => File.ReadAllText(Path.Combine(folder, "labels_" + i + ".prn"))));
                // The log lists each written file with its size; "three" is 5 B.
                Assert.Contains(Path.Combine(folder, "labels_3.prn") + " (5 B)", Ui.Get<RichTextBox>(page, "richTextBox_FileSplit").Lines);

                Ui.Get<RadioButton>(page, "radioButton_FileSplit_FunctionFileRange").Checked = true;
                Ui.Get<NumericUpDown>(page, "numericUpDown_FileSplit_FileRange_StartPosition").Value = 3;
                Ui.Get<NumericUpDown>(page, "numericUpDown_FileSplit_FileRange_EndPosition").Value = 6;
                Ui.Click(page, "button_FileSplit_Split");
                // In range mode the start is inclusive and the end exclusive: bytes 3, 4 and 5 of
                // "<L>one..." are "one", and the file name carries both positions in hex.
                Assert.Equal("one", File.ReadAllText(Path.Combine(folder, "labels_0x3_0x6.prn")));

                // A source deleted after it was chosen is reported as missing when the split runs.
                File.Delete(file);
                Assert.Equal("The file \"" + file + "\" does not exist.", Ui.Run(page, "button_FileSplit_Split").Message);
            }
        }

        // Erase takes whole blocks; a block size of 0, one click below the EEPROM's 1, leaves the range.
        [Fact]
        public void EraseRoundsTheRangeDownToWholeBlocksUnlessTheBlockIsZero()
        {
            using (FormMain form = Ui.NewForm("FILE", Path.GetTempFileName())) {
                PageInternalTool page = Tab(form, "tabPage_Storage");
                NumericUpDown start = Ui.Get<NumericUpDown>(page, "numericUpDown_Storage_StartAddress");
                NumericUpDown size = Ui.Get<NumericUpDown>(page, "numericUpDown_Storage_Size");
                ComboBox function = Ui.Get<ComboBox>(page, "comboBox_Storage_Function");
                start.Value = 0x30000;
                size.Value = 0x50000;
                function.SelectedIndex = 2;
                // With the first type, 0x30000 and 0x50000 both drop to the nearest multiple of
                // 0x20000 below them: 0x20000 and 0x40000.
                Assert.Equal(new decimal[] { 0x20000, 0x40000 }, new[] { start.Value, size.Value });

                Ui.Get<ComboBox>(page, "comboBox_Storage_Type").SelectedIndex = 1;
                Ui.Get<NumericUpDown>(page, "numericUpDown_Storage_BlockSize").DownButton();
                // Passing through function 0 makes the later assignment of 2 a real change;
                // assigning the index a ComboBox already has raises no SelectedIndexChanged.
                function.SelectedIndex = 0;
                start.Value = 5;
                size.Value = 7;
                function.SelectedIndex = 2;
                // With a block size of 0, start and size stay as they were typed.
                Assert.Equal(new[] { 5m, 7m }, new[] { start.Value, size.Value });
            }
        }

        [Fact]
        public void RestoreToDefaultReloadsEveryTabAndRestoreDisplayOnlyTheShownOne()
        {
            using (FormMain form = Ui.NewForm("FILE", Path.GetTempFileName())) {
                PageInternalTool page = Tab(form, "tabPage_HardwareInfo");
                TextBox product = Ui.Get<TextBox>(page, "textBox_HardwareInfo_ProductSerialNumber");
                // The SNMP box can be set while the Hardware Info tab is shown.
                TextBox contact = Ui.Get<TextBox>(page, "textBox_SNMP_Contact");
                product.Text = "99999999999";
                contact.Text = "someone";
                page = Tab(form, "tabPage_SNMP");
                // Restore display resets only the shown SNMP tab: the contact clears, and the
                // product serial keeps its edit.
                Ui.Click(page, "restoreDisplayToDefaultToolStripMenuItem");
                Assert.Equal("", contact.Text);
                Assert.Equal("99999999999", product.Text);
                contact.Text = "someone";
                // Restore to default resets every tab, putting the serial back to "00000000001".
                Ui.Click(page, "restoreToDefaultToolStripMenuItem");
                Assert.Equal("", contact.Text);
                Assert.Equal("00000000001", product.Text);
            }
        }

        [Fact]
        public void EveryTabsSettingsSurviveARestart()
        {
            // The job file is ten bytes, so the range positions 2 and 9 lie inside it.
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
                Ui.ChooseFile(page, "button_EEPROM_Add", dat);
                // The EEPROM list item is added and checked first; both its path and its check
                // must come back.
                Ui.Get<ListView>(page, "listView_EEPROM").Items[0].Checked = true;
                // Each control is set by its type: radio buttons and check boxes take a bool,
                // combo boxes an index, numeric boxes a decimal, and all others, the MAC control
                // included, their Text.
                foreach (object[] v in values) {
                    Control c = Ui.Get<Control>(page, (string)v[0]);
                    if (c is RadioButton) ((RadioButton)c).Checked = (bool)v[1];
                    else if (c is CheckBox) ((CheckBox)c).Checked = (bool)v[1];
                    else if (c is ComboBox) ((ComboBox)c).SelectedIndex = (int)v[1];
                    else if (c is NumericUpDown) ((NumericUpDown)c).Value = (decimal)v[1];
                    else c.Text = (string)v[1];
                }
                // Analyze and File Split each get the file through their own Select button; after
                // the restart the test checks each path in its own place.
                Ui.ChooseFile(Tab(form, "tabPage_Analyze"), "button_Analyze_Select", file);
                Ui.ChooseFile(Tab(form, "tabPage_FileSplit"), "button_FileSplit_Select", file);
                form.Close();
            }
            // The settings are read back by a second form, which is opened only after the first
            // one is closed.
            using (FormMain form = Ui.NewForm("FILE", Path.GetTempFileName(), false)) {
                PageInternalTool page = Tab(form, "tabPage_EEPROM");
                // Single() also fails if the list comes back with more or fewer than one item.
                ListViewItem item = Ui.Get<ListView>(page, "listView_EEPROM").Items.Cast<ListViewItem>().Single();
                Assert.True(dat == item.ToolTipText && item.Checked);
                foreach (object[] v in values) {
                    Control c = Ui.Get<Control>(page, (string)v[0]);
                    // The one cast to object on the decimal branch gives the whole conditional
                    // chain the type object, so bool, int and decimal values box with their own
                    // types.
                    object now = c is RadioButton ? ((RadioButton)c).Checked : c is CheckBox ? ((CheckBox)c).Checked
                               : c is ComboBox ? ((ComboBox)c).SelectedIndex : c is NumericUpDown ? (object)((NumericUpDown)c).Value : c.Text;
                    // Equals also compares the boxed types, which is why the table holds 16m, 2m
                    // and 9m: a boxed int 16 never equals a boxed decimal 16.
                    Assert.True(v[1].Equals(now), v[0] + ": " + now);
                }
                // After the restart, the File Split log box shows the chosen file's path.
                Assert.Equal(file, Ui.Get<RichTextBox>(page, "richTextBox_FileSplit").Text);
                // The Analyze path is checked in the form's saved settings rather than on the
                // page.
                Assert.Equal(file, form.setting.AppInfo.InternalTool_Analyze_FilePath);
            }
        }
    }
}
