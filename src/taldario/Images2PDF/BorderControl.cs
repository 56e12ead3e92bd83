/*
 * A WinForms user control that edits the four page borders of the image-to-PDF settings and paints
 * a scaled preview of a sample page with those borders and any cut marks. SetSettingsData must run
 * before any border, checkbox or paint event does useful work: it stores the settings object that
 * every handler reads and writes directly, then SetBorders copies the values into the controls,
 * clamps oversized borders and fits the preview box to the paper's proportions. Each text edit
 * writes one border into the settings, refreshes the inner-size labels, pulls the border back if
 * less than 1 unit of paper would remain, and invalidates the preview so pic_Paint redraws it.
 * Translate supplies the translator used for the tooltip and the inner-size label texts.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using taldario.DynamicTranslator;
using taldario.Images2PDF.Properties;

namespace taldario.Images2PDF
{
    public partial class BorderControl : UserControl
    {
        /// <summary>
        /// Smallest inner width and height, in the paper's units, that CheckBorders keeps free
        /// between opposite borders; it is not used by the per-box text handlers, which only keep 1
        /// unit.
        /// </summary>
        private const int minWidth = 10;
        private const int minHeight = 10;

        /// <summary>
        /// Stays null until Translate is called with a non-null translator; until then the
        /// inner-size labels keep their designer text.
        /// </summary>
        private Translator translator;
        private ToolTip toolTip = new ToolTip();

        private Images2PDFSettingsData images2PDFSettingsData;
        /// <summary>
        /// Sample picture drawn in the preview; its Tag holds the PaperOrientation that pic_Click
        /// reads to decide which sample to swap in, so any image assigned here needs that Tag set.
        /// </summary>
        public System.Drawing.Image previewImage;
        /// <summary>
        /// When true, clicks on the preview no longer swap the sample between portrait and
        /// landscape.
        /// </summary>
        public bool originalImage;

        public BorderControl()
        {
            // The sample starts as the portrait resource, tagged so the first click switches to
            // landscape.
            InitializeComponent();
            previewImage = Resources.previewPortrait;
            previewImage.Tag = PaperOrientation.Portrait;

            double left, top, width, height;

            // Fits the designer-sized picture box into panel1 with no borders and takes the
            // returned position and size, rounded to whole pixels; AdjustPictureBox repeats this
            // later with the real paper size.
            DrawingTools.AdjustObjectBox(previewPicture.Width, previewPicture.Height, panel1.Width, panel1.Height, out left, out top, out width, out height, new Borders(0, 0, 0, 0));
            var x = (int) Math.Round(left);
            var y = (int) Math.Round(top);
            var w = (int) Math.Round(width);
            var h = (int) Math.Round(height);

            previewPicture.Left = x;
            previewPicture.Top = y;
            previewPicture.Width = w;
            previewPicture.Height = h;
        }

        public void Translate(Translator translator)
        {
            // A null translator returns early and leaves any earlier translator in place.
            if (translator == null)
                return;
            this.translator = translator;
            translator.Translate(this);
            toolTip.SetToolTip(previewPicture, translator.GetTranslation("taldario.Images2PDF.BorderControl.Text", "previewPicture.ToolTipText"));

            // Recomputed after the translator is stored because the label texts come from its
            // formatted translations.
            CalculateInnerHeight();
            CalculateInnerWidth();
        }

        /// <summary>
        /// Brings every control in line with the given settings: inputs are enabled only when the
        /// paper size is not Original, and the border boxes only when borders are in use. Setting
        /// Checked and the box texts raises CheckedChanged and TextChanged, which write the values
        /// back into the stored settings and may clamp them, so images2PDFSettingsData must already
        /// be assigned when this runs.
        /// </summary>
        private void SetBorders(bool useBorders, Borders borders, taldario.Images2PDF.PaperSize paperSize)
        {
            bool newStatus;
            if(paperSize!=PaperSize.Original)
                newStatus = true;
            else
                newStatus = false;

            // Each Enabled and Text write is guarded by a comparison so the property is set, and
            // its change event raised, only when the value actually differs.
            if (gbBorders.Enabled != newStatus)
                gbBorders.Enabled = newStatus;
            
            if (chkUseBorders.Enabled != newStatus)
                chkUseBorders.Enabled = newStatus;
            
            if (newStatus)
            {
                if (useBorders)
                {
                    // Clamps the stored borders to the paper before the boxes are enabled; it may
                    // rewrite the text boxes for an axis that did not fit.
                    CheckBorders();
                    
                    if (lblBorderBottom.Enabled != newStatus)
                        lblBorderBottom.Enabled = newStatus;

                    if (txtBorderBottom.Enabled != newStatus)
                        txtBorderBottom.Enabled = newStatus;
                    
                    if (lblBorderLeft.Enabled != newStatus)
                        lblBorderLeft.Enabled = newStatus;

                    if (txtBorderLeft.Enabled != newStatus)
                        txtBorderLeft.Enabled = newStatus;
                    
                    if (lblBorderRight.Enabled != newStatus)
                        lblBorderRight.Enabled = newStatus;

                    if (txtBorderRight.Enabled != newStatus)
                        txtBorderRight.Enabled = newStatus;
                    
                    if (lblBorderTop.Enabled != newStatus)
                        lblBorderTop.Enabled = newStatus;
                    
                    if (txtBorderTop.Enabled != newStatus)
                        txtBorderTop.Enabled = newStatus;
                }
            }
            
            // Changing Checked here runs chkUseBorders_CheckedChanged, which enables or disables
            // the rest of the group to match useBorders.
            if (useBorders != chkUseBorders.Checked)
                chkUseBorders.Checked = useBorders;

            if (txtBorderBottom.Text != borders.bottom.ToString())
                txtBorderBottom.Text = borders.bottom.ToString();

            if (txtBorderLeft.Text != borders.left.ToString())
                txtBorderLeft.Text = borders.left.ToString();

            if (txtBorderRight.Text != borders.right.ToString())
                txtBorderRight.Text = borders.right.ToString();

            if (txtBorderTop.Text != borders.top.ToString())
                txtBorderTop.Text = borders.top.ToString();

            // With Original paper size there is no page to preview, so the picture box is hidden;
            // AdjustPictureBox below applies the same rule again and also resizes.
            if (images2PDFSettingsData.ImportSettings.ImageSettings.paperSize != PaperSize.Original)
                previewPicture.Visible = true;
            else
                previewPicture.Visible = false;

            CalculateInnerHeight();
            CalculateInnerWidth();
            AdjustPictureBox();
        }

        /// <summary>
        /// Draws the sample page into the preview: the sample is turned by the set rotation, fitted
        /// inside the scaled borders, then outlined by the border rectangle and by cut marks when
        /// these are enabled.
        /// </summary>
        private void pic_Paint(object sender, PaintEventArgs e)
        {
            // These stay 0 when the paper size is Original or borders are off, so the sample is
            // then fitted to the whole preview box.
            int b_left = 0;
            int b_top = 0;
            int b_right = 0;
            int b_bottom = 0;

            if (images2PDFSettingsData == null || previewImage == null)
                return;

            // The sample is turned on a copy, so each paint starts from the unturned sample.
            var image = (System.Drawing.Image) previewImage.Clone();
            // Only 90, 180 and 270 turn the sample; any other rotation value draws it unturned.
            if (images2PDFSettingsData.ImportSettings.ImageSettings.rotation == 90)
                image.RotateFlip(RotateFlipType.Rotate90FlipNone);
            else if (images2PDFSettingsData.ImportSettings.ImageSettings.rotation == 180)
                image.RotateFlip(RotateFlipType.Rotate180FlipNone);
            else if (images2PDFSettingsData.ImportSettings.ImageSettings.rotation == 270)
                image.RotateFlip(RotateFlipType.Rotate270FlipNone);

            var paperWidth = Paper.Width(images2PDFSettingsData.ImportSettings.ImageSettings.paperSize, images2PDFSettingsData.ImportSettings.ImageSettings.paperOrientation);

            if (images2PDFSettingsData.ImportSettings.ImageSettings.paperSize != PaperSize.Original)
                if (chkUseBorders.Checked)
                {
                    // Each border is scaled from paper units to pixels by the ratio of preview
                    // width to paper width, for all four sides, which holds because
                    // AdjustPictureBox gives the box the paper's proportions. Example: a
                    // 124-pixel-wide box, paper width 210 and a left border of 20 give 124 * 20 /
                    // 210 = 11.8, cut to 11 pixels.
                    b_left = (int) (previewPicture.Width*images2PDFSettingsData.ImportSettings.ImageSettings.Borders.left/paperWidth);
                    b_right = (int)(previewPicture.Width * images2PDFSettingsData.ImportSettings.ImageSettings.Borders.right / paperWidth);
                    b_top = (int)(previewPicture.Width * images2PDFSettingsData.ImportSettings.ImageSettings.Borders.top / paperWidth);
                    b_bottom = (int)(previewPicture.Width * images2PDFSettingsData.ImportSettings.ImageSettings.Borders.bottom / paperWidth);
                }

            double left, top, width, height;

            // AdjustObjectBox returns the place and size of the turned sample inside the preview
            // box, leaving the scaled borders free; the results are rounded to whole pixels and
            // also serve as the anchor points for the cut marks.
            DrawingTools.AdjustObjectBox(image.Width, image.Height, previewPicture.Width, previewPicture.Height, out left, out top, out width, out height, new Borders(b_left, b_top, b_right, b_bottom));
            var x = (int)Math.Round(left);
            var y = (int)Math.Round(top);
            var w = (int)Math.Round(width);
            var h = (int)Math.Round(height);

            // DrawImage with three points maps the image's upper-left, upper-right and lower-left
            // corners onto them, so these points draw the sample into the rectangle x, y, w, h.
            var destPoint1 = new Point(x, y);
            var destPoint2 = new Point(x + w, y);
            var destPoint3 = new Point(x, y + h);

            Point[] destPara = { destPoint1, destPoint2, destPoint3 };

            e.Graphics.DrawImage(image, destPara);
            // The turned copy is no longer needed once drawn; previewImage itself is left
            // untouched.
            image.Dispose();

            if (images2PDFSettingsData.ImportSettings.ImageSettings.paperSize != PaperSize.Original)
                if (chkUseBorders.Checked)
                {
                    // Light gray outline of the area left inside the borders, in preview pixels.
                    var pen = new Pen(Color.LightGray, 1f);
                    var rect = new Rectangle(b_left, b_top, previewPicture.Width - (b_left + b_right), previewPicture.Height - (b_top + b_bottom));
                    e.Graphics.DrawRectangle(pen, rect);
                    pen.Dispose();
                }

            // Cut marks are drawn around the sample's rectangle, not around the border rectangle.
            if (images2PDFSettingsData.ImportSettings.ImageSettings.cutLines != CutLines.No)
            {
                // The mark length of 15 and the gap of 2 are in paper units and are scaled to
                // pixels like the borders. Example: a 124-pixel box and paper width 210 give 124 *
                // 15 / 210 = 8.86, cut to 8, and 124 * 2 / 210 = 1.18, cut to 1.
                const int length = 15;
                var sizeScreen = (int)((float)previewPicture.Width * length / paperWidth);

                const int border = 2;
                var borderScreen = (int)((float)previewPicture.Width * border / paperWidth);

                var pen = new Pen(Color.Black, 1f);

                // Short marks are eight ticks, two per corner, each on the line of an edge and
                // running from sizeScreen to borderScreen outside the sample, so a small gap is
                // left at the corner.
                if (images2PDFSettingsData.ImportSettings.ImageSettings.cutLines == CutLines.Short)
                {
                    e.Graphics.DrawLine(pen, new Point((x - sizeScreen), y), new Point((x - borderScreen), y));
                    e.Graphics.DrawLine(pen, new Point(x, (y - sizeScreen)), new Point(x, (y - borderScreen)));
                    e.Graphics.DrawLine(pen, new Point((x + w + sizeScreen), y), new Point((x + w + borderScreen), y));
                    e.Graphics.DrawLine(pen, new Point((x + w), (y - sizeScreen)), new Point((x + w), (y - borderScreen)));
                    e.Graphics.DrawLine(pen, new Point((x - sizeScreen), (y + h)), new Point((x - borderScreen), (y + h)));
                    e.Graphics.DrawLine(pen, new Point(x, (y + h + sizeScreen)), new Point(x, (y + h + borderScreen)));
                    e.Graphics.DrawLine(pen, new Point((x + w + sizeScreen), (y + h)), new Point((x + w + borderScreen), (y + h)));
                    e.Graphics.DrawLine(pen, new Point((x + w), (y + h + sizeScreen)), new Point((x + w), (y + h + borderScreen)));
                }

                // Long marks are four lines along the sample's edges, each extending sizeScreen
                // past both ends.
                if (images2PDFSettingsData.ImportSettings.ImageSettings.cutLines == CutLines.Long)
                {
                    e.Graphics.DrawLine(pen, new Point((x - sizeScreen), y), new Point((x + w + sizeScreen), y));
                    e.Graphics.DrawLine(pen, new Point((x - sizeScreen), (y + h)), new Point((x + w + sizeScreen), (y + h)));

                    e.Graphics.DrawLine(pen, new Point(x, (y - sizeScreen)), new Point(x, (y + h + sizeScreen)));
                    e.Graphics.DrawLine(pen, new Point((x + w), (y - sizeScreen)), new Point((x + w), (y + h + sizeScreen)));
                }
                pen.Dispose();
              }


        }


        /// <summary>
        /// Shrinks the stored borders when a pair plus the minimum inner size exceeds the paper.
        /// Half the excess is taken from each side; if one side goes negative, its deficit moves to
        /// the other side and it becomes 0, and if both go negative both become 0. Example: paper
        /// width 210, left 10 and right 250 give 270, excess 60, so left -20 and right 220, then
        /// right 200 and left 0, which fits exactly with the 10-unit minimum.
        /// </summary>
        private void CheckBorders()
        {
            var innerWidth = (int) images2PDFSettingsData.ImportSettings.ImageSettings.Borders.right +
                             (int) images2PDFSettingsData.ImportSettings.ImageSettings.Borders.left + minWidth;
            var innerHeight = (int) images2PDFSettingsData.ImportSettings.ImageSettings.Borders.top +
                              (int) images2PDFSettingsData.ImportSettings.ImageSettings.Borders.bottom + minHeight;

            var paperWidth = Paper.Width(images2PDFSettingsData.ImportSettings.ImageSettings.paperSize, images2PDFSettingsData.ImportSettings.ImageSettings.paperOrientation);
            var paperHeight = Paper.Height(images2PDFSettingsData.ImportSettings.ImageSettings.paperSize, images2PDFSettingsData.ImportSettings.ImageSettings.paperOrientation);

            if (innerWidth > paperWidth)
            {
                var diffWidth = innerWidth - paperWidth;

                images2PDFSettingsData.ImportSettings.ImageSettings.Borders.right = images2PDFSettingsData.ImportSettings.ImageSettings.Borders.right - diffWidth/2;
                images2PDFSettingsData.ImportSettings.ImageSettings.Borders.left =
                    images2PDFSettingsData.ImportSettings.ImageSettings.Borders.left - diffWidth/2;

                if (images2PDFSettingsData.ImportSettings.ImageSettings.Borders.right < 0 && images2PDFSettingsData.ImportSettings.ImageSettings.Borders.left < 0)
                {
                    images2PDFSettingsData.ImportSettings.ImageSettings.Borders.right = 0;
                    images2PDFSettingsData.ImportSettings.ImageSettings.Borders.left = 0;
                }

                if (images2PDFSettingsData.ImportSettings.ImageSettings.Borders.right < 0)
                {
                    images2PDFSettingsData.ImportSettings.ImageSettings.Borders.left =
                        images2PDFSettingsData.ImportSettings.ImageSettings.Borders.left + images2PDFSettingsData.ImportSettings.ImageSettings.Borders.right;
                    images2PDFSettingsData.ImportSettings.ImageSettings.Borders.right = 0;
                }

                if (images2PDFSettingsData.ImportSettings.ImageSettings.Borders.left < 0)
                {
                    images2PDFSettingsData.ImportSettings.ImageSettings.Borders.right =
                        images2PDFSettingsData.ImportSettings.ImageSettings.Borders.right + images2PDFSettingsData.ImportSettings.ImageSettings.Borders.left;
                    images2PDFSettingsData.ImportSettings.ImageSettings.Borders.left = 0;
                }

                // Written only for an axis that was corrected; each assignment raises that box's
                // TextChanged, which stores the value again and refreshes the preview.
                txtBorderLeft.Text = Tools.FormatNumber(images2PDFSettingsData.ImportSettings.ImageSettings.Borders.left, 0);
                txtBorderRight.Text = Tools.FormatNumber(images2PDFSettingsData.ImportSettings.ImageSettings.Borders.right, 0);
            }

            if (innerHeight > paperHeight)
            {
                var diffHeight = innerHeight - paperHeight;

                images2PDFSettingsData.ImportSettings.ImageSettings.Borders.top = images2PDFSettingsData.ImportSettings.ImageSettings.Borders.top - diffHeight/2;
                images2PDFSettingsData.ImportSettings.ImageSettings.Borders.bottom =
                    images2PDFSettingsData.ImportSettings.ImageSettings.Borders.bottom - diffHeight/2;

                if (images2PDFSettingsData.ImportSettings.ImageSettings.Borders.top < 0 && images2PDFSettingsData.ImportSettings.ImageSettings.Borders.bottom < 0)
                {
                    images2PDFSettingsData.ImportSettings.ImageSettings.Borders.top = 0;
                    images2PDFSettingsData.ImportSettings.ImageSettings.Borders.bottom = 0;
                }

                if (images2PDFSettingsData.ImportSettings.ImageSettings.Borders.top < 0)
                {
                    images2PDFSettingsData.ImportSettings.ImageSettings.Borders.bottom =
                        images2PDFSettingsData.ImportSettings.ImageSettings.Borders.bottom + images2PDFSettingsData.ImportSettings.ImageSettings.Borders.top;
                    images2PDFSettingsData.ImportSettings.ImageSettings.Borders.top = 0;
                }

                if (images2PDFSettingsData.ImportSettings.ImageSettings.Borders.bottom < 0)
                {
                    images2PDFSettingsData.ImportSettings.ImageSettings.Borders.top =
                        images2PDFSettingsData.ImportSettings.ImageSettings.Borders.top + images2PDFSettingsData.ImportSettings.ImageSettings.Borders.bottom;
                    images2PDFSettingsData.ImportSettings.ImageSettings.Borders.bottom = 0;
                }

                txtBorderTop.Text = Tools.FormatNumber(images2PDFSettingsData.ImportSettings.ImageSettings.Borders.top, 0);
                txtBorderBottom.Text = Tools.FormatNumber(images2PDFSettingsData.ImportSettings.ImageSettings.Borders.bottom, 0);
            }
        }

        /// <summary>
        /// An emptied box is set to "0" so the conversion in the TextChanged handlers has a number
        /// to read; this write raises TextChanged again, which handles the "0" first.
        /// </summary>
        private void CheckTextBox(TextBox textBox)
        {
            if (textBox.Text.Length == 0)
                textBox.Text = "0";
        }

        /// <summary>
        /// Lets through only digits, the comma and backspace; any other key is marked handled so it
        /// never reaches the box.
        /// </summary>
        private void txtBorderLeft_KeyPress(object sender, KeyPressEventArgs e)
        {
            var allowedChars = "1234567890," + (char) Keys.Back;
            if (allowedChars.IndexOf(e.KeyChar.ToString()) < 0)
                e.Handled = true;
        }

        /// <summary>
        /// Stores the typed left border and, if it would leave less than 1 unit of paper width,
        /// sets it to paper width minus right border minus 1. Example: paper width 210, right 100
        /// and a typed left of 150 give inner width -40, so left becomes 109 and inner width 1.
        /// Rewriting the text re-enters this handler, which then finds inner width 1 and makes no
        /// further change.
        /// </summary>
        private void txtBorderLeft_TextChanged(object sender, EventArgs e)
        {
            CheckTextBox(txtBorderLeft);
            images2PDFSettingsData.ImportSettings.ImageSettings.Borders.left = Convert.ToInt32(txtBorderLeft.Text);

            var innerWidth = CalculateInnerWidth();

            if (innerWidth < 1)
            {
                var paperWidth = Paper.Width(images2PDFSettingsData.ImportSettings.ImageSettings.paperSize, images2PDFSettingsData.ImportSettings.ImageSettings.paperOrientation);
                // When the paper width is not positive the typed value is kept as it stands.
                if (paperWidth > 0)
                {
                    images2PDFSettingsData.ImportSettings.ImageSettings.Borders.left = paperWidth -
                                                                                       (images2PDFSettingsData.ImportSettings.ImageSettings.Borders.right + 1);
                    txtBorderLeft.Text = images2PDFSettingsData.ImportSettings.ImageSettings.Borders.left.ToString();
                }
            }
            previewPicture.Invalidate();
        }

        private void txtBorderTop_KeyPress(object sender, KeyPressEventArgs e)
        {
            var allowedChars = "1234567890," + (char) Keys.Back;
            if (allowedChars.IndexOf(e.KeyChar.ToString()) < 0)
                e.Handled = true;
        }

        /// <summary>
        /// Same pattern as the left border, for the vertical axis: the top border is lowered to
        /// paper height minus bottom minus 1 when the inner height would fall below 1.
        /// </summary>
        private void txtBorderTop_TextChanged(object sender, EventArgs e)
        {
            CheckTextBox(txtBorderTop);
            images2PDFSettingsData.ImportSettings.ImageSettings.Borders.top = Convert.ToInt32(txtBorderTop.Text);

            var innerHeight = CalculateInnerHeight();

            if (innerHeight < 1)
            {
                var paperHeight = Paper.Height(images2PDFSettingsData.ImportSettings.ImageSettings.paperSize, images2PDFSettingsData.ImportSettings.ImageSettings.paperOrientation);
                if (paperHeight > 0)
                {
                    images2PDFSettingsData.ImportSettings.ImageSettings.Borders.top = paperHeight - (images2PDFSettingsData.ImportSettings.ImageSettings.Borders.bottom + 1);
                    txtBorderTop.Text = images2PDFSettingsData.ImportSettings.ImageSettings.Borders.top.ToString();
                }
            }
            previewPicture.Invalidate();
        }

        private void txtBorderRight_KeyPress(object sender, KeyPressEventArgs e)
        {
            var allowedChars = "1234567890," + (char) Keys.Back;
            if (allowedChars.IndexOf(e.KeyChar.ToString()) < 0)
                e.Handled = true;
        }

        /// <summary>
        /// Same pattern as the left border, with the right border lowered to paper width minus left
        /// minus 1 when the inner width would fall below 1.
        /// </summary>
        private void txtBorderRight_TextChanged(object sender, EventArgs e)
        {
            CheckTextBox(txtBorderRight);
            images2PDFSettingsData.ImportSettings.ImageSettings.Borders.right = Convert.ToInt32(txtBorderRight.Text);

            var innerWidth = CalculateInnerWidth();

            if (innerWidth < 1)
            {
                var paperWidth = Paper.Width(images2PDFSettingsData.ImportSettings.ImageSettings.paperSize, images2PDFSettingsData.ImportSettings.ImageSettings.paperOrientation);
                if (paperWidth > 0)
                {
                    images2PDFSettingsData.ImportSettings.ImageSettings.Borders.right = paperWidth -
                                                                                        (images2PDFSettingsData.ImportSettings.ImageSettings.Borders.left + 1);
                    txtBorderRight.Text = images2PDFSettingsData.ImportSettings.ImageSettings.Borders.right.ToString();
                }
            }

            previewPicture.Invalidate();
        }

        private void txtBorderBottom_KeyPress(object sender, KeyPressEventArgs e)
        {
            var allowedChars = "1234567890," + (char) Keys.Back;
            if (allowedChars.IndexOf(e.KeyChar.ToString()) < 0)
                e.Handled = true;
        }

        /// <summary>
        /// Same pattern as the top border, with the bottom border lowered to paper height minus top
        /// minus 1 when the inner height would fall below 1.
        /// </summary>
        private void txtBorderBottom_TextChanged(object sender, EventArgs e)
        {
            CheckTextBox(txtBorderBottom);
            images2PDFSettingsData.ImportSettings.ImageSettings.Borders.bottom = Convert.ToInt32(txtBorderBottom.Text);

            var innerHeight = CalculateInnerHeight();

            if (innerHeight < 1)
            {
                var paperHeight = Paper.Height(images2PDFSettingsData.ImportSettings.ImageSettings.paperSize, images2PDFSettingsData.ImportSettings.ImageSettings.paperOrientation);
                if (paperHeight > 0)
                {
                    images2PDFSettingsData.ImportSettings.ImageSettings.Borders.bottom = paperHeight -
                                                                                         (images2PDFSettingsData.ImportSettings.ImageSettings.Borders.top + 1);
                    txtBorderBottom.Text = images2PDFSettingsData.ImportSettings.ImageSettings.Borders.bottom.ToString();
                }
            }

            previewPicture.Invalidate();
        }

        /// <summary>
        /// Returns paper height minus the top and bottom borders, which is negative when the
        /// borders exceed the paper and 0 before any settings are stored; when a translator is set
        /// it also writes the value into the inner-height label.
        /// </summary>
        private int CalculateInnerHeight()
        {
            int innerHeight = 0;
            if (images2PDFSettingsData != null)
                innerHeight = Paper.Height(images2PDFSettingsData.ImportSettings.ImageSettings.paperSize,
                                     images2PDFSettingsData.ImportSettings.ImageSettings.paperOrientation) -
                        (int)(images2PDFSettingsData.ImportSettings.ImageSettings.Borders.top + images2PDFSettingsData.ImportSettings.ImageSettings.Borders.bottom);
            
            if (translator != null)
                lblInnerHeight.Text = translator.GetFormattedTranslation(GetType().FullName, "lblInnerHeight.Text", innerHeight);

            return innerHeight;
        }

        /// <summary>
        /// Returns paper width minus the left and right borders in the same way, and refreshes the
        /// inner-width label when a translator is set; the text handlers use the result to decide
        /// whether to pull a border back.
        /// </summary>
        private int CalculateInnerWidth()
        {
            int innerWidth = 0;
            if (images2PDFSettingsData != null)
                innerWidth = Paper.Width(images2PDFSettingsData.ImportSettings.ImageSettings.paperSize,
                                   images2PDFSettingsData.ImportSettings.ImageSettings.paperOrientation) -
                                   (int)(images2PDFSettingsData.ImportSettings.ImageSettings.Borders.left + images2PDFSettingsData.ImportSettings.ImageSettings.Borders.right);

            if (translator != null)
                lblInnerWidth.Text = translator.GetFormattedTranslation(GetType().FullName, "lblInnerWidth.Text", innerWidth);

            return innerWidth;
        }

        /// <summary>
        /// Returns the object stored by SetSettingsData, which the handlers of this control have
        /// been editing in place.
        /// </summary>
        public Images2PDFSettingsData GetSettings()
        {
            return images2PDFSettingsData;
        }

        /// <summary>
        /// Must be called before the user can edit anything, since every event handler reads the
        /// stored object without checking for null. SetBorders then raises text and checkbox events
        /// that write back into this same object.
        /// </summary>
        public void SetSettingsData(Images2PDFSettingsData images2PDFSettingsData)
        {
            this.images2PDFSettingsData = images2PDFSettingsData;

            SetBorders(images2PDFSettingsData.ImportSettings.ImageSettings.useBorders, images2PDFSettingsData.ImportSettings.ImageSettings.Borders,
                       images2PDFSettingsData.ImportSettings.ImageSettings.paperSize);
        }

        /// <summary>
        /// Changes the fill behind the sample and repaints so the new color shows at once.
        /// </summary>
        public void SetBackgroundColor(Color backgroundColor)
        {
            previewPicture.BackColor = backgroundColor;
            previewPicture.Invalidate();
        }

        /// <summary>
        /// Stores the new flag and enables or disables every other control in the group, including
        /// the preview panel and the inner-size labels, to match it.
        /// </summary>
        private void chkUseBorders_CheckedChanged(object sender, EventArgs e)
        {
            images2PDFSettingsData.ImportSettings.ImageSettings.useBorders = chkUseBorders.Checked;

            foreach (Control c in gbBorders.Controls)
                if (c != chkUseBorders && c != gbBorders)
                    if (c.Enabled != images2PDFSettingsData.ImportSettings.ImageSettings.useBorders)
                        c.Enabled = images2PDFSettingsData.ImportSettings.ImageSettings.useBorders;

            // Refreshed because the inner-size labels have just been enabled or disabled.
            CalculateInnerHeight();
            CalculateInnerWidth();

            previewPicture.Invalidate();
        }

        /// <summary>
        /// Hides the preview for Original paper size; otherwise fits the picture box into panel1
        /// with the paper's width-to-height proportions, so one scale factor serves both axes in
        /// pic_Paint. Example: a paper 210 wide and 297 high is fitted to the height of the
        /// 183-square panel, about 129 by 183 pixels.
        /// </summary>
        private void AdjustPictureBox()
        {
            if (images2PDFSettingsData.ImportSettings.ImageSettings.paperSize == PaperSize.Original)
            {
                if (previewPicture.Visible)
                    previewPicture.Visible = false;
            }
            else
            {
                if (!previewPicture.Visible)
                    previewPicture.Visible = true;

                var paperWidth = Paper.Width(images2PDFSettingsData.ImportSettings.ImageSettings.paperSize, images2PDFSettingsData.ImportSettings.ImageSettings.paperOrientation);
                var paperHeight = Paper.Height(images2PDFSettingsData.ImportSettings.ImageSettings.paperSize, images2PDFSettingsData.ImportSettings.ImageSettings.paperOrientation);

                double left, top, width, height;

                DrawingTools.AdjustObjectBox(paperWidth, paperHeight, panel1.Width, panel1.Height, out left, out top, out width, out height, new Borders(0, 0, 0, 0));
                var x = (int) Math.Round(left);
                var y = (int) Math.Round(top);
                var w = (int) Math.Round(width);
                var h = (int) Math.Round(height);

                previewPicture.Left = x;
                previewPicture.Top = y;
                previewPicture.Width = w;
                previewPicture.Height = h;

                previewPicture.Invalidate();
            }
        }

        /// <summary>
        /// Switches the sample between the portrait and landscape resources, using the Tag set with
        /// each image to know which one is shown, then repaints the preview.
        /// </summary>
        private void pic_Click(object sender, EventArgs e)
        {
            if (originalImage)
                return;

            if ((PaperOrientation) previewImage.Tag == PaperOrientation.Portrait)
            {
                previewImage = Resources.previewLandscape;
                previewImage.Tag = PaperOrientation.Landscape;
            }
            else
            {
                previewImage = Resources.previewPortrait;
                previewImage.Tag = PaperOrientation.Portrait;
            }

            previewPicture.Invalidate();
        }
    }
}
