/*
 * Drives the Command and Image Compare tabs of PageTest inside a FormMain and checks the results:
 * the rows of listView_Command, what a send leaves at the printer or in an output file, the saved
 * pictures, the comparison groups, and the settings kept across a restart. Small helpers write
 * input files, switch to the Command tab, and read each row's tool tip and check mark. The tool
 * tip holds the file's full path, and the check mark decides whether the file is sent. Each test
 * builds its own form and folders. The only state carried between forms is what one form keeps
 * after it closes, which the restart test reads back in a second form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Common_Method;
using Printer_Utility;
using Xunit;

namespace Printer_Utility.Tests
{
    public class TestPageTests
    {
        // Files of the given sizes (text, no commands) in a new folder.
        static string[] Files(params int[] sizes)
        {
            string dir = Ui.NewFolder();
            // File i holds size copies of the letter 'A'+i and is named label(i+1).prn, so three
            // files give label1 to label3 filled with A, B and C. Distinct names and letters let
            // order and content checks tell the files apart. The label1 and label2 stems also
            // start the saved picture names.
            return sizes.Select((size, i) => {
                string path = Path.Combine(dir, "label" + (i + 1) + ".prn");
                File.WriteAllText(path, new string((char)('A' + i), size));
                return path;
            }).ToArray();
        }

        static PageTest CommandTab(FormMain form)
        {
            PageTest page = Ui.Page<PageTest>(form);
            // The Command tab is index 0 of tabControl_Test; the image compare tests select index
            // 1 instead.
            Ui.Get<TabControl>(page, "tabControl_Test").SelectedIndex = 0;
            Ui.Pump();
            return page;
        }

        static ListView List(PageTest page)
        {
            return Ui.Get<ListView>(page, "listView_Command");
        }

        static string[] Rows(PageTest page)
        {
            // Rows are compared by tool tip because it holds the full file path that the test
            // created.
            return List(page).Items.Cast<ListViewItem>().Select(i => i.ToolTipText).ToArray();
        }

        static bool[] Checks(PageTest page)
        {
            return List(page).Items.Cast<ListViewItem>().Select(i => i.Checked).ToArray();
        }

        static void DropFiles(PageTest page, params string[] files)
        {
            // Dropping paths as FileDrop data appends one row per path in the given order, as
            // DragAndDropAddsFilesAndMovesRows asserts.
            Ui.Drop(List(page), new DataObject(DataFormats.FileDrop, files), Point.Empty);
        }

        // The Command tab with the files checked and their pictures to be saved under save.
        static PageTest PicturesOf(FormMain form, string save, params string[] files)
        {
            PageTest page = CommandTab(form);
            DropFiles(page, files);
            // Every row is checked here because dropped rows start unchecked, as
            // SelectRejectInvertHeaderAndClear shows.
            Ui.Click(page, "selectAllToolStripMenuItem");
            Ui.Get<CheckBox>(page, "checkBox_Command_GetSavePicture").Checked = true;
            Ui.Get<TextBox>(page, "textBox_Command_SavePath").Text = save;
            return page;
        }

        [Fact]
        public void AddTakesSeveralFilesFromTheDialog()
        {
            string[] files = Files(10, 20, 30);
            using (FormMain form = Ui.NewForm("LAN", "127.0.0.1:9100")) {
                PageTest page = CommandTab(form);
                // Several files arrive as one string of quoted paths joined by spaces, and the
                // rows must keep that order.
                Ui.ChooseFile(page, "button_Command_Add", String.Join(" ", files.Select(f => "\"" + f + "\"")));
                Assert.Equal(files, Rows(page));
                // Sub-item 3 of row 1 shows that file's size: 20 letters of 'B' written as 20
                // bytes, shown as "20 B".
                Assert.Equal("20 B", List(page).Items[1].SubItems[3].Text);
            }
        }

        [Fact]
        public void DeleteByButtonMenuAndKey()
        {
            string[] files = Files(1, 2, 3, 4);
            using (FormMain form = Ui.NewForm("LAN", "127.0.0.1:9100")) {
                PageTest page = CommandTab(form);
                ListView lv = List(page);
                DropFiles(page, files);
                // Rows start as files 0 to 3. Deleting row 0 by button leaves 1,2,3. Deleting row
                // 1 (file 2) from the menu leaves 1,3. Deleting row 0 (file 1) by key leaves only
                // files[3].
                lv.Items[0].Selected = true;
                Ui.Click(page, "button_Command_Delete");
                lv.Items[1].Selected = true;
                Ui.Click(page, "deleteToolStripMenuItem");
                lv.Items[0].Selected = true;
                // The Delete key goes in as a window message built with Message.Create and handed
                // to PreProcessMessage, the third way of deleting.
                Message key = Message.Create(lv.Handle, 0x100, (IntPtr)Keys.Delete, IntPtr.Zero);
                lv.PreProcessMessage(ref key);
                Assert.Equal(new[] { files[3] }, Rows(page));
            }
        }

        [Fact]
        public void SelectRejectInvertHeaderAndClear()
        {
            using (FormMain form = Ui.NewForm("LAN", "127.0.0.1:9100")) {
                PageTest page = CommandTab(form);
                ListView lv = List(page);
                DropFiles(page, Files(1, 2, 3));
                Assert.Equal(new[] { false, false, false }, Checks(page));
                Ui.Click(page, "selectAllToolStripMenuItem");
                Assert.Equal(new[] { true, true, true }, Checks(page));
                Ui.Click(page, "rejectAllToolStripMenuItem");
                // After reject all, only row 1 is checked, so inverting gives true, false, true.
                lv.Items[1].Checked = true;
                Ui.Click(page, "invertAllToolStripMenuItem");
                Assert.Equal(new[] { true, false, true }, Checks(page));
                // A click on column 0's header flips all check marks together: from the mixed
                // state the first click checks every row, and the second clears them all.
                Ui.Call(lv, "OnColumnClick", new ColumnClickEventArgs(0));
                Assert.Equal(new[] { true, true, true }, Checks(page));
                Ui.Call(lv, "OnColumnClick", new ColumnClickEventArgs(0));
                Assert.Equal(new[] { false, false, false }, Checks(page));
                Ui.Click(page, "clearToolStripMenuItem");
                Assert.Empty(Rows(page));
            }
        }

        [Fact]
        public void DragAndDropAddsFilesAndMovesRows()
        {
            string[] files = Files(1, 2, 3, 4);
            using (FormMain form = Ui.NewForm("LAN", "127.0.0.1:9100")) {
                PageTest page = CommandTab(form);
                ListView lv = List(page);
                DropFiles(page, files);
                Assert.Equal(files, Rows(page));

                // Row 0 dragged onto row 2 lands after it.
                lv.Items[0].Selected = true;
                // Unlike DropFiles, this data carries a ListView under its type name instead of
                // file paths. That is why the drop reorders the four rows rather than adding new
                // ones.
                ListView dragged = new ListView();
                dragged.Items.Add((ListViewItem)lv.Items[0].Clone());
                // The drop point is 30 pixels into row 2 and halfway down its height, in screen
                // coordinates. Dropping there puts row 0 after row 2, giving files 1, 2, 0, 3.
                Rectangle target = lv.Items[2].Bounds;
                Ui.Drop(lv, new DataObject(typeof(ListView).ToString(), dragged),
                     lv.PointToScreen(new Point(target.X + 30, target.Y + target.Height / 2)));
                Assert.Equal(new[] { files[1], files[2], files[0], files[3] }, Rows(page));
            }
        }

        [Fact]
        public void ExportThenImportTheList()
        {
            string[] files = Files(1, 2);
            string list = Path.Combine(Ui.NewFolder(), "list.txt");
            using (FormMain form = Ui.NewForm("LAN", "127.0.0.1:9100")) {
                PageTest page = CommandTab(form);
                DropFiles(page, files);
                // Export writes one path per line in list order, so the file equals the array of
                // paths.
                Ui.ChooseFile(page, "button_Command_Export", list);
                Assert.Equal(files, File.ReadAllLines(list));

                Ui.Click(page, "clearToolStripMenuItem");
                // Imported rows come in checked, even though the exported rows were unchecked.
                Ui.ChooseFile(page, "button_Command_Import", list);
                Assert.Equal(files, Rows(page));
                Assert.Equal(new[] { true, true }, Checks(page));
            }
        }

        [Fact]
        public void SendGivesThePrinterEveryFileOfEveryRound()
        {
            // Two files of 9000 and 5000 bytes sent over 2 rounds make 4 file sends.
            string[] files = Files(9000, 5000);
            using (StandIn printer = new StandIn())
            using (FormMain form = Ui.NewForm("LAN", "127.0.0.1:" + printer.Port)) {
                PageTest page = CommandTab(form);
                DropFiles(page, files);
                Ui.Click(page, "selectAllToolStripMenuItem");
                Ui.Get<NumericUpDown>(page, "numericUpDown_Command_Blocksize").Value = 4;
                Ui.Get<NumericUpDown>(page, "numericUpDown_Command_SleepTime_Blocksize").Value = 1;
                Ui.Get<CheckBox>(page, "checkBox_Command_OpenCloseFile").Checked = true;
                // The send-file and round sleeps are entered in seconds and logged in
                // milliseconds: 0.1 becomes "Sleep(100 ms)" and 0.2 becomes "Sleep(200 ms)".
                Ui.Get<NumericUpDown>(page, "numericUpDown_Command_SleepTime_SendFile").Value = 0.1m;
                Ui.Get<NumericUpDown>(page, "numericUpDown_Command_RoundTimes").Value = 2;
                Ui.Get<NumericUpDown>(page, "numericUpDown_Command_SleepTime_RoundTime").Value = 0.2m;

                Ui.Outcome run = Ui.Run(page, "button_Command_Send");
                Ui.AssertOk(run);
                // 2 files times 2 rounds give 4 "Send File End" lines and 4 sleeps after a file,
                // but only 2 sleeps after a round.
                Assert.Equal(4, run.Lines.Count(l => l.EndsWith("Send File End")));
                Assert.Equal(4, run.Lines.Count(l => l == "Sleep(100 ms) after each send file"));
                Assert.Equal(2, run.Lines.Count(l => l == "Sleep(200 ms) after each round"));
                // The port is closed after each file, so each file is one label.
                Assert.True(printer.Printed("label #4:"), printer.Output);
                // Labels arrive in send order, so round 1's 9000 and 5000 bytes repeat in round 2
                // as labels 3 and 4.
                int[] sizes = { 9000, 5000, 9000, 5000 };
                for (int i = 0; i < 4; i++)
                    Assert.Contains("label #" + (i + 1) + ": " + sizes[i] + " bytes", printer.Output);
            }
        }

        // FILE cannot be read, so there is nothing to drop before a file.
        [Fact]
        public void SendOverFileWritesTheCheckedFilesInListOrder()
        {
            string[] files = Files(300, 20, 50);
            string output = Path.Combine(Ui.NewFolder(), "out.prn");
            using (FormMain form = Ui.NewForm("FILE", output)) {
                PageTest page = CommandTab(form);
                DropFiles(page, files);
                // Only rows 0 and 2 are checked, so the output is file 0's 300 A's followed by
                // file 2's 50 C's, and unchecked row 1 is skipped.
                List(page).Items[0].Checked = true;
                List(page).Items[2].Checked = true;
                Ui.AssertOk(Ui.Run(page, "button_Command_Send"));
            }
            // The output file is read only after the using block has disposed the form.
            Assert.Equal(File.ReadAllText(files[0]) + File.ReadAllText(files[2]), File.ReadAllText(output));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void SavedPicturesOverUsbArePngPerRound(bool openClosePerFile)
        {
            string[] files = Files(100, 40);
            string save = Ui.NewFolder();
            using (StandIn printer = InternalToolUsbTests.UsbPrinter()) {
                using (FormMain form = Ui.NewForm("USB", null)) {
                    PageTest page = PicturesOf(form, save, files);
                    Ui.Get<NumericUpDown>(page, "numericUpDown_Command_RoundTimes").Value = 2;
                    // Both settings of closing the port after each file must give the same
                    // pictures, so the theory runs once for each.
                    Ui.Get<CheckBox>(page, "checkBox_Command_OpenCloseFile").Checked = openClosePerFile;

                    Ui.AssertOk(Ui.Run(page, "button_Command_Send"));
                }
            }
            // One picture per label, in rows of 16 bytes: 100 bytes give 7 rows, 40 give 3.
            foreach (string round in new[] { "00000001", "00000002" }) {
                using (Bitmap first = new Bitmap(Path.Combine(save, round, "label1_00000000.png")))
                using (Bitmap second = new Bitmap(Path.Combine(save, round, "label2_00000000.png"))) {
                    Assert.Equal(PixelFormat.Format1bppIndexed, first.PixelFormat);
                    Assert.Equal(new Size(128, 7), first.Size);
                    Assert.Equal(new Size(128, 3), second.Size);
                }
            }
        }

        // A printer in error never reports "00,00,00", so the wait for its pictures ends by Cancel.
        [Fact]
        public void CancelEndsTheWaitForPicturesOfAPrinterInError()
        {
            string file = Path.Combine(Ui.NewFolder(), "bad.prn");
            // The escape pair is followed by a command name the printer rejects, which the
            // "unknown command" check below confirms.
            File.WriteAllText(file, "\u001B\u001Bnosuchcommand\r\n");
            using (StandIn printer = InternalToolUsbTests.UsbPrinter())
            using (FormMain form = Ui.NewForm("USB", null)) {
                PageTest page = PicturesOf(form, Ui.NewFolder(), file);
                bool cancelled = false;
                Ui.Answer(() => Ui.Click(page, "button_Command_Send"), f => {
                    // Inside the open dialog f, the test first waits for more than three
                    // taskstatus requests, so the picture wait is under way, then presses Cancel
                    // and waits for f to hide.
                    Ui.WaitFor(() => printer.Output.Split('\n').Count(l => l.EndsWith("taskstatus")) > 3, 20);
                    Ui.Get<Button>(f, "button_Cancel").PerformClick();
                    cancelled = Ui.WaitFor(() => !f.Visible, 10);
                    // If Cancel did not hide the dialog, disposing the printer makes the pending
                    // read fail. The test then waits for the button to read Close and closes f, so
                    // the test ends with cancelled false instead of hanging.
                    if (!cancelled) {
                        printer.Dispose();   // the read then fails and the form can close
                        Ui.WaitFor(() => Ui.Get<Button>(f, "button_Cancel").Text == "Close", 20);
                        f.Close();
                    }
                });
                Assert.True(cancelled);
                Assert.True(printer.Printed("unknown command"), printer.Output);
            }
        }

        [Fact]
        public void SavedPicturesAreRefusedOffUsb()
        {
            using (FormMain form = Ui.NewForm("LAN", "127.0.0.1:9100")) {
                PageTest page = PicturesOf(form, Ui.NewFolder(), Files(10));
                // Saving pictures is refused on a LAN port; the send returns the
                // MSG_SAVE_PICTURE_MODE text.
                Assert.Equal(GetResourceString.GetString("MSG_SAVE_PICTURE_MODE"), Ui.Run(page, "button_Command_Send").Message);
            }
        }

        static void SaveBitmap(string path, params Point[] dots)
        {
            // Parent folders are created first so that paths under "sub" can be saved.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (Bitmap b = new Bitmap(8, 8)) {
                // Clearing to white makes every pixel that is not dotted white, so the images
                // differ only at their black dots.
                using (Graphics g = Graphics.FromImage(b)) g.Clear(Color.White);
                foreach (Point p in dots) b.SetPixel(p.X, p.Y, Color.Black);
                b.Save(path, ImageFormat.Png);
            }
        }

        [Fact]
        public void ImageCompareSortsSameAndDifferent()
        {
            string contrast = Ui.NewFolder(), comparison = Ui.NewFolder(), result = Ui.NewFolder();
            // same.png is identical in both folders. sub/diff.png has its dot at (2,2) in contrast
            // and at (3,3) in comparison. note.txt exists only in contrast and is no picture.
            SaveBitmap(Path.Combine(contrast, "same.png"), new Point(1, 1));
            SaveBitmap(Path.Combine(comparison, "same.png"), new Point(1, 1));
            SaveBitmap(Path.Combine(contrast, "sub", "diff.png"), new Point(2, 2));
            SaveBitmap(Path.Combine(comparison, "sub", "diff.png"), new Point(3, 3));
            File.WriteAllText(Path.Combine(contrast, "note.txt"), "not a picture");
            using (FormMain form = Ui.NewForm("LAN", "127.0.0.1:9100")) {
                PageTest page = Ui.Page<PageTest>(form);
                Ui.Get<TabControl>(page, "tabControl_Test").SelectedIndex = 1;
                Ui.Get<TextBox>(page, "textBox_ImageCompare_Contrast").Text = contrast;
                Ui.Get<TextBox>(page, "textBox_ImageCompare_Comparison").Text = comparison;
                Ui.Get<TextBox>(page, "textBox_ImageCompare_Result").Text = result;

                Ui.AssertOk(Ui.Run(page, "button_ImageCompare_Compare"));
                // Rows are keyed by tool tip and mapped to their group name, so each file's
                // outcome can be looked up by path.
                Dictionary<string, string> rows = Ui.Get<ListView>(page, "listView_ImageCompare").Items.Cast<ListViewItem>()
                                                    .ToDictionary(i => i.ToolTipText, i => i.Group.Name);
                // Matching pictures are placed under "The Same" and differing ones under
                // "Difference", both keeping their subfolder. The failed row keeps the source path
                // in contrast.
                Assert.Equal("GROUP_COMPARE_SAME", rows[Path.Combine(result, "The Same", "same.png")]);
                Assert.Equal("GROUP_COMPARE_DIFFERENT", rows[Path.Combine(result, "Difference", "sub", "diff.png")]);
                Assert.Equal("GROUP_COMPARE_FAILED", rows[Path.Combine(contrast, "note.txt")]);
                using (Bitmap diff = new Bitmap(Path.Combine(result, "Difference", "sub", "diff.png"))) {
                    // In the difference picture, the contrast's own dot at (2,2) is red and the
                    // comparison's dot at (3,3) is green.
                    Assert.Equal(Color.Red.ToArgb(), diff.GetPixel(2, 2).ToArgb());
                    Assert.Equal(Color.Green.ToArgb(), diff.GetPixel(3, 3).ToArgb());
                }
            }
        }

        [Fact]
        public void ImageCompareRefusesEqualFolders()
        {
            using (FormMain form = Ui.NewForm("LAN", "127.0.0.1:9100")) {
                PageTest page = Ui.Page<PageTest>(form);
                Ui.Get<TabControl>(page, "tabControl_Test").SelectedIndex = 1;
                string dir = Ui.NewFolder();
                Ui.Get<TextBox>(page, "textBox_ImageCompare_Contrast").Text = dir;
                Ui.Get<TextBox>(page, "textBox_ImageCompare_Comparison").Text = Ui.NewFolder();
                // Contrast and result are the same folder, so the compare is refused even though
                // comparison differs.
                Ui.Get<TextBox>(page, "textBox_ImageCompare_Result").Text = dir;
                Assert.Equal(GetResourceString.GetString("MSG_THREE_DIRECTORY_CANNOT_THE_SAME"), Ui.Run(page, "button_ImageCompare_Compare").Message);
            }
        }

        [Fact]
        public void BothTabsKeepTheirSettingsOverARestart()
        {
            string[] files = Files(1, 2);
            string[] folders = { Ui.NewFolder(), Ui.NewFolder(), Ui.NewFolder(), Ui.NewFolder() };
            // The first form is closed rather than disposed by a using block. The second form,
            // opened with false as a third argument, must show every value set here.
            FormMain form = Ui.NewForm("LAN", "127.0.0.1:9100");
            PageTest page = CommandTab(form);
            DropFiles(page, files);
            List(page).Items[1].Checked = true;
            Ui.Get<NumericUpDown>(page, "numericUpDown_Command_Blocksize").Value = 8;
            Ui.Get<NumericUpDown>(page, "numericUpDown_Command_SleepTime_Blocksize").Value = 5;
            Ui.Get<NumericUpDown>(page, "numericUpDown_Command_SleepTime_SendFile").Value = 1.5m;
            Ui.Get<NumericUpDown>(page, "numericUpDown_Command_RoundTimes").Value = 3;
            NumericUpDown roundSleep = Ui.Get<NumericUpDown>(page, "numericUpDown_Command_SleepTime_RoundTime");
            roundSleep.Value = 2.5m;
            // Emptied in its edit field and left, the box shows its value again.
            roundSleep.Controls.OfType<TextBox>().First().Text = "";
            Ui.Call(roundSleep, "OnLeave", EventArgs.Empty);
            Assert.Equal(2.5m, roundSleep.Value);
            // The restored text is "2.5", not an empty field, so the emptied edit does not reach
            // the saved value.
            Assert.Equal("2.5", roundSleep.Text);
            Ui.Get<CheckBox>(page, "checkBox_Command_OpenCloseFile").Checked = true;
            Ui.Get<CheckBox>(page, "checkBox_Command_GetSavePicture").Checked = true;
            Ui.Get<TextBox>(page, "textBox_Command_SavePath").Text = folders[0];
            Ui.Get<TextBox>(page, "textBox_ImageCompare_Contrast").Text = folders[1];
            Ui.Get<TextBox>(page, "textBox_ImageCompare_Comparison").Text = folders[2];
            Ui.Get<TextBox>(page, "textBox_ImageCompare_Result").Text = folders[3];
            form.Close();

            using (form = Ui.NewForm("LAN", "127.0.0.1:9100", false)) {
                page = CommandTab(form);
                Assert.Equal(files, Rows(page));
                // Rows and their check marks come back as left: both files, with only row 1
                // checked.
                Assert.Equal(new[] { false, true }, Checks(page));
                Assert.Equal(8, Ui.Get<NumericUpDown>(page, "numericUpDown_Command_Blocksize").Value);
                Assert.Equal(5, Ui.Get<NumericUpDown>(page, "numericUpDown_Command_SleepTime_Blocksize").Value);
                Assert.Equal(1.5m, Ui.Get<NumericUpDown>(page, "numericUpDown_Command_SleepTime_SendFile").Value);
                Assert.Equal(3, Ui.Get<NumericUpDown>(page, "numericUpDown_Command_RoundTimes").Value);
                Assert.Equal(2.5m, Ui.Get<NumericUpDown>(page, "numericUpDown_Command_SleepTime_RoundTime").Value);
                Assert.True(Ui.Get<CheckBox>(page, "checkBox_Command_OpenCloseFile").Checked);
                Assert.True(Ui.Get<CheckBox>(page, "checkBox_Command_GetSavePicture").Checked);
                Assert.Equal(folders, new[] { "textBox_Command_SavePath", "textBox_ImageCompare_Contrast", "textBox_ImageCompare_Comparison", "textBox_ImageCompare_Result" }
                                        .Select(n => Ui.Get<TextBox>(page, n).Text));
            }
        }
    }
}
