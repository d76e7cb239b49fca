/*
 * Names the integer values that the WLAN, Bluetooth, SBPL, TPCL and PPLZ settings can take. No
 * member has an explicit value, so each one is numbered from 0 in declaration order.
 */
namespace Printer_Utility
{
    // Settings enums whose members XML.Init stores as int. Each value is the index of the item in
    // the control the setting feeds, so the order of the members follows the control's items.
    public enum Parameter_WLAN_SocketStatus { Disable, Enable }
    /// <summary>
    /// The first member here is No, so 0 means No and 1 means Yes, the same numbering as Disable
    /// and Enable above.
    /// </summary>
    public enum Parameter_WLAN_SNMPStatus { No, Yes }
    public enum Parameter_WLAN_DHCPStatus { Disable, Enable }
    /// <summary>
    /// A one-member enum names only the value 0. An int such as 2 still casts to this type without
    /// error, and its ToString then gives "2" instead of a name. Such a value can be stored and
    /// read back, but it never equals a named member.
    /// </summary>
    public enum Parameter_WLAN_Trap1Status { Disable }
    public enum Parameter_WLAN_Trap2Status { Disable }
    public enum Parameter_WLAN_IPv6ModeStatus { Disable }
    public enum Parameter_WLAN_IPv6TypeStatus { Static }
    public enum Parameter_WLAN_AuthenticationModeStatus { Infrastructure }
    public enum Parameter_WLAN_CountryStatus { USA }
    public enum Parameter_WLAN_WPAAlgorithmStatus { Tkip }
    public enum Parameter_WLAN_WEPStatus { Off }
    public enum Parameter_WLAN_WEPInputStatus { Hex }
    public enum Parameter_WLAN_EAPMethodStatus { EAP_PWD }
    public enum Parameter_BT_InquiryModeStatus { Disable }
    public enum Parameter_SBPL_SensorStatus { None }
    public enum Parameter_SBPL_PrintMethodStatus { DT }
    public enum Parameter_SBPL_FeedKeyStatus { PrintData }
    public enum Parameter_SBPL_PitchAutoHeadCheckStatus { Disable }
    public enum Parameter_SBPL_PitchAutoCalibrationStatus { Disable }
    /// <summary>
    /// Both states are named here, and likewise for ReprintAfterError in the TPCL and PPLZ sets:
    /// Disable is 0 and Enable is 1.
    /// </summary>
    public enum Parameter_SBPL_ReprintAfterErrorStatus { Disable, Enable }
    public enum Parameter_SBPL_StopPositionForCutterStatus { Normal }
    public enum Parameter_SBPL_StopPositionForDispenserStatus { Use }
    public enum Parameter_SBPL_ZeroSlashStatus { NoSlash }
    public enum Parameter_SBPL_ContinuousStatus { None }
    public enum Parameter_SBPL_TearOffStatus { Off }
    public enum Parameter_SBPL_CutterStatus { Off }
    public enum Parameter_SBPL_StatusStatus { PrintNormal }
    public enum Parameter_SBPL_MediaCalibrationStatus { Off }
    public enum Parameter_SBPL_RibbonCalibrationStatus { Off }
    public enum Parameter_SBPL_CutActionStatus { Off }
    public enum Parameter_TPCL_CharCodeStatus { One }
    public enum Parameter_TPCL_ZeroFontStatus { No, Yes }
    public enum Parameter_TPCL_MaxiCodeSpecStatus { ModeE }
    public enum Parameter_TPCL_RibbonSensorStatus { Set }
    public enum Parameter_TPCL_MultipleLabelStatus { DetectMultipleLabel }
    public enum Parameter_TPCL_FeedKeyStatus { Normal }
    public enum Parameter_TPCL_PitchAutoHeadCheckStatus { Disable }
    public enum Parameter_TPCL_PitchAutoCalibrationStatus { Disable }
    public enum Parameter_TPCL_ReprintAfterErrorStatus { Disable, Enable }
    public enum Parameter_TPCL_ForwardFeedWaitStatus { Normal }
    public enum Parameter_TPCL_BASICInterpreterStatus { Disable }
    public enum Parameter_TPCL_RTCBatteryCheckStatus { Disable }
    public enum Parameter_TPCL_RTCRenewalStatus { Off }
    public enum Parameter_TPCL_ControlCodeStatus { Disable }
    public enum Parameter_TPCL_DestionationForwardFeedDirectionStatus { Forward }
    public enum Parameter_TPCL_AdjustFlowControlStatus { None }
    public enum Parameter_PPLZ_SensorStatus { Inner }
    /// <summary>
    /// The SBPL print method names only DT, but this one also names TT as 1. A stored 1 therefore
    /// compares equal to a named member only for PPLZ.
    /// </summary>
    public enum Parameter_PPLZ_PrintMethodStatus { DT, TT }
    public enum Parameter_PPLZ_FeedKeyStatus { Normal }
    public enum Parameter_PPLZ_PitchAutoHeadCheckStatus { Disable }
    public enum Parameter_PPLZ_CalibrationModeStatus { Full }
    public enum Parameter_PPLZ_CutModeStatus { Normal }
    public enum Parameter_PPLZ_BuzzerStatus { Normal }
    public enum Parameter_PPLZ_PitchAutoCalibrationStatus { Disable }
    public enum Parameter_PPLZ_ReprintAfterErrorStatus { Disable, Enable }
    public enum Parameter_PPLZ_TearOffStatus { Off }
    public enum Parameter_PPLZ_CutterStatus { Off }
    public enum Parameter_PPLZ_BigGapStatus { Off }
}
