/*
 * Checks the settings the main window keeps between runs, and the timer that changes the
 * wallpaper. Persistence is tested by closing one MainWindow, which saves, and then opening a new
 * one on the same program folder. Run clears the saved settings first, so each test starts from
 * the defaults. Hotkeys are read from the recorded desktop state and start-with-Windows from the
 * registry's Run key. The change timer is checked through its Enabled and Interval, or by calling
 * its Tick handler directly.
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
    /// The Setting tab, start with Windows, the hotkey, and the automatic changing with its checks.
    /// </summary>
    public class SettingsTests
    {
        [Fact]
        public void EverySettingSurvivesClosingAndRestarting()
        {
            MainWindow.Run(() =>
            {
                string[] checkBoxes = { "checkBoxEnableHotkeys", "checkBoxDeleteFilesOnLoad", "checkBoxUseVistaWallResizer", "checkBoxShowBalloon",
                                        "checkBoxCPULoad", "checkBoxDontChangeOnIdle", "checkBoxBackupSettings", "checkBoxUpdateCheck" };
                using (MainWindow window = new MainWindow())
                {
                    foreach (string name in checkBoxes)
                        window.Get<CheckBox>(name).Checked = !window.Get<CheckBox>(name).Checked;
                    window.Get<NumericUpDown>("numericUpDownCPULoad").Value = 42;
                    window.Get<NumericUpDown>("numericUpDownIdleMinutes").Value = 3;
                    window.Get<NumericUpDown>("numericUpDownIdleSeconds").Value = 7;
                    window.Get<ComboBox>("comboBoxUpdateInterval").SelectedIndex = 2;
                    window.Get<ComboBox>("comboBoxControlHotKey").SelectedIndex = 2;
                    window.Get<ComboBox>("comboBoxHotKey").SelectedIndex = 5;
                }
                using (MainWindow window = new MainWindow())
                {
                    SettingsApp defaults = new SettingsApp();
                    Assert.Equal(!defaults.Fields.EnableHotkeys, window.Get<CheckBox>("checkBoxEnableHotkeys").Checked);
                    // After the flip, ShowBalloon, BackupSettings and UpdateCheck must come back
                    // unchecked and the other four checked. That holds only if those three start
                    // checked and the four start unchecked.
                    foreach (string name in checkBoxes.Skip(1))
                        Assert.True(window.Get<CheckBox>(name).Checked != (name == "checkBoxShowBalloon" || name == "checkBoxBackupSettings" || name == "checkBoxUpdateCheck"), name);
                    Assert.Equal(42, window.Get<NumericUpDown>("numericUpDownCPULoad").Value);
                    Assert.Equal(3, window.Get<NumericUpDown>("numericUpDownIdleMinutes").Value);
                    Assert.Equal(7, window.Get<NumericUpDown>("numericUpDownIdleSeconds").Value);
                    // Update index 2 is stored as Month. Modifier index 2 is Shift, MOD_SHIFT 4,
                    // and letter index 5 is 'A' + 5, F. Each is checked both as a stored value and
                    // as an index.
                    Assert.Equal(UpdateIntervalMode.Month, window.Settings.Fields.UpdateInterval);
                    Assert.Equal(2, window.Get<ComboBox>("comboBoxUpdateInterval").SelectedIndex);
                    Assert.Equal(NativeMethodsValues.MOD_SHIFT, window.Settings.Fields.HotKeyModifier);
                    Assert.Equal(2, window.Get<ComboBox>("comboBoxControlHotKey").SelectedIndex);
                    Assert.Equal(5, window.Get<ComboBox>("comboBoxHotKey").SelectedIndex);
                }
            });
        }

        [Fact]
        public void HotkeyRegistersTheChosenModifierAndLetter()
        {
            MainWindow.Run(() =>
            {
                using (MainWindow window = new MainWindow())
                {
                    window.Get<TabControl>("tabControl1").SelectedTab = window.Get<TabPage>("tabPage1");
                    // Alt, Ctrl, Shift, Win register MOD_ALT 1, MOD_CONTROL 2, MOD_SHIFT 4, MOD_WIN 8
                    string[] names = { "Alt", "Ctrl", "Shift", "Win" };
                    // Modifier index 2, for example, gives 1 << 2 = 4. Letter index 'Q' - 'A' = 16
                    // gives Q, so the desktop records 4+81.
                    for (int index = 0; index < 4; index++)
                    {
                        window.Get<ComboBox>("comboBoxControlHotKey").SelectedIndex = index;
                        window.Get<ComboBox>("comboBoxHotKey").SelectedIndex = 'Q' - 'A';
                        window.Click("buttonRegisterHotKey");
                        // Each registration answers one confirmation dialog, so the wait ends at
                        // index + 1 dialogs. After the ten-second default it gives up and the next
                        // assertion fails.
                        window.Pump(() => window.Dialogs.Count == index + 1);
                        Assert.Contains("The hotkey " + names[index] + " + Q is registered.", window.Dialogs.Last());
                        Assert.Equal((1 << index) + "+" + (int)'Q', Desktop.Read("hotkey"));
                    }
                }
            });
        }

        [Fact]
        public void StartWithWindowsAddsAndRemovesTheLogonEntry()
        {
            MainWindow.Run(() =>
            {
                const string run = "Software\\Microsoft\\Windows\\CurrentVersion\\Run";
                using (MainWindow window = new MainWindow())
                    window.Get<CheckBox>("checkBoxStartWithWindows").Checked = true;
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(run))
                    Assert.Equal("\"" + Application.ExecutablePath + "\" " + SettingsApp.WinStartArgument, key.GetValue("WallpaperChanger"));

                using (MainWindow window = new MainWindow())
                {
                    Assert.True(window.Get<CheckBox>("checkBoxStartWithWindows").Checked);
                    // Unchecking before closing must remove the value entirely, not leave it
                    // empty.
                    window.Get<CheckBox>("checkBoxStartWithWindows").Checked = false;
                }
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(run))
                    Assert.Null(key.GetValue("WallpaperChanger"));
            });
        }

        [Fact]
        public void StartPauseRefusesAZeroIntervalAndRunsTheTimer()
        {
            MainWindow.Run(() =>
            {
                using (MainWindow window = new MainWindow())
                {
                    foreach (string name in new[] { "numDays", "numHours", "numMinutes", "numSeconds" })
                        window.Get<NumericUpDown>(name).Value = 0;
                    // Click pumps messages, so the refusal dialog has already been answered and
                    // recorded when the next assertion runs.
                    window.Click("buttonStart");
                    Assert.Contains("The change interval must not be zero.", window.Dialogs.Last());
                    Assert.False(window.Get<Timer>("timerWallChange").Enabled);

                    window.Get<NumericUpDown>("numMinutes").Value = 2;
                    window.Get<NumericUpDown>("numSeconds").Value = 5;
                    // (2 × 60 + 5) × 1000 = 125000 ms reaches the theme as soon as the boxes
                    // change, before Start is clicked.
                    Assert.Equal(125000, window.CurrentTheme.Interval);
                    window.Click("buttonStart");
                    Assert.True(window.Get<Timer>("timerWallChange").Enabled);
                    Assert.Equal(125000, window.Get<Timer>("timerWallChange").Interval);
                    Assert.True(window.Get<ToolStripMenuItem>("cmTray_ActiveChanging").Checked);
                    window.Click("buttonNext");
                    Assert.Contains("Next change at", window.Get<NotifyIcon>("notifyIcon").Text);

                    // Clicking the checked tray item pauses: the timer stops and IsChangingActive
                    // is saved as false.
                    window.Click("cmTray_ActiveChanging");
                    Assert.False(window.Get<Timer>("timerWallChange").Enabled);
                    Assert.False(window.Settings.Fields.IsChangingActive);

                    // the largest interval the boxes allow still fits a timer's interval
                    foreach (string name in new[] { "numDays", "numHours", "numMinutes", "numSeconds" })
                        window.Get<NumericUpDown>(name).Value = window.Get<NumericUpDown>(name).Maximum;
                    window.Click("buttonStart");
                    // Every box at its maximum still totals less than Int32.MaxValue, 2147483647,
                    // the upper bound of Timer.Interval, and the theme keeps the same number.
                    Assert.Equal(2077199000, window.Get<Timer>("timerWallChange").Interval);
                    Assert.Equal(2077199000, window.CurrentTheme.Interval);
                }
            });
        }

        [Fact]
        public void TimerSkipsTheChangeWhenIdleOrCpuLoadIsOverTheLimit()
        {
            MainWindow.Run(() =>
            {
                string folder = Desktop.ImageFolder("timer", new Size(8, 8), Color.Red, Color.Green);
                using (MainWindow window = new MainWindow())
                {
                    window.DropOnList(folder);
                    // Calling the handler directly makes each tick happen at a known point after
                    // the limits are set.
                    Action tick = () => window.Call("timerWallChange_Tick", window.Form, EventArgs.Empty);

                    window.Get<CheckBox>("checkBoxDontChangeOnIdle").Checked = true;
                    window.Get<NumericUpDown>("numericUpDownIdleMinutes").Value = 0;
                    window.Get<NumericUpDown>("numericUpDownIdleSeconds").Value = 1;
                    System.Threading.Thread.Sleep(1500);     // no input on the stand-in's screen meanwhile
                    // With an idle limit of 1 s and 1.5 s without input, the change is skipped and
                    // the count stays 0.
                    tick();
                    Assert.Equal(0, window.CurrentTheme.CurrentNonZero());

                    window.Get<NumericUpDown>("numericUpDownIdleMinutes").Value = 59;
                    // A limit of 59 minutes 1 second is far above the idle time, so this tick
                    // changes the wallpaper. The idle check stays on but no longer blocks.
                    tick();
                    Assert.Equal(1, window.CurrentTheme.CurrentNonZero());

                    window.Get<CheckBox>("checkBoxCPULoad").Checked = true;
                    window.Get<NumericUpDown>("numericUpDownCPULoad").Value = 0;
                    // A CPU limit of 0 blocks the change. At 100, the load measured over the pause
                    // is not above the limit, so the change goes through.
                    tick();
                    Assert.Equal(1, window.CurrentTheme.CurrentNonZero());
                    window.Get<NumericUpDown>("numericUpDownCPULoad").Value = 100;
                    System.Threading.Thread.Sleep(1000);     // the load is measured between two ticks
                    tick();
                    Assert.Equal(2, window.CurrentTheme.CurrentNonZero());
                }
            });
        }

        [Fact]
        public void ChangeAtProgramStartHappensOnceADayWhenAsked()
        {
            MainWindow.Run(() =>
            {
                string folder = Desktop.ImageFolder("startup", new Size(8, 8), Color.Red, Color.Green);
                using (MainWindow window = new MainWindow())
                {
                    window.DropOnList(folder);
                    // Both checkboxes are saved when each window closes. The next window is read
                    // right after it is constructed, so the start change must be done by the end
                    // of the constructor's pump.
                    window.Get<CheckBox>("checkBoxStartupChange").Checked = true;
                }
                using (MainWindow window = new MainWindow())
                {
                    Assert.Equal(1, window.CurrentTheme.CurrentNonZero());
                    Assert.Equal(DateTime.Today, window.CurrentTheme.LastDay);
                    window.Get<CheckBox>("checkBoxChangeOnceADay").Checked = true;
                }
                // With once a day set and LastDay already today, the third start leaves the count
                // at 1.
                using (MainWindow window = new MainWindow())
                    Assert.Equal(1, window.CurrentTheme.CurrentNonZero());
            });
        }
    }
}
