using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Common_Method;
using Lextm.SharpSnmpLib;
using Lextm.SharpSnmpLib.Messaging;

namespace Printer_Utility
{
    public partial class PageInternalTool : PageBase
    {
        /// <summary>
        /// The file last analyzed, and the file File Split cuts. Neither has a control of its own,
        /// so the settings are kept here between LoadSetting and SaveSetting.
        /// </summary>
        private string analyzeFilePath;
        private string fileSplitFilePath;

        #region Storage

        /// <summary>
        /// Shows the saved storage settings. The type is selected after the number system, so its
        /// total and block size are shown in that system; the range and the function follow it,
        /// because selecting a type resets the start address.
        /// </summary>
        private void LoadSetting_Storage(ref XML paraValue)
        {
            this.comboBox_Storage_NumberSystem.SelectedIndex = paraValue.InternalTool_Storage_NumberSystemIndex;
            this.comboBox_Storage_Type.SelectedIndex = paraValue.InternalTool_Storage_TypeIndex;

            this.numericUpDown_Storage_StartAddress.Value = Math.Min(paraValue.InternalTool_Storage_StartAddress, this.numericUpDown_Storage_StartAddress.Maximum);
            this.numericUpDown_Storage_Size.Value = Math.Min(paraValue.InternalTool_Storage_Size, this.numericUpDown_Storage_Size.Maximum);
            this.comboBox_Storage_Function.SelectedIndex = paraValue.InternalTool_Storage_FunctionIndex;

            this.textBox_Storage_Read_SavePath.Text = paraValue.InternalTool_Storage_ReadSavePath;
            this.textBox_Storage_Write_FilePath.Text = paraValue.InternalTool_Storage_WriteFilePath;
        }

        /// <summary>
        /// Copies the storage controls into the settings; the storage worker reads the job from
        /// there.
        /// </summary>
        private void SaveSetting_Storage()
        {
            XML sourceValue = this.setting.AppInfo;

            sourceValue.InternalTool_Storage_TypeIndex = this.comboBox_Storage_Type.SelectedIndex;
            sourceValue.InternalTool_Storage_NumberSystemIndex = this.comboBox_Storage_NumberSystem.SelectedIndex;
            sourceValue.InternalTool_Storage_TotalSize = this.numericUpDown_Storage_TotalSize.Value;
            sourceValue.InternalTool_Storage_BlockSize = this.numericUpDown_Storage_BlockSize.Value;
            sourceValue.InternalTool_Storage_FunctionIndex = this.comboBox_Storage_Function.SelectedIndex;
            sourceValue.InternalTool_Storage_StartAddress = this.numericUpDown_Storage_StartAddress.Value;
            sourceValue.InternalTool_Storage_Size = this.numericUpDown_Storage_Size.Value;
            sourceValue.InternalTool_Storage_ReadSavePath = this.textBox_Storage_Read_SavePath.Text;
            sourceValue.InternalTool_Storage_WriteFilePath = this.textBox_Storage_Write_FilePath.Text;
        }

        #endregion

        #region Analyze

        /// <summary>
        /// Sets the columns of the analysis list, empties the list and the hex dump and keeps the
        /// saved file name for the next file dialog.
        /// </summary>
        private void LoadSetting_Analyze(ref XML paraValue)
        {
            this.listView_Analyze.BeginUpdate();
            // Clear removes the columns as well as the items.
            this.listView_Analyze.Clear();
            ColumnHeader column1 = new ColumnHeader() { Text = GetResourceString.GetString("TITLE_OFFSET"), TextAlign = HorizontalAlignment.Left, Width = 80 };
            ColumnHeader column2 = new ColumnHeader() { Text = GetResourceString.GetString("TITLE_LENGTH"), TextAlign = HorizontalAlignment.Right, Width = 60 };
            ColumnHeader column3 = new ColumnHeader() { Text = GetResourceString.GetString("TITLE_TEXT"), TextAlign = HorizontalAlignment.Left, Width = 600 };
            this.listView_Analyze.Columns.AddRange(new ColumnHeader[] { column1, column2, column3 });
            this.listView_Analyze.EndUpdate();

            this.richTextBox_Analyze.Clear();

            this.analyzeFilePath = paraValue.InternalTool_Analyze_FilePath;
        }

        /// <summary>Stores the name of the file last analyzed.</summary>
        private void SaveSetting_Analyze()
        {
            this.setting.AppInfo.InternalTool_Analyze_FilePath = this.analyzeFilePath;
        }

        /// <summary>
        /// Asks for a file and shows it split into its printer commands and label data, one row
        /// each, and a hex dump of its first MaxBuffSize bytes.
        /// </summary>
        private void button_Analyze_Select_Click(object sender, EventArgs e)
        {
            try
            {
                string fileName = SelectFile(this.analyzeFilePath);
                if (fileName == null)
                    return;

                this.analyzeFilePath = fileName;

                if (!CheckFileName(this.analyzeFilePath))
                    return;

                byte[] data = File.ReadAllBytes(this.analyzeFilePath);

                #region Command and label data

                this.listView_Analyze.BeginUpdate();
                try
                {
                    this.listView_Analyze.Items.Clear();

                    // A command is ESC ESC, a word and its arguments, ended by LF (kept with it) or by
                    // the next ESC ESC. Everything between two commands is one block of label data.
                    int dataStart = 0;
                    int position = 0;
                    while (position < data.Length)
                    {
                        if (!IsCommandStart(data, position))
                        {
                            position++;
                            continue;
                        }

                        if (position > dataStart)
                        {
                            AddAnalyzeItem(data, dataStart, position - dataStart);
                        }

                        int end = position + 2;
                        while (end < data.Length && data[end] != 0x0A && !IsCommandStart(data, end))
                        {
                            end++;
                        }
                        if (end < data.Length && data[end] == 0x0A)
                        {
                            end++;
                        }

                        AddAnalyzeItem(data, position, end - position);
                        position = dataStart = end;
                    }
                    if (data.Length > dataStart)
                    {
                        AddAnalyzeItem(data, dataStart, data.Length - dataStart);
                    }
                }
                finally
                {
                    this.listView_Analyze.EndUpdate();
                }

                #endregion

                #region Hex dump

                // Each line: the offset, LineByte bytes in hex, then the same bytes as text with a
                // '.' for each byte that is not printable.
                int count = Math.Min(data.Length, this.MaxBuffSize);
                StringBuilder dump = new StringBuilder();
                for (int line = 0; line < count; line += this.LineByte)
                {
                    dump.Append(line.ToString("X8")).Append(' ');
                    for (int i = line; i < line + this.LineByte; i++)
                    {
                        dump.Append(i < count ? " " + data[i].ToString("X2") : "   ");
                    }
                    dump.Append("  ");
                    for (int i = line; i < line + this.LineByte && i < count; i++)
                    {
                        dump.Append((data[i] >= 0x20 && data[i] < 0x7F) ? (char)data[i] : '.');
                    }
                    dump.Append('\n');
                }
                this.richTextBox_Analyze.Text = dump.ToString();

                #endregion
            }
            catch (Exception exp)
            {
                ShowException.Show(base.Name, MethodBase.GetCurrentMethod().Name, exp);
            }
        }

        /// <summary>True when ESC ESC starts at position.</summary>
        private static bool IsCommandStart(byte[] data, int position)
        {
            return position + 1 < data.Length && data[position] == 0x1B && data[position + 1] == 0x1B;
        }

        /// <summary>
        /// Adds one row: the offset in hex, the length and the bytes as text, each ESC shown as
        /// &lt;ESC&gt; and every other byte that is not printable as its hex value in &lt;&gt;.
        /// </summary>
        private void AddAnalyzeItem(byte[] data, int offset, int count)
        {
            StringBuilder text = new StringBuilder();
            for (int i = offset; i < offset + count; i++)
            {
                if (data[i] == 0x1B)
                {
                    text.Append("<ESC>");
                }
                else if (data[i] < 0x20 || data[i] >= 0x7F)
                {
                    text.Append('<').Append(data[i].ToString("X2")).Append('>');
                }
                else
                {
                    text.Append((char)data[i]);
                }
            }

            ListViewItem currentItem = new ListViewItem(offset.ToString("X8"));
            currentItem.SubItems.Add(count.ToString());
            currentItem.SubItems.Add(text.ToString());
            currentItem.ToolTipText = text.ToString();
            this.listView_Analyze.Items.Add(currentItem);
        }

        #endregion

        #region SNMP

        /// <summary>
        /// The printer's SNMP objects the SNMP tab sets: sysContact, sysName, sysLocation,
        /// prtGeneralCurrentOperator and prtGeneralServicePerson.
        /// </summary>
        private static readonly string[] SNMP_ObjectID = {
            "1.3.6.1.2.1.1.4.0", "1.3.6.1.2.1.1.5.0", "1.3.6.1.2.1.1.6.0",
            "1.3.6.1.2.1.43.5.1.1.4.1", "1.3.6.1.2.1.43.5.1.1.5.1" };

        /// <summary>
        /// The UDP port of the printer's SNMP agent: 161, unless the environment variable
        /// PRINTER_SNMP_PORT names another.
        /// </summary>
        private static int SNMP_Port
        {
            get
            {
                int port;
                return Int32.TryParse(Environment.GetEnvironmentVariable("PRINTER_SNMP_PORT"), out port) ? port : 161;
            }
        }

        /// <summary>Shows the saved SNMP values.</summary>
        private void LoadSetting_SNMP(ref XML paraValue)
        {
            this.textBox_SNMP_Contact.Text = paraValue.InternalTool_SNMP_Contact;
            this.textBox_SNMP_Name.Text = paraValue.InternalTool_SNMP_Name;
            this.textBox_SNMP_Location.Text = paraValue.InternalTool_SNMP_Location;
            this.textBox_SNMP_GeneralCurrentOperator.Text = paraValue.InternalTool_SNMP_GeneralCurrentOperator;
            this.textBox_SNMP_GeneralServicePerson.Text = paraValue.InternalTool_SNMP_GeneralServicePerson;
        }

        /// <summary>Copies the SNMP values into the settings.</summary>
        private void SaveSetting_SNMP()
        {
            XML sourceValue = this.setting.AppInfo;

            sourceValue.InternalTool_SNMP_Contact = this.textBox_SNMP_Contact.Text;
            sourceValue.InternalTool_SNMP_Name = this.textBox_SNMP_Name.Text;
            sourceValue.InternalTool_SNMP_Location = this.textBox_SNMP_Location.Text;
            sourceValue.InternalTool_SNMP_GeneralCurrentOperator = this.textBox_SNMP_GeneralCurrentOperator.Text;
            sourceValue.InternalTool_SNMP_GeneralServicePerson = this.textBox_SNMP_GeneralServicePerson.Text;
        }

        /// <summary>
        /// Sets the five SNMP values on the printer at the LAN address of the settings with one
        /// SNMP v2c SetRequest (community "public"), in a progress form.
        /// </summary>
        private void button_SNMP_Send_Click(object sender, EventArgs e)
        {
            XML source = this.setting.AppInfo;
            string[] values = {
                this.textBox_SNMP_Contact.Text, this.textBox_SNMP_Name.Text, this.textBox_SNMP_Location.Text,
                this.textBox_SNMP_GeneralCurrentOperator.Text, this.textBox_SNMP_GeneralServicePerson.Text };
            List<Variable> variables = new List<Variable>();
            for (int i = 0; i < values.Length; i++)
            {
                variables.Add(new Variable(new ObjectIdentifier(SNMP_ObjectID[i]), new OctetString(values[i])));
            }
            string address = source.Main_LAN_Address;
            int port = SNMP_Port;
            string showText = "[SNMP " + address + ":" + port + "], ";

            try
            {
                ProgressForm progressForm = new ProgressForm();
                progressForm.DoWork += (ProgressForm worker, DoWorkEventArgs args) =>
                {
                    try
                    {
                        worker.SetProgress(0, CombineString.StartMessageForProgressBar(showText));
                        IPEndPoint endPoint = new IPEndPoint(Dns.GetHostAddresses(address)[0], port);
                        Messenger.Set(VersionCode.V2, endPoint, new OctetString("public"), variables, source.Menu_ReadTimeout * 1000);
                        worker.SetProgress(100, CombineString.FinishedMessageForProgressBar(showText));
                    }
                    catch (Exception exp)
                    {
                        worker.SetErrorProgress(CombineString.ExceptionForProgressBar(showText, ShowException.GetExceptionMessage(exp)));
                    }
                };
                progressForm.DefaultStatusText = GetResourceString.GetString("MSG_PLEASE_WAIT");
                progressForm.CancellingText = GetResourceString.GetString("MSG_CANCEL_OPERATION");
                progressForm.Text = GetResourceString.GetString("TITLE_SEND_PARAMETER");
                progressForm.MessageBoxCaption = FormMain.appTitle;
                progressForm.AddDateTimeInfo = this.parentForm.AddDataTimeInfo;
                progressForm.ShowDialog();
            }
            catch (Exception exp)
            {
                ShowException.Show(base.Name, MethodBase.GetCurrentMethod().Name, exp);
            }
        }

        #endregion

        #region Checksum

        /// <summary>Shows the saved file name; the checksum is shown only once calculated.</summary>
        private void LoadSetting_Checksum(ref XML paraValue)
        {
            this.textBox_Checksum_FileName.Text = paraValue.InternalTool_Checksum_Filename;
            this.textBox_Checksum_Value.Clear();
        }

        /// <summary>Copies the file name into the settings.</summary>
        private void SaveSetting_Checksum()
        {
            this.setting.AppInfo.InternalTool_Checksum_Filename = this.textBox_Checksum_FileName.Text;
        }

        /// <summary>Asks for the file whose checksum is calculated.</summary>
        private void button_Checksum_FileName_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog fileDialog = new OpenFileDialog())
                {
                    fileDialog.FileName = this.textBox_Checksum_FileName.Text;
                    fileDialog.Filter = GetResourceString.GetString("FILTER_ALL");
                    fileDialog.FilterIndex = 1;
                    fileDialog.RestoreDirectory = true;
                    if (DialogResult.OK == fileDialog.ShowDialog())
                    {
                        this.textBox_Checksum_FileName.Text = fileDialog.FileName;
                    }
                }
            }
            catch (Exception exp)
            {
                ShowException.Show(base.Name, MethodBase.GetCurrentMethod().Name, exp);
            }
        }

        /// <summary>Shows the MD5 of the file as 32 upper-case hex digits.</summary>
        private void button_Checksum_Calculate_Click(object sender, EventArgs e)
        {
            this.textBox_Checksum_Value.Clear();
            if (!CheckFileName(this.textBox_Checksum_FileName.Text))
                return;

            try
            {
                using (MD5 md5 = MD5.Create())
                using (FileStream inStream = new FileStream(this.textBox_Checksum_FileName.Text, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    StringBuilder value = new StringBuilder();
                    foreach (byte b in md5.ComputeHash(inStream))
                    {
                        value.Append(b.ToString("X2"));
                    }
                    this.textBox_Checksum_Value.Text = value.ToString();
                }
            }
            catch (Exception exp)
            {
                ShowException.Show(base.Name, MethodBase.GetCurrentMethod().Name, exp);
            }
        }

        /// <summary>
        /// False, after a message, when the file name is empty or names no file.
        /// </summary>
        private bool CheckFileName(string fileName)
        {
            if (String.IsNullOrEmpty(fileName))
            {
                MessageBox.Show(GetResourceString.GetString("MSG_NO_FILE_BE_SELECTED"), FormMain.appTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            if (!File.Exists(fileName))
            {
                string strTemp = string.Format(GetResourceString.GetString("FORMAT_FILE_NOT_EXIST"), fileName);
                MessageBox.Show(strTemp, FormMain.appTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Asks for a file, starting at the file of path, or in the current directory when path
        /// is empty. The chosen file, or null when the dialog is cancelled.
        /// </summary>
        private static string SelectFile(string path)
        {
            using (OpenFileDialog fileDialog = new OpenFileDialog())
            {
                fileDialog.FileName = Path.GetFileName(path);
                fileDialog.InitialDirectory = String.IsNullOrEmpty(path) ? Environment.CurrentDirectory : Path.GetDirectoryName(path);
                fileDialog.Filter = GetResourceString.GetString("FILTER_ALL");
                fileDialog.FilterIndex = 1;
                fileDialog.RestoreDirectory = true;
                return (DialogResult.OK == fileDialog.ShowDialog()) ? fileDialog.FileName : null;
            }
        }

        #endregion

        #region Authentication

        /// <summary>Shows the saved product serial number.</summary>
        private void LoadSetting_Authentication(ref XML paraValue)
        {
            this.textBox_Authentication_ProductSerialNumber.Text = paraValue.InternalTool_Authentication_ProductSerialNumber;
        }

        /// <summary>Copies the product serial number into the settings.</summary>
        private void SaveSetting_Authentication()
        {
            this.setting.AppInfo.InternalTool_Authentication_ProductSerialNumber = this.textBox_Authentication_ProductSerialNumber.Text;
        }

        /// <summary>
        /// Pads the product serial number with '0' on the left to MaxLength, as Hardware Info
        /// does, and writes "serial,value" (the authentication value in eight hex digits) and a
        /// line end to a file the user picks.
        /// </summary>
        private void button_Authentication_Create_Click(object sender, EventArgs e)
        {
            if (this.textBox_Authentication_ProductSerialNumber.Text.Length == 0)
            {
                MessageBox.Show(GetResourceString.GetString("MSG_NO_PRODUCT_SERIAL_NUMBER"), FormMain.appTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            this.textBox_Authentication_ProductSerialNumber.Text = this.textBox_Authentication_ProductSerialNumber.Text.PadLeft(this.textBox_Authentication_ProductSerialNumber.MaxLength, '0');
            string serialNumber = this.textBox_Authentication_ProductSerialNumber.Text;

            try
            {
                using (SaveFileDialog fileDialog = new SaveFileDialog())
                {
                    fileDialog.FileName = serialNumber + ".txt";
                    fileDialog.Filter = GetResourceString.GetString("FILTER_TEXT");
                    fileDialog.FilterIndex = 1;
                    fileDialog.RestoreDirectory = true;
                    if (DialogResult.OK != fileDialog.ShowDialog())
                        return;

                    File.WriteAllText(fileDialog.FileName, serialNumber + "," + GetAuthenticationValue(serialNumber).ToString("X8") + "\r\n", Encoding.ASCII);
                }
            }
            catch (Exception exp)
            {
                ShowException.Show(base.Name, MethodBase.GetCurrentMethod().Name, exp);
            }
        }

        /// <summary>
        /// The authentication value of a serial number: a CRC-32 (reflected polynomial 0xEDB88320)
        /// of its ASCII bytes whose register starts at Authentication_Init_Value, with no final
        /// XOR.
        /// </summary>
        private uint GetAuthenticationValue(string serialNumber)
        {
            uint value = this.Authentication_Init_Value;
            foreach (byte b in Encoding.ASCII.GetBytes(serialNumber))
            {
                value ^= b;
                for (int bit = 0; bit < 8; bit++)
                {
                    value = ((value & 1) != 0) ? ((value >> 1) ^ 0xEDB88320) : (value >> 1);
                }
            }
            return value;
        }

        #endregion

        #region File Split

        /// <summary>
        /// Shows the saved File Split settings. The split string has no setting and stays as it
        /// is. The positions may be anything a file offset of the settings can be.
        /// </summary>
        private void LoadSetting_FileSplit(ref XML paraValue)
        {
            this.radioButton_FileSplit_FunctionSplitString.Checked = (paraValue.InternalTool_FileSplit_FileSplitIndex == (int)Constant.InternalTool_FileSplitOption.Search);
            this.radioButton_FileSplit_FunctionFileRange.Checked = !this.radioButton_FileSplit_FunctionSplitString.Checked;
            this.checkBox_FileSplit_SplitString_Skip.Checked = paraValue.InternalTool_FileSplit_CheckedSkip;

            this.numericUpDown_FileSplit_FileRange_StartPosition.Maximum = Int32.MaxValue;
            this.numericUpDown_FileSplit_FileRange_EndPosition.Maximum = Int32.MaxValue;
            this.numericUpDown_FileSplit_FileRange_StartPosition.Value = Math.Max(0, paraValue.InternalTool_FileSplit_StartNumber);
            this.numericUpDown_FileSplit_FileRange_EndPosition.Value = Math.Max(0, paraValue.InternalTool_FileSplit_EndNumber);

            this.fileSplitFilePath = paraValue.InternalTool_FileSplit_FilePath;
            this.richTextBox_FileSplit.Text = this.fileSplitFilePath;
            this.textBox_FileSplit_SaveFile_SavePath.Text = paraValue.InternalTool_FileSplit_SavePath;

            radioButton_FileSplit_Default_CheckedChanged(null, null);
        }

        /// <summary>Copies the File Split controls and the chosen file into the settings.</summary>
        private void SaveSetting_FileSplit()
        {
            XML sourceValue = this.setting.AppInfo;

            sourceValue.InternalTool_FileSplit_FileSplitIndex = (int)(this.radioButton_FileSplit_FunctionFileRange.Checked ? Constant.InternalTool_FileSplitOption.Range : Constant.InternalTool_FileSplitOption.Search);
            sourceValue.InternalTool_FileSplit_CheckedSkip = this.checkBox_FileSplit_SplitString_Skip.Checked;
            sourceValue.InternalTool_FileSplit_StartNumber = (int)this.numericUpDown_FileSplit_FileRange_StartPosition.Value;
            sourceValue.InternalTool_FileSplit_EndNumber = (int)this.numericUpDown_FileSplit_FileRange_EndPosition.Value;
            sourceValue.InternalTool_FileSplit_FilePath = this.fileSplitFilePath;
            sourceValue.InternalTool_FileSplit_SavePath = this.textBox_FileSplit_SaveFile_SavePath.Text;
        }

        /// <summary>Enables the group of the chosen function only.</summary>
        private void radioButton_FileSplit_Default_CheckedChanged(object sender, EventArgs e)
        {
            this.groupBox_FileSplit_SplitString.Enabled = this.radioButton_FileSplit_FunctionSplitString.Checked;
            this.groupBox_FileSplit_FileRange.Enabled = this.radioButton_FileSplit_FunctionFileRange.Checked;
        }

        /// <summary>Asks for the file to split and shows its name.</summary>
        private void button_FileSplit_Select_Click(object sender, EventArgs e)
        {
            try
            {
                string fileName = SelectFile(this.fileSplitFilePath);
                if (fileName != null)
                {
                    this.fileSplitFilePath = fileName;
                    this.richTextBox_FileSplit.Text = this.fileSplitFilePath;
                }
            }
            catch (Exception exp)
            {
                ShowException.Show(base.Name, MethodBase.GetCurrentMethod().Name, exp);
            }
        }

        /// <summary>Asks for the folder the pieces are saved in.</summary>
        private void button_FileSplit_SelectPath_Click(object sender, EventArgs e)
        {
            try
            {
                using (FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog())
                {
                    folderBrowserDialog1.SelectedPath = this.textBox_FileSplit_SaveFile_SavePath.Text;
                    if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                    {
                        this.textBox_FileSplit_SaveFile_SavePath.Text = folderBrowserDialog1.SelectedPath;
                    }
                }
            }
            catch (Exception exp)
            {
                ShowException.Show(base.Name, MethodBase.GetCurrentMethod().Name, exp);
            }
        }

        /// <summary>
        /// Cuts the chosen file and saves the pieces in the chosen folder, listed under the file
        /// name in richTextBox_FileSplit. By split string (its escapes such as \e or \x1B are
        /// read as in a regular expression), each piece starts at an occurrence of the string, or
        /// leaves it out with Skip, and empty pieces are dropped; the pieces are named
        /// name_1.ext, name_2.ext, ... By file range, the one piece runs from the start position
        /// up to, not including, the end position (at most the end of the file) and is named
        /// name_0x{start}_0x{end}.ext.
        /// </summary>
        private void button_FileSplit_Split_Click(object sender, EventArgs e)
        {
            if (!CheckFileName(this.fileSplitFilePath))
                return;

            string folder = this.textBox_FileSplit_SaveFile_SavePath.Text;
            if (!Directory.Exists(folder))
            {
                string strTemp = string.Format(GetResourceString.GetString("FORMAT_FOLDER_NOT_EXIST"), folder);
                MessageBox.Show(strTemp, FormMain.appTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                byte[] data = File.ReadAllBytes(this.fileSplitFilePath);
                string name = Path.GetFileNameWithoutExtension(this.fileSplitFilePath);
                string extension = Path.GetExtension(this.fileSplitFilePath);
                // Offset and length of each piece, and its file name.
                List<int[]> pieces = new List<int[]>();
                List<string> pieceNames = new List<string>();

                if (this.radioButton_FileSplit_FunctionSplitString.Checked)
                {
                    // Latin-1 keeps every character below 0x100 as the byte of that value.
                    byte[] mark = Encoding.GetEncoding(28591).GetBytes(Regex.Unescape(this.textBox_FileSplit_SplitString.Text));
                    if (mark.Length == 0)
                    {
                        MessageBox.Show(GetResourceString.GetString("MSG_NO_SPLIT_STRING"), FormMain.appTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    int pieceStart = 0;
                    int position = 0;
                    while (position <= data.Length - mark.Length)
                    {
                        int i = 0;
                        while (i < mark.Length && data[position + i] == mark[i])
                        {
                            i++;
                        }
                        if (i < mark.Length)
                        {
                            position++;
                            continue;
                        }

                        pieces.Add(new int[] { pieceStart, position - pieceStart });
                        position += mark.Length;
                        pieceStart = this.checkBox_FileSplit_SplitString_Skip.Checked ? position : position - mark.Length;
                    }
                    pieces.Add(new int[] { pieceStart, data.Length - pieceStart });
                    pieces.RemoveAll(piece => piece[1] == 0);

                    for (int i = 0; i < pieces.Count; i++)
                    {
                        pieceNames.Add(name + "_" + (i + 1) + extension);
                    }
                }
                else
                {
                    int start = (int)this.numericUpDown_FileSplit_FileRange_StartPosition.Value;
                    int end = (int)Math.Min(this.numericUpDown_FileSplit_FileRange_EndPosition.Value, data.Length);
                    if (end <= start)
                    {
                        MessageBox.Show(GetResourceString.GetString("MSG_FILE_RANGE_ERROR"), FormMain.appTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    pieces.Add(new int[] { start, end - start });
                    pieceNames.Add(name + "_0x" + ConvertFunction.DigitToHex((uint)start) + "_0x" + ConvertFunction.DigitToHex((uint)end) + extension);
                }

                StringBuilder list = new StringBuilder(this.fileSplitFilePath + "\n");
                for (int i = 0; i < pieces.Count; i++)
                {
                    string pieceFile = Path.Combine(folder, pieceNames[i]);
                    using (FileStream outStream = new FileStream(pieceFile, FileMode.Create, FileAccess.Write))
                    {
                        outStream.Write(data, pieces[i][0], pieces[i][1]);
                    }
                    list.AppendFormat("{0} ({1:0} B)\n", pieceFile, pieces[i][1]);
                }
                this.richTextBox_FileSplit.Text = list.ToString();
            }
            catch (Exception exp)
            {
                ShowException.Show(base.Name, MethodBase.GetCurrentMethod().Name, exp);
            }
        }

        #endregion
    }
}
