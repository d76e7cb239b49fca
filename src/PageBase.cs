using System;
using System.Windows.Forms;

namespace Printer_Utility
{
    /// <summary>
    /// Base of the pages of the main window. A page fills pageCallBack with one entry per tab;
    /// the settings, buttons and context menu of each tab are reached through it.
    /// </summary>
    public class PageBase : UserControl
    {
        protected FormMain parentForm;
        public Setting setting;
        protected PageCallBackFunction[] pageCallBack = new PageCallBackFunction[0];

        public enum SelectType { SelectAll, RejectAll, InvertAll }

        protected void InitPage(FormMain parent)
        {
            parentForm = parent;
            setting = parent.setting;
        }

        public void LoadSetting()
        {
            LoadSetting(ref setting.AppInfo);
        }

        public void LoadSetting(ref XML paraValue)
        {
            foreach (PageCallBackFunction p in pageCallBack)
                if (p.LoadSetting != null) p.LoadSetting(ref paraValue);
        }

        public void LoadSetting(string tabPageName, ref XML paraValue)
        {
            PageCallBackFunction p = Find(tabPageName);
            if (p != null && p.LoadSetting != null) p.LoadSetting(ref paraValue);
        }

        public void SaveSetting()
        {
            foreach (PageCallBackFunction p in pageCallBack)
                if (p.SaveSetting != null) p.SaveSetting();
        }

        protected void RunClickHandler(string tabPageName, ButtonType type, object sender, EventArgs e)
        {
            PageCallBackFunction p = Find(tabPageName);
            if (p == null) return;
            EventHandler handler = type == ButtonType.Send ? p.SendClick
                                 : type == ButtonType.Get ? p.GetClick
                                 : type == ButtonType.Stop ? p.StopClick : p.ClearClick;
            if (handler != null) handler(sender, e);
        }

        protected uint GetContextMenuStripFlag(string tabPageName)
        {
            PageCallBackFunction p = Find(tabPageName);
            return p == null ? 0 : p.ItemFlag;
        }

        protected ListView GetListViewObject(string tabPageName)
        {
            PageCallBackFunction p = Find(tabPageName);
            return p == null ? null : p.ListViewObj;
        }

        protected ListView GetListViewObject(string tabPageName, ref string filter)
        {
            PageCallBackFunction p = Find(tabPageName);
            if (p == null) return null;
            filter = p.Filter;
            return p.ListViewObj;
        }

        /// <summary>Keeps the button bar of each tab at its designed size when the page grows.</summary>
        protected void SetTabPageSize(TabControl tabControl)
        {
            foreach (PageCallBackFunction p in pageCallBack)
            {
                if (p.SplitUpDown != null) p.SplitUpDown.FixedPanel = FixedPanel.Panel1;
                if (p.SplitLeftRight != null) p.SplitLeftRight.FixedPanel = FixedPanel.Panel1;
            }
        }

        /// <summary>Widens a combo box's list to its longest item.</summary>
        protected void SetComboBoxDropDownWidth(object sender, EventArgs e)
        {
            ComboBox combo = (ComboBox)sender;
            int width = combo.Width;
            foreach (object item in combo.Items)
                width = Math.Max(width, TextRenderer.MeasureText(combo.GetItemText(item), combo.Font).Width + SystemInformation.VerticalScrollBarWidth);
            combo.DropDownWidth = width;
        }

        /// <summary>Sets the range of a control showing unit from a { minimum, maximum } range in mm.</summary>
        protected void SetNumericUpDownCondition(NumericUpDown nud, Common_Method.UnitType unit, decimal[] range)
        {
            SetNumericUpDownCondition(nud, unit, range, Common_Method.UnitType.mm, parentForm.CurrentDPIValue);
        }

        /// <summary>
        /// Sets the range of a control showing unit from a { minimum, maximum } range in rangeUnit
        /// (dots are converted at dpi). The decimal places follow the unit: mm 1, inch 2, dots 0.
        /// </summary>
        protected void SetNumericUpDownCondition(NumericUpDown nud, Common_Method.UnitType unit, decimal[] range, Common_Method.UnitType rangeUnit, int dpi)
        {
            int places = unit == Common_Method.UnitType.mm ? 1 : (unit == Common_Method.UnitType.inch ? 2 : 0);
            nud.DecimalPlaces = places;
            nud.Increment = places == 0 ? 1m : (places == 1 ? 0.1m : 0.01m);
            nud.Minimum = Math.Round(ConvertUnit(range[0], rangeUnit, unit, dpi), places);
            nud.Maximum = Math.Round(ConvertUnit(range[1], rangeUnit, unit, dpi), places);
        }

        private static decimal ConvertUnit(decimal value, Common_Method.UnitType from, Common_Method.UnitType to, int dpi)
        {
            decimal inch = from == Common_Method.UnitType.mm ? value / 25.4m : (from == Common_Method.UnitType.dots ? value / dpi : value);
            return to == Common_Method.UnitType.mm ? inch * 25.4m : (to == Common_Method.UnitType.dots ? inch * dpi : inch);
        }

        /// <summary>
        /// Asks for the folder of the Atmel system bin files on the UI thread and stores it in
        /// Download_Firmware_AtmelSystemBinPath; a cancelled dialog leaves the setting as it was.
        /// </summary>
        public void AtmelSystemBinFolderSelect(PageBase page)
        {
            if (page.InvokeRequired)
            {
                page.Invoke(new Action(() => AtmelSystemBinFolderSelect(page)));
                return;
            }
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.SelectedPath = setting.AppInfo.Download_Firmware_AtmelSystemBinPath;
                if (dialog.ShowDialog(page) == DialogResult.OK) setting.AppInfo.Download_Firmware_AtmelSystemBinPath = dialog.SelectedPath;
            }
        }

        private PageCallBackFunction Find(string tabPageName)
        {
            foreach (PageCallBackFunction p in pageCallBack)
                if (p.TabPageName == tabPageName) return p;
            return null;
        }
    }
}
