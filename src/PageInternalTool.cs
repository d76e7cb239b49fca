/*
 * Drives the flash and EEPROM storage controls of an internal tool page: the user picks a storage
 * type, a function (read, write, erase, read all, erase all), a start address and a size, and the
 * handlers keep these inside the storage's bounds and, where needed, on block boundaries. The Init
 * button checks the storage tool bin and then, on a progress form worker, sends it to a USB
 * printer either through the Atmel RAM loader or as a plain firmware download. It then reconnects
 * to the device whose driver path holds SpecialUSBModel and reads the flash and EEPROM sizes into
 * the shared mflashsize, mflashblocksize, meepromsize and meepromblocksize fields. Those fields
 * feed the storage-type handler, which sets the box limits and then reruns the function handler
 * for enabling and alignment. The Send button only works on that reconnected device, builds the
 * file list, and runs CallBack_GetSetStorageData in a progress dialog.
 */
using BarcodePrinter_API;
using BarcodePrinter_API.Comm;
using Common_Method;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace Printer_Utility {
  public partial class PageInternalTool : PageBase {
    /// <summary>
    /// Flash or EEPROM; index 0 selects the flash size fields and index 1 the EEPROM ones in every
    /// switch below.
    /// </summary>
    private ComboBox comboBox_Storage_Type;
    private TextBox textBox_Storage_Read_SavePath;
    private NumericUpDown numericUpDown_Storage_TotalSize;
    private NumericUpDown numericUpDown_Storage_BlockSize;
    /// <summary>
    /// Function index: 0 read a range, 1 write a file, 2 erase a range, 3 read all, 4 erase all.
    /// </summary>
    private ComboBox comboBox_Storage_Function;
    private NumericUpDown numericUpDown_Storage_Size;
    private NumericUpDown numericUpDown_Storage_StartAddress;
    private TextBox textBox_Storage_Write_FilePath;
    private Button button_Storage_Init;
    /// <summary>
    /// Index 1 switches the four size and address boxes to hexadecimal display.
    /// </summary>
    private ComboBox comboBox_Storage_NumberSystem;

    /// <summary>
    /// Returns true only when the given sizes match the cached ones for the type. On any mismatch
    /// it overwrites the cache with the given values and returns false, so false means "the cache
    /// changed". An unknown type shows an error and also returns false without touching the cache.
    /// </summary>
    private bool CheckStorageSize(int storageType, int storageTotalSize, int storageBlockSize) {
      bool ret = true;

      switch (storageType) {
        case 0: //flash
          if (mflashsize != storageTotalSize || !(mflashblocksize == storageBlockSize)) {
            mflashsize = storageTotalSize;
            mflashblocksize = storageBlockSize;
            ret = false;
          }
          break;

        case 1: //eeprom
          if (meepromsize != storageTotalSize || !(meepromblocksize == storageBlockSize)) {
            meepromsize = storageTotalSize;
            meepromblocksize = storageBlockSize;
            ret = false;
          }
          break;

        default:
          MessageBox.Show(GetResourceString.GetString("MSG_NO_THIS_ITEM"),
          GetResourceString.GetString("MSG_ERROR"),
          MessageBoxButtons.OK, MessageBoxIcon.Error);
          ret = false;
          break;
      }

      return ret;
    }

    private void comboBox_Storage_NumberSystem_SelectedIndexChanged(object sender, EventArgs e) {
      // Only the display base changes; the decimal Value held by each box stays the same.
      bool isHex = (1 == comboBox_Storage_NumberSystem.SelectedIndex);
      numericUpDown_Storage_BlockSize.Hexadecimal = isHex;
      numericUpDown_Storage_TotalSize.Hexadecimal = isHex;
      numericUpDown_Storage_StartAddress.Hexadecimal = isHex;
      numericUpDown_Storage_Size.Hexadecimal = isHex;
    }

    private void button_Storage_Read_Click(object sender, EventArgs e) {
      try {
        using (var dialog = new FolderBrowserDialog()) {
          // Opens the picker at the current path; the text box changes only when the user confirms
          // with OK.
          dialog.SelectedPath = textBox_Storage_Read_SavePath.Text;
          dialog.Description = GetResourceString.GetString("MSG_SELECT_FOLDER_SAVE_STORAGE_DATA");
          if (DialogResult.OK == dialog.ShowDialog()) {
            textBox_Storage_Read_SavePath.Text = dialog.SelectedPath;
          }
        }
      } catch (Exception ex) {
        ShowException.Show(this.Name, MethodBase.GetCurrentMethod().Name, ex);
      }
    }

    private void button_Storage_Write_Click(object sender, EventArgs e) {
      try {
        // A null result leaves the current write path untouched.
        string filename = SelectFile(textBox_Storage_Write_FilePath.Text);
        if (filename != null) {
          textBox_Storage_Write_FilePath.Text = filename;
        }
      } catch (Exception ex) {
        ShowException.Show(this.Name, MethodBase.GetCurrentMethod().Name, ex);
      }
    }

    /// <summary>
    /// Loads the cached sizes for the chosen type into the total and block boxes. An unknown index
    /// keeps whatever the boxes already held.
    /// </summary>
    private void comboBox_Storage_Type_SelectedIndexChanged(object sender, EventArgs e) {
      switch (comboBox_Storage_Type.SelectedIndex) {
        case 0: //Flash
          numericUpDown_Storage_TotalSize.Value = mflashsize;
          numericUpDown_Storage_BlockSize.Value = mflashblocksize;
          break;

        case 1: //EEPROM
          numericUpDown_Storage_TotalSize.Value = meepromsize;
          numericUpDown_Storage_BlockSize.Value = meepromblocksize;
          break;

        default:
          MessageBox.Show(GetResourceString.GetString("MSG_NO_THIS_ITEM"),
                              GetResourceString.GetString("MSG_ERROR"),
                              MessageBoxButtons.OK, MessageBoxIcon.Error);
          break;
      }

      // Start address and size are capped at the total size. When a Maximum is set below a box's
      // current Value, the box lowers that Value to the new Maximum.
      numericUpDown_Storage_StartAddress.Maximum = numericUpDown_Storage_TotalSize.Value;
      numericUpDown_Storage_StartAddress.Value = 0;
      numericUpDown_Storage_Size.Maximum = numericUpDown_Storage_TotalSize.Value;

      // Reruns the function logic so the lock for read-all and erase-all and the block alignment
      // use the new total and block sizes.
      comboBox_Storage_Function_SelectedIndexChanged(null, null);
    }

    private void comboBox_Storage_Function_SelectedIndexChanged(object sender, EventArgs e) {

      // Each call first restores the enabled and visible state, so the cases below only need to
      // switch things off.
      numericUpDown_Storage_StartAddress.Enabled = true;
      numericUpDown_Storage_Size.Enabled = true;
      numericUpDown_Storage_Size.Visible = true;

      switch (comboBox_Storage_Function.SelectedIndex) {
        case 0: //Get Storage Data
          break;

        case 1: //Send Data to Printer
          // The size box is hidden for writes, because the amount written comes from the file
          // length checked in button_Storage_Send_Click.
          numericUpDown_Storage_Size.Visible = false;
          break;

        case 2: //Erase
          break;

        case 3: //Get All Storage Data
        case 4: //Erase All Storage Data
          // Whole-storage functions force the range to start 0 and size Maximum, which equals the
          // total size set by the type handler.
          numericUpDown_Storage_StartAddress.Enabled = false;
          numericUpDown_Storage_Size.Enabled = false;
          numericUpDown_Storage_StartAddress.Value = 0;
          numericUpDown_Storage_Size.Value = numericUpDown_Storage_Size.Maximum;
          break;

        default:
          // Setting SelectedIndex raises this handler again with index 0, so an out-of-range index
          // falls back to a plain read.
          comboBox_Storage_Function.SelectedIndex = 0;
          break;
      }

      // Applies the alignment rules to the current values, because they may have been set in code
      // without the boxes ever losing focus.
      numericUpDown_Storage_StartAddress_Leave(null, null);
      numericUpDown_Storage_Size_Leave(null, null);
    }

    /// <summary>
    /// Erase, and writes to flash, need a block-aligned start, so the value is rounded down to a
    /// block multiple. For example, with block 0x1000, 0x1234 becomes 0x1000. A block size of 0
    /// (the box's down button reaches it) is taken as 1, which leaves the value as it is.
    /// </summary>
    private void numericUpDown_Storage_StartAddress_Leave(object sender, EventArgs e) {
      if (2 == comboBox_Storage_Function.SelectedIndex) {
        decimal block = Math.Max(1, numericUpDown_Storage_BlockSize.Value);
        numericUpDown_Storage_StartAddress.Value = Math.Truncate(numericUpDown_Storage_StartAddress.Value / block) * block;
      } else if ((1 == comboBox_Storage_Function.SelectedIndex) &&
                  (comboBox_Storage_Type.SelectedIndex == 0)) {
        decimal block = Math.Max(1, numericUpDown_Storage_BlockSize.Value);
        numericUpDown_Storage_StartAddress.Value = Math.Truncate(numericUpDown_Storage_StartAddress.Value / block) * block;
      }
    }

    /// <summary>
    /// Only erase rounds the size down to whole blocks, and reads and writes keep the exact size.
    /// For example, with block 0x1000 a size of 0x2800 becomes 0x2000, and any size below one block
    /// becomes 0.
    /// </summary>
    private void numericUpDown_Storage_Size_Leave(object sender, EventArgs e) {
      if (2 == comboBox_Storage_Function.SelectedIndex) {
        decimal block = Math.Max(1, numericUpDown_Storage_BlockSize.Value);
        numericUpDown_Storage_Size.Value = Math.Truncate(numericUpDown_Storage_Size.Value / block) * block;
      }
    }

    private void button_Storage_Init_Click(object sender, EventArgs e) {
      XML xml = setting.AppInfo;

      // The init sequence needs USB, so it stops with a warning on any other port.
      if (parentForm.CurrentPortName != "USB") {
          MessageBox.Show(GetResourceString.GetString("MSG_ONLY_SUPPORT_USB_INTERFACE"), FormMain.appTitle,
                          MessageBoxButtons.OK, MessageBoxIcon.Warning);
          return;
      }

      // When no Atmel system bin folder is configured, the user is asked for one before the tool
      // file path is built from it.
      if (String.Empty == xml.Download_Firmware_AtmelSystemBinPath) {
        this.AtmelSystemBinFolderSelect(this);
      }

      string[] filenamelist = new string[] { Path.Combine(xml.Download_Firmware_AtmelSystemBinPath, this.StorageTool) };
      // The one-entry list holds only the storage tool file, so AvailAbin[0] in the worker refers
      // to that tool.
      AtmelBinList = new Atmel_Module.AnalyseAtmelBin(filenamelist, true);

      if (!AtmelBinList.IsAtmelBin(true)) {
        string msg = null;

        // Joins each invalid file name on its own line, then appends the reinstall hint. The += on
        // a null string starts the text with the first name.
        foreach (string name in AtmelBinList.InvalidFileNames) {
          msg += name + Environment.NewLine;
        }

        msg += GetResourceString.GetString("MSG_NO_BIN_FILE_AND_REINSTALL_AP");
        MessageBox.Show(msg, FormMain.appTitle);

        AtmelBinList.Dispose();
        AtmelBinList = null;
        return;
      }

      try {

        ProgressForm progress = new ProgressForm();
        // CallBack_StorageInit runs on the progress form's worker and gets the main form through
        // Argument.
        progress.DoWork += CallBack_StorageInit;
        progress.Argument = this.parentForm;
        progress.DefaultStatusText = GetResourceString.GetString("MSG_PLEASE_WAIT");
        progress.CancellingText = GetResourceString.GetString("MSG_CANCEL_OPERATION");
        progress.Text = GetResourceString.GetString("TITLE_DOWNLOAD_FIRMWARE");
        progress.MessageBoxCaption = FormMain.appTitle;
        progress.AddDateTimeInfo = this.parentForm.AddDataTimeInfo;

        DialogResult result = progress.ShowDialog();
        progress.Dispose();

        if (DialogResult.Cancel == result) {
        } else if (DialogResult.Abort == result) {
          // Abort closes the current connection, while Cancel and OK need nothing more here.
          Debug.Assert(this.parentForm.CurrentStream == null);
          this.parentForm.CloseInterface(this.parentForm.CurrentConnection, false, false);
        } else if (DialogResult.OK == result) {
        }

      } catch (Exception ex) {
        ShowException.Show(this.Name, MethodBase.GetCurrentMethod().Name, ex);

      } finally {
        Debug.Assert(this.parentForm.CurrentStream == null);
        Debug.Assert(this.parentForm.CurrentConnection == null);

        // The bin list is released whatever the dialog result, including after an exception, so
        // the worker can't be given it again.
        AtmelBinList.Dispose();
        AtmelBinList = null;
      }
    }

    /// <summary>
    /// Atmel path: loads the system bin through ATMEL_init and checks that code can run from RAM.
    /// Then it downloads the ADON bin, or the APP bin when there is no ADON bin, to the address in
    /// its header and jumps there. When neither bin exists nothing is downloaded and it still
    /// returns true. Failures propagate as exceptions, and ATMEL_release runs in every case.
    /// </summary>
    private bool RunFromATMELMode(Common_Method.ProgressForm sender, ref DoWorkEventArgs e, FormMain myForm, IPrinterConnection connection, string strProgressFormat, ref string strProgressInfo) {
      PageInternalTool myPage = myForm.CurrentPage as PageInternalTool;
      XML myXml = myForm.setting.AppInfo;
      string errMsg;
      Atmel_Module.BinHead head = new Atmel_Module.BinHead();

      if (String.Empty == myXml.Download_Firmware_AtmelSystemBinPath) {
        myPage.AtmelSystemBinFolderSelect(myPage);
      }

      errMsg = GetResourceString.GetString("MSG_DOWNLOAD_TO_MEMORY_AND_EXECUTE");
      sender.SetProgress(0, errMsg);

      try {
        // download atmel system boot bin and ready to download code to memory mode
        strProgressInfo = String.Format(strProgressFormat, "System Bin File");
        sender.SetProgress(0, CombineString.StartMessageForProgressBar(strProgressInfo));

        Atmel_Module.ATMEL_Control.ATMEL_init(connection, myXml.Download_Firmware_AtmelSystemBinPath);
        sender.SetProgress(100, CombineString.FinishedMessageForProgressBar(strProgressInfo));

        // Without RAM execution the later download can't run, so this is turned into an exception
        // that the caller reports on the progress bar.
        if (!Atmel_Module.ATMEL_Control.CanRunCodeFromRam()) {
          errMsg = GetResourceString.GetString("MSG_CANNOT_DOWNLOAD_TO_MEMORY_AND_EXECUTE");
          throw new Exception(errMsg);
        }

        // begin download atmel adon bin after download atmel app to memory
        byte[] adonbindata;
        string filename;

        adonbindata = myPage.AtmelBinList.GetAtmelBinArray(Atmel_Module.BinType.ADON, out filename);
        strProgressInfo = String.Format(strProgressFormat, Path.GetFileName(filename));

        if (null == adonbindata) {
          adonbindata = myPage.AtmelBinList.GetAtmelBinArray(Atmel_Module.BinType.APP, out filename);
          strProgressInfo = String.Format(strProgressFormat, Path.GetFileName(filename));
        }

        if (null != adonbindata) {
          // The BinHead header is read from offset 0 of the bin, and its memoryaddr is both where
          // the unzipped code goes and where execution starts.
          head = (Atmel_Module.BinHead)Common_Method.ConvertFunction.ByteArrayToStructure(adonbindata, typeof(Atmel_Module.BinHead), 0);
          adonbindata = Atmel_Module.AnalyseAtmelBin.UnzipAtmelBin(head, adonbindata);

          sender.SetProgress(0, CombineString.StartMessageForProgressBar(strProgressInfo));

          // The marshalled size of the header is passed along with the unzipped data.
          Atmel_Module.ATMEL_Control.ATMEL_download_code(adonbindata, Marshal.SizeOf(head), head.memoryaddr);
          sender.SetProgress(100, CombineString.FinishedMessageForProgressBar(strProgressInfo));

          sender.SetProgress(100, String.Format("Jump to memory address 0x{0}", head.memoryaddr.ToString("X8", CultureInfo.InvariantCulture)));
          Atmel_Module.ATMEL_Control.ATMEL_code_start(head.memoryaddr);
        }

        return true;

      } catch {
        throw;

      } finally {
        Atmel_Module.ATMEL_Control.ATMEL_release();
      }
    }

    /// <summary>
    /// Firmware path: streams every available bin to the printer in chunks no larger than
    /// MaxBufferSize, then sends byteExit. Cancellation is checked before each chunk and makes it
    /// return false with e.Cancel set.
    /// </summary>
    private bool RunFromFirmwareMode(Common_Method.ProgressForm sender, ref DoWorkEventArgs e, FormMain myForm, ref IPrinterConnection connection, string strProgressFormat, ref string strProgressInfo) {
      // send atmel bin(s) to the printer
      PageInternalTool myPage = myForm.CurrentPage as PageInternalTool;

      Atmel_Module.AtmelBin[] avail_atmel_bins = myPage.AtmelBinList.AvailAbin;
      int atmel_bin_count = avail_atmel_bins.Count();

      for (int atmel_bin_idx = 0; atmel_bin_idx < atmel_bin_count; atmel_bin_idx++) {
        strProgressInfo = String.Format(strProgressFormat, Path.GetFileName(avail_atmel_bins[atmel_bin_idx].filename));
        sender.SetProgress(0, CombineString.StartMessageForProgressBar(strProgressInfo));

        int i, j;
        byte[] binfiledata = avail_atmel_bins[atmel_bin_idx].data;

        for (i = 0; i < binfiledata.Length; i += j) {
          sender.SetProgress(i, binfiledata.Length);
          if (sender.CancellationPending) {
            e.Cancel = true;
            return false;
          }

          // The last chunk is the remainder. For example, a 10000-byte bin with a 4096-byte buffer
          // is written as 4096, 4096 and 1808 bytes.
          j = Math.Min(myForm.MaxBufferSize, binfiledata.Length - i);

          connection.Write(binfiledata, i, j);
        }
        sender.SetProgress(100, CombineString.FinishedMessageForProgressBar(strProgressInfo));
      }
      connection.Write(Constant.byteExit);

      return true;
    }

    /// <summary>
    /// Worker for the Init button. It walks the port list and, for each printer it can open,
    /// downloads the storage tool in Atmel or firmware mode. It then waits for the device to come
    /// back under SpecialUSBModel and reads the flash and EEPROM geometry into the cached size
    /// fields. It ends when the port list runs out (index -1), on cancellation, or on an exception,
    /// which is reported to the progress bar.
    /// </summary>
    private void CallBack_StorageInit(Common_Method.ProgressForm sender, DoWorkEventArgs e) {
      FormMain myForm = sender.Argument as FormMain;
      IPrinterConnection myIPrinterConnection = null;
      PageInternalTool myPage = myForm.CurrentPage as PageInternalTool;

      // The trailing ", " lets the format take the port text as {0}, and the "{0}" passed at 361
      // is kept as a slot for the file name.
      string strFormatProgressInfo = GetResourceString.GetString("FORMAT_FIRMWARE_DOWNLOAD") + ", ";
      string strProgressFormat;
      string strProgressInfo = "";
      XML myXml = myPage.setting.AppInfo;

      try {
        int intPortListIndex = -1;
        while (true) {
          // Each pass starts by closing the connection left from the previous port.
          if (null != myIPrinterConnection) {
            myForm.CloseInterface(myIPrinterConnection, false, true);
            myIPrinterConnection = null;
          }

          if (sender.CancellationPending) {
            e.Cancel = true;
            return;
          }

          try {
            intPortListIndex++;
            // ModifyPortListIndex may adjust the incremented index before it is used, and
            // CreateInterface can set it to -1 when there are no more ports.
            intPortListIndex = myForm.ModifyPortListIndex(ref intPortListIndex);
            strProgressFormat = String.Format(strFormatProgressInfo, myForm.ConverProgressInfo(intPortListIndex), "{0}");
            strProgressInfo = String.Format(strProgressFormat, Path.GetFileName(myPage.AtmelBinList.AvailAbin[0].filename));

            myIPrinterConnection = parentForm.CreateInterface(true, true, true,
                                                              ref intPortListIndex,
                                                              myXml.Menu_ReadTimeout,
                                                              myXml.Menu_WriteTimeout,
                                                              false);
          } catch (Exception ex) {
            // A port that fails to open is reported and the loop moves on to the next one.
            sender.SetErrorProgress(CombineString.ExceptionForProgressBar(strProgressInfo, ShowException.GetExceptionMessage(ex)));
            continue;
          }

          // -1 means no ports are left, so the worker ends normally.
          if (-1 == intPortListIndex) {
            return;
          }

          if (null == myIPrinterConnection) {
            continue;
          }

          // An Atmel device gets the boot loader path, and any other device gets the bin files
          // over its running firmware.
          if (Atmel_Module.ATMEL_Control.IsAtmelDevice(myForm.PortName, myForm.PortInfo)) {
            // ===============================================================
            // mode 1: usb is connected with an Atmel device, download to memory and execute
            // ===============================================================
            if (!RunFromATMELMode(sender, ref e, myForm, myIPrinterConnection, strProgressFormat, ref strProgressInfo)) return;
          }

          else {
            // ===============================================================
            // mode 2: usb is connected with a firmware device, send the bin files to it
            // ===============================================================
            if (!RunFromFirmwareMode(sender, ref e, myForm, ref myIPrinterConnection, strProgressFormat, ref strProgressInfo)) return;
          }

          sender.SetStyleMarquee(true);
          string spKey = this.SpecialUSBModel;
          string devPath = "";
          // The timeouts are saved before the connection is closed so the reconnected device uses
          // the same ones.
          int tmpReadTimeout = myIPrinterConnection.ReadTimeout;
          int tmpWriteTimeout = myIPrinterConnection.WriteTimeout;

          sender.SetProgress(100, CombineString.FinishedMessageForProgressBar(GetResourceString.GetString("MSG_FIRMWARE_UPDATE") + ", "));

          myForm.CloseInterface(myIPrinterConnection, false, false);
          myIPrinterConnection = null;

          int tryNumber = 0;
          string[] hwID = null, driverPath = null;
          string[] devices = null;

          // Polls once a second for the device to reappear with a driver path containing the
          // special model key. The check fails on the 30th pass, so about 29 attempts run before
          // the connection exception ends the worker.
          do {
            if (sender.CancellationPending) {
              e.Cancel = true;
              return;
            }
            Thread.Sleep(1000);

            tryNumber++;
            if (tryNumber >= 30) {
              throw new BarcodePrinterConnectionException();
            }

            try {
              #region find device
              devices = USBConnection.GetDevicePaths(ref hwID, ref driverPath);
              for (int i = 0; i < devices.Length; i++) {
                if (driverPath[i].IndexOf(spKey) >= 0) {
                  devPath = devices[i];
                  break;
                }
              }
              #endregion

              myIPrinterConnection = myForm.CreateInterface(spKey, devPath,
                                                            tmpReadTimeout,
                                                            tmpWriteTimeout,
                                                            false);
            }
            catch {
              // Any lookup or open failure closes the partial connection and retries on the next
              // pass.
              myForm.CloseInterface(myIPrinterConnection, false, false);
              myIPrinterConnection = null;
              continue;
            }
          } while (null == myIPrinterConnection);
          sender.SetStyleMarquee(false);

          // Sends byteSpecial and then reads and drops pending input so the first storage reply is
          // not mixed with leftover bytes.
          myIPrinterConnection.Write(Constant.byteSpecial);
          myForm.GetTrashData(myIPrinterConnection);

          // Queries storage type 0 (flash). Fields 1 and 2 of the comma-separated reply are parsed
          // as hex total and block size; for example, fields "100000" and "1000" give 1048576 and
          // 4096.
          string cmd = String.Format("\x1B\x1Bstorage {0} {1} {2} {3}\r\n", 0, 0, 0, 0);
          byte[] data = Encoding.ASCII.GetBytes(cmd);
          string rep = myForm.GetResponse(myIPrinterConnection, data, true);
          string[] result = rep.Split(new char[] { ',' });
          mflashsize = Convert.ToInt32(result[1], 16);
          mflashblocksize = Convert.ToInt32(result[2], 16);

          // The same query with type 1 reads the EEPROM sizes.
          cmd = String.Format("\x1B\x1Bstorage {0} {1} {2} {3}\r\n", 0, 1, 0, 0);
          data = Encoding.ASCII.GetBytes(cmd);
          rep = myForm.GetResponse(myIPrinterConnection, data, true);
          result = rep.Split(new char[] { ',' });
          meepromsize = Convert.ToInt32(result[1], 16);
          meepromblocksize = Convert.ToInt32(result[2], 16);

          // Control updates must run on the UI thread, so the type handler is invoked through the
          // form to reload the boxes from the new sizes.
          myForm.Invoke(new Action(() => myPage.comboBox_Storage_Type_SelectedIndexChanged(null, null)));

          // After byteExit the while loop returns to its top, closes this connection and tries the
          // next port index.
          myIPrinterConnection.Write(Constant.byteExit);
        } // eof while (true)

      } catch (Exception ex) {
        sender.SetErrorProgress(CombineString.ExceptionForProgressBar(strProgressInfo, ShowException.GetExceptionMessage(ex)));
        return;
      } finally {
        // Closes whichever connection is still open on every exit path.
        myForm.CloseInterface(myIPrinterConnection, false, false);
      }
    }

    private void button_Storage_Send_Click(object sender, EventArgs e) {
      // Saves the storage settings before any check, so the settings are stored even if the
      // request is rejected.
      SaveSetting_Storage();

      if ("USB" != parentForm.CurrentPortName) {
          MessageBox.Show(GetResourceString.GetString("MSG_ONLY_SUPPORT_USB_INTERFACE"), FormMain.appTitle,
                          MessageBoxButtons.OK, MessageBoxIcon.Warning);
          return;
      }

      // Storage commands are only accepted on the reconnected special-model device, so the user is
      // told to press Init first.
      if (SpecialUSBModel != parentForm.PortName) {
        string msg = string.Format(GetResourceString.GetString("FORMAT_FUNCTION_NEED_INIT"), button_Storage_Init.Text);
        MessageBox.Show(msg, FormMain.appTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }

      string filename;

      switch (comboBox_Storage_Function.SelectedIndex) {
        case 0: //Get Storage Data
        case 3: //Get All Storage Data
          // Reads need an existing folder; the output name combines the storage type, start, size
          // and a timestamp, and becomes the only entry in sendFileList.
          if (!Directory.Exists(textBox_Storage_Read_SavePath.Text)) {
            string msg = string.Format(GetResourceString.GetString("FORMAT_FOLDER_NOT_EXIST"), this.textBox_Storage_Read_SavePath.Text);
            MessageBox.Show(msg, FormMain.appTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
          }

          sendFileList = new List<String>();

          filename = this.comboBox_Storage_Type.Text +
            "_ST_0x" + ConvertFunction.DigitToHex((uint)numericUpDown_Storage_StartAddress.Value) +
            "_SZ_0x" + ConvertFunction.DigitToHex((uint)numericUpDown_Storage_Size.Value) +
            DateTime.Now.ToString("_T_yyyyMMdd_HHmm", CultureInfo.InvariantCulture) +
            ".dat";

          filename = Path.Combine(this.textBox_Storage_Read_SavePath.Text, filename);
          sendFileList.Add(filename);

          break;

        case 1: //Send Data to Printer
          try {
            FileInfo fileinfo = new FileInfo(this.textBox_Storage_Write_FilePath.Text);

            // The write must fit in storage. For example, with total 0x10000 and start 0xF000, a
            // file of 0x2000 bytes ends at 0x11000 and is refused.
            if ((fileinfo.Length + numericUpDown_Storage_StartAddress.Value) > numericUpDown_Storage_TotalSize.Value) {
              string msg = String.Format(GetResourceString.GetString("MSG_FILE_SIZE_EXCEED_WRITE_SIZE"));

              MessageBox.Show(msg, FormMain.appTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
              return;
            }
          } catch {
            string msg = string.Format(GetResourceString.GetString("FORMAT_FILE_NOT_EXIST"), textBox_Storage_Write_FilePath.Text);
            MessageBox.Show(msg, FormMain.appTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
          }

          // For writes the list holds the source file path; the erase functions build no file
          // list.
          sendFileList = new List<String>();
          filename = this.textBox_Storage_Write_FilePath.Text;
          sendFileList.Add(filename);
          break;
      }

      try {

        ProgressForm progress = new ProgressForm();
        // CallBack_GetSetStorageData does the transfer; only the dialog title depends on the
        // function.
        progress.DoWork += this.CallBack_GetSetStorageData;
        progress.Argument = this.parentForm;
        progress.DefaultStatusText = GetResourceString.GetString("MSG_PLEASE_WAIT");
        progress.CancellingText = GetResourceString.GetString("MSG_CANCEL_OPERATION");

        switch (comboBox_Storage_Function.SelectedIndex) {
          case 0: //Get Storage Data
          case 3: //Get All Storage Data
            progress.Text = GetResourceString.GetString("TITLE_GET_STORAGE_DATA");
            break;

          case 1: //Send Data to Printer
            progress.Text = GetResourceString.GetString("TITLE_SEND_STORAGE_DATA");
            break;

          case 2: //Erase
          case 4: //Erase All Data
            progress.Text = GetResourceString.GetString("TITLE_ERASE_STORAGE");
            break;
        }

        progress.MessageBoxCaption = FormMain.appTitle;
        progress.AddDateTimeInfo = parentForm.AddDataTimeInfo;

        DialogResult result = progress.ShowDialog();
        progress.Dispose();

        if (DialogResult.Cancel == result) {
        } else if ((DialogResult.Abort == result)) {
          // Abort closes any open stream before the connection so both are cleared.
          if (this.parentForm.CurrentStream != null) {
            this.parentForm.CurrentStream.Close();
            this.parentForm.CurrentStream = null;
          }
          this.parentForm.CloseInterface(this.parentForm.CurrentConnection, false, false);
        } else if (DialogResult.OK == result) {
        }

      } catch (Exception ex) {
        ShowException.Show(this.Name, MethodBase.GetCurrentMethod().Name, ex);

      } finally {
        Debug.Assert(this.parentForm.CurrentStream == null);
        Debug.Assert(this.parentForm.CurrentConnection == null);

        // The file list applies to this request only and is cleared whatever the outcome.
        sendFileList = null;
      }
    }
  }
}
