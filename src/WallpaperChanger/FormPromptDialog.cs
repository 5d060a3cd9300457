using System;
using System.Windows.Forms;

namespace WallpaperChanger
{
    /// <summary>
    /// Asks for a name; OK is possible only when the name is not empty.
    /// </summary>
    public partial class FormPromptDialog : Form
    {
        public FormPromptDialog()
        {
            InitializeComponent();
        }

        public string Prompt
        {
            get { return labelPrompt.Text; }
            set { labelPrompt.Text = value; }
        }

        public string SelectedText
        {
            get { return textBoxText.Text.Trim(); }
            set { textBoxText.Text = value; }
        }

        private void textBoxText_TextChanged(object sender, EventArgs e)
        {
            buttonOK.Enabled = SelectedText.Length > 0;
        }
    }
}
