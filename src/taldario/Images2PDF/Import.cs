/*
 * Loads Images2PDF settings and image lists from files and reports problems through an event
 * instead of throwing. SendStatus raises importEventHandler with a ProgressEventArgs. Every
 * message from LoadImagesList uses step -2 and maximum 0. LoadImagesList reads the list header
 * first and rejects unsupported versions. Only then does it load the images and fill in each
 * missing size or dimension from the image file on disk.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using taldario.DataStorage.Storage;
using taldario.Tools;
using taldario.DataStorage;

namespace taldario.Images2PDF
{
    public class Import
    {
        /// <summary>
        /// Subscribers receive every status message; with no subscriber attached, SendStatus drops
        /// messages silently.
        /// </summary>
        public event ImportEventHandler importEventHandler;

        public delegate void ImportEventHandler(object sender, ProgressEventArgs e);

        private void SendStatus(int currentStep, int maxSteps, String description)
        {
            if (importEventHandler != null)
                 importEventHandler(this, new ProgressEventArgs(currentStep, maxSteps, description));
        }



        #region Images2PDFSettings
        /// <summary>
        /// Builds the settings over a new XmlStorage and returns LoadData's result; the out
        /// parameter is assigned even when loading fails.
        /// </summary>
        public Boolean LoadImages2PDFSettingsFromFile(String fileName, out Images2PDFSettings images2PDFSettings)
        {
            IStorage storage = new XmlStorage();

            images2PDFSettings = new Images2PDFSettings(storage);
            return images2PDFSettings.LoadData(fileName);
        }
        #endregion

        #region Images2PDFList
        /// <summary>
        /// Returns null when the version is rejected or reading throws. Otherwise it returns the
        /// list, even when it is empty or names missing files, after raising a warning status.
        /// </summary>
        public List<Image> LoadImagesList(String fileName, Version listVersion)
        {
            Images2PDFList images2PDFList;

            try
            {
                images2PDFList = new Images2PDFList();
                Images2PDFListHeader images2PDFListHeader = images2PDFList.LoadHeader(fileName);
                int versionMajor = images2PDFListHeader.images2PDFListVersion.Major;
                // Major version 0 is refused before any comparison, so a header 0.x is rejected
                // even when listVersion also has major 0.
                if (versionMajor == 0)
                {
                    SendStatus(-2, 0, "This Images2PDF list file is not supported!");
                    return null;
                }
                else if (images2PDFListHeader.images2PDFListVersion.Major != listVersion.Major)
                {
                    SendStatus(-2, 0, String.Format("This Images2PDF list file version {0} is not supported!", images2PDFListHeader.images2PDFListVersion));
                    return null;
                }

                List<Image> images = images2PDFList.LoadImages(fileName);
                int files_not_found = 0;
                foreach (Image image in images)
                {
                    // Entries whose file is missing stay in the returned list and are only
                    // counted.
                    if (File.Exists(image.fileName))
                    {
                        // A stored size of zero is treated as unknown and replaced by the file's
                        // length on disk.
                        if (image.fileSize == 0)
                        {
                            // get size from file
                            FileInfo fileInfo = new FileInfo(image.fileName);
                            image.fileSize = fileInfo.Length;
                        }
                        // Any one zero among frames, height and width triggers a re-read that
                        // overwrites all three values.
                        if (image.framesCount == 0 || image.height == 0 || image.width == 0)
                        {
                            // get image properties from image
                            Tools.GetImageProperties(image.fileName, out image.width, out image.height, out image.framesCount);
                        }
                    }
                    else
                        files_not_found++;
                }
                // One missing file gives "1 file not found!"; three give "3 files not found!";
                // none gives no message.
                if (files_not_found == 1)
                    SendStatus(-2, 0, "1 file not found!");
                else if (files_not_found > 1)
                    SendStatus(-2, 0, String.Format("{0} files not found!", files_not_found));
                if (images.Count ==  0)
                    SendStatus(-2, 0, String.Format("No images imported  from \"{0}\"!", fileName));
                return images;
            }
            catch (XmlException)
            {
                // XML parse errors are reported as a wrong file format; any other exception
                // reports its message, type and stack trace.
                SendStatus(-2, 0, String.Format("An error is occured during reading the Images2PDF list file \"{0}\"! Wrong file format!", fileName));
                return null;
            }
            catch (Exception ex)
            {
                SendStatus(-2, 0, String.Format("An error is occured during reading an Images2PDF list file!\n{0}\n{1}\n{2}", ex.Message, ex.GetType(), ex.StackTrace));
                return null;
            }
        }
        #endregion

    }
}
