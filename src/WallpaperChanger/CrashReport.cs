/*
 * Builds a plain-text failure report and shows it in the form's text box. It holds the message,
 * then the exception's type, message and stack trace, then each public settings field with its
 * value, then a summary of the theme. Each optional part is skipped when its source is null.
 */
using System;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace WallpaperChanger
{
    /// <summary>
    /// Shows what failed: the message, the exception, the settings and the theme. Nothing is sent anywhere.
    /// </summary>
    public partial class CrashReport : Form
    {
        /// <summary>
        /// The exception's own message becomes the first line, so it appears twice: at the top and
        /// again after the type name.
        /// </summary>
        public CrashReport(Exception exception, SettingsApp settings)
            : this(exception.Message, exception, settings, null)
        {
        }

        public CrashReport(string message, SettingsApp settings)
            : this(message, null, settings, null)
        {
        }

        public CrashReport(string message, Exception exception, SettingsApp settings, Theme theme)
        {
            InitializeComponent();

            StringBuilder report = new StringBuilder();
            report.AppendLine(message);
            if (exception != null)
            {
                report.AppendLine();
                report.AppendLine(exception.GetType().FullName + ": " + exception.Message);
                report.AppendLine(exception.StackTrace);
            }
            if (settings != null)
            {
                report.AppendLine();
                // Reflection lists the public fields of SettingsFields, so a newly added field
                // shows up here with no change. Values print through their ToString.
                foreach (FieldInfo field in settings.Fields.GetType().GetFields())
                    report.AppendLine(field.Name + " = " + field.GetValue(settings.Fields));
            }
            if (theme != null)
            {
                report.AppendLine();
                report.AppendLine(LanguageManager.GetString("Theme") + ": " + theme.Name);
                report.AppendLine("Files: " + theme.LocationFile.Count + ", folders: " + theme.LocationDirectory.Count
                                  + ", wallpapers: " + theme.Wallpapers.Count + ", current: " + theme.CurrentNonZero());
            }
            textBoxReport.Text = report.ToString();
        }
    }
}
