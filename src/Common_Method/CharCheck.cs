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

        // The character is between 0x20 and 0x7F.
        public static bool Is0x20To0x7F(char c)
        {
            return c >= 0x20 && c <= 0x7F;
        }

        // Every character is an ASCII letter, a digit or a space.
        public static bool IsLetterOrDigitOrSpace(string text)
        {
            foreach (char c in text)
                if (!IsLetterOrDigitOrSpace(c)) return false;
            return true;
        }

        // The character is an ASCII letter, a digit or a space.
        public static bool IsLetterOrDigitOrSpace(char c)
        {
            return (c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || (c >= '0' && c <= '9') || c == ' ';
        }
    }
}
