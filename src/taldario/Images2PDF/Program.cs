using System;
using System.IO;
using System.Windows.Forms;

namespace taldario.Images2PDF
{
    static class Program
    {
        /// <summary>
        /// Opens the main window with the settings file in the user's application data folder.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Images2PDF", "Images2PDF.settings")));
        }
    }
}
