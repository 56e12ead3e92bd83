/*
 * Tests PDF output in two ways. The first goes through the main window and ExportDialog by way of
 * Helpers.Export. The second calls Document directly: it adds pages and images, saves, and
 * searches the file, read as Latin-1 text, with regular expressions. The checks cover page count
 * and metadata, the reader started after export, picture placement, rotation, stream encoding and
 * the cross-reference table, culture-independent numbers, cut lines and cancelling. Sizes go in as
 * millimetres and come out as points at 72 per inch, so 10 mm appears as 28.346.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace taldario.Images2PDF.Tests
{
    public class ExportTests
    {
        [Fact]
        public void ExportWritesOnePagePerPictureWithTheMetadataUnderTheChosenName()
        {
            MainForm mainForm = Helpers.NewMainForm();
            mainForm.images2PDFSettings.Images2PDFSettingsData.ExportSettings.PDFSettings.title = "Übersicht";
            string folder = Helpers.NewFolder();
            // wide.jpg has one frame and frames.gif has two, so three pages are expected.
            mainForm.AddImages(new[] { Helpers.DataFile("wide.jpg"), Helpers.DataFile("frames.gif") });
            string fileName = Path.Combine(folder, "out.pdf");

            ExportDialog exportDialog = Helpers.Export(mainForm, fileName);

            string pdf = Helpers.ReadPdf(fileName);
            Assert.True(exportDialog.exported);
            // The temporary file that the dialog writes into must be gone once the export has
            // finished.
            Assert.False(File.Exists(exportDialog.tempFilename));
            Assert.Equal(3, Regex.Matches(pdf, "/Type/Page/").Count);
            // The title is matched between angle brackets in the form that
            // Tools.ConvertToBigEndianUnicodeString gives, so the Ü must come through in that form
            // and not as a single Latin-1 byte.
            Assert.Contains("/Title<" + Tools.ConvertToBigEndianUnicodeString("Übersicht") + ">", pdf);
            // Nothing may follow the end-of-file marker.
            Assert.EndsWith("%%EOF", pdf);
        }

        [Fact]
        public void AfterTheExportXdgOpenIsStartedWithThePdf()
        {
            string folder = Helpers.NewFolder();
            string opened = Path.Combine(folder, "opened.txt");
            // A small shell script named xdg-open in the new folder writes its first argument to
            // opened.txt. This shows what the main window passed, without starting a real viewer.
            File.WriteAllText(Path.Combine(folder, "xdg-open"), "#!/bin/sh\nprintf '%s' \"$1\" > " + opened + "\n");
            Process.Start("chmod", "+x " + Path.Combine(folder, "xdg-open")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            // Putting the folder first on PATH makes this script win over any installed xdg-open.
            Environment.SetEnvironmentVariable("PATH", folder + ":" + path);
            MainForm mainForm = Helpers.NewMainForm();
            mainForm.images2PDFSettings.Images2PDFSettingsData.Miscellaneous.startPDFReaderAfterExport = true;
            mainForm.AddImages(new[] { Helpers.DataFile("wide.jpg") });
            // The space in the name checks that the path reaches the script as one argument.
            string fileName = Path.Combine(folder, "my out.pdf");

            try
            {
                Helpers.Export(mainForm, fileName);
                // The reader is started in another process, so the test polls for the recorded
                // path instead of reading it once.
                Helpers.WaitUntil(() => File.Exists(opened) && File.ReadAllText(opened) == fileName);
            }
            finally
            {
                // PATH belongs to the whole process, so it is put back even when the export or the
                // wait fails.
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        [Fact]
        public void PicturesAreFittedInsideTheBordersOrGiveThePageTheirOwnSize()
        {
            MainForm mainForm = Helpers.NewMainForm();
            ImageSettings imageSettings = mainForm.images2PDFSettings.Images2PDFSettingsData.ImportSettings.ImageSettings;
            string folder = Helpers.NewFolder();
            string picture = Helpers.DataFile("wide.png");
            // This picture is added before the paper size and borders change, so it keeps its own
            // size. The second copy, added after, takes the A4 settings.
            mainForm.AddImages(new[] { picture });
            imageSettings.paperSize = PaperSize.A4;
            imageSettings.useBorders = true;
            imageSettings.Borders = new Borders(10, 50, 10, 10);
            imageSettings.backgroundColor = System.Drawing.Color.Red;
            mainForm.AddImages(new[] { picture });
            string fileName = Path.Combine(folder, "out.pdf");

            Helpers.Export(mainForm, fileName);

            string pdf = Helpers.ReadPdf(fileName);
            // The first page is the picture's own 20 × 10 mm, which is 56.693 × 28.346 points, and
            // the picture fills it from the origin.
            Assert.Contains("/MediaBox[0 0 56.693 28.346]", pdf);
            Assert.Contains("q 56.693 0 0 28.346 0 0 cm", pdf);
            // A4 less the borders leaves 190 x 237 mm; the picture, fitted to 190 x 95 mm, sits 71 mm below
            // the top border, so 81 mm above the bottom edge.
            Assert.Contains("/MediaBox[0 0 595.276 841.89]", pdf);
            // 1 0 0 rg fills the whole page red before the picture is drawn. 538.583 × 269.291
            // points is 190 × 95 mm, 28.346 is the 10 mm left border, and 71 mm is half of the 142
            // mm left free between the top and bottom borders.
            Assert.Contains("1 0 0 rg 0 0 595.276 841.89 re f q 538.583 0 0 269.291 28.346 229.606 cm", pdf);
        }

        [Fact]
        public void ThePicturesTurnClockwiseInTheirBoxWhileSharingOneImageObject()
        {
            MainForm mainForm = Helpers.NewMainForm();
            ImageSettings imageSettings = mainForm.images2PDFSettings.Images2PDFSettingsData.ImportSettings.ImageSettings;
            string picture = Helpers.DataFile("wide.jpg");
            // The rotation is taken when a picture is added, so each of the three pictures gets
            // its own angle.
            foreach (int rotation in new[] { 90, 180, 270 })
            {
                imageSettings.rotation = rotation;
                mainForm.AddImages(new[] { picture });
            }
            string fileName = Path.Combine(Helpers.NewFolder(), "out.pdf");

            Helpers.Export(mainForm, fileName);

            string pdf = Helpers.ReadPdf(fileName);
            // All three pictures come from the same file, so one image object serves every page.
            Assert.Single(Regex.Matches(pdf, "/Subtype/Image").Cast<Match>());
            Assert.Contains("/MediaBox[0 0 28.346 56.693]", pdf);
            // The matrix maps image point (0,0) to the page's top-left corner (0, 56.693), (0,1)
            // to (28.346, 56.693) and (1,1) to (28.346, 0). The picture's top edge therefore ends
            // on the right: a clockwise quarter turn on a page whose sides are swapped.
            Assert.Contains("q 0 -56.693 28.346 0 0 56.693 cm", pdf);
            Assert.Contains("q -56.693 0 0 -28.346 56.693 28.346 cm", pdf);
            Assert.Contains("q 0 56.693 -28.346 0 28.346 0 cm", pdf);
        }

        [Fact]
        public void ImageStreamsAreFlateCompressedJpegsAndTheXrefPointsAtEachObject()
        {
            string jpeg = Helpers.DataFile("wide.jpg");
            Document document = new Document();
            // With extra Flate encoding on, the JPEG, which is already DCT data, is deflated once
            // more.
            document.useAdditionalFlateEncoding = true;
            document.AddPDFObject(new Document.Page(100, 100, System.Drawing.Color.Empty));
            int pageID = document.AddPDFObject(new Document.Page(100, 100, System.Drawing.Color.White));
            int imageID = document.AddPDFObject(new Document.Image(jpeg, 0, false, 75, 0));
            document.AddImageToPage(imageID, pageID, 0, 0, 20, 10, CutLines.No, 0);
            string fileName = Path.Combine(Helpers.NewFolder(), "out.pdf");

            document.Save(fileName);

            string pdf = Helpers.ReadPdf(fileName);
            // The captured number is the stream's /Length. The filter order means a reader undoes
            // Flate first and DCT second.
            Match image = Regex.Match(pdf, @"/Length (\d+)/Type/XObject.*?/Filter\[/FlateDecode/DCTDecode\]>>stream\r");
            Assert.True(image.Success);
            byte[] bytes = File.ReadAllBytes(fileName);
            // The slice starts two bytes past the \r and is six bytes shorter than /Length. This
            // removes the two-byte zlib header and the four-byte Adler-32 trailer, leaving the raw
            // deflate data, which is all DeflateStream reads.
            using (DeflateStream inflate = new DeflateStream(new MemoryStream(bytes, image.Index + image.Length + 2, int.Parse(image.Groups[1].Value) - 6), CompressionMode.Decompress))
            using (MemoryStream inflated = new MemoryStream())
            {
                inflate.CopyTo(inflated);
                // The JPEG file comes back byte for byte, so it was embedded without being
                // re-encoded.
                Assert.Equal(File.ReadAllBytes(jpeg), inflated.ToArray());
            }

            // ReadPdf maps each byte to one character, so the startxref byte offset is also an
            // index into the string.
            int xref = int.Parse(Regex.Match(pdf, @"startxref\r(\d+)\r").Groups[1].Value);
            Assert.StartsWith("xref", pdf.Substring(xref));
            // The empty page's content, object 5, is not written and is listed as free.
            MatchCollection entries = Regex.Matches(pdf.Substring(xref), @"(\d{10}) (\d{5}) ([nf])\r\n");
            Assert.Equal(9, entries.Count);
            Assert.Contains("/Size 9/", pdf);
            Assert.Equal("0000000000 65535 f\r\n", entries[5].Value);
            // Every in-use entry's ten-digit offset must point exactly at the start of its own
            // object.
            for (int i = 1; i < entries.Count; i++)
                if (i != 5)
                    Assert.StartsWith(i + " 0 obj<<", pdf.Substring(int.Parse(entries[i].Groups[1].Value)));
        }

        [Fact]
        public void CatalogNamesTheLayoutAndModeAndNumbersIgnoreTheCulture()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // The German culture uses a comma as decimal separator, so a number written with the
            // current culture would show up as 284,882.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Document document = new Document();
                document.pageLayout = PageLayout.TwoColumnLeft;
                document.pageMode = PageMode.UseThumbs;
                document.AddPDFObject(new Document.Page(100.5, 100, System.Drawing.Color.White));
                string fileName = Path.Combine(Helpers.NewFolder(), "out.pdf");

                document.Save(fileName);

                string pdf = Helpers.ReadPdf(fileName);
                Assert.Contains("/Type/Catalog/Pages 2 0 R/PageLayout/TwoColumnLeft/PageMode/UseThumbs", pdf);
                // 100.5 mm is 284.882 points and must be written with a dot whatever the culture.
                Assert.Contains("/MediaBox[0 0 284.882 283.465]", pdf);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Theory]
        [InlineData(CutLines.No, 0)]
        [InlineData(CutLines.Short, 8)]
        [InlineData(CutLines.Long, 4)]
        public void CutLinesDrawTheirStrokes(CutLines cutLines, int strokes)
        {
            string jpeg = Helpers.DataFile("wide.jpg");
            Document document = new Document();
            int pageID = document.AddPDFObject(new Document.Page(100, 100, System.Drawing.Color.White));
            int imageID = document.AddPDFObject(new Document.Image(jpeg, 0, false, 75, 0));
            document.AddImageToPage(imageID, pageID, 30, 40, 20, 10, cutLines, 0);
            string fileName = Path.Combine(Helpers.NewFolder(), "out.pdf");

            document.Save(fileName);

            string content = Regex.Match(Helpers.ReadPdf(fileName), @"stream\r(.*?)\rendstream").Groups[1].Value;
            // Each stroke is a moveto followed by a lineto, so counting " m x y l" pairs gives the
            // number of lines drawn.
            Assert.Equal(strokes, Regex.Matches(content, @" m [\d.]+ [\d.]+ l").Count);
            // The long line runs at 40 mm height (113.386 points) from 15 mm to 65 mm (42.52 to
            // 184.252 points).
            if (cutLines == CutLines.Long)
                Assert.Contains("42.52 113.386 m 184.252 113.386 l", content);
        }

        [Fact]
        public void CancellingTheSaveStopsItAndReportsCanceled()
        {
            Document document = new Document();
            document.AddPDFObject(new Document.Page(100, 100, System.Drawing.Color.White));
            taldario.Tools.ProgressEventArgs last = null;
            // The handler runs during Save, so setting stopSaving at the second step stops the
            // save partway.
            document.progressEventHandler += (sender, e) =>
            {
                last = e;
                if (e.CurrentStep == 2)
                    document.stopSaving = true;
            };

            long length = document.Save(Path.Combine(Helpers.NewFolder(), "out.pdf"));

            // A cancelled save returns 0, leaves isSaved false, and ends with a report of step -1
            // that carries the Cancelled text.
            Assert.Equal(0, length);
            Assert.False(document.isSaved);
            Assert.Equal(-1, last.CurrentStep);
            Assert.Equal(Document.Messages.Cancelled, last.Description);
        }
    }
}
