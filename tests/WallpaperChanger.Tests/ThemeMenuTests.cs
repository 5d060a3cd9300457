/*
 * Exercises the theme commands of the main window's File menu and its theme box by clicking menu
 * items by name and answering the dialogs they raise through the window's Answer callback. Each
 * test opens a fresh window, often drops an image folder onto the location list, and then checks
 * the theme list, the current theme and the controls that show it. A refused action is checked
 * through the last message recorded in the window's Dialogs list.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WallpaperChanger.Tests
{
    /// <summary>
    /// File menu and theme box: new, rename, duplicate, delete, save, update, reset, switch.
    /// </summary>
    public class ThemeMenuTests
    {
        /// <summary>
        /// Answer callback that types a name into a prompt dialog and returns OK so the name is
        /// taken; any other dialog, such as a confirmation, simply gets OK.
        /// </summary>
        private static DialogResult Name(Form dialog, string name)
        {
            FormPromptDialog prompt = dialog as FormPromptDialog;
            if (prompt == null)
                return DialogResult.OK;
            prompt.SelectedText = name;
            return DialogResult.OK;
        }

        [Fact]
        public void NewThemeTakesTheNameFromThePromptAndRefusesAnEmptyOne()
        {
            MainWindow.Run(() =>
            {
                using (MainWindow window = new MainWindow())
                {
                    window.Answer = dialog => Name(dialog, "Sea");
                    window.Click("toolStripMenuItem_FileNewTheme");
                    Assert.Equal(new[] { "Theme1", "Sea" }, window.Themes.Select(theme => theme.Name));
                    Assert.Equal("Sea", window.CurrentTheme.Name);
                    Assert.Equal("Sea", window.Get<ComboBox>("comboBoxTheme").Text);

                    int prompts = 0;
                    // Only the first prompt gets a blank name. A count of 2 shows that the blank
                    // name was refused and the prompt came back, and cancelling that second prompt
                    // leaves two themes.
                    window.Answer = dialog => ++prompts == 1 ? Name(dialog, "  ") : DialogResult.Cancel;
                    window.Click("toolStripMenuItem_FileNewTheme");
                    Assert.Equal(2, prompts);
                    Assert.Equal(2, window.Themes.Count);
                }
            });
        }

        [Fact]
        public void RenameOffersTheFirstFolderNameElsePrompts()
        {
            MainWindow.Run(() =>
            {
                string folder = Desktop.ImageFolder("Mountains", new Size(8, 8), Color.Red);
                using (MainWindow window = new MainWindow())
                {
                    // Before any folder is listed, rename falls back to the prompt; once the
                    // Mountains folder is in the list, answering Yes takes that folder's name
                    // without prompting.
                    window.Answer = dialog => Name(dialog, "Prompted");
                    window.Click("toolStripMenuItem_FileRenameTheme");
                    Assert.Equal("Prompted", window.CurrentTheme.Name);

                    window.DropOnList(folder);
                    window.Answer = dialog => DialogResult.Yes;
                    window.Click("toolStripMenuItem_FileRenameTheme");
                    Assert.Equal("Mountains", window.CurrentTheme.Name);
                    Assert.Equal("Mountains", window.Get<ComboBox>("comboBoxTheme").Text);
                }
            });
        }

        [Fact]
        public void DuplicateCopiesTheThemeAndRefusesAnExistingName()
        {
            MainWindow.Run(() =>
            {
                string folder = Desktop.ImageFolder("dup", new Size(8, 8), Color.Red, Color.Blue);
                using (MainWindow window = new MainWindow())
                {
                    window.DropOnList(folder);
                    // Duplicating under a name that already exists is refused with a message and
                    // leaves a single theme.
                    window.Answer = dialog => Name(dialog, "Theme1");
                    window.Click("toolStripMenuItem_FileDuplicateTheme");
                    Assert.Single(window.Themes);
                    Assert.Contains("A theme named \"Theme1\" already exists.", window.Dialogs.Last());

                    window.Answer = dialog => Name(dialog, "Copy");
                    window.Click("toolStripMenuItem_FileDuplicateTheme");
                    Assert.Equal(2, window.Themes.Count);
                    Assert.Equal("Copy", window.CurrentTheme.Name);
                    // The copy keeps both wallpapers of the folder but still shows it as one
                    // location entry.
                    Assert.Equal(2, window.CurrentTheme.Wallpapers.Count);
                    Assert.Single(window.Get<ListView>("listViewLocations").Items.Cast<ListViewItem>());
                }
            });
        }

        [Fact]
        public void DeleteRefusesTheLastThemeAndActivatesAnother()
        {
            MainWindow.Run(() =>
            {
                using (MainWindow window = new MainWindow())
                {
                    window.Click("toolStripMenuItem_FileDeleteTheme");
                    Assert.Single(window.Themes);
                    Assert.Contains("The last theme cannot be deleted.", window.Dialogs.Last());

                    window.Answer = dialog => Name(dialog, "Second");
                    window.Click("toolStripMenuItem_FileNewTheme");
                    // New Theme made Second the current theme, so the confirmed delete removes it,
                    // and Theme1 becomes active and is shown in the theme box.
                    window.Answer = dialog => DialogResult.Yes;
                    window.Click("toolStripMenuItem_FileDeleteTheme");
                    Assert.Equal("Theme1", window.Themes.Single().Name);
                    Assert.True(window.Themes.Single().IsActive);
                    Assert.Equal("Theme1", window.Get<ComboBox>("comboBoxTheme").Text);
                }
            });
        }

        [Fact]
        public void SaveUpdateAndResetWork()
        {
            MainWindow.Run(() =>
            {
                string folder = Desktop.ImageFolder("update", new Size(8, 8), Color.Red);
                using (MainWindow window = new MainWindow())
                {
                    window.DropOnList(folder);
                    window.Click("buttonNext");
                    // current is zero-based, so after the first Next it holds index 0, the
                    // folder's only wallpaper.
                    Assert.Equal(0, window.CurrentTheme.current);

                    window.Click("toolStripMenuItem_FileSaveTheme");
                    Assert.Contains(folder, File.ReadAllText(Path.Combine(MainWindow.ProgramFolder, "Themes.xml")));

                    // A file added to the listed folder after the theme was built only counts once
                    // Update rescans, which takes the count from 1 to 2.
                    Desktop.Image(Path.Combine(folder, "new.png"), new Size(8, 8), Color.Blue);
                    window.Click("toolStripMenuItem_FileUpdateTheme");
                    Assert.Equal(2, window.CurrentTheme.Wallpapers.Count);
                    Assert.Contains("Total wallpapers: 2", window.Get<ToolStripStatusLabel>("statusLabel1").Text);

                    // Resetting sets current to -1, one below the index 0 that the first Next
                    // produced above.
                    window.Click("toolStripMenuItem_FileResetWallCount");
                    Assert.Equal(-1, window.CurrentTheme.current);
                }
            });
        }

        [Fact]
        public void SwitchingThemeShowsItsSettingsAndFromTheTraySetsItsWallpaper()
        {
            MainWindow.Run(() =>
            {
                string folder = Desktop.ImageFolder("switch", new Size(8, 8), Color.Green);
                using (MainWindow window = new MainWindow())
                {
                    window.DropOnList(folder);
                    window.Click("buttonNext");
                    // Theme1 gets a wallpaper and the Centered style so that switching back to it
                    // can be told apart from the new theme's defaults.
                    window.Get<ComboBox>("comboBoxWallStyle").SelectedIndex = (int)WallpaperStyle.Centered;

                    window.Answer = dialog => Name(dialog, "Other");
                    window.Click("toolStripMenuItem_FileNewTheme");
                    // A new theme starts with the Fill style and no locations, so the controls now
                    // show its settings instead of Theme1's.
                    Assert.Equal((int)WallpaperStyle.Fill, window.Get<ComboBox>("comboBoxWallStyle").SelectedIndex);
                    Assert.Empty(window.Get<ListView>("listViewLocations").Items);

                    // The desktop wallpaper is forgotten first, so the green pixel below can only
                    // come from the tray switch applying Theme1's wallpaper.
                    Desktop.ForgetWallpaper();
                    window.Get<ContextMenuStrip>("contextMenuTray").Show();
                    window.Get<ToolStripMenuItem>("cmTray_Theme").DropDownItems.Cast<ToolStripItem>()
                          .First(item => item.Text == "Theme1").PerformClick();
                    window.Pump();
                    Assert.Equal("Theme1", window.CurrentTheme.Name);
                    Assert.Equal((int)WallpaperStyle.Centered, window.Get<ComboBox>("comboBoxWallStyle").SelectedIndex);
                    Assert.Equal(Color.Green.ToArgb(), Desktop.Wallpaper().GetPixel(640, 512).ToArgb());
                }
            });
        }
    }
}
