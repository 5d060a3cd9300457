using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Linq;
using System.Diagnostics;
using System.IO;

using Microsoft.Win32;
using WallpaperChanger.Drawing;
using WallpaperChanger.Properties;

namespace WallpaperChanger
{
    public partial class FormMain : Form
    {
        #region Fields

        /// <summary>
        /// Millisecond factors for turning the day/hour/minute/second spinners into a timer
        /// interval. With the spinner maximums (23 days, 24 hours, 59 minutes, 59 seconds), the
        /// largest sum is 2,077,199,000 ms, which still fits in an int.
        /// </summary>
        private const int HOURS = 60 * 60 * 1000;
        private const int MINUTES = 60 * 1000;
        private const int SECONDS = 1000;
        private const int DAYS = 24 * 60 * 60 * 1000;

        #region Controls (manually added)

        private ImageList _locationImages = new ImageList(); // holds icons for the listviewLocations control

        #endregion

        /// <summary>
        /// All themes loaded from XML. Index positions here do not match positions in the sorted
        /// comboBoxTheme, so code maps between them by theme name.
        /// </summary>
        private Themes _themes;

        private bool _isAtLeastWindowsVista;    // need to know this for a couple of things

        /// <summary>
        /// Application-wide options (hotkey, startup, CPU and idle checks, update checks,
        /// language). They are read from XML in LoadSetting and written back by WriteSettingToXml.
        /// </summary>
        private SettingsApp _settings = new SettingsApp();

        /// <summary>
        /// Set to false while code fills the controls from a theme, so the handlers that check it
        /// do not write the half-loaded values back into the theme or reload the GUI.
        /// </summary>
        private bool _isTrackingChangedGUI = true;

        // the small wallpapers skipped in a row by ChangeNextWallpaper / ChangePreviousWallpaper
        private HashSet<string> _skippedSmallWalls = new HashSet<string>();

        // the MOD_ values of the items of comboBoxControlHotKey
        private static readonly uint[] _hotKeyModifiers = { NativeMethods.MOD_ALT, NativeMethods.MOD_CONTROL, NativeMethods.MOD_SHIFT, NativeMethods.MOD_WIN };

        #endregion

        #region Initialisation, Registering HotKeys, Properties loaded on Init

        /// <summary>
        /// winStart hides the form to the tray before it is ever shown. Settings are not read until
        /// FormMain_Load, so anything HideToTray reads from `_settings` here comes from a freshly
        /// constructed SettingsApp.
        /// </summary>
        public FormMain(bool winStart)
        {
            InitializeComponent();

            if (winStart) HideToTray();

            // The list view reads its per-item icons from `_locationImages`, which AddFileToLVI
            // and AddDirectoryToLVI fill in step with the items.
            listViewLocations.SmallImageList = _locationImages;

            // Major version 6 or above is treated as Vista or later. This decides whether the
            // Vista resizer option is offered and whether shutdown block reasons are set during
            // WM_ENDSESSION.
            if (Environment.OSVersion.Version.Major >= 6)
            {
                _isAtLeastWindowsVista = true;
            }
            else
            {
                _isAtLeastWindowsVista = false;
            }

        }

        /// <summary>
        /// The startup order matters here. Settings must be loaded before InitLanguage, which reads
        /// the saved language, and before LoadThemes, which reads EnableDeleteFilesOnLoad. The
        /// language must be set before LoadThemes, because a startup wallpaper change there can
        /// show localized balloon and message text.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            if (!isDotNet35Installed())
            {
                DialogResult dr = MessageBox.Show("You Need Microsoft .NET Framework 3.5 in order to run this program. Want to download .Net Framework 3.5?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Error);

                if (DialogResult.Yes == dr)
                {
                    System.Diagnostics.Process.Start("http://www.microsoft.com/ru-ru/download/details.aspx?id=22");
                }

                // Kill ends the process at once, without FormClosed running, so nothing is saved
                // when the framework check fails.
                System.Diagnostics.Process.GetCurrentProcess().Kill();

            }

            LoadSetting();
            InitLanguage();
            LoadThemes();                   // also activates the current theme

            // With no saved themes, a first theme is created so every later GetCurrentThemeIndex
            // lookup has something to match. Its name is the localized word for theme plus "1".
            if (_themes.Count == 0)
            {
                // create a new theme and set it as the current theme
                string themeName = LanguageManager.GetString("Theme") + "1";
                Theme theme = new Theme(themeName);
                _themes.Add(theme);
                // Tracking is turned off so that selecting the new name in the combobox does not
                // fire the reload in comboBoxTheme_SelectedIndexChanged. UpdateThemeGUI(0) fills
                // the controls explicitly instead.
                _isTrackingChangedGUI = false;
                comboBoxTheme.Items.Add(themeName);
                comboBoxTheme.SelectedIndex = comboBoxTheme.Items.IndexOf(themeName);
                UpdateThemeGUI(0);
                _isTrackingChangedGUI = true;
            }

            // Hotkeys are registered only once the window handle exists, and only when enabled.
            // The message from a failed registration is still shown.
            if (_settings.Fields.EnableHotkeys) RegisterHotKey(false);

            // check for update once per selected interval
            if (_settings.Fields.EnableCheckUpdate)
            {
                // Time since the last recorded update check. NewVersionCheck stores the new time
                // when the check answers.
                TimeSpan lastUpdateCheck = DateTime.Now - _settings.Fields.LastUpdateCheck;

                // TimeSpan.Days counts whole days only. For example, 7 days and 23 hours gives
                // Days = 7, which passes the daily test but not the weekly one (more than 7 days
                // needed).
                if ((_settings.Fields.UpdateInterval == UpdateIntervalMode.Day && lastUpdateCheck.Days >= 1)
                    || (_settings.Fields.UpdateInterval == UpdateIntervalMode.Week && lastUpdateCheck.Days > 7)
                    || (_settings.Fields.UpdateInterval == UpdateIntervalMode.Month && lastUpdateCheck.Days > 30))
                {
                    toolStripMenuItem_HelpCheckUpdate.Enabled = false;
                    _updateChecker = new UpdateChecker(false);
                    _updateChecker.VersionChecked += NewVersionCheck;
                }
            }
            // Resumes timed changing if it was active when the program last saved. EnableChanging
            // takes its interval from the spinners that LoadThemes just filled.
            if (_settings.Fields.IsChangingActive)
                EnableChanging();

            // Sets the tray tooltip and the last-wallpaper menu text once all the state above is
            // in place.
            SetIconText();
        }

        /// <summary>
        /// Reads the Install value of the framework's setup key under HKEY_LOCAL_MACHINE. A missing
        /// key makes OpenSubKey return null, and the resulting exception is caught, so any failure
        /// reads as not installed.
        /// </summary>
        public static bool isDotNet35Installed()
        {
            try
            {
                return Convert.ToInt32(Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v3.5").GetValue("Install")) == 1;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Both combos must have a selection. The modifier is stored as its MOD_ flag, and the
        /// letter as a 1-based index so that 1 stands for A.
        /// </summary>
        private void buttonRegisterHotKey_Click(object sender, EventArgs e)
        {
            if (comboBoxControlHotKey.SelectedIndex != -1 && comboBoxHotKey.SelectedIndex != -1)
            {
                // `_hotKeyModifiers` is ordered like the combobox items Alt, Ctrl, Shift, Win, so
                // the selected index picks the matching flag.
                _settings.Fields.HotKeyModifier = _hotKeyModifiers[comboBoxControlHotKey.SelectedIndex];
                // Index 0 ("A") is stored as 1. RegisterHotKey adds 64 to get the key code, so 1 +
                // 64 = 65, the code for A.
                _settings.Fields.HotKey = (uint)comboBoxHotKey.SelectedIndex + 1;
                RegisterHotKey(true);
            }
        }

        /// <summary>
        /// Registers the hotkey with the combination stored in the settings.
        /// </summary>
        private void RegisterHotKey(bool showMessage)
        {
            // Id 100 is the same id WndProc compares against WM_HOTKEY's WParam. Stored key 1..26
            // plus 64 gives 65..90, the virtual-key codes for A to Z.
            if (!NativeMethods.RegisterHotKey(this.Handle, 100, _settings.Fields.HotKeyModifier, _settings.Fields.HotKey + 64))
            {
                string hotKey = string.Empty;

                // Builds a readable name for the failed combination from the single modifier flag.
                // Any other flag value, including Ctrl and Alt together, leaves the prefix empty.
                switch (_settings.Fields.HotKeyModifier)
                {
                    case NativeMethods.MOD_ALT:
                        hotKey = "Alt + ";
                        break;
                    case NativeMethods.MOD_CONTROL:
                        hotKey = "Ctrl + ";
                        break;
                    case NativeMethods.MOD_SHIFT:
                        hotKey = "Shift + ";
                        break;
                    case NativeMethods.MOD_WIN:
                        hotKey = "Win + ";
                        break;
                    case NativeMethods.MOD_CONTROL + NativeMethods.MOD_ALT:
                    default:
                        break;
                }
                // Casting the key code to char gives the letter itself, for example stored 3
                // becomes 67, which is 'C'.
                hotKey += (char)(_settings.Fields.HotKey + 64);

                MessageBox.Show(string.Format(LanguageManager.GetString("MBox_UnableRegisterHotKey"), hotKey), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (showMessage)
            {
                string hotKey = string.Empty;

                switch (_settings.Fields.HotKeyModifier)
                {
                    case NativeMethods.MOD_ALT:
                        hotKey = "Alt + ";
                        break;
                    case NativeMethods.MOD_CONTROL:
                        hotKey = "Ctrl + ";
                        break;
                    case NativeMethods.MOD_SHIFT:
                        hotKey = "Shift + ";
                        break;
                    case NativeMethods.MOD_WIN:
                        hotKey = "Win + ";
                        break;
                    case NativeMethods.MOD_CONTROL + NativeMethods.MOD_ALT:
                    default:
                        break;
                }
                hotKey += (char)(_settings.Fields.HotKey + 64);
                MessageBox.Show(string.Format(LanguageManager.GetString("MBox_SuccesRegisterHotKey"), hotKey), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// the default setting must be set before a call to this because it gets the saved non-default values using _settings.ReadXml();
        /// </summary>
        private void LoadSetting()
        {
            try
            {
                // Copies every saved option into its control. Setting these controls fires their
                // change handlers, which write the same values back into `_settings` without harm.
                _settings.ReadXml();

                checkBoxStartWithWindows.Checked = _settings.Fields.EnableStartWithWindows;
                checkBoxEnableHotkeys.Checked = _settings.Fields.EnableHotkeys;

                // IndexOf returns -1 when the stored modifier is not one of the four flags, which
                // leaves the combo with no selection.
                comboBoxControlHotKey.SelectedIndex = Array.IndexOf(_hotKeyModifiers, _settings.Fields.HotKeyModifier);
                // The stored letter is 1-based, so 1 selects index 0 ("A"). A stored value of 0
                // gives -1, meaning no selection. A value above 26 makes the combobox throw, which
                // ends in the CrashReport below.
                comboBoxHotKey.SelectedIndex = (int)_settings.Fields.HotKey - 1;

                if (_settings.Fields.EnableHotkeys)
                {
                    buttonRegisterHotKey.Enabled = true;
                    comboBoxControlHotKey.Enabled = true;
                    comboBoxHotKey.Enabled = true;
                }
                else
                {
                    buttonRegisterHotKey.Enabled = false;
                    comboBoxControlHotKey.Enabled = false;
                    comboBoxHotKey.Enabled = false;
                }

                checkBoxDeleteFilesOnLoad.Checked = _settings.Fields.EnableDeleteFilesOnLoad;
                // The Vista resizer checkbox is only offered on Vista or later. Earlier systems
                // have the option hidden and forced off, so ChangeWallpaper always takes the
                // SetWallpaperXP path there.
                if (_isAtLeastWindowsVista)
                {
                    checkBoxUseVistaWallResizer.Checked = _settings.Fields.EnableVistaWallResizer;
                }
                else
                {
                    checkBoxUseVistaWallResizer.Visible = false;
                    _settings.Fields.EnableVistaWallResizer = false;
                }

                // The tray icon shows the play or pause image that matches the saved changing
                // state, before EnableChanging may run in FormMain_Load.
                if (_settings.Fields.IsChangingActive)
                    notifyIcon.Icon = Resources.WallpaperChangerIcon;
                else
                    notifyIcon.Icon = Resources.WallpaperChangerPauseIcon;

                checkBoxShowBalloon.Checked = _settings.Fields.EnableShowBalloon;
                checkBoxCPULoad.Checked = _settings.Fields.IsCPULoadCheck;
                if (_settings.Fields.IsCPULoadCheck)
                {
                    numericUpDownCPULoad.Enabled = true;
                }
                else
                {
                    numericUpDownCPULoad.Enabled = false;
                }
                // NumericUpDown throws when Value is outside Minimum..Maximum. The CPU spinner
                // keeps the default 0..100 range, so a larger saved percent lands in the catch
                // below.
                numericUpDownCPULoad.Value = _settings.Fields.CPULoadPercent;

                // Idle time is stored in seconds and split across two spinners. For example, 125 s
                // shows as 2 minutes and 5 seconds.
                int idleSeconds = _settings.Fields.IdleSeconds;
                numericUpDownIdleMinutes.Value = (decimal)(idleSeconds / 60);
                numericUpDownIdleSeconds.Value = (decimal)(idleSeconds % 60);
                checkBoxDontChangeOnIdle.Checked = _settings.Fields.EnableDoNotChangeOnIdle;
                if (_settings.Fields.EnableDoNotChangeOnIdle)
                {
                    numericUpDownIdleSeconds.Enabled = true;
                    numericUpDownIdleMinutes.Enabled = true;
                }
                else
                {
                    numericUpDownIdleSeconds.Enabled = false;
                    numericUpDownIdleMinutes.Enabled = false;
                }

                checkBoxBackupSettings.Checked = _settings.Fields.EnableBackupSettings;
                checkBoxUpdateCheck.Checked = _settings.Fields.EnableCheckUpdate;

                // The combo items day, week, month are in the same order as the UpdateIntervalMode
                // values, so the enum value is used directly as the index.
                comboBoxUpdateInterval.SelectedIndex = (int)_settings.Fields.UpdateInterval;
                if (_settings.Fields.EnableCheckUpdate)
                {
                    comboBoxUpdateInterval.Enabled = true;
                }
                else
                {
                    comboBoxUpdateInterval.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // Any failure while copying settings opens the crash report dialog instead of
                // stopping the load. Controls after the failing line keep their designer defaults.
                CrashReport dialog = new CrashReport(ex, _settings);
                dialog.ShowDialog();
            }
        }

        private void LoadThemes()
        {
            // Each theme name is added to the combobox in list order. Because the combobox is
            // sorted, its indexes can differ from `_themes` indexes.
            _themes = Themes.LoadFromXml();

            if (_themes.Count > 0)
            {
                for (int index = 0; index < _themes.Count; index++)
                {
                    comboBoxTheme.Items.Add(_themes[index].Name);

                    // With the delete-on-load option set, Theme.Update is called on every theme
                    // before it is shown, so stale entries are pruned before the GUI lists them.
                    if (_settings.Fields.EnableDeleteFilesOnLoad)
                    {
                        // remove any nonexistent files and folders
                        _themes[index].Update();
                    }

                    if (_themes[index].IsActive)
                    {
                        // The theme saved as active is selected with tracking off, so its controls
                        // are filled once by UpdateThemeGUI(index) rather than again through the
                        // combobox handler.
                        _isTrackingChangedGUI = false;
                        comboBoxTheme.SelectedIndex = comboBoxTheme.Items.IndexOf(_themes[index].Name);
                        UpdateThemeGUI(index);
                        _isTrackingChangedGUI = true;

                        // change wallpaper on program start
                        if (_themes[index].IsStartupChange)
                        {
                            // With once-a-day on, the startup change happens only if LastDay is
                            // not today. Either way, LastDay is then set to today so a second
                            // start on the same day does not change again.
                            if (_themes[index].IsChangeOnceADay)
                            {
                                if (DateTime.Today != _themes[index].LastDay)
                                {
                                    ChangeNextWallpaper();
                                    _themes[index].LastDay = DateTime.Today;
                                }
                            }
                            else
                            {
                                ChangeNextWallpaper();
                                _themes[index].LastDay = DateTime.Today;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Finds the theme name that corresponds to the combobox selected item 
        /// and updates the GUI with that theme info.
        /// </summary>
        private void UpdateThemeGUI(int indexTheme)
        {
            // Clears the list and its icon list together, because each item's ImageIndex points
            // into `_locationImages` and the images are rebuilt with the items.
            listViewLocations.Items.Clear();
            _locationImages.Images.Clear();
            listViewLocations.SmallImageList = _locationImages;

            // -1 means "the theme selected in the combobox". That is how
            // comboBoxTheme_SelectedIndexChanged calls in.
            if (indexTheme == -1)
                indexTheme = GetCurrentThemeIndex();

            // Marks this theme as the only active one, so that state is what gets saved and what
            // LoadThemes selects on the next start.
            ActivateTheme(indexTheme);

            listViewLocations.BeginUpdate();

            // Directories are listed before files. AddDirectoryToLVI refuses any path whose text
            // already appears in the list, case-insensitively.
            if (_themes[indexTheme].LocationDirectory.Count > 0)
                foreach (string path in _themes[indexTheme].LocationDirectory)
                    AddDirectoryToLVI(path);

            if (_themes[indexTheme].LocationFile.Count > 0)
                foreach (string path in _themes[indexTheme].LocationFile)
                    AddFileToLVI(path, false);

            listViewLocations.EndUpdate();

            // These combo indexes match the enum values of the theme's style fields. The
            // SmallWallpaperStyle combo has a sixth item, "Not set", for the NotSet value.
            comboBoxWallTypeChange.SelectedIndex = (int)_themes[indexTheme].WallpaperChangingType; // WallpaperChangingType
            comboBoxWallStyle.SelectedIndex = (int)_themes[indexTheme].BaseWallpaperStyle; // BaseWallpaperStyle
            comboBoxSmallWallStyle.SelectedIndex = (int)_themes[indexTheme].SmallWallpaperStyle; //SmallWallpaperStyle 
            numericUpDownSmallWallSize.Value = _themes[indexTheme].SmallWallSize; //SmallWallSize
            checkBoxResizeTaskbar.Checked = _themes[indexTheme].IsResizeTaskbar ; //bool IsResizeTaskbar
            checkBoxCyclingWallChange.Checked = _themes[indexTheme].IsCyclingWallChange;

            checkBoxStartupChange.Checked = _themes[indexTheme].IsStartupChange;
            // Once-a-day only makes sense together with the startup change, so its checkbox is
            // enabled only when startup change is on.
            if (_themes[indexTheme].IsStartupChange) checkBoxChangeOnceADay.Enabled = true;
            else checkBoxChangeOnceADay.Enabled = false;
            checkBoxChangeOnceADay.Checked = _themes[indexTheme].IsChangeOnceADay;

            // Splits the theme's millisecond interval across the four spinners. Their handlers
            // save the interval back into the theme as each spinner changes.
            SetGUITimeInterval(indexTheme);

            comboBoxTypeBackground.SelectedIndex = (int)_themes[indexTheme].BackgroundType;
            SetComboBoxTypeBackground(indexTheme);

            comboBoxLinearGradientMode.SelectedIndex = (int)_themes[indexTheme].LinearGradientMode;
            colorSampleBack.Color = _themes[indexTheme].ColorBackground.ToColor();
            colorSampleGradient.Color = _themes[indexTheme].ColorGradient.ToColor();

            // Refreshes the status bar with this theme's wallpaper count and current position.
            RefreshStatus(indexTheme);
        }

        /// <summary>
        /// Shows the total wallpaper count and the theme's CurrentNonZero value, each after its
        /// localized label.
        /// </summary>
        private void RefreshStatus(int indexTheme)
        {
            statusLabel1.Text = LanguageManager.GetString("TotalWall") + _themes[indexTheme].Wallpapers.Count +
                                LanguageManager.GetString("CurrentWall") + _themes[indexTheme].CurrentNonZero();
        }

        /// <summary>
        /// Converts the theme's time interval in miliseconds to days, hours, minutes and seconds
        /// </summary>
        /// <param Name="indexTheme">Index of the theme whose interval (in miliseconds) is shown.</param>
        private void SetGUITimeInterval(int indexTheme)
        {
            // Worked example: 90,061,000 ms becomes 90,061 s, so the seconds field gets 1. That
            // leaves 1,501 minutes, so the minutes field gets 1. That leaves 25 hours, so the
            // hours field gets 1, and the days field gets 1.
            int interval = _themes[indexTheme].Interval;

            interval /= SECONDS; // covert to seconds
            numSeconds.Value = interval % 60;
            interval /= 60; // convert to minutes
            numMinutes.Value = interval % 60;
            interval /= 60; // convert to hours
            numHours.Value = interval % 24;
            interval /= 24; // convert to days
            numDays.Value = interval;
        }

        #endregion

        #region General functionality, Form events, Form functions

        /// <summary>
        /// Detaches from the update checker so a late answer does not call into a closed form, then
        /// saves settings and themes.
        /// </summary>
        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (_updateChecker != null)
                _updateChecker.VersionChecked -= NewVersionCheck;

            WriteSettingToXml();
            WriteThemesToXml();

            notifyIcon.Dispose();   // takes the icon out of the tray now; Mono leaves it out of components
        }
        
        private void WriteThemesToXml()
        {
            // Nothing is saved when there are no themes. Before saving, the spinner interval is
            // copied into the current theme so unsaved spinner edits are kept.
            if (_themes.Count > 0)
            {
                SaveCurrentThemeSetting();

                _themes.SaveToXml(_settings.Fields.EnableBackupSettings);
            }
        }

        /// <summary>
        /// Shared ValueChanged handler for all four interval spinners. Any one changing recomputes
        /// the full interval.
        /// </summary>
        private void numDays_ValueChanged(object sender, EventArgs e)
        {
            SaveCurrentThemeSetting();
        }

        /// <summary>
        /// Inverse of SetGUITimeInterval. For example, 1 day, 1 hour, 1 minute and 1 second adds up
        /// to 90,061,000 ms, stored on the theme selected in the combobox.
        /// </summary>
        private void SaveCurrentThemeSetting()
        {
            int interval = (int)numSeconds.Value * SECONDS;
            interval += (int)numMinutes.Value * MINUTES;
            interval += (int)numHours.Value * HOURS;
            interval += (int)numDays.Value * DAYS;

            int indexCurrentTheme = GetCurrentThemeIndex();
            _themes[indexCurrentTheme].Interval = interval;
        }

        /// <summary>
        /// Copies the hotkey combos into `_settings` even when Register was never pressed, so the
        /// shown combination is what gets saved. A combo with no selection keeps the old stored
        /// value.
        /// </summary>
        private void WriteSettingToXml()
        {
            if (comboBoxControlHotKey.SelectedIndex != -1)
            {
                _settings.Fields.HotKeyModifier = _hotKeyModifiers[comboBoxControlHotKey.SelectedIndex];
            }

            if (comboBoxHotKey.SelectedIndex != -1)
            {
                _settings.Fields.HotKey = (uint)comboBoxHotKey.SelectedIndex + 1;
            }

            // Writes all settings fields to their XML file, including the language chosen in
            // SetCurrentLang and LastUpdateCheck.
            _settings.WriteXml();
        }

        /// <summary>
        /// Minimizing hides the window completely, so only the tray icon is left. The window comes
        /// back through the tray Settings item and ShowFromTray.
        /// </summary>
        private void FormMain_Resize(object sender, EventArgs e)
        {
            try
            {
                if (WindowState == FormWindowState.Minimized)
                {
                    Hide();
                }
            }
            catch (Exception ex)
            {
                CrashReport dialog = new CrashReport(ex, _settings);
                dialog.ShowDialog();
            }
        }

        /// <summary>
        /// Handles WM_HOTKEY messages and starts appropriate actions.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case NativeMethods.WM_HOTKEY:
                    {
                        // Only the hotkey registered with id 100 advances the wallpaper.
                        if ((int)m.WParam == 100)
                        {
                            ChangeNextWallpaper();
                        }
                    }
                    break;

                // The query-end-session answer is set to zero before the message is passed on to
                // the base handler.
                case NativeMethods.WM_QUERYENDSESSION:
                    m.Result = new IntPtr(0);
                    break;

                case NativeMethods.WM_ENDSESSION:
                    try
                    {
                        // Shutdown block reasons only exist from Vista on. The reason is set while
                        // settings and themes are written, and the finally block removes it even
                        // if writing throws.
                        if (_isAtLeastWindowsVista == true)
                        {
                            NativeMethods.ShutdownBlockReasonCreate(Handle, LanguageManager.GetString("PerformanceSave"));
                        }
                        LogOffAction();
                    }
                    finally
                    {
                        if (_isAtLeastWindowsVista == true)
                        {
                            NativeMethods.ShutdownBlockReasonDestroy(Handle);
                        }
                    }
                    m.Result = IntPtr.Zero;
                    break;
            }

            // Every message, including the ones handled above, is still passed to the base form
            // procedure.
            base.WndProc(ref m);
        }

        /// <summary>
        /// Same writes as on close. It runs when the session ends, because the form may never get
        /// FormClosed then.
        /// </summary>
        private void LogOffAction()
        {
            WriteSettingToXml();
            WriteThemesToXml();
        }

        #endregion

        #region Control events

        private void buttonNext_Click(object sender, EventArgs e)
        {
            ChangeNextWallpaper();
        }

        private void buttonPrevious_Click(object sender, EventArgs e)
        {
            ChangePreviousWallpaper();
        }

        private void buttonRefrech_Click(object sender, EventArgs e)
        {
            RefreshCurrentWallpaper();
        }

        /// <summary>
        /// Selecting another theme reloads the whole GUI from it and activates it. This is skipped
        /// while tracking is off, when code sets the selection itself.
        /// </summary>
        private void comboBoxTheme_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxTheme.SelectedIndex != -1 && _isTrackingChangedGUI)
            {
                UpdateThemeGUI(-1);
            }
        }

        /// <summary>
        /// One button toggles between running and paused. The button image and tray icon are
        /// switched by EnableChanging and DisableChanging.
        /// </summary>
        private void buttonStart_Click(object sender, EventArgs e)
        {
            if (_settings.Fields.IsChangingActive)
                DisableChanging();
            else
                EnableChanging();
        }

        /// <summary>
        /// The combo index is cast straight to WallpaperStyle, relying on the items being in the
        /// enum's order.
        /// </summary>
        private void comboBoxImageFit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxWallStyle.SelectedIndex != -1 && _isTrackingChangedGUI)
            {
                _themes[GetCurrentThemeIndex()].BaseWallpaperStyle = (WallpaperStyle)comboBoxWallStyle.SelectedIndex;
            }
        }

        /// <summary>
        /// Only acts when a theme is found. GetCurrentThemeIndex returns -1, after showing a
        /// message, when the selection matches no theme.
        /// </summary>
        private void comboBoxTypeBackground_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isTrackingChangedGUI)
            {
                int indexCurTheme = GetCurrentThemeIndex();
                if (indexCurTheme >= 0)
                {
                    SetComboBoxTypeBackground(indexCurTheme);
                }
            }
        }

        /// <summary>
        /// Index 0..3 follows the combo items automatic, single-colour, gradient, stretch edges.
        /// Single colour shows only the first colour. Gradient also shows the second colour and the
        /// direction. Automatic and stretch edges hide all colour controls. The chosen type is
        /// stored on the theme.
        /// </summary>
        private void SetComboBoxTypeBackground(int indexCurTheme)
        {
            if (comboBoxTypeBackground.SelectedIndex == 0)
            {
                //automatic
                colorSampleBack.Visible = false;
                labelBackgroundColour.Visible = false;
                colorSampleGradient.Visible = false;
                labelGradientColour.Visible = false;
                comboBoxLinearGradientMode.Visible = false;
                labelLinearGradientMode.Visible = false;

                _themes[indexCurTheme].BackgroundType = BackgroundType.Automatic;
            }
            else if (comboBoxTypeBackground.SelectedIndex == 1)
            {
                //single-colour
                colorSampleBack.Visible = true;
                labelBackgroundColour.Visible = true;
                colorSampleGradient.Visible = false;
                labelGradientColour.Visible = false;
                comboBoxLinearGradientMode.Visible = false;
                labelLinearGradientMode.Visible = false;

                _themes[indexCurTheme].BackgroundType = BackgroundType.SingleColour;
            }
            else if (comboBoxTypeBackground.SelectedIndex == 2)
            {
                //gradient
                colorSampleBack.Visible = true;
                labelBackgroundColour.Visible = true;
                colorSampleGradient.Visible = true;
                labelGradientColour.Visible = true;
                comboBoxLinearGradientMode.Visible = true;
                labelLinearGradientMode.Visible = true;

                _themes[indexCurTheme].BackgroundType = BackgroundType.Gradient;
            }
            else if (comboBoxTypeBackground.SelectedIndex == 3)
            {
                //stretch edges
                colorSampleBack.Visible = false;
                labelBackgroundColour.Visible = false;
                colorSampleGradient.Visible = false;
                labelGradientColour.Visible = false;
                comboBoxLinearGradientMode.Visible = false;
                labelLinearGradientMode.Visible = false;

                _themes[indexCurTheme].BackgroundType = BackgroundType.StretchEdges;
            }
        }

        /// <summary>
        /// The four combo items map in order to the LinearGradientMode members of the same names.
        /// Any other index leaves the theme unchanged.
        /// </summary>
        private void comboBoxLinearGradientMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (comboBoxLinearGradientMode.SelectedIndex)
            {
                case 0:
                    _themes[GetCurrentThemeIndex()].LinearGradientMode = LinearGradientMode.Horizontal;
                    break;
                case 1:
                    _themes[GetCurrentThemeIndex()].LinearGradientMode = LinearGradientMode.Vertical;
                    break;
                case 2:
                    _themes[GetCurrentThemeIndex()].LinearGradientMode = LinearGradientMode.ForwardDiagonal;
                    break;
                case 3:
                    _themes[GetCurrentThemeIndex()].LinearGradientMode = LinearGradientMode.BackwardDiagonal;
                    break;
            }
        }

        /// <summary>
        /// Colours are stored on the theme as SerializableColor so they can be written to the theme
        /// XML.
        /// </summary>
        private void colorSampleBack_ColorChanged(object sender, WallpaperChanger.Drawing.ColorSample.ColorChangedEventArgs e)
        {
            _themes[GetCurrentThemeIndex()].ColorBackground = SerializableColor.FromColor(colorSampleBack.Color);
        }

        private void colorSampleGradient_ColorChanged(object sender, WallpaperChanger.Drawing.ColorSample.ColorChangedEventArgs e)
        {
            _themes[GetCurrentThemeIndex()].ColorGradient = SerializableColor.FromColor(colorSampleGradient.Color);
        }

        /// <summary>
        /// Mirrors the current wallpaper by rendering it again. This always uses the base style and
        /// SetWallpaperXP, whatever the Vista resizer setting.
        /// </summary>
        private void buttonMirrorHor_Click(object sender, EventArgs e)
        {
            int indexCurTheme = GetCurrentThemeIndex();
            string strPath = _themes[indexCurTheme].GetCurrentWallpaper();
            if (!string.IsNullOrEmpty(strPath))
            {
                // Passing a flip other than RotateNoneFlipNone forces the rendering branch in
                // SetWallpaperXP, even for a .bmp source.
                SetWallpaperXP(strPath, indexCurTheme, _themes[indexCurTheme].BaseWallpaperStyle, RotateFlipType.RotateNoneFlipX);
            }
            else
            {
                MessageBox.Show(LanguageManager.GetString("Ball_NoCurrWall"));
            }
        }

        private void buttonMirrorVer_Click(object sender, EventArgs e)
        {
            int indexCurTheme = GetCurrentThemeIndex();
            string strPath = _themes[indexCurTheme].GetCurrentWallpaper();
            if (!string.IsNullOrEmpty(strPath))
            {
                // Rotate180FlipX gives the same result as a vertical flip (RotateNoneFlipY).
                SetWallpaperXP(strPath, indexCurTheme, _themes[indexCurTheme].BaseWallpaperStyle, RotateFlipType.Rotate180FlipX);
            }
            else
            {
                MessageBox.Show(LanguageManager.GetString("Ball_NoCurrWall"));
            }
        }

        #endregion

        #region Wallpapers functionality

        private void RefreshCurrentWallpaper()
        {
            int indexCurTheme = GetCurrentThemeIndex();
            if (indexCurTheme >= 0)
            {
                string strPath = _themes[indexCurTheme].GetCurrentWallpaper();
                if (!string.IsNullOrEmpty(strPath))
                {
                    // The image is only opened when a small-image size is set and the small style
                    // differs from the base style. Otherwise the base style applies and no file
                    // read is needed.
                    if (_themes[indexCurTheme].SmallWallSize > 0
                        && _themes[indexCurTheme].SmallWallpaperStyle != _themes[indexCurTheme].BaseWallpaperStyle)
                    {
                        try
                        {
                            System.Drawing.Image image = System.Drawing.Image.FromFile(strPath);
                            // An image counts as small when its shorter side is at most
                            // SmallWallSize. For example, 800×600 with a limit of 640 is small
                            // because 600 ≤ 640.
                            if (Math.Min(image.Width, image.Height) <= _themes[indexCurTheme].SmallWallSize)
                            {
                                // For a refresh, a small image whose small style is NotSet is not
                                // shown. The user gets a message instead; the next and previous
                                // paths skip to another image in that case.
                                if (_themes[indexCurTheme].SmallWallpaperStyle != WallpaperStyle.NotSet)
                                {
                                    ChangeWallpaper(strPath, indexCurTheme, _themes[indexCurTheme].SmallWallpaperStyle);
                                }
                                else
                                {
                                    MessageBox.Show(LanguageManager.GetString("Ball_NoCurrWall"));
                                }
                            }
                            else
                            {
                                ChangeWallpaper(strPath, indexCurTheme, _themes[indexCurTheme].BaseWallpaperStyle);
                            }
                            image.Dispose();
                        }
                        catch (OutOfMemoryException ex)
                        {
                            // Image.FromFile throws OutOfMemoryException for files it cannot
                            // decode. Here that only produces a message naming the file.
                            MessageBox.Show(ex.Message + Environment.NewLine + strPath, "RefreshCurrentWallpaper");
                        }
                    }
                    else
                    {
                        ChangeWallpaper(strPath, indexCurTheme, _themes[indexCurTheme].BaseWallpaperStyle);
                    }
                }
                else
                {
                    MessageBox.Show(LanguageManager.GetString("Ball_NoCurrWall"));
                }
                // Updates the tray tooltip and last-wallpaper item after any refresh attempt,
                // successful or not.
                SetIconText();
            }
        }

        /// <summary>
        /// Keeps the tray in step with the current theme. The last-wallpaper menu item shows the
        /// file name, with the full path as its tooltip, and the icon tooltip shows when the next
        /// change is due.
        /// </summary>
        private void SetIconText()
        {
            string strNextTime = string.Empty;
            string strLastWall;
            int indexCurTheme = GetCurrentThemeIndex();
            string strLastWallPath = _themes[indexCurTheme].GetCurrentWallpaper();

            // An empty path gives an empty file name, which is shown as the localized "None".
            if (_themes.Count > 0)
            {
                strLastWall = Path.GetFileName(strLastWallPath);
                if (strLastWall == string.Empty)
                    strLastWall = LanguageManager.GetString("None");
                // If the theme is flagged as needing an update, the user is asked whether to
                // update it now.
                if (_themes[indexCurTheme].NeedUpdate)
                {
                    bool isActive = _settings.Fields.IsChangingActive;
                    // Changing is paused while the question is open. A WinForms timer keeps
                    // ticking inside a modal dialog's message loop, so this stops changes during
                    // the prompt. The previous state is restored afterwards.
                    if (isActive)
                        DisableChanging();
                    if (MessageBox.Show(string.Format(LanguageManager.GetString("MBox_UpdateThemeNow"), _themes[indexCurTheme].Name),
                                                    LanguageManager.GetString("MBox_Update"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        UpdateTheme(indexCurTheme);
                        _themes[indexCurTheme].NeedUpdate = false;
                    }
                    if (isActive)
                        EnableChanging();
                }
            }
            else
                strLastWall = LanguageManager.GetString("None");

            cmTray_LastUpdatedWall.Text = strLastWall;
            cmTray_LastUpdatedWall.ToolTipText = strLastWallPath;

            // The next change time is estimated as now plus the timer interval, shown on a 12-hour
            // clock with AM/PM and the day and month.
            if (timerWallChange.Enabled)
                strNextTime = LanguageManager.GetString("NextChangeAt") + DateTime.Now.AddMilliseconds(timerWallChange.Interval).ToString("hh:mm:ss tt, dd MMM");
            else
                strNextTime = LanguageManager.GetString("NotActive");

            // The tray tooltip holds the product name, then on a second line the next change time
            // or the not-active text.
            this.notifyIcon.Text = Application.ProductName + Environment.NewLine + strNextTime;
        }

        /// <summary>
        /// Shows a BalloonTip
        /// </summary>
        /// <param Name="message">Text of the BalloonTip</param>
        internal void ShowBalloonTip(string message)
        {
            // Balloons appear for 5000 ms, and only when the user has enabled them.
            if (_settings.Fields.EnableShowBalloon)
                notifyIcon.ShowBalloonTip(5000, Application.ProductName, message, ToolTipIcon.Info);
        }


        /// <summary>
        /// Loads next wallpaper "from queue" and sets it .
        /// </summary>
        private void ChangeNextWallpaper()
        {
            // GetNextImages moves the theme to its next wallpaper and returns its path. An empty
            // result means there is nothing to show or the theme needs an update.
            int indexCurTheme = GetCurrentThemeIndex();
            if (indexCurTheme >= 0)
            {
                string strPath = _themes[indexCurTheme].GetNextImages();
                if (!string.IsNullOrEmpty(strPath))
                {
                    // Same small-image test as RefreshCurrentWallpaper. The image is opened only
                    // when a separate small style is configured.
                    if (_themes[indexCurTheme].SmallWallSize > 0
                        && _themes[indexCurTheme].SmallWallpaperStyle != _themes[indexCurTheme].BaseWallpaperStyle)
                    {
                        try
                        {
                            // The image is opened only to read its size, and is disposed on every
                            // path before the method returns.
                            System.Drawing.Image image = System.Drawing.Image.FromFile(strPath);
                            if (Math.Min(image.Width, image.Height) <= _themes[indexCurTheme].SmallWallSize)
                            {
                                if (_themes[indexCurTheme].SmallWallpaperStyle != WallpaperStyle.NotSet)
                                {
                                    ChangeWallpaper(strPath, indexCurTheme, _themes[indexCurTheme].SmallWallpaperStyle);
                                }
                                else
                                {
                                    // skip it, until every wallpaper of the theme has been found small
                                    image.Dispose();
                                    // A small image with style NotSet is skipped. Its path is
                                    // remembered so the recursion below stops once every existing
                                    // wallpaper has been rejected.
                                    _skippedSmallWalls.Add(strPath);
                                    // Recurse while fewer images have been skipped than exist on
                                    // disk. For example, with three existing files that are all
                                    // small: skip A (1 < 3), skip B (2 < 3), then C gives 3 < 3
                                    // false, so the no-next balloon is shown.
                                    if (_skippedSmallWalls.Count < _themes[indexCurTheme].Wallpapers.Count(File.Exists))
                                        ChangeNextWallpaper();
                                    else
                                        ShowBalloonTip(LanguageManager.GetString("Ball_NoNextWall"));
                                    // Every level clears the set on its way out, so the set is
                                    // empty again once the outermost call returns.
                                    _skippedSmallWalls.Clear();
                                }
                            }
                            else
                            {
                                ChangeWallpaper(strPath, indexCurTheme, _themes[indexCurTheme].BaseWallpaperStyle);
                            }
                            image.Dispose();
                        }
                        catch (OutOfMemoryException ex)
                        {
                            // Undecodable images end here with a message naming the file. Unlike
                            // the skip case, no other wallpaper is tried.
                            MessageBox.Show(ex.Message + Environment.NewLine + strPath, "ChangeNextWallpaper");
                        }
                    }
                    else
                    {
                        ChangeWallpaper(strPath, indexCurTheme, _themes[indexCurTheme].BaseWallpaperStyle);
                    }
                }
                else if (_themes[indexCurTheme].NeedUpdate)
                {
                    // No next wallpaper and a pending update: the same pause, ask and resume
                    // sequence as in SetIconText.
                    bool isActive = _settings.Fields.IsChangingActive;
                    if (isActive)
                        DisableChanging();
                    if (MessageBox.Show(string.Format(LanguageManager.GetString("MBox_UpdateThemeNow"), _themes[indexCurTheme].Name),
                                                    LanguageManager.GetString("MBox_Update"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        UpdateTheme(indexCurTheme);
                    }
                    _themes[indexCurTheme].NeedUpdate = false;    // answered: SetIconText does not ask again
                    if (isActive)
                        EnableChanging();
                }
                else
                {
                    // The theme returned no path and no update is pending, so only a balloon
                    // reports that there is no next wallpaper.
                    ShowBalloonTip(LanguageManager.GetString("Ball_NoNextWall"));
                }
                // Runs after every outcome above, so the tray text and next-change time follow the
                // latest attempt.
                SetIconText();
            }
        }

        private void ChangePreviousWallpaper()
        {
            int indexCurTheme = GetCurrentThemeIndex();
            if (indexCurTheme >= 0)
            {
                // Mirror of ChangeNextWallpaper that steps backwards with GetPreviousImages. It
                // uses the same small-image handling and skip set, with its own no-previous
                // message.
                string strPath = _themes[indexCurTheme].GetPreviousImages();
                if (!string.IsNullOrEmpty(strPath))
                {
                    if (_themes[indexCurTheme].SmallWallSize > 0
                        && _themes[indexCurTheme].SmallWallpaperStyle != _themes[indexCurTheme].BaseWallpaperStyle)
                    {
                        try
                        {
                            System.Drawing.Image image = System.Drawing.Image.FromFile(strPath);
                            if (Math.Min(image.Width, image.Height) <= _themes[indexCurTheme].SmallWallSize)
                            {
                                if (_themes[indexCurTheme].SmallWallpaperStyle != WallpaperStyle.NotSet)
                                {
                                    ChangeWallpaper(strPath, indexCurTheme, _themes[indexCurTheme].SmallWallpaperStyle);
                                }
                                else
                                {
                                    // skip it, until every wallpaper of the theme has been found small
                                    image.Dispose();
                                    // Shares `_skippedSmallWalls` with the forward direction. Both
                                    // clear it before returning from the outermost call, so one
                                    // walk does not carry skips into the next.
                                    _skippedSmallWalls.Add(strPath);
                                    if (_skippedSmallWalls.Count < _themes[indexCurTheme].Wallpapers.Count(File.Exists))
                                        ChangePreviousWallpaper();
                                    else
                                        ShowBalloonTip(LanguageManager.GetString("Ball_NoPrevWall"));
                                    _skippedSmallWalls.Clear();
                                }
                            }
                            else
                            {
                                ChangeWallpaper(strPath, indexCurTheme, _themes[indexCurTheme].BaseWallpaperStyle);
                            }
                            image.Dispose();
                        }
                        catch (OutOfMemoryException ex)
                        {
                            MessageBox.Show(ex.Message + Environment.NewLine + strPath, "ChangePreviousWallpaper");
                        }
                    }
                    else
                    {
                        ChangeWallpaper(strPath, indexCurTheme, _themes[indexCurTheme].BaseWallpaperStyle);
                    }
                }
                else
                {
                    ShowBalloonTip(LanguageManager.GetString("Ball_NoPrevWall"));
                }
                SetIconText();
            }
        }

        /// <summary>
        /// Sets the wallpaper to wallpaper at specified path.
        /// </summary>
        /// <param Name="path">Path to the wallpaper</param>
        private void ChangeWallpaper(string path, int indexCurrentTheme, WallpaperStyle wallpaperStyle)
        {
            // Plain changes use no rotation. Only the mirror buttons pass a flip, and they call
            // SetWallpaperXP directly.
            ChangeWallpaper(path, indexCurrentTheme, wallpaperStyle, RotateFlipType.RotateNoneFlipNone);
        }

        private void ChangeWallpaper(string path, int indexCurrentTheme, WallpaperStyle wallpaperStyle, RotateFlipType rotateType)
        {
            // The Vista resizer path passes the original file to Windows to scale. The rotation
            // argument is not used on this path. The other path renders the image into a bitmap
            // itself.
            if (_isAtLeastWindowsVista && _settings.Fields.EnableVistaWallResizer)
            {
                if (SetWallpaper(path, indexCurrentTheme, wallpaperStyle))
                    ShowBalloonTip(string.Format(LanguageManager.GetString("Ball_WallSetSucces"), path));
                else
                    ShowBalloonTip(string.Format(LanguageManager.GetString("Ball_WallNotSet"), path));
            }
            else
            {
                // In both branches the outcome is reported only by balloon, so with balloons off a
                // failure is silent apart from any crash dialog shown inside.
                if (SetWallpaperXP(path, indexCurrentTheme, wallpaperStyle, rotateType))
                    ShowBalloonTip(string.Format(LanguageManager.GetString("Ball_WallSetSucces"), path));
                else
                    ShowBalloonTip(string.Format(LanguageManager.GetString("Ball_WallNotSet"), path));
            }
        }

        /// <summary>
        /// Sets the wallpaper to wallpaper at specified path.
        /// </summary>
        /// <param Name="strPath">Path to the wallpaper</param>
        private bool SetWallpaper(string strPath, int indexCurrentTheme, WallpaperStyle pos)
        {
            //=============================================================================
            // Set some extensions.  We don't need to resize .bmp images.
            //=============================================================================
            List<string> NoResizeExtList = new List<string>(4);
            // These formats are handed to Windows unchanged. Any other extension is first
            // converted to Wallpaper.bmp in the program folder.
            NoResizeExtList.Add(".jpg");
            NoResizeExtList.Add(".jpeg");
            NoResizeExtList.Add(".jpe");
            NoResizeExtList.Add(".bmp");
            List<string> noResizeExt = NoResizeExtList;

            //=============================================================================
            // Set wallpaper style using Control Panel
            //=============================================================================
            RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Control Panel\\Desktop", true);
            // HKCU\Control Panel\Desktop holds the WallpaperStyle and TileWallpaper strings that
            // Windows reads when the wallpaper is set. The key is opened writable so both can be
            // updated.
            string strWallpaperStyleVal = (string)regKey.GetValue("WallpaperStyle");
            string strTileWallpaperVal = (string)regKey.GetValue("TileWallpaper");

            // Each case writes the value pair for its style only when the current pair differs,
            // which avoids needless registry writes. Fit and Fill have pairs here that
            // SetWallpaperXP does not write.
            switch (pos)
            {
                case WallpaperStyle.Streched :
                    if (strWallpaperStyleVal == null || strWallpaperStyleVal != "2" || strTileWallpaperVal != "0")
                    {
                        regKey.SetValue("WallpaperStyle", "2");
                        regKey.SetValue("TileWallpaper", "0");
                    }
                    break;

                case WallpaperStyle.Centered :
                    if (strWallpaperStyleVal == null || strWallpaperStyleVal != "1" || strTileWallpaperVal != "0")
                    {
                        regKey.SetValue("WallpaperStyle", "1");
                        regKey.SetValue("TileWallpaper", "0");
                    }
                    break;

                case WallpaperStyle.Tiled:
                    if (strWallpaperStyleVal == null || strWallpaperStyleVal != "1" || strTileWallpaperVal != "1")
                    {
                        regKey.SetValue("WallpaperStyle", "1");
                        regKey.SetValue("TileWallpaper", "1");
                    }
                    break;

                case WallpaperStyle.Fit :
                    if (strWallpaperStyleVal == null || strWallpaperStyleVal != "6" || strTileWallpaperVal != "0")
                    {
                        regKey.SetValue("WallpaperStyle", "6");
                        regKey.SetValue("TileWallpaper", "0");
                    }
                    break;

                case WallpaperStyle.Fill :
                    if (strWallpaperStyleVal == null || strWallpaperStyleVal != "10" || strTileWallpaperVal != "0")
                    {
                        regKey.SetValue("WallpaperStyle", "10");
                        regKey.SetValue("TileWallpaper", "0");
                    }
                    break;
            }
            regKey.Close();

            //=============================================================================
            // Check extensions and set wallpaper
            //=============================================================================
            string ext = Path.GetExtension(strPath.ToLower());
            int nResult;
            // The extension is taken from the lower-cased path, so ".JPG" matches ".jpg".
            if (noResizeExt.Contains(ext))
            {
                //bmp jpg jpeg
                nResult = NativeMethods.SystemParametersInfo(NativeMethods.SPI_SETDESKWALLPAPER, 0, strPath, NativeMethods.SPIF_UPDATEINIFILE);
                if (nResult == 0)
                {
                    new CrashReport("Failed to set wallpaper " + strPath + "." + Environment.NewLine + NativeMethods.GetLastErrorText(), _settings).ShowDialog();
                }
            }
            else
            {
                //another format
                string wallpaperPath = Path.Combine(Application.StartupPath, "Wallpaper.bmp");
                // Conversion failure returns false before SystemParametersInfo is called, so the
                // previous wallpaper stays.
                if (!CreateBmpWallpaper(strPath, wallpaperPath)) return false;
                nResult = NativeMethods.SystemParametersInfo(NativeMethods.SPI_SETDESKWALLPAPER, 0, wallpaperPath, NativeMethods.SPIF_UPDATEINIFILE);
                if (nResult == 0)
                {
                    new CrashReport("Failed to set wallpaper " + wallpaperPath + "." + Environment.NewLine + NativeMethods.GetLastErrorText(), _settings).ShowDialog();
                }
            }

            // Refreshes the status bar after the attempt, whether or not it succeeded.
            RefreshStatus(indexCurrentTheme);

            // SystemParametersInfo returns nonzero on success. A zero result has already shown a
            // crash report with the last Win32 error text.
            return nResult != 0;
        }

        /// <summary>
        /// Sets the wallpaper to wallpaper at specified path using XP method.
        /// </summary>
        /// <param Name="strPath">Path to the wallpaper</param>
        private bool SetWallpaperXP(string strPath, int indexCurrentTheme, WallpaperStyle wallpaperStyle, RotateFlipType rotateType)
        {
            //=============================================================================
            // Set wallpaper style using Control Panel
            //=============================================================================
            RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Control Panel\\Desktop", true);
            // Only the Stretched, Centered and Tiled cases write registry values here. Any other
            // style keeps whatever pair is already in the registry and relies on the rendered
            // bitmap.
            string strWallpaperStyleVal = (string)regKey.GetValue("WallpaperStyle");
            string strTileWallpaperVal = (string)regKey.GetValue("TileWallpaper");
            switch (wallpaperStyle)
            {
                case WallpaperStyle.Streched:
                    if (strWallpaperStyleVal == null || strWallpaperStyleVal != "2" || strTileWallpaperVal != "0")
                    {
                        regKey.SetValue("WallpaperStyle", "2");
                        regKey.SetValue("TileWallpaper", "0");
                    }
                    break;

                case WallpaperStyle.Centered:
                    if (strWallpaperStyleVal == null || strWallpaperStyleVal != "1" || strTileWallpaperVal != "0")
                    {
                        regKey.SetValue("WallpaperStyle", "1");
                        regKey.SetValue("TileWallpaper", "0");
                    }
                    break;

                case WallpaperStyle.Tiled:
                    if (strWallpaperStyleVal == null || strWallpaperStyleVal != "1" || strTileWallpaperVal != "1")
                    {
                        regKey.SetValue("WallpaperStyle", "1");
                        regKey.SetValue("TileWallpaper", "1");
                    }
                    break;
            }
            regKey.Close();

            //=============================================================================
            // Make .BMP from Images
            //=============================================================================
            string wallpaperPath = Path.Combine(Application.StartupPath, "Wallpaper.bmp");
            // FileInfo.Extension keeps the file's own letter case, so this test only treats an
            // exact ".bmp" as already a bitmap.
            FileInfo finfo = new FileInfo(strPath);
            int nResult;

            // convert non .bmp formats to .bmp; a mirrored .bmp is rendered too
            if (finfo.Extension != ".bmp" || rotateType != RotateFlipType.RotateNoneFlipNone)
            {
                // Tiled wallpapers are saved as a plain bitmap so Windows can repeat them. Every
                // other style is drawn to the screen size by WallpaperRenderer.
                if (wallpaperStyle == WallpaperStyle.Tiled)
                {
                    if (!CreateBmpWallpaper(strPath, wallpaperPath)) return false;
                }
                else
                {
                    // The renderer draws the image onto a canvas with the theme's background type,
                    // colours, gradient direction and flip, then writes it to Wallpaper.bmp.
                    WallpaperRenderer renderer = new WallpaperRenderer();
                    // Uses the working area of the screen that holds this form. IsResizeTaskbar is
                    // passed alongside so the renderer can decide whether to size to that area.
                    renderer.WorkRect = Screen.GetWorkingArea(this);
                    renderer.IsResizeTaskbar = _themes[indexCurrentTheme].IsResizeTaskbar;
                    if (!renderer.RenderWallpaper(strPath, wallpaperPath,
                                            wallpaperStyle, _themes[indexCurrentTheme].BackgroundType,
                                             _themes[indexCurrentTheme].ColorBackground.ToColor(),
                                             _themes[indexCurrentTheme].ColorGradient.ToColor(),
                                             _themes[indexCurrentTheme].LinearGradientMode, rotateType))
                        return false;
                }

                // The rendered or converted bitmap is what Windows receives. It is saved with
                // SPIF_UPDATEINIFILE so the choice persists in the user profile.
                nResult = NativeMethods.SystemParametersInfo(NativeMethods.SPI_SETDESKWALLPAPER, 0, wallpaperPath, NativeMethods.SPIF_UPDATEINIFILE);
                if (nResult == 0)
                {
                    new CrashReport("Failed to set wallpaper " + wallpaperPath + "." + Environment.NewLine + NativeMethods.GetLastErrorText(), _settings).ShowDialog();
                }
            }
            else
            {
                // An unflipped .bmp is passed to Windows directly, with no copy or rendering.
                nResult = NativeMethods.SystemParametersInfo(NativeMethods.SPI_SETDESKWALLPAPER, 0, strPath, NativeMethods.SPIF_UPDATEINIFILE);
                if (nResult == 0)
                {
                    new CrashReport("Failed to set wallpaper " + strPath + "." + Environment.NewLine + NativeMethods.GetLastErrorText(), _settings).ShowDialog();
                }
            }

            // The status bar is refreshed after any attempt, whichever branch ran.
            RefreshStatus(indexCurrentTheme);

            return nResult != 0;
        }

        /// <summary>
        /// Converts the specified input image to a bitmap and saves it at the specified wallpaper path.
        /// </summary>
        private bool CreateBmpWallpaper(string strPath, string strWallpaperPath)
        {
            // Re-encodes any image GDI+ can read as a BMP at the target path, overwriting the
            // previous Wallpaper.bmp. The using block releases the source file before returning.
            try
            {
                // create a bitmap image from the file supplied
                using (System.Drawing.Image image = System.Drawing.Image.FromFile(strPath))
                {
                    // save it as a .bmp
                    image.Save(strWallpaperPath, ImageFormat.Bmp);
                }
                return true;
            }
            catch (OutOfMemoryException ex)
            {
                // Only decoding failures (OutOfMemoryException from Image.FromFile) are turned
                // into a message and false. Other exceptions, such as I/O errors while saving,
                // reach the caller.
                MessageBox.Show(ex.Message + Environment.NewLine + strPath, "CreateBmpWallpaper");
                return false;
            }
        }

        #endregion

        #region Theme Context Menu control and crap

        #region ContextMenu Item: Files... , Directory...

        private void toolStripMenuItemFiles_Click(object sender, EventArgs e)
        {
            try
            {
                // Adding files needs a selected theme. With an empty combobox the user is told to
                // create a theme first.
                if (comboBoxTheme.SelectedIndex != -1)
                {
                    OpenFileDialog dialog = new OpenFileDialog();
                    dialog.Filter = "All supported image formats|*.jpg;*.bmp;*.gif;*.png;*.jpeg;*.wmf;*.emf;*.tiff;*.tif|JPG files (*.jpg)|*.jpg;*.jpeg|Windows Bitmap (*.bmp)|*.bmp|Compuserve GIF (*.gif)|*.gif|Portable Network Graphics (*.png)|*.png|Enhanced Metafile Format (*.emf)|*.emf|Windows Metafile Format (*.wmf)|*.wmf|Tag Image File Format (*.tif, *.tiff)|*.tif;*.tiff";
                    dialog.Multiselect = true;

                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        int indexCurTheme = GetCurrentThemeIndex();
                        // Each chosen file is listed, then added to the theme. The status bar is
                        // refreshed once after the loop.
                        foreach (string fileName in dialog.FileNames)
                        {
                            AddFileToLVI(fileName, true);
                            _themes[indexCurTheme].AddFile(fileName);
                        }
                        RefreshStatus(indexCurTheme);
                    }
                }
                else
                {
                    MessageBox.Show(LanguageManager.GetString("MBox_CreateThemeFirst"));
                }
            }
            catch (Exception ex)
            {
                // Failures while adding files are reported with the current theme attached to the
                // crash report.
                new CrashReport("Failed to add wallpapers", ex, _settings, _themes[GetCurrentThemeIndex()]).ShowDialog();
            }
        }

        private void toolStripMenuItem_ClickDirectory(object sender, EventArgs e)
        {
            try
            {
                if (comboBoxTheme.SelectedIndex != -1)
                {
                    FolderBrowserDialog dlg = new FolderBrowserDialog();

                    // The folder dialog starts in the last used folder, if it still exists. The
                    // new choice is stored in LastDir for next time.
                    if (!string.IsNullOrEmpty(_settings.Fields.LastDir) && Directory.Exists(_settings.Fields.LastDir))
                    {
                        dlg.SelectedPath = _settings.Fields.LastDir;
                    }

                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        string strPath = dlg.SelectedPath;
                        _settings.Fields.LastDir = strPath;
                        AddDirectoryToLVI(strPath);
                        int indexCurTheme = GetCurrentThemeIndex();
                        _themes[indexCurTheme].AddDirectory(strPath);
                        RefreshStatus(indexCurTheme);
                    }
                }
                else
                {
                    MessageBox.Show(LanguageManager.GetString("MBox_CreateThemeFirst"));
                }
            }
            catch (Exception ex)
            {
                new CrashReport(ex, _settings).ShowDialog();
            }
        }

        #endregion

        #region ContextMenu Item: Delete, Update Now, Open, Explore

        private void toolStripMenuItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Each selected entry is removed from the theme as a directory or a file. The test
                // is done against the disk, so an entry whose path no longer exists only produces
                // a warning.
                int indexCurTheme = GetCurrentThemeIndex();
                foreach (ListViewItem lvi in listViewLocations.SelectedItems)
                {
                    // Directories are tested first because File.Exists returns false for a folder
                    // path.
                    if (IsDirectory(lvi.Text))
                    {
                        _themes[indexCurTheme].RemoveDirectory(lvi.Text);
                    }
                    else if (File.Exists(lvi.Text))
                    {
                        _themes[indexCurTheme].RemoveFile(lvi.Text);
                    }
                    else
                    {
                        MessageBox.Show(string.Format(LanguageManager.GetString("MBox_NotExist"), lvi.Text), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    // NOTE:  The removal process only removes the 'actual' files.
                    // so any nonexistent files are removed from the 'current' files.
                    // Also the Current wallpaper is updated
                    _themes[indexCurTheme].Update();


                    // The list item is removed even when the path no longer existed, and the
                    // status bar follows each removal.
                    listViewLocations.Items.Remove(lvi);
                    RefreshStatus(indexCurTheme);
                }
            }
            catch (Exception ex)
            {
                new CrashReport(ex, _settings).ShowDialog();
            }
        }

        private static bool IsDirectory(string filename)
        {
            // Returns false for paths that do not exist. Otherwise it checks the Directory
            // attribute bit of the existing path.
            if (Directory.Exists(filename) == false) return false;

            FileAttributes attr = File.GetAttributes(filename);
            return ((attr & FileAttributes.Directory) != 0);
        }

        private void toolStripMenuItemUpdateNow_Click(object sender, EventArgs e)
        {
            // Uses the focused item, not the selection. Only an existing file is applied.
            if (listViewLocations.FocusedItem != null)
            {
                string strPath = listViewLocations.FocusedItem.Text;
                if (!string.IsNullOrEmpty(strPath))
                {
                    if (File.Exists(strPath))
                    {
                        int indexCurTheme = GetCurrentThemeIndex();
                        // Moves the theme's current position to this file first, so the
                        // next/previous order continues from it and the tray shows it as the last
                        // wallpaper.
                        _themes[indexCurTheme].SetCurrentWall(strPath);
                        ChangeWallpaper(strPath, indexCurTheme, _themes[indexCurTheme].BaseWallpaperStyle);
                    }
                    else
                    {
                        MessageBox.Show(string.Format(LanguageManager.GetString("MBox_FileNotExist"), strPath), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                SetIconText();
            }
        }

        private void toolStripMenuItem_WallOpen_Click(object sender, EventArgs e)
        {
            if (listViewLocations.FocusedItem != null)
            {
                string strPath = listViewLocations.FocusedItem.Text;
                if (File.Exists(strPath))
                {
                    // Opens the file with its default associated program.
                    Process.Start(strPath);
                }
            }
        }

        private void toolStripMenuItemExplore_Click(object sender, EventArgs e)
        {
            if (listViewLocations.FocusedItem != null)
            {
                string strPath = listViewLocations.FocusedItem.Text;
                // A folder opens in Explorer. For a file, Explorer's /select switch opens the
                // containing folder with the file highlighted; the path is quoted so spaces
                // survive.
                if (IsDirectory(strPath))
                {
                    Process.Start(strPath);
                }
                else if (File.Exists(strPath))
                {
                    Process.Start("explorer.exe", "/select,\"" + strPath + "\"");
                }
                else
                {
                    MessageBox.Show(string.Format(LanguageManager.GetString("MBox_NotExist"), strPath), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        #endregion

        #region Add file/directory to listview

        private void AddFileToLVI(string path, bool IsCheckingOnDupl)
        {
            // ListView key lookups ignore case, so lower-casing the key only makes that explicit.
            // The item itself keeps the original path as text, name and tag.
            string pathKey = path.ToLower();

            // The duplicate check only runs on request. Reloading a theme in UpdateThemeGUI skips
            // it, while user additions and UpdateTheme ask for it.
            if (IsCheckingOnDupl && listViewLocations.Items.ContainsKey(pathKey))
            {
                MessageBox.Show(LanguageManager.GetString("MBox_FileAlreadyInListView"));
                return;
            }

            ListViewItem lvi = new ListViewItem(path);
            lvi.Name = path;
            lvi.Tag = path;

            IconReader iconReader = new IconReader();
            System.Drawing.Icon icon = iconReader.GetFileIcon(path);
            if (icon != null)
            {
                // The new icon's index is the image count before adding. For example, with 4 icons
                // already present the item gets index 4, the slot the icon is appended to.
                lvi.ImageIndex = _locationImages.Images.Count;
                _locationImages.Images.Add(icon);
            }

            listViewLocations.Items.Add(lvi);
        }

        private void AddDirectoryToLVI(string path)
        {
            // Compares against the text of every listed item, files included, without case. The
            // first match stops the add with a message.
            string pathKey = path.ToLower();

            // A linear scan over all items, since the list also holds files and their names are
            // not lower-cased keys.
            foreach (ListViewItem lvi in listViewLocations.Items)
            {
                if (lvi.Text.ToLower() == pathKey)
                {
                    MessageBox.Show(LanguageManager.GetString("MBox_DirAlreadyInListView"));
                    return;
                }
            }

            ListViewItem item = new ListViewItem(path);
            item.Name = path;
            item.Tag = path;

            IconReader iconReader = new IconReader();
            System.Drawing.Icon icon = iconReader.GetFileIcon(path);
            if (icon != null)
            {
                item.ImageIndex = _locationImages.Images.Count;
                _locationImages.Images.Add(icon);
            }

            listViewLocations.Items.Add(item);
        }

        #endregion

        #region Theme menu Item: File

        private void toolStripMenuItem_FileNewTheme_Click(object sender, EventArgs e)
        {
            FormPromptDialog dialog = new FormPromptDialog();
            dialog.Owner = this;
            dialog.StartPosition = FormStartPosition.CenterParent;
            dialog.Text = LanguageManager.GetString("NewTheme");
            dialog.Prompt = LanguageManager.GetString("NewThemePrompt");
            dialog.Icon = Resources.WallpaperChangerIcon;
            // Suggests a default name of the localized word for theme plus one more than the theme
            // count, for example "Theme3" when two themes exist.
            dialog.SelectedText = LanguageManager.GetString("Theme") + (_themes.Count + 1).ToString();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                string name = dialog.SelectedText;
                Theme theme = new Theme(name);
                _themes.Add(theme);
                comboBoxTheme.Items.Add(name);
                // The combobox is sorted, so the new name's position is looked up after adding.
                // Selecting it fires the combobox handler, which loads the empty theme into the
                // GUI and activates it.
                comboBoxTheme.SelectedIndex = comboBoxTheme.Items.IndexOf(name);
            }
        }

        private void toolStripMenuItem_FileRenameTheme_Click(object sender, EventArgs e)
        {
            try
            {
                int indexCurTheme = GetCurrentThemeIndex();
                int indexInCombo = comboBoxTheme.Items.IndexOf(_themes[indexCurTheme].Name);

                string strNewName;
                // When the theme has entries, the first list item's folder name is offered as the
                // new name. For a file path that is its parent folder; for a directory it is the
                // directory's own name.
                if (listViewLocations.Items.Count > 0)
                {
                    string path = listViewLocations.Items[0].Text;

                    // should i name the theme after it's first directory or first file?
                    if (IsDirectory(path))
                    {
                        DirectoryInfo dirInfo = new DirectoryInfo(path);
                        strNewName = dirInfo.Name;
                    }
                    else
                    {
                        DirectoryInfo dirInfo = new DirectoryInfo(Path.GetDirectoryName(path));
                        strNewName = dirInfo.Name;
                    }

                    // A Yes renames at once and returns. Any other answer, or an empty list, falls
                    // through to the free-text prompt below.
                    DialogResult answer = MessageBox.Show(string.Format(LanguageManager.GetString("MBox_RenameThemeNewName"), strNewName),
                                                          LanguageManager.GetString("RenameTheme"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (answer == DialogResult.Yes)
                    {
                        _themes[indexCurTheme].Name = strNewName;

                        // The old entry is removed and the new name added, because the sorted
                        // combobox places the new name by its own ordering. The selection is then
                        // looked up by name.
                        comboBoxTheme.Items.RemoveAt(indexInCombo);
                        comboBoxTheme.Items.Add(strNewName);
                        comboBoxTheme.SelectedIndex = comboBoxTheme.Items.IndexOf(strNewName);
                        return;
                    }
                }

                // Prompts with the current name filled in and applies whatever text the dialog
                // returns.
                FormPromptDialog dialog = new FormPromptDialog();
                dialog.Owner = this;
                dialog.StartPosition = FormStartPosition.CenterParent;
                dialog.SelectedText = _themes[indexCurTheme].Name;
                dialog.Text = LanguageManager.GetString("RenameTheme");
                dialog.Prompt = LanguageManager.GetString("RenameThemePrompt");
                dialog.Icon = Resources.WallpaperChangerIcon;

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    _themes[indexCurTheme].Name = dialog.SelectedText;

                    comboBoxTheme.Items.RemoveAt(indexInCombo);
                    comboBoxTheme.Items.Add(dialog.SelectedText);
                    comboBoxTheme.SelectedIndex = comboBoxTheme.Items.IndexOf(dialog.SelectedText);
                }
            }
            catch (Exception ex)
            {
                new CrashReport("Error on rename theme", ex, _settings, _themes[GetCurrentThemeIndex()]).ShowDialog();
            }
        }

        private void toolStripMenuItem_FileDuplicateTheme_Click(object sender, EventArgs e)
        {
            int indexCurTheme = GetCurrentThemeIndex();

            FormPromptDialog dialog = new FormPromptDialog();
            dialog.Owner = this;
            dialog.StartPosition = FormStartPosition.CenterParent;
            dialog.Text = LanguageManager.GetString("DuplicateTheme");
            dialog.Prompt = LanguageManager.GetString("DuplicateThemePrompt");
            dialog.Icon = Resources.WallpaperChangerIcon;
            dialog.SelectedText = _themes[indexCurTheme].Name;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // The new name must not equal any existing theme name, compared case-sensitively.
                // Name-based lookup in GetCurrentThemeIndex depends on names being distinct.
                for (int i = 0; i < _themes.Count; i++)
                {
                    if (_themes[i].Name == dialog.SelectedText)
                    {
                        MessageBox.Show(string.Format(LanguageManager.GetString("MBox_ThemeWithNameExist"), dialog.SelectedText), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }

                comboBoxTheme.Items.IndexOf(_themes[indexCurTheme].Name);
                // Theme.Clone copies the current theme under the new name. Adding and selecting it
                // in the combobox then makes the copy the active, displayed theme.
                Theme theme = _themes[indexCurTheme].Clone(dialog.SelectedText);
                _themes.Add(theme);
                comboBoxTheme.Items.Add(dialog.SelectedText);
                comboBoxTheme.SelectedIndex = comboBoxTheme.Items.IndexOf(dialog.SelectedText);
            }
        }

        private void toolStripMenuItem_FileSaveTheme_Click(object sender, EventArgs e)
        {
            // Saves both files on demand. Unlike WriteThemesToXml, the spinner interval is not
            // copied into the theme first, so it relies on the spinner handlers having stored it
            // already.
            _themes.SaveToXml(_settings.Fields.EnableBackupSettings);
            WriteSettingToXml();
        }

        private void toolStripMenuItem_FileUpdateTheme_Click(object sender, EventArgs e)
        {
            UpdateTheme(-1);
        }

        private void UpdateTheme(int indexTheme)
        {
            // -1 means the theme selected in the combobox, as with UpdateThemeGUI.
            if (indexTheme == -1)
                indexTheme = GetCurrentThemeIndex();

            // update all the theme's files from it's folders
            _themes[indexTheme].Update();

            // Rebuilds the list from the theme after Theme.Update has refreshed it. Files are
            // listed before directories here, with the duplicate check on.
            _isTrackingChangedGUI = false;
            listViewLocations.Items.Clear();
            foreach (string path in _themes[indexTheme].LocationFile)
            {
                AddFileToLVI(path, true);
            }
            foreach (string path in _themes[indexTheme].LocationDirectory)
            {
                AddDirectoryToLVI(path);
            }
            _isTrackingChangedGUI = true;

            RefreshStatus(indexTheme);
        }

        private void toolStripMenuItem_FileResetWallCount_Click(object sender, EventArgs e)
        {
            int indexCurTheme = GetCurrentThemeIndex();
            // Sets the theme's position field to -1. The counter is reset, not the list of
            // wallpapers.
            _themes[indexCurTheme].current = -1;
        }

        private void toolStripMenuItem_FileDeleteTheme_Click(object sender, EventArgs e)
        {
            // The last remaining theme cannot be deleted, so a theme always exists for
            // GetCurrentThemeIndex to find.
            if (_themes.Count == 1)
            {
                MessageBox.Show(LanguageManager.GetString("MBox_DeleteLastTheme"), LanguageManager.GetString("MBox_Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            int indexCurTheme = GetCurrentThemeIndex();
            int indexInCombo = comboBoxTheme.Items.IndexOf(_themes[indexCurTheme].Name);

            if (MessageBox.Show(string.Format(LanguageManager.GetString("MBox_DeleteThemeQuest"), _themes[indexCurTheme].Name), LanguageManager.GetString("MBox_DeleteTheme"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                // If the deleted theme was active, the first other theme in list order is marked
                // active, so a saved theme list still has an active entry.
                if (_themes[indexCurTheme].IsActive)
                {
                    for (int index = 0; index < _themes.Count; index++)
                    {
                        if (index != indexCurTheme)
                        {
                            _themes[index].IsActive = true;
                            break;
                        }
                    }
                }
                // The theme is removed from both the list and the combobox, using each one's own
                // index, since the two orders differ.
                _themes.RemoveAt(indexCurTheme);
                comboBoxTheme.Items.RemoveAt(indexInCombo);
                // When the last combo entry was deleted, the selection moves up one. For example,
                // with three entries, deleting index 2 leaves two, so index 1 is selected. The
                // selection change reloads the GUI and re-activates that theme.
                if (indexInCombo >= comboBoxTheme.Items.Count)
                    indexInCombo--;
                comboBoxTheme.SelectedIndex = indexInCombo;
            }
        }

        private void toolStripMenuItem_FileExit_Click(object sender, EventArgs e)
        {
            try
            {
                // Saves and closes. Closing then also runs FormMain_FormClosed, which saves again.
                Shutdown();
            }
            catch (Exception ex)
            {
                new CrashReport("Error on exit", ex, _settings, _themes[GetCurrentThemeIndex()]).ShowDialog();
            }
        }

        #endregion

        #region Theme Menu Item: Help

        private void toolStripMenuItem_HelpCheckUpdate_Click(object sender, EventArgs e)
        {
            // The menu item stays disabled until NewVersionCheck answers, so only one check runs
            // at a time from the menu.
            toolStripMenuItem_HelpCheckUpdate.Enabled = false;
            _updateChecker = new UpdateChecker(true);
            _updateChecker.VersionChecked += NewVersionCheck;
        }

        private void toolStripMenuItem_HelpAbout_Click(object sender, EventArgs e)
        {
            try
            {
                FormAbout about = new FormAbout();
                about.Owner = this;
                about.StartPosition = FormStartPosition.CenterParent;
                about.Icon = Resources.WallpaperChangerIcon;
                about.ShowDialog();
                about.Dispose();
            }
            catch (Exception ex)
            {
                new CrashReport(ex, _settings).ShowDialog();
            }
        }

        private void checkForUpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripMenuItem_HelpCheckUpdate.Enabled = false;
            _updateChecker = new UpdateChecker(true);
            _updateChecker.VersionChecked += NewVersionCheck;
        }

        private void toolStripMenuItem_VersionInfo_Click(object sender, EventArgs e)
        {
            // `_versionInfo` is only set in NewVersionCheck, at the same moment this menu item is
            // made visible.
            Process.Start(_versionInfo.DownloadWebPageAddress);
        }
        #endregion

        #region Supporting stuff

        /// <summary>
        /// Activate the theme with the specified name.  Deactivates the others.
        /// </summary>
        private void ActivateTheme(string themeName)
        {
            try
            {
                // Activates every theme whose name matches and deactivates the rest.
                for (int i = 0; i < _themes.Count; i++)
                {
                    if (_themes[i].Name == themeName)
                    {
                        _themes[i].IsActive = true;
                    }
                    else
                    {
                        _themes[i].IsActive = false;
                    }
                }
            }
            catch (Exception ex)
            {
                new CrashReport(ex, _settings).ShowDialog();
            }
        }

        /// <summary>
        /// Activate the theme with the specified index.  Deactivates the others.
        /// </summary>
        private void ActivateTheme(int indexTheme)
        {
            try
            {
                // Exactly the theme at indexTheme becomes active. An index that matches no theme
                // leaves every theme inactive.
                for (int index = 0; index < _themes.Count; index++)
                {
                    _themes[index].IsActive = (index == indexTheme);
                }
            }
            catch (Exception ex)
            {
                new CrashReport(ex, _settings).ShowDialog();
            }
        }

        /// <summary>
        /// Activate the theme with the specified name.  Deactivates the others.
        /// Also sets the wallpaper from the new theme.
        /// </summary>
        private void ActivateThemeAndSet(string themeName)
        {
            try
            {
                // Activates the named theme and reapplies its current wallpaper with the base
                // style. If it has none, the same update prompt as ChangeNextWallpaper is used, or
                // a no-wallpaper message.
                for (int i = 0; i < _themes.Count; i++)
                {
                    if (_themes[i].Name == themeName)
                    {
                        _themes[i].IsActive = true;

                        // GetCurrentWallpaper returns the theme's present wallpaper without moving
                        // its position, unlike GetNextImages.
                        string strPath = _themes[i].GetCurrentWallpaper();
                        if (!string.IsNullOrEmpty(strPath))
                        {
                            ChangeWallpaper(strPath, i, _themes[i].BaseWallpaperStyle);
                        }
                        else if (_themes[i].NeedUpdate)
                        {
                            // Pauses timed changing during the update prompt, because a WinForms
                            // timer would otherwise tick while the modal box is open.
                            bool isActive = _settings.Fields.IsChangingActive;
                            if (isActive)
                                DisableChanging();
                            if (MessageBox.Show(string.Format(LanguageManager.GetString("MBox_UpdateThemeNow"), _themes[i].Name),
                                                            LanguageManager.GetString("MBox_Update"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                UpdateTheme(i);
                                _themes[i].NeedUpdate = false;
                            }
                            if (isActive)
                                EnableChanging();
                        }
                        else
                        {
                            MessageBox.Show(LanguageManager.GetString("Ball_NoCurrWall"));
                        }

                        SetIconText();
                    }
                    else
                    {
                        _themes[i].IsActive = false;
                    }
                }
            }
            catch (Exception ex)
            {
                new CrashReport(ex, _settings).ShowDialog();
            }
        }

        /// <summary>
        /// Returns the index of the current theme in the _themes list for the current comboBoxTheme.SelectedItem.
        /// </summary>
        /// <returns>The index of the current theme from the combobox selected item.</returns>
        private int GetCurrentThemeIndex()
        {
            try
            {
                // The current theme is found by name, because the sorted combobox index does not
                // match the `_themes` index.
                if (_themes != null)
                {
                    for (int i = 0; i < _themes.Count; i++)
                    {
                        // If nothing is selected, SelectedItem is null and ToString throws. That
                        // is caught below, reported, and then -1 is returned.
                        if (_themes[i].Name == comboBoxTheme.SelectedItem.ToString())
                            return i;
                    }
                }
                else
                {
                    new CrashReport("_themes = null", _settings).ShowDialog();
                }
            }
            catch (Exception ex)
            {
                // Every failure path falls through to the no-current-theme message and returns -1.
                // Callers that index `_themes` directly with the result are not guarded against
                // -1.
                new CrashReport(ex, _settings).ShowDialog();
            }
            MessageBox.Show(LanguageManager.GetString("MBox_NoCurrTheme"));
            return -1;
        }

        #region ContextMenu for Theme button

        private void contextMenuTray_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                PopulateThemeContextMenu();
            }
            catch (Exception ex)
            {
                new CrashReport(ex, _settings).ShowDialog();
            }
        }

        private void PopulateThemeContextMenu()
        {
            // The Themes submenu is rebuilt every time the tray menu opens, so it reflects
            // renames, additions, deletions and the active flag.
            cmTray_Theme.DropDownItems.Clear();
            try
            {
                if (_themes.Count == 0)
                {
                    cmTray_Theme.Visible = false;
                }
                else
                {
                    cmTray_Theme.Visible = true;
                    for (int i = 0; i < _themes.Count; i++)
                    {
                        ToolStripMenuItem item = new ToolStripMenuItem(_themes[i].Name);
                        item.Checked = _themes[i].IsActive;
                        // The Tag holds the theme's index in `_themes` as it is at this moment.
                        // The submenu is rebuilt on each opening, which keeps these indexes
                        // current.
                        item.Tag = i;
                        item.Click += new EventHandler(cmTrayThemeItem_Click);
                        cmTray_Theme.DropDownItems.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                new CrashReport(ex, _settings).ShowDialog();
            }
        }

        private void cmTrayThemeItem_Click(object sender, EventArgs e)
        {
            try
            {
                // ToolStripMenuItem derives from ToolStripItem, so the items built in
                // PopulateThemeContextMenu pass this test.
                if (sender.GetType().IsSubclassOf(typeof(ToolStripItem)))
                {
                    int index = (int)((ToolStripItem)sender).Tag;
                    // Selecting the theme in the combobox already fires its handler, which reloads
                    // the GUI. The explicit UpdateThemeGUI and ActivateThemeAndSet then also
                    // reapply that theme's current wallpaper.
                    comboBoxTheme.SelectedIndex = comboBoxTheme.Items.IndexOf(_themes[index].Name);
                    UpdateThemeGUI(index);
                    ActivateThemeAndSet(_themes[index].Name);
                }
            }
            catch (Exception ex)
            {
                new CrashReport(ex, _settings).ShowDialog();
            }
        }

        #endregion

        #region ContextMenu
        //// TRAY MENU events

        private void toolStripMenuItemLastUpdatedWallpaper_Click(object sender, EventArgs e)
        {
            // Opens the current wallpaper of the current theme in its default viewer. A path that
            // no longer exists gives a warning.
            string strPath = _themes[GetCurrentThemeIndex()].GetCurrentWallpaper();
            if (!string.IsNullOrEmpty(strPath))
            {
                if (File.Exists(strPath))
                {
                    Process.Start(strPath);
                }
                else
                {
                    MessageBox.Show(string.Format(LanguageManager.GetString("MBox_FileNotExist"), strPath), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private void cmTray_activeChanging_Click(object sender, EventArgs e)
        {
            // The Checked mark is kept in step with the changing state by EnableChanging and
            // DisableChanging, so it tells which way to toggle.
            if (cmTray_ActiveChanging.Checked)
                DisableChanging();
            else
                EnableChanging();
        }

        private void cmTraySettings_Click(object sender, EventArgs e)
        {
            try
            {
                ShowFromTray();
            }
            catch (Exception ex)
            {
                new CrashReport(ex, _settings).ShowDialog();
            }
        }

        private void cmTray_HideDesktopIcon_Click(object sender, EventArgs e)
        {
            // The Checked mark means icons are hidden. When it is unchecked, false is passed (hide
            // icons) and the mark is then set; the next click passes true and shows them again.
            ShowHideIcons(cmTray_HideDesktopIcon.Checked);
            cmTray_HideDesktopIcon.Checked = !cmTray_HideDesktopIcon.Checked;
        }

        private void cmTrayNextWall_Click(object sender, EventArgs e)
        {
            ChangeNextWallpaper();
        }

        private void cmTrayPrevWall_Click(object sender, EventArgs e)
        {
            ChangePreviousWallpaper();
        }

        private void cmTrayExit_Click(object sender, EventArgs e)
        {
            try
            {
                Shutdown();
            }
            catch (Exception ex)
            {
                new CrashReport(ex, _settings).ShowDialog();
            }
        }

        //////// TRAY events

        private void notifyIcon_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The handler is detached while the change runs, so a click raised during it, for
                // example while a message box is pumping messages, does not start a nested change.
                notifyIcon.MouseClick -= new MouseEventHandler(notifyIcon_MouseClick);
                ChangeNextWallpaper();
                notifyIcon.MouseClick += new MouseEventHandler(notifyIcon_MouseClick);
            }
        }
        #endregion

        private void EnableChanging()
        {
            // Uses the spinners rather than the theme field, so the timer follows what the GUI
            // shows.
            int interval = (int)numSeconds.Value * SECONDS;
            interval += (int)numMinutes.Value * MINUTES;
            interval += (int)numHours.Value * HOURS;
            interval += (int)numDays.Value * DAYS;
            // A WinForms Timer rejects an interval of zero. A zero total therefore keeps changing
            // off and warns the user instead.
            if (interval == 0)
            {
                _settings.Fields.IsChangingActive = false;
                MessageBox.Show(string.Format(LanguageManager.GetString("MBox_NotZeroInterval")), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            _settings.Fields.IsChangingActive = true;
            // Timer.Interval counts from the last start, so the first timed change comes one full
            // interval after enabling.
            timerWallChange.Enabled = true;
            timerWallChange.Interval = interval;
            timerWallChange.Start();
            notifyIcon.Icon = Resources.WallpaperChangerIcon;
            buttonStart.Image = Resources.PauseIcon;
            cmTray_ActiveChanging.Checked = true;
        }

        private void DisableChanging()
        {
            // Clears the saved active flag as well as stopping the timer, so a paused state is
            // restored as paused on the next start.
            _settings.Fields.IsChangingActive = false;
            timerWallChange.Stop();
            timerWallChange.Enabled = false;
            notifyIcon.Icon = Resources.WallpaperChangerPauseIcon;
            buttonStart.Image = Resources.PlayIcon;
            cmTray_ActiveChanging.Checked = false;
        }

        /// <summary>
        /// Minimizes the window, only showing an icon in the taskbar.
        /// </summary>
        private void HideToTray()
        {
            // Minimizes and hides the form, leaving only the tray icon.
            WindowState = FormWindowState.Minimized;
            Visible = false;	// hide the window

            // hide the icon in the taskbar
            if (ShowInTaskbar == true)
            {
                // Changing ShowInTaskbar makes WinForms recreate the window handle. The hotkey
                // registration belongs to the old handle, so it is registered again for the new
                // one.
                ShowInTaskbar = false;

                // need to register for the hotkeys again
                if (_settings.Fields.EnableHotkeys) RegisterHotKey(false);
            }

            // Hide is called again after ShowInTaskbar may have recreated the handle, so the
            // window stays hidden.
            Hide();
        }

        private void ShowFromTray()
        {
            // After the form has closed, a tray click has nothing to show.
            if (IsDisposed) return;

            Show();
            WindowState = FormWindowState.Normal;

            // show the icon in the taskbar
            if (ShowInTaskbar == false)
            {
                ShowInTaskbar = true;

                // need to register for the hotkeys again
                if (_settings.Fields.EnableHotkeys) RegisterHotKey(false);
            }

            // Raises the restored window above others, since Show alone may leave it behind.
            NativeMethods.BringWindowToTop(this.Handle);
        }

        private void Shutdown()
        {
            // Saves before Close, so settings and themes reach disk even if closing is
            // interrupted.
            WriteSettingToXml();
            WriteThemesToXml();
            Close();
        }

        private void timerWallChange_Tick(object sender, EventArgs e)
        {
            // Each tick may be vetoed by the CPU check or the idle check. Either one failing skips
            // this change, and the timer keeps running for the next tick.
            bool isAllowChange = true;

            //load check
            if (_settings.Fields.IsCPULoadCheck )
            {
                if (!CheckCPULoad())
                {
                    isAllowChange = false;
                }
            }

            //on idle check
            if (_settings.Fields.EnableDoNotChangeOnIdle)
            {
                // GetLastInputTime's result is read as milliseconds since the last input. For
                // example, with IdleSeconds 300, an idle time of 301 s skips the change.
                System.TimeSpan idle = System.TimeSpan.FromMilliseconds(NativeMethods.GetLastInputTime());
                if (idle.TotalSeconds > _settings.Fields.IdleSeconds)
                {
                    isAllowChange = false; 
                }
            }


            // A vetoed tick is not retried early. The next attempt comes one full interval later.
            if (isAllowChange) ChangeNextWallpaper();
        }

        /// <summary>
        /// The counter is created once and reused. Each NextValue call then reports the load since
        /// the previous tick.
        /// </summary>
        private PerformanceCounter cpuCounter;

        private bool CheckCPULoad()
        {
            // The "Processor" category is preferred. If it does not exist, "Processor Information"
            // is tried with the same total-time counter.
            if (PerformanceCounterCategory.Exists("Processor"))
            {
                // The first NextValue of a new performance counter returns 0, so the very first
                // check after creation always passes.
                if (cpuCounter == null)
                {
                    cpuCounter = new PerformanceCounter();
                    cpuCounter.CategoryName = "Processor";
                    cpuCounter.CounterName = "% Processor Time";
                    cpuCounter.InstanceName = "_Total";
                    cpuCounter.MachineName = ".";
                    cpuCounter.ReadOnly = true;
                }

                float firstValue = cpuCounter.NextValue();

                // The reading is truncated to a whole number before the compare. For example, 79.6
                // becomes 79, which passes a limit of 80; a reading of 80 or more blocks the
                // change.
                if ((uint)firstValue < _settings.Fields.CPULoadPercent) return true;
                else return false;
            }

            if (PerformanceCounterCategory.Exists("Processor Information"))
            {
                if (cpuCounter == null)
                {
                    cpuCounter = new PerformanceCounter();
                    cpuCounter.CategoryName = "Processor Information";
                    cpuCounter.CounterName = "% Processor Time";
                    cpuCounter.InstanceName = "_Total";
                    cpuCounter.MachineName = ".";
                    cpuCounter.ReadOnly = true;
                }

                float firstValue = cpuCounter.NextValue();

                if ((uint)firstValue < _settings.Fields.CPULoadPercent) return true;
                else return false;
            }

            // When neither category exists, the load cannot be read and the change is blocked.
            return false;
        }

        private void ShowHideIcons(bool bShowIcons)
        {
            // Walks the desktop window chain: Program Manager, then its SHELLDLL_DefView child,
            // then the SysListView32 "FolderView" that draws the desktop icons.
            IntPtr hwndProgman = NativeMethods.FindWindowEx(IntPtr.Zero, 0, "ProgMan", "Program Manager");
            if (hwndProgman == IntPtr.Zero)
            {
                throw new Exception(
                  String.Format(
                    "Couldn't find Progman window (GetLastError = 0x{0:X8})",
                    Marshal.GetLastWin32Error()));
            }

            // Each step throws with the last Win32 error if the window is not found. The tray
            // click handler does not catch these exceptions.
            IntPtr hwndShellViewWnd = NativeMethods.FindWindowEx(hwndProgman, 0,
              "SHELLDLL_DefView", "");
            if (hwndShellViewWnd == IntPtr.Zero)
            {
                throw new Exception(
                  String.Format(
                    "Couldn't find SHELLDLL_DefView (GetLastError = 0x{0:X8})",
                    Marshal.GetLastWin32Error()));
            }

            IntPtr hwndListView = NativeMethods.FindWindowEx(hwndShellViewWnd, 0,
              "SysListView32", "FolderView");
            if (hwndListView == IntPtr.Zero)
            {
                throw new Exception(
                  String.Format(
                    "Couldn't find FolderView (GetLastError = 0x{0:X8})",
                    Marshal.GetLastWin32Error()));
            }

            // Now we can do the trick: show or hide the desktop icons
            if (bShowIcons)
            {
                // Showing or hiding the icon list view is what hides or reveals the desktop icons,
                // without touching any files.
                NativeMethods.ShowWindow(hwndListView, NativeMethods.SW_SHOW);
            }
            else
            {
                NativeMethods.ShowWindow(hwndListView, NativeMethods.SW_HIDE);
            }
        }

        /// <summary>
        /// Stores the startup-change flag on the current theme and enables once-a-day only while it
        /// is on, matching UpdateThemeGUI.
        /// </summary>
        private void checkBoxStartupChange_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                int indexCurTheme = GetCurrentThemeIndex();
                if (indexCurTheme >= 0)
                {
                    _themes[indexCurTheme].IsStartupChange = checkBoxStartupChange.Checked;
                    if (_themes[indexCurTheme].IsStartupChange) checkBoxChangeOnceADay.Enabled = true;
                    else checkBoxChangeOnceADay.Enabled = false;
                }
            }
            catch(Exception ex)
            {
                new CrashReport(ex, _settings).ShowDialog();
            }
        }

        private void checkBoxChangeOnceADay_CheckedChanged(object sender, EventArgs e)
        {
            int indexCurTheme = GetCurrentThemeIndex();
            _themes[indexCurTheme].IsChangeOnceADay = checkBoxChangeOnceADay.Checked;
        }

        private void numericUpDownSmallWallSize_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The size spinner allows 0..50000. A value of 0 turns off the small-image test in
                // the change methods.
                int size = decimal.ToInt32(numericUpDownSmallWallSize.Value);
                int indexCurTheme = GetCurrentThemeIndex();
                _themes[indexCurTheme].SmallWallSize = size;
            }
            catch (Exception ex)
            {
                new CrashReport(ex, _settings).ShowDialog();
            }
        }

        private void checkBoxResizeTaskbar_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                int indexCurTheme = GetCurrentThemeIndex();
                _themes[indexCurTheme].IsResizeTaskbar = checkBoxResizeTaskbar.Checked;
            }
            catch (Exception ex)
            {
                new CrashReport(ex, _settings).ShowDialog();
            }
        }

        private void comboBoxSmallWallStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxSmallWallStyle.SelectedIndex != -1 && _isTrackingChangedGUI)
            {
                _themes[GetCurrentThemeIndex()].SmallWallpaperStyle = (WallpaperStyle)comboBoxSmallWallStyle.SelectedIndex;
            }
        }


        private void checkBoxCyclingWallChange_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                _themes[GetCurrentThemeIndex()].IsCyclingWallChange = checkBoxCyclingWallChange.Checked;
            }
            catch (Exception ex)
            {
                new CrashReport(ex, _settings).ShowDialog();
            }
        }

        /// <summary>
        /// An empty saved language falls back to the parent of the UI culture, for example "ru"
        /// from "ru-RU". If that is not among the available languages, English is used.
        /// </summary>
        private void InitLanguage()
        {
            string lang = _settings.Fields.Language;
            if (string.IsNullOrEmpty(lang))
            {
                System.Globalization.CultureInfo ci = System.Globalization.CultureInfo.CurrentUICulture;
                // The invariant culture's parent has an empty name, so lang can stay empty and end
                // up as "en".
                if (!string.IsNullOrEmpty(ci.Parent.Name))
                {
                    lang = ci.Parent.Name;
                }
            }

            bool isFind = false;
            foreach (string item in LanguageManager.Languages)
            {
                if (lang == item)
                {
                    isFind = true;
                }

                ToolStripMenuItem menuItem = new ToolStripMenuItem() { Text = LanguageManager.GetNativeName(item) };
                menuItem.Click += new EventHandler(OnLanguageMenuItemCliick);
                menuItem.Tag = item;
                toolStripMenuItem_Language.DropDownItems.Add(menuItem);
            }
            // Only a language that LanguageManager actually offers is applied. Anything else
            // selects "en".
            SetCurrentLang(string.IsNullOrEmpty(lang) || !isFind ? "en" : lang);
        }

        private void OnLanguageMenuItemCliick(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
            SetCurrentLang(menuItem.Tag.ToString());
        }

        private void SetCurrentLang(string lang)
        {
            // Ticks the menu entry whose Tag holds the chosen code and unticks the rest.
            foreach (ToolStripMenuItem menuItem in toolStripMenuItem_Language.DropDownItems)
            {
                menuItem.Checked = menuItem.Tag.ToString() == lang;
            }

            _settings.Fields.Language = lang;
            LanguageManager.SetLanguage(lang);
            // Localizes the non-control components held in `components` (tray icon, menus,
            // tooltip), then the form's own controls.
            LanguageManager.Localize(this, components.Components);
            LanguageManager.Localize(this);
        }

        private void checkBoxStartWithWindows_CheckedChanged(object sender, EventArgs e)
        {
            _settings.Fields.EnableStartWithWindows = checkBoxStartWithWindows.Checked;
        }

        private void checkBoxUseHotkeys_CheckedChanged(object sender, EventArgs e)
        {
            _settings.Fields.EnableHotkeys = checkBoxEnableHotkeys.Checked;

            if (_settings.Fields.EnableHotkeys)
            {
                buttonRegisterHotKey.Enabled = true;
                comboBoxControlHotKey.Enabled = true;
                comboBoxHotKey.Enabled = true;
            }
            else
            {
                buttonRegisterHotKey.Enabled = false;
                comboBoxControlHotKey.Enabled = false;
                comboBoxHotKey.Enabled = false;
            }
        }

        private void checkBoxCPULoad_CheckedChanged(object sender, EventArgs e)
        {
            _settings.Fields.IsCPULoadCheck = checkBoxCPULoad.Checked;
            if (_settings.Fields.IsCPULoadCheck)
            {
                numericUpDownCPULoad.Enabled = true;
            }
            else
            {
                numericUpDownCPULoad.Enabled = false;
            }
        }

        private void numericUpDownCPULoad_ValueChanged(object sender, EventArgs e)
        {
            // The CPU spinner's 0..100 range keeps this conversion to an unsigned value in range.
            _settings.Fields.CPULoadPercent = decimal.ToUInt32(numericUpDownCPULoad.Value);
        }

        private void checkBoxUseVistaWallResizer_CheckedChanged(object sender, EventArgs e)
        {
            _settings.Fields.EnableVistaWallResizer = checkBoxUseVistaWallResizer.Checked;
        }

        private void checkBoxShowBalloon_CheckedChanged(object sender, EventArgs e)
        {
            _settings.Fields.EnableShowBalloon = checkBoxShowBalloon.Checked;
        }

        private void checkBoxDeleteFilesOnLoad_CheckedChanged(object sender, EventArgs e)
        {
            _settings.Fields.EnableDeleteFilesOnLoad = checkBoxDeleteFilesOnLoad.Checked;
        }

        private void checkBoxBackUpSettings_CheckedChanged(object sender, EventArgs e)
        {
            _settings.Fields.EnableBackupSettings = checkBoxBackupSettings.Checked;
        }

        private void comboBoxUpdateInterval_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxUpdateInterval.SelectedIndex != -1)
            {
                _settings.Fields.UpdateInterval = (UpdateIntervalMode)comboBoxUpdateInterval.SelectedIndex;
            }
        }

        private void checkBoxUpdateCheck_CheckedChanged(object sender, EventArgs e)
        {
            _settings.Fields.EnableCheckUpdate = checkBoxUpdateCheck.Checked;
            if (_settings.Fields.EnableCheckUpdate)
            {
                comboBoxUpdateInterval.Enabled = true;
            }
            else
            {
                comboBoxUpdateInterval.Enabled = false;
            }
        }

        private void checkBoxDontChangeOnIdle_CheckedChanged(object sender, EventArgs e)
        {
            _settings.Fields.EnableDoNotChangeOnIdle = checkBoxDontChangeOnIdle.Checked;
            if (_settings.Fields.EnableDoNotChangeOnIdle)
            {
                numericUpDownIdleSeconds.Enabled = true;
                numericUpDownIdleMinutes.Enabled = true;
            }
            else
            {
                numericUpDownIdleSeconds.Enabled = false;
                numericUpDownIdleMinutes.Enabled = false;
            }
        }

        private void numericUpDownIdleMinutes_ValueChanged(object sender, EventArgs e)
        {
            // Shared by both idle spinners. Minutes and seconds are summed, for example 2 minutes
            // and 5 seconds store 125.
            _settings.Fields.IdleSeconds = decimal.ToInt32(numericUpDownIdleSeconds.Value + numericUpDownIdleMinutes.Value * 60);
        }

        /// <summary>
        /// `_updateChecker` is replaced on each check. `_versionInfo` is set only when a newer
        /// version is found, and is what the Version Info menu item opens.
        /// </summary>
        private UpdateChecker _updateChecker;
        private VersionInfo _versionInfo;

        /// <summary>
        /// This method is an event handler, is called when a response is received from the UpdateChecker routine.
        /// </summary>
        private void NewVersionCheck(bool newVersion, VersionInfo versionInfo, bool showFormVersion)
        {
            String newVersionString = string.Empty;

            // Re-enables the check menu item and records the check time even when no version
            // information came back, so the automatic interval restarts from now.
            toolStripMenuItem_HelpCheckUpdate.Enabled = true;
            _settings.Fields.LastUpdateCheck = DateTime.Now;

            // A null versionInfo means nothing usable was received. In that case neither a message
            // nor the update form is shown.
            if (versionInfo != null)
            {
                if (newVersion)
                {
                    newVersionString = string.Format(LanguageManager.GetString("NewVersionReleased"), versionInfo.VersionString());
                    toolStripMenuItem_VersionInfo.Text = newVersionString;
                    toolStripMenuItem_VersionInfo.Visible = true;
                    // Keeps the found version so the Version Info menu item, now visible, can open
                    // its download page later.
                    _versionInfo = versionInfo;

                    if (showFormVersion)
                    {
                        try
                        {
                            FormUpdate formUpdate = new FormUpdate();
                            formUpdate.Owner = this;
                            formUpdate.StartPosition = FormStartPosition.CenterParent;
                            formUpdate.Icon = Resources.WallpaperChangerIcon;
                            formUpdate.Version = LanguageManager.GetString("Version") + versionInfo.VersionString();
                            formUpdate.Changes = versionInfo.Changes;
                            formUpdate.BuildDate = versionInfo.BuildDate();
                            DialogResult dialogResult = formUpdate.ShowDialog();
                            if (dialogResult == DialogResult.OK)
                            {
                                Process.Start(versionInfo.DownloadWebPageAddress);
                            }
                            formUpdate.Dispose();
                        }
                        catch (Exception ex)
                        {
                            new CrashReport(ex, _settings).ShowDialog();
                        }
                    }
                }
                else
                {
                    if (showFormVersion)
                    {
                        MessageBox.Show(LanguageManager.GetString("MBox_YouHaveCurrentVersion"), LanguageManager.GetString("MBox_Update"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }

        private void comboBoxWallTypeChange_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxWallTypeChange.SelectedIndex != -1 && _isTrackingChangedGUI)
            {
                _themes[GetCurrentThemeIndex()].WallpaperChangingType = (WallpaperTypeChanging)comboBoxWallTypeChange.SelectedIndex;
            }
        }
        #endregion

        #region Drag & Drop

        private void FormMain_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void FormMain_DragDrop(object sender, DragEventArgs e)
        {
            // A drop on the form sets only the first dropped path as wallpaper, and only if its
            // lower-cased extension is one of the listed image types. It is not added to any
            // theme.
            string[] filenames = (string[])e.Data.GetData(DataFormats.FileDrop);

            if (filenames != null && filenames.Length > 0)
            {
                List<string> lstExt = new List<string>(9) { ".bmp", ".jpg",  ".jpeg",  ".png", ".wmf", ".emf",  ".tif",  ".tiff",  ".gif" };
                // Uses the current theme's base style and the normal ChangeWallpaper path, without
                // the small-image test.
                if (lstExt.Contains(Path.GetExtension(filenames[0]).ToLower()))
                {
                    int indexCurTheme = GetCurrentThemeIndex();
                    ChangeWallpaper(filenames[0], indexCurTheme, _themes[indexCurTheme].BaseWallpaperStyle);
                }
            }
        }

        private void listViewLocations_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void listViewLocations_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // A drop on the list adds every dropped folder or existing file to the current
                // theme. Empty entries and paths that exist as neither are ignored.
                string[] filenames = (string[])e.Data.GetData(DataFormats.FileDrop, false);

                if (filenames != null && filenames.Length > 0)
                {
                    int indexCurTheme = GetCurrentThemeIndex();
                    foreach (string fileName in filenames)
                    {
                        if (!string.IsNullOrEmpty(fileName))
                        {
                            // Folders are tested first and also become LastDir, so the next folder
                            // dialog opens at the dropped folder.
                            if (IsDirectory(fileName))
                            {
                                _settings.Fields.LastDir = fileName;
                                AddDirectoryToLVI(fileName); // folder
                                _themes[indexCurTheme].AddDirectory(fileName);
                                RefreshStatus(indexCurTheme);
                            }
                            else if (File.Exists(fileName))
                            {
                                AddFileToLVI(fileName, true); // image
                                _themes[indexCurTheme].AddFile(fileName);
                                RefreshStatus(indexCurTheme);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                new CrashReport(ex, _settings).ShowDialog();
            }
        }

        #endregion

        #endregion

    }
}
