using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace WallpaperChanger.Tests
{
    /// <summary>
    /// Language menu, update check, tray, crash report and the end of the Windows session.
    /// </summary>
    public class HelpTrayAndErrorTests
    {
        [Fact]
        public void LanguageMenuSwitchesTheWindowMenusAndMessages()
        {
            MainWindow.Run(() =>
            {
                using (MainWindow window = new MainWindow())
                {
                    ToolStripMenuItem language = window.Get<ToolStripMenuItem>("toolStripMenuItem_Language");
                    // Index 1 below is the second entry and index 0 the first, in this listed
                    // order.
                    Assert.Equal(new[] { "English", "Русский" }, language.DropDownItems.Cast<ToolStripItem>().Select(item => item.Text));

                    language.DropDownItems[1].PerformClick();
                    Assert.Equal("Тема", window.Get<GroupBox>("grpTheme").Text);
                    Assert.Equal("Файл", window.Get<ToolStripMenuItem>("toolStripMenuItem_File").Text);
                    Assert.Equal("Выход", window.Get<ToolStripMenuItem>("cmTray_Exit").Text);
                    Assert.Equal("Заполнить (с обрезкой и сохранением пропорций)", window.Get<ComboBox>("comboBoxWallStyle").Text);
                    // Retranslating the style combo changes its text only, not the style stored in
                    // the theme.
                    Assert.Equal(WallpaperStyle.Fill, window.CurrentTheme.BaseWallpaperStyle);
                    Assert.Equal("Предупреждение", LanguageManager.GetString("MBox_Warning"));
                    // A clean folder leaves a single theme, so the delete is refused, and the
                    // refusal must appear in the new language.
                    window.Click("toolStripMenuItem_FileDeleteTheme");
                    Assert.Contains("Последнюю тему удалить нельзя.", window.Dialogs.Last());

                    language.DropDownItems[0].PerformClick();
                    Assert.Equal("Theme", window.Get<GroupBox>("grpTheme").Text);
                    Assert.Equal("Exit", window.Get<ToolStripMenuItem>("cmTray_Exit").Text);
                    // The choice is kept as a language code in the settings.
                    Assert.Equal("en", window.Settings.Fields.Language);
                }
            });
        }

        [Fact]
        public void EveryLanguageFileHoldsEveryKeyFormMainAsksFor()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test output folder to the source tree. If the tree is absent,
            // GetDirectoryName reaches null at the root and Path.Combine throws.
            while (!File.Exists(Path.Combine(dir, "src", "WallpaperChanger", "FormMain.cs")))
                dir = Path.GetDirectoryName(dir);
            string source = File.ReadAllText(Path.Combine(dir, "src", "WallpaperChanger", "FormMain.cs"));
            // Only literal keys in GetString("...") calls are found; keys built at run time are
            // missed. Distinct keeps a key used twice from counting twice.
            string[] keys = Regex.Matches(source, "GetString\\(\"(\\w+)\"\\)").Cast<Match>().Select(m => m.Groups[1].Value).Distinct().ToArray();
            // Pins the count, so adding or removing a key in FormMain fails here until this number
            // is changed.
            Assert.Equal(38, keys.Length);

            string[] files = Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Languages"));
            Assert.Equal(2, files.Length);
            // The first file found is the reference. Every file must list the same names in the
            // same order.
            string[] english = System.Xml.Linq.XElement.Load(files[0]).Elements("string").Select(e => (string)e.Attribute("name")).ToArray();
            foreach (string file in files)
            {
                System.Xml.Linq.XElement strings = System.Xml.Linq.XElement.Load(file);
                Assert.Equal(english, strings.Elements("string").Select(e => (string)e.Attribute("name")));
                foreach (string key in keys)
                    Assert.Contains(key, english);
                // The name-exists message must keep its format placeholder in every language, or
                // the theme name would be left out of it.
                Assert.Contains("{0}", strings.Elements("string").First(e => (string)e.Attribute("name") == "MBox_ThemeWithNameExist").Value);
            }
        }

        /// <summary>Serves the version file at the update address of the test's settings, counting the requests.</summary>
        private sealed class UpdateServer : IDisposable
        {
            private readonly HttpListener _listener = new HttpListener();
            public int Requests;

            public UpdateServer(string version)
            {
                Uri address = new Uri(ConfigurationManager.AppSettings["UpdateAddress"]);
                // Listens on scheme, host and port only, so any path there gets the same file.
                _listener.Prefixes.Add(address.GetLeftPart(UriPartial.Authority) + "/");
                _listener.Start();
                // The build date is fixed so the test can compare its short date form in the
                // current culture.
                byte[] file = Encoding.UTF8.GetBytes("<VersionInfo><Version>" + version + "</Version><BuildDate>2026-11-30</BuildDate>"
                    + "<Changes>Faster rendering</Changes><DownloadWebPageAddress>http://127.0.0.1/download</DownloadWebPageAddress></VersionInfo>");
                // Background, so a thread still blocked in GetContext cannot keep the test process
                // alive.
                new Thread(() =>
                {
                    try
                    {
                        while (true)
                        {
                            HttpListenerContext context = _listener.GetContext();
                            // Interlocked because the count is read from the UI thread while this
                            // thread writes it.
                            Interlocked.Increment(ref Requests);
                            context.Response.KeepAlive = false;
                            context.Response.OutputStream.Write(file, 0, file.Length);
                            context.Response.Close();
                        }
                    }
                    catch (Exception)
                    {
                        // stopped
                    }
                }) { IsBackground = true }.Start();
            }

            public void Dispose()
            {
                // Closing the listener makes the blocked GetContext throw, which ends the loop and
                // the thread.
                _listener.Close();
            }
        }

        [Fact]
        public void CheckForUpdateShowsANewVersionTheCurrentOneOrFailsQuietly()
        {
            MainWindow.Run(() =>
            {
                SettingsApp saved = new SettingsApp();
                // With the check at start off, the menu click is the only source of requests.
                saved.Fields.EnableCheckUpdate = false;
                saved.WriteXml();
                using (MainWindow window = new MainWindow())
                {
                    ToolStripMenuItem check = window.Get<ToolStripMenuItem>("toolStripMenuItem_HelpCheckUpdate");
                    // Cancel picks the dialog's non-download button.
                    window.Answer = dialog => DialogResult.Cancel;
                    using (new UpdateServer("9.1.0"))
                    {
                        window.Click("toolStripMenuItem_HelpCheckUpdate");
                        // The check disables the menu item while it runs, so both the dialog and
                        // the re-enabled item are awaited.
                        window.Pump(() => window.Dialogs.Count == 1 && check.Enabled);
                    }
                    string shown = window.Dialogs.Single();
                    Assert.Contains("Version 9.1", shown);
                    Assert.Contains("Faster rendering", shown);
                    Assert.Contains(new DateTime(2026, 11, 30).ToShortDateString(), shown);
                    Assert.True(window.Get<ToolStripMenuItem>("toolStripMenuItem_VersionInfo").Visible);
                    Assert.Equal("Version 9.1.0 is released", window.Get<ToolStripMenuItem>("toolStripMenuItem_VersionInfo").Text);

                    // Serving the program's own version must report it as current rather than
                    // offer it.
                    using (new UpdateServer(typeof(FormMain).Assembly.GetName().Version.ToString()))
                    {
                        window.Click("toolStripMenuItem_HelpCheckUpdate");
                        window.Pump(() => window.Dialogs.Count == 2 && check.Enabled);
                    }
                    Assert.Contains("You have the current version.", window.Dialogs.Last());

                    // With no server listening, the check must fail without a dialog, yet still
                    // stamp the time and re-enable the item. Resetting the stamp first lets the
                    // wait see this check's own write.
                    window.Settings.Fields.LastUpdateCheck = DateTime.MinValue;
                    window.Click("toolStripMenuItem_HelpCheckUpdate");
                    window.Pump(() => window.Settings.Fields.LastUpdateCheck != DateTime.MinValue);
                    // Gives a late error dialog time to appear before the count is checked.
                    window.Pump(null, 300);
                    Assert.True(check.Enabled);
                    Assert.Equal(2, window.Dialogs.Count);
                    Assert.True(DateTime.Now - window.Settings.Fields.LastUpdateCheck < TimeSpan.FromMinutes(1));
                }
            });
        }

        [Fact]
        public void CheckAtStartRunsOnlyWhenEnabledAndTheIntervalHasPassed()
        {
            MainWindow.Run(() =>
            {
                // One server for all three windows, so Requests is their total.
                using (UpdateServer server = new UpdateServer("1.0"))
                {
                    // Each tuple gives whether the check is enabled and the days since the last
                    // check. Only the first case is enabled with a day passed, hence one request.
                    foreach (var settings in new[] { Tuple.Create(true, 2, 1), Tuple.Create(true, 0, 1), Tuple.Create(false, 2, 1) })
                    {
                        SettingsApp saved = new SettingsApp();
                        saved.Fields.EnableCheckUpdate = settings.Item1;
                        saved.Fields.UpdateInterval = UpdateIntervalMode.Day;
                        saved.Fields.LastUpdateCheck = DateTime.Now.AddDays(-settings.Item2);
                        saved.WriteXml();
                        using (MainWindow window = new MainWindow())
                            window.Pump(() => window.Get<ToolStripMenuItem>("toolStripMenuItem_HelpCheckUpdate").Enabled);
                    }
                    Assert.Equal(1, server.Requests);
                }
            });
        }

        [Fact]
        public void TrayHidesDesktopIconsShowsTheWindowAndExits()
        {
            MainWindow.Run(() =>
            {
                using (MainWindow window = new MainWindow(true))
                {
                    window.Click("cmTray_HideDesktopIcon");
                    Assert.Equal("hidden", Desktop.Read("desktop_icons"));
                    window.Click("cmTray_HideDesktopIcon");
                    Assert.Equal("shown", Desktop.Read("desktop_icons"));

                    Assert.Equal(Color.FromArgb(128, 128, 128).ToArgb(), window.Get<NotifyIcon>("notifyIcon").Icon.ToBitmap().GetPixel(7, 8).ToArgb());
                    // Started for the tray, the form stays hidden even though the constructor
                    // calls Show.
                    Assert.False(window.Form.Visible);
                    window.Click("cmTray_Settings");
                    Assert.True(window.Form.Visible);
                    Assert.Equal(FormWindowState.Normal, window.Form.WindowState);

                    bool iconRemoved = false;
                    window.Get<NotifyIcon>("notifyIcon").Disposed += (sender, e) => iconRemoved = true;
                    // Deleting the themes file first proves that Exit writes it again.
                    File.Delete(Path.Combine(MainWindow.ProgramFolder, "Themes.xml"));
                    window.Click("cmTray_Exit");
                    // Exit must dispose the form and its tray icon, not merely hide them.
                    Assert.True(window.Form.IsDisposed);
                    Assert.True(iconRemoved);
                    Assert.True(File.Exists(Path.Combine(MainWindow.ProgramFolder, "Themes.xml")));
                }
            });
        }

        [Fact]
        public void ADeletedWallpaperShowsTheCrashReportWithTheError()
        {
            MainWindow.Run(() =>
            {
                string file = Desktop.Image(Path.Combine(Path.GetTempPath(), "gone.bmp"), new Size(8, 8), Color.Red);
                using (MainWindow window = new MainWindow())
                {
                    window.DropOnList(file);
                    // Next sets the image while it exists. Deleting it and then refreshing makes
                    // setting the wallpaper fail.
                    window.Click("buttonNext");
                    File.Delete(file);
                    window.Click("buttonRefrech");
                    string report = window.Dialogs.Single();
                    Assert.StartsWith("Crash Report|Failed to set wallpaper " + file, report);
                    // The report carries the Win32 last error code and text, and the settings as
                    // Name = Value lines.
                    Assert.Contains("LastError: 2 - The system cannot find the file specified.", report);
                    Assert.Contains("EnableHotkeys = True", report);
                }
            });
        }

        [Fact]
        public void EndOfTheWindowsSessionSavesSettingsAndThemes()
        {
            MainWindow.Run(() =>
            {
                using (MainWindow window = new MainWindow())
                {
                    // Changed only in the window, so the saved file shows the save reads the
                    // current control state.
                    window.Get<CheckBox>("checkBoxShowBalloon").Checked = false;
                    // A WParam of 1 means the session is really ending. WndProc is called
                    // directly, since no session ends in a test.
                    Message endSession = Message.Create(window.Form.Handle, NativeMethodsValues.WM_ENDSESSION, new IntPtr(1), IntPtr.Zero);
                    window.Call("WndProc", endSession);
                    Assert.Contains("<EnableShowBalloon>false</EnableShowBalloon>", File.ReadAllText(Path.Combine(MainWindow.ProgramFolder, "Settings.xml")));
                    Assert.Contains("<Name>Theme1</Name>", File.ReadAllText(Path.Combine(MainWindow.ProgramFolder, "Themes.xml")));
                }
            });
        }
    }
}
