namespace Common_Method
{
    /// <summary>Checks of the characters of a text the printer takes or gives.</summary>
    public static class CharCheck
    {
        // Every character is 0 to 9.
        public static bool IsDigit(string text)
        {
            foreach (char c in text)
                if (c < '0' || c > '9') return false;
            return true;
        }

        // Every character is between 0x20 and 0x7F.
        public static bool Is0x20To0x7F(string text)
        {
            foreach (char c in text)
                if (c < 0x20 || c > 0x7F) return false;
            return true;
        }
    }
}
