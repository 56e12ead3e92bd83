/*
 * Tests how pictures enter the list. MainForm.AddImages turns files into one entry per frame,
 * using the current import settings. Import.LoadImagesList reads a saved list, fills in missing
 * details from the files, and reports problems through its event. wide.jpg has one frame;
 * frames.gif has two frames of 30 × 40.
 */
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace taldario.Images2PDF.Tests
{
    public class ImportTests
    {
        /// <summary>
        /// Writes the list text to a new file and collects every message the import raises, in
        /// order, into the caller's list.
        /// </summary>
        private static List<Image> LoadList(string content, List<string> messages)
        {
            string fileName = Path.Combine(Helpers.NewFolder(), "list.xml");
            File.WriteAllText(fileName, content);
            Import import = new Import();
            import.importEventHandler += (sender, e) => messages.Add(e.Description);
            return import.LoadImagesList(fileName, MainForm.images2PDFListVersion);
        }

        [Fact]
        public void AddImagesMakesOnePictureForEachFrameWithTheImportSettings()
        {
            MainForm mainForm = Helpers.NewMainForm();
            ImageSettings imageSettings = mainForm.images2PDFSettings.Images2PDFSettingsData.ImportSettings.ImageSettings;
            imageSettings.paperSize = PaperSize.A5;
            imageSettings.cutLines = CutLines.Long;
            imageSettings.Borders = new Borders(1, 2, 3, 4);

            mainForm.AddImages(new[] { Helpers.DataFile("wide.jpg"), Helpers.DataFile("frames.gif") });

            Assert.Equal(3, mainForm.images.Count);
            Image frame = mainForm.images[2];
            Assert.Equal(Helpers.DataFile("frames.gif"), frame.fileName);
            Assert.Equal(new FileInfo(frame.fileName).Length, frame.fileSize);
            // The third entry is the second frame of frames.gif, so frame indexes start at 0.
            // Width and height come from the file.
            Assert.Equal(new[] { 1, 2, 30, 40 }, new[] { frame.frameIndex, frame.framesCount, frame.width, frame.height });
            Assert.Equal(PaperSize.A5, frame.paperSize);
            Assert.Equal(CutLines.Long, frame.cutLines);
            // Borders(1, 2, 3, 4) sets top to 2, which matches the left, top, right, bottom order
            // used in the list format below.
            Assert.Equal(2, frame.borders.top);
            // Each picture gets its own Borders object, so changing one picture's borders leaves
            // the others alone.
            Assert.NotSame(mainForm.images[1].borders, frame.borders);
        }

        [Theory]
        [InlineData(false, 2)]
        [InlineData(true, 1)]
        public void ImportImagesOnlyOnceKeepsAFileFromBeingAddedTwice(bool importImagesOnlyOnce, int count)
        {
            MainForm mainForm = Helpers.NewMainForm();
            // With the setting off, the same file is added twice; with it on, the second call adds
            // nothing.
            mainForm.images2PDFSettings.Images2PDFSettingsData.ImportSettings.ImportCommon.importImagesOnlyOnce = importImagesOnlyOnce;

            mainForm.AddImages(new[] { Helpers.DataFile("wide.jpg") });
            mainForm.AddImages(new[] { Helpers.DataFile("wide.jpg") });

            Assert.Equal(count, mainForm.images.Count);
        }

        [Fact]
        public void AListOpensWithItsPicturesAndNamesTheMissingFile()
        {
            List<string> messages = new List<string>();

            // The first entry gives framesCount 0 and no size, and the loader fills these in from
            // the file. The second entry names a file that does not exist.
            List<Image> images = LoadList("<Images2PDFList version=\"1.0\"><image><fileName>" + Helpers.DataFile("frames.gif") + "</fileName>"
                + "<frameIndex>1</frameIndex><framesCount>0</framesCount><paperSize>A4</paperSize><borders left=\"1\" top=\"2\" right=\"3\" bottom=\"4\" /></image>"
                + "<image><fileName>/nowhere/missing.jpg</fileName></image></Images2PDFList>", messages);

            // The missing file is reported in one counted message and still stays in the returned
            // list.
            Assert.Equal(new[] { "1 file not found!" }, messages);
            Assert.Equal(2, images.Count);
            Assert.Equal(new[] { 1, 2, 30, 40 }, new[] { images[0].frameIndex, images[0].framesCount, images[0].width, images[0].height });
            Assert.Equal(new FileInfo(Helpers.DataFile("frames.gif")).Length, images[0].fileSize);
            Assert.Equal(PaperSize.A4, images[0].paperSize);
            Assert.Equal(4, images[0].borders.bottom);
        }

        [Theory]
        [InlineData("0.9", "This Images2PDF list file is not supported!")]
        [InlineData("2.0", "This Images2PDF list file version 2.0 is not supported!")]
        public void AListOfAnotherMajorVersionIsRefused(string version, string message)
        {
            List<string> messages = new List<string>();

            // Both a lower and a higher major version give null, but only the higher one is named
            // in its message.
            Assert.Null(LoadList("<Images2PDFList version=\"" + version + "\"><image><fileName>a.jpg</fileName></image></Images2PDFList>", messages));
            Assert.Equal(new[] { message }, messages);
        }

        [Fact]
        public void ADamagedOrEmptyListGivesItsMessage()
        {
            List<string> messages = new List<string>();

            // The element is never closed, so parsing fails and null comes back. A well-formed
            // list with no images gives a non-null result instead.
            Assert.Null(LoadList("<Images2PDFList version=\"1.0\"><image>", messages));
            Assert.NotNull(LoadList("<Images2PDFList version=\"1.0\" />", messages));

            // The messages list keeps collecting across both calls, so index 0 holds the damaged
            // list's message and index 1 the empty list's.
            Assert.Contains("Wrong file format!", messages[0]);
            Assert.StartsWith("No images imported", messages[1]);
        }
    }
}
