using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.Text;

namespace taldario.Images2PDF
{
    public static class Tools
    {
        /// <summary>
        /// Writes the number with at most the given count of decimals and a point as separator,
        /// whatever the machine's culture: 595.2755 with precision 3 gives "595.276".
        /// </summary>
        public static string FormatNumber(double value, int precision)
        {
            string format = precision > 0 ? "0." + new string('#', precision) : "0";
            return value.ToString(format, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 25.4 mm are one inch, which is 72 points.
        /// </summary>
        public static double MillimetersToPoints(double millimeters)
        {
            return millimeters / 25.4 * 72;
        }

        /// <summary>
        /// True for a pixel format with alpha, and for an indexed image whose palette holds a
        /// colour that is not opaque.
        /// </summary>
        public static bool ImageHasTransparencyPlane(System.Drawing.Image image)
        {
            if (System.Drawing.Image.IsAlphaPixelFormat(image.PixelFormat))
                return true;
            if ((image.PixelFormat & PixelFormat.Indexed) != 0)
                foreach (Color color in image.Palette.Entries)
                    if (color.A < 255)
                        return true;
            return false;
        }

        /// <summary>
        /// Gives a new RGB picture of the image's active frame drawn onto the given colour.
        /// </summary>
        public static System.Drawing.Image AddBackGroundPlane(System.Drawing.Image image, Color backgroundColor)
        {
            Bitmap bitmap = new Bitmap(image.Width, image.Height, PixelFormat.Format24bppRgb);
            bitmap.SetResolution(image.HorizontalResolution, image.VerticalResolution);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(backgroundColor);
                graphics.DrawImage(image, 0, 0, image.Width, image.Height);
            }
            return bitmap;
        }

        public static ImageCodecInfo GetEncoderInfo(string mimeType)
        {
            foreach (ImageCodecInfo codec in ImageCodecInfo.GetImageEncoders())
                if (codec.MimeType == mimeType)
                    return codec;
            return null;
        }

        /// <summary>
        /// Gives the text as hex digits of big-endian UTF-16 with its byte order mark, as a PDF text
        /// string in angle brackets takes it: "A" gives "FEFF0041".
        /// </summary>
        public static string ConvertToBigEndianUnicodeString(string value)
        {
            StringBuilder hex = new StringBuilder("FEFF");
            foreach (byte b in Encoding.BigEndianUnicode.GetBytes(value))
                hex.Append(b.ToString("X2"));
            return hex.ToString();
        }

        /// <summary>
        /// Saves the frame scaled to the new size, at least one pixel each way, as a PNG file with
        /// the image's resolution. resultingSize is the size of that file.
        /// </summary>
        public static void ResizeImage(System.Drawing.Image image, int frameIndex, string newFile, Size newSize, out Size resultingSize)
        {
            image.SelectActiveFrame(new FrameDimension(image.FrameDimensionsList[0]), frameIndex);
            resultingSize = new Size(Math.Max(1, newSize.Width), Math.Max(1, newSize.Height));
            using (Bitmap bitmap = new Bitmap(resultingSize.Width, resultingSize.Height, PixelFormat.Format32bppArgb))
            {
                bitmap.SetResolution(image.HorizontalResolution, image.VerticalResolution);
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    graphics.DrawImage(image, 0, 0, resultingSize.Width, resultingSize.Height);
                }
                bitmap.Save(newFile, ImageFormat.Png);
            }
        }

        /// <summary>
        /// Reads the size of the first frame and the number of frames.
        /// </summary>
        public static void GetImageProperties(string fileName, out int width, out int height, out int frames)
        {
            using (System.Drawing.Image image = System.Drawing.Image.FromFile(fileName))
            {
                width = image.Width;
                height = image.Height;
                frames = image.GetFrameCount(new FrameDimension(image.FrameDimensionsList[0]));
            }
        }
    }
}
