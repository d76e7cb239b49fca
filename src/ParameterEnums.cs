namespace Printer_Utility
{
    // Settings enums whose members XML.Init stores as int. Each value is the index of the item in
    // the control the setting feeds, so the order of the members follows the control's items.
    public enum Parameter_WLAN_SocketStatus { Disable, Enable }
    public enum Parameter_WLAN_SNMPStatus { No, Yes }
    public enum Parameter_WLAN_DHCPStatus { Disable, Enable }
    public enum Parameter_WLAN_Trap1Status { Disable, Enable }
    public enum Parameter_WLAN_Trap2Status { Disable, Enable }
    public enum Parameter_WLAN_IPv6ModeStatus { Disable, Enable }
    public enum Parameter_WLAN_IPv6TypeStatus { Static, Auto }
    public enum Parameter_WLAN_AuthenticationModeStatus { Infrastructure, AdHoc }
    public enum Parameter_WLAN_CountryStatus { USA, Europe, Japan }
    public enum Parameter_WLAN_WPAAlgorithmStatus { Tkip, Aes }
    public enum Parameter_WLAN_WEPStatus { Off, On }
    public enum Parameter_WLAN_WEPInputStatus { Hex, Ascii }
    public enum Parameter_WLAN_EAPMethodStatus { EAP_PWD, EAP_TLS, PEAP }
    public enum Parameter_BT_InquiryModeStatus { Disable, Enable }
    public enum Parameter_SBPL_SensorStatus { None, Transmissive, Reflective }
    public enum Parameter_SBPL_PrintMethodStatus { DT, TT }
    public enum Parameter_SBPL_FeedKeyStatus { PrintData, Feed }
    public enum Parameter_SBPL_PitchAutoHeadCheckStatus { Disable, Enable }
    public enum Parameter_SBPL_PitchAutoCalibrationStatus { Disable, Enable }
    public enum Parameter_SBPL_ReprintAfterErrorStatus { Disable, Enable }
    public enum Parameter_SBPL_StopPositionForCutterStatus { Normal, Cut }
    public enum Parameter_SBPL_StopPositionForDispenserStatus { Use, NotUse }
    public enum Parameter_SBPL_ZeroSlashStatus { NoSlash, Slash }
    public enum Parameter_SBPL_ContinuousStatus { None, Continuous }
    public enum Parameter_SBPL_TearOffStatus { Off, On }
    public enum Parameter_SBPL_CutterStatus { Off, On }
    public enum Parameter_SBPL_StatusStatus { PrintNormal, PrintError }
    public enum Parameter_SBPL_MediaCalibrationStatus { Off, Sensor1, Sensor2 }
    public enum Parameter_SBPL_RibbonCalibrationStatus { Off, Manual }
    public enum Parameter_SBPL_CutActionStatus { Off, Cut1, Cut2, Cut3 }
    public enum Parameter_TPCL_CharCodeStatus { One, Two }
    public enum Parameter_TPCL_ZeroFontStatus { No, Yes }
    public enum Parameter_TPCL_MaxiCodeSpecStatus { ModeE, ModeF }
    public enum Parameter_TPCL_RibbonSensorStatus { Set, NotSet }
    public enum Parameter_TPCL_MultipleLabelStatus { DetectMultipleLabel, NotDetect }
    public enum Parameter_TPCL_FeedKeyStatus { Normal, PrintData }
    public enum Parameter_TPCL_PitchAutoHeadCheckStatus { Disable, Enable }
    public enum Parameter_TPCL_PitchAutoCalibrationStatus { Disable, Enable }
    public enum Parameter_TPCL_ReprintAfterErrorStatus { Disable, Enable }
    public enum Parameter_TPCL_ForwardFeedWaitStatus { Normal, Wait }
    public enum Parameter_TPCL_BASICInterpreterStatus { Disable, Enable }
    public enum Parameter_TPCL_RTCBatteryCheckStatus { Disable, Enable }
    public enum Parameter_TPCL_RTCRenewalStatus { Off, On }
    public enum Parameter_TPCL_ControlCodeStatus { Disable, Enable }
    public enum Parameter_TPCL_DestionationForwardFeedDirectionStatus { Forward, Backward }
    public enum Parameter_TPCL_AdjustFlowControlStatus { None, XOnXOff, Hardware }
    public enum Parameter_PPLZ_SensorStatus { Inner, Reflective, Blackmark }
    public enum Parameter_PPLZ_PrintMethodStatus { DT, TT }
    public enum Parameter_PPLZ_FeedKeyStatus { Normal, PrintData }
    public enum Parameter_PPLZ_PitchAutoHeadCheckStatus { Disable, Enable }
    public enum Parameter_PPLZ_CalibrationModeStatus { Full, Short, None }
    public enum Parameter_PPLZ_CutModeStatus { Normal, Batch }
    public enum Parameter_PPLZ_BuzzerStatus { Normal, Off }
    public enum Parameter_PPLZ_PitchAutoCalibrationStatus { Disable, Enable }
    public enum Parameter_PPLZ_ReprintAfterErrorStatus { Disable, Enable }
    public enum Parameter_PPLZ_TearOffStatus { Off, On }
    public enum Parameter_PPLZ_CutterStatus { Off, On }
    public enum Parameter_PPLZ_BigGapStatus { Off, On }
}
