/*
 * Drives the main window to change the desktop wallpaper and checks the result by reading pixels
 * back from the written wallpaper through Desktop.Wallpaper. Each test writes solid-colour images
 * to a temporary folder, drops them onto the location list, and then uses buttons, tray menu
 * items, the tray icon or a hotkey message. The colour read back shows which file was applied.
 * StaleListTests covers the prompt raised when the theme's files have vanished.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace WallpaperChanger.Tests
{
    /// <summary>
    /// The wallpaper list and changing the wallpaper: buttons, tray, hotkey, mirror, drop, small images.
    /// </summary>
    public class WallpaperTests
    {
        /// <summary>
        /// Colour of one pixel of the current desktop wallpaper as ARGB; the bitmap is disposed
        /// before the value is returned.
        /// </summary>
        private static int Colour()
        {
            using (Bitmap wallpaper = Desktop.Wallpaper())
                return wallpaper.GetPixel(640, 500).ToArgb();
        }

        [Fact]
        public void ListAddsFilesAndFoldersRefusesDuplicatesAndDeletesEntries()
        {
            MainWindow.Run(() =>
            {
                string folder = Desktop.ImageFolder("list", new Size(8, 8), Color.Red, Color.Green);
                string file = Desktop.Image(Path.Combine(Path.GetTempPath(), "single.png"), new Size(8, 8), Color.Blue);
                using (MainWindow window = new MainWindow())
                {
                    ListView list = window.Get<ListView>("listViewLocations");
                    window.DropOnList(folder, file);
                    Assert.Equal(new[] { folder, file }, list.Items.Cast<ListViewItem>().Select(item => item.Text));
                    // Two entries give three wallpapers, two from the folder and one from the
                    // file, and Current is 0 because no wallpaper has been set yet.
                    Assert.Equal("Total wallpapers: 3    Current: 0", window.Get<ToolStripStatusLabel>("statusLabel1").Text);

                    window.DropOnList(file);
                    window.DropOnList(folder);
                    // The duplicate warnings are awaited by pumping until both dialogs are
                    // recorded; neither drop changes the entries or the wallpaper count.
                    window.Pump(() => window.Dialogs.Count == 2);
                    Assert.Contains("This file is already in the list.", window.Dialogs[0]);
                    Assert.Contains("This folder is already in the list.", window.Dialogs[1]);
                    Assert.Equal(2, list.Items.Count);
                    Assert.Equal(3, window.CurrentTheme.Wallpapers.Count);

                    list.Items[0].Selected = true;
                    // Deleting the selected folder entry also removes its two wallpapers from the
                    // theme, leaving only the file.
                    window.Click("toolStripMenuItem_WallDelete");
                    Assert.Equal(new[] { file }, list.Items.Cast<ListViewItem>().Select(item => item.Text));
                    Assert.Equal(new[] { file }, window.CurrentTheme.Wallpapers);
                }
            });
        }

        [Fact]
        public void ListSetsTheFocusedFileAsWallpaperAndExploresToIt()
        {
            MainWindow.Run(() =>
            {
                string folder = Desktop.ImageFolder("focused", new Size(8, 8), Color.Red, Color.Green);
                string file = Path.Combine(folder, "image1.png");
                using (MainWindow window = new MainWindow())
                {
                    ListView list = window.Get<ListView>("listViewLocations");
                    window.DropOnList(file);
                    // The command acts on the focused item, here the single file entry holding the
                    // green image1.
                    list.Items[0].Focused = true;
                    window.Click("toolStripMenuItem_WallSetAsWall");
                    Assert.Equal(Color.Green.ToArgb(), Colour());
                    // CurrentNonZero is one-based and the theme holds only this file, so it reads
                    // 1.
                    Assert.Equal(1, window.CurrentTheme.CurrentNonZero());

                    window.Click("toolStripMenuItem_WallExplore");
                    string log = Path.Combine(Environment.GetEnvironmentVariable("WINSTUB_STATE"), "explorer.log");
                    // Explore shows up as a line in explorer.log under the folder named by
                    // WINSTUB_STATE; quotes are stripped before looking for the /select argument.
                    window.Pump(() => File.Exists(log));
                    Assert.Contains("/select," + file, File.ReadAllText(log).Replace("\"", ""));
                }
            });
        }

        [Fact]
        public void NextPreviousAndRefreshFollowTheOrderFromButtonsTrayAndHotkey()
        {
            MainWindow.Run(() =>
            {
                string folder = Desktop.ImageFolder("order", new Size(8, 8), Color.Red, Color.Green, Color.Blue);
                using (MainWindow window = new MainWindow())
                {
                    window.DropOnList(folder);
                    window.Click("buttonNext");
                    Assert.Equal(Color.Red.ToArgb(), Colour());
                    // The applied image is written to Wallpaper.bmp in the program folder, and
                    // that path is what Desktop.Read returns for the wallpaper value.
                    Assert.Equal(Path.Combine(MainWindow.ProgramFolder, "Wallpaper.bmp"), Desktop.Read("wallpaper"));
                    window.Click("buttonNext");
                    Assert.Equal(Color.Green.ToArgb(), Colour());
                    window.Click("buttonPrevious");
                    Assert.Equal(Color.Red.ToArgb(), Colour());
                    // Back on the first image, the status shows Current 1, its one-based position.
                    Assert.Contains("Current: 1", window.Get<ToolStripStatusLabel>("statusLabel1").Text);

                    Desktop.ForgetWallpaper();
                    // With the applied wallpaper forgotten, Refresh reapplies the current image,
                    // red, without moving on.
                    window.Click("buttonRefrech");
                    Assert.Equal(Color.Red.ToArgb(), Colour());

                    window.Click("cmTray_NextWall");
                    Assert.Equal(Color.Green.ToArgb(), Colour());
                    // A left click on the tray icon acts as Next, and the tray's last-updated item
                    // shows the name of the applied file.
                    window.Call("notifyIcon_MouseClick", window.Get<NotifyIcon>("notifyIcon"), new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                    Assert.Equal(Color.Blue.ToArgb(), Colour());
                    Assert.Equal("image2.png", window.Get<ToolStripMenuItem>("cmTray_LastUpdatedWall").Text);

                    // the registered hotkey (id 100) wraps around to the first
                    Message hotkey = Message.Create(window.Form.Handle, NativeMethodsValues.WM_HOTKEY, new IntPtr(100), IntPtr.Zero);
                    window.Call("WndProc", hotkey);
                    Assert.Equal(Color.Red.ToArgb(), Colour());
                }
            });
        }

        [Fact]
        public void MirrorFlipsTheCurrentWallpaperAndADroppedImageIsSet()
        {
            MainWindow.Run(() =>
            {
                string halves = Path.Combine(Path.GetTempPath(), "halves.png");
                // The image is blue with a red 64x51 block at its top-left, so a flip moves the
                // red away from the top-left pixel that is checked first.
                using (Bitmap bitmap = new Bitmap(128, 102))
                {
                    using (Graphics g = Graphics.FromImage(bitmap))
                    {
                        g.Clear(Color.Blue);
                        g.FillRectangle(Brushes.Red, 0, 0, 64, 51);
                    }
                    bitmap.Save(halves);
                }
                using (MainWindow window = new MainWindow())
                {
                    // Dropping on the form goes through the form's own DragDrop handler; the image
                    // is then also listed so that Next can apply it.
                    window.Call("FormMain_DragDrop", window.Form, MainWindow.Drop(new[] { halves }));
                    window.DropOnList(halves);
                    window.Click("buttonNext");
                    using (Bitmap wallpaper = Desktop.Wallpaper())
                        Assert.Equal(Color.Red.ToArgb(), wallpaper.GetPixel(10, 10).ToArgb());

                    // After the horizontal mirror the top-left pixel turns blue and red is read
                    // further right on the same row.
                    window.Click("buttonMirrorHor");
                    using (Bitmap wallpaper = Desktop.Wallpaper())
                    {
                        Assert.Equal(Color.Blue.ToArgb(), wallpaper.GetPixel(10, 10).ToArgb());
                        Assert.Equal(Color.Red.ToArgb(), wallpaper.GetPixel(1270, 10).ToArgb());
                    }

                    window.Click("buttonMirrorVer");
                    using (Bitmap wallpaper = Desktop.Wallpaper())
                        Assert.Equal(Color.Red.ToArgb(), wallpaper.GetPixel(10, 1014).ToArgb());
                }
            });
        }

        [Fact]
        public void SmallImagesGetTheirOwnStyleOrAreSkipped()
        {
            MainWindow.Run(() =>
            {
                // image0 is 100x80 blue and image1 is replaced by a 20x20 red image, so with the
                // size limit set to 50 below, image1 is the small one.
                string folder = Desktop.ImageFolder("small", new Size(100, 80), Color.Blue);
                Desktop.Image(Path.Combine(folder, "image1.png"), new Size(20, 20), Color.Red);
                using (MainWindow window = new MainWindow())
                {
                    window.DropOnList(folder);
                    window.Get<NumericUpDown>("numericUpDownSmallWallSize").Value = 50;
                    window.Get<ComboBox>("comboBoxSmallWallStyle").SelectedIndex = (int)WallpaperStyle.Centered;
                    window.Get<ComboBox>("comboBoxTypeBackground").SelectedIndex = (int)BackgroundType.SingleColour;

                    window.Click("buttonNext");
                    using (Bitmap wallpaper = Desktop.Wallpaper())
                        Assert.True(Desktop.Near(Color.Blue, wallpaper.GetPixel(0, 0)));
                    window.Click("buttonNext");
                    using (Bitmap wallpaper = Desktop.Wallpaper())
                    {
                        // The small image is drawn Centered over the single-colour background, so
                        // the corner shows the background colour, black, and red appears further
                        // in.
                        Assert.Equal(Color.Black.ToArgb(), wallpaper.GetPixel(0, 0).ToArgb());
                        Assert.Equal(Color.Red.ToArgb(), wallpaper.GetPixel(640, 512).ToArgb());
                    }

                    // With the small style set to NotSet, small images are skipped: both Next
                    // calls from image1 land on image0, so CurrentNonZero is 1.
                    window.Get<ComboBox>("comboBoxSmallWallStyle").SelectedIndex = (int)WallpaperStyle.NotSet;
                    window.Click("buttonNext");
                    window.Click("buttonNext");
                    Assert.Equal(1, window.CurrentTheme.CurrentNonZero());

                    // every one small: Next and Previous stop after one round
                    Desktop.Image(Path.Combine(folder, "image0.png"), new Size(20, 20), Color.Blue);
                    window.Click("buttonNext");
                    window.Click("buttonPrevious");
                    // Current is left where it was, so CurrentNonZero still reads 1.
                    Assert.Equal(1, window.CurrentTheme.CurrentNonZero());
                }
            });
        }

        [Fact]
        public void WithoutCyclingTheLastWallpaperStays()
        {
            MainWindow.Run(() =>
            {
                string folder = Desktop.ImageFolder("nocycle", new Size(8, 8), Color.Red, Color.Green);
                using (MainWindow window = new MainWindow())
                {
                    window.DropOnList(folder);
                    // With cycling off, the third Next finds nothing after image1 and leaves green
                    // on screen; the two Previous calls stop at image0, position 1.
                    window.Get<CheckBox>("checkBoxCyclingWallChange").Checked = false;
                    window.Click("buttonNext");
                    window.Click("buttonNext");
                    window.Click("buttonNext");
                    Assert.Equal(Color.Green.ToArgb(), Colour());
                    Assert.Equal(2, window.CurrentTheme.CurrentNonZero());
                    window.Click("buttonPrevious");
                    window.Click("buttonPrevious");
                    Assert.Equal(1, window.CurrentTheme.CurrentNonZero());
                }
            });
        }
    }

    /// <summary>
    /// Covers the prompt shown when Next meets a theme whose files have all been deleted.
    /// </summary>
    public class StaleListTests
    {
        [Fact]
        public void NextAsksToUpdateTheThemeWhenItsFilesAreGone()
        {
            MainWindow.Run(() =>
            {
                string folder = Desktop.ImageFolder("stale", new Size(8, 8), Color.Red, Color.Green);
                using (MainWindow window = new MainWindow())
                {
                    window.DropOnList(folder);
                    window.Click("buttonNext");
                    File.Delete(Path.Combine(folder, "image0.png"));
                    File.Delete(Path.Combine(folder, "image1.png"));

                    // Answering Yes to the update prompt runs the update, which empties the
                    // wallpaper list, clears NeedUpdate and refreshes the status count.
                    window.Answer = dialog => DialogResult.Yes;
                    window.Click("buttonNext");
                    Assert.Contains("Some wallpapers of the theme \"Theme1\" no longer exist. Update the theme now?", window.Dialogs.Single());
                    Assert.Empty(window.CurrentTheme.Wallpapers);
                    Assert.False(window.CurrentTheme.NeedUpdate);
                    Assert.Contains("Total wallpapers: 0", window.Get<ToolStripStatusLabel>("statusLabel1").Text);
                }
            });
        }
    }
}
