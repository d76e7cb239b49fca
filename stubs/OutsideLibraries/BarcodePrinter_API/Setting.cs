// Stand-in for the parameter ids of the printer connection library (BarcodePrinter_API.Setting):
// the NVRAM record ids that setnvrs writes and setnvrr reads.
namespace BarcodePrinter_API.Setting
{
    /// <summary>
    /// NVRAM record ids. Ids below 2000 hold numbers (a setnvrr reply carries 4 bytes,
    /// little-endian), ids from 3000 hold ASCII text. A setting has a name for writing it and one
    /// for its reply; both name the same id.
    /// </summary>
    public static class Command
    {
        // Replies to ids below this one are numbers.
        public const int MachineControl__CommandListCount = 2000;

        // LAN IPv6
        public const int InIPMode = 40;
        public const int IPV6AddressType = 41;
        public const int IPV6Address = 3010;
        public const int IPV6InterfaceID = 3011;
        public const int CurrentIPAddressV6 = 3012;
        public const int CurrentLinkLocalAddress = 3013;

        // PPLZ: supply
        public const int SensorType = 100;
        public const int SensorIdealIOSettingP1BP3MI = 101;
        public const int MediaType = SensorIdealIOSettingP1BP3MI;
        public const int PrintMethod = 102;

        // PPLZ: label size, in 0.1 mm (width in 0.01 mm)
        public const int ImageSizeY = 103;
        public const int ChkLabelHeight = ImageSizeY;
        public const int ChkMediaHeight = 104;
        public const int ImageSizeX = 114;
        public const int ChkLabelWidth = ImageSizeX;

        // PPLZ: control
        public const int FeedKey = 105;
        public const int Control__FeedKey = FeedKey;
        public const int AutoHeadCheck = 106;
        public const int Control__AutoHeadCheck = AutoHeadCheck;
        public const int AutoCalibration = 107;
        public const int Control__AutoCalibrationOn = AutoCalibration;
        public const int ReprintAfterError = 108;
        public const int Library_reprintafterError = ReprintAfterError;
        public const int CalibrationMode = 109;
        public const int ModeSelect = CalibrationMode;
        public const int CutMode = 110;
        public const int Control__CutterMode = CutMode;
        public const int BuzzerAction = 111;
        public const int Control__Buzzer = BuzzerAction;

        // PPLZ: print adjustment
        public const int PrintDarkness = 112;
        public const int Control__Darkness = PrintDarkness;
        public const int PrintSpeed = 113;
        public const int Control__PrintSpeed = PrintSpeed;

        // PPLZ: position, signed (offsets in dots, tear off and cutter in 0.01 mm)
        public const int ImageOffsetX = 115;
        public const int ChkLeftOfsset = ImageOffsetX;
        public const int ImageOffsetY = 116;
        public const int FeedingDistance = ImageOffsetY;
        public const int TearOff = 117;
        public const int FeedingCorrection = TearOff;
        public const int Cutter = 118;
        public const int PaperLeeway = Cutter;
        public const int BigGap = 119;

        // PPLZ: text settings
        public const int DateTime = 3020;
        public const int ClockSetting = DateTime;
        public const int AdministratorPassword = 3021;
        public const int Control__LCDPassword = AdministratorPassword;
    }
}
