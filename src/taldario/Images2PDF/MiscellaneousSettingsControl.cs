/*
 * Shows general options: starting the default PDF program after export, hiding the result dialog,
 * and the interface language chosen from items added with AddLanguage. SetMiscellaneousSettings
 * keeps a reference to the caller's object and loads the controls; GetMiscellaneousSettings writes
 * the controls back into that same object and returns it. Languages must be added before
 * SetMiscellaneousSettings, because the language is selected only then.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using taldario.DynamicTranslator;

namespace taldario.Images2PDF
{
    public partial class MiscellaneousSettingsControl : UserControl
    {
        public List<Language> languages = new List<Language>();

        private Translator translator = null;

        /// <summary>
        /// The caller's own object, not a copy; set by SetMiscellaneousSettings and needed by
        /// GetMiscellaneousSettings.
        /// </summary>
        private Images2PDFSettingsData images2PDFSettingsData;


        public MiscellaneousSettingsControl()
        {
            InitializeComponent();
        }

        public void Translate(Translator translator)
        {
            // A null translator is ignored and any earlier one is kept.
            if (translator != null)
            {
                this.translator = translator;

                this.translator.Translate(this);
            }
        }

        public void ClearLanguages()
        {
          cmbLanguage.Items.Clear();
        }

        public void AddLanguage(Language language)
        {
            cmbLanguage.Items.Add(language);
        }

        /// <summary>
        /// Selects the entry whose file name without folder or extension matches the saved
        /// language, ignoring case; a FileName of Lang\German.xml gives German and matches german.
        /// If none matches it falls back to english by the same rule, and if that is missing too
        /// the current selection stays.
        /// </summary>
        private void SetLanguage()
        {
            for (int i = 0; i < cmbLanguage.Items.Count; i ++)
            {
                Language lng = (Language)cmbLanguage.Items[i];
                string shortLng = System.IO.Path.GetFileNameWithoutExtension(lng.FileName);
                if (String.Compare(shortLng, images2PDFSettingsData.Miscellaneous.language, true) == 0)
                {
                    cmbLanguage.SelectedItem = cmbLanguage.Items[i];
                    return;
                }
            }
            
            for (int i = 0; i < cmbLanguage.Items.Count; i ++)
            {
                Language lng = (Language)cmbLanguage.Items[i];
                string shortLng = System.IO.Path.GetFileNameWithoutExtension(lng.FileName);
                if (String.Compare(shortLng, "english", true) == 0)
                {
                    cmbLanguage.SelectedItem = cmbLanguage.Items[i];
                    return;
                }
            }
            
        }

        public void SetMiscellaneousSettings(Images2PDFSettingsData images2PDFSettingsData)
        {
            this.images2PDFSettingsData = images2PDFSettingsData;

            if (images2PDFSettingsData.Miscellaneous.startPDFReaderAfterExport)
            {
                chkStartPDFReader.Checked = true;
            }
            else
            {
                chkStartPDFReader.Checked = false;
            }
            

            if (images2PDFSettingsData.Miscellaneous.Messages.dontShowResultMessage)
            {
                chkDontShowResultMessage.Checked = true;
            }
            else
            {
                chkDontShowResultMessage.Checked = false;
            }
            
            SetLanguage();
        }

        public Images2PDFSettingsData GetMiscellaneousSettings()
        {

            if (chkStartPDFReader.Checked)
            {
                images2PDFSettingsData.Miscellaneous.startPDFReaderAfterExport = true;
            }
            else
            {
                images2PDFSettingsData.Miscellaneous.startPDFReaderAfterExport = false;
            }
            

            if (chkDontShowResultMessage.Checked)
            {
                images2PDFSettingsData.Miscellaneous.Messages.dontShowResultMessage = true;
            }
            else
            {
                images2PDFSettingsData.Miscellaneous.Messages.dontShowResultMessage = false;
            }
            
            // With no language selected, the stored language is kept unchanged.
            if (cmbLanguage.SelectedItem != null)
            {
                Language lng = (Language)cmbLanguage.SelectedItem;
                // Saves only the file name without folder or extension, the same form SetLanguage
                // compares against.
                images2PDFSettingsData.Miscellaneous.language =  Path.GetFileNameWithoutExtension(lng.FileName);
            }
            
            return images2PDFSettingsData;
        }
    }
}
