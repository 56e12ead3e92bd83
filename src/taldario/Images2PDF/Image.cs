/*
 * Holds one entry of the image list: its source file and frame, pixel size and the page settings
 * applied to it. A new entry starts checked, with one frame, 30-unit borders and a white
 * background.
 */
using System.Drawing;

namespace taldario.Images2PDF
{
    public class Image
    {
        public string fileName = "";
        public long fileSize;
        public int frameIndex;
        public int framesCount = 1;
        public int width;
        public int height;
        public PaperSize paperSize;
        public PaperOrientation paperOrientation;
        public CutLines cutLines;
        public bool isChecked = true;
        public bool useBorders;
        public Borders borders = new Borders(30, 30, 30, 30);
        public Color backgroundColor = Color.White;
        public int rotation;
    }
}
