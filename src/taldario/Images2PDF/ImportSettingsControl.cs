/*
 * Edits the image import settings in a user control: paper size, background colour, orientation,
 * cut lines and the import-once flag, with border settings handed to the embedded BorderControl.
 * SetImportSettings must run first; it stores a settings object and pushes every value into the
 * controls. Each user change writes into that object and then calls SetImportSettings again, so
 * all enabling and checking is recomputed from the data in one place. GetImportSettings pulls the
 * border values back from BorderControl and returns the held object.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using taldario.DynamicTranslator;

namespace taldario.Images2PDF
{
    public partial class ImportSettingsControl : UserControl
    {
        /// <summary>
        /// Working settings object held by this control; it stays null until SetImportSettings is
        /// called, and every event handler and GetImportSettings dereference it.
        /// </summary>
        private Images2PDFSettingsData images2PDFSettingsData;
        private Translator translator = null;
        /// <summary>
        /// Tooltip on the colour button that shows the chosen colour as an HTML colour string.
        /// </summary>
        private ToolTip toolTip1 = new ToolTip();

        public ImportSettingsControl()
        {
            InitializeComponent();
        }

        public void Translate(Translator translator)
        {
            // A null translator leaves the texts untouched and keeps any translator stored
            // earlier.
            if (translator != null)
            {
                this.translator = translator;

                this.translator.Translate(this);

                // Only the first paper-size entry is translated; the size names A1 to Letter stay
                // as written. The entry is replaced in place, so index 0 still maps to
                // PaperSize.Original.
                cbPaperSize.Items[0] = this.translator.GetTranslation("taldario.Images2PDF.ImportSettingsControl.Text", "cbPaperSize.OriginalSize");

                this.borderControl.Translate(this.translator);
            }
        }

        public void SetImportSettings(Images2PDFSettingsData images2PDFSettingsData)
        {
            // Keeps what Clone() returns rather than the caller's object, so edits made here reach
            // the caller only through GetImportSettings. When a handler passes the field back in,
            // the field is replaced by a clone of itself.
            this.images2PDFSettingsData = images2PDFSettingsData.Clone();

            // Values are read from the parameter, which at this point holds the same settings as
            // the new field.
            ImageSettings imageSettings = images2PDFSettingsData.ImportSettings.ImageSettings;
            // Paper size goes first because the next three calls enable or disable their controls
            // from it.
            this.SetPaperSize(imageSettings.paperSize);
            this.SetPaperBackgroundColor(imageSettings.paperSize);
            this.SetPaperOrientation(imageSettings.paperOrientation, imageSettings.paperSize);
            this.SetCutLines(imageSettings.cutLines,imageSettings.paperSize);
            this.btnBackgroundColor.BackColor = imageSettings.backgroundColor;
            this.borderControl.SetBackgroundColor(imageSettings.backgroundColor);

            this.chkImportImagesOnlyOnce.Checked = images2PDFSettingsData.ImportSettings.ImportCommon.importImagesOnlyOnce;

            // ColorTranslator.ToHtml gives a colour name for named colours and a #RRGGBB string
            // otherwise.
            toolTip1.SetToolTip(this.btnBackgroundColor, ColorTranslator.ToHtml(images2PDFSettingsData.ImportSettings.ImageSettings.backgroundColor));

            this.borderControl.SetSettingsData(this.images2PDFSettingsData);
        }

        public Images2PDFSettingsData GetImportSettings()
        {
            // Only useBorders and Borders are taken from BorderControl; every other value comes
            // from the held object, which already carries the edits made by this control's
            // handlers.
            Images2PDFSettingsData borderControlSettings = this.borderControl.GetSettings();

            images2PDFSettingsData.ImportSettings.ImageSettings.useBorders = borderControlSettings.ImportSettings.ImageSettings.useBorders;
            images2PDFSettingsData.ImportSettings.ImageSettings.Borders = borderControlSettings.ImportSettings.ImageSettings.Borders;

            // Returns the held object itself, so later edits in this control also change what the
            // caller received.
            return images2PDFSettingsData;
        }

        public void EnableChkImportImagesOnlyOnce(bool value)
        {
            chkImportImagesOnlyOnce.Enabled = value;
        }


        /// <summary>
        /// Maps the enum to the combo box item order from the designer: Letter selects index 7, and
        /// Original or any unlisted value selects index 0. GetSelectedPaperSize is the inverse, so
        /// both must change together with the item list.
        /// </summary>
        private void SetPaperSize(PaperSize paperSize)
        {
            int selectedIndex;

            switch (paperSize)
            {
                case PaperSize.A1: selectedIndex = 1; break;
                case PaperSize.A2: selectedIndex = 2; break;
                case PaperSize.A3: selectedIndex = 3; break;
                case PaperSize.A4: selectedIndex = 4; break;
                case PaperSize.A5: selectedIndex = 5; break;
                case PaperSize.A6: selectedIndex = 6; break;
                case PaperSize.Letter: selectedIndex = 7; break;
                default: selectedIndex = 0; break;
            }
            // Assigning only on a change keeps the combo from raising SelectedIndexChanged, whose
            // handler calls SetImportSettings again, for a value already shown.
            if (this.cbPaperSize.SelectedIndex != selectedIndex)
            {
                this.cbPaperSize.SelectedIndex = selectedIndex;
            }
        }

        private void SetPaperBackgroundColor(PaperSize paperSize)
        {
            bool enabled;

            // The background colour label and button are usable only for a fixed paper size; with
            // Original size both are disabled.
            if (paperSize == PaperSize.Original)
            {
                enabled = false;
            }
            else
            {
                enabled = true;

            }
            if (this.lblBackgroundColor.Enabled != enabled)
            {
                this.lblBackgroundColor.Enabled = enabled;
            }
            if (this.btnBackgroundColor.Enabled != enabled)
            {
                this.btnBackgroundColor.Enabled = enabled;
            }           
        }

        /// <summary>
        /// Enables the orientation group only for a fixed paper size and checks the matching radio
        /// button; any value other than Portrait checks Landscape. Checking one button unchecks the
        /// other, which raises rbOrientationPortrait_CheckedChanged.
        /// </summary>
        private void SetPaperOrientation(PaperOrientation paperOrientation, PaperSize paperSize)
        {
            bool enabled;

            if (paperSize == PaperSize.Original)
            {
                enabled = false;
            }
            else
            {
                enabled = true;

            }
            if (this.gbPaperOrientation.Enabled != enabled)
            {
                this.gbPaperOrientation.Enabled = enabled;
            }
            if (this.rbOrientationPortrait.Enabled != enabled)
            {
                this.rbOrientationPortrait.Enabled = enabled;
            }
            if (this.rbOrientationLandscape.Enabled != enabled)
            {
                this.rbOrientationLandscape.Enabled = enabled;
            }
            if (paperOrientation == PaperOrientation.Portrait)
            {
                if (!this.rbOrientationPortrait.Checked)
                {
                    this.rbOrientationPortrait.Checked = true;
                }
                return;
            }
            if (!this.rbOrientationLandscape.Checked)
            {
                this.rbOrientationLandscape.Checked = true;
            }
        }

        /// <summary>
        /// Same pattern for cut lines: the group and its three buttons are enabled only for a fixed
        /// paper size, and Short, Long or otherwise No is checked.
        /// </summary>
        private void SetCutLines(CutLines cutLines, PaperSize paperSize)
        {
            bool enabled;

            if (paperSize == PaperSize.Original)
            {
                enabled = false;
            }
            else
            {
                enabled = true;

            }
            if (this.gbCutLines.Enabled != enabled)
            {
                this.gbCutLines.Enabled = enabled;
            }
            if (this.rbCutLinesNo.Enabled != enabled)
            {
                this.rbCutLinesNo.Enabled = enabled;
            }
            if (this.rbCutLinesShort.Enabled != enabled)
            {
                this.rbCutLinesShort.Enabled = enabled;
            }
            if (this.rbCutLinesLong.Enabled != enabled)
            {
                this.rbCutLinesLong.Enabled = enabled;
            }
            if (cutLines == CutLines.Short)
            {
                if (!this.rbCutLinesShort.Checked)
                {
                    this.rbCutLinesShort.Checked = true;
                }
                return;
            }
            if (cutLines == CutLines.Long)
            {
                if (!this.rbCutLinesLong.Checked)
                {
                    this.rbCutLinesLong.Checked = true;
                }
                return;
            }
            if (!this.rbCutLinesNo.Checked)
            {
                this.rbCutLinesNo.Checked = true;
            }
        }

        /// <summary>
        /// Writes the new paper size and re-applies all settings, which enables or disables
        /// orientation, cut lines and background colour to match.
        /// </summary>
        private void cbPaperSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            images2PDFSettingsData.ImportSettings.ImageSettings.paperSize = GetSelectedPaperSize();
            SetImportSettings(images2PDFSettingsData);
        }

        /// <summary>
        /// Only the Portrait button has a handler; choosing Landscape unchecks Portrait and so also
        /// arrives here, with Checked false.
        /// </summary>
        private void rbOrientationPortrait_CheckedChanged(object sender, EventArgs e)
        {
            if (rbOrientationPortrait.Checked)
            {
                images2PDFSettingsData.ImportSettings.ImageSettings.paperOrientation = PaperOrientation.Portrait;
            }
            else
            {
                images2PDFSettingsData.ImportSettings.ImageSettings.paperOrientation = PaperOrientation.Landscape;
            }

            SetImportSettings(images2PDFSettingsData);
        }

        /// <summary>
        /// The No and Short handlers share this logic and read all three buttons rather than the
        /// sender. Checking Long unchecks whichever of the other two was checked, raising one of
        /// these handlers, so Long is caught without a handler of its own.
        /// </summary>
        private void rbCutLinesNo_CheckedChanged(object sender, EventArgs e)
        {                    
            if (this.rbCutLinesShort.Checked)
            {
                this.images2PDFSettingsData.ImportSettings.ImageSettings.cutLines = taldario.Images2PDF.CutLines.Short;
            }
            else if (this.rbCutLinesLong.Checked)
            {
                this.images2PDFSettingsData.ImportSettings.ImageSettings.cutLines = taldario.Images2PDF.CutLines.Long;
            }
            else
            {
                this.images2PDFSettingsData.ImportSettings.ImageSettings.cutLines = taldario.Images2PDF.CutLines.No;
            }

            SetImportSettings(images2PDFSettingsData);
        }

        /// <summary>
        /// Same decision as rbCutLinesNo_CheckedChanged, run when the Short button itself changes.
        /// </summary>
        private void rbCutLinesShort_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbCutLinesShort.Checked)
            {
                this.images2PDFSettingsData.ImportSettings.ImageSettings.cutLines = taldario.Images2PDF.CutLines.Short; 
            }
            else if (this.rbCutLinesLong.Checked)
            {
                this.images2PDFSettingsData.ImportSettings.ImageSettings.cutLines = taldario.Images2PDF.CutLines.Long;
            }
            else
            {
                this.images2PDFSettingsData.ImportSettings.ImageSettings.cutLines = taldario.Images2PDF.CutLines.No;
            }

            SetImportSettings(images2PDFSettingsData);
        }

        /// <summary>
        /// Writes the flag only, without re-applying settings; it also runs when SetImportSettings
        /// sets the check box, writing back the same value.
        /// </summary>
        private void chkImportImagesOnlyOnce_CheckedChanged(object sender, EventArgs e)
        {
            images2PDFSettingsData.ImportSettings.ImportCommon.importImagesOnlyOnce = chkImportImagesOnlyOnce.Checked;
        }

        /// <summary>
        /// Index -1 (nothing selected) and index 0 both give Original.
        /// </summary>
        private PaperSize GetSelectedPaperSize()
        {         
            if (this.cbPaperSize.SelectedIndex == 1)
            {
                return PaperSize.A1;
            }
            if (this.cbPaperSize.SelectedIndex == 2)
            {
                return PaperSize.A2;
            }
            if (this.cbPaperSize.SelectedIndex == 3)
            {
                return PaperSize.A3;
            }
            if (this.cbPaperSize.SelectedIndex == 4)
            {
                return PaperSize.A4;
            }
            if (this.cbPaperSize.SelectedIndex == 5)
            {
                return PaperSize.A5;
            }
            if (this.cbPaperSize.SelectedIndex == 6)
            {
                return PaperSize.A6;
            }
            if (this.cbPaperSize.SelectedIndex == 7)
            {
                return PaperSize.Letter;
            }

            return PaperSize.Original;
        }

        private void btnBackgroundColor_Click(object sender, EventArgs e)
        {
            ColorDialog colorDlg = new ColorDialog();
            if (colorDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Rebuilding from R, G and B makes the colour fully opaque and drops any
                // known-colour name; picking Red stores 255,0,0 and the tooltip reads #FF0000.
                Color color = Color.FromArgb(colorDlg.Color.R, colorDlg.Color.G, colorDlg.Color.B);
                images2PDFSettingsData.ImportSettings.ImageSettings.backgroundColor = color;
                // Stores the colour in the held settings and re-applies them, which also refreshes
                // the button, tooltip and BorderControl.
                SetImportSettings(images2PDFSettingsData);

                toolTip1.SetToolTip(this.btnBackgroundColor, ColorTranslator.ToHtml(color));

                btnBackgroundColor.BackColor = color;
                this.borderControl.SetBackgroundColor(color);
            }
            // The dialog is disposed after either dialog result.
            colorDlg.Dispose();
        }
    }
}
