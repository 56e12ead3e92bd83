/*
 * Lets the user edit the four page borders held in a settings object, and shows a scaled preview
 * of a sample image placed on the paper inside those borders. SetSettingsData stores the shared
 * settings and copies their values into the check box and text boxes through SetBorders. After
 * that, the TextChanged and CheckedChanged handlers write each edit straight back into that same
 * object and repaint the preview. Most members read the stored settings without a null check, so
 * SetSettingsData must run before any edit; only pic_Paint tolerates missing settings. Borders are
 * clamped in paper units: CheckBorders keeps a minimum inner area, and each text handler keeps the
 * inner size at least 1 when the paper dimension is positive.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Images2PDF
{
  public partial class BorderControl : UserControl
  {
    /// <summary>
    /// Minimum inner width and height that CheckBorders leaves between opposite borders, in the
    /// same units as the paper size and the borders.
    /// </summary>
    private const int minWidth = 10;
    private const int minHeight = 10;

    /// <summary>
    /// Shared settings set by SetSettingsData. Border and useBorders edits are written into its
    /// imageSettings, and GetSettings returns it.
    /// </summary>
    private Images2PDFSettingsData images2PDFSettingsData;

    /// <summary>
    /// Sample drawn in the preview. Its Tag must hold a PaperOrientation whenever pic_Click may
    /// swap it, because the click handler casts the Tag.
    /// </summary>
    public Image previewImage;
    /// <summary>
    /// When true, clicking the preview keeps the current image instead of switching between the
    /// portrait and landscape samples.
    /// </summary>
    public bool originalImage;

    public BorderControl()
    {
      InitializeComponent();

      ToolTip toolTip1 = new ToolTip();
      toolTip1.SetToolTip(this.pic, "Click on me for another sample.");
      // Portrait is the default sample; pic_Click reads the Tag to decide which sample comes next.
      this.previewImage = Properties.Resources.previewPortrait;
      this.previewImage.Tag = PaperOrientation.Portrait;
      double picX, picY, picWidth, picHeight;
      // The picture box starts at its designer size (124 by 136) inside the 183 by 183 panel.
      // AdjustObjectBox's four results become its new left, top, width and height, rounded to
      // whole pixels.
      DrawingTools.AdjustObjectBox(this.pic.Width, this.pic.Height, this.panel1.Width, this.panel1.Height, out picX, out picY, out picWidth, out picHeight, new Borders(0, 0, 0, 0));
      int _x = Convert.ToInt32(Math.Round(picX));
      int _y = Convert.ToInt32(Math.Round(picY));
      int _width = Convert.ToInt32(Math.Round(picWidth));
      int _height = Convert.ToInt32(Math.Round(picHeight));
      this.pic.Left = _x;
      this.pic.Top = _y;
      this.pic.Width = _width;
      this.pic.Height = _height;
    }

    private void SetBorders(bool useBorders, Borders borders, PaperSize paperSize)
    {
      // CheckBorders runs first, so borders too large for the paper are shrunk before the values
      // are copied into the controls.
      this.CheckBorders();
      // A PaperSize of Self disables the whole group and hides the preview, since there is no
      // fixed paper to put borders on.
      bool bActive = (paperSize != PaperSize.Self);
      if (this.gbBorders.Enabled != bActive)
        this.gbBorders.Enabled = bActive;
      if (this.chkUseBorders.Enabled != bActive)
        this.chkUseBorders.Enabled = bActive;
      if (this.lblBorderBottom.Enabled != bActive)
        this.lblBorderBottom.Enabled = bActive;
      if (this.txtBorderBottom.Enabled != bActive)
        this.txtBorderBottom.Enabled = bActive;
      if (this.lblBorderLeft.Enabled != bActive)
        this.lblBorderLeft.Enabled = bActive;
      if (this.txtBorderLeft.Enabled != bActive)
        this.txtBorderLeft.Enabled = bActive;
      if (this.lblBorderRight.Enabled != bActive)
        this.lblBorderRight.Enabled = bActive;
      if (this.txtBorderRight.Enabled != bActive)
        this.txtBorderRight.Enabled = bActive;
      if (this.lblBorderTop.Enabled != bActive)
        this.lblBorderTop.Enabled = bActive;
      if (this.txtBorderTop.Enabled != bActive)
        this.txtBorderTop.Enabled = bActive;
      // Setting Checked raises CheckedChanged only when the value differs. That handler then
      // enables or disables the other group controls to match.
      if (useBorders != this.chkUseBorders.Checked)
        this.chkUseBorders.Checked = useBorders;

      // Each assignment raises that box's TextChanged handler, which parses the text back into the
      // settings and may clamp it. Comparing first skips that round trip when nothing changed.
      if (this.txtBorderBottom.Text != borders.bottom.ToString())
        this.txtBorderBottom.Text = borders.bottom.ToString();
      if (this.txtBorderLeft.Text != borders.left.ToString())
        this.txtBorderLeft.Text = borders.left.ToString();
      if (this.txtBorderRight.Text != borders.right.ToString())
        this.txtBorderRight.Text = borders.right.ToString();
      if (this.txtBorderTop.Text != borders.top.ToString())
        this.txtBorderTop.Text = borders.top.ToString();

      if (images2PDFSettingsData.imageSettings.paperSize != PaperSize.Self)
        pic.Visible = true;
      else
        pic.Visible = false;

      // The inner-size labels are refreshed before AdjustPictureBox resizes and repaints the
      // preview.
      this.CalculateInnerHeight();
      this.CalculateInnerWidth();
      this.AdjustPictureBox();
    }

    private void pic_Paint(object sender, PaintEventArgs e)
    {
      int pageBorderLeft = 0;
      int pageBorderTop = 0;
      int pageBorderRight = 0;
      int pageBorderBottom = 0;

      // Paint can arrive before SetSettingsData has stored settings, or with no sample image; in
      // either case nothing is drawn.
      if (images2PDFSettingsData == null || this.previewImage == null)
        return;

      int paperWidth = Paper.Width(images2PDFSettingsData.imageSettings.paperSize, images2PDFSettingsData.imageSettings.paperOrientation);
      // Borders are converted from paper units to preview pixels using the width ratio for all
      // four sides. This matches the vertical scale only while pic has the paper's proportions.
      // Example: pic 124 px wide, paper 210 wide and left border 20 give 124 * 20 / 210 = 11.8,
      // truncated to 11 px.
      if (images2PDFSettingsData.imageSettings.paperSize != PaperSize.Self && this.chkUseBorders.Checked)
      {
        pageBorderLeft = (int)(this.pic.Width * images2PDFSettingsData.imageSettings.borders.left / paperWidth);
        pageBorderRight = (int)(this.pic.Width * images2PDFSettingsData.imageSettings.borders.right / paperWidth);
        pageBorderTop = (int)(this.pic.Width * images2PDFSettingsData.imageSettings.borders.top / paperWidth);
        pageBorderBottom = (int)(this.pic.Width * images2PDFSettingsData.imageSettings.borders.bottom / paperWidth);
      }

      double pictureX, pictureY, pictureWidth, pictureHeight;
      // AdjustObjectBox places the sample within pic, leaving the scaled borders free. Its results
      // are rounded to pixels and used as the sample's corners.
      DrawingTools.AdjustObjectBox(this.previewImage.Width, this.previewImage.Height, this.pic.Width, this.pic.Height, out pictureX, out pictureY, out pictureWidth, out pictureHeight, new Borders(pageBorderLeft, pageBorderTop, pageBorderRight, pageBorderBottom));
      int _x = Convert.ToInt32(Math.Round(pictureX));
      int _y = Convert.ToInt32(Math.Round(pictureY));
      int _width = Convert.ToInt32(Math.Round(pictureWidth));
      int _height = Convert.ToInt32(Math.Round(pictureHeight));

      Point pictureZero = new Point(_x, _y);
      Point pictureWidthX = new Point(_x + _width, _y);
      Point pictureHeightY = new Point(_x, _y + _height);
      // DrawImage with three points takes them as the upper-left, upper-right and lower-left
      // corners of the destination, so the sample is drawn into the rectangle at _x, _y with size
      // _width by _height.
      Point[] imageDestinations =
        {
          pictureZero,
          pictureWidthX,
          pictureHeightY
        };
      e.Graphics.DrawImage(this.previewImage, imageDestinations);

      if (images2PDFSettingsData.imageSettings.paperSize != PaperSize.Self && this.chkUseBorders.Checked)
      {
        Pen pageBorder = new Pen(Color.LightGray, 1);
        // A light gray outline marks the area inside the borders, in pic's own coordinates.
        Rectangle borderRectangle = new Rectangle(pageBorderLeft, pageBorderTop, pic.Width - (pageBorderLeft + pageBorderRight), pic.Height - (pageBorderTop + pageBorderBottom));
        e.Graphics.DrawRectangle(pageBorder, borderRectangle);
        pageBorder.Dispose();
      }

      if (images2PDFSettingsData.imageSettings.cutLines != CutLines.None)
      {
        // Cut marks are 15 paper units long and start 2 units away from the image edge; both
        // lengths are scaled to preview pixels by the width ratio. Example: pic 124 px and paper
        // 210 give 124 * 15 / 210 = 8.86, so 8 px, and 124 * 2 / 210 = 1.18, so 1 px.
        int cutLineLenghtPaper = 15;
        int cutLineLenghtPreview = (int)((float)pic.Width * (float)cutLineLenghtPaper / paperWidth);
        int cutLineLenghtPaper2 = 2;
        int cutLineLenghtPreview2 = (int)((float)pic.Width * (float)cutLineLenghtPaper2 / paperWidth);
        Pen pageBorder = new Pen(Color.Black, 1);
        // Small draws two ticks at each corner, one horizontal and one vertical. Each runs outward
        // from the gap to the full mark length, so the ticks do not touch the image.
        if (images2PDFSettingsData.imageSettings.cutLines == CutLines.Small)
        {
          // Up left side
          e.Graphics.DrawLine(pageBorder, new Point(_x - cutLineLenghtPreview, _y), new Point(_x - cutLineLenghtPreview2, _y));
          e.Graphics.DrawLine(pageBorder, new Point(_x, _y - cutLineLenghtPreview), new Point(_x, _y - cutLineLenghtPreview2));
          // Up right side
          e.Graphics.DrawLine(pageBorder, new Point(_x + _width + cutLineLenghtPreview, _y), new Point(_x + _width + cutLineLenghtPreview2, _y));
          e.Graphics.DrawLine(pageBorder, new Point(_x + _width, _y - cutLineLenghtPreview), new Point(_x + _width, _y - cutLineLenghtPreview2));
          // Bottom left side
          e.Graphics.DrawLine(pageBorder, new Point(_x - cutLineLenghtPreview, _y + _height), new Point(_x - cutLineLenghtPreview2, _y + _height));
          e.Graphics.DrawLine(pageBorder, new Point(_x, _y + _height + cutLineLenghtPreview), new Point(_x, _y + _height + cutLineLenghtPreview2));
          // Bottom right side
          e.Graphics.DrawLine(pageBorder, new Point(_x + _width + cutLineLenghtPreview, _y + _height), new Point(_x + _width + cutLineLenghtPreview2, _y + _height));
          e.Graphics.DrawLine(pageBorder, new Point(_x + _width, _y + _height + cutLineLenghtPreview), new Point(_x + _width, _y + _height + cutLineLenghtPreview2));
        }
        // Long draws one line along each image edge, extended past both ends by the mark length,
        // so the lines cross at the corners.
        if (images2PDFSettingsData.imageSettings.cutLines == CutLines.Long)
        {
          e.Graphics.DrawLine(pageBorder, new Point(_x - cutLineLenghtPreview, _y), new Point(_x + _width + cutLineLenghtPreview, _y));
          e.Graphics.DrawLine(pageBorder, new Point(_x - cutLineLenghtPreview, _y + _height), new Point(_x + _width + cutLineLenghtPreview, _y + _height));
          e.Graphics.DrawLine(pageBorder, new Point(_x, _y - cutLineLenghtPreview), new Point(_x, _y + _height + cutLineLenghtPreview));
          e.Graphics.DrawLine(pageBorder, new Point(_x + _width, _y - cutLineLenghtPreview), new Point(_x + _width, _y + _height + cutLineLenghtPreview));
        }
        pageBorder.Dispose();
      }
    }

    /// <summary>
    /// Shrinks a pair of opposite borders when the two borders plus the minimum inner size exceed
    /// the paper dimension. It then writes the new values into the text boxes, which in turn raises
    /// their TextChanged handlers.
    /// </summary>
    private void CheckBorders()
    {
      int minPageWidth = (int)images2PDFSettingsData.imageSettings.borders.right + (int)images2PDFSettingsData.imageSettings.borders.left + minWidth;
      int minPageHeight = (int)images2PDFSettingsData.imageSettings.borders.top + (int)images2PDFSettingsData.imageSettings.borders.bottom + minHeight;
      int paperWidth = Paper.Width(images2PDFSettingsData.imageSettings.paperSize, images2PDFSettingsData.imageSettings.paperOrientation);
      int paperHeight = Paper.Height(images2PDFSettingsData.imageSettings.paperSize, images2PDFSettingsData.imageSettings.paperOrientation);

      if (minPageWidth > paperWidth)
      {
        // The excess is split between the two sides by integer halving, so an odd excess removes
        // one less than the difference. Example: paper 210, left 150 and right 100 give 150 + 100
        // + 10 = 260 and a difference of 50, so left becomes 125 and right 75.
        int difference = minPageWidth - paperWidth;
        images2PDFSettingsData.imageSettings.borders.right = images2PDFSettingsData.imageSettings.borders.right - (difference / 2);
        images2PDFSettingsData.imageSettings.borders.left = images2PDFSettingsData.imageSettings.borders.left - (difference / 2);
        // If both borders went negative, both are zeroed. If only one did, its deficit is moved
        // onto the other side and it is set to 0.
        if (images2PDFSettingsData.imageSettings.borders.right < 0 && images2PDFSettingsData.imageSettings.borders.left < 0)
        {
          images2PDFSettingsData.imageSettings.borders.right = 0;
          images2PDFSettingsData.imageSettings.borders.left = 0;
        }
        if (images2PDFSettingsData.imageSettings.borders.right < 0)
        {
          images2PDFSettingsData.imageSettings.borders.left = images2PDFSettingsData.imageSettings.borders.left + images2PDFSettingsData.imageSettings.borders.right;
          images2PDFSettingsData.imageSettings.borders.right = 0;
        }

        if (images2PDFSettingsData.imageSettings.borders.left < 0)
        {
          images2PDFSettingsData.imageSettings.borders.right = images2PDFSettingsData.imageSettings.borders.right + images2PDFSettingsData.imageSettings.borders.left;
          images2PDFSettingsData.imageSettings.borders.left = 0;
        }

        this.txtBorderLeft.Text = Tools.FormatNumber(images2PDFSettingsData.imageSettings.borders.left, 0);
        this.txtBorderRight.Text = Tools.FormatNumber(images2PDFSettingsData.imageSettings.borders.right, 0);
      }
      // Top and bottom are balanced the same way against the paper height.
      if (minPageHeight > paperHeight)
      {
        int difference = minPageHeight - paperHeight;
        images2PDFSettingsData.imageSettings.borders.top = images2PDFSettingsData.imageSettings.borders.top - (difference / 2);
        images2PDFSettingsData.imageSettings.borders.bottom = images2PDFSettingsData.imageSettings.borders.bottom - (difference / 2);
        if (images2PDFSettingsData.imageSettings.borders.top < 0 && images2PDFSettingsData.imageSettings.borders.bottom < 0)
        {
          images2PDFSettingsData.imageSettings.borders.top = 0;
          images2PDFSettingsData.imageSettings.borders.bottom = 0;
        }
        if (images2PDFSettingsData.imageSettings.borders.top < 0)
        {
          images2PDFSettingsData.imageSettings.borders.bottom = images2PDFSettingsData.imageSettings.borders.bottom + images2PDFSettingsData.imageSettings.borders.top;
          images2PDFSettingsData.imageSettings.borders.top = 0;
        }

        if (images2PDFSettingsData.imageSettings.borders.bottom < 0)
        {
          images2PDFSettingsData.imageSettings.borders.top = images2PDFSettingsData.imageSettings.borders.top + images2PDFSettingsData.imageSettings.borders.bottom;
          images2PDFSettingsData.imageSettings.borders.bottom = 0;
        }

        this.txtBorderTop.Text = Tools.FormatNumber(images2PDFSettingsData.imageSettings.borders.top, 0);
        this.txtBorderBottom.Text = Tools.FormatNumber(images2PDFSettingsData.imageSettings.borders.bottom, 0);
      }
    }

    /// <summary>
    /// Empty text becomes "0". The assignment raises TextChanged again, so the nested call handles
    /// "0" first and the outer call then parses the same text.
    /// </summary>
    private void CheckTextBox(TextBox textBox)
    {
      if (textBox.Text.Length == 0)
        textBox.Text = "0";
    }

    private void txtBorderLeft_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Only digits, the comma and backspace get through; marking any other key Handled keeps it
      // out of the box. All four border boxes use this same filter.
      const string digits = "1234567890,\b";
      if (digits.IndexOf(e.KeyChar.ToString()) < 0)
        e.Handled = true;
    }

    private void txtBorderLeft_TextChanged(object sender, EventArgs e)
    {
      this.CheckTextBox(this.txtBorderLeft);
      // The number before a comma is read; text that is no whole number gives 0.
      int left;
      int.TryParse(this.txtBorderLeft.Text.Split(',')[0], out left);
      images2PDFSettingsData.imageSettings.borders.left = left;
      // CalculateInnerWidth also refreshes the inner-width label.
      int innerWidth = this.CalculateInnerWidth();
      // If the new left border leaves no inner width, it is cut back so that exactly 1 unit
      // remains. Example: paper width 210, right 20 and a typed left of 200 give an inner width of
      // -10, so left becomes 210 - (20 + 1) = 189. Writing the text raises this handler again, and
      // that call finds 189 acceptable.
      if (innerWidth < 1)
      {
        int width = Paper.Width(images2PDFSettingsData.imageSettings.paperSize, images2PDFSettingsData.imageSettings.paperOrientation);
        // A paper width of 0 or less skips the clamp and leaves the typed value.
        if (width > 0)
        {
          images2PDFSettingsData.imageSettings.borders.left = width - (images2PDFSettingsData.imageSettings.borders.right + 1);
          this.txtBorderLeft.Text = images2PDFSettingsData.imageSettings.borders.left.ToString();
        }
      }
      this.pic.Invalidate();
    }

    private void txtBorderTop_KeyPress(object sender, KeyPressEventArgs e)
    {
      const string digits = "1234567890,\b";
      if (digits.IndexOf(e.KeyChar.ToString()) < 0)
        e.Handled = true;
    }

    private void txtBorderTop_TextChanged(object sender, EventArgs e)
    {
      this.CheckTextBox(this.txtBorderTop);
      int top;
      // Mirrors the left handler against the paper height; the local named width holds that
      // height. Example: paper height 297, bottom 30 and a typed top of 300 give top 297 - 31 =
      // 266.
      int.TryParse(this.txtBorderTop.Text.Split(',')[0], out top);
      images2PDFSettingsData.imageSettings.borders.top = top;
      int innerHeight = this.CalculateInnerHeight();
      if (innerHeight < 1)
      {
        int width = Paper.Height(images2PDFSettingsData.imageSettings.paperSize, images2PDFSettingsData.imageSettings.paperOrientation);
        if (width > 0)
        {
          images2PDFSettingsData.imageSettings.borders.top = width - (images2PDFSettingsData.imageSettings.borders.bottom + 1);
          this.txtBorderTop.Text = images2PDFSettingsData.imageSettings.borders.top.ToString();
        }
      }
      this.pic.Invalidate();
    }

    private void txtBorderRight_KeyPress(object sender, KeyPressEventArgs e)
    {
      const string digits = "1234567890,\b";
      if (digits.IndexOf(e.KeyChar.ToString()) < 0)
        e.Handled = true;
    }

    private void txtBorderRight_TextChanged(object sender, EventArgs e)
    {
      this.CheckTextBox(this.txtBorderRight);
      int right;
      // Clamps against the left border: with paper width 210 and left 20, a right border that is
      // too wide becomes 189.
      int.TryParse(this.txtBorderRight.Text.Split(',')[0], out right);
      images2PDFSettingsData.imageSettings.borders.right = right;
      int innerWidth = this.CalculateInnerWidth();
      if (innerWidth < 1)
      {
        int width = Paper.Width(images2PDFSettingsData.imageSettings.paperSize, images2PDFSettingsData.imageSettings.paperOrientation);
        if (width > 0)
        {
          images2PDFSettingsData.imageSettings.borders.right = width - (images2PDFSettingsData.imageSettings.borders.left + 1);
          this.txtBorderRight.Text = images2PDFSettingsData.imageSettings.borders.right.ToString();
        }
      }
      this.pic.Invalidate();
    }

    private void txtBorderBottom_KeyPress(object sender, KeyPressEventArgs e)
    {
      const string digits = "1234567890,\b";
      if (digits.IndexOf(e.KeyChar.ToString()) < 0)
        e.Handled = true;
    }

    private void txtBorderBottom_TextChanged(object sender, EventArgs e)
    {
      this.CheckTextBox(this.txtBorderBottom);
      int bottom;
      int.TryParse(this.txtBorderBottom.Text.Split(',')[0], out bottom);
      images2PDFSettingsData.imageSettings.borders.bottom = bottom;
      // Mirrors the top handler; innerWidth and width here hold the inner height and the paper
      // height.
      int innerWidth = this.CalculateInnerHeight();
      if (innerWidth < 1)
      {
        int width = Paper.Height(images2PDFSettingsData.imageSettings.paperSize, images2PDFSettingsData.imageSettings.paperOrientation);
        if (width > 0)
        {
          images2PDFSettingsData.imageSettings.borders.bottom = width - (images2PDFSettingsData.imageSettings.borders.top + 1);
          this.txtBorderBottom.Text = images2PDFSettingsData.imageSettings.borders.bottom.ToString();
        }
      }
      this.pic.Invalidate();
    }

    /// <summary>
    /// Paper height minus top and bottom, in paper units. The result can be zero or negative, and
    /// the label shows it as it is; the top and bottom handlers treat anything below 1 as needing a
    /// clamp.
    /// </summary>
    private int CalculateInnerHeight()
    {
      int paperHeight = Paper.Height(images2PDFSettingsData.imageSettings.paperSize, images2PDFSettingsData.imageSettings.paperOrientation);
      int _innerHeight = paperHeight - (int)(images2PDFSettingsData.imageSettings.borders.top + images2PDFSettingsData.imageSettings.borders.bottom);
      this.lblInnerHeight.Text = "Inner height: " + _innerHeight.ToString();

      return _innerHeight;
    }

    /// <summary>
    /// Paper width minus left and right, computed and shown the same way; the left and right
    /// handlers clamp when the result is below 1.
    /// </summary>
    private int CalculateInnerWidth()
    {
      int paperWidth = Paper.Width(images2PDFSettingsData.imageSettings.paperSize, images2PDFSettingsData.imageSettings.paperOrientation);
      int _innerWidth = paperWidth - (int)(images2PDFSettingsData.imageSettings.borders.left + images2PDFSettingsData.imageSettings.borders.right);
      this.lblInnerWidth.Text = "Inner width: " + _innerWidth.ToString();

      return _innerWidth;
    }

    /// <summary>
    /// Returns the stored settings, including each border and useBorders edit made through this
    /// control.
    /// </summary>
    public Images2PDFSettingsData GetSettings()
    {
      return images2PDFSettingsData;
    }

    public void SetSettingsData(Images2PDFSettingsData images2PDFSettingsData)
    {
      // Stored before SetBorders, because that method and the handlers it triggers all read the
      // settings.
      this.images2PDFSettingsData = images2PDFSettingsData;
      this.SetBorders(images2PDFSettingsData.imageSettings.useBorders, images2PDFSettingsData.imageSettings.borders, images2PDFSettingsData.imageSettings.paperSize);
    }

    private void chkUseBorders_CheckedChanged(object sender, EventArgs e)
    {
      // The flag is saved first. Then each other control in the group, including the preview panel
      // and the inner-size labels, is enabled only while borders are used.
      images2PDFSettingsData.imageSettings.useBorders = this.chkUseBorders.Checked;
      foreach (Control control in this.gbBorders.Controls)
      {
        if (control != this.chkUseBorders && control != this.gbBorders && control.Enabled != images2PDFSettingsData.imageSettings.useBorders)
          control.Enabled = images2PDFSettingsData.imageSettings.useBorders;
      }
      // Repaint so the border outline appears or disappears.
      this.pic.Invalidate();
    }

    private void AdjustPictureBox()
    {
      // With Self there is no paper to preview, so pic is hidden and left at its current size.
      if (images2PDFSettingsData.imageSettings.paperSize == PaperSize.Self)
      {
        if (this.pic.Visible)
          this.pic.Visible = false;
        return;
      }
      else
      {
        if (!this.pic.Visible)
          this.pic.Visible = true;
      }

      double picX, picY, picWidth, picHeight;
      int _x, _y, _width, _height;

      // The paper dimensions are passed to AdjustObjectBox against panel1, and its rounded results
      // become pic's position and size before the repaint.
      int paperWidth = Paper.Width(images2PDFSettingsData.imageSettings.paperSize, images2PDFSettingsData.imageSettings.paperOrientation);
      int paperHeight = Paper.Height(images2PDFSettingsData.imageSettings.paperSize, images2PDFSettingsData.imageSettings.paperOrientation);
      DrawingTools.AdjustObjectBox(paperWidth, paperHeight, this.panel1.Width, this.panel1.Height, out picX, out picY, out picWidth, out picHeight, new Borders(0, 0, 0, 0));
      _x = Convert.ToInt32(Math.Round(picX));
      _y = Convert.ToInt32(Math.Round(picY));
      _width = Convert.ToInt32(Math.Round(picWidth));
      _height = Convert.ToInt32(Math.Round(picHeight));
      this.pic.Left = _x;
      this.pic.Top = _y;
      this.pic.Width = _width;
      this.pic.Height = _height;
      this.pic.Invalidate();
    }

    private void pic_Click(object sender, EventArgs e)
    {
      // Each click switches the sample between portrait and landscape, unless originalImage is
      // set.
      if (this.originalImage)
        return;

      if ((PaperOrientation)this.previewImage.Tag == PaperOrientation.Portrait)
      {
        this.previewImage = Properties.Resources.previewLandscape;
        this.previewImage.Tag = PaperOrientation.Landscape;
      }
      else
      {
        this.previewImage = Properties.Resources.previewPortrait;
        this.previewImage.Tag = PaperOrientation.Portrait;
      }
      this.pic.Invalidate();
    }
  }
}
