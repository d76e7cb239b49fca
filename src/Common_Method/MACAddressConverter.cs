using System;
using System.Globalization;

namespace Common_Method
{
    /// <summary>MAC address texts: "00:11:22:AA:BB:CC" with colons, "001122AABBCC" without.</summary>
    public static class MACAddressConverter
    {
        // Six hex fields of one or two digits, separated by ':', give the address with two
        // upper-case digits a field; anything else throws.
        public static string Normalization(string text)
        {
            string[] parts = (text ?? "").Trim().Split(':');
            if (parts.Length != 6) throw new FormatException("Not a MAC address: " + text);
            for (int i = 0; i < parts.Length; i++)
            {
                if (parts[i].Length < 1 || parts[i].Length > 2 || !IsHex(parts[i])) throw new FormatException("Not a MAC address: " + text);
                parts[i] = parts[i].PadLeft(2, '0').ToUpper(CultureInfo.InvariantCulture);
            }
            return String.Join(":", parts);
        }

        // The twelve hex digits of an address, without its colons.
        public static string RemoveColon(string text)
        {
            return Normalization(text).Replace(":", "");
        }

        // Twelve hex digits give the address with colons; anything else throws.
        public static string AddColon(string text)
        {
            if (text == null || text.Length != 12 || !IsHex(text)) throw new FormatException("Not a MAC address: " + text);
            string[] parts = new string[6];
            for (int i = 0; i < 6; i++) parts[i] = text.Substring(i * 2, 2).ToUpper(CultureInfo.InvariantCulture);
            return String.Join(":", parts);
        }

        // Every character is a hex digit.
        private static bool IsHex(string text)
        {
            foreach (char c in text)
                if (!Uri.IsHexDigit(c)) return false;
            return true;
        }
    }
}
