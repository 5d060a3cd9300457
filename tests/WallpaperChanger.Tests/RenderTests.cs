/*
 * Drives the main window to render one wide test image under each wallpaper style, background
 * fill, gradient direction, picked colour and taskbar option, then reads pixels back from the
 * wallpaper file the desktop records. Each test drops the image on the list and clicks Next so it
 * becomes the current wallpaper. Before each read, Render sets the two combo boxes and clicks
 * refresh. Pixels that pass through scaling are compared with Near. Plain fills and unscaled
 * copies are compared exactly.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace WallpaperChanger.Tests
{
    /// <summary>
    /// The wallpaper rendered for each style and background, on the stand-in's 1280x1024 screen whose
    /// work area leaves out a 40 px taskbar at the bottom.
    /// </summary>
    public class RenderTests
    {
        /// <summary>A wide red image (fitted it leaves bars above and below) whose top row is green on the left and cyan on the right.</summary>
        private static string WideImage()
        {
            // Every test rewrites the image at this same temp path, which works only because the
            // assembly turns off parallel test runs.
            string path = Path.Combine(Path.GetTempPath(), "wide.png");
            using (Bitmap bitmap = new Bitmap(320, 128))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.Red);
                    // The two halves of the top row let StretchEdges show that the bars follow the
                    // image's edge across its width. Fitted to 1280 wide, x 0 to 639 come from the
                    // lime half and x 640 to 1279 from the cyan half.
                    g.FillRectangle(Brushes.Lime, 0, 0, 160, 1);
                    g.FillRectangle(Brushes.Cyan, 160, 0, 160, 1);
                }
                bitmap.Save(path);
            }
            return path;
        }

        private static Bitmap Render(MainWindow window, WallpaperStyle style, BackgroundType background)
        {
            // SelectedIndex is set from the enum's number, so this relies on each combo box
            // listing its items in the enum's order.
            window.Get<ComboBox>("comboBoxWallStyle").SelectedIndex = (int)style;
            window.Get<ComboBox>("comboBoxTypeBackground").SelectedIndex = (int)background;
            // The wallpaper is rebuilt by the refresh click and read back from the path saved
            // under the key wallpaper; each caller disposes the returned bitmap.
            window.Click("buttonRefrech");
            return Desktop.Wallpaper();
        }

        [Fact]
        public void StylesPlaceTheImage()
        {
            MainWindow.Run(() =>
            {
                using (MainWindow window = new MainWindow())
                {
                    window.DropOnList(WideImage());
                    window.Click("buttonNext");
                    window.CurrentTheme.ColorBackground = SerializableColor.FromColor(Color.Blue);

                    // Centered leaves the 320x128 image unscaled at x 480 to 799 and y 448 to 575.
                    // The middle pixel is therefore exactly red, and x 400 falls in the blue
                    // background.
                    using (Bitmap wallpaper = Render(window, WallpaperStyle.Centered, BackgroundType.SingleColour))
                    {
                        Assert.Equal(Color.Red.ToArgb(), wallpaper.GetPixel(640, 512).ToArgb());
                        Assert.Equal(Color.Blue.ToArgb(), wallpaper.GetPixel(400, 512).ToArgb());
                    }
                    // Tiled saves the image at its own size and leaves the repeating to the
                    // desktop, as the TileWallpaper value of 1 asks.
                    using (Bitmap wallpaper = Render(window, WallpaperStyle.Tiled, BackgroundType.SingleColour))
                        Assert.Equal(new Size(320, 128), wallpaper.Size);
                    using (RegistryKey desktop = Registry.CurrentUser.OpenSubKey("Control Panel\\Desktop"))
                        Assert.Equal("1", desktop.GetValue("TileWallpaper"));
                    using (Bitmap wallpaper = Render(window, WallpaperStyle.Streched, BackgroundType.SingleColour))
                        Assert.True(Desktop.Near(Color.Red, wallpaper.GetPixel(640, 1000)));
                    // Fit scales 320x128 by 4 to 1280x512, centred at y 256 to 767. So y 700 is
                    // image and y 1000 is the lower bar.
                    using (Bitmap wallpaper = Render(window, WallpaperStyle.Fit, BackgroundType.SingleColour))
                    {
                        Assert.True(Desktop.Near(Color.Red, wallpaper.GetPixel(640, 700)));
                        Assert.Equal(Color.Blue.ToArgb(), wallpaper.GetPixel(640, 1000).ToArgb());
                    }
                    // Fill scales by 8 to 2560x1024 and crops the sides, so the bottom row is
                    // image too.
                    using (Bitmap wallpaper = Render(window, WallpaperStyle.Fill, BackgroundType.SingleColour))
                        Assert.True(Desktop.Near(Color.Red, wallpaper.GetPixel(640, 1000)));
                }
            });
        }

        [Fact]
        public void BackgroundsFillAroundTheImage()
        {
            MainWindow.Run(() =>
            {
                using (MainWindow window = new MainWindow())
                {
                    window.DropOnList(WideImage());
                    window.Click("buttonNext");

                    // The Automatic bar is lime even at x 960, above the cyan half of the top row,
                    // so this fill does not copy the edge pixel by pixel.
                    using (Bitmap wallpaper = Render(window, WallpaperStyle.Fit, BackgroundType.Automatic))
                        Assert.Equal(Color.Lime.ToArgb(), wallpaper.GetPixel(960, 10).ToArgb());
                    using (Bitmap wallpaper = Render(window, WallpaperStyle.Fit, BackgroundType.StretchEdges))
                    {
                        Assert.True(Desktop.Near(Color.Lime, wallpaper.GetPixel(200, 10)));
                        Assert.True(Desktop.Near(Color.Cyan, wallpaper.GetPixel(1080, 10)));
                    }

                    window.CurrentTheme.ColorBackground = SerializableColor.FromColor(Color.Black);
                    window.CurrentTheme.ColorGradient = SerializableColor.FromColor(Color.White);
                    window.Get<ComboBox>("comboBoxLinearGradientMode").SelectedIndex = 1;
                    Assert.Equal(LinearGradientMode.Vertical, window.CurrentTheme.LinearGradientMode);
                    // y 5 and y 1018 both lie in the bars, so the gradient spans the whole screen
                    // height. Equal bottom corners show that each row is one colour.
                    using (Bitmap wallpaper = Render(window, WallpaperStyle.Fit, BackgroundType.Gradient))
                    {
                        Assert.True(wallpaper.GetPixel(640, 5).R < 10);
                        Assert.True(wallpaper.GetPixel(640, 1018).R > 245);
                        Assert.Equal(wallpaper.GetPixel(5, 1018), wallpaper.GetPixel(1275, 1018));
                    }
                    // Index 0 makes the gradient run left to right, so the bottom row goes from
                    // dark to light.
                    window.Get<ComboBox>("comboBoxLinearGradientMode").SelectedIndex = 0;
                    using (Bitmap wallpaper = Render(window, WallpaperStyle.Fit, BackgroundType.Gradient))
                        Assert.True(wallpaper.GetPixel(5, 1018).R < 10 && wallpaper.GetPixel(1275, 1018).R > 245);
                }
            });
        }

        [Fact]
        public void PickedColourIsSavedInTheThemeAndRendered()
        {
            MainWindow.Run(() =>
            {
                using (MainWindow window = new MainWindow())
                {
                    window.DropOnList(WideImage());
                    window.Click("buttonNext");
                    window.Get<ComboBox>("comboBoxTypeBackground").SelectedIndex = (int)BackgroundType.SingleColour;
                    Color before = window.CurrentTheme.ColorBackground.ToColor();

                    // the user clicks the swatch and picks the third base colour of the colour dialog
                    window.Answer = dialog =>
                    {
                        // The control is matched by its type name. OnClick is protected and plain
                        // controls have no PerformClick, so it is invoked through reflection.
                        Control baseColours = MainWindow.AllControls(dialog).First(c => c.GetType().Name == "BaseColorControl");
                        typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                                       .Invoke(baseColours.Controls[2], new object[] { System.EventArgs.Empty });
                        return DialogResult.OK;
                    };
                    // The colour is read right after this call returns. The test therefore relies
                    // on the dialog being closed by the Answer callback, through MainWindow's
                    // dialog timer, before Invoke returns.
                    typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                                   .Invoke(window.Get<Control>("colorSampleBack"), new object[] { System.EventArgs.Empty });

                    Color picked = window.CurrentTheme.ColorBackground.ToColor();
                    Assert.NotEqual(before.ToArgb(), picked.ToArgb());
                    // Under Fit the pixel at y 1000 is pure background, so it must equal the
                    // picked colour exactly.
                    using (Bitmap wallpaper = Render(window, WallpaperStyle.Fit, BackgroundType.SingleColour))
                        Assert.Equal(picked.ToArgb(), wallpaper.GetPixel(640, 1000).ToArgb());
                }
            });
        }

        [Fact]
        public void ResizeMinusTaskbarRendersIntoTheWorkArea()
        {
            MainWindow.Run(() =>
            {
                using (MainWindow window = new MainWindow())
                {
                    window.DropOnList(WideImage());
                    window.Click("buttonNext");
                    window.CurrentTheme.ColorBackground = SerializableColor.FromColor(Color.Blue);

                    // fitted to 1280x512: at the middle of the screen it starts at y 256, of the work area at y 236
                    using (Bitmap wallpaper = Render(window, WallpaperStyle.Fit, BackgroundType.SingleColour))
                        Assert.Equal(Color.Blue.ToArgb(), wallpaper.GetPixel(640, 245).ToArgb());
                    // Without the 40 px taskbar the work area is 1280x984. The 1280x512 image is
                    // centred there at (984 - 512) / 2 = 236 and ends at y 747.
                    window.Get<CheckBox>("checkBoxResizeTaskbar").Checked = true;
                    using (Bitmap wallpaper = Render(window, WallpaperStyle.Fit, BackgroundType.SingleColour))
                    {
                        Assert.True(Desktop.Near(Color.Red, wallpaper.GetPixel(640, 245)));
                        Assert.Equal(Color.Blue.ToArgb(), wallpaper.GetPixel(640, 1000).ToArgb());
                    }
                    // stretched into the work area, the taskbar's strip takes the background
                    using (Bitmap wallpaper = Render(window, WallpaperStyle.Streched, BackgroundType.SingleColour))
                    {
                        // Stretched to 1280x984, the image ends at y 983, so y 975 is red while y
                        // 1000 lies below the work area.
                        Assert.True(Desktop.Near(Color.Red, wallpaper.GetPixel(640, 975)));
                        Assert.Equal(Color.Blue.ToArgb(), wallpaper.GetPixel(640, 1000).ToArgb());
                    }
                }
            });
        }
    }
}
