using System.Drawing;

namespace WallpaperChanger
{
    /// <summary>
    /// A colour that survives the XML serialization of the themes.
    /// </summary>
    public class SerializableColor
    {
        public int Argb;

        public static SerializableColor FromColor(Color color)
        {
            SerializableColor serializableColor = new SerializableColor();
            serializableColor.Argb = color.ToArgb();
            return serializableColor;
        }

        public Color ToColor()
        {
            return Color.FromArgb(Argb);
        }
    }
}
