using System;
using System.Globalization;

namespace taldario.Images2PDF
{
    public class Convert
    {
        /// <summary>
        /// Reads the whole number before the first comma, as the border boxes let digits and a
        /// comma through: "12,5" gives 12. A text with no digits there, or too large a number,
        /// gives 0.
        /// </summary>
        public static int ToInt32(string text)
        {
            int value;
            Int32.TryParse(text.Split(',')[0], NumberStyles.None, CultureInfo.InvariantCulture, out value);
            return value;
        }
    }
}
