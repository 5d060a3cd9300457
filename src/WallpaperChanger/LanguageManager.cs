/*
 * Loads one language file into a name-to-text dictionary and applies it. GetString returns a
 * message or, when it is absent, the key itself. Localize sets the text of each control, tool
 * strip item, combo box item list and tooltip whose Name has an entry, walking child controls and
 * drop-down items recursively. Until SetLanguage runs the dictionary is empty, so nothing changes.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;

namespace WallpaperChanger
{
    /// <summary>
    /// Texts of the program in several languages, read from the files in the Languages folder beside the program
    /// (Languages\en.xml, Languages\ru.xml, ...): the messages by key, the controls and menu items by their Name.
    /// </summary>
    public static class LanguageManager
    {
        private static Dictionary<string, string> _strings = new Dictionary<string, string>();

        private static string LanguagesPath
        {
            get { return Path.Combine(Application.StartupPath, "Languages"); }
        }

        /// <summary>
        /// The codes of the languages that have a file.
        /// </summary>
        public static IEnumerable<string> Languages
        {
            get { return Directory.GetFiles(LanguagesPath, "*.xml").Select(Path.GetFileNameWithoutExtension).OrderBy(code => code); }
        }

        public static string GetNativeName(string code)
        {
            // Each call parses the whole file again just to read the root's name attribute. A root
            // without that attribute gives null.
            return (string)Load(code).Attribute("name");
        }

        public static void SetLanguage(string code)
        {
            // The whole dictionary is replaced, so keys missing from the new file fall back to
            // their names rather than keeping the old texts. Two string elements with the same
            // name make ToDictionary throw.
            _strings = Load(code).Elements("string").ToDictionary(e => (string)e.Attribute("name"), e => e.Value);
        }

        public static string GetString(string key)
        {
            string value;
            return _strings.TryGetValue(key, out value) ? value : key;
        }

        public static void Localize(Form form)
        {
            LocalizeControl(form);
        }

        /// <summary>
        /// Localizes the menus and the tooltips of the form's components.
        /// </summary>
        public static void Localize(Form form, ComponentCollection components)
        {
            // Mono leaves the menus made with a container out of it; the form's fields hold them too
            IEnumerable<object> fields = form.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Select(field => field.GetValue(form));
            // Distinct drops components found both in the container and in a field. OfType filters
            // out fields that are not components.
            foreach (IComponent component in components.Cast<object>().Concat(fields).OfType<IComponent>().Distinct())
            {
                if (component is ToolStrip)
                    LocalizeItems(((ToolStrip)component).Items);
                else if (component is ToolTip)
                    LocalizeToolTips((ToolTip)component, form);
            }
        }

        private static XElement Load(string code)
        {
            return XElement.Load(Path.Combine(LanguagesPath, code + ".xml"));
        }

        private static bool TryGetText(string name, out string text)
        {
            text = null;
            // Controls and items with no Name are never looked up, so they keep their designer
            // text.
            return !string.IsNullOrEmpty(name) && _strings.TryGetValue(name, out text);
        }

        private static void LocalizeControl(Control control)
        {
            string text;
            if (TryGetText(control.Name, out text))
                control.Text = text;
            if (control is ToolStrip)
                LocalizeItems(((ToolStrip)control).Items);
            // The "Name.Items" entry holds the item texts separated by '|', and they replace the
            // combo's items by position. For example, "Day|Week|Month" sets items 0 to 2, so the
            // order must match the combo's items, and more parts than items make the indexer
            // throw.
            if (control is ComboBox && TryGetText(control.Name + ".Items", out text))
            {
                string[] items = text.Split('|');
                for (int i = 0; i < items.Length; i++)
                    ((ComboBox)control).Items[i] = items[i];
            }
            foreach (Control child in control.Controls)
                LocalizeControl(child);
        }

        private static void LocalizeItems(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                string text;
                if (TryGetText(item.Name, out text))
                    item.Text = text;
                if (item is ToolStripDropDownItem)
                    LocalizeItems(((ToolStripDropDownItem)item).DropDownItems);
            }
        }

        private static void LocalizeToolTips(ToolTip toolTip, Control control)
        {
            string text;
            // Tooltips are keyed "Name.ToolTip" and are searched through the whole control tree,
            // starting at the form.
            if (TryGetText(control.Name + ".ToolTip", out text))
                toolTip.SetToolTip(control, text);
            foreach (Control child in control.Controls)
                LocalizeToolTips(toolTip, child);
        }
    }
}
