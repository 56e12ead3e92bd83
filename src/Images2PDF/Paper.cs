/*
 * Maps a paper size and orientation to page dimensions in whole millimetres. It uses the ISO 216
 * A-series sizes and US Letter rounded to the millimetre. Width and Height mirror each other: a
 * landscape width is the portrait height and the reverse, so the two methods must be edited
 * together to stay consistent. Any size without a case, such as PaperSize.Original, gives 0 from
 * both.
 */
namespace Images2PDF
{
    public static class Paper
    {
        /// <summary>
        /// Returns the short side for Portrait and the long side otherwise, so any orientation
        /// other than Portrait counts as landscape. Example: A4 Portrait gives 210 and A4 Landscape
        /// gives 297.
        /// </summary>
        public static int Width(PaperSize paperSize, PaperOrientation paperOrientation)
        {
            switch (paperSize)
            {
                case PaperSize.A1:
                    if (paperOrientation == PaperOrientation.Portrait)
                        return 594;
                    else
                        return 841;
                case PaperSize.A2:
                    if (paperOrientation == PaperOrientation.Portrait)
                        return 420;
                    else
                        return 594;
                case PaperSize.A3:
                    if (paperOrientation == PaperOrientation.Portrait)
                        return 297;
                    else
                        return 420;
                case PaperSize.A4:
                    if (paperOrientation == PaperOrientation.Portrait)
                        return 210;
                    else
                        return 297;
                case PaperSize.A5:
                    if (paperOrientation == PaperOrientation.Portrait)
                        return 148;
                    else
                        return 210;
                case PaperSize.A6:
                    if (paperOrientation == PaperOrientation.Portrait)
                        return 105;
                    else
                        return 148;
                // Letter is 8.5 by 11 inches, which is 215.9 by 279.4 mm, rounded here to 216 and
                // 279.
                case PaperSize.Letter:
                    if (paperOrientation == PaperOrientation.Portrait)
                        return 216;
                    else
                        return 279;
            }
            // Reached for any size without a case, including Original, so a caller gets 0 rather
            // than an exception.
            return 0;
        }

        /// <summary>
        /// Mirror of Width: returns the long side for Portrait and the short side otherwise, so A4
        /// Portrait gives 297 and A4 Landscape gives 210.
        /// </summary>
        public static int Height(PaperSize paperSize, PaperOrientation paperOrientation)
        {
            switch (paperSize)
            {
                case PaperSize.A1:
                    if (paperOrientation == PaperOrientation.Portrait)
                        return 841;
                    else
                        return 594;
                case PaperSize.A2:
                    if (paperOrientation == PaperOrientation.Portrait)
                        return 594;
                    else
                        return 420;
                case PaperSize.A3:
                    if (paperOrientation == PaperOrientation.Portrait)
                        return 420;
                    else
                        return 297;
                case PaperSize.A4:
                    if (paperOrientation == PaperOrientation.Portrait)
                        return 297;
                    else
                        return 210;
                case PaperSize.A5:
                    if (paperOrientation == PaperOrientation.Portrait)
                        return 210;
                    else
                        return 148;
                case PaperSize.A6:
                    if (paperOrientation == PaperOrientation.Portrait)
                        return 148;
                    else
                        return 105;
                case PaperSize.Letter:
                    if (paperOrientation == PaperOrientation.Portrait)
                        return 279;
                    else
                        return 216;
            }
            // Same fallback as Width, so an unlisted size yields a 0 by 0 page.
            return 0;
        }
    }
}
