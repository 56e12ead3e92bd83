/*
 * Holds two groups of settings, per-image page defaults and miscellaneous options, and moves them
 * to and from a Data store under fixed backslash-separated keys. Each group has a copy constructor
 * and a Clone that produce independent copies. Each readValues loads every key with a fallback
 * default, and each storeValues writes every key back as text. Values round-trip as strings: enums
 * by member name, booleans and integers by ToString, and colours as a signed ARGB integer.
 */
using System;
using System.Drawing;
using taldario.DataStorage;

namespace taldario.Images2PDF
{
    // ImageSettings
    public class ImageSettings
    {
        public CutLines cutLines;
        public bool isChecked = true;
        public PaperOrientation paperOrientation;
        public PaperSize paperSize;
        public bool useBorders;
        public Color backgroundColor = Color.White;
        public int rotation;

        /// <summary>
        /// Borders load and save through their own readValues and storeValues, which this class's
        /// methods call first.
        /// </summary>
        public Borders Borders = new Borders();

        public ImageSettings()
        {

        }

        /// <summary>
        /// Copies every setting field. A new field must be added here and in Clone, or copies will
        /// silently lose it. The copy gets borders of its own.
        /// </summary>
        public ImageSettings(ImageSettings imageSettings)
        {
            this.Borders = new Borders(imageSettings.Borders.left, imageSettings.Borders.top, imageSettings.Borders.right, imageSettings.Borders.bottom);
            this.backgroundColor = imageSettings.backgroundColor;
            this.rotation = imageSettings.rotation;
            this.cutLines = imageSettings.cutLines;
            this.isChecked = imageSettings.isChecked;
            this.paperOrientation = imageSettings.paperOrientation;
            this.paperSize = imageSettings.paperSize;
            this.useBorders = imageSettings.useBorders;
        }

        /// <summary>
        /// Gives the same result as new ImageSettings(this).
        /// </summary>
        public ImageSettings Clone()
        {
            ImageSettings clone = new ImageSettings();

            clone.Borders = new Borders(this.Borders.left, this.Borders.top, this.Borders.right, this.Borders.bottom);
            clone.backgroundColor = this.backgroundColor;
            clone.rotation = this.rotation;
            clone.cutLines = this.cutLines;
            clone.isChecked = this.isChecked;
            clone.paperOrientation = this.paperOrientation;
            clone.paperSize = this.paperSize;
            clone.useBorders = this.useBorders;

            return clone;
        }

        /// <summary>
        /// Each key is parsed inside its own try. A missing, null or malformed value therefore
        /// resets only that field to its default and never stops the load. The Parse methods throw
        /// on null, which is how an absent key reaches the catch.
        /// </summary>
        public void readValues(Data data)
        {
            Borders.readValues(data);

            // Enum values are matched by the member name that storeValues wrote, so renaming a
            // CutLines member makes older stored values fall back to No.
            try { cutLines = (CutLines)Enum.Parse(typeof(CutLines), data.getValue(@"Images2PDFSettings\Images2PDFSettingsData\ImageSettings\cutLines")); }
            catch { cutLines = CutLines.No; }

            try { isChecked = Boolean.Parse(data.getValue(@"Images2PDFSettings\Images2PDFSettingsData\ImageSettings\isChecked")); }
            catch { isChecked = true; }

            try { paperOrientation = (PaperOrientation)Enum.Parse(typeof(PaperOrientation), data.getValue(@"Images2PDFSettings\Images2PDFSettingsData\ImageSettings\paperOrientation")); }
            catch { paperOrientation = PaperOrientation.Portrait; }

            // Any value that Enum.Parse rejects, or an unset key, yields Original.
            try { paperSize = (PaperSize)Enum.Parse(typeof(PaperSize), data.getValue(@"Images2PDFSettings\Images2PDFSettingsData\ImageSettings\paperSize")); }
            catch { paperSize = PaperSize.Original; }

            try { useBorders = Boolean.Parse(data.getValue(@"Images2PDFSettings\Images2PDFSettingsData\ImageSettings\useBorders")); }
            catch { useBorders = false; }

            // The colour is kept as the integer from ToArgb, which is negative for opaque colours
            // because alpha 255 sets the sign bit. Int32.Parse accepts the minus sign by default.
            // Example: opaque white is stored as -1.
            try { backgroundColor = Color.FromArgb(Int32.Parse(data.getValue(@"Images2PDFSettings\Images2PDFSettingsData\ImageSettings\backgroundColor"))); }
            catch { backgroundColor = Color.White; }

            // No range check is applied, so any stored integer is taken as the rotation.
            try { rotation = Int32.Parse(data.getValue(@"Images2PDFSettings\Images2PDFSettingsData\ImageSettings\rotation")); }
            catch { rotation = 0; }
        }

        /// <summary>
        /// Writes every field that readValues reads, under the same keys, so each key written here
        /// needs a matching parse there for a round trip.
        /// </summary>
        public void storeValues(Data data)
        {
            Borders.storeValues(data);

            data.setValue(@"Images2PDFSettings\Images2PDFSettingsData\ImageSettings\cutLines", cutLines.ToString());
            data.setValue(@"Images2PDFSettings\Images2PDFSettingsData\ImageSettings\isChecked", isChecked.ToString());
            data.setValue(@"Images2PDFSettings\Images2PDFSettingsData\ImageSettings\paperOrientation", paperOrientation.ToString());
            data.setValue(@"Images2PDFSettings\Images2PDFSettingsData\ImageSettings\paperSize", paperSize.ToString());
            data.setValue(@"Images2PDFSettings\Images2PDFSettingsData\ImageSettings\useBorders", useBorders.ToString());
            data.setValue(@"Images2PDFSettings\Images2PDFSettingsData\ImageSettings\backgroundColor", backgroundColor.ToArgb().ToString());
            data.setValue(@"Images2PDFSettings\Images2PDFSettingsData\ImageSettings\rotation", rotation.ToString());
        }
    }

    // Miscellaneous
    public class Miscellaneous
    {
        /// <summary>
        /// The defaults for these two fields match the fallbacks in readValues, so a fresh instance
        /// and one loaded from an empty store agree on them.
        /// </summary>
        public bool startPDFReaderAfterExport = true;
        public string language = "English";
        public Messages Messages = new Messages();

        public Miscellaneous()
        {

        }

        /// <summary>
        /// Keeps the new instance's own Messages object and copies only dontShowResultMessage into
        /// it, so the two instances never share a Messages object.
        /// </summary>
        public Miscellaneous(Miscellaneous miscellaneous)
        {
            this.startPDFReaderAfterExport = miscellaneous.startPDFReaderAfterExport;
            this.language = miscellaneous.language;
            this.Messages.dontShowResultMessage = miscellaneous.Messages.dontShowResultMessage;
        }

        public Miscellaneous Clone()
        {
            Miscellaneous clone = new Miscellaneous();

            clone.startPDFReaderAfterExport = this.startPDFReaderAfterExport;
            clone.language = this.language;
            clone.Messages.dontShowResultMessage = this.Messages.dontShowResultMessage;

            return clone;
        }

        public void readValues(Data data)
        {
            try { startPDFReaderAfterExport = Boolean.Parse(data.getValue(@"Images2PDFSettings\Images2PDFSettingsData\Miscellaneous\startPDFReaderAfterExport")); }
            catch { startPDFReaderAfterExport = true; }

            // Only null falls back to English; any other stored string, including an unknown
            // language name, is kept as it is.
            language = data.getValue(@"Images2PDFSettings\Images2PDFSettingsData\Miscellaneous\language") ?? "English";

            try { Messages.dontShowResultMessage = Boolean.Parse(data.getValue(@"Images2PDFSettings\Images2PDFSettingsData\Miscellaneous\Messages\dontShowResultMessage")); }
            catch { Messages.dontShowResultMessage = false; }
        }

        /// <summary>
        /// The language is written as stored, without conversion, so it reads back unchanged.
        /// </summary>
        public void storeValues(Data data)
        {
            data.setValue(@"Images2PDFSettings\Images2PDFSettingsData\Miscellaneous\startPDFReaderAfterExport", startPDFReaderAfterExport.ToString());
            data.setValue(@"Images2PDFSettings\Images2PDFSettingsData\Miscellaneous\language", language);
            data.setValue(@"Images2PDFSettings\Images2PDFSettingsData\Miscellaneous\Messages\dontShowResultMessage", Messages.dontShowResultMessage.ToString());
        }
    }
}
