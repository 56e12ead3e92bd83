namespace taldario.Images2PDF
{
    partial class ImportSettingsControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gbCutLines = new System.Windows.Forms.GroupBox();
            this.rbCutLinesLong = new System.Windows.Forms.RadioButton();
            this.rbCutLinesShort = new System.Windows.Forms.RadioButton();
            this.rbCutLinesNo = new System.Windows.Forms.RadioButton();
            this.gbPaperOrientation = new System.Windows.Forms.GroupBox();
            this.rbOrientationLandscape = new System.Windows.Forms.RadioButton();
            this.rbOrientationPortrait = new System.Windows.Forms.RadioButton();
            this.gbPaperSize = new System.Windows.Forms.GroupBox();
            this.btnBackgroundColor = new System.Windows.Forms.Button();
            this.lblBackgroundColor = new System.Windows.Forms.Label();
            this.cbPaperSize = new System.Windows.Forms.ComboBox();
            this.chkImportImagesOnlyOnce = new System.Windows.Forms.CheckBox();
            this.borderControl = new taldario.Images2PDF.BorderControl();
            this.gbCutLines.SuspendLayout();
            this.gbPaperOrientation.SuspendLayout();
            this.gbPaperSize.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbCutLines
            // 
            this.gbCutLines.Controls.Add(this.rbCutLinesLong);
            this.gbCutLines.Controls.Add(this.rbCutLinesShort);
            this.gbCutLines.Controls.Add(this.rbCutLinesNo);
            this.gbCutLines.Enabled = false;
            this.gbCutLines.Location = new System.Drawing.Point(3, 198);
            this.gbCutLines.Name = "gbCutLines";
            this.gbCutLines.Size = new System.Drawing.Size(139, 99);
            this.gbCutLines.TabIndex = 14;
            this.gbCutLines.TabStop = false;
            this.gbCutLines.Text = "Cut lines";
            // 
            // rbCutLinesLong
            // 
            this.rbCutLinesLong.AutoSize = true;
            this.rbCutLinesLong.Enabled = false;
            this.rbCutLinesLong.Location = new System.Drawing.Point(18, 71);
            this.rbCutLinesLong.Name = "rbCutLinesLong";
            this.rbCutLinesLong.Size = new System.Drawing.Size(91, 17);
            this.rbCutLinesLong.TabIndex = 5;
            this.rbCutLinesLong.Text = "Long cut lines";
            this.rbCutLinesLong.UseVisualStyleBackColor = true;
            // 
            // rbCutLinesShort
            // 
            this.rbCutLinesShort.AutoSize = true;
            this.rbCutLinesShort.Enabled = false;
            this.rbCutLinesShort.Location = new System.Drawing.Point(18, 48);
            this.rbCutLinesShort.Name = "rbCutLinesShort";
            this.rbCutLinesShort.Size = new System.Drawing.Size(92, 17);
            this.rbCutLinesShort.TabIndex = 4;
            this.rbCutLinesShort.Text = "Short cut lines";
            this.rbCutLinesShort.UseVisualStyleBackColor = true;
            this.rbCutLinesShort.CheckedChanged += new System.EventHandler(this.rbCutLinesShort_CheckedChanged);
            // 
            // rbCutLinesNo
            // 
            this.rbCutLinesNo.AutoSize = true;
            this.rbCutLinesNo.Checked = true;
            this.rbCutLinesNo.Enabled = false;
            this.rbCutLinesNo.Location = new System.Drawing.Point(18, 25);
            this.rbCutLinesNo.Name = "rbCutLinesNo";
            this.rbCutLinesNo.Size = new System.Drawing.Size(81, 17);
            this.rbCutLinesNo.TabIndex = 3;
            this.rbCutLinesNo.TabStop = true;
            this.rbCutLinesNo.Text = "No cut lines";
            this.rbCutLinesNo.UseVisualStyleBackColor = true;
            this.rbCutLinesNo.CheckedChanged += new System.EventHandler(this.rbCutLinesNo_CheckedChanged);
            // 
            // gbPaperOrientation
            // 
            this.gbPaperOrientation.Controls.Add(this.rbOrientationLandscape);
            this.gbPaperOrientation.Controls.Add(this.rbOrientationPortrait);
            this.gbPaperOrientation.Enabled = false;
            this.gbPaperOrientation.Location = new System.Drawing.Point(3, 116);
            this.gbPaperOrientation.Name = "gbPaperOrientation";
            this.gbPaperOrientation.Size = new System.Drawing.Size(139, 76);
            this.gbPaperOrientation.TabIndex = 12;
            this.gbPaperOrientation.TabStop = false;
            this.gbPaperOrientation.Text = "Orientation";
            // 
            // rbOrientationLandscape
            // 
            this.rbOrientationLandscape.AutoSize = true;
            this.rbOrientationLandscape.Enabled = false;
            this.rbOrientationLandscape.Location = new System.Drawing.Point(18, 48);
            this.rbOrientationLandscape.Name = "rbOrientationLandscape";
            this.rbOrientationLandscape.Size = new System.Drawing.Size(78, 17);
            this.rbOrientationLandscape.TabIndex = 1;
            this.rbOrientationLandscape.Text = "Landscape";
            this.rbOrientationLandscape.UseVisualStyleBackColor = true;
            // 
            // rbOrientationPortrait
            // 
            this.rbOrientationPortrait.AutoSize = true;
            this.rbOrientationPortrait.Checked = true;
            this.rbOrientationPortrait.Enabled = false;
            this.rbOrientationPortrait.Location = new System.Drawing.Point(18, 25);
            this.rbOrientationPortrait.Name = "rbOrientationPortrait";
            this.rbOrientationPortrait.Size = new System.Drawing.Size(58, 17);
            this.rbOrientationPortrait.TabIndex = 0;
            this.rbOrientationPortrait.TabStop = true;
            this.rbOrientationPortrait.Text = "Portrait";
            this.rbOrientationPortrait.UseVisualStyleBackColor = true;
            this.rbOrientationPortrait.CheckedChanged += new System.EventHandler(this.rbOrientationPortrait_CheckedChanged);
            // 
            // gbPaperSize
            // 
            this.gbPaperSize.Controls.Add(this.btnBackgroundColor);
            this.gbPaperSize.Controls.Add(this.lblBackgroundColor);
            this.gbPaperSize.Controls.Add(this.cbPaperSize);
            this.gbPaperSize.Location = new System.Drawing.Point(3, 4);
            this.gbPaperSize.Name = "gbPaperSize";
            this.gbPaperSize.Size = new System.Drawing.Size(139, 106);
            this.gbPaperSize.TabIndex = 11;
            this.gbPaperSize.TabStop = false;
            this.gbPaperSize.Text = "Papersize";
            // 
            // btnBackgroundColor
            // 
            this.btnBackgroundColor.Location = new System.Drawing.Point(6, 71);
            this.btnBackgroundColor.Name = "btnBackgroundColor";
            this.btnBackgroundColor.Size = new System.Drawing.Size(26, 23);
            this.btnBackgroundColor.TabIndex = 16;
            this.btnBackgroundColor.UseVisualStyleBackColor = false;
            this.btnBackgroundColor.Click += new System.EventHandler(this.btnBackgroundColor_Click);
            // 
            // lblBackgroundColor
            // 
            this.lblBackgroundColor.AutoSize = true;
            this.lblBackgroundColor.Enabled = false;
            this.lblBackgroundColor.Location = new System.Drawing.Point(3, 55);
            this.lblBackgroundColor.Name = "lblBackgroundColor";
            this.lblBackgroundColor.Size = new System.Drawing.Size(91, 13);
            this.lblBackgroundColor.TabIndex = 20;
            this.lblBackgroundColor.Text = "Background color";
            // 
            // cbPaperSize
            // 
            this.cbPaperSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPaperSize.FormattingEnabled = true;
            this.cbPaperSize.Items.AddRange(new object[] {
            "Original size",
            "A1",
            "A2",
            "A3",
            "A4",
            "A5",
            "A6",
            "Letter"});
            this.cbPaperSize.Location = new System.Drawing.Point(6, 25);
            this.cbPaperSize.Name = "cbPaperSize";
            this.cbPaperSize.Size = new System.Drawing.Size(121, 21);
            this.cbPaperSize.TabIndex = 0;
            this.cbPaperSize.SelectedIndexChanged += new System.EventHandler(this.cbPaperSize_SelectedIndexChanged);
            // 
            // chkImportImagesOnlyOnce
            // 
            this.chkImportImagesOnlyOnce.AutoSize = true;
            this.chkImportImagesOnlyOnce.Location = new System.Drawing.Point(3, 303);
            this.chkImportImagesOnlyOnce.Name = "chkImportImagesOnlyOnce";
            this.chkImportImagesOnlyOnce.Size = new System.Drawing.Size(140, 17);
            this.chkImportImagesOnlyOnce.TabIndex = 16;
            this.chkImportImagesOnlyOnce.Text = "Import images only once";
            this.chkImportImagesOnlyOnce.UseVisualStyleBackColor = true;
            this.chkImportImagesOnlyOnce.CheckedChanged += new System.EventHandler(this.chkImportImagesOnlyOnce_CheckedChanged);
            // 
            // borderControl
            // 
            this.borderControl.Location = new System.Drawing.Point(148, 3);
            this.borderControl.Name = "borderControl";
            this.borderControl.Size = new System.Drawing.Size(280, 294);
            this.borderControl.TabIndex = 15;
            // 
            // ImportSettingsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkImportImagesOnlyOnce);
            this.Controls.Add(this.borderControl);
            this.Controls.Add(this.gbCutLines);
            this.Controls.Add(this.gbPaperOrientation);
            this.Controls.Add(this.gbPaperSize);
            this.AutoSize = true;
            this.Name = "ImportSettingsControl";
            this.Size = new System.Drawing.Size(418, 331);
            this.gbCutLines.ResumeLayout(false);
            this.gbCutLines.PerformLayout();
            this.gbPaperOrientation.ResumeLayout(false);
            this.gbPaperOrientation.PerformLayout();
            this.gbPaperSize.ResumeLayout(false);
            this.gbPaperSize.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox gbCutLines;
        private System.Windows.Forms.RadioButton rbCutLinesLong;
        private System.Windows.Forms.RadioButton rbCutLinesShort;
        private System.Windows.Forms.RadioButton rbCutLinesNo;
        private System.Windows.Forms.GroupBox gbPaperOrientation;
        private System.Windows.Forms.RadioButton rbOrientationLandscape;
        private System.Windows.Forms.RadioButton rbOrientationPortrait;
        private System.Windows.Forms.GroupBox gbPaperSize;
        private System.Windows.Forms.ComboBox cbPaperSize;
        private BorderControl borderControl;
        private System.Windows.Forms.Label lblBackgroundColor;
        private System.Windows.Forms.Button btnBackgroundColor;
        private System.Windows.Forms.CheckBox chkImportImagesOnlyOnce;
    }
}
