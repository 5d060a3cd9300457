/*
 * Holds the program's options in a SettingsFields object. ReadXml replaces that object wholesale
 * from Settings.xml in the program folder, and WriteXml serializes it back, first copying the old
 * file to Settings.xml.bak when backups are on. WriteXml also writes or deletes the per-user Run
 * registry value that starts the program at logon with WinStartArgument. Until ReadXml runs, or
 * when there is no file, the fields hold their initializer defaults.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.Win32;

namespace WallpaperChanger
{
    /// <summary>
    /// The program's settings, kept as XML in Settings.xml beside the program.
    /// </summary>
    public class SettingsApp
    {
        /// <summary>
        /// The argument of the logon entry; Program.Main then starts the window hidden in the tray.
        /// </summary>
        public const string WinStartArgument = "-winstart";

        private const string RunKey = "Software\\Microsoft\\Windows\\CurrentVersion\\Run";
        private const string RunValueName = "WallpaperChanger";

        public class SettingsFields
        {
            public bool EnableStartWithWindows;
            public bool EnableHotkeys = true;
            public uint HotKeyModifier = NativeMethods.MOD_ALT;
            public uint HotKey = 'W' - 64;
            public bool EnableDeleteFilesOnLoad;
            public bool EnableVistaWallResizer;
            public bool IsChangingActive;
            public bool EnableShowBalloon = true;
            public bool IsCPULoadCheck;
            public uint CPULoadPercent = 80;
            public int IdleSeconds = 5 * 60;
            public bool EnableDoNotChangeOnIdle;
            public bool EnableBackupSettings = true;
            public bool EnableCheckUpdate = true;
            public UpdateIntervalMode UpdateInterval = UpdateIntervalMode.Week;
            public DateTime LastUpdateCheck;
            public string LastDir = string.Empty;
            public string Language = string.Empty;
        }

        /// <summary>
        /// Fields hands out this object directly, so a reference taken before ReadXml keeps
        /// pointing at the replaced defaults.
        /// </summary>
        private SettingsFields _fields = new SettingsFields();

        public SettingsFields Fields
        {
            get { return _fields; }
        }

        private static string FilePath
        {
            get { return Path.Combine(Application.StartupPath, "Settings.xml"); }
        }

        /// <summary>
        /// Reads the saved settings; a missing file leaves the defaults.
        /// </summary>
        public void ReadXml()
        {
            if (!File.Exists(FilePath))
                return;

            using (FileStream stream = File.OpenRead(FilePath))
            {
                // Fields missing from the file keep their initializer values, because
                // XmlSerializer constructs the object before filling it.
                _fields = (SettingsFields)new XmlSerializer(typeof(SettingsFields)).Deserialize(stream);
            }
        }

        /// <summary>
        /// Saves the settings and adds or removes the program's logon entry.
        /// </summary>
        public void WriteXml()
        {
            // The backup is taken before File.Create truncates the file, so a failure during
            // Serialize still leaves the previous settings in the .bak copy.
            if (_fields.EnableBackupSettings && File.Exists(FilePath))
                File.Copy(FilePath, FilePath + ".bak", true);

            using (FileStream stream = File.Create(FilePath))
            {
                new XmlSerializer(typeof(SettingsFields)).Serialize(stream, _fields);
            }

            using (RegistryKey runKey = Registry.CurrentUser.CreateSubKey(RunKey))
            {
                if (_fields.EnableStartWithWindows)
                    runKey.SetValue(RunValueName, "\"" + Application.ExecutablePath + "\" " + WinStartArgument);
                else
                    runKey.DeleteValue(RunValueName, false);
            }
        }
    }
}
