namespace taldario.Images2PDF
{
    partial class ResultDialog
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
            this.btnClose = new System.Windows.Forms.Button();
            this.gbResultInfo = new System.Windows.Forms.GroupBox();
            this.lblCompressRateValue = new System.Windows.Forms.Label();
            this.lblCompressRate = new System.Windows.Forms.Label();
            this.lblPDFFileSizeValue = new System.Windows.Forms.Label();
            this.lblPDFFileSize = new System.Windows.Forms.Label();
            this.lblImagesFileSizeValue = new System.Windows.Forms.Label();
            this.lblImagesFileSize = new System.Windows.Forms.Label();
            this.chkDontShowResultMessage = new System.Windows.Forms.CheckBox();
            this.lblRequiredTime = new System.Windows.Forms.Label();
            this.lblRequiredTimeValue = new System.Windows.Forms.Label();
            this.gbResultInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(176, 163);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(104, 37);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // gbResultInfo
            // 
            this.gbResultInfo.Controls.Add(this.lblRequiredTimeValue);
            this.gbResultInfo.Controls.Add(this.lblRequiredTime);
            this.gbResultInfo.Controls.Add(this.lblCompressRateValue);
            this.gbResultInfo.Controls.Add(this.lblCompressRate);
            this.gbResultInfo.Controls.Add(this.lblPDFFileSizeValue);
            this.gbResultInfo.Controls.Add(this.lblPDFFileSize);
            this.gbResultInfo.Controls.Add(this.lblImagesFileSizeValue);
            this.gbResultInfo.Controls.Add(this.lblImagesFileSize);
            this.gbResultInfo.Location = new System.Drawing.Point(12, 12);
            this.gbResultInfo.Name = "gbResultInfo";
            this.gbResultInfo.Size = new System.Drawing.Size(268, 122);
            this.gbResultInfo.TabIndex = 3;
            this.gbResultInfo.TabStop = false;
            this.gbResultInfo.Text = "Result info";
            // 
            // lblCompressRateValue
            // 
            this.lblCompressRateValue.Location = new System.Drawing.Point(131, 75);
            this.lblCompressRateValue.Name = "lblCompressRateValue";
            this.lblCompressRateValue.Size = new System.Drawing.Size(123, 16);
            this.lblCompressRateValue.TabIndex = 14;
            this.lblCompressRateValue.Text = "0";
            this.lblCompressRateValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCompressRate
            // 
            this.lblCompressRate.Location = new System.Drawing.Point(15, 75);
            this.lblCompressRate.Name = "lblCompressRate";
            this.lblCompressRate.Size = new System.Drawing.Size(110, 16);
            this.lblCompressRate.TabIndex = 13;
            this.lblCompressRate.Text = "Compress rate:";
            this.lblCompressRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPDFFileSizeValue
            // 
            this.lblPDFFileSizeValue.Location = new System.Drawing.Point(131, 50);
            this.lblPDFFileSizeValue.Name = "lblPDFFileSizeValue";
            this.lblPDFFileSizeValue.Size = new System.Drawing.Size(123, 16);
            this.lblPDFFileSizeValue.TabIndex = 12;
            this.lblPDFFileSizeValue.Text = "0";
            this.lblPDFFileSizeValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPDFFileSize
            // 
            this.lblPDFFileSize.Location = new System.Drawing.Point(15, 50);
            this.lblPDFFileSize.Name = "lblPDFFileSize";
            this.lblPDFFileSize.Size = new System.Drawing.Size(110, 16);
            this.lblPDFFileSize.TabIndex = 11;
            this.lblPDFFileSize.Text = "PDF file size:";
            this.lblPDFFileSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblImagesFileSizeValue
            // 
            this.lblImagesFileSizeValue.Location = new System.Drawing.Point(131, 25);
            this.lblImagesFileSizeValue.Name = "lblImagesFileSizeValue";
            this.lblImagesFileSizeValue.Size = new System.Drawing.Size(123, 16);
            this.lblImagesFileSizeValue.TabIndex = 10;
            this.lblImagesFileSizeValue.Text = "0";
            this.lblImagesFileSizeValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblImagesFileSize
            // 
            this.lblImagesFileSize.Location = new System.Drawing.Point(15, 25);
            this.lblImagesFileSize.Name = "lblImagesFileSize";
            this.lblImagesFileSize.Size = new System.Drawing.Size(110, 16);
            this.lblImagesFileSize.TabIndex = 9;
            this.lblImagesFileSize.Text = "Images file size:";
            this.lblImagesFileSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkDontShowResultMessage
            // 
            this.chkDontShowResultMessage.AutoSize = true;
            this.chkDontShowResultMessage.Location = new System.Drawing.Point(12, 140);
            this.chkDontShowResultMessage.Name = "chkDontShowResultMessage";
            this.chkDontShowResultMessage.Size = new System.Drawing.Size(175, 17);
            this.chkDontShowResultMessage.TabIndex = 4;
            this.chkDontShowResultMessage.Text = "Don't show this message again.";
            this.chkDontShowResultMessage.UseVisualStyleBackColor = true;
            // 
            // lblRequiredTime
            // 
            this.lblRequiredTime.Location = new System.Drawing.Point(15, 100);
            this.lblRequiredTime.Name = "lblRequiredTime";
            this.lblRequiredTime.Size = new System.Drawing.Size(110, 16);
            this.lblRequiredTime.TabIndex = 15;
            this.lblRequiredTime.Text = "Required time:";
            this.lblRequiredTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRequiredTimeValue
            // 
            this.lblRequiredTimeValue.Location = new System.Drawing.Point(131, 100);
            this.lblRequiredTimeValue.Name = "lblRequiredTimeValue";
            this.lblRequiredTimeValue.Size = new System.Drawing.Size(123, 16);
            this.lblRequiredTimeValue.TabIndex = 16;
            this.lblRequiredTimeValue.Text = "0";
            this.lblRequiredTimeValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ResultDialog
            // 
            this.AcceptButton = this.btnClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(288, 212);
            this.Controls.Add(this.chkDontShowResultMessage);
            this.Controls.Add(this.gbResultInfo);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ResultDialog";
            this.ShowInTaskbar = false;
            this.Text = "ResultDialog";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ResultDialog_FormClosing);
            this.Load += new System.EventHandler(this.ResultDialog_Load);
            this.gbResultInfo.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.GroupBox gbResultInfo;
        private System.Windows.Forms.Label lblCompressRateValue;
        private System.Windows.Forms.Label lblCompressRate;
        private System.Windows.Forms.Label lblPDFFileSizeValue;
        private System.Windows.Forms.Label lblPDFFileSize;
        private System.Windows.Forms.Label lblImagesFileSizeValue;
        private System.Windows.Forms.Label lblImagesFileSize;
        private System.Windows.Forms.CheckBox chkDontShowResultMessage;
        private System.Windows.Forms.Label lblRequiredTimeValue;
        private System.Windows.Forms.Label lblRequiredTime;
    }
}
