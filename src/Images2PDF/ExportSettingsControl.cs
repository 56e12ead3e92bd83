/*
 * A settings panel shows PDF export options on two tabs: document metadata (title, author,
 * subject, keywords) and image handling (JPEG quality, keeping JPEGs as original, and optional
 * size reduction). SetExportSettings copies the pdfSettings values of a settings object into the
 * controls and keeps a reference to that object. GetExportSettings writes the current control
 * values back into the same object and returns it, so SetExportSettings must run first. Event
 * handlers keep the percentage captions and the enabled state of the size slider in step with the
 * controls.
 */
using DataStorage.Settings;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Images2PDF
{
    public class ExportSettingsControl : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tbcExport;
        private System.Windows.Forms.TabPage tpMetadata;
        private System.Windows.Forms.Label lblKeywords;
        private System.Windows.Forms.TextBox txtKeywords;
        private System.Windows.Forms.Label lblSubject;
        private System.Windows.Forms.TextBox txtSubject;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.Label lblAuthor;
        private System.Windows.Forms.TextBox txtAuthor;
        private System.Windows.Forms.TabPage tpImageCompression;
        private System.Windows.Forms.GroupBox gbImageSize;
        private System.Windows.Forms.TrackBar trbImageSize;
        private System.Windows.Forms.CheckBox chkReduceSize;
        private System.Windows.Forms.GroupBox gpImageCompression;
        private System.Windows.Forms.TrackBar trbJPEGQualityFactor;
        private System.Windows.Forms.Label lblJPEGQuality;
        private System.Windows.Forms.CheckBox chkJPEGAsOriginal;
        /// <summary>
        /// Holds the object passed to SetExportSettings. It stays null until then, and
        /// GetExportSettings mutates and returns this same instance.
        /// </summary>
        private Images2PDFSettingsData images2PDFSettingsData;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbcExport = new System.Windows.Forms.TabControl();
            this.tpMetadata = new System.Windows.Forms.TabPage();
            this.lblKeywords = new System.Windows.Forms.Label();
            this.txtKeywords = new System.Windows.Forms.TextBox();
            this.lblSubject = new System.Windows.Forms.Label();
            this.txtSubject = new System.Windows.Forms.TextBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.lblAuthor = new System.Windows.Forms.Label();
            this.txtAuthor = new System.Windows.Forms.TextBox();
            this.tpImageCompression = new System.Windows.Forms.TabPage();
            this.gbImageSize = new System.Windows.Forms.GroupBox();
            this.trbImageSize = new System.Windows.Forms.TrackBar();
            this.chkReduceSize = new System.Windows.Forms.CheckBox();
            this.gpImageCompression = new System.Windows.Forms.GroupBox();
            this.trbJPEGQualityFactor = new System.Windows.Forms.TrackBar();
            this.lblJPEGQuality = new System.Windows.Forms.Label();
            this.chkJPEGAsOriginal = new System.Windows.Forms.CheckBox();
            this.tbcExport.SuspendLayout();
            this.tpMetadata.SuspendLayout();
            this.tpImageCompression.SuspendLayout();
            this.gbImageSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trbImageSize)).BeginInit();
            this.gpImageCompression.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trbJPEGQualityFactor)).BeginInit();
            this.SuspendLayout();
            // tbcExport
            this.tbcExport.Controls.Add(this.tpMetadata);
            this.tbcExport.Controls.Add(this.tpImageCompression);
            this.tbcExport.Location = new System.Drawing.Point(3, 3);
            this.tbcExport.Name = "tbcExport";
            this.tbcExport.SelectedIndex = 0;
            this.tbcExport.Size = new System.Drawing.Size(537, 290);
            this.tbcExport.TabIndex = 1;
            // tpMetadata
            this.tpMetadata.Controls.Add(this.lblKeywords);
            this.tpMetadata.Controls.Add(this.txtKeywords);
            this.tpMetadata.Controls.Add(this.lblSubject);
            this.tpMetadata.Controls.Add(this.txtSubject);
            this.tpMetadata.Controls.Add(this.lblTitle);
            this.tpMetadata.Controls.Add(this.txtTitle);
            this.tpMetadata.Controls.Add(this.lblAuthor);
            this.tpMetadata.Controls.Add(this.txtAuthor);
            this.tpMetadata.Location = new System.Drawing.Point(4, 22);
            this.tpMetadata.Name = "tpMetadata";
            this.tpMetadata.Padding = new System.Windows.Forms.Padding(3);
            this.tpMetadata.Size = new System.Drawing.Size(529, 264);
            this.tpMetadata.TabIndex = 0;
            this.tpMetadata.Text = "Metadata";
            this.tpMetadata.UseVisualStyleBackColor = true;
            // lblKeywords
            this.lblKeywords.AutoSize = true;
            this.lblKeywords.Location = new System.Drawing.Point(11, 165);
            this.lblKeywords.Name = "lblKeywords";
            this.lblKeywords.Size = new System.Drawing.Size(53, 13);
            this.lblKeywords.TabIndex = 7;
            this.lblKeywords.Text = "Keywords";
            // txtKeywords
            this.txtKeywords.Location = new System.Drawing.Point(14, 180);
            this.txtKeywords.Name = "txtKeywords";
            this.txtKeywords.Size = new System.Drawing.Size(232, 20);
            this.txtKeywords.TabIndex = 6;
            // lblSubject
            this.lblSubject.AutoSize = true;
            this.lblSubject.Location = new System.Drawing.Point(11, 115);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(43, 13);
            this.lblSubject.TabIndex = 5;
            this.lblSubject.Text = "Subject";
            // txtSubject
            this.txtSubject.Location = new System.Drawing.Point(14, 130);
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new System.Drawing.Size(232, 20);
            this.txtSubject.TabIndex = 4;
            // lblTitle
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(11, 15);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(27, 13);
            this.lblTitle.TabIndex = 3;
            this.lblTitle.Text = "Title";
            // txtTitle
            this.txtTitle.Location = new System.Drawing.Point(14, 30);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(232, 20);
            this.txtTitle.TabIndex = 2;
            // lblAuthor
            this.lblAuthor.AutoSize = true;
            this.lblAuthor.Location = new System.Drawing.Point(11, 65);
            this.lblAuthor.Name = "lblAuthor";
            this.lblAuthor.Size = new System.Drawing.Size(38, 13);
            this.lblAuthor.TabIndex = 1;
            this.lblAuthor.Text = "Author";
            // txtAuthor
            this.txtAuthor.Location = new System.Drawing.Point(14, 80);
            this.txtAuthor.Name = "txtAuthor";
            this.txtAuthor.Size = new System.Drawing.Size(232, 20);
            this.txtAuthor.TabIndex = 0;
            // tpImageCompression
            this.tpImageCompression.Controls.Add(this.gbImageSize);
            this.tpImageCompression.Controls.Add(this.gpImageCompression);
            this.tpImageCompression.Location = new System.Drawing.Point(4, 22);
            this.tpImageCompression.Name = "tpImageCompression";
            this.tpImageCompression.Size = new System.Drawing.Size(529, 264);
            this.tpImageCompression.TabIndex = 1;
            this.tpImageCompression.Text = "Image compression";
            this.tpImageCompression.UseVisualStyleBackColor = true;
            // gbImageSize
            this.gbImageSize.Controls.Add(this.trbImageSize);
            this.gbImageSize.Controls.Add(this.chkReduceSize);
            this.gbImageSize.Location = new System.Drawing.Point(14, 148);
            this.gbImageSize.Name = "gbImageSize";
            this.gbImageSize.Size = new System.Drawing.Size(492, 107);
            this.gbImageSize.TabIndex = 5;
            this.gbImageSize.TabStop = false;
            this.gbImageSize.Text = "Image size";
            // trbImageSize
            this.trbImageSize.Enabled = false;
            this.trbImageSize.Location = new System.Drawing.Point(9, 52);
            this.trbImageSize.Maximum = 100;
            this.trbImageSize.Minimum = 1;
            this.trbImageSize.Name = "trbImageSize";
            this.trbImageSize.Size = new System.Drawing.Size(460, 45);
            this.trbImageSize.TabIndex = 2;
            this.trbImageSize.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.trbImageSize.Value = 50;
            this.trbImageSize.ValueChanged += new System.EventHandler(this.trbImageSize_ValueChanged);
            // chkReduceSize
            this.chkReduceSize.AutoSize = true;
            this.chkReduceSize.Location = new System.Drawing.Point(9, 29);
            this.chkReduceSize.Name = "chkReduceSize";
            this.chkReduceSize.Size = new System.Drawing.Size(142, 17);
            this.chkReduceSize.TabIndex = 1;
            this.chkReduceSize.Text = "Reduce image size: 50%";
            this.chkReduceSize.UseVisualStyleBackColor = true;
            this.chkReduceSize.CheckedChanged += new System.EventHandler(this.chkReduceSize_CheckedChanged);
            // gpImageCompression
            this.gpImageCompression.Controls.Add(this.trbJPEGQualityFactor);
            this.gpImageCompression.Controls.Add(this.lblJPEGQuality);
            this.gpImageCompression.Controls.Add(this.chkJPEGAsOriginal);
            this.gpImageCompression.Location = new System.Drawing.Point(14, 14);
            this.gpImageCompression.Name = "gpImageCompression";
            this.gpImageCompression.Size = new System.Drawing.Size(490, 128);
            this.gpImageCompression.TabIndex = 4;
            this.gpImageCompression.TabStop = false;
            this.gpImageCompression.Text = "Image compression";
            // trbJPEGQualityFactor
            this.trbJPEGQualityFactor.Location = new System.Drawing.Point(9, 45);
            this.trbJPEGQualityFactor.Maximum = 100;
            this.trbJPEGQualityFactor.Minimum = 1;
            this.trbJPEGQualityFactor.Name = "trbJPEGQualityFactor";
            this.trbJPEGQualityFactor.Size = new System.Drawing.Size(460, 45);
            this.trbJPEGQualityFactor.TabIndex = 1;
            this.trbJPEGQualityFactor.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.trbJPEGQualityFactor.Value = 75;
            this.trbJPEGQualityFactor.ValueChanged += new System.EventHandler(this.trbJPEGQualityFactor_ValueChanged);
            // lblJPEGQuality
            this.lblJPEGQuality.AutoSize = true;
            this.lblJPEGQuality.Location = new System.Drawing.Point(6, 29);
            this.lblJPEGQuality.Name = "lblJPEGQuality";
            this.lblJPEGQuality.Size = new System.Drawing.Size(93, 13);
            this.lblJPEGQuality.TabIndex = 2;
            this.lblJPEGQuality.Text = "JPEG quality: 75%";
            // chkJPEGAsOriginal
            this.chkJPEGAsOriginal.AutoSize = true;
            this.chkJPEGAsOriginal.Checked = true;
            this.chkJPEGAsOriginal.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkJPEGAsOriginal.Location = new System.Drawing.Point(9, 96);
            this.chkJPEGAsOriginal.Name = "chkJPEGAsOriginal";
            this.chkJPEGAsOriginal.Size = new System.Drawing.Size(215, 17);
            this.chkJPEGAsOriginal.TabIndex = 0;
            this.chkJPEGAsOriginal.Text = "Leave imported JPEG images as original";
            this.chkJPEGAsOriginal.UseVisualStyleBackColor = true;
            // ExportSettingsControl
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbcExport);
            this.Name = "ExportSettingsControl";
            this.Size = new System.Drawing.Size(543, 295);
            this.tbcExport.ResumeLayout(false);
            this.tpMetadata.ResumeLayout(false);
            this.tpMetadata.PerformLayout();
            this.tpImageCompression.ResumeLayout(false);
            this.gbImageSize.ResumeLayout(false);
            this.gbImageSize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trbImageSize)).EndInit();
            this.gpImageCompression.ResumeLayout(false);
            this.gpImageCompression.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trbJPEGQualityFactor)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public ExportSettingsControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Checkbox changes raise CheckedChanged only when the value actually changes. Unchecked
        /// reduction stays unchecked, and the size slider keeps its designer-set disabled state.
        /// </summary>
        public void SetExportSettings(Images2PDFSettingsData images2PDFSettingsData)
        {
            this.images2PDFSettingsData = images2PDFSettingsData;
            txtAuthor.Text = images2PDFSettingsData.pdfSettings.author;
            txtKeywords.Text = images2PDFSettingsData.pdfSettings.keywords;
            txtSubject.Text = images2PDFSettingsData.pdfSettings.subject;
            txtTitle.Text = images2PDFSettingsData.pdfSettings.title;

            if (images2PDFSettingsData.pdfSettings.jpegLeaveAsOriginal)
            {
                chkJPEGAsOriginal.Checked = true;
            }
            else
            {
                chkJPEGAsOriginal.Checked = false;
            }
            // Both sliders accept only 1 to 100, so a stored value outside that range makes
            // TrackBar throw ArgumentOutOfRangeException. A change fires ValueChanged, which
            // refreshes the caption; for example, 40 shows "JPEG quality: 40%".
            trbJPEGQualityFactor.Value = images2PDFSettingsData.pdfSettings.jpegQualityFactor;

            if (images2PDFSettingsData.pdfSettings.reduceImageSize)
            {
                chkReduceSize.Checked = true;
            }
            else
            {
                chkReduceSize.Checked = false;
            }
            trbImageSize.Value = images2PDFSettingsData.pdfSettings.reduceImageSizePercentage;
        }

        /// <summary>
        /// The caller's original settings object is changed in place, not copied. Calling this
        /// before SetExportSettings fails on the null field.
        /// </summary>
        public Images2PDFSettingsData GetExportSettings()
        {
            images2PDFSettingsData.pdfSettings.author = txtAuthor.Text;
            images2PDFSettingsData.pdfSettings.keywords = txtKeywords.Text;
            images2PDFSettingsData.pdfSettings.subject = txtSubject.Text;
            images2PDFSettingsData.pdfSettings.title = txtTitle.Text;

            if (chkJPEGAsOriginal.Checked)
            {
                images2PDFSettingsData.pdfSettings.jpegLeaveAsOriginal = true;
            }
            else
            {
                images2PDFSettingsData.pdfSettings.jpegLeaveAsOriginal = false;
            }
            // Slider values are always between 1 and 100, so the stored factor and percentage stay
            // in that range.
            images2PDFSettingsData.pdfSettings.jpegQualityFactor = trbJPEGQualityFactor.Value;

            if (chkReduceSize.Checked)
            {
                images2PDFSettingsData.pdfSettings.reduceImageSize = true;
            }
            else
            {
                images2PDFSettingsData.pdfSettings.reduceImageSize = false;
            }
            images2PDFSettingsData.pdfSettings.reduceImageSizePercentage = trbImageSize.Value;

            return images2PDFSettingsData;
        }

        /// <summary>
        /// The designer text "JPEG quality: 75%" matches the initial value, so the caption is
        /// correct before any change.
        /// </summary>
        private void trbJPEGQualityFactor_ValueChanged(object sender, EventArgs e)
        {
            lblJPEGQuality.Text = "JPEG quality: " + trbJPEGQualityFactor.Value + "%";
        }

        /// <summary>
        /// The size slider is usable only while reduction is checked. Unchecking disables it but
        /// keeps its value, which GetExportSettings still stores.
        /// </summary>
        private void chkReduceSize_CheckedChanged(object sender, EventArgs e)
        {
            if (chkReduceSize.Checked)
            {
                trbImageSize.Enabled = true;
            }
            else
            {
                trbImageSize.Enabled = false;
            }
        }

        /// <summary>
        /// The percentage appears in the checkbox's own text; for example, a value of 30 gives
        /// "Reduce image size: 30%".
        /// </summary>
        private void trbImageSize_ValueChanged(object sender, EventArgs e)
        {
            chkReduceSize.Text = "Reduce image size: " + trbImageSize.Value + "%";
        }
    }
}
