/*
 * Shows the result of an image-to-PDF run. The caller fills the public size and duration fields,
 * calls Translate, and then shows the dialog. Load formats those values into the labels and sets
 * the checkbox from dontShowResultMessage. FormClosing writes the checkbox back into that field so
 * the caller can read the user's choice after the dialog closes.
 */
using System;
using System.Windows.Forms;
using taldario.DynamicTranslator;

namespace taldario.Images2PDF
{
    public partial class ResultDialog : Form
    {
        public bool dontShowResultMessage;

        private Translator translator;
        public long pdfFileSize = 0;
        public long imagesFileSize = 0;
        public TimeSpan tsDuration = new TimeSpan();


        public ResultDialog()
        {
            InitializeComponent();
            dontShowResultMessage = true; // default wert
        }

        void ResultDialog_Load(object sender, EventArgs e)
        {
            // The translator field is only set by Translate, so Translate must run with a non-null
            // translator before the dialog loads.
            lblImagesFileSizeValue.Text = translator.GetFormattedTranslation("taldario.Images2PDF.ResultDialog.Text", "lblImagesFileSizeValue", imagesFileSize);
		    lblPDFFileSizeValue.Text = translator.GetFormattedTranslation("taldario.Images2PDF.ResultDialog.Text", "lblPDFFileSizeValue", pdfFileSize);
    
		    if (imagesFileSize != 0)
		    {
                // This is the ratio of PDF bytes to image bytes: for example, 250 and 1000 give
                // 0.25, shown as 25.00%. The zero check avoids dividing by zero.
                lblCompressRateValue.Text = String.Format("{0:0.00%}", (double)pdfFileSize / imagesFileSize); 
		    }
		    else
		    {
                lblCompressRateValue.Text = "-";
		    }

            // Dauer 
            String sValue="";
	        // The days prefix appears only when the day count is nonzero: 1 day 2 h 3 min 4 s
	        // gives 1.02:03:04, while 2 h 3 min 4 s gives 02:03:04.
	        if (tsDuration.Days > 0)
	        {
		        sValue = tsDuration.Days + ".";
	        }

            lblRequiredTimeValue.Text = sValue + tsDuration.Hours.ToString("00") +
				                    ":" + tsDuration.Minutes.ToString("00") +
				                    ":" + tsDuration.Seconds.ToString("00");

	        if (dontShowResultMessage)
	        {
		        // Don't show Result Message again
		        chkDontShowResultMessage.Checked = true;
	        }
	        else
	        {
		        chkDontShowResultMessage.Checked = false;
	        }
        }

        void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        public void Translate(Translator translator)
        {
            if (translator != null)
            {
                this.translator = translator;
                translator.Translate(this);
            }
        }

        private void ResultDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (chkDontShowResultMessage.Checked)
            {
                dontShowResultMessage = true;
            }
            else
            {
                dontShowResultMessage = false;
            }
        }


    }
}
