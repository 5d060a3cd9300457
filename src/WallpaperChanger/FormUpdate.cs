/*
 * Holds the texts of the new-version notice. Each property reads and writes one label or text box
 * directly, so values set before the form is shown appear exactly as given.
 */
using System.Windows.Forms;

namespace WallpaperChanger
{
    /// <summary>
    /// Tells about a new version; OK goes to its download page.
    /// </summary>
    public partial class FormUpdate : Form
    {
        public FormUpdate()
        {
            InitializeComponent();
        }

        public string Version
        {
            get { return labelVersion.Text; }
            set { labelVersion.Text = value; }
        }

        public string Changes
        {
            get { return textBoxChanges.Text; }
            set { textBoxChanges.Text = value; }
        }

        public string BuildDate
        {
            get { return labelBuildDate.Text; }
            set { labelBuildDate.Text = value; }
        }
    }
}
