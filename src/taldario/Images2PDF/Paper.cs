/*
 * Gives each supported paper size's sheet dimensions in millimetres, with Letter rounded to whole
 * millimetres. Width and Height hold mirrored tables. Landscape swaps the two values, so Width(A4,
 * Landscape) is 297, which equals Height(A4, Portrait). Any orientation other than Portrait is
 * treated as landscape.
 */
namespace taldario.Images2PDF
{
    public static class Paper
    {
        #region methods
        /// <summary>
        /// Returns the horizontal edge for the given orientation, for example 210 for A4 Portrait
        /// and 297 for A4 Landscape.
        /// </summary>
        public static int Width(PaperSize paperSize, PaperOrientation paperOrientation)
        {
            if (paperSize == PaperSize.A1)
                if (paperOrientation == PaperOrientation.Portrait)
                    return 594;
                else
                    return 841;
            if (paperSize == PaperSize.A2)
                if (paperOrientation == PaperOrientation.Portrait)
                    return 420;
                else
                    return 594;
            if (paperSize == PaperSize.A3)
                if (paperOrientation == PaperOrientation.Portrait)
                    return 297;
                else
                    return 420;
            else if (paperSize == PaperSize.A4)
                if (paperOrientation == PaperOrientation.Portrait)
                    return 210;
                else
                    return 297;
            else if (paperSize == PaperSize.A5)
                if (paperOrientation == PaperOrientation.Portrait)
                    return 148;
                else
                    return 210;
            else if (paperSize == PaperSize.A6)
                if (paperOrientation == PaperOrientation.Portrait)
                    return 105;
                else
                    return 148;
            else if (paperSize == PaperSize.Letter)
                if (paperOrientation == PaperOrientation.Portrait)
                    return 216;
                else
                    return 279;
            // Sizes not listed above fall through to 0, so callers get a zero width rather than an
            // error.
            return 0;
        }

        /// <summary>
        /// Mirrors Width; for each size, Height(size, Portrait) equals Width(size, Landscape), for
        /// example 841 for A1.
        /// </summary>
        public static int Height(PaperSize paperSize, PaperOrientation paperOrientation)
        {
            if (paperSize == PaperSize.A1)
                if (paperOrientation == PaperOrientation.Portrait)
                    return 841;
                else
                    return 594;
            if (paperSize == PaperSize.A2)
                if (paperOrientation == PaperOrientation.Portrait)
                    return 594;
                else
                    return 420;
            if (paperSize == PaperSize.A3)
                if (paperOrientation == PaperOrientation.Portrait)
                    return 420;
                else
                    return 297;
            if (paperSize == PaperSize.A4)
                if (paperOrientation == PaperOrientation.Portrait)
                    return 297;
                else
                    return 210;
            else if (paperSize == PaperSize.A5)
                if (paperOrientation == PaperOrientation.Portrait)
                    return 210;
                else
                    return 148;
            else if (paperSize == PaperSize.A6)
                if (paperOrientation == PaperOrientation.Portrait)
                    return 148;
                else
                    return 105;
            else if (paperSize == PaperSize.Letter)
                if (paperOrientation == PaperOrientation.Portrait)
                    return 279;
                else
                    return 216;
            // Unlisted sizes give 0 here as well, so an unknown paper yields a 0 by 0 sheet.
            return 0;
        }
        #endregion
    }

}
