using System;
using System.Text;

namespace Printer_Utility
{
    /// <summary>
    /// Fixed printer commands, the lists that fill the pages and the enums whose members the
    /// settings store as int (each value is the index of the control item it feeds).
    /// </summary>
    public static class Constant
    {
        // Every group of commands is framed by these two, see ArgCommand.
        public static readonly string strSpecial = "\u001B\u001Bspecial\r\n";
        public static readonly string strExit = "\u001B\u001Bexit\r\n";
        public static readonly byte[] byteSpecial = Encoding.ASCII.GetBytes(strSpecial);
        public static readonly byte[] byteExit = Encoding.ASCII.GetBytes(strExit);

        public static readonly string strReboot0 = "\u001B\u001Breboot 0\r\n";
        public static readonly string strReboot1 = "\u001B\u001Breboot 1\r\n";
        public static readonly string strReboot3 = "\u001B\u001Breboot 3\r\n";
        public static readonly string strResetCommand = "\u001B\u001Bresetcmd\r\n";
        public static readonly string strSelfTest = "\u001B\u001Bselftest\r\n";
        public static readonly string strTaskStatus = "\u001B\u001Btaskstatus\r\n";

        public static readonly EmulationData[] strEmulation = {
            new EmulationData { Name = "SBPL", Value = (int)Document.Class.SBPL },
            new EmulationData { Name = "PPLZ", Value = (int)Document.Class.PPLZ },
            new EmulationData { Name = "TPCL", Value = (int)Document.Class.TPCL },
            new EmulationData { Name = "IPL", Value = (int)Document.Class.IPL },
        };

        // Group keys of the status list; every status item goes into the first group.
        public static readonly string[] strStatusInfo = { "GROUP_STATUS" };

        public static readonly CommandDataEx[] strStatusCommandData = {
            new CommandDataEx { Name = "STATUS_PRINTER", ToolTipText = "TIP_STATUS_PRINTER", Command = "\u001B\u001Bstatus\r\n", IsComPort = false },
            new CommandDataEx { Name = "STATUS_NVRAM", ToolTipText = "TIP_STATUS_NVRAM", Command = "\u001B\u001Bnvrdump\r\n", IsComPort = false },
            new CommandDataEx { Name = "STATUS_DEBUG", ToolTipText = "TIP_STATUS_DEBUG", Command = "\u001B\u001Bdebuglog\r\n", IsComPort = true },
        };

        // Group keys of the file lists; every file goes into the first group.
        public static readonly string[] strGereralType = { "GROUP_FILE" };

        // Group keys of the image compare list: not an image, different, the same.
        public static readonly string[] strCompareResult = { "GROUP_COMPARE_FAILED", "GROUP_COMPARE_DIFFERENT", "GROUP_COMPARE_SAME" };

        // The unnamed entry comes last: it is the fallback of XML.Init2.
        public static readonly ModelData[] strModel = {
            new ModelData { Name = "", WIFISSID = "PRINTER", BTDeviceName = "PRINTER" },
        };

        // PPLZ calibration modes, in the order of the combo box items after LoadSetting_PPLZGeneral
        // removed the third one ("Sensor only", code 2); Command is the printer's code of the mode.
        public static readonly CalibrationModeData[] CalibrationModeList = {
            new CalibrationModeData { Command = 0 },    // Full
            new CalibrationModeData { Command = 1 },    // Short
            new CalibrationModeData { Command = 3 },    // None
            new CalibrationModeData { Command = 4 },    // Length only
        };

        // PPLZ print speed, inches per second.
        public const int PrintSpeedMin = 1;
        public const int PrintSpeedMax = 14;

        // Ranges of the PPLZ size and position controls, { minimum, maximum }: label sizes, tear
        // off and cutter in mm, positions in dots.
        public static readonly decimal[] strLabelWidth = { 10, 120 };
        public static readonly decimal[] strLabelHeight = { 5, 999 };
        public static readonly decimal[] strLabelHeightDetect = { 0, 999 };
        public static readonly decimal[] strPOSPPLZPositionX = { -9999, 9999 };
        public static readonly decimal[] strPOSPPLZPositionY = { -120, 120 };
        public static readonly decimal[] strPOSTearOff = { -15, 15 };
        public static readonly decimal[] strPOSCutter = { -15, 15 };

        // PPLZ sensor type codes: transmissive (gap), reflective, black mark.
        public enum EnumFORZValue { S_Transmissiv, S_Reflectiv, S_Blackmark }

        public enum CodePageOption { Traditional_Chinese, Simplified_Chinese }
        public enum SingleCommandOption { Single_Reboot, Single_ChangeEmulation, Single_MediaCalibration, Single_RibbonCalibration, Single_Reset }
        public enum ModelOption { IDP3300 }
        public enum ClearStatus { ClearAll }
        public enum OnOffStatus { OnOff_Off }
        public enum AGCLevelStatus { A0, A1 }
        public enum RibbonMaxLengthStatus { L_68p6 = 686 }
        public enum PC2EEPROMOption { DEVICEID }
        public enum PC2EEPROM_DefaultStatus { DEVICEID_Default_Adjust_Linear_160mmps }
        public enum InternalTool_StorageOption { Flash_Total }
        public enum InternalTool_StorageNumberSysOption { Decimal }
        public enum InternalTool_FileSplitOption { Search, Range }
    }
}
