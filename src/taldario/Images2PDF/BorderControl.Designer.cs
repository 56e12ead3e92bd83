namespace taldario.Images2PDF
{
    partial class BorderControl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbBorders = new System.Windows.Forms.GroupBox();
            this.lblInnerHeight = new System.Windows.Forms.Label();
            this.lblInnerWidth = new System.Windows.Forms.Label();
            this.lblBorderLeft = new System.Windows.Forms.Label();
            this.txtBorderLeft = new System.Windows.Forms.TextBox();
            this.lblBorderBottom = new System.Windows.Forms.Label();
            this.txtBorderBottom = new System.Windows.Forms.TextBox();
            this.lblBorderTop = new System.Windows.Forms.Label();
            this.txtBorderTop = new System.Windows.Forms.TextBox();
            this.lblBorderRight = new System.Windows.Forms.Label();
            this.txtBorderRight = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.previewPicture = new System.Windows.Forms.PictureBox();
            this.chkUseBorders = new System.Windows.Forms.CheckBox();
            this.gbBorders.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.previewPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // gbBorders
            // 
            this.gbBorders.Controls.Add(this.lblInnerHeight);
            this.gbBorders.Controls.Add(this.lblInnerWidth);
            this.gbBorders.Controls.Add(this.lblBorderLeft);
            this.gbBorders.Controls.Add(this.txtBorderLeft);
            this.gbBorders.Controls.Add(this.lblBorderBottom);
            this.gbBorders.Controls.Add(this.txtBorderBottom);
            this.gbBorders.Controls.Add(this.lblBorderTop);
            this.gbBorders.Controls.Add(this.txtBorderTop);
            this.gbBorders.Controls.Add(this.lblBorderRight);
            this.gbBorders.Controls.Add(this.txtBorderRight);
            this.gbBorders.Controls.Add(this.panel1);
            this.gbBorders.Controls.Add(this.chkUseBorders);
            this.gbBorders.Location = new System.Drawing.Point(0, 0);
            this.gbBorders.Name = "gbBorders";
            this.gbBorders.Size = new System.Drawing.Size(266, 270);
            this.gbBorders.TabIndex = 14;
            this.gbBorders.TabStop = false;
            this.gbBorders.Text = "Borders";
            // 
            // lblInnerHeight
            // 
            this.lblInnerHeight.AutoSize = true;
            this.lblInnerHeight.Enabled = false;
            this.lblInnerHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInnerHeight.Location = new System.Drawing.Point(138, 253);
            this.lblInnerHeight.Name = "lblInnerHeight";
            this.lblInnerHeight.Size = new System.Drawing.Size(75, 13);
            this.lblInnerHeight.TabIndex = 11;
            this.lblInnerHeight.Text = "Inner height: 0";
            // 
            // lblInnerWidth
            // 
            this.lblInnerWidth.AutoSize = true;
            this.lblInnerWidth.Enabled = false;
            this.lblInnerWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInnerWidth.Location = new System.Drawing.Point(10, 253);
            this.lblInnerWidth.Name = "lblInnerWidth";
            this.lblInnerWidth.Size = new System.Drawing.Size(71, 13);
            this.lblInnerWidth.TabIndex = 10;
            this.lblInnerWidth.Text = "Inner width: 0";
            // 
            // lblBorderLeft
            // 
            this.lblBorderLeft.AutoSize = true;
            this.lblBorderLeft.Enabled = false;
            this.lblBorderLeft.Location = new System.Drawing.Point(10, 93);
            this.lblBorderLeft.Name = "lblBorderLeft";
            this.lblBorderLeft.Size = new System.Drawing.Size(25, 13);
            this.lblBorderLeft.TabIndex = 9;
            this.lblBorderLeft.Text = "Left";
            // 
            // txtBorderLeft
            // 
            this.txtBorderLeft.Enabled = false;
            this.txtBorderLeft.Location = new System.Drawing.Point(13, 109);
            this.txtBorderLeft.Name = "txtBorderLeft";
            this.txtBorderLeft.Size = new System.Drawing.Size(33, 20);
            this.txtBorderLeft.TabIndex = 8;
            this.txtBorderLeft.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBorderLeft.TextChanged += new System.EventHandler(this.txtBorderLeft_TextChanged);
            this.txtBorderLeft.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBorderLeft_KeyPress);
            // 
            // lblBorderBottom
            // 
            this.lblBorderBottom.AutoSize = true;
            this.lblBorderBottom.Enabled = false;
            this.lblBorderBottom.Location = new System.Drawing.Point(10, 183);
            this.lblBorderBottom.Name = "lblBorderBottom";
            this.lblBorderBottom.Size = new System.Drawing.Size(40, 13);
            this.lblBorderBottom.TabIndex = 7;
            this.lblBorderBottom.Text = "Bottom";
            // 
            // txtBorderBottom
            // 
            this.txtBorderBottom.Enabled = false;
            this.txtBorderBottom.Location = new System.Drawing.Point(13, 199);
            this.txtBorderBottom.Name = "txtBorderBottom";
            this.txtBorderBottom.Size = new System.Drawing.Size(33, 20);
            this.txtBorderBottom.TabIndex = 6;
            this.txtBorderBottom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBorderBottom.TextChanged += new System.EventHandler(this.txtBorderBottom_TextChanged);
            this.txtBorderBottom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBorderBottom_KeyPress);
            // 
            // lblBorderTop
            // 
            this.lblBorderTop.AutoSize = true;
            this.lblBorderTop.Enabled = false;
            this.lblBorderTop.Location = new System.Drawing.Point(10, 48);
            this.lblBorderTop.Name = "lblBorderTop";
            this.lblBorderTop.Size = new System.Drawing.Size(26, 13);
            this.lblBorderTop.TabIndex = 5;
            this.lblBorderTop.Text = "Top";
            // 
            // txtBorderTop
            // 
            this.txtBorderTop.Enabled = false;
            this.txtBorderTop.Location = new System.Drawing.Point(13, 64);
            this.txtBorderTop.Name = "txtBorderTop";
            this.txtBorderTop.Size = new System.Drawing.Size(33, 20);
            this.txtBorderTop.TabIndex = 4;
            this.txtBorderTop.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBorderTop.TextChanged += new System.EventHandler(this.txtBorderTop_TextChanged);
            this.txtBorderTop.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBorderTop_KeyPress);
            // 
            // lblBorderRight
            // 
            this.lblBorderRight.AutoSize = true;
            this.lblBorderRight.Enabled = false;
            this.lblBorderRight.Location = new System.Drawing.Point(10, 138);
            this.lblBorderRight.Name = "lblBorderRight";
            this.lblBorderRight.Size = new System.Drawing.Size(32, 13);
            this.lblBorderRight.TabIndex = 3;
            this.lblBorderRight.Text = "Right";
            // 
            // txtBorderRight
            // 
            this.txtBorderRight.Enabled = false;
            this.txtBorderRight.Location = new System.Drawing.Point(13, 154);
            this.txtBorderRight.Name = "txtBorderRight";
            this.txtBorderRight.Size = new System.Drawing.Size(33, 20);
            this.txtBorderRight.TabIndex = 2;
            this.txtBorderRight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBorderRight.TextChanged += new System.EventHandler(this.txtBorderRight_TextChanged);
            this.txtBorderRight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBorderRight_KeyPress);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.previewPicture);
            this.panel1.Enabled = false;
            this.panel1.Location = new System.Drawing.Point(74, 48);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(183, 183);
            this.panel1.TabIndex = 1;
            // 
            // previewPicture
            // 
            this.previewPicture.BackColor = System.Drawing.Color.White;
            this.previewPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.previewPicture.Location = new System.Drawing.Point(28, 22);
            this.previewPicture.Name = "previewPicture";
            this.previewPicture.Size = new System.Drawing.Size(124, 136);
            this.previewPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.previewPicture.TabIndex = 0;
            this.previewPicture.TabStop = false;
            this.previewPicture.Click += new System.EventHandler(this.pic_Click);
            this.previewPicture.Paint += new System.Windows.Forms.PaintEventHandler(this.pic_Paint);
            // 
            // chkUseBorders
            // 
            this.chkUseBorders.AutoSize = true;
            this.chkUseBorders.Location = new System.Drawing.Point(15, 25);
            this.chkUseBorders.Name = "chkUseBorders";
            this.chkUseBorders.Size = new System.Drawing.Size(83, 17);
            this.chkUseBorders.TabIndex = 0;
            this.chkUseBorders.Text = "Use borders";
            this.chkUseBorders.UseVisualStyleBackColor = true;
            this.chkUseBorders.CheckedChanged += new System.EventHandler(this.chkUseBorders_CheckedChanged);
            // 
            // BorderControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbBorders);
            this.AutoSize = true;
            this.Name = "BorderControl";
            this.Size = new System.Drawing.Size(266, 273);
            this.gbBorders.ResumeLayout(false);
            this.gbBorders.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.previewPicture)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbBorders;
        private System.Windows.Forms.Label lblBorderLeft;
        private System.Windows.Forms.TextBox txtBorderLeft;
        private System.Windows.Forms.Label lblBorderBottom;
        private System.Windows.Forms.TextBox txtBorderBottom;
        private System.Windows.Forms.Label lblBorderTop;
        private System.Windows.Forms.TextBox txtBorderTop;
        private System.Windows.Forms.Label lblBorderRight;
        private System.Windows.Forms.TextBox txtBorderRight;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox previewPicture;
        private System.Windows.Forms.CheckBox chkUseBorders;
        private System.Windows.Forms.Label lblInnerHeight;
        private System.Windows.Forms.Label lblInnerWidth;

    }
}
