/*
 * Tests that the language named in the settings file is loaded from the Languages folder and
 * translates window texts, shared messages and format strings. Also tests that a missing language
 * falls back to English.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using taldario.DataStorage.Storage;
using Xunit;

namespace taldario.Images2PDF.Tests
{
    public class LanguageTests
    {
        /// <summary>
        /// Saves settings that name the language through XmlStorage, then builds a main window that
        /// reads that file.
        /// </summary>
        private static MainForm NewMainForm(string language)
        {
            string fileName = Path.Combine(Helpers.NewFolder(), "Images2PDF.settings");
            Images2PDFSettings settings = new Images2PDFSettings(new XmlStorage());
            settings.Images2PDFSettingsData.Miscellaneous.language = language;
            settings.SaveData(fileName);
            return new MainForm(fileName);
        }

        [Fact]
        public void TheLanguageInTheSettingsTranslatesTheWindowsAndFormattedTexts()
        {
            string languageFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Languages", "Testish.xml");
            // The file goes into the shared Languages folder, so the finally block deletes it
            // again.
            File.WriteAllText(languageFile, "<language><section name=\"taldario.Images2PDF.MainForm\"><text key=\"tsbExport.Text\">Ausgeben</text></section>"
                + "<section name=\"taldario.Images2PDF.ExportDialog\"><text key=\"btnExport.Text\">Los</text></section>"
                + "<section name=\"taldario.Images2PDF.Pdf.Text\"><text key=\"Write\">Schreibe {0}</text></section>"
                + "<section name=\"taldario.Images2PDF.ResultDialog.Text\"><text key=\"lblPDFFileSizeValue\">{0} Bytes</text></section></language>");
            try
            {
                // The settings name the language in lower case, while the file is Testish.xml.
                MainForm mainForm = NewMainForm("testish");
                ExportDialog exportDialog = new ExportDialog(new Images2PDFSettingsData());
                exportDialog.Translate(mainForm.translator);
                ResultDialog resultDialog = new ResultDialog();
                resultDialog.pdfFileSize = 1234;
                resultDialog.Translate(mainForm.translator);
                resultDialog.Show();

                Assert.Equal(new[] { "English", "Testish" }, mainForm.languages.Select(l => l.ToString()).OrderBy(n => n));
                Assert.Equal("Ausgeben", mainForm.Controls.OfType<ToolStrip>().Single().Items["tsbExport"].Text);
                Assert.Equal("Los", Helpers.Field<Button>(exportDialog, "btnExport").Text);
                // The file has no text for btnCancel, so the English text stays.
                Assert.Equal("Cancel", Helpers.Field<Button>(exportDialog, "btnCancel").Text);
                // Document.Messages.Write holds the translated format string itself, still
                // unformatted.
                Assert.Equal("Schreibe {0}", Document.Messages.Write);
                // The label shows the translated "{0} Bytes" formatted with pdfFileSize.
                Assert.Equal("1234 Bytes", Helpers.Field<Label>(resultDialog, "lblPDFFileSizeValue").Text);
                // A key the file lacks comes back as the key itself.
                Assert.Equal("Message019", mainForm.translator.GetTranslation("Messages", "Message019"));
            }
            finally
            {
                File.Delete(languageFile);
                // Translating a dialog with English again resets shared texts such as
                // Document.Messages for the tests that follow.
                new ExportDialog(new Images2PDFSettingsData()).Translate(Helpers.English());
            }
        }

        [Fact]
        public void AMissingLanguageFileGivesEnglish()
        {
            MainForm mainForm = NewMainForm("Klingon");

            // No Klingon.xml exists, so English texts are used, and "Result" is the English title
            // of ResultDialog.
            Assert.Equal("Result", mainForm.translator.GetTranslation("taldario.Images2PDF.ResultDialog", "$this.Text"));
        }
    }
}
