using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace WallpaperChanger
{
    /// <summary>
    /// The themes of the program, saved as XML beside the settings file.
    /// </summary>
    public class Themes : List<Theme>
    {
        private static string FilePath
        {
            get { return Path.Combine(Application.StartupPath, "Themes.xml"); }
        }

        public static Themes LoadFromXml()
        {
            if (!File.Exists(FilePath))
                return new Themes();

            using (FileStream stream = File.OpenRead(FilePath))
            {
                return (Themes)new XmlSerializer(typeof(Themes)).Deserialize(stream);
            }
        }

        /// <summary>
        /// Saves the themes; with backup the previous file is kept as Themes.xml.bak.
        /// </summary>
        public void SaveToXml(bool backup)
        {
            if (backup && File.Exists(FilePath))
                File.Copy(FilePath, FilePath + ".bak", true);

            using (FileStream stream = File.Create(FilePath))
            {
                new XmlSerializer(typeof(Themes)).Serialize(stream, this);
            }
        }
    }
}
