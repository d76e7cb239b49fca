namespace Common_Method
{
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
    }
}
