/*
 * Edits a settings object through three tab controls. The constructor hands the object to the
 * import, export and miscellaneous controls, and GetSettings copies their values back into it. The
 * Load, Default and Save as buttons replace or persist the object through an XmlStorage-backed
 * Images2PDFSettings. Load and Default replace the held images2PDFSettingsData with a new object
 * and refill every tab, so GetSettings then returns a different reference than the one the caller
 * passed in. Translate must run with a non-null translator before Load or Save as is clicked,
 * because both build their file filter from it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using taldario.DataStorage.Storage;
using taldario.DynamicTranslator;

namespace taldario.Images2PDF
{
    public partial class SettingsDialog : Form
    {
        List<Language> languages = new List<Language>();
        private Images2PDFSettingsData images2PDFSettingsData;
        private Translator translator;
        public String saveAsFileName = "";

        /// <summary>
        /// The languages list must be assigned before SetSettings, since the miscellaneous tab
        /// fills its language list from it.
        /// </summary>
        public SettingsDialog(Images2PDFSettingsData images2PDFSettingsData, List<Language> languages)
        {
            InitializeComponent();
            this.languages = languages;
            this.images2PDFSettingsData = images2PDFSettingsData;
            SetSettings();
        }

        public void Translate(Translator translator)
        {
            if (translator != null)
            {
                this.translator = translator;
                translator.Translate(this);
                exportSettingsControl.Translate(translator);
                importSettingsControl.Translate(translator);
                miscellaneousSettingsControl.Translate(translator);             
            }
        }

        private void SetSettings()
        {
            importSettingsControl.SetImportSettings(images2PDFSettingsData);
            SetExportSettings();
            SetMiscellaneousSettings();
        }

        private void SetMiscellaneousSettings()
        {
            // This runs before every refill, whether from the constructor, Load or Default, so the
            // language list is rebuilt rather than appended to.
            miscellaneousSettingsControl.ClearLanguages();

            foreach (Language lang in languages)
            {
                miscellaneousSettingsControl.AddLanguage(lang);
            }

            miscellaneousSettingsControl.SetMiscellaneousSettings(images2PDFSettingsData);

        }

        private void SetExportSettings()
        {
            exportSettingsControl.SetExportSettings(images2PDFSettingsData);
        }

        /// <summary>
        /// Only image, import, PDF and miscellaneous settings are taken from the tabs, and other
        /// parts of the held object stay as they were. The same object is changed and returned.
        /// </summary>
        public Images2PDFSettingsData GetSettings()
        {
            // Each control returns its own settings object. Only the sub-parts listed below are
            // copied, so, for example, export settings other than PDFSettings keep the held
            // object's values.
            Images2PDFSettingsData iSet = importSettingsControl.GetImportSettings();
            Images2PDFSettingsData eSet = exportSettingsControl.GetExportSettings();
            Images2PDFSettingsData mSet = miscellaneousSettingsControl.GetMiscellaneousSettings();
            
            images2PDFSettingsData.ImportSettings.ImageSettings = iSet.ImportSettings.ImageSettings;
            images2PDFSettingsData.ImportSettings.ImportCommon = iSet.ImportSettings.ImportCommon;
            images2PDFSettingsData.ExportSettings.PDFSettings = eSet.ExportSettings.PDFSettings;
            images2PDFSettingsData.Miscellaneous = mSet.Miscellaneous;

            return images2PDFSettingsData;
        }

        void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        void btnSave_Click(object sender, EventArgs e)
        {
            // Setting DialogResult to OK is what tells the caller to read GetSettings. The Cancel
            // button leaves the result as Cancel through its DialogResult property.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            OpenFileDialog CmdlGetFilename = new OpenFileDialog();
            CmdlGetFilename.CheckFileExists = true;
            CmdlGetFilename.CheckPathExists = true;
            CmdlGetFilename.Filter= translator.GetTranslation("taldario.Images2PDF.SettingsDialog.Text", "Images2PDFSettingsFiles") + " (*.settings)|*.settings";
            if (CmdlGetFilename.ShowDialog() == DialogResult.OK)
            {
                XmlStorage storage = new XmlStorage();
                Images2PDFSettings settings = new Images2PDFSettings(storage);
                settings.LoadData(CmdlGetFilename.FileName);
                // The loaded object replaces the held one, and SetSettings pushes it to every tab.
                // The caller sees it only through GetSettings.
                images2PDFSettingsData = settings.Images2PDFSettingsData;

                SetSettings();
            }
        }

        private void btnSaveAs_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.CheckPathExists = true;
            saveFileDialog.Filter = translator.GetTranslation("taldario.Images2PDF.SettingsDialog.Text", "Images2PDFSettingsFiles") + " (*.settings)|*.settings";

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                XmlStorage storage = new XmlStorage();
                Images2PDFSettings settings = new Images2PDFSettings(storage);
                // GetSettings first copies the current tab values into the held object, so the
                // saved file includes edits not yet confirmed with Save.
                settings.Images2PDFSettingsData = GetSettings();
                settings.SaveData(saveFileDialog.FileName);
            }
        }

        private void btnDefault_Click(object sender, EventArgs e)
        {
            XmlStorage storage = new XmlStorage();
            Images2PDFSettings settings = new Images2PDFSettings(storage);
            
            // A freshly constructed Images2PDFSettings with nothing loaded supplies the values
            // used here.
            images2PDFSettingsData = settings.Images2PDFSettingsData;

            SetSettings();
        }
    }
}
