namespace WallpaperChanger
{
    /// <summary>
    /// How a wallpaper is placed on the screen, in the order of comboBoxWallStyle / comboBoxSmallWallStyle.
    /// </summary>
    public enum WallpaperStyle
    {
        Centered, Tiled, Streched, Fit, Fill, NotSet
    }

    /// <summary>
    /// What fills the screen around the image, in the order of comboBoxTypeBackground.
    /// Colour is the renderer's name for the automatic colour.
    /// </summary>
    public enum BackgroundType
    {
        Automatic, SingleColour, Gradient, StretchEdges, Colour = Automatic
    }

    public enum WallpaperTypeChanging
    {
        Sequential, Random
    }

    public enum UpdateIntervalMode
    {
        Day, Week, Month
    }
}
