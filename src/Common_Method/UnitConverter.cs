namespace Common_Method
{
    public enum UnitType { mm, inch, dots }

    public static class UnitConverter
    {
        // 0.1 mm to mm
        public static decimal MM0_1ToMM(decimal value)
        {
            return value / 10;
        }

        // mm to 0.1 mm
        public static decimal MMToMM0_1(decimal mm)
        {
            return mm * 10;
        }

        // 0.1 mm to 0.01 mm
        public static decimal MM0_1ToMM0_01(decimal value)
        {
            return value * 10;
        }

        // 0.01 mm to mm
        public static decimal MM0_01ToMM(decimal value)
        {
            return value / 100;
        }

        // 0.01 mm to inch
        public static decimal MM0_01ToInch(decimal value)
        {
            return value / 2540;
        }

        // 0.1 mm to inch
        public static decimal MM0_1ToInch(decimal value)
        {
            return value / 254;
        }

        // 0.01 mm to dots at dpi dots per inch
        public static decimal MM0_01ToDots(decimal value, int dpi)
        {
            return value * dpi / 2540;
        }

        // dots at dpi dots per inch to mm
        public static decimal DotsToMM(decimal dots, int dpi)
        {
            return dots * 25.4m / dpi;
        }

        // dots at dpi dots per inch to inch
        public static decimal DotsToInch(decimal dots, int dpi)
        {
            return dots / dpi;
        }
    }
}
