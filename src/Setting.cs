using System;
using System.IO;
using System.Xml.Serialization;

namespace Printer_Utility
{
    /// <summary>Holds the live settings record and keeps it in the user's application-data folder.</summary>
    public class Setting
    {
        public XML AppInfo = new XML();

        public static string FileName
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                                    "Printer_Utility", "Setting.xml");
            }
        }

        /// <summary>Reads the file; a missing or unreadable one gives the defaults.</summary>
        public void Load()
        {
            try
            {
                using (FileStream fs = File.OpenRead(FileName))
                    AppInfo = (XML)new XmlSerializer(typeof(XML)).Deserialize(fs);
            }
            catch (Exception)
            {
                AppInfo = new XML();
            }
        }

        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FileName));
            using (FileStream fs = File.Create(FileName))
                new XmlSerializer(typeof(XML)).Serialize(fs, AppInfo);
        }
    }
}
