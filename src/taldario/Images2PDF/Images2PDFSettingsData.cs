/*
 * Models the program's settings as a tree of plain classes, each with a default constructor, a
 * copying constructor, readValues and storeValues. Reading and storing start at
 * Images2PDFSettingsData and pass the same Data object down to every child. Leaf classes such as
 * PDFSettings and ImportCommon read or write their own fields under backslash-separated keys
 * beginning Images2PDFSettings\Images2PDFSettingsData. Images2PDFSettings is the entry point: it
 * obtains a Data from its IStorage to load, or fills a fresh Data and hands it to the IStorage to
 * save.
 */
using System;
using taldario.DataStorage;
using taldario.DataStorage.Storage;

namespace taldario.Images2PDF
{
    /// <summary>
    /// All settings of the program. Copies made by the copy constructor or Clone share no object
    /// with the source.
    /// </summary>
    public class Images2PDFSettingsData
    {
        public ImportSettings ImportSettings = new ImportSettings();
        public ExportSettings ExportSettings = new ExportSettings();
        public Miscellaneous Miscellaneous = new Miscellaneous();

        public Images2PDFSettingsData()
        {

        }

        public Images2PDFSettingsData(Images2PDFSettingsData images2PDFSettingsData)
        {
            // The deep copy depends on each child's copying constructor. A reference-type field
            // added to any class in the tree must be copied there as well, or source and copy
            // would share it.
            this.ImportSettings = new ImportSettings(images2PDFSettingsData.ImportSettings);
            this.ExportSettings = new ExportSettings(images2PDFSettingsData.ExportSettings);
            this.Miscellaneous = new Miscellaneous(images2PDFSettingsData.Miscellaneous);
        }

        public Images2PDFSettingsData Clone()
        {
            return new Images2PDFSettingsData(this);
        }

        public void readValues(Data data)
        {
            ImportSettings.readValues(data);
            ExportSettings.readValues(data);
            Miscellaneous.readValues(data);
        }

        public void storeValues(Data data)
        {
            ImportSettings.storeValues(data);
            ExportSettings.storeValues(data);
            Miscellaneous.storeValues(data);
        }
    }

    // ImportSettings
    public class ImportSettings
    {
        public ImageSettings ImageSettings = new ImageSettings();
        public ImportCommon ImportCommon = new ImportCommon();

        public ImportSettings()
        {

        }

        public ImportSettings(ImportSettings importSettings)
        {
            this.ImageSettings = new ImageSettings(importSettings.ImageSettings);
            this.ImportCommon = new ImportCommon(importSettings.ImportCommon);
        }

        public void readValues(Data data)
        {
            ImageSettings.readValues(data);
            ImportCommon.readValues(data);
        }

        public void storeValues(Data data)
        {
            ImageSettings.storeValues(data);
            ImportCommon.storeValues(data);
        }
    }

    // ImportCommon
    public class ImportCommon
    {
        public bool importImagesOnlyOnce;

        public ImportCommon()
        {

        }

        public ImportCommon(ImportCommon importCommon)
        {
            this.importImagesOnlyOnce = importCommon.importImagesOnlyOnce;
        }

        public void readValues(Data data)
        {
            // Boolean.Parse accepts "True" or "False" in any letter case. A null or any other
            // entry throws and is caught, turning the option off.
            try { importImagesOnlyOnce = Boolean.Parse(data.getValue(@"Images2PDFSettings\Images2PDFSettingsData\ImportCommon\importImagesOnlyOnce")); }
            catch { importImagesOnlyOnce = false; }
        }

        public void storeValues(Data data)
        {
            // bool.ToString writes "True" or "False", which Boolean.Parse in readValues reads
            // back.
            data.setValue(@"Images2PDFSettings\Images2PDFSettingsData\ImportCommon\importImagesOnlyOnce", importImagesOnlyOnce.ToString());
        }
    }

    // ExportSettings
    public class ExportSettings
    {
        public PDFSettings PDFSettings = new PDFSettings();

        public ExportSettings()
        {

        }

        public ExportSettings(ExportSettings exportSettings)
        {
            this.PDFSettings = new PDFSettings(exportSettings.PDFSettings);
        }

        public void readValues(Data data)
        {
            PDFSettings.readValues(data);
        }

        public void storeValues(Data data)
        {
            PDFSettings.storeValues(data);
        }
    }

    // PDFSettings
    public class PDFSettings
    {
        public string author = "";
        public string keywords = "";
        public string subject = "";
        public string title = "";
        /// <summary>
        /// These initial values are the ones readValues falls back to (JPEG left as is, quality 75,
        /// 50 percent). The two enum fields start at their zero members SinglePage and UseNone, so
        /// a fresh object and one whose every entry failed to parse agree.
        /// </summary>
        public bool jpegLeaveAsOriginal = true;
        public int jpegQualityFactor = 75;
        public bool reduceImageSize;
        public int reduceImageSizePercentage = 50;
        public PageLayout pageLayout;
        public PageMode pageMode;

        public PDFSettings()
        {

        }

        public PDFSettings(PDFSettings pdfSettings)
        {
            this.author = pdfSettings.author;
            this.keywords = pdfSettings.keywords;
            this.subject = pdfSettings.subject;
            this.title = pdfSettings.title;
            this.jpegLeaveAsOriginal = pdfSettings.jpegLeaveAsOriginal;
            this.jpegQualityFactor = pdfSettings.jpegQualityFactor;
            this.reduceImageSize = pdfSettings.reduceImageSize;
            this.reduceImageSizePercentage = pdfSettings.reduceImageSizePercentage;
            this.pageLayout = pdfSettings.pageLayout;
            this.pageMode = pdfSettings.pageMode;
        }

        /// <summary>
        /// A missing or unparsable entry falls back only that field to its default. The sliders
        /// take 1 to 100, so a number outside that counts as unparsable.
        /// </summary>
        public void readValues(Data data)
        {
            // The four text fields take whatever text is stored, with null becoming an empty
            // string; they have no parse step that could fail.
            author = data.getValue(@"Images2PDFSettings\Images2PDFSettingsData\PDFSettings\author") ?? "";
            keywords = data.getValue(@"Images2PDFSettings\Images2PDFSettingsData\PDFSettings\keywords") ?? "";
            subject = data.getValue(@"Images2PDFSettings\Images2PDFSettingsData\PDFSettings\subject") ?? "";
            title = data.getValue(@"Images2PDFSettings\Images2PDFSettingsData\PDFSettings\title") ?? "";

            try { jpegLeaveAsOriginal = Boolean.Parse(data.getValue(@"Images2PDFSettings\Images2PDFSettingsData\PDFSettings\jpegLeaveAsOriginal")); }
            catch { jpegLeaveAsOriginal = true; }

            // Each try covers one field, so one bad entry resets only that field. A stored
            // jpegQualityFactor of "0" or "150" throws FormatException in ParsePercentage and
            // becomes 75, while reduceImageSizePercentage still reads normally.
            try { jpegQualityFactor = ParsePercentage(data.getValue(@"Images2PDFSettings\Images2PDFSettingsData\PDFSettings\jpegQualityFactor")); }
            catch { jpegQualityFactor = 75; }

            try { reduceImageSize = Boolean.Parse(data.getValue(@"Images2PDFSettings\Images2PDFSettingsData\PDFSettings\reduceImageSize")); }
            catch { reduceImageSize = false; }

            try { reduceImageSizePercentage = ParsePercentage(data.getValue(@"Images2PDFSettings\Images2PDFSettingsData\PDFSettings\reduceImageSizePercentage")); }
            catch { reduceImageSizePercentage = 50; }

            // Enum.Parse matches the exact member name, case-sensitive, as storeValues writes it
            // with ToString. A null entry throws ArgumentNullException and lands in the catch.
            try { pageLayout = (PageLayout)Enum.Parse(typeof(PageLayout), data.getValue(@"Images2PDFSettings\Images2PDFSettingsData\PDFSettings\pageLayout")); }
            catch { pageLayout = PageLayout.SinglePage; }

            try { pageMode = (PageMode)Enum.Parse(typeof(PageMode), data.getValue(@"Images2PDFSettings\Images2PDFSettingsData\PDFSettings\pageMode")); }
            catch { pageMode = PageMode.UseNone; }
        }

        public void storeValues(Data data)
        {
            data.setValue(@"Images2PDFSettings\Images2PDFSettingsData\PDFSettings\author", author);
            data.setValue(@"Images2PDFSettings\Images2PDFSettingsData\PDFSettings\keywords", keywords);
            data.setValue(@"Images2PDFSettings\Images2PDFSettingsData\PDFSettings\subject", subject);
            data.setValue(@"Images2PDFSettings\Images2PDFSettingsData\PDFSettings\title", title);
            data.setValue(@"Images2PDFSettings\Images2PDFSettingsData\PDFSettings\jpegLeaveAsOriginal", jpegLeaveAsOriginal.ToString());
            // The percentages are written as they are held, with no range check. A value outside 1
            // to 100 that is set in memory is saved, but the next readValues replaces it with its
            // default.
            data.setValue(@"Images2PDFSettings\Images2PDFSettingsData\PDFSettings\jpegQualityFactor", jpegQualityFactor.ToString());
            data.setValue(@"Images2PDFSettings\Images2PDFSettingsData\PDFSettings\reduceImageSize", reduceImageSize.ToString());
            data.setValue(@"Images2PDFSettings\Images2PDFSettingsData\PDFSettings\reduceImageSizePercentage", reduceImageSizePercentage.ToString());
            data.setValue(@"Images2PDFSettings\Images2PDFSettingsData\PDFSettings\pageLayout", pageLayout.ToString());
            data.setValue(@"Images2PDFSettings\Images2PDFSettingsData\PDFSettings\pageMode", pageMode.ToString());
        }

        /// <summary>
        /// Int32.Parse uses the current culture, matching int.ToString in storeValues. "75" gives
        /// 75, while "101" parses but fails the range test and throws, and the caller's catch turns
        /// that into the default.
        /// </summary>
        private static int ParsePercentage(string value)
        {
            int percentage = Int32.Parse(value);
            if (percentage < 1 || percentage > 100)
                throw new FormatException();
            return percentage;
        }
    }

    // Messages
    public class Messages
    {
        /// <summary>
        /// MainForm.FinishExport sets this from the result dialog's check box and skips that dialog
        /// while it is true.
        /// </summary>
        public bool dontShowResultMessage;
    }

    /// <summary>
    /// Loads and saves an Images2PDFSettingsData through the given storage.
    /// </summary>
    public class Images2PDFSettings
    {
        /// <summary>
        /// The constructor sets this once, and LoadData and SaveData both go through it, so the
        /// storage decides the file format.
        /// </summary>
        private IStorage storage;

        public Images2PDFSettingsData Images2PDFSettingsData = new Images2PDFSettingsData();

        public Images2PDFSettings(IStorage storage)
        {
            this.storage = storage;
        }

        /// <summary>
        /// False when the file can't be read; the settings then keep their defaults.
        /// </summary>
        public bool LoadData(string fileName)
        {
            Data data;
            try
            {
                // Every exception type from storage.Load is caught and reported only as the false
                // result.
                data = storage.Load(fileName);
            }
            catch (Exception)
            {
                return false;
            }
            // Only the Load call is inside the try, so an exception from readValues reaches the
            // caller instead of giving false.
            Images2PDFSettingsData.readValues(data);
            return true;
        }

        public void SaveData(string fileName)
        {
            // A new Data is filled each time, so the saved file holds just the keys storeValues
            // writes and nothing left over from an earlier load. Exceptions from Save are not
            // caught here.
            Data data = new Data();
            Images2PDFSettingsData.storeValues(data);
            storage.Save(data, fileName);
        }
    }
}
