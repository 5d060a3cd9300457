/*
 * Both tests open the main window inside MainWindow.Run more than once, so a later window shows
 * what an earlier one left behind. The first checks that the chosen theme, a settings checkbox and
 * the interface language carry over from one window to the next. The second compares a window
 * started hidden in the tray with one opened normally.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WallpaperChanger.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartOpensTheWindowWithTheLastThemeSettingsAndLanguage()
        {
            MainWindow.Run(() =>
            {
                using (MainWindow window = new MainWindow())
                {
                    Assert.True(window.Form.Visible);
                    Assert.Equal("Theme1", window.Get<ComboBox>("comboBoxTheme").Text);
                    Assert.Equal(3, window.Get<TabControl>("tabControl1").TabPages.Count);
                    // These changes are made only on the first window and checked on the second,
                    // after the first has been disposed by its using block.
                    window.Get<CheckBox>("checkBoxShowBalloon").Checked = false;
                    window.Get<ToolStripMenuItem>("toolStripMenuItem_Language").DropDownItems.Cast<ToolStripItem>()
                          .First(item => (string)item.Tag == "ru").PerformClick();
                }

                using (MainWindow window = new MainWindow())
                {
                    Assert.Equal("Theme1", window.Get<ComboBox>("comboBoxTheme").Text);
                    Assert.False(window.Get<CheckBox>("checkBoxShowBalloon").Checked);
                    // The group box caption is now in Russian because the language picked on the
                    // first window is kept.
                    Assert.Equal("Тема", window.Get<GroupBox>("grpTheme").Text);
                }
            });
        }

        [Fact]
        public void StartWithTheWindowsArgumentStartsHiddenInTheTray()
        {
            MainWindow.Run(() =>
            {
                Size designed;
                // A normally opened window's size is the reference that the tray-started window
                // must match once it is shown.
                using (MainWindow window = new MainWindow())
                    designed = window.Form.Size;

                using (MainWindow window = new MainWindow(true))
                {
                    Assert.False(window.Form.Visible);
                    Assert.False(window.Form.ShowInTaskbar);
                    Assert.True(window.Get<NotifyIcon>("notifyIcon").Visible);

                    window.Click("cmTray_Settings");
                    Assert.True(window.Form.Visible);
                    Assert.Equal(designed, window.Form.Size);
                }
            });
        }
    }
}
