namespace taldario.Images2PDF
{
    partial class SettingsDialog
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
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tbcOptions = new System.Windows.Forms.TabControl();
            this.tpImport = new System.Windows.Forms.TabPage();
            this.importSettingsControl = new taldario.Images2PDF.ImportSettingsControl();
            this.tpExport = new System.Windows.Forms.TabPage();
            this.exportSettingsControl = new taldario.Images2PDF.ExportSettingsControl();
            this.tpMiscellaneous = new System.Windows.Forms.TabPage();
            this.miscellaneousSettingsControl = new taldario.Images2PDF.MiscellaneousSettingsControl();
            this.btnSaveAs = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.btnDefault = new System.Windows.Forms.Button();
            this.tbcOptions.SuspendLayout();
            this.tpImport.SuspendLayout();
            this.tpExport.SuspendLayout();
            this.tpMiscellaneous.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(355, 385);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(104, 37);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(465, 385);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(104, 37);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // tbcOptions
            // 
            this.tbcOptions.Controls.Add(this.tpImport);
            this.tbcOptions.Controls.Add(this.tpExport);
            this.tbcOptions.Controls.Add(this.tpMiscellaneous);
            this.tbcOptions.Location = new System.Drawing.Point(9, 16);
            this.tbcOptions.Name = "tbcOptions";
            this.tbcOptions.SelectedIndex = 0;
            this.tbcOptions.Size = new System.Drawing.Size(560, 363);
            this.tbcOptions.TabIndex = 2;
            // 
            // tpImport
            // 
            this.tpImport.Controls.Add(this.importSettingsControl);
            this.tpImport.Location = new System.Drawing.Point(4, 22);
            this.tpImport.Name = "tpImport";
            this.tpImport.Size = new System.Drawing.Size(552, 337);
            this.tpImport.TabIndex = 2;
            this.tpImport.Text = "Import";
            this.tpImport.UseVisualStyleBackColor = true;
            // 
            // importSettingsControl
            // 
            this.importSettingsControl.Location = new System.Drawing.Point(4, 4);
            this.importSettingsControl.Name = "importSettingsControl";
            this.importSettingsControl.Size = new System.Drawing.Size(477, 319);
            this.importSettingsControl.TabIndex = 0;
            // 
            // tpExport
            // 
            this.tpExport.Controls.Add(this.exportSettingsControl);
            this.tpExport.Location = new System.Drawing.Point(4, 22);
            this.tpExport.Name = "tpExport";
            this.tpExport.Padding = new System.Windows.Forms.Padding(3);
            this.tpExport.Size = new System.Drawing.Size(552, 337);
            this.tpExport.TabIndex = 1;
            this.tpExport.Text = "Export";
            this.tpExport.UseVisualStyleBackColor = true;
            // 
            // exportSettingsControl
            // 
            this.exportSettingsControl.Location = new System.Drawing.Point(3, 3);
            this.exportSettingsControl.Name = "exportSettingsControl";
            this.exportSettingsControl.Size = new System.Drawing.Size(543, 297);
            this.exportSettingsControl.TabIndex = 0;
            // 
            // tpMiscellaneous
            // 
            this.tpMiscellaneous.Controls.Add(this.miscellaneousSettingsControl);
            this.tpMiscellaneous.Location = new System.Drawing.Point(4, 22);
            this.tpMiscellaneous.Name = "tpMiscellaneous";
            this.tpMiscellaneous.Padding = new System.Windows.Forms.Padding(3);
            this.tpMiscellaneous.Size = new System.Drawing.Size(552, 337);
            this.tpMiscellaneous.TabIndex = 0;
            this.tpMiscellaneous.Text = "Miscellaneous";
            this.tpMiscellaneous.UseVisualStyleBackColor = true;
            // 
            // miscellaneousSettingsControl
            // 
            this.miscellaneousSettingsControl.Location = new System.Drawing.Point(6, 6);
            this.miscellaneousSettingsControl.Name = "miscellaneousSettingsControl";
            this.miscellaneousSettingsControl.Size = new System.Drawing.Size(540, 296);
            this.miscellaneousSettingsControl.TabIndex = 0;
            // 
            // btnSaveAs
            // 
            this.btnSaveAs.Location = new System.Drawing.Point(245, 385);
            this.btnSaveAs.Name = "btnSaveAs";
            this.btnSaveAs.Size = new System.Drawing.Size(104, 37);
            this.btnSaveAs.TabIndex = 3;
            this.btnSaveAs.Text = "Save as";
            this.btnSaveAs.UseVisualStyleBackColor = true;
            this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.Location = new System.Drawing.Point(135, 385);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(104, 37);
            this.btnLoad.TabIndex = 4;
            this.btnLoad.Text = "Load";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnDefault
            // 
            this.btnDefault.Location = new System.Drawing.Point(9, 385);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(104, 37);
            this.btnDefault.TabIndex = 5;
            this.btnDefault.Text = "Default";
            this.btnDefault.UseVisualStyleBackColor = true;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // SettingsDialog
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(574, 431);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.btnSaveAs);
            this.Controls.Add(this.tbcOptions);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsDialog";
            this.Text = "Settings";
            this.tbcOptions.ResumeLayout(false);
            this.tpImport.ResumeLayout(false);
            this.tpExport.ResumeLayout(false);
            this.tpMiscellaneous.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TabControl tbcOptions;
        private System.Windows.Forms.TabPage tpMiscellaneous;
        private System.Windows.Forms.TabPage tpExport;
        private System.Windows.Forms.TabPage tpImport;
        private ImportSettingsControl importSettingsControl;
        private ExportSettingsControl exportSettingsControl;
        private MiscellaneousSettingsControl miscellaneousSettingsControl;
        private System.Windows.Forms.Button btnSaveAs;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.Button btnDefault;
    }
}
