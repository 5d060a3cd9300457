using System;
using System.Linq;
using System.Windows.Forms;

namespace WallpaperChanger
{
    internal static class Program
    {
        /// <summary>
        /// The main entry point; started with SettingsApp.WinStartArgument the window starts hidden in the tray.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            // Must run before any window exists, so it comes ahead of FormMain construction.
            Application.SetCompatibleTextRenderingDefault(false);
            // The argument may be in any position; other arguments are not looked at here.
            Application.Run(new FormMain(args.Contains(SettingsApp.WinStartArgument)));
        }
    }
}
