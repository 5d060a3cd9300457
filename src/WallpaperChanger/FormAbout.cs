using System.Reflection;
using System.Windows.Forms;

namespace WallpaperChanger
{
    /// <summary>
    /// Shows the product name, version and copyright of the program.
    /// </summary>
    public partial class FormAbout : Form
    {
        public FormAbout()
        {
            InitializeComponent();

            Assembly assembly = Assembly.GetExecutingAssembly();
            labelProductName.Text = Application.ProductName;
            labelVersion.Text = LanguageManager.GetString("Version") + assembly.GetName().Version;
            // The assembly must carry an AssemblyCopyrightAttribute, since the first one found is
            // read directly.
            labelCopyright.Text = ((AssemblyCopyrightAttribute)assembly.GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false)[0]).Copyright;
        }
    }
}
