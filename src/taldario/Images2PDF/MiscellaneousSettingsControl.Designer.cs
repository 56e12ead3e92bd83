namespace taldario.Images2PDF
{
    partial class MiscellaneousSettingsControl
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
            this.chkStartPDFReader = new System.Windows.Forms.CheckBox();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.cmbLanguage = new System.Windows.Forms.ComboBox();
            this.gbMessages = new System.Windows.Forms.GroupBox();
            this.chkDontShowResultMessage = new System.Windows.Forms.CheckBox();
            this.gbMessages.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkStartPDFReader
            // 
            this.chkStartPDFReader.AutoSize = true;
            this.chkStartPDFReader.Location = new System.Drawing.Point(14, 13);
            this.chkStartPDFReader.Name = "chkStartPDFReader";
            this.chkStartPDFReader.Size = new System.Drawing.Size(198, 17);
            this.chkStartPDFReader.TabIndex = 1;
            this.chkStartPDFReader.Text = "Start default pdf program after export";
            this.chkStartPDFReader.UseVisualStyleBackColor = true;
            // 
            // lblLanguage
            // 
            this.lblLanguage.AutoSize = true;
            this.lblLanguage.Location = new System.Drawing.Point(11, 60);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(55, 13);
            this.lblLanguage.TabIndex = 5;
            this.lblLanguage.Text = "Language";
            // 
            // cmbLanguage
            // 
            this.cmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLanguage.FormattingEnabled = true;
            this.cmbLanguage.Location = new System.Drawing.Point(14, 76);
            this.cmbLanguage.Name = "cmbLanguage";
            this.cmbLanguage.Size = new System.Drawing.Size(148, 21);
            this.cmbLanguage.TabIndex = 4;
            // 
            // gbMessages
            // 
            this.gbMessages.Controls.Add(this.chkDontShowResultMessage);
            this.gbMessages.Location = new System.Drawing.Point(14, 115);
            this.gbMessages.Name = "gbMessages";
            this.gbMessages.Size = new System.Drawing.Size(271, 89);
            this.gbMessages.TabIndex = 6;
            this.gbMessages.TabStop = false;
            this.gbMessages.Text = "Messages";
            // 
            // chkDontShowResultMessage
            // 
            this.chkDontShowResultMessage.AutoSize = true;
            this.chkDontShowResultMessage.Location = new System.Drawing.Point(6, 29);
            this.chkDontShowResultMessage.Name = "chkDontShowResultMessage";
            this.chkDontShowResultMessage.Size = new System.Drawing.Size(115, 17);
            this.chkDontShowResultMessage.TabIndex = 2;
            this.chkDontShowResultMessage.Text = "Don't show result dialog.";
            this.chkDontShowResultMessage.UseVisualStyleBackColor = true;
            // 
            // MiscellaneousSettingsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbMessages);
            this.Controls.Add(this.lblLanguage);
            this.Controls.Add(this.cmbLanguage);
            this.Controls.Add(this.chkStartPDFReader);
            this.AutoSize = true;
            this.Name = "MiscellaneousSettingsControl";
            this.Size = new System.Drawing.Size(537, 290);
            this.gbMessages.ResumeLayout(false);
            this.gbMessages.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox chkStartPDFReader;
        private System.Windows.Forms.Label lblLanguage;
        private System.Windows.Forms.ComboBox cmbLanguage;
        private System.Windows.Forms.GroupBox gbMessages;
        private System.Windows.Forms.CheckBox chkDontShowResultMessage;
    }
}
