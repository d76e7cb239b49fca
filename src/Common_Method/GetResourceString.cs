/*
 * Looks up text by key in the Printer_Utility.Strings resource table embedded in this assembly. It
 * supplies message box captions, dialog titles and file dialog filters.
 */
using System.Resources;

namespace Common_Method
{
    /// <summary>The application's English string table (Strings.resx).</summary>
    public static class GetResourceString
    {
        private static readonly ResourceManager strings = new ResourceManager("Printer_Utility.Strings", typeof(GetResourceString).Assembly);

        public static string GetString(string key)
        {
            // ResourceManager picks the table for the current UI culture and falls back to the
            // neutral one when no culture-specific table exists.
            return strings.GetString(key);
        }
    }
}
