/*
 * Runs a page with two tabs. The command tab keeps a checked list of files and writes them to the
 * printer connection for a set number of rounds, and can read images back after each file. The
 * image-compare tab compares every file under one folder with the file at the same relative path
 * under a second folder, and writes diff images under a third. Command rows are keyed by full path
 * in ListViewItem.Name, so adding, importing, loading and internal drags all find a row through
 * that key. Per-tab load, save and Send handlers are registered in pageCallBack. Both long jobs
 * run under a ProgressForm whose work callback finds this page again through FormMain.CurrentPage,
 * and the send job shares sendFileList and FormMain.CurrentStream with its button handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Common_Method;
using BarcodePrinter_API;

namespace Printer_Utility
{
    public partial class PageTest : PageBase
    {
        /// <summary>
        /// Number of one-second waits for images to appear when checkBox_Command_GetLonger is
        /// checked; with it unchecked the limit is 1.
        /// </summary>
        private const int MaxRetryImageCount = 10;
        /// <summary>
        /// Full paths of the rows that were checked when Send was pressed, in list order.
        /// button_Command_Send_Click fills it before showing the progress form,
        /// CallBack_CommandSend reads it through FormMain.CurrentPage, and the handler's finally
        /// block sets it back to null, so it is non-null only during a send.
        /// </summary>
        private List<string> sendFileList;
        #region Menu ListView Item's flag
        /// <summary>
        /// Each flag is one distinct bit matching one entry of contextMenuStrip_Command in menu
        /// order; S1 to S4 stand for the four separators. A page's ItemFlag ORs together the bits
        /// of the entries it wants, and contextMenuStrip_Command_Opening shows an entry only when
        /// its bit is set.
        /// </summary>
        private uint Item_Add     = 0x01;
        private uint Item_Delete  = 0x02;
        private uint Item_Clear   = 0x04;
        private uint Item_S1      = 0x08;
        private uint Item_Import  = 0x10;
        private uint Item_Export  = 0x20;
        private uint Item_S2      = 0x40;
        private uint Item_SelectAll  = 0x80;
        private uint Item_RejectAlll = 0x100;
        private uint Item_InvertAll  = 0x200;
        private uint Item_S3      = 0x400;
        private uint Item_Send    = 0x800;
        private uint Item_S4      = 0x1000;
        private uint Item_Compare = 0x2000;
        #endregion

        /// <summary>
        /// ### Constructor ###
        /// </summary>
        public PageTest(FormMain parent)
        {
            // InitializeComponent must run first, because SetPageCallBack stores references to tab
            // pages, split containers and list views that are null until the designer code creates
            // them.
            InitializeComponent();

            sendFileList = null;

            InitPage(parent);
            SetPageCallBack();
        }

        /// <summary>
        /// ## Use to Store the Page's CallBack function
        /// </summary>
        private void SetPageCallBack()
        {
            // One entry per tab. The command tab gets its load and save callbacks, Send bound to
            // button_Command_Send_Click, the filter key FILTER_ALL and every menu bit except S4
            // and Compare. The image-compare tab has no Send handler and no filter, and its flag
            // holds only the Compare bit. SplitLeftRight is null for both tabs.
            pageCallBack = new PageCallBackFunction[] {
                 new PageCallBackFunction { TabPageName = "tabPage_Command",
                                            TabControl  = this.tabPage_Command,
                                            SplitUpDown = splitContainer_Command,
                                            SplitLeftRight = null,
                                            Visible     = true,
                                            LoadSetting = LoadSetting_Command,
                                            SaveSetting = SaveSetting_Command,
                                            SendClick   = button_Command_Send_Click,
                                            GetClick    = null,
                                            StopClick   = null,
                                            ClearClick  = null,
                                            ListViewObj = listView_Command,
                                            Filter      = "FILTER_ALL",
                                            ItemFlag    = Item_Add | Item_Delete | Item_Clear | Item_S1 | Item_Import | Item_Export | Item_S2 | Item_SelectAll | Item_RejectAlll | Item_InvertAll | Item_S3 | Item_Send,
                                          },
                 new PageCallBackFunction { TabPageName = "tabPage_ImageCompare",
                                            TabControl  = this.tabPage_ImageCompare,
                                            SplitUpDown = splitContainer_ImageCompare,
                                            SplitLeftRight = null,
                                            Visible     = true,
                                            LoadSetting = LoadSetting_ImageCompare,
                                            SaveSetting = SaveSetting_ImageCompare,
                                            SendClick   = null,
                                            GetClick    = null,
                                            StopClick   = null,
                                            ClearClick  = null,
                                            ListViewObj = listView_ImageCompare,
                                            Filter      = null,
                                            ItemFlag    = Item_Compare,
                                          }
              };
            
            SetTabPageSize(tabControl_Test);
        }

        /// <summary>
        /// Settings are applied on Load, after the constructor has registered LoadSetting_Command
        /// and LoadSetting_ImageCompare in pageCallBack.
        /// </summary>
        private void PageTest_Load(object sender, EventArgs e)
        {
            LoadSetting();
        }

        #region Common Page function
        /// <summary>
        /// ## Filter the KeyPress
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Delete anywhere on the page removes the selected rows of the current tab's list,
            // even when a text box has focus. The key is still passed on to base.ProcessCmdKey, so
            // it is not swallowed.
            if (Keys.Delete == keyData)
            {
                deleteToolStripMenuItem_Click(null, null);
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// ## Add a item to specified ListView
        /// </summary>
        private bool AddItemToListView(string tabPageName, string str, bool check)
        {
            // Adds a file row or refreshes an existing one. The lookup by path runs before
            // anything is built. A path that is already listed is updated in place and keeps its
            // check state, so adding the same file twice never makes a second row. Returns false
            // when the file does not exist or when the tab is not the command tab.
            ListViewItem matchItemObj = CheckItemFromListView(tabPageName, str);
            ViewItem_File viewItemFile = null;
            FileInfo fileInfo;

            switch (tabPageName)
            {
                case "tabPage_Command":
                    fileInfo = new FileInfo(str);
                    // A missing file returns false with no message, so import and drop pass over
                    // dead paths silently.
                    if (false == fileInfo.Exists) return false; 
                    break;
                default:
                    MessageBox.Show(GetResourceString.GetString("MSG_NO_THIS_ITEM"),
                                    GetResourceString.GetString("MSG_ERROR"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
            }

            // Text gets the bare file name and ToolTipText the full path, which later becomes the
            // row key. Size is the length in bytes, cast to uint.
            switch (tabPageName)
            {
                case "tabPage_Command":
                    viewItemFile         = new ViewItem_File();
                    viewItemFile.Text    = fileInfo.Name;
                    viewItemFile.ToolTipText = str;
                    viewItemFile.Checked = check;
                    viewItemFile.Type    = 0;
                    viewItemFile.Folder  = fileInfo.DirectoryName;
                    viewItemFile.Size    = (uint)fileInfo.Length;
                    break;
            }
            

            if (null == matchItemObj)
            {
                AddItemToListView(tabPageName, viewItemFile);
            }
            else
            {
                UpdateItemToListView(tabPageName, matchItemObj, viewItemFile);
            }

            return true;
        }

        /// <summary>
        /// ## Add a item to specified ListView
        /// </summary>
        private void AddItemToListView(string tabPageName, object viewItem_obj)
        {
            // Builds a row for the command list. Column 0 stays empty because it only carries the
            // owner-drawn check box. Sub-items 1 to 3 hold name, folder and a size such as "1536
            // B", which is the layout SaveSetting_Command reads back by index. LoadSetting_Command
            // calls this overload directly with stored data when a saved file no longer exists.
            switch (tabPageName)
            {
                case "tabPage_Command":
                    ViewItem_File viewItemFile = (ViewItem_File)viewItem_obj;
                    ListViewItem item = new ListViewItem();

                    // Name holds the full path, and CheckItemFromListView uses it as the key for
                    // Items[str].
                    item.Name       = viewItemFile.ToolTipText;
                    item.Text       = "";
                    item.ToolTipText= viewItemFile.ToolTipText;
                    item.Checked    = viewItemFile.Checked;
                    item.SubItems.Add(viewItemFile.Text);
                    item.SubItems.Add(viewItemFile.Folder);
                    item.SubItems.Add(string.Format("{0:0} B", viewItemFile.Size));
                    // Every command row goes into the group keyed by the first entry of
                    // Constant.strGereralType. LoadSetting_Command creates that group, and
                    // CloneRow uses the same one.
                    item.Group      = listView_Command.Groups[Constant.strGereralType[0]];
                    listView_Command.Items.Add(item);
                    break;
                default:
                    MessageBox.Show(GetResourceString.GetString("MSG_NO_THIS_ITEM"),
                                    GetResourceString.GetString("MSG_ERROR"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }
        }

        /// <summary>
        /// ## Update a added item to specified ListView
        /// </summary>
        private void UpdateItemToListView(string tabPageName, object listview_item, object viewItem_obj)
        {
            // Rewrites the visible columns of an existing row from fresh file data. Checked and
            // ToolTipText are left untouched, so the user's check state survives a re-add or an
            // import.
            switch (tabPageName)
            {
                case "tabPage_Command":
                    string name;
                    ViewItem_File viewItemFile = (ViewItem_File)viewItem_obj;
                    ListViewItem item = (ListViewItem)listview_item;

                    // Name is kept aside before SubItems.Clear and written back afterwards,
                    // because the key is stored on the first sub-item. Without this step the row
                    // could no longer be found by its path.
                    name = item.Name;
                    item.SubItems.Clear();
                    item.Name           = name;
                    item.Text           = "";
                    item.SubItems.Add(viewItemFile.Text);
                    item.SubItems.Add(viewItemFile.Folder);
                    item.SubItems.Add(string.Format("{0:0} B", viewItemFile.Size));
                    break;
                default:
                    MessageBox.Show(GetResourceString.GetString("MSG_NO_THIS_ITEM"),
                                    GetResourceString.GetString("MSG_ERROR"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
            }
        }

        /// <summary>
        /// ## Check if the item is already in the ListView
        /// </summary>
        private ListViewItem CheckItemFromListView(string tabPageName, string str)
        {
            // Items[str] looks rows up by Name, so this finds a row by full path. It yields null
            // when no row matches or when the tab has no list view.
            ListView currentListView = GetListViewObject(tabPageName);
            return currentListView == null ? null : currentListView.Items[str];
        }

        /// <summary>
        /// ## Remove a added item from specified ListView
        /// </summary>
        private void RemoveItemFromListView(string tabPageName, string str)
        {
            ListViewItem matchItemObj = CheckItemFromListView(tabPageName, str);
            // Removal by path does nothing when no row has that key.
            if (null == matchItemObj) return;

            ListView currentListView = GetListViewObject(tabPageName);
            if (null != currentListView)
            {
                currentListView.Items.Remove(matchItemObj);
            }
        }

        /// <summary>
        /// ## Remove a added item from specified ListView
        /// </summary>
        private void RemoveItemFromListView(string tabPageName, int index)
        {
            // Removes by position, so the index must be valid for the current list;
            // deleteToolStripMenuItem_Click takes it from the live SelectedIndices.
            ListView currentListView = GetListViewObject(tabPageName);
            if (null != currentListView)
            {
                currentListView.Items.RemoveAt(index);
            }
        }

        /// <summary>
        /// ## Set ListView Items to Checked or UnChecked
        /// </summary>
        private void SetListViewItemChecked(PageBase.SelectType type)
        {
            // Works on whichever tab is selected; a tab with no list view returns at once.
            ListView lv = GetListViewObject(tabControl_Test.SelectedTab.Name);
            if (null == lv) return;

            // BeginUpdate and EndUpdate stop the list from repainting once per row while every
            // check is set.
            lv.BeginUpdate();
            #region Select Type
            ListView.ListViewItemCollection items = lv.Items;
            for (int i = 0; i < items.Count; i++)
            {
                switch (type)
                {
                    case SelectType.SelectAll:
                        items[i].Checked = true;
                        break;
                    case SelectType.RejectAll:
                        items[i].Checked = false;
                        break;
                    case SelectType.InvertAll:
                        // InvertAll flips each row on its own, so rows checked as [on, off, off]
                        // become [off, on, on].
                        items[i].Checked = !items[i].Checked;
                        break;
                }
            }
            #endregion Select Type
            lv.EndUpdate();
        }

        /// <summary>
        /// ## Text is empty, set it to default zero value.
        /// </summary>
        private void numericUpDown_Leave(object sender, EventArgs e)
        {
            // Shared Leave handler for all five numeric boxes in the designer. When the user has
            // cleared the text, the box is filled in again from Value so it never stays blank.
            // Boxes that still have text are left alone.
            NumericUpDown target = (NumericUpDown)sender;
            if (String.IsNullOrEmpty(target.Text))
            {
                // The format is built in two steps because the braces have to be passed as
                // arguments. With DecimalPlaces 1 and Hexadecimal off, the first Format yields
                // "{0:D.1}", and the second Format applies that to Value cast to int.
                string frame = "{2}0:{0}.{1}{3}";
                string format = string.Format(frame, (target.Hexadecimal ? "X" : "D"), target.DecimalPlaces, '{', '}');
                target.Text = string.Format(format, (int)target.Value);
            }
        }
        #endregion
        #region ListView Events
        /// <summary>
        /// ## ListView Item's start drag
        /// </summary>
        private void listView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Starts an internal drag. Clones of the selected rows go into a throw-away ListView
            // that is never shown. listView_DragEnter and listView_DragDrop test for the ListView
            // type name to tell a row move from a file drop.
            ListView lv = sender as ListView;
            ListView lvtemp = new ListView();

            lvtemp.Items.AddRange(lv.SelectedItems
                                    .Cast<ListViewItem>()
                                    .Select(item => (ListViewItem)item.Clone())
                                    .ToArray()
                                 );

            DoDragDrop(lvtemp, DragDropEffects.Move);
        }

        /// <summary>
        /// ## ListVie Drag Enter event
        /// </summary>
        private void listView_DragEnter(object sender, DragEventArgs e)
        {
            // Files from the shell get Link and rows from listView_ItemDrag get Move.
            // listView_DragDrop adds files only when the effect is Link.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Link;
            }
            else
            if (e.Data.GetDataPresent(typeof(ListView).ToString()))
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// ## ListView Drag Drop event.
        /// For External Drag, add items to this ListView.
        /// For Internal Drag, Change this ListView's items.
        /// </summary>
        private void listView_DragDrop(object sender, DragEventArgs e)
        {
            // Handles two kinds of drop. Shell files are added as unchecked rows, and rows dragged
            // inside the list are moved to the drop position.
            ListView lv = sender as ListView;
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] filelist = (string[])e.Data.GetData(DataFormats.FileDrop);
                lv.BeginUpdate();
                #region Multi Select File Events
                foreach (string file in filelist)
                {
                    // Folders and vanished paths are skipped. An exception on one file is shown,
                    // and the loop goes on with the next file.
                    if (false == File.Exists(file)) continue;

                    try
                    {
                        switch (e.Effect)
                        {
                            case DragDropEffects.Link:
                                // Files go to the selected tab's list, unchecked; a path that is
                                // already listed is refreshed, not duplicated.
                                AddItemToListView(tabControl_Test.SelectedTab.Name, file, false);
                                break;
                        }
                    }
                    catch (Exception exp)
                    {
                        ShowException.Show(Name, MethodBase.GetCurrentMethod().Name, exp);
                    }
                }
                #endregion Multi Select File Events
                lv.EndUpdate();
            }
            else
            if (e.Data.GetDataPresent(typeof(ListView).ToString()))
            {
                // The payload holds clones of the rows that were selected when the drag began. The
                // originals in lv are still selected and are removed further down.
                ListView lvtemp = (ListView)e.Data.GetData(typeof(ListView).ToString());
                if (0 == lvtemp.Items.Count) return;

                try
                {
                    lv.BeginUpdate();
                    // Drop coordinates arrive in screen space, so they are converted to client
                    // space before finding the row under the cursor.
                    Point point = lv.PointToClient(new Point(e.X, e.Y));
                    ListViewItem hoverItem = lv.GetItemAt(point.X, point.Y); // Get Hover Item
                    ListViewItem insertedItem = null;
                    int startIndex;
                    int count;

                    #region Insert Items
                    // On a drop over empty space, the copies go to the end of the list in their
                    // original order.
                    if (hoverItem == null)
                    {
                        for (int i = 0; i < lvtemp.Items.Count; i++)
                        {
                            insertedItem = CloneRow(lvtemp.Items[i]);
                            // The key is set again from the tool tip because CloneRow does not
                            // copy Name. Without it, the moved row could not be found by path.
                            insertedItem.Name = insertedItem.ToolTipText;
                            lv.Items.Add(insertedItem);
                        }
                    }
                    else
                    {
                        int hoverIndex = hoverItem.Index;
                        // A downward drag needs one extra step because the originals are still in
                        // the list. With rows A,B,C,D and A dropped on C, index 2 becomes 3: the
                        // copy goes in after C giving A,B,C,A',D, and removing A leaves B,C,A',D.
                        // Dropping D on B keeps index 1: A,D',B,C,D, then A,D',B,C.
                        if (hoverIndex > lv.SelectedItems[0].Index) hoverIndex++;
                        // Inserting from the last dragged row backwards at one fixed index keeps
                        // the dragged rows in their original order, and insertedItem ends up as
                        // the first of them.
                        for (int i = lvtemp.Items.Count - 1; i >= 0; i--)
                        {
                            insertedItem = CloneRow(lvtemp.Items[i]);
                            insertedItem.Name = insertedItem.ToolTipText;
                            lv.Items.Insert(hoverIndex, insertedItem);
                        }
                    }
                    #endregion Insert Items

                    #region Remove old Items
                    // Only the original rows are selected at this point, since the CloneRow copies
                    // are new items. This loop therefore removes exactly the rows that were
                    // dragged.
                    foreach (ListViewItem item in lv.SelectedItems)
                    {
                        lv.Items.Remove(item);
                    }

                    if (true)
                    {
                        // Every row after insertedItem is rebuilt with CloneRow, removed, and
                        // appended again in the same order. The list order stays the same while
                        // those rows become fresh copies in the general group. For A',B,C,D with
                        // insertedItem A', count is 3, and B, C and D are rebuilt one by one.
                        startIndex = lv.Items.IndexOf(insertedItem) + 1;
                        count = lv.Items.Count - startIndex;
                        while (0 != count)
                        {
                            ListViewItem item = CloneRow(lv.Items[startIndex]);
                            lv.Items.RemoveAt(startIndex);
                            item.Name = item.ToolTipText;
                            lv.Items.Add(item);
                            count--;
                        }
                    }
                   
                    #endregion Remove old Items
                    lv.EndUpdate();
                }
                catch (Exception exp)
                {
                    ShowException.Show(Name, MethodBase.GetCurrentMethod().Name, exp);
                }
            }
        }

        /// <summary>
        /// A copy of a row. Mono's Clone leaves the copy's sub-items with the original row,
        /// where they are not drawn, and the copy in no group, so the copy is made anew from the
        /// row's texts, check and tool tip, in the group AddItemToListView gives.
        /// </summary>
        private ListViewItem CloneRow(ListViewItem row)
        {
            // Each sub-item text, including the empty first column, becomes a sub-item of the
            // copy, so the column layout matches the one AddItemToListView builds.
            ListViewItem copy = new ListViewItem(row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(subItem => subItem.Text).ToArray(),
                                                 listView_Command.Groups[Constant.strGereralType[0]]);
            copy.ToolTipText = row.ToolTipText;
            copy.Checked = row.Checked;
            return copy;
        }
        #endregion  ListView Events

        /// <summary>
        /// ## Open the selected file for Add.
        /// </summary>
        private void addToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The file dialog opens in the folder of the last row's path, or in the process's
            // current directory when the list is empty.
            int count;
            string initialDirectory = null;
            string searchpattern = null;
            ListView lv = GetListViewObject(tabControl_Test.SelectedTab.Name, ref searchpattern);
            if (null == lv) return;

            count = lv.Items.Count;
            if (0 == count)
            {
                initialDirectory = Environment.CurrentDirectory;
            }
            else
            {
                initialDirectory = Path.GetDirectoryName(lv.Items[count - 1].ToolTipText);
            }
            // GetListViewObject hands back the filter as a resource key, which is turned into the
            // dialog's filter text here.
            searchpattern = GetResourceString.GetString(searchpattern);

            try
            {
                using (OpenFileDialog dialog = new OpenFileDialog())
                {
                    dialog.InitialDirectory = initialDirectory;
                    dialog.Filter = searchpattern;
                    dialog.FilterIndex = 1;
                    dialog.Multiselect = true;
                    dialog.RestoreDirectory = true;

                    // Every chosen file goes through AddItemToListView unchecked; paths already
                    // listed are refreshed, not duplicated.
                    if (DialogResult.OK == dialog.ShowDialog())
                    {
                        lv.BeginUpdate();
                        foreach (string file in dialog.FileNames)
                        {
                            AddItemToListView(tabControl_Test.SelectedTab.Name, file, false);
                        }
                        lv.EndUpdate();
                    }
                }
            }
            catch (Exception exp)
            {
                ShowException.Show(Name, MethodBase.GetCurrentMethod().Name, exp);
            }
        }

        /// <summary>
        /// ## When Menu Delete Click, Remove Selected Items.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ListView lv = GetListViewObject(tabControl_Test.SelectedTab.Name);
            if (null == lv) return;

            lv.BeginUpdate();
            // count is taken once, and each pass removes SelectedIndices[0]. The collection is
            // live, so after each removal index 0 names the topmost selected row still left, and
            // count passes remove every selected row.
            int count = lv.SelectedItems.Count;
            ListView.SelectedIndexCollection selectedIndices = lv.SelectedIndices;
            string tabPageName = tabControl_Test.SelectedTab.Name;
            while (0 != count)
            {
                #region Remove Selected Items
                RemoveItemFromListView(tabPageName, selectedIndices[0]);
                #endregion Remove Selected Items
                count--;
            }
            lv.EndUpdate();
        }

        /// <summary>
        /// ## When Menu Clear Click, Clear the item of specified ListView.
        /// </summary>
        private void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ListView lv = GetListViewObject(tabControl_Test.SelectedTab.Name);
            if (null != lv)
            {
                // Removes all rows of the current tab's list but keeps its columns and groups,
                // unlike the ListView.Clear calls in the load methods.
                lv.Items.Clear();
            }
        }

        /// <summary>
        /// ## When Menu Send Click, run the Send handler of the selected page.
        /// </summary>
        private void sendToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Dispatches to RunClickHandler with the selected tab's name and ButtonType.Send.
            // pageCallBack registers button_Command_Send_Click as the command tab's Send and none
            // for image compare.
            RunClickHandler(tabControl_Test.SelectedTab.Name, ButtonType.Send, sender, e);
        }

        /// <summary>
        /// Import and export always work on the command list, whatever tab is selected.
        /// </summary>
        private void importToolStripMenuItem_Click(object sender, EventArgs e)
        {
            button_Command_Import_Click(null, null);
        }

        private void exportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            button_Command_Export_Click(null, null);
        }

        /// <summary>
        /// ## Select All Item
        /// </summary>
        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetListViewItemChecked(SelectType.SelectAll);
        }

        /// <summary>
        /// ## Reject All Item
        /// </summary>
        private void rejectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetListViewItemChecked(SelectType.RejectAll);
        }

        /// <summary>
        /// ## Invert All Item
        /// </summary>
        private void invertAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetListViewItemChecked(SelectType.InvertAll);
        }

        /// <summary>
        /// ## Compare Image
        /// </summary>
        private void compareToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same as pressing the Compare button, so its folder check and progress form apply.
            button_ImageCompare_Compare_Click(null, null);
        }

        /// <summary>
        /// ## Use to Configure the Opening status of ContextMenuStrip.
        /// </summary>
        private void contextMenuStrip_Command_Opening(object sender, CancelEventArgs e)
        {
            // Each entry, separators included, is shown or hidden every time the menu opens, based
            // on one bit of the flag. A flag of 0x2000 leaves only Compare visible.
            uint flag = GetContextMenuStripFlag(tabControl_Test.SelectedTab.Name);

            addToolStripMenuItem.Visible = 0 != (Item_Add & flag);
            deleteToolStripMenuItem.Visible = 0 != (Item_Delete & flag);
            clearToolStripMenuItem.Visible = 0 != (Item_Clear & flag);
            toolStripSeparator1.Visible = 0 != (Item_S1 & flag);
            importToolStripMenuItem.Visible = 0 != (Item_Import & flag);
            exportToolStripMenuItem.Visible = 0 != (Item_Export & flag);
            toolStripSeparator2.Visible = 0 != (Item_S2 & flag);
            selectAllToolStripMenuItem.Visible = 0 != (Item_SelectAll & flag);
            rejectAllToolStripMenuItem.Visible = 0 != (Item_RejectAlll & flag);
            invertAllToolStripMenuItem.Visible = 0 != (Item_InvertAll & flag);
            toolStripSeparator3.Visible = 0 != (Item_S3 & flag);
            sendToolStripMenuItem.Visible = 0 != (Item_Send & flag);
            toolStripSeparator4.Visible = 0 != (Item_S4 & flag);
            compareToolStripMenuItem.Visible = 0 != (Item_Compare & flag);

        }

        /// <summary>
        /// ## When Page is Loading, load the page's setting file. 
        /// </summary>
        private void LoadSetting_Command(ref XML paraValue)
        {
            // A fresh XML object supplies the default for any stored number that falls outside a
            // box's range.
            XML defaultXML = new XML();

            #region ListView Setting
            listView_Command.BeginUpdate();
            // ListView.Clear drops both columns and items, so the columns are rebuilt every time
            // settings load.
            listView_Command.Clear();

            // Column 0 is 20 pixels wide and holds only the check box.
            // listView_Command_DrawColumnHeader paints a check box in its header, not this text.
            ColumnHeader columnHeader_Status = new ColumnHeader
            {
                Text = GetResourceString.GetString("TITLE_FILENAME"),
                TextAlign = HorizontalAlignment.Left,
                Width = 20,
            };

            ColumnHeader columnHeader_Name = new ColumnHeader
            {
                Text = GetResourceString.GetString("TITLE_FILENAME"),
                TextAlign = HorizontalAlignment.Left,
                Width = 200,
            };

            ColumnHeader columnHeader_Folder = new ColumnHeader
            {
                Text = GetResourceString.GetString("TITLE_IN_FOLDER"),
                TextAlign = HorizontalAlignment.Left,
                Width = 300,
            };

            ColumnHeader columnHeader_Size = new ColumnHeader
            {
                Text = GetResourceString.GetString("TITLE_SIZE"),
                TextAlign = HorizontalAlignment.Right,
                Width = 80,
            };

            listView_Command.Columns.AddRange(new ColumnHeader[] { columnHeader_Status, columnHeader_Name, columnHeader_Folder, columnHeader_Size });

            #region Groups
            // One group is created per key of Constant.strGereralType. Rows go into the first
            // group, so the groups must exist before any row is added below.
            listView_Command.Groups.Clear();
            foreach (string key in Constant.strGereralType)
            {
                listView_Command.Groups.Add(key, GetResourceString.GetString(key));
            }
            #endregion Groups

            // Saved rows whose file still exists are read again from disk for current name, folder
            // and size. The others are added from the stored values, so dead paths stay listed
            // with their last known details. Both kinds keep their saved check state.
            if (null != paraValue.Test_Command_List)
            {
                foreach (ViewItem_File viewItemFile in paraValue.Test_Command_List)
                {
                    if (File.Exists(viewItemFile.ToolTipText))
                    {
                        AddItemToListView("tabPage_Command", viewItemFile.ToolTipText, viewItemFile.Checked);
                    }
                    else
                    {
                        AddItemToListView("tabPage_Command", viewItemFile); 
                    }
                }
            }
            listView_Command.EndUpdate();
            #endregion ListView Setting

            #region NumericUpDown Setting
            #region numericUpDown_Command_Blocksize
            // The block-size range follows FormMain's buffer size: the minimum and the step are
            // MaxBufferSize / 1024. With MaxBufferSize 4096, the minimum and step are 4 and the
            // maximum is (2048 / 4) * 4 = 2048.
            numericUpDown_Command_Blocksize.Minimum = parentForm.MaxBufferSize / 1024;
            numericUpDown_Command_Blocksize.Increment = numericUpDown_Command_Blocksize.Minimum;
            numericUpDown_Command_Blocksize.Maximum = (2048 / numericUpDown_Command_Blocksize.Minimum) * numericUpDown_Command_Blocksize.Minimum;
            // A stored value outside the range is replaced by the XML default before it is
            // assigned, because setting Value outside Minimum..Maximum throws
            // ArgumentOutOfRangeException. The same guard repeats for each numeric box below.
            if (numericUpDown_Command_Blocksize.Minimum > paraValue.Test_Command_Blocksize || paraValue.Test_Command_Blocksize > numericUpDown_Command_Blocksize.Maximum)
            {
                paraValue.Test_Command_Blocksize = defaultXML.Test_Command_Blocksize;
            }
            numericUpDown_Command_Blocksize.Value = paraValue.Test_Command_Blocksize;
            #endregion numericUpDown_Command_Blocksize
            #region numericUpDown_Command_SleepTime_Blocksize
            if (numericUpDown_Command_SleepTime_Blocksize.Minimum > paraValue.Test_Command_SleepTime_Blocksize || paraValue.Test_Command_SleepTime_Blocksize > numericUpDown_Command_SleepTime_Blocksize.Maximum)
            {
                paraValue.Test_Command_SleepTime_Blocksize = defaultXML.Test_Command_SleepTime_Blocksize;
            }
            numericUpDown_Command_SleepTime_Blocksize.Value = paraValue.Test_Command_SleepTime_Blocksize;
            #endregion numericUpDown_Command_SleepTime_Blocksize
            #region numericUpDown_Command_SleepTime_SendFile
            if (numericUpDown_Command_SleepTime_SendFile.Minimum > paraValue.Test_Command_SleepTime_SendFile || paraValue.Test_Command_SleepTime_SendFile > numericUpDown_Command_SleepTime_SendFile.Maximum)
            {
                paraValue.Test_Command_SleepTime_SendFile = defaultXML.Test_Command_SleepTime_SendFile;
            }
            numericUpDown_Command_SleepTime_SendFile.Value = paraValue.Test_Command_SleepTime_SendFile;
            #endregion numericUpDown_Command_SleepTime_SendFile
            #region numericUpDown_Command_RoundTimes
            if (numericUpDown_Command_RoundTimes.Minimum > paraValue.Test_Command_RoundTimes || paraValue.Test_Command_RoundTimes > numericUpDown_Command_RoundTimes.Maximum)
            {
                paraValue.Test_Command_RoundTimes = defaultXML.Test_Command_RoundTimes;
            }
            numericUpDown_Command_RoundTimes.Value = paraValue.Test_Command_RoundTimes;
            #endregion numericUpDown_Command_RoundTimes
            #region numericUpDown_Command_SleepTime_RoundTime
            if (numericUpDown_Command_SleepTime_RoundTime.Minimum > paraValue.Test_Command_SleepTime_RoundTime || paraValue.Test_Command_SleepTime_RoundTime > numericUpDown_Command_SleepTime_RoundTime.Maximum)
            {
                paraValue.Test_Command_SleepTime_RoundTime = defaultXML.Test_Command_SleepTime_RoundTime;
            }
            numericUpDown_Command_SleepTime_RoundTime.Value = paraValue.Test_Command_SleepTime_RoundTime;
            #endregion numericUpDown_Command_SleepTime_RoundTime
            #endregion NumericUpDown Setting

            #region TextBox Setting
            checkBox_Command_GetSavePicture.Checked = paraValue.Test_Command_CheckedGetSavePicture;
            textBox_Command_SavePath.Text = paraValue.Test_Command_SavePath;

            #endregion TextBox Setting

            #region CheckBox Setting
            checkBox_Command_OpenCloseFile.Checked = paraValue.Test_Command_EnabledOpenClose;
            #endregion CheckBox Setting
        }

        /// <summary>
        /// Copies the command tab's state into setting.AppInfo; SaveSetting_ImageCompare does the
        /// same for the other tab.
        /// </summary>
        private void SaveSetting_Command()
        {
            XML xml = setting.AppInfo;

            ListView.ListViewItemCollection items = listView_Command.Items;
            int itemCount = items.Count;
            #region ListView
            // Array.Resize creates the array when it is null and otherwise trims or grows it to
            // the row count, so every slot is filled below.
            Array.Resize(ref xml.Test_Command_List, itemCount);
            for (int i = 0; i < itemCount; i++)
            {
                xml.Test_Command_List[i]             = new ViewItem_File();
                // Sub-items are read by position, relying on the layout from AddItemToListView: 1
                // is the name, 2 the folder, 3 the size.
                xml.Test_Command_List[i].Text        = items[i].SubItems[1].Text;
                xml.Test_Command_List[i].ToolTipText = items[i].ToolTipText;
                xml.Test_Command_List[i].Checked     = items[i].Checked;
                xml.Test_Command_List[i].Type        = 0;
                xml.Test_Command_List[i].Folder      = items[i].SubItems[2].Text;
                // The size text "1536 B" is split on the space and its first part parsed as base
                // 10, which gives 1536.
                string[] size = items[i].SubItems[3].Text.Split(new char[] { ' ' });
                xml.Test_Command_List[i].Size        = Convert.ToUInt32(size[0], 10);
            }
            #endregion ListView

            #region setting.User settings
            #region numericUpDown_Command_SleepTime_SendFile
            // The numeric boxes are stored as their decimal values, including the sleep times that
            // carry one decimal place.
            xml.Test_Command_SleepTime_SendFile = numericUpDown_Command_SleepTime_SendFile.Value;
            #endregion numericUpDown_Command_SleepTime_SendFile
            #region numericUpDown_Command_Blocksize
            xml.Test_Command_Blocksize = numericUpDown_Command_Blocksize.Value;
            #endregion numericUpDown_Command_Blocksize
            #region numericUpDown_Command_SleepTime_Blocksize
            xml.Test_Command_SleepTime_Blocksize = numericUpDown_Command_SleepTime_Blocksize.Value;
            #endregion numericUpDown_Command_SleepTime_Blocksize
            #region checkBox_Command_OpenCloseFile
            xml.Test_Command_EnabledOpenClose = checkBox_Command_OpenCloseFile.Checked;
            #endregion checkBox_Command_OpenCloseFile
            #region numericUpDown_Command_SleepTime_RoundTime
            xml.Test_Command_SleepTime_RoundTime = numericUpDown_Command_SleepTime_RoundTime.Value;
            #endregion numericUpDown_Command_SleepTime_RoundTime
            #region numericUpDown_Command_RoundTimes
            xml.Test_Command_RoundTimes = numericUpDown_Command_RoundTimes.Value;
            #endregion numericUpDown_Command_RoundTimes

            xml.Test_Command_SavePath = textBox_Command_SavePath.Text;
            xml.Test_Command_CheckedGetSavePicture = checkBox_Command_GetSavePicture.Checked;

            #endregion setting.User settings
        }

        #region Export/Import
        /// <summary>
        /// Writes the full path of every row, checked or not, one per line.
        /// button_Command_Import_Click reads that format back.
        /// </summary>
        private void button_Command_Export_Click(object sender, EventArgs e)
        {
            try
            {
                using (SaveFileDialog dialog = new SaveFileDialog())
                {
                    dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                    dialog.FileName = "Export.txt";
                    dialog.Title = GetResourceString.GetString("TITLE_EXPORT");
                    dialog.Filter = GetResourceString.GetString("FILTER_TEXT");
                    dialog.FilterIndex = 1;
                    dialog.RestoreDirectory = true;

                    if (DialogResult.OK == dialog.ShowDialog())
                    {
                        string[] FileList;
                        #region ListView
                        FileList = listView_Command.Items.Cast<ListViewItem>()
                                                   .Select(item => item.ToolTipText)
                                                   .ToArray();
                        #endregion ListView
                        #region Save to file
                        File.WriteAllLines(dialog.FileName, FileList);
                        #endregion  Save to file
                    };
                }
            }
            catch (Exception exp)
            {
                ShowException.Show(Name, MethodBase.GetCurrentMethod().Name, exp);
            }
        }

        /// <summary>
        /// Each line of the chosen file is treated as a path and added checked. Lines naming
        /// missing files are dropped by AddItemToListView without a message, and paths already
        /// listed are refreshed.
        /// </summary>
        private void button_Command_Import_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog dialog = new OpenFileDialog())
                {
                    dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                    dialog.FileName = "";
                    dialog.Title = GetResourceString.GetString("TITLE_IMPORT");
                    dialog.Filter = GetResourceString.GetString("FILTER_TEXT");
                    dialog.FilterIndex = 1;
                    dialog.RestoreDirectory = true;

                    if (DialogResult.OK == dialog.ShowDialog())
                    {
                        string[] FileList;
                        #region Read from import file
                        FileList = File.ReadAllLines(dialog.FileName);
                        foreach (string file in FileList)
                        {
                            AddItemToListView("tabPage_Command", file, true);
                        }
                        #endregion Read from import file
                    };
                }
            }
            catch (Exception exp)
            {
                ShowException.Show(Name, MethodBase.GetCurrentMethod().Name, exp);
            }
        } 
        #endregion Export/Import

        #region Select Folder
        /// <summary>
        /// The dialog starts at the current save path, and the text box changes only when the user
        /// confirms.
        /// </summary>
        private void button_Command_Select_Click(object sender, EventArgs e)
        {
            try
            {
                using (FolderBrowserDialog dialog = new FolderBrowserDialog())
                {
                    dialog.SelectedPath = textBox_Command_SavePath.Text;
                    dialog.Description = GetResourceString.GetString("MSG_SELECT_FOLDER_SAVE_PICTURE_DATA");

                    if (DialogResult.OK == dialog.ShowDialog())
                    {
                        textBox_Command_SavePath.Text = dialog.SelectedPath;
                    }
                }
            }
            catch (Exception exp)
            {
                ShowException.Show(Name, MethodBase.GetCurrentMethod().Name, exp);
            }
        }
        #endregion Select Folder

        #region Send File
        private void button_Command_Send_Click(object sender, EventArgs e)
        {
            // Picture saving is allowed only when the current port is USB, and at least one row
            // must be checked. If either check fails, a message is shown and nothing is sent.
            if (checkBox_Command_GetSavePicture.Checked && ("USB" != parentForm.CurrentPortName))
            {
                MessageBox.Show(GetResourceString.GetString("MSG_SAVE_PICTURE_MODE"), FormMain.appTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (0 == listView_Command.CheckedItems.Count)
            {
                MessageBox.Show(GetResourceString.GetString("MSG_NO_FILE_BE_SELECTED"), FormMain.appTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            #region Send File Proccess
            // The checked paths are copied at this point, so changes to the list while the
            // progress form runs do not affect the send.
            sendFileList = listView_Command.CheckedItems.Cast<ListViewItem>()
                                                   .Select(item => item.ToolTipText)
                                                   .ToList();
            try
            {
                // ShowDialog blocks until the form closes. CallBack_CommandSend is the form's work
                // handler and receives parentForm through Argument.
                ProgressForm fm = new ProgressForm();
                fm.DoWork += new ProgressForm.DoWorkEventHandler(CallBack_CommandSend);
                fm.Argument = parentForm;
                fm.DefaultStatusText    = GetResourceString.GetString("MSG_PLEASE_WAIT");
                fm.CancellingText       = GetResourceString.GetString("MSG_CANCEL_OPERATION");
                fm.Text                 = GetResourceString.GetString("TITLE_TEST");
                fm.MessageBoxCaption    = FormMain.appTitle;
                fm.AddDateTimeInfo      = parentForm.AddDataTimeInfo;
                DialogResult result     = fm.ShowDialog();
                fm.Dispose();
                if (DialogResult.Cancel == result)
                {
                    return;
                }
                // Abort is the only result that closes anything here: a file stream still held in
                // CurrentStream is closed and cleared, then the current connection is closed.
                if (DialogResult.Abort == result)
                {
                    #region Close Interface
                    if (null != parentForm.CurrentStream)
                    {
                        parentForm.CurrentStream.Close();
                        parentForm.CurrentStream = null;
                    }
                    parentForm.CloseInterface(parentForm.CurrentConnection, false, false);
                    #endregion Close Interface

                    return;
                }
                if(DialogResult.OK == result)
                {
                    return;
                }
            }
            catch (Exception exp)
            {
                ShowException.Show(Name, MethodBase.GetCurrentMethod().Name, exp);
            }
            finally
            {
                // The asserts expect the job to leave no file stream or connection behind.
                // sendFileList is cleared on every exit path.
                Debug.Assert(null == parentForm.CurrentStream);
                Debug.Assert(null == parentForm.CurrentConnection);
                sendFileList = null;
            }
            #endregion Send File Proccess
        }

        /// <summary>
        /// ## Backgroud process the data transmit
        /// </summary>
        private void CallBack_CommandSend(ProgressForm sender, DoWorkEventArgs e)
        {
            #region Variable Definition
            // Runs the send job. The outer loop asks CreateInterface for one connection at a time,
            // and it ends only when headerIndex comes back as -1, the user cancels, or an
            // exception escapes. On each connection every file of sendFileList is written once per
            // round. With picture saving on, the work is bracketed by the img S and img Z
            // commands, and images are read back after each file.
            FormMain mainform = sender.Argument as FormMain;
            BarcodePrinter_API.Comm.IPrinterConnection pconn = null;
            // The controls are read from the page that is FormMain's current page when the job
            // starts.
            PageTest pageTest = mainform.CurrentPage as PageTest;
            // The write buffer belongs to FormMain. Its length equals one block-size step
            // (asserted before each file), so each read fills at most that much.
            byte[] ReadDataBuffer = mainform.ReadDataBuffer;
            // Grown on demand to the largest image read so far and reused for later images.
            byte[] ReadImage = null;
            FileStream fileStream = null;
            
            List<string> fileList = pageTest.sendFileList;
            string splitHeader = GetResourceString.GetString("FORMAT_FILE_TEST") + ", ";
            string HeaderMessage = "";

            string HeaderMessagFormat = "";
            DateTime elapsedTime;
            Stopwatch sWatch = new Stopwatch();
            
            // Starts at -1 so the first increment gives 0. CreateInterface takes it by reference
            // and ends the job by setting it to -1.
            int headerIndex = -1;
            string fileName = "";
            string imagePath;
            string savepath = "";
            int imgCount = 0;
            // For Get Image
            string command;
            string outData;
            string[] replyFields;
            string response;
            string countResponse;
            int roundIndex, fileIndex, imgIndex, imgNumber;
            int retryCount, retryLimit;
            int width, height, imageSize;
            int readCount;
            int readTotal = 0;
            int readLen = 0;
            int blockCount;
            // True means no img S has been sent since the last img Z. The next file with picture
            // saving on then sends img S first, and the img Z steps run only while it is false.
            bool isNewRound = true;
            
            // Sleep Time
            int sleepTime;
            #endregion Variable Definition

            try
            {
                #region Send File
                while (true)
                {
                    #region Close First
                    // The connection from the previous pass is closed before the next one is
                    // created.
                    if (null != pconn)
                    {
                        mainform.CloseInterface(pconn, false, true);
                        pconn = null;
                    }
                    #endregion Close First

                    #region User Cancel
                    if (sender.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                    #endregion User Cancel

                    #region Initializer
                    try
                    {
                        #region CreateInterface
                        // headerIndex is advanced before CreateInterface so each attempt gets its
                        // own progress prefix. A failed attempt shows its error, and the loop
                        // moves on to the next index.
                        headerIndex++;

                        // splitHeader is formatted with the progress info and a literal "{0}".
                        // HeaderMessagFormat is then used as a one-argument format: for the
                        // command label here, and for a round label or a file name later.
                        HeaderMessagFormat = string.Format(splitHeader, mainform.ConverProgressInfo(headerIndex), "{0}");
                        HeaderMessage = string.Format(HeaderMessagFormat, GetResourceString.GetString("MSG_COMMAND"));
                        pconn = mainform.CreateInterface(false, false, false, ref headerIndex, mainform.setting.AppInfo.Menu_ReadTimeout, mainform.setting.AppInfo.Menu_WriteTimeout, false);
                        #endregion CreateInterface
                    }
                    catch (Exception exp)
                    {
                        sender.SetErrorProgress(CombineString.ExceptionForProgressBar(HeaderMessage, ShowException.GetExceptionMessage(exp)));
                        continue;
                    }
                    // A -1 after CreateInterface ends the job normally.
                    if (-1 == headerIndex)
                    {
                        return;
                    }
                    #endregion Initializer

                    // A null connection without -1 moves on to the next index.
                    if (null == pconn)
                    {
                        continue;
                    }

                    #region Primary Action
                    mainform.GetTrashData(pconn);
                    
                    sender.SetProgress(0, CombineString.StartMessageForProgressBar(HeaderMessage));
                    isNewRound = true;
                    // The round count comes from the box, which is at least 1 by its designer
                    // minimum.
                    for (roundIndex = 0; roundIndex < pageTest.numericUpDown_Command_RoundTimes.Value; roundIndex++)
                    {
                        #region SavePath
                        if (pageTest.checkBox_Command_GetSavePicture.Checked)
                        {
                            // Each round saves into its own folder, named with eight digits under
                            // the save path; round 3 under Pics gives Pics\00000003.
                            savepath = string.Format("{0}\\{1:00000000}", pageTest.textBox_Command_SavePath.Text, (roundIndex + 1));
                            Directory.CreateDirectory(savepath);
                            sender.SetProgress(0, "Create Folder : " + Path.GetFileName(savepath));
                        }
                        #endregion SavePath

                        // For busy or ready, need many look for check.
                        retryLimit = (pageTest.checkBox_Command_GetLonger.Checked ? MaxRetryImageCount : 1);

                        // The stopwatch times one round, from here to the cost line after its last
                        // file.
                        sWatch.Reset();
                        sWatch.Start();
                        #region Round
                        sender.SetProgress(0, string.Format(HeaderMessagFormat, "Round " + (roundIndex + 1).ToString()));
                        
                        for (fileIndex = 0; fileIndex < fileList.Count; fileIndex++)
                        {
                            #region Clear Data
                            // Shows the file position as two ten-wide fields, right- and
                            // left-aligned, such as "         2 / 5         ".
                            sender.SetOtherMessage(string.Format("{0,10} / {1,-10}", fileIndex + 1, fileList.Count));
                            
                            // img S goes out once per connection pass, on the first file. The
                            // exception is open/close mode, where img Z after a file sets
                            // isNewRound back to true and so img S is repeated for the next file.
                            // If the reply does not echo the command, picture saving is switched
                            // off through Invoke for the rest of the job.
                            if (isNewRound && pageTest.checkBox_Command_GetSavePicture.Checked)
                            {
                                #region img start
                                // Clear Error Status
                                mainform.GetTrashData(pconn);
                                if (sender.CancellationPending)
                                {
                                    e.Cancel = true;
                                    return;
                                }

                                command = "\x1B\x1Bimg S\r\n";
                                outData = Constant.strSpecial + command + Constant.strExit;
                                response = mainform.GetResponse(pconn, outData, false);
                                if (false == command.Equals(response))
                                {
                                    pageTest.Invoke(new Action(() => pageTest.checkBox_Command_GetSavePicture.Checked = false));
                                }
                                isNewRound = false;
                                #endregion img start
                            }
                            #endregion Clear Data

                            #region ByPassFile
                            fileName = fileList[fileIndex];
                            
                            HeaderMessage = string.Format(HeaderMessagFormat, Path.GetFileName(fileName));

                            #region File Read Error
                            // A file that vanished after Send was pressed is reported and skipped,
                            // and the rest of the round goes on.
                            if (false == File.Exists(fileName))
                            {
                                sender.SetErrorProgress(0, CombineString.ExceptionForProgressBar(HeaderMessage, "Open fail."));
                                continue;
                            }
                            #endregion File Read Error

                            sender.SetProgress(0, HeaderMessage + "Send File Start");

                            Debug.Assert(ReadDataBuffer.Length == pageTest.numericUpDown_Command_Blocksize.Increment * 1024);

                            // The stream is published in mainform.CurrentStream so that both the
                            // finally block below and the Abort branch in
                            // button_Command_Send_Click can close it if the job stops mid-file.
                            mainform.CurrentStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read, 2048, false);
                            fileStream = mainform.CurrentStream;
                            readCount = 0;
                            blockCount = 0;
                            while (true)
                            {
                                #region Write File Data
                                // Progress is reported before each read, from the bytes written so
                                // far against the file length.
                                sender.SetProgress(readCount, fileStream.Length);
                                if (sender.CancellationPending)
                                {
                                    e.Cancel = true;
                                    return;
                                }

                                // Reads at most one buffer; a return of 0 means end of file and
                                // ends the write loop.
                                readLen = fileStream.Read(ReadDataBuffer, 0, ReadDataBuffer.Length);
                                if (0 == readLen) break;

                                pconn.Write(ReadDataBuffer, 0, readLen);

                                readCount += readLen;

                                // user define transmission rate.
                                if (0 != pageTest.numericUpDown_Command_SleepTime_Blocksize.Value)
                                {
                                    // blockCount adds up the bytes written since the last pause.
                                    // Once it reaches Blocksize KB, the job sleeps for the set
                                    // number of milliseconds and starts counting again. With a 4
                                    // KB buffer, block size 8 and 50 ms, it pauses 50 ms after
                                    // every second write. A sleep time of 0 turns this off.
                                    blockCount += readLen;
                                    if (blockCount >= pageTest.numericUpDown_Command_Blocksize.Value * 1024)
                                    {
                                        System.Threading.Thread.Sleep((int)pageTest.numericUpDown_Command_SleepTime_Blocksize.Value);
                                        blockCount = 0;
                                    }
                                }
                                #endregion Write File Data
                            }
                            // The stream is closed and cleared before images are read, so the
                            // finally block sees a stream only when the job stopped during a
                            // write.
                            mainform.CurrentStream.Close();
                            mainform.CurrentStream = null;
                            sender.SetProgress(100, HeaderMessage + "Send File End");
                            #endregion ByPassFile

                            #region Get Image
                            if (pageTest.checkBox_Command_GetSavePicture.Checked)
                            {
                                // imgNumber counts the images saved for this file across all poll
                                // batches and becomes part of each image's file name.
                                retryCount = 0;
                                imgNumber = 0;

                                System.Threading.Thread.Sleep(100); // sleep 0.1sec, then check status
                                pconn.Write(Constant.byteSpecial);
                                while (true)
                                {
                                    if (sender.CancellationPending)
                                    {
                                        e.Cancel = true;
                                        return;
                                    }
                                    mainform.GetTrashData(pconn);
                                    Console.WriteLine("Send: <ESC><ESC>taskstatus");
                                    // Every poll sends both requests. The task-status reply is the
                                    // one compared with "00,00,00" below, and the img C reply
                                    // carries the count.
                                    response = mainform.GetResponse(pconn, Constant.strTaskStatus, true);

                                    Console.WriteLine("Send: <ESC><ESC>img C");
                                    command = "\x1B\x1Bimg C";
                                    countResponse = mainform.GetResponse(pconn, command + Environment.NewLine, true);
                                    // If the first comma field echoes the command, the second
                                    // field is the image count in hex, so "0A" gives 10. When it
                                    // does not echo, imgCount keeps its previous value.
                                    replyFields = countResponse.Split(',');
                                    if (replyFields[0].Equals(command))
                                    {
                                        imgCount = Convert.ToInt32(replyFields[1], 16);
                                    }

                                    // With no images yet, this waits 1 s and polls again, up to
                                    // retryLimit times (MaxRetryImageCount with
                                    // checkBox_Command_GetLonger, else 1). Once the retries are
                                    // used up, the loop leaves only when the task-status reply is
                                    // exactly "00,00,00"; otherwise it keeps polling with no
                                    // pause until the user cancels. Reading a batch resets
                                    // retryCount, so the next batch gets a fresh wait.
                                    if (0 == imgCount)
                                    {
                                        if (retryCount < retryLimit)
                                        {
                                            retryCount++;
                                            System.Threading.Thread.Sleep(1000);
                                        }
                                        else
                                        if ("00,00,00" == response)
                                        {
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        sender.SetProgress(0, HeaderMessage + "Read Image Start");
                                        retryCount = 0;

                                        for (imgIndex = 0; imgIndex < imgCount; imgIndex++)
                                        {
                                            sender.SetProgress(imgIndex, imgCount);
                                            if (sender.CancellationPending)
                                            {
                                                e.Cancel = true;
                                                return;
                                            }
                                            height = 0;
                                            width = 0;
                                            // Images are named after the sent file, inside the
                                            // round folder, with an eight-digit counter. The first
                                            // image of label.prn in round 1 becomes
                                            // 00000001\label_00000000 under the save path.
                                            imagePath = Path.Combine(savepath, Path.GetFileNameWithoutExtension(fileList[fileIndex]));
                                            imagePath += string.Format("_{0:00000000}", imgNumber);
                                            imgNumber++;

                                            command = "\x1B\x1Bimg D";
                                            outData = command + Constant.strExit;
                                            // The img D reply carries the next image's width and
                                            // height as hex fields after the echoed command.
                                            response = mainform.GetResponse(pconn, outData, true);

                                            replyFields = response.Split(',');
                                            imageSize = 0;
                                            // With width 0x64 and height 0x190, the image is 100 *
                                            // 400 = 40000 bytes, and 800 (width * 8) is passed on
                                            // as its width, one bit per pixel. A reply that does
                                            // not echo the command leaves imageSize at 0 and the
                                            // image is skipped, although imgNumber has already
                                            // advanced.
                                            if (replyFields[0].Equals(command))
                                            {
                                                width = Convert.ToInt32(replyFields[1], 16);
                                                height = Convert.ToInt32(replyFields[2], 16);
                                                imageSize = width * height;
                                            }

                                            if(0 != imageSize)
                                            {
                                                if (null == ReadImage || ReadImage.Length < imageSize)
                                                {
                                                    ReadImage = new byte[imageSize];
                                                }
                                                
                                                readTotal = 0;
                                                // Read may return fewer bytes than requested, so the
                                                // loop runs until exactly imageSize bytes have
                                                // arrived.
                                                do
                                                {
                                                    readLen = pconn.Read(ReadImage, readTotal, imageSize - readTotal);
                                                    readTotal += readLen;
                                                }
                                                while (imageSize != readTotal);

                                                Common_Method.BitmapEx.Save1bppIndexed(imagePath, System.Drawing.Imaging.ImageFormat.Png, ReadImage, imageSize, width * 8, height);
                                            }
                                        }
                                        sender.SetProgress(100, HeaderMessage + "Read Image End");
                                    }
                                }
                                // need write terminal
                                pconn.Write(Constant.byteExit);
                            }
                            #endregion Get Image

                            #region Special Function for Fixed the images
                            // In open/close mode, the file's image session ends with img Z if one
                            // was started, and the connection is closed after every file. It is
                            // reopened below unless this was the last file of the round.
                            if (pageTest.checkBox_Command_OpenCloseFile.Checked)
                            {
                                if ((false == isNewRound) && pageTest.checkBox_Command_GetSavePicture.Checked)
                                {
                                    #region img end
                                    command = "\x1B\x1Bimg Z\r\n";
                                    outData = Constant.strSpecial + command + Constant.strExit;
                                    response = mainform.GetResponse(pconn, outData, false);
                                    if (false == command.Equals(response))
                                    {
                                        pageTest.checkBox_Command_GetSavePicture.Checked = false;
                                    }
                                    isNewRound = true;
                                    #endregion img end
                                }

                                #region Send File Over
                                pconn.Close();
                                #endregion Send File Over
                            }
                            #endregion Special Function for Fixed the images

                            #region Sleep and Delay
                            if (0 != pageTest.numericUpDown_Command_SleepTime_SendFile.Value)
                            {
                                // The box holds seconds with one decimal place, so 2.5 becomes
                                // 2500 ms.
                                sleepTime = Convert.ToInt32(1000 * pageTest.numericUpDown_Command_SleepTime_SendFile.Value);
                                sender.SetProgress(100, string.Format("Sleep({0} ms) after each send file", sleepTime));
                                System.Threading.Thread.Sleep(sleepTime);
                            }

                            if (sender.CancellationPending)
                            {
                                e.Cancel = true;
                                return;
                            }
                            #endregion Sleep and Delay

                            #region ReOpen
                            // The connection is reopened for the next file. After the last file it
                            // stays closed until the reopen at the end of the round, so with 2
                            // files and 2 rounds it ends closed after the last file of round 2.
                            if (pageTest.checkBox_Command_OpenCloseFile.Checked)
                            {
                                if (fileIndex != fileList.Count - 1)
                                {
                                    pconn.Open();
                                }
                            }

                            #endregion ReOpen
                        }
                        #endregion Round

                        #region counter
                        // The elapsed time becomes a DateTime of that many ticks only so it can be
                        // formatted; 75.5 s prints as 00:01:15.500.
                        sWatch.Stop();
                        elapsedTime = new System.DateTime(sWatch.Elapsed.Ticks);
                        sender.SetProgress("Cost => " + elapsedTime.ToString("HH:mm:ss.fff", CultureInfo.InvariantCulture));
                        #endregion counter

                        #region Sleep and Delay
                        // The same seconds-to-milliseconds conversion as the per-file sleep,
                        // applied once per round.
                        if (0 != pageTest.numericUpDown_Command_SleepTime_RoundTime.Value)
                        {
                            sleepTime = Convert.ToInt32(1000 * pageTest.numericUpDown_Command_SleepTime_RoundTime.Value);
                            sender.SetProgress(100, string.Format("Sleep({0} ms) after each round", sleepTime));
                            System.Threading.Thread.Sleep(sleepTime);
                        }

                        if (sender.CancellationPending)
                        {
                            e.Cancel = true;
                            return;
                        }
                        #endregion Sleep and Delay

                        #region ReOpen
                        if (pageTest.checkBox_Command_OpenCloseFile.Checked)
                        {
                            // Reopens the connection for the next round; after the last round it
                            // stays as the file loop left it.
                            if (roundIndex != pageTest.numericUpDown_Command_RoundTimes.Value - 1)
                            {
                                pconn.Open();
                            }
                        }
                        #endregion ReOpen
                    }
                    // Closes an image session still open after all rounds. The outer loop then
                    // closes pconn and asks CreateInterface for the next connection.
                    if ((false == isNewRound) && pageTest.checkBox_Command_GetSavePicture.Checked)
                    {
                        #region img end
                        command = "\x1B\x1Bimg Z\r\n";
                        outData = Constant.strSpecial + command + Constant.strExit;
                        response = mainform.GetResponse(pconn, outData, false);
                        if (false == command.Equals(response))
                        {
                            pageTest.checkBox_Command_GetSavePicture.Checked = false;
                        }
                        isNewRound = true;
                        #endregion img end
                    }
                    #endregion Primary Action
                } // Send File END
                #endregion Send File
            }
            catch (Exception exp)
            {
                // An escaping exception reports the stopwatch time and the error, then ends the
                // job; the finally block still runs.
                sWatch.Stop();
                elapsedTime = new System.DateTime(sWatch.Elapsed.Ticks);
                sender.SetProgress("Cost => " + elapsedTime.ToString("HH:mm:ss.fff", CultureInfo.InvariantCulture));

                sender.SetErrorProgress(CombineString.ExceptionForProgressBar(HeaderMessage, ShowException.GetExceptionMessage(exp)));
                return;
            }
            finally
            {
                // A stream that is still open means the job stopped during a file write. In that
                // case an open image session gets img Z before the stream is closed. The
                // connection is closed on every exit.
                if(null != mainform.CurrentStream)
                {
                    if ((false == isNewRound) && pageTest.checkBox_Command_GetSavePicture.Checked)
                    {
                        #region img end
                        command = "\x1B\x1Bimg Z\r\n";
                        outData = Constant.strSpecial + command + Constant.strExit;
                        response = mainform.GetResponse(pconn, outData, false);
                        #endregion img end
                    }
                    mainform.CurrentStream.Close();
                    mainform.CurrentStream = null;
                }
                mainform.CloseInterface(pconn, false, false);
            }
        }
        #endregion Send File
        #region ImageCompare
        /// <summary>
        /// Rebuilds the compare list's two columns and one group per key of
        /// Constant.strCompareResult, then restores the three folder paths. Rows are not saved, so
        /// the list always starts empty.
        /// </summary>
        private void LoadSetting_ImageCompare(ref XML paraValue)
        {
            #region ListView Setting
            listView_ImageCompare.BeginUpdate();
            listView_ImageCompare.Clear();

            ColumnHeader columnHeader_Name = new ColumnHeader
            {
                Text = GetResourceString.GetString("TITLE_FILENAME"),
                TextAlign = HorizontalAlignment.Left,
                Width = 200,
            };

            ColumnHeader columnHeader_Folder = new ColumnHeader
            {
                Text = GetResourceString.GetString("TITLE_IN_FOLDER"),
                TextAlign = HorizontalAlignment.Left,
                Width = 400,
            };

            listView_ImageCompare.Columns.AddRange(new ColumnHeader[] { columnHeader_Name, columnHeader_Folder });

            #region Groups
            listView_ImageCompare.Groups.Clear();
            foreach (string key in Constant.strCompareResult)
            {
                listView_ImageCompare.Groups.Add(key, GetResourceString.GetString(key));
            }
            #endregion Groups

            listView_ImageCompare.EndUpdate();
            #endregion ListView Setting

            #region TextBox
            textBox_ImageCompare_Contrast.Text      = paraValue.Test_ImageCompare_Contrast;
            textBox_ImageCompare_Comparison.Text    = paraValue.Test_ImageCompare_Comparison;
            textBox_ImageCompare_Result.Text        = paraValue.Test_ImageCompare_Result;
            #endregion TextBox
        }

        private void SaveSetting_ImageCompare()
        {
            XML xml = setting.AppInfo;

            xml.Test_ImageCompare_Contrast      = textBox_ImageCompare_Contrast.Text;
            xml.Test_ImageCompare_Comparison    = textBox_ImageCompare_Comparison.Text;
            xml.Test_ImageCompare_Result        = textBox_ImageCompare_Result.Text;
        }

        /// <summary>
        /// Collects every file under sDir into lstFilesFound, depth first. An error while listing a
        /// folder is written to the console, and whatever of that folder has not been listed yet is
        /// skipped. The parent's search still goes on with its other subfolders.
        /// </summary>
        private void DirSearch(string sDir, List<string> lstFilesFound)
        {
            try
            {
                lstFilesFound.AddRange(Directory.GetFiles(sDir));

                foreach (string d in Directory.GetDirectories(sDir))
                {
                    DirSearch(d, lstFilesFound);
                }
            }
            catch (System.Exception excpt)
            {
                Console.WriteLine(excpt.Message);
            }
        }

        /// <summary>
        /// Adds one result row to the given group. The row is built here but added through
        /// form.Invoke, so the list is changed on the thread that owns the form.
        /// </summary>
        private void AddData(FormMain form, ListView listview, string fullfilename, string type)
        {
            ListViewItem item = new ListViewItem();

            item.Text = Path.GetFileName(fullfilename);
            item.ToolTipText = fullfilename;
            item.SubItems.Add(Path.GetDirectoryName(fullfilename));
            item.Group = listview.Groups[type];
            form.Invoke(new Action(() => listview.Items.Add(item)));
        }

        private void button_ImageCompare_Contrast_Click(object sender, EventArgs e)
        {
            try
            {
                // Each of the three folder buttons opens the dialog at the current text and
                // changes the text only when the user confirms.
                using (FolderBrowserDialog dialog = new FolderBrowserDialog())
                {
                    dialog.SelectedPath = textBox_ImageCompare_Contrast.Text;

                    if (DialogResult.OK == dialog.ShowDialog())
                    {
                        textBox_ImageCompare_Contrast.Text = dialog.SelectedPath;
                    }
                }
            }
            catch (Exception exp)
            {
                ShowException.Show(Name, MethodBase.GetCurrentMethod().Name, exp);
            }
        }

        private void button_ImageCompare_Comparison_Click(object sender, EventArgs e)
        {
            try
            {
                using (FolderBrowserDialog dialog = new FolderBrowserDialog())
                {
                    dialog.SelectedPath = textBox_ImageCompare_Comparison.Text;

                    if (DialogResult.OK == dialog.ShowDialog())
                    {
                        textBox_ImageCompare_Comparison.Text = dialog.SelectedPath;
                    }
                }
            }
            catch (Exception exp)
            {
                ShowException.Show(Name, MethodBase.GetCurrentMethod().Name, exp);
            }
        }

        private void button_ImageCompare_Result_Click(object sender, EventArgs e)
        {
            try
            {
                using (FolderBrowserDialog dialog = new FolderBrowserDialog())
                {
                    dialog.SelectedPath = textBox_ImageCompare_Result.Text;

                    if (DialogResult.OK == dialog.ShowDialog())
                    {
                        textBox_ImageCompare_Result.Text = dialog.SelectedPath;
                    }
                }
            }
            catch (Exception exp)
            {
                ShowException.Show(Name, MethodBase.GetCurrentMethod().Name, exp);
            }
        }

        private void button_ImageCompare_Compare_Click(object sender, EventArgs e)
        {
            #region initial
            // Results from the previous run are cleared even when the check below stops this run.
            listView_ImageCompare.Items.Clear();

            #endregion initial

            #region Exception State
            // The paths are compared as exact strings; if any two texts are equal, the run stops
            // with a message.
            if ((textBox_ImageCompare_Contrast.Text == textBox_ImageCompare_Comparison.Text) ||
                (textBox_ImageCompare_Contrast.Text == textBox_ImageCompare_Result.Text) || 
                (textBox_ImageCompare_Comparison.Text == textBox_ImageCompare_Result.Text) )
            {
                MessageBox.Show(GetResourceString.GetString("MSG_THREE_DIRECTORY_CANNOT_THE_SAME"), FormMain.appTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            #endregion Exception State

            #region Get Image Process
            try
            {
                ProgressForm fm = new ProgressForm();
                // Runs CallBack_ImageCompare under a progress form, with parentForm as Argument;
                // every dialog result simply returns.
                fm.DoWork += new ProgressForm.DoWorkEventHandler(CallBack_ImageCompare);
                fm.Argument = parentForm;
                fm.DefaultStatusText = GetResourceString.GetString("MSG_PLEASE_WAIT");
                fm.CancellingText = GetResourceString.GetString("MSG_CANCEL_OPERATION");
                fm.Text = GetResourceString.GetString("TITLE_IMAGE_COMPARE");
                fm.MessageBoxCaption = FormMain.appTitle;
                fm.AddDateTimeInfo = parentForm.AddDataTimeInfo;
                DialogResult result = fm.ShowDialog();
                if (DialogResult.Cancel == result)
                {
                    return;
                }
                if (DialogResult.Abort == result)
                {
                    return;
                }
                if (DialogResult.OK == result)
                {
                    return;
                }
            }
            catch (Exception exp)
            {
                ShowException.Show(Name, MethodBase.GetCurrentMethod().Name, exp);
            }
            finally
            {
                Debug.Assert(null == parentForm.CurrentStream);
                Debug.Assert(null == parentForm.CurrentConnection);
                sendFileList = null;
            }
            #endregion Get Image Process
        }

        /// <summary>
        /// Lists every file under the contrast folder. For each one, it loads the file and its
        /// counterpart under the comparison folder, compares them with BitmapEx.Compare, saves the
        /// diff image under the result folder, and lists the outcome.
        /// </summary>
        private void CallBack_ImageCompare(ProgressForm sender, DoWorkEventArgs e)
        {
            #region Variable Definition
            FormMain mainform = sender.Argument as FormMain;
            PageTest pageTest = mainform.CurrentPage as PageTest;

            string splitHeader = GetResourceString.GetString("FORMAT_IMAGE_COMPARE") + ", ";
            string HeaderMessage = "";
            Bitmap Contrast = null;
            Bitmap Comparison = null;
            #endregion Variable Definition
            Stopwatch sWatch = new Stopwatch();
            try
            {
                #region Search Directory
                sWatch.Reset();
                sWatch.Start();
                HeaderMessage = GetResourceString.GetString("MSG_SEARCH_ALL_COMPARE_FILE") + ", ";
                sender.SetProgress(0, CombineString.StartMessageForProgressBar(HeaderMessage));
                List<string> ContrasFileList = new List<string>(0);
                // The list holds files of any type; files that do not load as bitmaps are sorted
                // out below.
                pageTest.DirSearch(pageTest.textBox_ImageCompare_Contrast.Text, ContrasFileList);
                if (sender.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                sWatch.Stop();
                DateTime elapsedTime = new System.DateTime(sWatch.Elapsed.Ticks);
                sender.SetProgress("Cost => " + elapsedTime.ToString("HH:mm:ss.fff", CultureInfo.InvariantCulture));

                sender.SetProgress(0, CombineString.FinishedMessageForProgressBar(HeaderMessage));

                #region ready for save directory
                // Results are split into The Same and Difference subfolders of the result folder,
                // which are created here along with the folder itself.
                string SameFolder = Path.Combine(pageTest.textBox_ImageCompare_Result.Text, "The Same");
                string DiffFolder = Path.Combine(pageTest.textBox_ImageCompare_Result.Text, "Difference");
                Directory.CreateDirectory(pageTest.textBox_ImageCompare_Result.Text);
                Directory.CreateDirectory(SameFolder);
                Directory.CreateDirectory(DiffFolder);
                #endregion ready for save directory
                #endregion Search Directory

                #region Compare
                sWatch.Reset();
                sWatch.Start();
                long cntLong = 0;
                long totalCntLong = ContrasFileList.Count;
                string ComparisonFile;
                string saveFilePath;
                Bitmap diff;
                bool result;
                bool comparisonExists;
                // Group keys: index 0 for files that could not be opened as bitmaps, 1 when
                // Compare returned true, 2 when it returned false.
                string type = Constant.strCompareResult[0];
                foreach (string item in ContrasFileList)
                {
                    #region initial
                    HeaderMessage = string.Format(splitHeader, item);
                    // The counter is incremented before use, so the first file reports 1 of N.
                    sender.SetProgress(++cntLong, totalCntLong);
                    sender.SetProgress(CombineString.StartMessageForProgressBar(HeaderMessage));
                    sender.SetOtherMessage(string.Format("{0,10} / {1,-10}", cntLong, totalCntLong));

                    if (sender.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                    #endregion initial

                    #region Check the File is exist in Comparison
                    // The counterpart path swaps the contrast root for the comparison root. With
                    // roots C:\A and C:\B, C:\A\x\1.png maps to C:\B\x\1.png. Replace swaps every
                    // occurrence of the root text in the path.
                    ComparisonFile = item.Replace(pageTest.textBox_ImageCompare_Contrast.Text, pageTest.textBox_ImageCompare_Comparison.Text);

                    try
                    {
                        // A file that cannot be loaded as a bitmap is listed in the first group
                        // under its own path, and nothing is saved for it.
                        Contrast = new Bitmap(item);
                    }
                    catch
                    {
                        #region Path is no exist bitmap
                        type = Constant.strCompareResult[0];
                        pageTest.AddData(mainform, pageTest.listView_ImageCompare, item, type);

                        // Update ProgressBar
                        sender.SetProgress(CombineString.FinishedMessageForProgressBar(HeaderMessage));
                        #endregion Path is no exist bitmap
                        continue; 
                    }

                    // A counterpart file that does not exist is passed to Compare as null.
                    comparisonExists = File.Exists(ComparisonFile);
                    if (comparisonExists)
                    {
                        Comparison = new Bitmap(ComparisonFile);
                    }
                    else Comparison = null;
                    #endregion Check the File is exist in Comparison

                    #region Check the image is the same.
                    result = BitmapEx.Compare(Contrast, Comparison, out diff);
                    // Both source bitmaps are disposed right after Compare. The finally block only
                    // disposes bitmaps left over when an exception cut an iteration short.
                    if (null != Contrast) { Contrast.Dispose();  Contrast = null; }
                    if (null != Comparison) { Comparison.Dispose(); Comparison = null; }

                    #region Save
                    // The diff goes to the same relative path under Difference when Compare
                    // returned true, and under The Same otherwise. With result folder R,
                    // C:\A\x\1.png becomes R\Difference\x\1.png, and its subfolders are created
                    // first.
                    saveFilePath = item.Replace(pageTest.textBox_ImageCompare_Contrast.Text, result ? DiffFolder : SameFolder);
                    Directory.CreateDirectory(Path.GetDirectoryName(saveFilePath));
                    diff.Save(saveFilePath);
                    diff.Dispose();

                    type = Constant.strCompareResult[result ? 1 : 2];
                    // The listed row points at the saved diff image, not at the source file.
                    pageTest.AddData(mainform, pageTest.listView_ImageCompare, saveFilePath, type);
                    #endregion Save

                    // Update ProgressBar
                    sender.SetProgress(CombineString.FinishedMessageForProgressBar(HeaderMessage));
                    #endregion Check the image is the same.
                }
                #endregion Compare
            }
            catch (Exception exp)
            {
                sender.SetErrorProgress(CombineString.ExceptionForProgressBar(HeaderMessage, ShowException.GetExceptionMessage(exp)));
                return;
            }
            finally
            {
                if(null != Contrast) { Contrast.Dispose(); Contrast = null; }
                if (null != Comparison) { Comparison.Dispose(); Comparison = null; }

                // The elapsed time of the comparison phase is reported on every exit, including
                // cancel and error.
                sWatch.Stop();
                DateTime elapsedTime = new System.DateTime(sWatch.Elapsed.Ticks);
                sender.SetProgress("Cost => " + elapsedTime.ToString("HH:mm:ss.fff", CultureInfo.InvariantCulture));
            }
        }
        #endregion ImageCompare

        private void listView_Command_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            // The list is owner-drawn, and only the first column's header is painted here, as a
            // check box whose state comes from the column's Tag. Tag is null until the first
            // click, and Convert.ToBoolean(null) gives false, so the box starts unchecked.
            if (0 == e.ColumnIndex)
            {
                e.DrawBackground();

                bool lState = false;
                try { lState = Convert.ToBoolean(e.Header.Tag); }
                catch (Exception) { }

                CheckBoxRenderer.DrawCheckBox(
                    e.Graphics,
                    new Point(e.Bounds.Left + 4, e.Bounds.Top + 5),
                    lState ?
                        System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal :
                        System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal
                        );
            }
            else
            {
                e.DrawDefault = true;
            }
        }

        private void listView_Command_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            // With OwnerDraw on, rows and cells are painted only because these handlers ask for
            // the default drawing.
            e.DrawDefault = true;
        }

        private void listView_Command_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            e.DrawDefault = true;
        }

        private void listView_Command_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            ListView lv = sender as ListView;
            // A click on the first column's header flips the Tag stored on it and sets every row's
            // check to the new state. It then invalidates the list so the header check box is
            // repainted. Checking rows one by one does not update the header state.
            if (0 == e.Column)
            {
                bool lState = false;
                try
                {
                    lState = Convert.ToBoolean(lv.Columns[e.Column].Tag);
                }
                catch (Exception) { }
                lv.Columns[e.Column].Tag = !lState;

                foreach (ListViewItem lvi in lv.Items) lvi.Checked = !lState;

                lv.Invalidate();
            }
        }
    }
}
