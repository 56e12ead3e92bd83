/*
 * Builds the main window in code and keeps the working list of Image entries that import, list
 * loading and export share. The constructor loads the settings and the language files, and
 * SetLanguage sets the translator that the click handlers use for filters and messages. Adding
 * files appends one entry per frame, and opening a list replaces the whole list. The settings
 * button swaps in an edited copy of the settings, and export hands the live list to ExportDialog
 * before FinishExport places the file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using taldario.DynamicTranslator;

namespace taldario.Images2PDF
{
    /// <summary>
    /// The list of pictures, with the actions add images, open an image list, settings and export.
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>
        /// The version of Images2PDF list files this program reads.
        /// </summary>
        public static readonly Version images2PDFListVersion = new Version(1, 0);

        private const string section = "taldario.Images2PDF.MainForm.Text";

        private string settingsFileName;
        public Images2PDFSettings images2PDFSettings;
        public List<Language> languages = new List<Language>();
        public Translator translator;
        /// <summary>
        /// ShowImages must run after any change to this list, because it is the only code that
        /// refills the list box from it.
        /// </summary>
        public List<Image> images = new List<Image>();

        private ListBox lbImages = new ListBox();

        /// <summary>
        /// Loads the settings from the file, defaults where there is none, and the language files
        /// from the Languages folder beside the program.
        /// </summary>
        public MainForm(string settingsFileName)
        {
            this.settingsFileName = settingsFileName;

            ToolStrip toolStrip = new ToolStrip();
            AddButton(toolStrip, "tsbAddImages", "Add images", tsbAddImages_Click);
            AddButton(toolStrip, "tsbOpenImageList", "Open image list", tsbOpenImageList_Click);
            AddButton(toolStrip, "tsbSettings", "Settings", tsbSettings_Click);
            AddButton(toolStrip, "tsbExport", "Export", tsbExport_Click);
            lbImages.Dock = DockStyle.Fill;
            lbImages.HorizontalScrollbar = true;
            // Docked controls are laid out from the end of Controls backwards. Adding the list box
            // before the tool strip lets the strip take the top edge first and the list fill the
            // rest.
            Controls.Add(lbImages);
            Controls.Add(toolStrip);
            ClientSize = new System.Drawing.Size(640, 400);
            Name = "MainForm";
            Text = "Images2PDF";

            // The settings arrive through an out parameter, so images2PDFSettings is set here,
            // before SetLanguage reads the language from it.
            new Import().LoadImages2PDFSettingsFromFile(settingsFileName, out images2PDFSettings);

            // Directory.GetFiles throws if the Languages folder does not exist, so that folder
            // must be there before the window can open. Each XML file in it becomes one Language.
            foreach (string fileName in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Languages"), "*.xml"))
                languages.Add(new Language(fileName));
            SetLanguage();
        }

        private static void AddButton(ToolStrip toolStrip, string name, string text, EventHandler click)
        {
            ToolStripButton button = new ToolStripButton(text);
            button.Name = name;
            button.Click += click;
            toolStrip.Items.Add(button);
        }

        /// <summary>
        /// Makes the translator for the language in the settings, English where that file is
        /// missing, and translates the window.
        /// </summary>
        public void SetLanguage()
        {
            string language = images2PDFSettings.Images2PDFSettingsData.Miscellaneous.language;
            // Languages are matched by their ToString text ignoring letter case, so a stored name
            // that differs only in case still matches.
            Language found = languages.Find(l => String.Compare(l.ToString(), language, true) == 0);
            if (found == null)
                found = languages.Find(l => String.Compare(l.ToString(), "English", true) == 0);
            // With neither language found, the method returns before assigning, so translator
            // keeps its earlier value, which is null if no language was ever found.
            if (found == null)
                return;
            translator = new Translator(found);
            translator.Translate(this);
        }

        private void SaveSettings()
        {
            // Creates the folder chain for the settings file and does nothing when it already
            // exists, so the first save does not fail for a missing folder.
            Directory.CreateDirectory(Path.GetDirectoryName(settingsFileName));
            images2PDFSettings.SaveData(settingsFileName);
        }

        private void ShowImages()
        {
            lbImages.Items.Clear();
            // Each frame gets one line, numbered from 1: frame index 1 of a 3-frame scan.tif of
            // 800 by 600 pixels reads "scan.tif   2/3   800 x 600".
            foreach (Image image in images)
                lbImages.Items.Add(String.Format("{0}   {1}/{2}   {3} x {4}", image.fileName, image.frameIndex + 1, image.framesCount, image.width, image.height));
        }

        private void tsbAddImages_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Multiselect = true;
            openFileDialog.Filter = translator.GetTranslation(section, "ImageFiles") + "|*.jpg;*.jpeg;*.png;*.gif;*.bmp;*.tif;*.tiff";
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
                AddImages(openFileDialog.FileNames);
        }

        /// <summary>
        /// Adds each frame of each file as a picture with the import settings. With "Import images
        /// only once" set, a file already in the list is left out.
        /// </summary>
        public void AddImages(string[] fileNames)
        {
            ImportSettings importSettings = images2PDFSettings.Images2PDFSettingsData.ImportSettings;
            ImageSettings imageSettings = importSettings.ImageSettings;
            foreach (string fileName in fileNames)
            {
                // The duplicate test runs against images as it grows in this loop. With the option
                // on, a name picked twice in one call, or already listed with different letter
                // case, is added only once.
                if (importSettings.ImportCommon.importImagesOnlyOnce && images.Exists(i => String.Compare(i.fileName, fileName, true) == 0))
                    continue;

                int width, height, frames;
                // Opens the file with Image.FromFile, so a missing or unreadable picture throws
                // out of AddImages.
                Tools.GetImageProperties(fileName, out width, out height, out frames);
                long fileSize = new FileInfo(fileName).Length;
                // Every frame takes the width and height of the first frame. A 3-frame TIFF gives
                // three entries with frameIndex 0, 1 and 2 and framesCount 3.
                for (int frame = 0; frame < frames; frame++)
                {
                    Image image = new Image();
                    image.fileName = fileName;
                    image.fileSize = fileSize;
                    image.frameIndex = frame;
                    image.framesCount = frames;
                    image.width = width;
                    image.height = height;
                    image.paperSize = imageSettings.paperSize;
                    image.paperOrientation = imageSettings.paperOrientation;
                    image.cutLines = imageSettings.cutLines;
                    image.isChecked = imageSettings.isChecked;
                    image.useBorders = imageSettings.useBorders;
                    // Each entry gets its own Borders object, so changing one picture's margins
                    // later leaves the import settings and the other pictures untouched.
                    image.borders = new Borders(imageSettings.Borders.left, imageSettings.Borders.top, imageSettings.Borders.right, imageSettings.Borders.bottom);
                    image.backgroundColor = imageSettings.backgroundColor;
                    image.rotation = imageSettings.rotation;
                    images.Add(image);
                }
            }
            ShowImages();
        }

        private void tsbOpenImageList_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = translator.GetTranslation(section, "Images2PDFListFiles") + " (*.xml)|*.xml";
            if (openFileDialog.ShowDialog(this) != DialogResult.OK)
                return;

            Import import = new Import();
            import.importEventHandler += (s, progress) => MessageBox.Show(this, progress.Description, Application.ProductName);
            // The handler added above shows each progress Description in a message box. A null
            // result keeps the current list, and any other result replaces it rather than being
            // appended.
            List<Image> list = import.LoadImagesList(openFileDialog.FileName, images2PDFListVersion);
            if (list != null)
            {
                images = list;
                ShowImages();
            }
        }

        /// <summary>
        /// The dialog works on a copy, so Cancel leaves the settings as they were. Save keeps them
        /// in the settings file and translates the window into the chosen language.
        /// </summary>
        private void tsbSettings_Click(object sender, EventArgs e)
        {
            SettingsDialog settingsDialog = new SettingsDialog(images2PDFSettings.Images2PDFSettingsData.Clone(), languages);
            settingsDialog.Translate(translator);
            if (settingsDialog.ShowDialog(this) == DialogResult.OK)
            {
                // The edited object replaces the old tree as a whole, so code that kept a
                // reference to the previous Images2PDFSettingsData still sees the old values.
                images2PDFSettings.Images2PDFSettingsData = settingsDialog.GetSettings();
                SaveSettings();
                SetLanguage();
            }
        }

        private void tsbExport_Click(object sender, EventArgs e)
        {
            // Unlike the settings dialog, export gets the live settings object and the live image
            // list, not copies.
            ExportDialog exportDialog = new ExportDialog(images2PDFSettings.Images2PDFSettingsData);
            exportDialog.images = images;
            exportDialog.Translate(translator);
            exportDialog.ShowDialog(this);
            FinishExport(exportDialog);
        }

        /// <summary>
        /// Puts the PDF of an export under the chosen name, shows the result dialog unless "don't
        /// show" is set, keeping that box's state, and starts the PDF reader when the settings say
        /// so.
        /// </summary>
        public void FinishExport(ExportDialog exportDialog)
        {
            if (!exportDialog.exported)
                return;

            // Copy with overwrite replaces any file already at the chosen name. A failing Copy
            // throws before the Delete, so the temporary file is removed only after a successful
            // copy.
            File.Copy(exportDialog.tempFilename, exportDialog.exportFilename, true);
            File.Delete(exportDialog.tempFilename);

            Miscellaneous miscellaneous = images2PDFSettings.Images2PDFSettingsData.Miscellaneous;
            if (!miscellaneous.Messages.dontShowResultMessage)
            {
                ResultDialog resultDialog = new ResultDialog();
                resultDialog.pdfFileSize = exportDialog.pdfFileSize;
                resultDialog.imagesFileSize = exportDialog.imagesFileSize;
                resultDialog.tsDuration = exportDialog.tsDuration;
                // The check box starts unchecked each time, and whatever the user leaves in it is
                // written back and saved at once.
                resultDialog.dontShowResultMessage = false;
                resultDialog.Translate(translator);
                resultDialog.ShowDialog(this);
                miscellaneous.Messages.dontShowResultMessage = resultDialog.dontShowResultMessage;
                SaveSettings();
            }

            if (miscellaneous.startPDFReaderAfterExport)
            {
                try
                {
                    // On Unix the file is handed to xdg-open with its path in quotes, so spaces in
                    // it survive. Elsewhere the PDF's own path is given to Process.Start.
                    if (Environment.OSVersion.Platform == PlatformID.Unix)
                        Process.Start("xdg-open", "\"" + exportDialog.exportFilename + "\"");
                    else
                        Process.Start(exportDialog.exportFilename);
                }
                catch (Win32Exception ex)
                {
                    // Only Win32Exception is caught here. The message text comes from translation
                    // Message001, filled with the exception's message, type, stack trace and
                    // source.
                    MessageBox.Show(translator.GetFormattedTranslation("Messages", "Message001", ex.Message, ex.GetType().ToString(), ex.StackTrace, ex.Source), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }
    }
}
