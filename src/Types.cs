using System;
using System.Windows.Forms;

namespace Printer_Utility
{
    public delegate void LoadSettingCB(ref XML paraValue);
    public delegate void SaveSettingCB();
    public delegate void ProcessDataFunction(byte[] data);
    public delegate void VoidFunction();

    public enum ButtonType { Send, Get, Stop, Clear }

    /// <summary>What a page tells PageBase about one of its tabs.</summary>
    public class PageCallBackFunction
    {
        public string TabPageName;
        public TabPage TabControl;
        public SplitContainer SplitUpDown;
        public SplitContainer SplitLeftRight;
        public bool Visible;
        public LoadSettingCB LoadSetting;
        public SaveSettingCB SaveSetting;
        public EventHandler SendClick;
        public EventHandler GetClick;
        public EventHandler StopClick;
        public EventHandler ClearClick;
        public ListView ListViewObj;
        public string Filter;       // resource key of the file dialog filter
        public uint ItemFlag;       // context menu entries shown for the tab
    }

    public class EmulationData
    {
        public string Name;
        public int Value;
    }

    public class CommandDataEx
    {
        public string Name;         // resource key of the caption
        public string ToolTipText;  // resource key of the tooltip
        public string Command;      // unframed request, "" only reads
        public bool IsComPort;      // readable only over COM
    }

    public class CalibrationModeData
    {
        public int Command;         // the printer's code of the mode, one digit
    }

    public class ModelData
    {
        public string Name;
        public string WIFISSID;
        public string BTDeviceName;
    }

    [Serializable]
    public class ViewItem_File
    {
        public string Text;
        public string ToolTipText;  // the full path
        public bool Checked;
        public int Type;
        public string Folder;
        public uint Size;
    }

    [Serializable]
    public class ViewItem_Bin
    {
    }

    [Serializable]
    public class ViewItem_General
    {
    }

    public static class SetNvRamStatus
    {
        // NVRAM record ids.
        public enum StatusNvrBase { NVRS_EXPERT_MODE = 1, NVRS_EXPERT_CONTROL = 2, NVRS_TRACKING_MODE = 3, NVRS_PRINTER_SLEEP_TIME = 4 }
    }

    public static class Document
    {
        // Emulation values, as stored in NVRS_EXPERT_CONTROL.
        public enum Class { SBPL = 90, PPLZ = 91, TPCL = 92, IPL = 93 }
    }
}
