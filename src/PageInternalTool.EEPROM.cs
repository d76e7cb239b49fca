/*
 * Manages two tabs of an internal tool page: one that resets, reads or writes a printer's EEPROM,
 * and one that edits hardware identifiers. The load and save methods copy values between the
 * AppInfo settings object and the list view, radio buttons and text boxes. The Send button first
 * copies the radio choices into AppInfo through GetEEPROMRadio. It then checks the port and the
 * chosen file or folder and fills sendFileList. Finally it opens a ProgressForm whose worker,
 * CallBack_GetSetEEPRomData, opens a connection, sends escape-prefixed commands and streams bytes
 * to or from a file. The hardware-info methods pad and validate serial numbers and the MAC
 * address, then build a get or set command string from them.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;

using BarcodePrinter_API;
using BarcodePrinter_API.Comm;

using Common_Method;
using System.Globalization;

namespace Printer_Utility
{
    public partial class PageInternalTool : PageBase
    {
        /// <summary>
        /// Reads the stored setting, not the radio buttons, so it matches the UI only after
        /// GetEEPROMRadio has run. The code treats 0 as reset to defaults, 1 as read from the
        /// printer and 2 as write or erase.
        /// </summary>
        public int EEPROMIndex
        {
            get { return this.setting.AppInfo.InternalTool_EEPROM_EEPROMIndex; }
        }

        /// <summary>
        /// Used only by the reset branch: 0 sends "resetnvr 0" and any other value sends "resetnvr
        /// 1".
        /// </summary>
        public int DefaultGroupIndex
        {
            get { return this.setting.AppInfo.InternalTool_EEPROM_DefaultIndex; }
        }

        /// <summary>
        /// Chooses the segment to read (0 gives 127, 1 gives 2, anything else gives 1) and the
        /// prefix of the saved file name.
        /// </summary>
        public int GettingGroupIndex
        {
            get { return this.setting.AppInfo.InternalTool_EEPROM_GettingIndex; }
        }

        /// <summary>
        /// Chooses the segment to write in the same way, except that 3 selects the erase path,
        /// which uses no file.
        /// </summary>
        public int SettingGroupIndex
        {
            get { return this.setting.AppInfo.InternalTool_EEPROM_SettingIndex; }
        }

        // 定義自己的Function

        #region EEPROM Data

        private void LoadSetting_EEPROM(ref XML paraValue)
        {

            #region Listview

            // Suppresses repainting while the columns, groups and items are rebuilt; the matching
            // EndUpdate comes after the items are added.
            this.listView_EEPROM.BeginUpdate();
            // Clears the list of all items and columns in a ListView control.
            this.listView_EEPROM.Clear();

            // 指定欄位
            ColumnHeader column1 = new ColumnHeader() { Text = GetResourceString.GetString("TITLE_FILENAME"), TextAlign = HorizontalAlignment.Left, Width = 200 };
            // SaveSetting_EEPROM reads the folder from SubItems[1] and the size from SubItems[2],
            // so this column order must stay as it is.
            ColumnHeader column2 = new ColumnHeader() { Text = GetResourceString.GetString("TITLE_IN_FOLDER"), TextAlign = HorizontalAlignment.Left, Width = 560 };
            // The size column is right-aligned, and its text must begin with a decimal number
            // followed by a space so that SaveSetting_EEPROM can parse it back.
            ColumnHeader column3 = new ColumnHeader() { Text = GetResourceString.GetString("TITLE_SIZE"), TextAlign = HorizontalAlignment.Right, Width = 80 };
            // The order given to AddRange sets the subitem indexes that the save code depends on.
            this.listView_EEPROM.Columns.AddRange(new ColumnHeader[] { column1, column2, column3 });

            // Removes all items from a ListViewGroupCollection.
            this.listView_EEPROM.Groups.Clear();
            // Groups are cleared and recreated on every load, so loading the settings more than
            // once does not pile up duplicate groups.
            foreach (string item in Constant.strGereralType)
            {
                // Adds a new ListViewGroup to the collection, where strKey is send the value to the Name property of the ListViewGroup and the text is send to the Header property of the ListViewGroup.
                this.listView_EEPROM.Groups.Add(item, GetResourceString.GetString(item));
            }

            // A null saved list leaves the view empty; only the columns and groups are built.
            if (paraValue.InternalTool_EEPROM_List != null)
            {
                foreach (ViewItem_File value in paraValue.InternalTool_EEPROM_List)
                {
                    // ToolTipText holds the full path of the file, which is the same value the
                    // Send handler later opens.
                    if (File.Exists(value.ToolTipText))
                    {
                        // An existing file is re-added from its path and saved checked flag only.
                        AddItemToListView("tabPage_EEPROM", value.ToolTipText, value.Checked);
                    }
                    else
                    {
                        // A file that no longer exists is still shown, using the saved entry with
                        // all of its stored fields.
                        AddItemToListView("tabPage_EEPROM", value);
                    }
                }
            }

            // Paired with BeginUpdate above; this allows the control to repaint once with the new
            // contents.
            this.listView_EEPROM.EndUpdate();

            #endregion

            // The radio buttons are restored before EnableEEPROMRadio runs, so the enabled
            // sub-options match the restored mode.
            SetEEPROMRadio(ref paraValue);

            // 設定RadioButton開關
            EnableEEPROMRadio();

            #region TextBox

            // 儲存EEPROM資料的目錄
            this.textBox_EEPROM_SavePath.Text = paraValue.InternalTool_EEPROM_GettingPath;

            #endregion
        }

        /// <summary>
        /// The inverse of LoadSetting_EEPROM. It writes the list, the radio indexes and the save
        /// folder into setting.AppInfo.
        /// </summary>
        private void SaveSetting_EEPROM()
        {
            XML sourceValue = this.setting.AppInfo;

            #region Listview

            // Holds the parts of the size column text after it is split on spaces.
            String[] arrayString;
            // The list is rewritten to exactly this length, so items removed from the view also
            // disappear from the settings.
            int listCount = this.listView_EEPROM.Items.Count;
            // Note: Raises an exception if value is less than 0, or greater than maxLength - startIndex, where maxLength is the maximum length of the array.
            Array.Resize(ref sourceValue.InternalTool_EEPROM_List, listCount);
            // Every slot receives a new ViewItem_File, so no entry keeps fields from an earlier,
            // longer list.
            for (int i = 0; i < listCount; i++)
            {
                // 這裡一定要宣告
                sourceValue.InternalTool_EEPROM_List[i] = new ViewItem_File();
                // Text is the displayed name in the first column.
                sourceValue.InternalTool_EEPROM_List[i].Text = this.listView_EEPROM.Items[i].Text;
                // The full path goes into ToolTipText, which LoadSetting_EEPROM later tests with
                // File.Exists.
                sourceValue.InternalTool_EEPROM_List[i].ToolTipText = this.listView_EEPROM.Items[i].ToolTipText;
                // The checked flag is saved; the Send handler transmits the first checked item.
                sourceValue.InternalTool_EEPROM_List[i].Checked = this.listView_EEPROM.Items[i].Checked;
                // Type is always stored as 0 for these entries.
                sourceValue.InternalTool_EEPROM_List[i].Type = 0; // file
                // The folder comes from the second column, at subitem index 1.
                sourceValue.InternalTool_EEPROM_List[i].Folder = this.listView_EEPROM.Items[i].SubItems[1].Text;
                // Only the first space-separated token counts: a size text of "2048 bytes" gives
                // "2048".
                arrayString = this.listView_EEPROM.Items[i].SubItems[2].Text.Split(' ');
                // The token is parsed as a base-10 unsigned 32-bit number; a non-numeric or
                // negative token throws out of this method.
                sourceValue.InternalTool_EEPROM_List[i].Size = Convert.ToUInt32(arrayString[0], 10);
            }

            #endregion

            // Stores the four radio group indexes into AppInfo along with the list.
            GetEEPROMRadio();

            // 儲存EEPROM資料的目錄
            sourceValue.InternalTool_EEPROM_GettingPath = this.textBox_EEPROM_SavePath.Text;
        }

        /// <summary>
        /// Each group is cleared and then exactly one button is checked from the saved index. An
        /// out-of-range index shows an error and returns at once. For example, a saved DefaultIndex
        /// of 5 reports the error and leaves the Getting and Setting groups untouched, not even
        /// cleared.
        /// </summary>
        private void SetEEPROMRadio(ref XML paraValue)
        {
            // Set RadioButton
            this.radioButton_Default.Checked = false;
            this.radioButton_Getting.Checked = false;
            this.radioButton_Setting.Checked = false;
            // The top-level mode: 0 is Default, 1 is Getting, 2 is Setting.
            switch (paraValue.InternalTool_EEPROM_EEPROMIndex)
            {
                case 0: this.radioButton_Default.Checked = true; break;
                case 1: this.radioButton_Getting.Checked = true; break;
                case 2: this.radioButton_Setting.Checked = true; break;
                default:
                    MessageBox.Show(GetResourceString.GetString("MSG_NO_THIS_ITEM"), GetResourceString.GetString("MSG_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
            }

            this.radioButton_Reset_FD.Checked = false;
            this.radioButton_Reset_ED.Checked = false;
            // The reset sub-option: 0 is FD, 1 is ED.
            switch (paraValue.InternalTool_EEPROM_DefaultIndex)
            {
                case 0: this.radioButton_Reset_FD.Checked = true; break;
                case 1: this.radioButton_Reset_ED.Checked = true; break;
                default:
                    MessageBox.Show(GetResourceString.GetString("MSG_NO_THIS_ITEM"), GetResourceString.GetString("MSG_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
            }

            this.radioButton_Getting_AE.Checked = false;
            this.radioButton_Getting_ED.Checked = false;
            this.radioButton_Getting_EFP.Checked = false;
            // The read sub-option: AE, ED or EFP, as 0, 1 or 2.
            switch (paraValue.InternalTool_EEPROM_GettingIndex)
            {
                case 0: this.radioButton_Getting_AE.Checked = true; break;
                case 1: this.radioButton_Getting_ED.Checked = true; break;
                case 2: this.radioButton_Getting_EFP.Checked = true; break;
                default:
                    MessageBox.Show(GetResourceString.GetString("MSG_NO_THIS_ITEM"), GetResourceString.GetString("MSG_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
            }

            this.radioButton_Setting_AE.Checked = false;
            this.radioButton_Setting_ED.Checked = false;
            this.radioButton_Setting_EFP.Checked = false;
            this.radioButton_Setting_Erase.Checked = false;
            // The write sub-option: AE, ED, EFP or Erase, as 0 to 3.
            switch (paraValue.InternalTool_EEPROM_SettingIndex)
            {
                case 0: this.radioButton_Setting_AE.Checked = true; break;
                case 1: this.radioButton_Setting_ED.Checked = true; break;
                case 2: this.radioButton_Setting_EFP.Checked = true; break;
                case 3: this.radioButton_Setting_Erase.Checked = true; break;
                default:
                    MessageBox.Show(GetResourceString.GetString("MSG_NO_THIS_ITEM"), GetResourceString.GetString("MSG_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
            }
        }

        /// <summary>
        /// The inverse of SetEEPROMRadio. Each button is tested on its own, so a group with nothing
        /// checked keeps its old stored index. If two buttons in one group were checked, the later
        /// test would win.
        /// </summary>
        private void GetEEPROMRadio()
        {
            // Every index property on this page reads its value back from this object.
            XML sourceValue = this.setting.AppInfo;
            if (radioButton_Default.Checked)
            {
                sourceValue.InternalTool_EEPROM_EEPROMIndex = 0;
            }

            if (radioButton_Getting.Checked)
            {
                sourceValue.InternalTool_EEPROM_EEPROMIndex = 1;
            }

            if (radioButton_Setting.Checked)
            {
                sourceValue.InternalTool_EEPROM_EEPROMIndex = 2;
            }

            // The reset, read and write sub-groups are saved even when their mode is not selected,
            // so each group keeps its last choice.
            if (radioButton_Reset_FD.Checked)
            {
                sourceValue.InternalTool_EEPROM_DefaultIndex = 0;
            }

            if (radioButton_Reset_ED.Checked)
            {
                sourceValue.InternalTool_EEPROM_DefaultIndex = 1;
            }

            if (radioButton_Getting_AE.Checked)
            {
                sourceValue.InternalTool_EEPROM_GettingIndex = 0;
            }

            if (radioButton_Getting_ED.Checked)
            {
                sourceValue.InternalTool_EEPROM_GettingIndex = 1;
            }

            if (radioButton_Getting_EFP.Checked)
            {
                sourceValue.InternalTool_EEPROM_GettingIndex = 2;
            }

            // The value 3 written for Erase is what makes the Send handler and the worker skip
            // file handling.
            if (radioButton_Setting_AE.Checked)
            {
                sourceValue.InternalTool_EEPROM_SettingIndex = 0;
            }

            if (radioButton_Setting_ED.Checked)
            {
                sourceValue.InternalTool_EEPROM_SettingIndex = 1;
            }

            if (radioButton_Setting_EFP.Checked)
            {
                sourceValue.InternalTool_EEPROM_SettingIndex = 2;
            }

            if (radioButton_Setting_Erase.Checked)
            {
                sourceValue.InternalTool_EEPROM_SettingIndex = 3;
            }
        }

        /// <summary>
        /// Enables only the sub-options that belong to the selected mode. Checked states are not
        /// changed, so a disabled group keeps its choice for later.
        /// </summary>
        private void EnableEEPROMRadio()
        {
            this.radioButton_Reset_FD.Enabled = radioButton_Default.Checked;
            this.radioButton_Reset_ED.Enabled = radioButton_Default.Checked;

            this.radioButton_Getting_AE.Enabled = radioButton_Getting.Checked;
            this.radioButton_Getting_ED.Enabled = radioButton_Getting.Checked;
            this.radioButton_Getting_EFP.Enabled = radioButton_Getting.Checked;

            this.radioButton_Setting_AE.Enabled = radioButton_Setting.Checked;
            this.radioButton_Setting_ED.Enabled = radioButton_Setting.Checked;
            this.radioButton_Setting_EFP.Enabled = radioButton_Setting.Checked;
            this.radioButton_Setting_Erase.Enabled = radioButton_Setting.Checked;
        }

        /// <summary>
        /// 按下「選擇檔案來源路徑」按鈕觸發的動作
        /// </summary>
        private void button_EEPROM_Select_Click(object sender, EventArgs e)
        {
            // Any exception from the dialog is reported through ShowException rather than thrown
            // out of the click handler.
            try
            {
                // The using block disposes the dialog once it closes.
                using (FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog())
                {
                    // The dialog opens at the folder currently typed in the box.
                    folderBrowserDialog1.SelectedPath = this.textBox_EEPROM_SavePath.Text;
                    folderBrowserDialog1.Description = GetResourceString.GetString("MSG_SELECT_FOLDER_SAVE_EEPROM_DATA");
                    // Only an OK result replaces the path; cancelling keeps the old text.
                    if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                    {
                        this.textBox_EEPROM_SavePath.Text = folderBrowserDialog1.SelectedPath;
                    }
                }
            }
            catch (Exception exp)
            {
                // Reports the page name, this method's name and the exception.
                ShowException.Show(base.Name, MethodBase.GetCurrentMethod().Name, exp);
            }
        }

        /// <summary>
        /// Checks the input for the selected mode and prepares sendFileList, then runs the transfer
        /// inside a modal ProgressForm.
        /// </summary>
        private void button_EEPROM_Send_Click(object sender, EventArgs e)
        {
            // Must come first, because the index properties used below read AppInfo rather than
            // the controls.
            GetEEPROMRadio();

            // Every mode is refused when the current port is "Multi-LAN".
            if ("Multi-LAN" == this.parentForm.CurrentPortName)
            {
                MessageBox.Show(GetResourceString.GetString("MSG_NO_SUPPORT_MULTI_LAN_TO_READ"), FormMain.appTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            switch (EEPROMIndex)
            {
                // Reset needs no file or folder, so nothing is checked and sendFileList is not
                // set.
                case 0:
                    break;
                case 1:
                    // Reading is allowed only when the current port name is "USB".
                    if ("USB" != this.parentForm.CurrentPortName)
                    {
                        MessageBox.Show(GetResourceString.GetString("MSG_SAVE_EEPROM"), FormMain.appTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // The target folder must already exist; it is not created here.
                    if (!Directory.Exists(this.textBox_EEPROM_SavePath.Text))
                    {
                        string strTemp = string.Format(GetResourceString.GetString("FORMAT_FOLDER_NOT_EXIST"), this.textBox_EEPROM_SavePath.Text);
                        MessageBox.Show(strTemp, FormMain.appTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // A new list holds the single output path that the worker will create.
                    this.sendFileList = new List<string>();
                    string fileName;
                    switch (GettingGroupIndex)
                    {
                        case 0:
                            // The suffix is "_T_" followed by year, month and day, an underscore,
                            // then hour and minute in 24-hour form, in invariant culture. Two
                            // reads in the same minute therefore produce the same name, and the
                            // second read overwrites the first because the worker opens the file
                            // with FileMode.Create.
                            fileName = "All EEPROM Value" + DateTime.Now.ToString("_T_yyyyMMdd_HHmm", CultureInfo.InvariantCulture) + ".dat";
                            break;
                        case 1:
                            fileName = "EEPROM Default Value" + DateTime.Now.ToString("_T_yyyyMMdd_HHmm", CultureInfo.InvariantCulture) + ".dat";
                            break;
                        case 2:
                        // Index 2 and any unknown index both fall back to the EFP file name.
                        default:
                            fileName = "EEPROM Firmware Parameter Value" + DateTime.Now.ToString("_T_yyyyMMdd_HHmm", CultureInfo.InvariantCulture) + ".dat";
                            break;
                    }

                    // Combines the saved folder with the generated name to give the full path.
                    fileName = Path.Combine(this.textBox_EEPROM_SavePath.Text, fileName);
                    this.sendFileList.Add(fileName);
                    break;
                case 2:
                    // Erase leaves sendFileList unassigned. The worker treats a null list as the
                    // erase request, and the finally block below resets the list to null after
                    // every run.
                    if (3 == SettingGroupIndex)
                    {
                        #region Erase

                        // Erasing is allowed only when the current port name is "USB".
                        if ("USB" != this.parentForm.CurrentPortName)
                        {
                            MessageBox.Show(GetResourceString.GetString("MSG_ERASE_EEPROM"), FormMain.appTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }

                        #endregion
                    }
                    else
                    {
                        #region File

                        // Debug.Assert is compiled only into debug builds; in other builds, extra
                        // checked items are ignored and only the first is sent.
                        System.Diagnostics.Debug.Assert(this.listView_EEPROM.CheckedItems.Count <= 1); // 只能選擇一個檔案
                        // Writing without any checked file stops here with a warning.
                        if (this.listView_EEPROM.CheckedItems.Count == 0)
                        {
                            MessageBox.Show(GetResourceString.GetString("MSG_NO_FILE_BE_SELECTED"), FormMain.appTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }

                        // 只傳送第一(唯一)個選擇的EEPROM資料
                        string inFileFullPath = this.listView_EEPROM.CheckedItems[0].ToolTipText;
                        // The file may have been deleted since it was listed, so its existence is
                        // checked again right before sending.
                        if (!File.Exists(inFileFullPath))
                        {
                            string strTemp = string.Format(GetResourceString.GetString("FORMAT_FILE_NOT_EXIST"), inFileFullPath);
                            MessageBox.Show(strTemp, FormMain.appTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }

                        this.sendFileList = new List<string>();
                        // The worker reads fileList[0], so the list must hold exactly this one
                        // path.
                        this.sendFileList.Add(inFileFullPath);

                        #endregion
                    }
                    break;
                default:
                    MessageBox.Show(GetResourceString.GetString("MSG_NO_THIS_ITEM"), GetResourceString.GetString("MSG_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }

            #region 執行指令

            try
            {
                // The worker runs CallBack_GetSetEEPRomData, and Argument carries the main form,
                // which the worker casts back to FormMain.
                ProgressForm progressForm = new ProgressForm();
                progressForm.DoWork += new ProgressForm.DoWorkEventHandler(CallBack_GetSetEEPRomData);
                progressForm.Argument = this.parentForm;
                progressForm.DefaultStatusText = GetResourceString.GetString("MSG_PLEASE_WAIT");
                progressForm.CancellingText = GetResourceString.GetString("MSG_CANCEL_OPERATION");
                // The read mode gets the "get parameter" title; reset, write and erase all use the
                // "send parameter" title.
                if (1 == EEPROMIndex)
                {
                    progressForm.Text = GetResourceString.GetString("TITLE_GET_PARAMETER");
                }
                else
                {
                    progressForm.Text = GetResourceString.GetString("TITLE_SEND_PARAMETER");
                }
                progressForm.MessageBoxCaption = FormMain.appTitle;
                // Passes the main form's AddDataTimeInfo setting on to the progress form.
                progressForm.AddDateTimeInfo = parentForm.AddDataTimeInfo;
                // ShowDialog blocks until the worker ends and the form closes, then returns how it
                // ended.
                DialogResult result = progressForm.ShowDialog();
                // A cancel needs no cleanup here, because the worker's finally block has already
                // closed the stream and the connection.
                if (result == DialogResult.Cancel)
                {
                    // 按下「取消」
                    // 沒事
                }
                else if (result == DialogResult.Abort)
                {
                    // 可能有傳輸失敗
                    if (this.parentForm.CurrentStream != null)
                    {
                        // On Abort, any file the worker left open through CurrentStream is closed
                        // and cleared.
                        this.parentForm.CurrentStream.Close();
                        this.parentForm.CurrentStream = null;
                    }

                    // Closes whatever connection the main form still holds as current.
                    this.parentForm.CloseInterface(this.parentForm.CurrentConnection, false, false);
                }
                else if (result == DialogResult.OK)
                {
                    // 正確執行完成
                }
            }
            catch (Exception exp)
            {
                ShowException.Show(base.Name, MethodBase.GetCurrentMethod().Name, exp);
            }
            finally
            {
                // Whatever the dialog result, no file stream and no connection should remain open
                // afterwards.
                System.Diagnostics.Debug.Assert(this.parentForm.CurrentStream == null);
                // Debug.Assert only checks this in debug builds.
                System.Diagnostics.Debug.Assert(this.parentForm.CurrentConnection == null);
                // 重新清除
                this.sendFileList = null;
            }

            #endregion
        }

        /// <summary>
        /// The worker behind the progress form. Each pass of the loop closes the previous
        /// connection, checks for cancellation, opens a new connection and then runs the command
        /// for the selected mode. Failures while opening report an error and try again. The finally
        /// block closes the file and the connection and clears sendFileList.
        /// </summary>
        private void CallBack_GetSetEEPRomData(ProgressForm sender, DoWorkEventArgs e)
        {
            // Argument was set to parentForm by the Send handler.
            FormMain mainForm = (FormMain)sender.Argument;
            IPrinterConnection currentConnection = null;
            // The mode and file list are read from the main form's current page, not from sender.
            PageInternalTool page = (PageInternalTool)mainForm.CurrentPage;
            // The size of this shared buffer sets the chunk size of every read and write below.
            byte[] readBuffer = mainForm.ReadDataBuffer;

            FileStream fileStream = null;
            // Null means reset or erase; otherwise element 0 is the only file used.
            List<string> fileList = page.sendFileList;

            byte[] writeBuff;
            string command;
            string response;
            string fileName;
            int count;
            long position;
            int total;
            int remain;
            // Progress text is built as "[attempt], step, " followed by a status word.
            string formatText = "[{0}], {1}, ";
            string showText = string.Empty;
            XML source = page.setting.AppInfo;

            // Passed as the first argument to CreateInterface, and true only when the read mode is
            // selected.
            bool TryToCutTurn = this.radioButton_Getting.Checked;

            try
            {
                int segment;
                // Starts at -1 so that the first increment gives attempt 0.
                int retryCount = -1;

                while (true)
                {

                    #region interface

                    // Closes the connection left by the previous pass before a new one is opened.
                    if (currentConnection != null)
                    {
                        mainForm.CloseInterface(currentConnection, false, true);
                        currentConnection = null;
                    }

                    // Cancellation is checked before every connection attempt.
                    if (sender.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }

                    #endregion

                    /*
                     * EEPROMIndex
                     * Default = 0
                     * Getting = 1
                     * Setting = 2

                     * Default_GroupIndex 
                     * FD = 0
                     * ED = 1

                     * Getting_GroupIndex
                     * AE = 0
                     * ED = 1
                     * EFP = 2

                     * Setting_GroupIndex
                     * AE = 0
                     * ED = 1
                     * EFP = 2
                     * Erase = 3
                     */

                    #region command and get interface

                    try
                    {
                        // The counter counts attempts and is also handed to CreateInterface by
                        // reference.
                        retryCount++;
                        // Builds showText first, so that a failure in CreateInterface can still
                        // name the step that was being attempted.
                        switch (page.EEPROMIndex)
                        {
                            case 0:
                                showText = string.Format(formatText, mainForm.ConverProgressInfo(retryCount), GetResourceString.GetString("TITLE_SEND_COMMAND"));
                                break;
                            case 1:
                                // In read mode, element 0 is the timestamped .dat path built by
                                // the Send handler.
                                showText = string.Format(formatText, mainForm.ConverProgressInfo(retryCount), GetResourceString.GetString("TITLE_GET_EEPROM") + "(" + Path.GetFileName(fileList[0]) + ")");
                                break;
                            case 2:
                                // A null list in write mode identifies the erase request.
                                if (fileList == null)
                                {
                                    showText = string.Format(formatText, mainForm.ConverProgressInfo(retryCount), GetResourceString.GetString("TITLE_SEND_EEPROM") + "(Erase EEPROM)");
                                }
                                else
                                {
                                    showText = string.Format(formatText, mainForm.ConverProgressInfo(retryCount), GetResourceString.GetString("TITLE_SEND_EEPROM") + "(" + Path.GetFileName(fileList[0]) + ")");
                                }
                                break;
                        }

                        // The read and write timeouts come from the settings; retryCount is passed
                        // by reference and may be changed by the call.
                        currentConnection = this.parentForm.CreateInterface(TryToCutTurn, false, false, ref retryCount, source.Menu_ReadTimeout, source.Menu_WriteTimeout, false);
                    }
                    catch (Exception exp)
                    {
                        // A failure to open is shown in the progress form, and the loop moves on
                        // to the next attempt.
                        sender.SetErrorProgress(CombineString.ExceptionForProgressBar(showText, ShowException.GetExceptionMessage(exp)));
                        continue;
                    }

                    // When the call leaves the counter at -1, the worker ends quietly, and the
                    // finally block closes everything.
                    if (-1 == retryCount)
                    {
                        return;
                    }

                    // No connection and no exception means another attempt.
                    if (currentConnection == null)
                    {
                        continue;
                    }

                    #endregion

                    #region command

                    switch (page.EEPROMIndex)
                    {
                        case 0:
                            sender.SetProgress(0, showText + GetResourceString.GetString("MSG_START"));
                            // Two ESC characters followed by the command text. For example,
                            // DefaultGroupIndex 1 sends "\x1B\x1Bresetnvr 1\r\n".
                            command = string.Format("\x001B\x001B" + "resetnvr {0}\r\n", (page.DefaultGroupIndex == 0) ? 0 : 1);
                            writeBuff = System.Text.Encoding.ASCII.GetBytes(command);
                            // Every escape command in this method is preceded by
                            // Constant.byteSpecial.
                            currentConnection.Write(Constant.byteSpecial);
                            currentConnection.Write(writeBuff);

                            // Exit then Reboot the device
                            writeBuff = System.Text.Encoding.ASCII.GetBytes(Constant.strReboot1);
                            // After a reset, strReboot1 is sent; the write and erase paths send
                            // strReboot0 instead.
                            currentConnection.Write(writeBuff);
                            break;
                        case 1: // getEEPRom

                            #region LocalFile
                            // The only path in the list, which the Send handler built and
                            // timestamped.
                            fileName = fileList[0];
                            // FileMode.Create truncates any existing file. The stream is stored on
                            // mainForm so that the Abort handler and this method's finally block
                            // can close it.
                            mainForm.CurrentStream = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite, FileShare.None, 2048, false);
                            fileStream = mainForm.CurrentStream;
                            #endregion

                            #region Getting EEPROM
                            // The marquee style is shown while the worker waits for the size
                            // reply, whose total is not yet known.
                            sender.SetStyleMarquee(true);
                            sender.SetProgress(0, showText + GetResourceString.GetString("MSG_START"));
                            // GetTrashData is called on the connection before the read command is
                            // sent.
                            mainForm.GetTrashData(currentConnection);

                            // 指定讀的EEPROM資料Group
                            switch (page.GettingGroupIndex)
                            {
                                case 0: // AE
                                    // AE maps to segment 127, the same segment the erase path
                                    // reads and overwrites.
                                    segment = 127;
                                    break;
                                case 1: // ED
                                    segment = 2;
                                    break;
                                case 2: // EFP
                                default:
                                    segment = 1;
                                    break;
                            }

                            // For AE this sends "\x1B\x1Bupsegr 127\r\n".
                            command = string.Format("\x001B\x001B" + "upsegr {0}\r\n", segment);
                            currentConnection.Write(Constant.byteSpecial);
                            // The reply must be a decimal byte count; anything else throws in
                            // Convert.ToInt32 below and is reported by the outer catch.
                            response = mainForm.GetResponse(currentConnection, command, true);

                            // 指定共有幾個bytes要讀取
                            sender.SetStyleMarquee(false);
                            // remain counts down to zero. For example, with a 2048-byte buffer and
                            // a total of 5000, reads of 2048, 2048 and 904 bytes end the loop. The
                            // loop stops only when remain reaches exactly zero.
                            remain = total = Convert.ToInt32(response, 10);
                            do
                            {
                                // Progress is shown as the bytes received out of the total.
                                sender.SetProgress(total - remain, total);
                                if (sender.CancellationPending)
                                {
                                    e.Cancel = true;
                                    return;
                                }

                                // A read may return fewer bytes than the buffer holds; only count
                                // bytes are written to the file.
                                count = currentConnection.Read(readBuffer, 0, readBuffer.Length);
                                fileStream.Write(readBuffer, 0, count);
                                remain -= count;
                            }
                            while (remain != 0);
                            #endregion

                            // 關閉檔案
                            mainForm.CurrentStream.Close();
                            // Cleared so that the finally block does not close the stream a second
                            // time.
                            mainForm.CurrentStream = null;
                            break;
                        case 2: // settingEEPRom

                            // Erasing reads all of segment 127 first, only to learn its size, and
                            // then writes that many 0xFF bytes back.
                            if (fileList == null)
                            {
                                // 目的是要erase
                                sender.SetStyleMarquee(true);
                                sender.SetProgress(0, showText + GetResourceString.GetString("MSG_START"));
                                mainForm.GetTrashData(currentConnection);

                                // Segment 127 is requested no matter what the write sub-option is.
                                command = string.Format("\x001B\x001B" + "upsegr {0}\r\n", 127);
                                currentConnection.Write(Constant.byteSpecial);
                                response = mainForm.GetResponse(currentConnection, command, true);
                                sender.SetStyleMarquee(false);

                                // 讀取全部的EEPROM資料
                                total = Convert.ToInt32(response, 10);
                                // The bytes read are thrown away; only their count matters.
                                position = 0;
                                do
                                {
                                    // The bar spans total*2, so the read phase fills the first
                                    // half. For example, with a total of 1000, reading runs from 0
                                    // to 1000 out of 2000.
                                    sender.SetProgress(position, total * 2);
                                    if (sender.CancellationPending)
                                    {
                                        e.Cancel = true;
                                        return;
                                    }

                                    count = currentConnection.Read(readBuffer, 0, readBuffer.Length);
                                    position += count;
                                }
                                while (position != total);

                                // Tells the device that exactly total bytes for segment 127 will
                                // follow.
                                command = string.Format("\x001B\x001B" + "upsegs {0} {1}\r\n", 127, total);
                                writeBuff = System.Text.Encoding.ASCII.GetBytes(command);
                                currentConnection.Write(Constant.byteSpecial);
                                currentConnection.Write(writeBuff);

                                // 寫入全部是0xFF
                                ByteArrayConverter.ToSet(readBuffer, 0, (byte)0xFF, readBuffer.Length);
                                // The write phase continues the bar from total up to total*2.
                                position = 0;
                                do
                                {
                                    sender.SetProgress(total + position, total * 2);
                                    if (sender.CancellationPending)
                                    {
                                        e.Cancel = true;
                                        return;
                                    }

                                    // The last chunk is cut to the remaining size, so exactly
                                    // total bytes are sent.
                                    count = Math.Min(readBuffer.Length, (int)(total - position));
                                    currentConnection.Write(readBuffer, 0, count);
                                    position += count;
                                }
                                while (position != total);
                            }
                            else
                            {
                                #region Setting EEPROM

                                // 要setting的檔案
                                fileName = fileList[0];
                                // Opens the file read-only and allows other readers; a missing
                                // file throws and is reported by the outer catch.
                                mainForm.CurrentStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read, 2048, false);
                                fileStream = mainForm.CurrentStream;
                                // No marquee here, because the size is known from the file length.
                                sender.SetProgress(0, showText + GetResourceString.GetString("MSG_START"));

                                // Uses the same segment mapping as the read path; index 3, Erase,
                                // never reaches this branch.
                                switch (page.SettingGroupIndex)
                                {
                                    case 0: // AE
                                        segment = 127;
                                        break;
                                    case 1: // ED
                                        segment = 2;
                                        break;
                                    case 2: // EFP
                                    default:
                                        segment = 1;
                                        break;
                                }

                                // The exact file length is announced in the upsegs command before
                                // any data is sent.
                                command = string.Format("\x001B\x001B" + "upsegs {0} {1}\r\n", segment, fileStream.Length);
                                writeBuff = System.Text.Encoding.ASCII.GetBytes(command);
                                currentConnection.Write(Constant.byteSpecial);
                                currentConnection.Write(writeBuff);

                                // 寫入
                                fileStream.Seek(0, SeekOrigin.Begin);
                                // Reading starts at offset 0, and position counts the bytes sent
                                // so far.
                                position = count = 0;
                                do
                                {
                                    // Progress is shown as bytes sent out of the file length.
                                    sender.SetProgress(position, fileStream.Length);
                                    if (sender.CancellationPending)
                                    {
                                        e.Cancel = true;
                                        return;
                                    }

                                    // A read returning 0 means end of file and ends the loop, so
                                    // an empty file sends only the command.
                                    count = fileStream.Read(readBuffer, 0, readBuffer.Length);
                                    if (count == 0)
                                    {
                                        break;
                                    }

                                    currentConnection.Write(readBuffer, 0, count);
                                    position += count;
                                }
                                while (true);

                                // Closed and cleared here so that the finally block does not close
                                // it again.
                                mainForm.CurrentStream.Close();
                                mainForm.CurrentStream = null;

                                #endregion
                            }

                            // Exit then Reboot the device
                            writeBuff = System.Text.Encoding.ASCII.GetBytes(Constant.strReboot0);
                            // Both the erase path and the file write end with strReboot0.
                            currentConnection.Write(writeBuff);
                            break;
                        // An unknown mode shows an error from inside the worker; the exit bytes
                        // below are still sent.
                        default:
                            MessageBox.Show(GetResourceString.GetString("MSG_NO_THIS_ITEM"), GetResourceString.GetString("MSG_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                    }

                    #endregion

                    // 釋放port資源
                    currentConnection.Write(Constant.byteExit);
                    // Marks the attempt as complete, with the success text.
                    sender.SetProgress(100, showText + GetResourceString.GetString("MSG_SUCCEED"));
                }
            }
            catch (Exception exp)
            {
                // Any exception during a transfer ends the worker with an error message; the
                // finally block still runs.
                sender.SetErrorProgress(CombineString.ExceptionForProgressBar(showText, ShowException.GetExceptionMessage(exp)));
                return;
            }
            finally
            {
                // A stream is left open only when the worker was cancelled or hit an exception
                // partway through a transfer.
                if (mainForm.CurrentStream != null)
                {
                    mainForm.CurrentStream.Close();
                    mainForm.CurrentStream = null;
                }

                // Releases the connection opened on the last pass.
                mainForm.CloseInterface(currentConnection, false, false);
                // Clears the list on the page object, just as the Send handler does in its own
                // finally block.
                page.sendFileList = null;
            }
        }

        /// <summary>
        /// Re-applies the enabling rules whenever this radio button's checked state changes.
        /// </summary>
        private void radioButton_Default_CheckedChanged(object sender, EventArgs e)
        {
            EnableEEPROMRadio();
        }

        #endregion

        #region "Hardware Info"

        /// <summary>
        /// Copies the three stored hardware identifiers into their controls without validating
        /// them.
        /// </summary>
        private void LoadSetting_HardwareInfo(ref XML paraValue)
        {
            // 產品PCBA序號
            this.textBox_HardwareInfo_ProductSerialNumber.Text = paraValue.InternalTool_HardwareInfo_ProductSerialNumber;

            // USB附屬序號
            this.textBox_HardwareInfo_USBSerialNumber.Text = paraValue.InternalTool_HardwareInfo_USBSerialNumber;

            // MAC Address
            this.macAddressControl.Text = paraValue.InternalTool_HardwareInfo_MACAddress;
        }

        /// <summary>
        /// Stores the control values exactly as they are; normalization happens in
        /// ModifyData_Page_HardwareInfo.
        /// </summary>
        private void SaveSetting_HardwareInfo()
        {
            XML sourceValue = this.setting.AppInfo;

            // 產品PCBA序號
            sourceValue.InternalTool_HardwareInfo_ProductSerialNumber = this.textBox_HardwareInfo_ProductSerialNumber.Text;

            // USB附屬序號
            sourceValue.InternalTool_HardwareInfo_USBSerialNumber = this.textBox_HardwareInfo_USBSerialNumber.Text;

            // MAC Address
            sourceValue.InternalTool_HardwareInfo_MACAddress = this.macAddressControl.Text;
        }

        /// <summary>
        /// Normalizes the three identifier controls. Any value that fails its check is replaced by
        /// the value from a fresh XML that Init2 sets up for the current model.
        /// </summary>
        private void ModifyData_Page_HardwareInfo()
        {
            XML defaultSetting = new XML();
            defaultSetting.Init2(this.setting.AppInfo.Main_CurrentModel);

            // Product Serial Number
            if (this.textBox_HardwareInfo_ProductSerialNumber.Text.Length != 0)
            {
                // The difference between MaxLength and the text length. For example, with
                // MaxLength 10, "1234" becomes "0000001234".
                int lackZeroCount = this.textBox_HardwareInfo_ProductSerialNumber.MaxLength - this.textBox_HardwareInfo_ProductSerialNumber.Text.Length;
                if (lackZeroCount != 0)
                {
                    // PadLeft never shortens, so text that is already longer than MaxLength is
                    // left as it is.
                    this.textBox_HardwareInfo_ProductSerialNumber.Text = this.textBox_HardwareInfo_ProductSerialNumber.Text.PadLeft(this.textBox_HardwareInfo_ProductSerialNumber.MaxLength, '0');
                }

                // The check runs on the padded text; if CharCheck.Is0x20To0x7F rejects it, the
                // whole field reverts to the default.
                if (!CharCheck.Is0x20To0x7F(this.textBox_HardwareInfo_ProductSerialNumber.Text))
                {
                    this.textBox_HardwareInfo_ProductSerialNumber.Text = defaultSetting.InternalTool_HardwareInfo_ProductSerialNumber;
                }
            }
            // An empty field is allowed; otherwise the text must now be exactly MaxLength
            // characters long.
            Debug.Assert(this.textBox_HardwareInfo_ProductSerialNumber.Text.Length == 0 || this.textBox_HardwareInfo_ProductSerialNumber.MaxLength == this.textBox_HardwareInfo_ProductSerialNumber.Text.Length);

            // USB Serial Number
            if (this.textBox_HardwareInfo_USBSerialNumber.Text.Length != 0)
            {
                // Uses the same left zero-padding as the product serial number.
                int lackZeroCount = this.textBox_HardwareInfo_USBSerialNumber.MaxLength - this.textBox_HardwareInfo_USBSerialNumber.Text.Length;
                if (lackZeroCount != 0)
                {
                    this.textBox_HardwareInfo_USBSerialNumber.Text = this.textBox_HardwareInfo_USBSerialNumber.Text.PadLeft(this.textBox_HardwareInfo_USBSerialNumber.MaxLength, '0');
                }

                // Upper-casing comes before the check. For example, with MaxLength 8, "ab12"
                // becomes "0000AB12".
                this.textBox_HardwareInfo_USBSerialNumber.Text = this.textBox_HardwareInfo_USBSerialNumber.Text.ToUpper(CultureInfo.InvariantCulture);
                // If CharCheck.IsLetterOrDigitOrSpace rejects the text, the whole field reverts to
                // the default.
                if (!CharCheck.IsLetterOrDigitOrSpace(this.textBox_HardwareInfo_USBSerialNumber.Text))
                {
                    this.textBox_HardwareInfo_USBSerialNumber.Text = defaultSetting.InternalTool_HardwareInfo_USBSerialNumber;
                }
            }
            Debug.Assert(this.textBox_HardwareInfo_USBSerialNumber.Text.Length == 0 || this.textBox_HardwareInfo_USBSerialNumber.MaxLength == this.textBox_HardwareInfo_USBSerialNumber.Text.Length);

            // MAC Address
            string inMacAddress;
            try
            {
                // An exception from Normalization or RemoveColon sends control to the catch, which
                // restores the model default.
                this.macAddressControl.Text = MACAddressConverter.Normalization(this.macAddressControl.Text);
                inMacAddress = MACAddressConverter.RemoveColon(this.macAddressControl.Text);
            }
            catch
            {
                this.macAddressControl.Text = defaultSetting.InternalTool_HardwareInfo_MACAddress;
            }
            // Expects the 17-character colon form: six two-digit hex pairs with five colons.
            Debug.Assert(17 == this.macAddressControl.Text.Length);
        }

        /// <summary>
        /// Builds one command for all three fields. Each field adds one entry to value and one to
        /// commandCount. A get lists only the ids 3000, 3001 and 3002; a set adds "id,length,text;"
        /// for each field, and the result is wrapped by ArgCommand.Setnvrr or Setnvrs.
        /// </summary>
        private string GetData_Page_HardwareInfo(bool isGet, ref int commandCount)
        {
            // Starts as null; in C#, appending to a null string treats it as empty, so the first
            // += just yields its text.
            string value = null;

            // Product Serial Number
            commandCount++;
            if (isGet)
            {
                value += string.Format("{0};", 3000);
            }
            else
            {
                // For example, a serial of "0000001234" adds "3000,10,0000001234;".
                value += string.Format("{0},{1},{2};", 3000, this.textBox_HardwareInfo_ProductSerialNumber.Text.Length, this.textBox_HardwareInfo_ProductSerialNumber.Text);
            }

            // USB Serial Number
            commandCount++;
            if (isGet)
            {
                value += string.Format("{0};", 3001);
            }
            else
            {
                // The length written is that of the padded, upper-cased text left by
                // ModifyData_Page_HardwareInfo.
                value += string.Format("{0},{1},{2};", 3001, this.textBox_HardwareInfo_USBSerialNumber.Text.Length, this.textBox_HardwareInfo_USBSerialNumber.Text);
            }

            // MAC Address
            commandCount++;
            if (isGet)
            {
                value += string.Format("{0};", 3002);
            }
            else
            {
                // mac
                string inMacAddress = MACAddressConverter.RemoveColon(this.macAddressControl.Text);
                // The MAC is sent without colons, so a 17-character address gives "3002,12,",
                // followed by its 12 hex digits and ";".
                value += string.Format("{0},{1},{2};", 3002, inMacAddress.Length, inMacAddress);
            }

            if (isGet)
            {
                // commandCount has grown by 3 here, once for each field above.
                value = ArgCommand.Setnvrr(false, commandCount, value);
            }
            else
            {
                value = ArgCommand.Setnvrs(false, commandCount, value);
            }


            // Returns the wrapped command string; commandCount also returns to the caller through
            // ref.
            return value;
        }

        #endregion
    }
}
