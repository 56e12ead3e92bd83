/*
 * Fits a box of given proportions inside a frame minus its borders. The box keeps its aspect
 * ratio, fills the frame along one axis and is centred along the axis that has room to spare.
 */
namespace taldario.Images2PDF
{
    public static class DrawingTools
    {
        public static void AdjustObjectBox(double internalWidth, double internalHeight, double externalWidth, double externalHeight,
            out double newInternalLeft, out double newInternalTop, out double newInternalWidth, out double newInternalHeight, Borders borders)
        {
            // The frame must leave at least this many units beyond the borders on each axis;
            // otherwise all four outputs are 0.
            int minBorder = 10;

            if (externalWidth < (borders.left + borders.right + minBorder) || (externalHeight < borders.top + borders.bottom + minBorder))
            {
                newInternalLeft = 0;
                newInternalTop = 0;
                newInternalWidth = 0;
                newInternalHeight = 0;
                return;
            }

            externalWidth -= borders.left + borders.right;
            externalHeight -= borders.top + borders.bottom;

            // Comparing the two ratios picks the limiting axis. Example: a 400x300 box (ratio
            // 1.33) in a 600x600 frame with 30 on every side leaves 540x540 (ratio 1), so width
            // limits: the result is 540 by 405, left 30, top 30 + (540 - 405) / 2 = 97.5.
            double imageFormatRatio = internalWidth / internalHeight;
            double windowFormatRatio = externalWidth / externalHeight;

            if (imageFormatRatio > windowFormatRatio)
            {
                newInternalWidth = externalWidth;
                newInternalHeight = newInternalWidth / imageFormatRatio;

                newInternalLeft = borders.left;
                newInternalTop = borders.top + ((externalHeight - newInternalHeight) / 2);
            }
            else
            {
                newInternalHeight = externalHeight;
                newInternalWidth = newInternalHeight * imageFormatRatio;

                newInternalTop = borders.top;
                newInternalLeft = borders.left + ((externalWidth - newInternalWidth) / 2);
            }          
        }        
    }
}
