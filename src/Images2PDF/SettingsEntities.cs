using System;
using taldario.DataStorage;

namespace Images2PDF
{
    // ImageSettings
    public class ImageSettings
    {
        public CutLines cutLines;
        public bool isChecked = true;
        public PaperOrientation paperOrientation;
        public PaperSize paperSize;
        public bool useBorders;

        public Borders borders = new Borders();

        public ImageSettings()
        {

        }

        /// <summary>
        /// Copies every setting field. A new field must be added here and in Clone, or copies will
        /// silently lose it.
        /// </summary>
        public ImageSettings(ImageSettings imageSettings)
        {
            this.borders = imageSettings.borders;
            this.cutLines = imageSettings.cutLines;
            this.isChecked = imageSettings.isChecked;
            this.paperOrientation = imageSettings.paperOrientation;
            this.paperSize = imageSettings.paperSize;
            this.useBorders = imageSettings.useBorders;
        }

        public ImageSettings Clone()
        {
            ImageSettings clone = new ImageSettings();

            // If Borders is a reference type, the clone shares the same Borders object with the
            // source.
            clone.borders = this.borders;
            clone.cutLines = this.cutLines;
            clone.isChecked = this.isChecked;
            clone.paperOrientation = this.paperOrientation;
            clone.paperSize = this.paperSize;
            clone.useBorders = this.useBorders;

            return clone;
        }

        /// <summary>
        /// Each value is read on its own. A missing or unparsable entry falls back only that field
        /// to its default, so a damaged file never stops loading.
        /// </summary>
        public void readValues(Data data)
        {
            borders.readValues(data);

            // Enum.Parse matches the member names written by ToString in storeValues. Renaming an
            // enum member makes old saved values fall back to the default.
            try { cutLines = (CutLines)Enum.Parse(typeof(CutLines), data.getValue(@"Images2PDFSettings\Images2PDFSettingsData\ImageSettings\cutLines")); }
            catch { cutLines = CutLines.No; }

            // This fallback matches the field initializer, so a fresh object and a failed read
            // agree.
            try { isChecked = Boolean.Parse(data.getValue(@"Images2PDFSettings\Images2PDFSettingsData\ImageSettings\isChecked")); }
            catch { isChecked = true; }

            try { paperOrientation = (PaperOrientation)Enum.Parse(typeof(PaperOrientation), data.getValue(@"Images2PDFSettings\Images2PDFSettingsData\ImageSettings\paperOrientation")); }
            catch { paperOrientation = PaperOrientation.Portrait; }

            try { paperSize = (PaperSize)Enum.Parse(typeof(PaperSize), data.getValue(@"Images2PDFSettings\Images2PDFSettingsData\ImageSettings\paperSize")); }
            catch { paperSize = PaperSize.Original; }

            try { useBorders = Boolean.Parse(data.getValue(@"Images2PDFSettings\Images2PDFSettingsData\ImageSettings\useBorders")); }
            catch { useBorders = false; }
        }

        /// <summary>
        /// The keys must match readValues exactly, or saved values are never read back.
        /// </summary>
        public void storeValues(Data data)
        {
            borders.storeValues(data);

            data.setValue(@"Images2PDFSettings\Images2PDFSettingsData\ImageSettings\cutLines", cutLines.ToString());
            data.setValue(@"Images2PDFSettings\Images2PDFSettingsData\ImageSettings\isChecked", isChecked.ToString());
            data.setValue(@"Images2PDFSettings\Images2PDFSettingsData\ImageSettings\paperOrientation", paperOrientation.ToString());
            data.setValue(@"Images2PDFSettings\Images2PDFSettingsData\ImageSettings\paperSize", paperSize.ToString());
            data.setValue(@"Images2PDFSettings\Images2PDFSettingsData\ImageSettings\useBorders", useBorders.ToString());
        }
    }

    // Miscellaneous
    public class Miscellaneous
    {
        public bool startPDFReaderAfterExport = true;

        public Miscellaneous()
        {

        }

        public Miscellaneous(Miscellaneous miscellaneous)
        {
            this.startPDFReaderAfterExport = miscellaneous.startPDFReaderAfterExport;
        }

        public Miscellaneous Clone()
        {
            Miscellaneous clone = new Miscellaneous();

            clone.startPDFReaderAfterExport = this.startPDFReaderAfterExport;

            return clone;
        }

        /// <summary>
        /// A missing or invalid entry means the PDF reader is started, the same as the field
        /// default.
        /// </summary>
        public void readValues(Data data)
        {
            try { startPDFReaderAfterExport = Boolean.Parse(data.getValue(@"Images2PDFSettings\Images2PDFSettingsData\Miscellaneous\startPDFReaderAfterExport")); }
            catch { startPDFReaderAfterExport = true; }
        }

        public void storeValues(Data data)
        {
            data.setValue(@"Images2PDFSettings\Images2PDFSettingsData\Miscellaneous\startPDFReaderAfterExport", startPDFReaderAfterExport.ToString());
        }
    }
}
