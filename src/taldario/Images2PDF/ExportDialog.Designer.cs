namespace taldario.Images2PDF
{
    partial class ExportDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbFileName = new System.Windows.Forms.GroupBox();
            this.btnFilename = new System.Windows.Forms.Button();
            this.txtFilename = new System.Windows.Forms.TextBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsslStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.tspbStatus = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.bgwCreatePDF = new System.ComponentModel.BackgroundWorker();
            this.exportSettingsControl = new taldario.Images2PDF.ExportSettingsControl();
            this.gbFileName.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbFileName
            // 
            this.gbFileName.Controls.Add(this.btnFilename);
            this.gbFileName.Controls.Add(this.txtFilename);
            this.gbFileName.Location = new System.Drawing.Point(12, 321);
            this.gbFileName.Name = "gbFileName";
            this.gbFileName.Size = new System.Drawing.Size(537, 54);
            this.gbFileName.TabIndex = 1;
            this.gbFileName.TabStop = false;
            this.gbFileName.Text = "Filename";
            // 
            // btnFilename
            // 
            this.btnFilename.Location = new System.Drawing.Point(491, 20);
            this.btnFilename.Name = "btnFilename";
            this.btnFilename.Size = new System.Drawing.Size(41, 20);
            this.btnFilename.TabIndex = 1;
            this.btnFilename.Text = "....";
            this.btnFilename.UseVisualStyleBackColor = true;
            this.btnFilename.Click += new System.EventHandler(this.btnFilename_Click);
            // 
            // txtFilename
            // 
            this.txtFilename.Location = new System.Drawing.Point(18, 20);
            this.txtFilename.Name = "txtFilename";
            this.txtFilename.ReadOnly = true;
            this.txtFilename.Size = new System.Drawing.Size(460, 20);
            this.txtFilename.TabIndex = 0;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslStatus,
            this.tspbStatus,
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 420);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(567, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsslStatus
            // 
            this.tsslStatus.AutoSize = false;
            this.tsslStatus.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.tsslStatus.Name = "tsslStatus";
            this.tsslStatus.Size = new System.Drawing.Size(250, 17);
            this.tsslStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsslStatus.Visible = false;
            // 
            // tspbStatus
            // 
            this.tspbStatus.Name = "tspbStatus";
            this.tspbStatus.Size = new System.Drawing.Size(200, 16);
            this.tspbStatus.Visible = false;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(444, 381);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(105, 36);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnExport
            // 
            this.btnExport.Enabled = false;
            this.btnExport.Location = new System.Drawing.Point(318, 381);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(105, 36);
            this.btnExport.TabIndex = 4;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // bgwCreatePDF
            // 
            this.bgwCreatePDF.WorkerReportsProgress = true;
            this.bgwCreatePDF.WorkerSupportsCancellation = true;
            this.bgwCreatePDF.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwCreatePDF_DoWork);
            this.bgwCreatePDF.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgwCreatePDF_ProgressChanged);
            this.bgwCreatePDF.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwCreatePDF_RunWorkerCompleted);
            // 
            // exportSettingsControl
            // 
            this.exportSettingsControl.Location = new System.Drawing.Point(12, 12);
            this.exportSettingsControl.Name = "exportSettingsControl";
            this.exportSettingsControl.Size = new System.Drawing.Size(543, 303);
            this.exportSettingsControl.TabIndex = 5;
            // 
            // ExportDialog
            // 
            this.AcceptButton = this.btnExport;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(567, 442);
            this.Controls.Add(this.exportSettingsControl);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.gbFileName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportDialog";
            this.Text = "Export";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ExportDialog_FormClosing);
            this.gbFileName.ResumeLayout(false);
            this.gbFileName.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox gbFileName;
        private System.Windows.Forms.Button btnFilename;
        private System.Windows.Forms.TextBox txtFilename;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.ToolStripStatusLabel tsslStatus;
        private System.Windows.Forms.ToolStripProgressBar tspbStatus;
        private System.ComponentModel.BackgroundWorker bgwCreatePDF;
        private ExportSettingsControl exportSettingsControl;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;


    }
}
