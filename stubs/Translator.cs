// Stand-in for the maker's taldario.DynamicTranslator library: reads a language file of the form
//   <language>
//     <section name="taldario.Images2PDF.ExportDialog">
//       <text key="btnExport.Text">Export</text>
//     </section>
//   </language>
// and sets the texts of controls from it. A control's own text has the key "$this.Text".
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace taldario.DynamicTranslator
{
    public class Language
    {
        public Language(string fileName)
        {
            FileName = fileName;
        }

        public string FileName { get; private set; }

        public override string ToString()
        {
            return Path.GetFileNameWithoutExtension(FileName);
        }
    }

    public class Translator
    {
        private readonly Dictionary<string, string> texts = new Dictionary<string, string>();

        /// <summary>
        /// Throws when the language file is missing or is not XML.
        /// </summary>
        public Translator(Language language)
        {
            XmlDocument document = new XmlDocument();
            document.Load(language.FileName);
            foreach (XmlElement section in document.DocumentElement.SelectNodes("section"))
                foreach (XmlElement text in section.SelectNodes("text"))
                    texts[section.GetAttribute("name") + "|" + text.GetAttribute("key")] = text.InnerText;
        }

        /// <summary>
        /// Sets the texts of the control, of the controls inside it and of their tool strip items
        /// from the section named by the control's type. A text the file lacks stays as it is.
        /// </summary>
        public void Translate(Control control)
        {
            string section = control.GetType().FullName;
            string text;
            if (texts.TryGetValue(section + "|$this.Text", out text))
                control.Text = text;
            TranslateChildren(section, control);
        }

        private void TranslateChildren(string section, Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                TranslateItem(section, control.Name, value => control.Text = value);
                ToolStrip toolStrip = control as ToolStrip;
                if (toolStrip != null)
                    TranslateItems(section, toolStrip.Items);
                TranslateChildren(section, control);
            }
        }

        private void TranslateItems(string section, ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                TranslateItem(section, item.Name, value => item.Text = value);
                ToolStripDropDownItem dropDownItem = item as ToolStripDropDownItem;
                if (dropDownItem != null)
                    TranslateItems(section, dropDownItem.DropDownItems);
            }
        }

        private void TranslateItem(string section, string name, Action<string> setText)
        {
            string text;
            if (!String.IsNullOrEmpty(name) && texts.TryGetValue(section + "|" + name + ".Text", out text))
                setText(text);
        }

        /// <summary>
        /// Gives the text, or the key itself when the file lacks it.
        /// </summary>
        public string GetTranslation(string section, string key)
        {
            string text;
            return texts.TryGetValue(section + "|" + key, out text) ? text : key;
        }

        public string GetFormattedTranslation(string section, string key, params object[] values)
        {
            return String.Format(GetTranslation(section, key), values);
        }
    }
}
