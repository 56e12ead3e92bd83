/*
 * Builds a PDF from the public images list on a BackgroundWorker and saves it to a temporary file,
 * while the dialog shows progress. The constructor fills the settings control, and
 * btnFilename_Click must pick an output name before Export is enabled. btnExport_Click packs the
 * settings into an ExportParameters object for DoWork. DoWork adds one page and one placed image
 * per entry to the shared document and saves it; progress from the loop and from the document's
 * own events goes through ReportProgress to the status strip. Cancel or closing only request
 * cancellation, and RunWorkerCompleted closes the dialog. translator stays null until Translate is
 * called with one, and btnFilename_Click and DoWork both use it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Reflection;

namespace taldario.Images2PDF
{
    public partial class ExportDialog : Form
    {

        /// <summary>
        /// Set only by Translate with a non-null argument; used for the file filter, the progress
        /// texts and the error messages.
        /// </summary>
        private taldario.DynamicTranslator.Translator translator = null;
        /// <summary>
        /// Shared between the UI thread and the worker: DoWork fills and saves it, while the cancel
        /// paths set its stopSaving flag from the UI thread.
        /// </summary>
        private Document document = new Document();
        private Convert convert = new Convert();

        /// <summary>
        /// Must be set by the caller before Export. DoWork reads each entry's file name, paper,
        /// rotation and borders, and changes frameIndex for a while but restores it.
        /// </summary>
        public List<Image> images;
        public String tempFilename;
        public String exportFilename;
        /// <summary>
        /// True only when the worker ended without cancellation or error and the document reports
        /// it was saved.
        /// </summary>
        public bool exported = false;
        public bool stopProcessing = false;
        /// <summary>
        /// pdfFileSize is what document.Save returns; imagesFileSize is the sum of the listed
        /// source file sizes, each file counted once.
        /// </summary>
        public long pdfFileSize = 0;
        public long imagesFileSize = 0;

        /// <summary>
        /// Holds DateTime.Now as ticks at the start of the export; tsDuration is the time from then
        /// to completion.
        /// </summary>
        TimeSpan tsStart;
        public TimeSpan tsDuration;

        public ExportDialog(Images2PDFSettingsData images2PDFSettingsData)
        {
            InitializeComponent();
            
            // The control gets a new settings object built from the given one, and
            // GetExportSettings later reads the control, not that argument.
            exportSettingsControl.SetExportSettings(new Images2PDFSettingsData(images2PDFSettingsData));

            // Document progress events are routed to Status, which forwards them through the
            // worker, so texts written during Save reach the status strip.
            document.progressEventHandler += Status;
        }

        private void ExportDialog_FormClosing(object sender, FormClosingEventArgs e)
       {
            // A close while the worker runs is refused and turned into a cancellation request,
            // for the saving step too. RunWorkerCompleted then calls Close again, when IsBusy is
            // already false, so that close goes through.
            if (bgwCreatePDF.IsBusy)
            {
                document.stopSaving = true;
                bgwCreatePDF.CancelAsync();
                e.Cancel = true;
            }
        }

        /// <summary>
        /// While the worker runs this only asks it to stop; the dialog is then closed by
        /// RunWorkerCompleted when it sees the cancellation.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (bgwCreatePDF.IsBusy)
            {
                document.stopSaving = true;
                bgwCreatePDF.CancelAsync();
            }
            else
                Close();
        }

        /// <summary>
        /// Export starts disabled and is enabled only here, once a file name has been chosen.
        /// </summary>
        private void btnFilename_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.CheckPathExists = true;
            sfd.Filter = translator.GetTranslation("taldario.Images2PDF.ExportDialog.Text","PDFFiles") + " (*.pdf)|*.pdf";

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                exportFilename = sfd.FileName;
                txtFilename.Text = exportFilename;
                btnExport.Enabled = true;
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // Disabling Export keeps a second click from calling RunWorkerAsync while the worker
            // is busy, which BackgroundWorker rejects with an exception.
            btnExport.Enabled = false;
            tspbStatus.Visible = true;
            tsslStatus.Visible = true;

            Images2PDFSettingsData exportSettings = exportSettingsControl.GetExportSettings();

            // A percentage of the pixel size; 100 means no resizing, so DoWork skips its resample
            // branch.
            int reducedResolution;
            if (exportSettings.ExportSettings.PDFSettings.reduceImageSize)
                reducedResolution = exportSettings.ExportSettings.PDFSettings.reduceImageSizePercentage;
            else
                reducedResolution = 100;

            ExportParameters ep = new ExportParameters();
            ep.JPEGQuality = exportSettings.ExportSettings.PDFSettings.jpegQualityFactor;
            // Recompression is the inverse of the leave-as-original option.
            ep.JPEGReCompression = !exportSettings.ExportSettings.PDFSettings.jpegLeaveAsOriginal;
            ep.ReducedResolution = reducedResolution;
            ep.Author = exportSettings.ExportSettings.PDFSettings.author;
            ep.Keywords = exportSettings.ExportSettings.PDFSettings.keywords;
            ep.Subject = exportSettings.ExportSettings.PDFSettings.subject;
            ep.Title = exportSettings.ExportSettings.PDFSettings.title;
            ep.PageLayout = exportSettings.ExportSettings.PDFSettings.pageLayout;
            ep.PageMode = exportSettings.ExportSettings.PDFSettings.pageMode;

            tsStart = new TimeSpan(DateTime.Now.Ticks);
            
            // The parameters are read from the controls here on the UI thread, so the worker never
            // touches the controls.
            bgwCreatePDF.RunWorkerAsync(ep);
        }

        private void ProgressChanged(object sender, taldario.Tools.ProgressEventArgs e)
        {
            Int32 pos = 0;
            if (e.CurrentStep >= 0 && e.MaxSteps > 0)
                pos = (Int32)((((Double)e.CurrentStep / e.MaxSteps)) * 100);
            
            tspbStatus.Value = pos;
            tsslStatus.Text = e.Description;
        }

        /// <summary>
        /// DoWork catches its own exceptions inside its try block, so e.Error only carries ones
        /// thrown before that block. After an error the message is shown and the dialog stays open.
        /// </summary>
        private void bgwCreatePDF_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                Close();
            }

            else if (e.Error != null)
                MessageBox.Show(translator.GetFormattedTranslation("Messages", "Message007", e.Error.Message, e.Error.Source, e.Error.GetType().ToString(), e.Error.StackTrace));

            else
            {
                if (document.isSaved)
                    exported = true;

                // Duration covers settings, page building and saving, e.g. start at 10.0 s and end
                // at 14.5 s gives 4.5 s.
                tsDuration = new TimeSpan(DateTime.Now.Ticks).Subtract(tsStart);
                Close();
            }
        }

        private void bgwCreatePDF_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the UI thread; UserState is always the string passed to ReportProgress by
            // DoWork or Status.
            tspbStatus.Value = e.ProgressPercentage;
            tsslStatus.Text = (String)e.UserState;
        }

        private void bgwCreatePDF_DoWork(object sender, DoWorkEventArgs e)
        {
            ExportParameters ep = (ExportParameters)e.Argument;

            bgwCreatePDF.ReportProgress(0, translator.GetFormattedTranslation("taldario.Images2PDF.ExportDialog.Text", "BuildPdf"));

            document.Title = ep.Title;
            document.Author = ep.Author;
            document.Subject = ep.Subject;
            document.Keywords = ep.Keywords;
            // Creator is the executing assembly's name followed by its version in parentheses.
            document.Creator = Assembly.GetExecutingAssembly().GetName().Name + " (Version " + Assembly.GetExecutingAssembly().GetName().Version.ToString() + ")";
            document.pageLayout = ep.PageLayout;
            document.pageMode = ep.PageMode;
            document.useAdditionalFlateEncoding = true;

            // Check whether background worker is canceled
            if (bgwCreatePDF.CancellationPending)
            {
                // Set the e.Cancel flag so that the WorkerCompleted event
                // knows that the process was cancelled.
                e.Cancel = true;
                return;
            }

            // Declared outside the try so the FileNotFoundException message can name the file in
            // use; after a resize it holds the temporary file's path.
            String currentFilename = "";
            
            try
            {
                List<ImageDataObject> list = new List<ImageDataObject>();
                // Maps a lowercased file name, a bar and a frame index, such as a file name plus
                // "|2", to the PDF object id of its image, so the same frame used on several pages
                // is embedded once.
                Dictionary<String, Int32> dictResizedImages = new Dictionary<string, int>();

                
                //Images zum PDF hinzufügen
                for (int i = 0; i < images.Count; i++)
                {
                    // The resize branch sets frameIndex to 0 because the resized temporary file
                    // has a single frame; the saved value is put back after the page is built.
                    int oldFrameIndex = images[i].frameIndex;

                    // Kept per image because the resize branch turns recompression off for that
                    // image alone.
                    bool jpegReCompression = ep.JPEGReCompression;

                    currentFilename = images[i].fileName;

                    bool exists = false;

                    // The list collects entries whose file sizes are summed into imagesFileSize. A
                    // file whose name is not yet listed, compared ignoring case, is added; another
                    // frame or page of a listed file is not.
                    ImageDataObject ido = new ImageDataObject(currentFilename.ToLower(),images[i].fileSize,images[i].frameIndex);
                    foreach (ImageDataObject i1 in list)
                        if (i1.fileName.Equals(currentFilename, StringComparison.CurrentCultureIgnoreCase))
                        {
                            exists = true;
                            break;
                        }

                    if (!exists) list.Add(ido);

                    // Reported before the image is handled: image 3 of 12 (i = 3) gives 25, so the
                    // last image shows (n-1)/n, not 100.
                    Int32 pos = (int)(((Double)i / images.Count) * 100);
                    
                    bgwCreatePDF.ReportProgress(pos, translator.GetFormattedTranslation("taldario.Images2PDF.ExportDialog.Text", "AddImage", Path.GetFileName(currentFilename)));

                    //Umrechnung Pixel in mm

                    double imgWidthMM;
                    double imgHeightMM;
                    int imageWidthPx;
                    int imageHeightPx;

                    using (System.Drawing.Image img = System.Drawing.Image.FromFile(currentFilename))
                    {
                        imageWidthPx = img.Width; //bei images[i].rotation == 90 oder 270 muß getauscht werden
                        imageHeightPx = img.Height;

                        // Pixels divided by dots per inch give inches, and times 25.4 gives
                        // millimetres: 2480 px at 300 dpi is about 8.27 in, or 210 mm.
                        imgWidthMM = (((Double)imageWidthPx / img.HorizontalResolution) * 2.54 * 10);
                        imgHeightMM = (((Double)imageHeightPx / img.VerticalResolution) * 2.54 * 10);

                        // At 50 %, a 2000 x 1000 image is requested as 1000 x 500 into a new
                        // temporary file; the millimetre size is then recomputed from the size the
                        // resize reports, still divided by the original image's resolution.
                        if (ep.ReducedResolution != 100)
                        {
                            String newFile = System.IO.Path.GetTempFileName();
                            int newWidth = (int)((ep.ReducedResolution / 100d) * img.Width);
                            int newHeight = (int)((ep.ReducedResolution / 100d) * img.Height);

                            Size newSize = new Size(newWidth, newHeight);

                            Size resultingSize;

                            Tools.ResizeImage(img, images[i].frameIndex, newFile, newSize, out resultingSize);
                            images[i].frameIndex = 0;

                            currentFilename = newFile;

                            imgWidthMM = ((resultingSize.Width / (Double)img.HorizontalResolution) * 2.54 * 10);
                            imgHeightMM = ((resultingSize.Height / (Double)img.VerticalResolution) * 2.54 * 10);

                            // The resized file is embedded without JPEG recompression, whatever
                            // the settings say.
                            jpegReCompression = false;
                        }

                        img.Dispose();
                    }

                    //Seite mit entsprechender Größe anlegen
                    //Dabei Rotation berücksichtigen und ggf. Länge und Breite tauschen
                    Document.Page page;
                    // With original paper size the page is the image's size, with width and height
                    // swapped for 90 or 270 degree rotation so the rotated image fits.
                    if (images[i].paperSize == PaperSize.Original)
                    {
                        if (images[i].rotation == 0 || images[i].rotation == 180)
                            page = new Document.Page(imgWidthMM, imgHeightMM, images[i].backgroundColor);
                        else
                            page = new Document.Page(imgHeightMM, imgWidthMM, images[i].backgroundColor);
                    }
                    else
                        page = new Document.Page(Paper.Width(images[i].paperSize, images[i].paperOrientation), Paper.Height(images[i].paperSize, images[i].paperOrientation),images[i].backgroundColor);

                    // The returned object id links the image to this page in AddImageToPage.
                    int pagePDFID = document.AddPDFObject(page);

                    //Bild hinzufügen
                    Document.Image pdfimage;

                    int imagePDFID;

                    // The key uses the current file name, which is the temporary file after a
                    // resize, so resized images never share an entry with their source.
                    if (!dictResizedImages.ContainsKey(currentFilename.ToLower()+"|"+images[i].frameIndex.ToString()))
                    {
                        pdfimage = new Document.Image(currentFilename, images[i].frameIndex, jpegReCompression, ep.JPEGQuality,images[i].rotation);
                        imagePDFID = document.AddPDFObject(pdfimage);
                        dictResizedImages.Add(currentFilename.ToLower() + "|" + images[i].frameIndex.ToString(), imagePDFID);
                    }
                    else imagePDFID = dictResizedImages[currentFilename.ToLower() + "|" + images[i].frameIndex.ToString()];

                    if (images[i].paperSize == PaperSize.Original)
                    {
                        if (images[i].rotation == 0 || images[i].rotation == 180)
                            document.AddImageToPage(imagePDFID, pagePDFID, 0, 0, imgWidthMM, imgHeightMM, images[i].cutLines, images[i].rotation);
                        else
                            document.AddImageToPage(imagePDFID, pagePDFID, 0, 0, imgHeightMM, imgWidthMM, images[i].cutLines, images[i].rotation);
                    }
                    else
                    {
                        // No margin unless the image uses borders. AdjustObjectBox gets the image
                        // size, the paper size and these borders and returns the box to draw into,
                        // measured from the top; the PDF measures from the bottom.
                        Borders b = new Borders(0, 0, 0, 0);
                        if (images[i].useBorders)
                            b = images[i].borders;
                        
                        double x, y, w, h;

                        if (images[i].rotation == 0 || images[i].rotation == 180)
                            DrawingTools.AdjustObjectBox(imgWidthMM, imgHeightMM, Paper.Width(images[i].paperSize, images[i].paperOrientation), Paper.Height(images[i].paperSize, images[i].paperOrientation), out x, out y, out w, out h, b);
                        else
                            DrawingTools.AdjustObjectBox(imgHeightMM, imgWidthMM, Paper.Width(images[i].paperSize, images[i].paperOrientation), Paper.Height(images[i].paperSize, images[i].paperOrientation), out x, out y, out w, out h, b);

                        // The box is measured from the top, but PDF y runs from the bottom: on 297
                        // mm paper with y = 10 and h = 200, the image's lower edge is at 297 - 10
                        // - 200 = 87 mm.
                        document.AddImageToPage(imagePDFID, pagePDFID, x, Paper.Height(images[i].paperSize, images[i].paperOrientation) - y - h, w, h, images[i].cutLines, images[i].rotation);
                    }


                    // Restores the caller's frame index after the resize branch reset it to 0.
                    images[i].frameIndex = oldFrameIndex;

                    // Cancellation is checked after each finished page, so it takes effect between
                    // images and Save is never reached.
                    if (bgwCreatePDF.CancellationPending)
                    {
                        // Set the e.Cancel flag so that the WorkerCompleted event
                        // knows that the process was cancelled.
                        e.Cancel = true;
                        return;
                    }

                }

                tempFilename = Path.GetTempFileName();
                // The PDF is written to a new temporary file, not to exportFilename; the size Save
                // returns is kept in pdfFileSize.
                pdfFileSize = document.Save(tempFilename);

                imagesFileSize = 0;
                foreach(ImageDataObject i in list)
                    imagesFileSize = imagesFileSize + i.fileSize;

            }
            catch (FileNotFoundException)
            {
                // Thrown when a listed image file is missing; after the message DoWork ends
                // normally, so RunWorkerCompleted sees neither cancellation nor error.
                MessageBox.Show(translator.GetFormattedTranslation("Messages", "Message019", currentFilename), Application.ProductName, MessageBoxButtons.OK,MessageBoxIcon.Hand);
            }
            catch (Exception ex)
            {
                MessageBox.Show(translator.GetFormattedTranslation("Messages", "Message001", ex.Message, ex.GetType().ToString(), ex.StackTrace, ex.Source), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            } 

        }


        /// <summary>
        /// A null translator is ignored, leaving any earlier one in place. Besides the form and the
        /// settings control, it sets the status texts the Document type uses while building and
        /// saving.
        /// </summary>
        public void Translate(taldario.DynamicTranslator.Translator translator)
        {
            if (translator != null)
            {
                this.translator = translator;

                translator.Translate(this);
                exportSettingsControl.Translate(translator);

                const string section = "taldario.Images2PDF.Pdf.Text";

                Document.Messages.Cancelled = translator.GetFormattedTranslation(section, "Cancelled");
                Document.Messages.CatalogObject = translator.GetFormattedTranslation(section, "CatalogObject");
                Document.Messages.ContentStreamObject = translator.GetFormattedTranslation(section, "ContentStreamObject");
                Document.Messages.DictionaryObject = translator.GetFormattedTranslation(section, "DictionaryObject");
                Document.Messages.EOF = translator.GetFormattedTranslation(section, "EOF");
                Document.Messages.FileObject = translator.GetFormattedTranslation(section, "FileObject");
                Document.Messages.ImageObject = translator.GetFormattedTranslation(section, "ImageObject");
                Document.Messages.InfoObject = translator.GetFormattedTranslation(section, "InfoObject");
                Document.Messages.Initialization = translator.GetFormattedTranslation(section, "Initialization");
                Document.Messages.PageContentLink = translator.GetFormattedTranslation(section, "PageContentLink");
                Document.Messages.PageImageLink = translator.GetFormattedTranslation(section, "PageImageLink");
                Document.Messages.PageObject = translator.GetFormattedTranslation(section, "PageObject");
                Document.Messages.PagesObject = translator.GetFormattedTranslation(section, "PagesObject");
                Document.Messages.Ready = translator.GetFormattedTranslation(section, "Ready");
                Document.Messages.StartXref = translator.GetFormattedTranslation(section, "StartXref");
                Document.Messages.Trailer = translator.GetFormattedTranslation(section, "Trailer");
                Document.Messages.Write = translator.GetTranslation(section, "Write");
                Document.Messages.WriteEOF = translator.GetFormattedTranslation(section, "WriteEOF");
                Document.Messages.WriteHeader = translator.GetFormattedTranslation(section, "WriteHeader");
                Document.Messages.WriteStartXref = translator.GetFormattedTranslation(section, "WriteStartXref");
                Document.Messages.WriteTrailer = translator.GetFormattedTranslation(section, "WriteTrailer");
                Document.Messages.WriteXrefTable = translator.GetFormattedTranslation(section, "WriteXrefTable");
                Document.Messages.XrefTable = translator.GetFormattedTranslation(section, "XrefTable");
            }
        }

        /// <summary>
        /// Converts document progress into a percentage for the worker: step 3 of 4 gives 75, and a
        /// MaxSteps of 0 or less gives 0. It runs in DoWork's context while Save executes.
        /// </summary>
        private void Status(object sender, taldario.Tools.ProgressEventArgs e)
        {
            Int32 pos;
            if (e.MaxSteps > 0)
                pos = (Int32)((((Double)e.CurrentStep / e.MaxSteps)) * 100);
            else
                pos = 0;

            bgwCreatePDF.ReportProgress(pos, e.Description);
        }

        /// <summary>
        /// Reads the settings as currently shown in the control, including any changes made in this
        /// dialog.
        /// </summary>
        public Images2PDFSettingsData GetExportSettings()
        {
            return exportSettingsControl.GetExportSettings();
        }
    }

}
