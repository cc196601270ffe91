namespace PCBMaker
{
    partial class frmMakeHeaders
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txtHeaderName;
        private System.Windows.Forms.Button btnMakeHeader;
        private System.Windows.Forms.Label lblHeaderName;
        private System.Windows.Forms.TextBox txtNumberOfPinsPerRow;
        private System.Windows.Forms.Label lblTotalNumberOfPins;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtNumberOfPinRowsVertical;
        private System.Windows.Forms.Label lblNumberOfPinRowsVertical;
        private System.Windows.Forms.PictureBox picNewHeader;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cboHeaderStyle;
        private System.Windows.Forms.Button btnMakeAllHeaders;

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
            this.txtHeaderName = new System.Windows.Forms.TextBox();
            this.btnMakeHeader = new System.Windows.Forms.Button();
            this.lblHeaderName = new System.Windows.Forms.Label();
            this.txtNumberOfPinsPerRow = new System.Windows.Forms.TextBox();
            this.lblTotalNumberOfPins = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtNumberOfPinRowsVertical = new System.Windows.Forms.TextBox();
            this.lblNumberOfPinRowsVertical = new System.Windows.Forms.Label();
            this.picNewHeader = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cboHeaderStyle = new System.Windows.Forms.ComboBox();
            this.btnMakeAllHeaders = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picNewHeader)).BeginInit();
            this.SuspendLayout();
            // 
            // txtHeaderName
            // 
            this.txtHeaderName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHeaderName.Location = new System.Drawing.Point(290, 75);
            this.txtHeaderName.Name = "txtHeaderName";
            this.txtHeaderName.Size = new System.Drawing.Size(506, 30);
            this.txtHeaderName.TabIndex = 0;
            // 
            // btnMakeHeader
            // 
            this.btnMakeHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMakeHeader.Location = new System.Drawing.Point(808, 73);
            this.btnMakeHeader.Name = "btnMakeHeader";
            this.btnMakeHeader.Size = new System.Drawing.Size(177, 44);
            this.btnMakeHeader.TabIndex = 1;
            this.btnMakeHeader.Text = "Make Header";
            this.btnMakeHeader.UseVisualStyleBackColor = true;
            this.btnMakeHeader.Click += new System.EventHandler(this.btnMakeHeader_Click);
            // 
            // lblHeaderName
            // 
            this.lblHeaderName.AutoSize = true;
            this.lblHeaderName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeaderName.Location = new System.Drawing.Point(160, 85);
            this.lblHeaderName.Name = "lblHeaderName";
            this.lblHeaderName.Size = new System.Drawing.Size(113, 20);
            this.lblHeaderName.TabIndex = 2;
            this.lblHeaderName.Text = "Header Name";
            // 
            // txtNumberOfPinsPerRow
            // 
            this.txtNumberOfPinsPerRow.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNumberOfPinsPerRow.Location = new System.Drawing.Point(290, 228);
            this.txtNumberOfPinsPerRow.Name = "txtNumberOfPinsPerRow";
            this.txtNumberOfPinsPerRow.Size = new System.Drawing.Size(221, 30);
            this.txtNumberOfPinsPerRow.TabIndex = 0;
            // 
            // lblTotalNumberOfPins
            // 
            this.lblTotalNumberOfPins.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalNumberOfPins.Location = new System.Drawing.Point(85, 228);
            this.lblTotalNumberOfPins.Name = "lblTotalNumberOfPins";
            this.lblTotalNumberOfPins.Size = new System.Drawing.Size(188, 49);
            this.lblTotalNumberOfPins.TabIndex = 2;
            this.lblTotalNumberOfPins.Text = "Number of Pins Per Row";
            this.lblTotalNumberOfPins.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(297, 108);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(242, 18);
            this.label3.TabIndex = 2;
            this.label3.Text = "Example: 74HC595 Switch Register";
            // 
            // txtNumberOfPinRowsVertical
            // 
            this.txtNumberOfPinRowsVertical.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNumberOfPinRowsVertical.Location = new System.Drawing.Point(290, 309);
            this.txtNumberOfPinRowsVertical.Name = "txtNumberOfPinRowsVertical";
            this.txtNumberOfPinRowsVertical.Size = new System.Drawing.Size(221, 30);
            this.txtNumberOfPinRowsVertical.TabIndex = 0;
            // 
            // lblNumberOfPinRowsVertical
            // 
            this.lblNumberOfPinRowsVertical.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumberOfPinRowsVertical.Location = new System.Drawing.Point(79, 311);
            this.lblNumberOfPinRowsVertical.Name = "lblNumberOfPinRowsVertical";
            this.lblNumberOfPinRowsVertical.Size = new System.Drawing.Size(188, 49);
            this.lblNumberOfPinRowsVertical.TabIndex = 2;
            this.lblNumberOfPinRowsVertical.Text = "Number of Pin Rows Vertical";
            this.lblNumberOfPinRowsVertical.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // picNewHeader
            // 
            this.picNewHeader.Location = new System.Drawing.Point(290, 417);
            this.picNewHeader.Name = "picNewHeader";
            this.picNewHeader.Size = new System.Drawing.Size(668, 303);
            this.picNewHeader.TabIndex = 3;
            this.picNewHeader.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(161, 154);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(106, 20);
            this.label4.TabIndex = 2;
            this.label4.Text = "Header Style";
            // 
            // cboHeaderStyle
            // 
            this.cboHeaderStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboHeaderStyle.FormattingEnabled = true;
            this.cboHeaderStyle.Location = new System.Drawing.Point(290, 149);
            this.cboHeaderStyle.Name = "cboHeaderStyle";
            this.cboHeaderStyle.Size = new System.Drawing.Size(397, 30);
            this.cboHeaderStyle.TabIndex = 9;
            this.cboHeaderStyle.Tag = "Perimeter Cut Shape";
            // 
            // btnMakeAllHeaders
            // 
            this.btnMakeAllHeaders.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMakeAllHeaders.Location = new System.Drawing.Point(808, 209);
            this.btnMakeAllHeaders.Name = "btnMakeAllHeaders";
            this.btnMakeAllHeaders.Size = new System.Drawing.Size(177, 49);
            this.btnMakeAllHeaders.TabIndex = 1;
            this.btnMakeAllHeaders.Text = "Make All Headers";
            this.btnMakeAllHeaders.UseVisualStyleBackColor = true;
            this.btnMakeAllHeaders.Click += new System.EventHandler(this.btnMakeAllHeaders_Click);
            // 
            // frmMakeHeaders
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1090, 768);
            this.Controls.Add(this.cboHeaderStyle);
            this.Controls.Add(this.picNewHeader);
            this.Controls.Add(this.lblNumberOfPinRowsVertical);
            this.Controls.Add(this.lblTotalNumberOfPins);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblHeaderName);
            this.Controls.Add(this.btnMakeAllHeaders);
            this.Controls.Add(this.btnMakeHeader);
            this.Controls.Add(this.txtNumberOfPinRowsVertical);
            this.Controls.Add(this.txtNumberOfPinsPerRow);
            this.Controls.Add(this.txtHeaderName);
            this.Name = "frmMakeHeaders";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Make Headers";
            this.Load += new System.EventHandler(this.frmMakeHeaders_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picNewHeader)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
