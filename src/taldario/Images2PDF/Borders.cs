/*
 * Holds four margin values and moves them to and from a Data store under the ImageSettings\Borders
 * key path. storeValues writes each as invariant-culture text and readValues parses it back the
 * same way, so a value survives the round trip whatever the machine's decimal separator. The
 * four-number constructor lets a Borders be built directly, as the list loader and the image
 * import do.
 */
using System;
using System.Globalization;
using taldario.DataStorage;

namespace taldario.Images2PDF
{
    /// <summary>
    /// The four page borders, in millimetres.
    /// </summary>
    public class Borders
    {
        public double left;
        public double top;
        public double right;
        public double bottom;

        public Borders()
        {

        }

        public Borders(double left, double top, double right, double bottom)
        {
            this.left = left;
            this.top = top;
            this.right = right;
            this.bottom = bottom;
        }

        /// <summary>
        /// A missing or unparsable border falls back to 0 alone.
        /// </summary>
        public void readValues(Data data)
        {
            left = ReadValue(data, "left");
            top = ReadValue(data, "top");
            right = ReadValue(data, "right");
            bottom = ReadValue(data, "bottom");
        }

        public void storeValues(Data data)
        {
            data.setValue(@"Images2PDFSettings\Images2PDFSettingsData\ImageSettings\Borders\left", left.ToString(CultureInfo.InvariantCulture));
            data.setValue(@"Images2PDFSettings\Images2PDFSettingsData\ImageSettings\Borders\top", top.ToString(CultureInfo.InvariantCulture));
            data.setValue(@"Images2PDFSettings\Images2PDFSettingsData\ImageSettings\Borders\right", right.ToString(CultureInfo.InvariantCulture));
            data.setValue(@"Images2PDFSettings\Images2PDFSettingsData\ImageSettings\Borders\bottom", bottom.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Double.Parse throws on a null entry as well as on bad text, and the bare catch turns
        /// either into 0: a stored "abc" for right gives right = 0 while the other three still
        /// parse.
        /// </summary>
        private static double ReadValue(Data data, string name)
        {
            try { return Double.Parse(data.getValue(@"Images2PDFSettings\Images2PDFSettingsData\ImageSettings\Borders\" + name), CultureInfo.InvariantCulture); }
            catch { return 0; }
        }
    }
}
