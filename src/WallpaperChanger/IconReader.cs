using System.Drawing;
using System.IO;

namespace WallpaperChanger
{
    /// <summary>
    /// Reads the icons shown beside the files and folders of the wallpaper list.
    /// </summary>
    public class IconReader
    {
        /// <summary>
        /// Returns the icon associated with the file, or null when there is none.
        /// </summary>
        public Icon GetFileIcon(string path)
        {
            if (!File.Exists(path))
                return null;

            return Icon.ExtractAssociatedIcon(path);
        }
    }
}
