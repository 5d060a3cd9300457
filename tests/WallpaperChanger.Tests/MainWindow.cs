using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using WallpaperChanger;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace WallpaperChanger.Tests
{
    /// <summary>
    /// The program's main window as a user drives it: clicks, dialogs answered, the files beside the program.
    /// Run every test body through Run, on a thread of its own with a clean program folder.
    /// </summary>
    internal sealed class MainWindow : IDisposable
    {
        /// <summary>
        /// NonPublic is needed because tests reach FormMain's private fields and handlers.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public readonly FormMain Form;

        /// <summary>The caption and text of each dialog that was answered, in order.</summary>
        public readonly List<string> Dialogs = new List<string>();

        /// <summary>How the next dialogs are answered: the button with that DialogResult is clicked.</summary>
        public Func<Form, DialogResult> Answer = form => DialogResult.OK;

        /// <summary>
        /// A modal dialog runs its own message loop on the UI thread, so this timer still fires
        /// while ShowDialog blocks the test body.
        /// </summary>
        private readonly System.Windows.Forms.Timer _dialogTimer = new System.Windows.Forms.Timer { Interval = 50 };

        public static string ProgramFolder
        {
            get { return Application.StartupPath; }
        }

        public MainWindow(bool winStart = false)
        {
            // Started before FormMain is built, so dialogs shown while the form loads are answered
            // too.
            _dialogTimer.Tick += AnswerDialogs;
            _dialogTimer.Start();
            Form = new FormMain(winStart);
            Form.Show();
            Pump();
        }

        // one UI thread for all tests, as the program has: Mono posts to the UI thread through the first one
        private static readonly BlockingCollection<Action> _bodies = new BlockingCollection<Action>();

        static MainWindow()
        {
            // WinForms needs an STA thread. IsBackground keeps the queue from holding the process
            // open.
            Thread thread = new Thread(() =>
            {
                // Bodies run one at a time, in the order Run adds them.
                foreach (Action body in _bodies.GetConsumingEnumerable())
                    body();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>
        /// Runs the test body on the UI thread, in a program folder with the language files and no saved settings or themes.
        /// </summary>
        public static void Run(Action body)
        {
            string languages = Path.Combine(ProgramFolder, "Languages");
            // Fresh language files each time. File.Delete below is a no-op for missing files, so
            // every test starts from defaults.
            Directory.CreateDirectory(languages);
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Languages")))
                File.Copy(file, Path.Combine(languages, Path.GetFileName(file)), true);
            foreach (string name in new[] { "Settings.xml", "Settings.xml.bak", "Themes.xml", "Themes.xml.bak", "Wallpaper.bmp" })
                File.Delete(Path.Combine(ProgramFolder, name));

            Exception error = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                _bodies.Add(() =>
                {
                    try
                    {
                        body();
                    }
                    catch (Exception ex)
                    {
                        // Caught so the UI thread survives for later tests. The exception is
                        // rethrown on the calling thread, where it fails the test.
                        error = ex;
                    }
                    // Set in every case, so a failing body still releases the waiting test.
                    done.Set();
                });
                done.WaitOne();
            }
            if (error != null)
                throw new Exception("test body failed", error);
        }

        public T Get<T>(string name)
        {
            // A wrong name gives a NullReferenceException; a wrong type gives an
            // InvalidCastException.
            return (T)typeof(FormMain).GetField(name, Any).GetValue(Form);
        }

        public object Call(string method, params object[] args)
        {
            // Matches by name and parameter count only. Two overloads with the same count make
            // Single throw.
            return typeof(FormMain).GetMethods(Any).Single(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(Form, args);
        }

        public Themes Themes
        {
            get { return Get<Themes>("_themes"); }
        }

        public Theme CurrentTheme
        {
            get { return Themes.First(theme => theme.IsActive); }
        }

        public SettingsApp Settings
        {
            get { return Get<SettingsApp>("_settings"); }
        }

        /// <summary>Clicks a button or menu item of the window by its field name.</summary>
        public void Click(string name)
        {
            object item = typeof(FormMain).GetField(name, Any).GetValue(Form);
            if (item is ToolStripItem)
                ((ToolStripItem)item).PerformClick();
            else
                ((Button)item).PerformClick();
            Pump();
        }

        /// <summary>Drops files on the wallpaper list, as from a file manager.</summary>
        public void DropOnList(params string[] paths)
        {
            // The handler is called directly, with the list as sender; no drag takes place.
            Call("listViewLocations_DragDrop", Get<ListView>("listViewLocations"), Drop(paths));
        }

        public static DragEventArgs Drop(string[] paths)
        {
            DataObject data = new DataObject(DataFormats.FileDrop, paths);
            return new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
        }

        public void Pump(Func<bool> until = null, int milliseconds = 10000)
        {
            // Returns at the deadline without failing, so callers assert afterwards. Without a
            // condition it makes a single pass.
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            while (until != null && !until() && DateTime.Now < end);
            // Handles messages posted after the condition became true.
            Application.DoEvents();
        }

        /// <summary>Closes the window as the user does; it saves the settings and themes.</summary>
        public void Dispose()
        {
            // Exit may already have disposed the form, and Close on a disposed form throws.
            if (!Form.IsDisposed)
                Form.Close();
            _dialogTimer.Dispose();
            Pump();
        }

        private void AnswerDialogs(object sender, EventArgs e)
        {
            // ToList takes a snapshot, since answering closes dialogs and changes OpenForms
            // mid-loop.
            foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
            {
                // Recorded before answering, as "caption|text".
                Dialogs.Add(dialog.Text + "|" + DialogText(dialog));
                DialogResult result = Answer(dialog);
                Button button = AllControls(dialog).OfType<Button>().FirstOrDefault(b => b.DialogResult == result);
                if (button != null)
                    button.PerformClick();
                else
                    dialog.DialogResult = result;
            }
        }

        private static string DialogText(Form dialog)
        {
            // Message boxes keep their text in msgbox_text. Other dialogs give every control's
            // text, joined by newlines.
            FieldInfo messageText = dialog.GetType().GetField("msgbox_text", Any);
            if (messageText != null)
                return (string)messageText.GetValue(dialog);
            return string.Join("\n", AllControls(dialog).Select(c => c.Text));
        }

        public static IEnumerable<Control> AllControls(Control parent)
        {
            // Depth first, each parent before its children.
            foreach (Control control in parent.Controls)
            {
                yield return control;
                foreach (Control child in AllControls(control))
                    yield return child;
            }
        }
    }

    /// <summary>
    /// What the Windows stand-in recorded (stubs/windows: $WINSTUB_STATE/desktop.state), and test images.
    /// </summary>
    internal static class Desktop
    {
        public static string Read(string key)
        {
            string path = Path.Combine(Environment.GetEnvironmentVariable("WINSTUB_STATE"), "desktop.state");
            string line = File.ReadAllLines(path).FirstOrDefault(l => l.StartsWith(key + "="));
            // For example, "desktop_icons=hidden" gives "hidden". It is null when the key is
            // absent.
            return line == null ? null : line.Substring(key.Length + 1);
        }

        public static void ForgetWallpaper()
        {
            File.Delete(Path.Combine(Environment.GetEnvironmentVariable("WINSTUB_STATE"), "desktop.state"));
        }

        /// <summary>Makes a folder of images; each is filled with one colour.</summary>
        public static string ImageFolder(string name, Size size, params Color[] colors)
        {
            string dir = Path.Combine(Path.GetTempPath(), "wallpaperchanger-tests", name);
            // Old images are removed, so the folder holds only this call's image0.png, image1.png
            // and so on, in colour order.
            if (Directory.Exists(dir))
                Directory.Delete(dir, true);
            Directory.CreateDirectory(dir);
            for (int i = 0; i < colors.Length; i++)
                Image(Path.Combine(dir, "image" + i + ".png"), size, colors[i]);
            return dir;
        }

        public static string Image(string path, Size size, Color color)
        {
            using (Bitmap bitmap = new Bitmap(size.Width, size.Height))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                    g.Clear(color);
                // Any extension but .bmp still gets PNG data.
                bitmap.Save(path, path.EndsWith(".bmp") ? System.Drawing.Imaging.ImageFormat.Bmp : System.Drawing.Imaging.ImageFormat.Png);
            }
            return path;
        }

        /// <summary>Whether the pixel has the colour, give or take the rounding of scaling.</summary>
        public static bool Near(Color expected, Color actual)
        {
            // Allows 2 per channel, so (255,0,0) matches (253,2,1). Alpha is not compared.
            return Math.Abs(expected.R - actual.R) <= 2 && Math.Abs(expected.G - actual.G) <= 2 && Math.Abs(expected.B - actual.B) <= 2;
        }

        /// <summary>The wallpaper the desktop shows now, as a bitmap.</summary>
        public static Bitmap Wallpaper()
        {
            using (FileStream stream = File.OpenRead(Read("wallpaper")))
                return new Bitmap(stream);
        }
    }

    /// <summary>
    /// The Windows values the tests send or expect (as in NativeMethods).
    /// </summary>
    internal static class NativeMethodsValues
    {
        public const uint MOD_SHIFT = 4;
        public const int WM_HOTKEY = 0x0312;
        public const int WM_ENDSESSION = 0x0016;
    }
}
