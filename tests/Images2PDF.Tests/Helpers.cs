/*
 * Shared tools for the tests: fresh temporary folders, paths to the data and language files beside
 * the test binaries, reading a PDF as Latin-1 text, reflection access to private fields and event
 * handlers, and a wait that keeps the Windows Forms message loop running. Parallel runs are turned
 * off for the whole assembly because tests change PATH, the thread culture and translated texts
 * such as Document.Messages that every test sees.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using taldario.DynamicTranslator;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace taldario.Images2PDF.Tests
{
    static class Helpers
    {
        public static string NewFolder()
        {
            // A GUID in the name keeps each test's files apart. The folders are not removed here.
            string folder = Path.Combine(Path.GetTempPath(), "i2p-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static string DataFile(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", name);
        }

        public static Translator English()
        {
            return new Translator(new Language(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Languages", "English.xml")));
        }

        public static string ReadPdf(string fileName)
        {
            // Code page 28591 maps every byte to the character with the same value, so string
            // indexes equal byte offsets and binary stream data survives the round trip.
            return Encoding.GetEncoding(28591).GetString(File.ReadAllBytes(fileName));
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(target);
        }

        public static void Call(object target, string method)
        {
            // Event handlers take a sender and event arguments, so passing null and
            // EventArgs.Empty runs one as a click would.
            target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { null, EventArgs.Empty });
        }

        public static void WaitUntil(Func<bool> condition)
        {
            // The wait gives up after 60 seconds. The final assert then fails the test instead of
            // letting it hang.
            DateTime end = DateTime.Now.AddSeconds(60);
            while (!condition() && DateTime.Now < end)
            {
                // DoEvents lets queued window messages for the dialog run on this thread while the
                // test waits.
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(condition());
        }

        /// <summary>
        /// Runs ExportDialog as the main window does, with the export button clicked once the file
        /// name is set, and hands the dialog back to the main window.
        /// </summary>
        public static ExportDialog Export(MainForm mainForm, string fileName, Action<ExportDialog> whileRunning = null)
        {
            ExportDialog exportDialog = new ExportDialog(mainForm.images2PDFSettings.Images2PDFSettingsData);
            exportDialog.images = mainForm.images;
            exportDialog.Translate(mainForm.translator);
            exportDialog.exportFilename = fileName;
            exportDialog.Show();
            Call(exportDialog, "btnExport_Click");
            if (whileRunning != null)
                whileRunning(exportDialog);
            // The wait ends when the dialog is no longer visible, which marks the end of the
            // export.
            WaitUntil(() => !exportDialog.Visible);
            mainForm.FinishExport(exportDialog);
            return exportDialog;
        }

        /// <summary>
        /// A main window with its settings file in a new folder, showing no result dialog and
        /// starting no PDF reader.
        /// </summary>
        public static MainForm NewMainForm()
        {
            // Each main window gets a settings file in its own new folder, so no test reads
            // another test's settings.
            MainForm mainForm = new MainForm(Path.Combine(NewFolder(), "Images2PDF.settings"));
            mainForm.images2PDFSettings.Images2PDFSettingsData.Miscellaneous.startPDFReaderAfterExport = false;
            mainForm.images2PDFSettings.Images2PDFSettingsData.Miscellaneous.Messages.dontShowResultMessage = true;
            return mainForm;
        }
    }
}
