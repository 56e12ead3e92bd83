/*
 * Tests for the settings dialog, its child controls and the XML-backed settings store. Values are
 * set on the dialog's inner controls, collected with GetSettings, saved to a new file and read
 * back. Saved files are also edited to damage single entries, and the Default button and the
 * border preview are checked. The controls are fetched through Helpers.Field by their field names,
 * so renaming a field in a control breaks these tests.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using taldario.DataStorage.Storage;
using taldario.DynamicTranslator;
using Xunit;

namespace taldario.Images2PDF.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// Builds a dialog on the given data with an empty language list, translates it through
        /// Helpers.English and shows it before any test touches its controls.
        /// </summary>
        private static SettingsDialog NewSettingsDialog(Images2PDFSettingsData images2PDFSettingsData)
        {
            SettingsDialog settingsDialog = new SettingsDialog(images2PDFSettingsData, new List<Language>());
            settingsDialog.Translate(Helpers.English());
            settingsDialog.Show();
            return settingsDialog;
        }

        [Fact]
        public void SettingsChangedInTheDialogAreSavedAndReadBackWhileTheOriginalStays()
        {
            Images2PDFSettingsData original = new Images2PDFSettingsData();
            // The dialog gets a clone, so the final assertions can check that edits in the dialog
            // never reach the original object.
            SettingsDialog settingsDialog = NewSettingsDialog(original.Clone());
            ImportSettingsControl import = Helpers.Field<ImportSettingsControl>(settingsDialog, "importSettingsControl");
            // The assertions below pin this index to PaperSize.A5.
            Helpers.Field<ComboBox>(import, "cbPaperSize").SelectedIndex = 5;
            BorderControl borderControl = Helpers.Field<BorderControl>(import, "borderControl");
            Helpers.Field<CheckBox>(borderControl, "chkUseBorders").Checked = true;
            Helpers.Field<TextBox>(borderControl, "txtBorderLeft").Text = "10";
            Helpers.Field<TextBox>(borderControl, "txtBorderTop").Text = "20";
            Helpers.Field<TextBox>(borderControl, "txtBorderRight").Text = "30";
            Helpers.Field<TextBox>(borderControl, "txtBorderBottom").Text = "40";
            Helpers.Field<RadioButton>(import, "rbOrientationLandscape").Checked = true;
            Helpers.Field<RadioButton>(import, "rbCutLinesShort").Checked = true;
            Helpers.Field<CheckBox>(import, "chkImportImagesOnlyOnce").Checked = true;
            ExportSettingsControl export = Helpers.Field<ExportSettingsControl>(settingsDialog, "exportSettingsControl");
            Helpers.Field<TextBox>(export, "txtAuthor").Text = "Me";
            Helpers.Field<TrackBar>(export, "trbJPEGQualityFactor").Value = 50;
            // Index 2 is asserted below to read back as PageLayout.TwoColumnLeft.
            Helpers.Field<ComboBox>(export, "cbPageLayout").SelectedIndex = 2;
            MiscellaneousSettingsControl miscellaneous = Helpers.Field<MiscellaneousSettingsControl>(settingsDialog, "miscellaneousSettingsControl");
            Helpers.Field<CheckBox>(miscellaneous, "chkDontShowResultMessage").Checked = true;
            // Each run writes to a fresh folder from Helpers.NewFolder, so no earlier settings
            // file can be read by mistake.
            string fileName = Path.Combine(Helpers.NewFolder(), "a.settings");
            Images2PDFSettings saved = new Images2PDFSettings(new XmlStorage());
            saved.Images2PDFSettingsData = settingsDialog.GetSettings();
            saved.SaveData(fileName);

            // A second, separate settings object reads the file, so the values can only come from
            // what was saved.
            Images2PDFSettings loaded = new Images2PDFSettings(new XmlStorage());
            Assert.True(loaded.LoadData(fileName));

            Images2PDFSettingsData data = loaded.Images2PDFSettingsData;
            ImageSettings imageSettings = data.ImportSettings.ImageSettings;
            Assert.Equal(PaperSize.A5, imageSettings.paperSize);
            Assert.Equal(PaperOrientation.Landscape, imageSettings.paperOrientation);
            Assert.Equal(CutLines.Short, imageSettings.cutLines);
            Assert.True(data.ImportSettings.ImportCommon.importImagesOnlyOnce);
            Assert.True(imageSettings.useBorders);
            // The four border text boxes map to left, top, right and bottom in that order: 10, 20,
            // 30 and 40.
            Assert.Equal(new double[] { 10, 20, 30, 40 }, new[] { imageSettings.Borders.left, imageSettings.Borders.top, imageSettings.Borders.right, imageSettings.Borders.bottom });
            Assert.Equal("Me", data.ExportSettings.PDFSettings.author);
            Assert.Equal(50, data.ExportSettings.PDFSettings.jpegQualityFactor);
            Assert.Equal(PageLayout.TwoColumnLeft, data.ExportSettings.PDFSettings.pageLayout);
            Assert.True(data.Miscellaneous.Messages.dontShowResultMessage);
            // The original still holds the defaults, Original paper size and a left border of 0.
            Assert.Equal(PaperSize.Original, original.ImportSettings.ImageSettings.paperSize);
            Assert.Equal(0, original.ImportSettings.ImageSettings.Borders.left);
        }

        [Fact]
        public void ADamagedEntryFallsBackToItsDefaultAloneAndAMissingFileToAllDefaults()
        {
            string fileName = Path.Combine(Helpers.NewFolder(), "a.settings");
            Images2PDFSettings saved = new Images2PDFSettings(new XmlStorage());
            saved.Images2PDFSettingsData.ImportSettings.ImageSettings.paperSize = PaperSize.A5;
            saved.Images2PDFSettingsData.ImportSettings.ImageSettings.backgroundColor = Color.Red;
            saved.Images2PDFSettingsData.ExportSettings.PDFSettings.jpegQualityFactor = 50;
            saved.Images2PDFSettingsData.Miscellaneous.language = "Deutsch";
            saved.SaveData(fileName);
            // The saved XML is edited so that two entries hold bad values: the paper size becomes
            // A9 and the JPEG quality 500.
            File.WriteAllText(fileName, File.ReadAllText(fileName).Replace(">A5<", ">A9<").Replace(">50<", ">500<"));

            Images2PDFSettings loaded = new Images2PDFSettings(new XmlStorage());
            // LoadData still reports success for a file with damaged entries.
            Assert.True(loaded.LoadData(fileName));
            Images2PDFSettings missing = new Images2PDFSettings(new XmlStorage());
            // A file that does not exist makes LoadData return false and leaves every value at its
            // default.
            Assert.False(missing.LoadData(fileName + ".missing"));

            Images2PDFSettingsData data = loaded.Images2PDFSettingsData;
            // Each damaged entry falls back to its own default, Original and 75. The red
            // background and the Deutsch language saved next to them are kept.
            Assert.Equal(PaperSize.Original, data.ImportSettings.ImageSettings.paperSize);
            Assert.Equal(75, data.ExportSettings.PDFSettings.jpegQualityFactor);
            // Colors are compared through ToArgb, so only the channel values count and not how the
            // Color was created.
            Assert.Equal(Color.Red.ToArgb(), data.ImportSettings.ImageSettings.backgroundColor.ToArgb());
            Assert.Equal("Deutsch", data.Miscellaneous.language);
            Assert.Equal("English", missing.Images2PDFSettingsData.Miscellaneous.language);
        }

        [Fact]
        public void DefaultPutsTheDefaultsBackIntoTheDialog()
        {
            Images2PDFSettingsData images2PDFSettingsData = new Images2PDFSettingsData();
            images2PDFSettingsData.ImportSettings.ImageSettings.paperSize = PaperSize.A5;
            images2PDFSettingsData.ExportSettings.PDFSettings.jpegQualityFactor = 50;
            SettingsDialog settingsDialog = NewSettingsDialog(images2PDFSettingsData);

            // The button's click handler is called by name through Helpers.Call, without any real
            // click.
            Helpers.Call(settingsDialog, "btnDefault_Click");

            // Both values set before the dialog opened, A5 and 50, are back at their defaults,
            // Original and 75.
            Images2PDFSettingsData data = settingsDialog.GetSettings();
            Assert.Equal(PaperSize.Original, data.ImportSettings.ImageSettings.paperSize);
            Assert.Equal(75, data.ExportSettings.PDFSettings.jpegQualityFactor);
        }

        [Fact]
        public void BordersTooWideForThePaperAreCutBack()
        {
            Images2PDFSettingsData images2PDFSettingsData = new Images2PDFSettingsData();
            ImageSettings imageSettings = images2PDFSettingsData.ImportSettings.ImageSettings;
            imageSettings.paperSize = PaperSize.A4;
            imageSettings.useBorders = true;
            // On A4, a left border of 120 and a right border of 100 are too wide and are expected
            // to be cut back.
            imageSettings.Borders = new Borders(120, 10, 100, 10);
            BorderControl borderControl = new BorderControl();

            // SetSettingsData changes the data object it was handed: 120 and 100 become 110 and 90
            // in imageSettings itself.
            borderControl.SetSettingsData(images2PDFSettingsData);
            Assert.Equal(new double[] { 110, 90 }, new[] { imageSettings.Borders.left, imageSettings.Borders.right });

            TextBox txtBorderRight = Helpers.Field<TextBox>(borderControl, "txtBorderRight");
            // A typed 250 is rewritten in the text box to 99, and the same 99 is stored as the
            // right border.
            txtBorderRight.Text = "250";
            Assert.Equal("99", txtBorderRight.Text);
            Assert.Equal(99, imageSettings.Borders.right);
        }

        [Fact]
        public void ThePreviewShowsTheSampleTurnedTheSameWayAtEveryPaint()
        {
            Images2PDFSettingsData images2PDFSettingsData = new Images2PDFSettingsData();
            images2PDFSettingsData.ImportSettings.ImageSettings.paperSize = PaperSize.A4;
            // A rotation of 90 on A4 with a black background is the case the preview must draw the
            // same way each time.
            images2PDFSettingsData.ImportSettings.ImageSettings.rotation = 90;
            BorderControl borderControl = new BorderControl();
            borderControl.SetSettingsData(images2PDFSettingsData);
            borderControl.SetBackgroundColor(Color.Black);
            PictureBox previewPicture = Helpers.Field<PictureBox>(borderControl, "previewPicture");
            Bitmap first = new Bitmap(previewPicture.Width, previewPicture.Height);
            Bitmap second = new Bitmap(previewPicture.Width, previewPicture.Height);

            // The picture box is drawn twice in a row, so any state a paint changes would show up
            // as a difference between the two bitmaps.
            previewPicture.DrawToBitmap(first, new Rectangle(Point.Empty, first.Size));
            previewPicture.DrawToBitmap(second, new Rectangle(Point.Empty, second.Size));

            int middle = first.Width / 2;
            // The centre pixel must be white, so on the black background the sample is drawn
            // across the middle.
            Assert.Equal(Color.White.ToArgb(), first.GetPixel(middle, first.Height / 2).ToArgb());
            // Every pixel in the middle column must match between the two paints.
            for (int y = 0; y < first.Height; y++)
                Assert.Equal(first.GetPixel(middle, y), second.GetPixel(middle, y));
        }

        [Fact]
        public void ConvertReadsTheNumberBeforeTheComma()
        {
            // Only the digits before the comma count: "12,5" gives 12. When nothing comes before
            // the comma, as in ",5", the result is 0.
            Assert.Equal(12, Convert.ToInt32("12,5"));
            Assert.Equal(0, Convert.ToInt32(",5"));
        }
    }
}
