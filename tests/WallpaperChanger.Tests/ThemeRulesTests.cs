/*
 * Tests Theme, Themes and SettingsApp directly, without a window. Themes are built from a
 * temporary folder of numbered solid images (image0.png, image1.png and so on), so file names
 * reveal the order as the tests step with GetNextImages and GetPreviousImages, delete or add files
 * and call Update. Other tests save and reload themes and settings as XML in
 * MainWindow.ProgramFolder, deleting those files before and after.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

namespace WallpaperChanger.Tests
{
    /// <summary>
    /// The rules under the theme menu and the wallpaper list: the order of the wallpapers, the theme's list kept in step, saving and loading.
    /// </summary>
    public class ThemeRulesTests
    {
        /// <summary>
        /// Builds a theme with one folder location holding the given number of 4x4 red images.
        /// </summary>
        private static Theme ThemeOf(string name, int images)
        {
            Theme theme = new Theme(name);
            theme.AddDirectory(Desktop.ImageFolder(name, new Size(4, 4), Enumerable.Repeat(Color.Red, images).ToArray()));
            return theme;
        }

        /// <summary>
        /// Reduces a path to its file name but lets null through, so an assert on a missing result
        /// still works.
        /// </summary>
        private static string Name(string path)
        {
            return path == null ? null : Path.GetFileName(path);
        }

        [Fact]
        public void SequentialOrderWrapsAtTheEndsOnlyWhenCycling()
        {
            Theme theme = ThemeOf("sequence", 3);
            Assert.Equal("image0.png", Name(theme.GetNextImages()));
            Assert.Equal("image1.png", Name(theme.GetNextImages()));
            Assert.Equal("image2.png", Name(theme.GetNextImages()));
            Assert.Equal("image0.png", Name(theme.GetNextImages()));
            // Previous wraps backwards too: from index 0 it lands on the last image.
            Assert.Equal("image2.png", Name(theme.GetPreviousImages()));

            theme.IsCyclingWallChange = false;
            // With cycling off and current at image2, Next returns null and current stays put;
            // CurrentNonZero is one-based, so index 2 reads as 3.
            Assert.Null(theme.GetNextImages());
            Assert.Equal(3, theme.CurrentNonZero());
            theme.current = 0;
            // With current set by hand to the first index, Previous also returns null and stays on
            // image0.
            Assert.Null(theme.GetPreviousImages());
            Assert.Equal("image0.png", Name(theme.GetCurrentWallpaper()));

            Theme single = ThemeOf("single", 1);
            Assert.Equal("image0.png", Name(single.GetNextImages()));
            Assert.Equal("image0.png", Name(single.GetNextImages()));
        }

        [Fact]
        public void RandomOrderNeverRepeatsTheCurrentAndReachesEveryWallpaper()
        {
            Theme theme = ThemeOf("random", 3);
            theme.WallpaperChangingType = WallpaperTypeChanging.Random;
            theme.IsCyclingWallChange = false;
            string previous = theme.GetNextImages();
            var seen = new System.Collections.Generic.HashSet<string> { previous };
            // With three files and the current one never repeated, each call has two candidates,
            // so sixty calls are enough to expect all three files to appear.
            for (int i = 0; i < 60; i++)
            {
                string next = i % 2 == 0 ? theme.GetNextImages() : theme.GetPreviousImages();
                Assert.NotEqual(previous, next);
                Assert.Equal(next, theme.GetCurrentWallpaper());
                seen.Add(next);
                previous = next;
            }
            Assert.Equal(3, seen.Count);
        }

        [Fact]
        public void MissingFilesAreSkippedUntilUpdateDropsThemKeepingTheCurrent()
        {
            Theme theme = ThemeOf("missing", 4);
            string folder = theme.LocationDirectory.Single();
            // Two Next calls leave current at image1 (index 1) before image2 is deleted.
            theme.GetNextImages();
            theme.GetNextImages();
            File.Delete(Path.Combine(folder, "image2.png"));

            // The missing image2 is skipped instead of being returned, and the theme flags that
            // its list is stale.
            Assert.Equal("image3.png", Name(theme.GetNextImages()));
            Assert.True(theme.NeedUpdate);
            theme.GetPreviousImages();
            Assert.Equal("image1.png", Name(theme.GetCurrentWallpaper()));

            Desktop.Image(Path.Combine(folder, "image9.png"), new Size(4, 4), Color.Blue);
            theme.Update();
            // Update rebuilds the list from the folder, dropping image2 and adding image9, while
            // current still names image1.
            Assert.Equal(new[] { "image0.png", "image1.png", "image3.png", "image9.png" }, theme.Wallpapers.Select(Name));
            Assert.Equal("image1.png", Name(theme.GetCurrentWallpaper()));

            // the current one gone: the next is the one that followed it
            File.Delete(Path.Combine(folder, "image1.png"));
            theme.Update();
            // Once image1 is gone the list is image0, image3, image9. Current sits on image0, one
            // before the slot image1 had, so Next yields image3.
            Assert.Equal("image0.png", Name(theme.GetCurrentWallpaper()));
            Assert.Equal("image3.png", Name(theme.GetNextImages()));

            Directory.Delete(folder, true);
            // Once the folder itself is gone, Update removes the location entry as well as its
            // files, and CurrentNonZero reads 0.
            theme.Update();
            Assert.Empty(theme.LocationDirectory);
            Assert.Empty(theme.Wallpapers);
            Assert.Equal(0, theme.CurrentNonZero());
        }

        [Fact]
        public void RemovingKeepsWhatAnotherEntryStillHolds()
        {
            Theme theme = ThemeOf("remove", 2);
            string folder = theme.LocationDirectory.Single();
            string file = Path.Combine(folder, "image1.png");
            // image1 is already covered by the folder, so adding it as a file, even twice, still
            // leaves two wallpapers.
            theme.AddFile(file);
            theme.AddFile(file);
            Assert.Equal(2, theme.Wallpapers.Count);

            // Removing the file entry keeps image1 because the folder still holds it. After the
            // file is added again, removing the folder keeps image1 because the file entry holds
            // it.
            theme.RemoveFile(file);
            Assert.Equal(2, theme.Wallpapers.Count);
            theme.AddFile(file);
            theme.RemoveDirectory(folder);
            Assert.Equal(new[] { file }, theme.Wallpapers);

            // The clone gets its own wallpaper list and name, so removing from the copy leaves the
            // original's list and name unchanged.
            Theme copy = theme.Clone("copy");
            copy.RemoveFile(file);
            Assert.Equal(new[] { file }, theme.Wallpapers);
            Assert.Equal("remove", theme.Name);
        }

        [Fact]
        public void ThemesSurviveSavingAndLoadingWithABackup()
        {
            string path = Path.Combine(MainWindow.ProgramFolder, "Themes.xml");
            File.Delete(path);
            File.Delete(path + ".bak");
            Assert.Empty(Themes.LoadFromXml());

            Theme theme = ThemeOf("saved", 2);
            theme.GetNextImages();
            theme.IsActive = true;
            theme.Interval = 90000;
            theme.LastDay = new DateTime(2026, 12, 1);
            theme.BaseWallpaperStyle = WallpaperStyle.Tiled;
            theme.BackgroundType = BackgroundType.Gradient;
            theme.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            theme.ColorBackground = SerializableColor.FromColor(Color.FromArgb(10, 20, 30));
            Themes themes = new Themes { theme, new Theme("other") };
            themes.SaveToXml(true);
            // The first save has no earlier file to back up, so no .bak appears; the second save
            // keeps the first file's text in the .bak.
            Assert.False(File.Exists(path + ".bak"));
            string first = File.ReadAllText(path);

            themes.RemoveAt(1);
            themes.SaveToXml(true);
            Assert.Equal(first, File.ReadAllText(path + ".bak"));

            Theme loaded = Themes.LoadFromXml().Single();
            // Every public value-type and string field of Theme is compared by reflection, so any
            // such field is covered; the lists and the colour are compared separately.
            foreach (FieldInfo field in typeof(Theme).GetFields().Where(f => f.FieldType.IsValueType || f.FieldType == typeof(string)))
                Assert.Equal(field.GetValue(theme), field.GetValue(loaded));
            Assert.Equal(theme.Wallpapers, loaded.Wallpapers);
            Assert.Equal(theme.LocationDirectory, loaded.LocationDirectory);
            Assert.Equal(Color.FromArgb(10, 20, 30).ToArgb(), loaded.ColorBackground.ToColor().ToArgb());
            File.Delete(path);
            File.Delete(path + ".bak");
        }

        [Fact]
        public void SettingsSurviveSavingAndLoadingAndAMissingFileMeansDefaults()
        {
            string path = Path.Combine(MainWindow.ProgramFolder, "Settings.xml");
            File.Delete(path);
            SettingsApp settings = new SettingsApp();
            // Reading with Settings.xml deleted must give defaults within these ranges.
            settings.ReadXml();
            Assert.InRange(Array.IndexOf(new uint[] { 1, 2, 4, 8 }, settings.Fields.HotKeyModifier), 0, 3);
            Assert.InRange(settings.Fields.HotKey, 1u, 26u);

            settings.Fields.HotKeyModifier = 8;
            settings.Fields.HotKey = 26;
            settings.Fields.CPULoadPercent = 55;
            settings.Fields.IdleSeconds = 61;
            settings.Fields.UpdateInterval = UpdateIntervalMode.Month;
            settings.Fields.LastUpdateCheck = new DateTime(2026, 1, 2, 3, 4, 5);
            settings.Fields.LastDir = "/tmp/walls";
            settings.Fields.Language = "ru";
            // Each public bool field is inverted so that every one differs from its default, and
            // any field that fails to round-trip shows up.
            foreach (FieldInfo field in typeof(SettingsApp.SettingsFields).GetFields().Where(f => f.FieldType == typeof(bool)))
                field.SetValue(settings.Fields, !(bool)field.GetValue(settings.Fields));
            settings.WriteXml();

            SettingsApp loaded = new SettingsApp();
            loaded.ReadXml();
            foreach (FieldInfo field in typeof(SettingsApp.SettingsFields).GetFields())
                Assert.Equal(field.GetValue(settings.Fields), field.GetValue(loaded.Fields));
            settings.Fields.EnableStartWithWindows = false;
            settings.WriteXml();
            File.Delete(path);
            File.Delete(path + ".bak");
        }
    }
}
