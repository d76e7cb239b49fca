/*
 * Tests for the Internal Tool jobs that run over USB, each against a StandIn reached through a
 * fresh USB device folder. UsbPrinter has to run before Ui.NewForm, so that the form is built once
 * the device file exists. The helpers select radio buttons, combo items and paths by control name
 * and click through Ui.Run. Saved then collects and deletes the single .dat file the job wrote.
 * The Storage tests call Initialize first, because every other Storage function depends on the
 * port having become "STORAGE TOOL".
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Common_Method;
using Printer_Utility;
using Xunit;

namespace Printer_Utility.Tests
{
    /// <summary>The Internal Tool jobs that work over USB only: EEPROM read and erase, Storage.</summary>
    public class InternalToolUsbTests
    {
        // A printer stand-in serving a USB device in a fresh device folder.
        internal static StandIn UsbPrinter(string args = "")
        {
            string usb = Ui.NewFolder();
            // This is a process-wide variable, so it keeps the newest folder for every later test
            // in the run until another test sets it again.
            Environment.SetEnvironmentVariable("PRINTER_USB_DIR", usb);
            // FreePort supplies the --usb-port value, and the extra args are appended, for example
            // "--boot" from the StorageInitialize theory.
            StandIn printer = new StandIn("--usb-port " + StandIn.FreePort() + " " + args);
            // Fails the test unless at least one *.usb file shows up in the folder while WaitFor
            // is polling.
            Assert.True(Ui.WaitFor(() => Directory.GetFiles(usb, "*.usb").Length > 0));
            return printer;
        }

        static void Check(PageInternalTool page, string radio)
        {
            Ui.Get<RadioButton>(page, radio).Checked = true;
        }

        // The only file in the folder.
        static byte[] Saved(string folder, string prefix)
        {
            // The glob is prefix + "*.dat", so an empty prefix matches any dump, which works
            // because the folder holds only this test's files.
            string[] files = Directory.GetFiles(folder, prefix + "*.dat");
            // Fails if there is no file or more than one, so every read must be collected here
            // before the next read with an overlapping prefix.
            Assert.Single(files);
            byte[] data = File.ReadAllBytes(files[0]);
            // Deleting the file lets the next Saved call with the same prefix find only the newer
            // dump.
            File.Delete(files[0]);
            return data;
        }

        // Reads a segment into the folder; the file saved, whose name starts with prefix.
        static byte[] ReadEeprom(PageInternalTool page, string radio, string folder, string prefix)
        {
            // The mode radio is set first and the segment radio second, so the segment choice is
            // made inside Getting mode.
            Check(page, "radioButton_Getting");
            Check(page, radio);
            Ui.Get<TextBox>(page, "textBox_EEPROM_SavePath").Text = folder;
            // AssertOk fails the test unless the run reports success.
            Ui.AssertOk(Ui.Run(page, "button_EEPROM_Send"));
            return Saved(folder, prefix);
        }

        [Fact]
        public void EepromSegmentIsReadIntoADatFile()
        {
            string folder = Ui.NewFolder();
            using (StandIn printer = UsbPrinter())
            using (FormMain form = Ui.NewForm("USB", null)) {
                byte[] data = ReadEeprom(InternalToolPageTests.Tab(form, "tabPage_EEPROM"), "radioButton_Getting_EFP", folder, "EEPROM Firmware Parameter Value_T_");
                // The Firmware Parameter segment comes back as exactly 0x1000 = 4096 bytes.
                Assert.Equal(0x1000, data.Length);
                Assert.StartsWith("1,1,0;2,2,90;", Encoding.ASCII.GetString(data));   // parameter records
            }
        }

        [Fact]
        public void EepromEraseFillsItWithFF()
        {
            string folder = Ui.NewFolder();
            using (StandIn printer = UsbPrinter())
            using (FormMain form = Ui.NewForm("USB", null)) {
                PageInternalTool page = InternalToolPageTests.Tab(form, "tabPage_EEPROM");
                Check(page, "radioButton_Setting");
                Check(page, "radioButton_Setting_Erase");
                Ui.AssertOk(Ui.Run(page, "button_EEPROM_Send"));
                // The erase has to cover the whole segment, all 8192 of its 8192 bytes, and the
                // reboot has to follow; printer.Output is the failure message.
                Assert.True(printer.Printed("EEPROM segment 127 written, 8192 of 8192 bytes"), printer.Output);
                Assert.True(printer.Printed("rebooted (reboot 0)"), printer.Output);
                // the reboot writes the factory parameters again; the defaults segment stays erased
                Assert.All(ReadEeprom(page, "radioButton_Getting_ED", folder, ""), b => Assert.Equal(0xFF, b));
            }
        }

        [Fact]
        public void EepromReadAndEraseAreRefusedOverLan()
        {
            // No StandIn is started here, so both refusals have to come from the page itself, each
            // as its own resource message.
            using (FormMain form = Ui.NewForm("LAN", "127.0.0.1:9")) {
                PageInternalTool page = InternalToolPageTests.Tab(form, "tabPage_EEPROM");
                Check(page, "radioButton_Getting");
                Assert.Equal(GetResourceString.GetString("MSG_SAVE_EEPROM"), Ui.Run(page, "button_EEPROM_Send").Message);
                Check(page, "radioButton_Setting");
                Check(page, "radioButton_Setting_Erase");
                Assert.Equal(GetResourceString.GetString("MSG_ERASE_EEPROM"), Ui.Run(page, "button_EEPROM_Send").Message);
            }
        }

        // Storage Initialize; afterwards the port is the StorageTool with the printer's sizes.
        static PageInternalTool Initialize(FormMain form)
        {
            PageInternalTool page = InternalToolPageTests.Tab(form, "tabPage_Storage");
            Ui.AssertOk(Ui.Run(page, "button_Storage_Init"));
            // Initialize is the step that switches the form's port name, and
            // StorageSendAsksForInitializeFirst shows that Send refuses to run without it.
            Assert.Equal("STORAGE TOOL", form.PortName);
            return page;
        }

        [Theory]
        [InlineData("")]
        [InlineData("--boot")]
        public void StorageInitializeRunsTheStorageTool(string mode)
        {
            using (StandIn printer = UsbPrinter(mode))
            using (FormMain form = Ui.NewForm("USB", null)) {
                PageInternalTool page = Initialize(form);
                // The plain start has to log ".abin received", while "--boot" mode has to log
                // "monitor G20000000#" instead; both must end with the StorageTool running.
                Assert.True(printer.Printed(mode == "" ? ".abin received" : "monitor G20000000#"), printer.Output);
                Assert.True(printer.Printed("StorageTool running"), printer.Output);
                Assert.Equal("STORAGE TOOL", Ui.Get<ComboBox>(form, "comboBox_Address").Text);
                // Type 0 reports a total of 0x100000 bytes (1 MiB) in blocks of 0x10000 (64 KiB);
                // the values come from the printer after Initialize.
                Assert.Equal(0x100000, Ui.Get<NumericUpDown>(page, "numericUpDown_Storage_TotalSize").Value);
                Assert.Equal(0x10000, Ui.Get<NumericUpDown>(page, "numericUpDown_Storage_BlockSize").Value);
                // Choosing type index 1 has to reload the sizes: 0x2000 total (8 KiB) and a block
                // size of 1.
                Ui.Get<ComboBox>(page, "comboBox_Storage_Type").SelectedIndex = 1;
                Assert.Equal(0x2000, Ui.Get<NumericUpDown>(page, "numericUpDown_Storage_TotalSize").Value);
                Assert.Equal(1, Ui.Get<NumericUpDown>(page, "numericUpDown_Storage_BlockSize").Value);
            }
        }

        [Fact]
        public void StorageSendAsksForInitializeFirst()
        {
            using (StandIn printer = UsbPrinter())
            using (FormMain form = Ui.NewForm("USB", null)) {
                PageInternalTool page = InternalToolPageTests.Tab(form, "tabPage_Storage");
                // Send before Initialize yields FORMAT_FUNCTION_NEED_INIT formatted with
                // "Initialize", taken from Run's Message.
                Assert.Equal(String.Format(GetResourceString.GetString("FORMAT_FUNCTION_NEED_INIT"), "Initialize"), Ui.Run(page, "button_Storage_Send").Message);
            }
        }

        // Runs one storage function (0 Get, 1 Send, 2 Erase, 3 Get All, 4 Erase All).
        static void Storage(PageInternalTool page, int type, int function, int start = 0, int size = 0, string path = null)
        {
            Ui.Get<ComboBox>(page, "comboBox_Storage_Type").SelectedIndex = type;
            Ui.Get<ComboBox>(page, "comboBox_Storage_Function").SelectedIndex = function;
            // Get All (3) and Erase All (4) cover the whole storage, so the start and size fields
            // are left untouched for them.
            if (function < 3) {
                Ui.Get<NumericUpDown>(page, "numericUpDown_Storage_StartAddress").Value = start;
                Ui.Get<NumericUpDown>(page, "numericUpDown_Storage_Size").Value = size;
            }
            // Only Send reads from a file path; all the other functions save into the folder. A
            // null path becomes an empty Text in WinForms, as with Erase All.
            Ui.Get<TextBox>(page, function == 1 ? "textBox_Storage_Write_FilePath" : "textBox_Storage_Read_SavePath").Text = path;
            Ui.AssertOk(Ui.Run(page, "button_Storage_Send"));
        }

        [Fact]
        public void StorageSendThenGetReadsTheSameBytesThenEraseLeavesFF()
        {
            string folder = Ui.NewFolder(), file = Path.Combine(folder, "data.bin");
            // 0x14000 = 81920 bytes; (byte)(i * 7) wraps modulo 256, so neighbouring bytes differ
            // and any misplaced block would show.
            byte[] data = Enumerable.Range(0, 0x14000).Select(i => (byte)(i * 7)).ToArray();
            File.WriteAllBytes(file, data);
            using (StandIn printer = UsbPrinter())
            using (FormMain form = Ui.NewForm("USB", null)) {
                PageInternalTool page = Initialize(form);
                // Send, type 0 (flash), at start 0x10000; a size of 0 is passed, so the length
                // comes from the file.
                Storage(page, 0, 1, 0x10000, 0, file);
                Assert.True(printer.Printed("flash 0x20000 erased, 65536 bytes"), printer.Output);
                // The file covers 0x10000 to 0x10000 + 0x14000 = 0x24000, so an erase logged at
                // 0x24000 would lie past its end.
                Assert.DoesNotContain("flash 0x24000 erased", printer.Output);   // nothing past the file
                Storage(page, 0, 0, 0x10000, data.Length, folder);
                // The file name encodes the start and size in hex: ST_0x10000_SZ_0x14000.
                Assert.Equal(data, Saved(folder, "Flash_ST_0x10000_SZ_0x14000_T_"));
                // This erases only the first 0x10000 bytes of the range. The last 0x4000 bytes
                // (16384) must still hold the data, as checked below.
                Storage(page, 0, 2, 0x10000, 0x10000, folder);
                Storage(page, 0, 0, 0x10000, data.Length, folder);
                byte[] back = Saved(folder, "Flash_ST_0x10000_SZ_0x14000_T_");
                Assert.All(back.Take(0x10000), b => Assert.Equal(0xFF, b));
                Assert.Equal(data.Skip(0x10000), back.Skip(0x10000));
            }
        }

        [Fact]
        public void StorageGetAllThenEraseAllOfTheEeprom()
        {
            string folder = Ui.NewFolder();
            using (StandIn printer = UsbPrinter())
            using (FormMain form = Ui.NewForm("USB", null)) {
                PageInternalTool page = Initialize(form);
                // Type 1 is the EEPROM. Get All saves the whole 0x2000 bytes from address 0, as
                // the prefix on the next line shows.
                Storage(page, 1, 3, path: folder);
                byte[] all = Saved(folder, "EEPROM_ST_0x0_SZ_0x2000_T_");
                Assert.Equal(0x2000, all.Length);
                Assert.StartsWith("1,1,0;2,2,90;", Encoding.ASCII.GetString(all));
                // Erase All needs no path, so path stays null.
                Storage(page, 1, 4);
                Storage(page, 1, 3, path: folder);
                // The prefix "EEPROM_" finds only the second dump, because Saved already deleted
                // the first one.
                Assert.All(Saved(folder, "EEPROM_"), b => Assert.Equal(0xFF, b));
            }
        }
    }
}
