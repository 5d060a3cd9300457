/*
 * Holds a wallpaper style and a background colour as plain get/set properties over private fields,
 * with new instances defaulting to Fill on black.
 */
using System.Drawing;

namespace WallpaperChanger
{
    public class WallpaperProperties
    {
        private WallpaperStyle _style;
        private Color _bkColor;

        public WallpaperProperties()
        {
            // The setters store values unchecked, so any enum value or colour is kept as given.
            Style = WallpaperStyle.Fill;
            BkColor = Color.Black;
        }

        public WallpaperStyle Style
        {
            get { return _style; }
            set { _style = value; }
        }

        public Color BkColor
        {
            get { return _bkColor; }
            set { _bkColor = value; }
        }
    }
}
