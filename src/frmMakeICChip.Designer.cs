namespace PCBMaker
{
    partial class frmMakeICChip
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblChipName;
        private System.Windows.Forms.TextBox txtChipName;
        private System.Windows.Forms.Button btnMakeICChip;
        private System.Windows.Forms.Label lblNumberOfPins;
        private System.Windows.Forms.TextBox txtNumberOfPins;
        private System.Windows.Forms.Label lblRowSpacing;
        private System.Windows.Forms.ComboBox cboRowSpacing;
        private System.Windows.Forms.PictureBox picNewICChip;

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
            this.lblChipName = new System.Windows.Forms.Label();
            this.txtChipName = new System.Windows.Forms.TextBox();
            this.btnMakeICChip = new System.Windows.Forms.Button();
            this.lblNumberOfPins = new System.Windows.Forms.Label();
            this.txtNumberOfPins = new System.Windows.Forms.TextBox();
            this.lblRowSpacing = new System.Windows.Forms.Label();
            this.cboRowSpacing = new System.Windows.Forms.ComboBox();
            this.picNewICChip = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picNewICChip)).BeginInit();
            this.SuspendLayout();
            // 
            // lblChipName
            // 
            this.lblChipName.AutoSize = true;
            this.lblChipName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChipName.Location = new System.Drawing.Point(160, 55);
            this.lblChipName.Name = "lblChipName";
            this.lblChipName.Size = new System.Drawing.Size(108, 20);
            this.lblChipName.TabIndex = 0;
            this.lblChipName.Text = "IC Chip Name";
            // 
            // txtChipName
            // 
            this.txtChipName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtChipName.Location = new System.Drawing.Point(290, 50);
            this.txtChipName.Name = "txtChipName";
            this.txtChipName.Size = new System.Drawing.Size(506, 30);
            this.txtChipName.TabIndex = 1;
            // 
            // btnMakeICChip
            // 
            this.btnMakeICChip.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMakeICChip.Location = new System.Drawing.Point(808, 48);
            this.btnMakeICChip.Name = "btnMakeICChip";
            this.btnMakeICChip.Size = new System.Drawing.Size(177, 44);
            this.btnMakeICChip.TabIndex = 2;
            this.btnMakeICChip.Text = "Make IC Chip";
            this.btnMakeICChip.UseVisualStyleBackColor = true;
            this.btnMakeICChip.Click += new System.EventHandler(this.btnMakeICChip_Click);
            // 
            // lblNumberOfPins
            // 
            this.lblNumberOfPins.AutoSize = true;
            this.lblNumberOfPins.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumberOfPins.Location = new System.Drawing.Point(40, 125);
            this.lblNumberOfPins.Name = "lblNumberOfPins";
            this.lblNumberOfPins.Size = new System.Drawing.Size(231, 20);
            this.lblNumberOfPins.TabIndex = 3;
            this.lblNumberOfPins.Text = "Number of Pins (even number)";
            // 
            // txtNumberOfPins
            // 
            this.txtNumberOfPins.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNumberOfPins.Location = new System.Drawing.Point(290, 120);
            this.txtNumberOfPins.Name = "txtNumberOfPins";
            this.txtNumberOfPins.Size = new System.Drawing.Size(221, 30);
            this.txtNumberOfPins.TabIndex = 4;
            // 
            // lblRowSpacing
            // 
            this.lblRowSpacing.AutoSize = true;
            this.lblRowSpacing.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRowSpacing.Location = new System.Drawing.Point(20, 195);
            this.lblRowSpacing.Name = "lblRowSpacing";
            this.lblRowSpacing.Size = new System.Drawing.Size(251, 20);
            this.lblRowSpacing.TabIndex = 5;
            this.lblRowSpacing.Text = "Pin Row Spacing In Matrix Holes";
            // 
            // cboRowSpacing
            // 
            this.cboRowSpacing.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboRowSpacing.FormattingEnabled = true;
            this.cboRowSpacing.Location = new System.Drawing.Point(290, 190);
            this.cboRowSpacing.Name = "cboRowSpacing";
            this.cboRowSpacing.Size = new System.Drawing.Size(221, 30);
            this.cboRowSpacing.TabIndex = 6;
            // 
            // picNewICChip
            // 
            this.picNewICChip.Location = new System.Drawing.Point(290, 270);
            this.picNewICChip.Name = "picNewICChip";
            this.picNewICChip.Size = new System.Drawing.Size(668, 250);
            this.picNewICChip.TabIndex = 7;
            this.picNewICChip.TabStop = false;
            // 
            // frmMakeICChip
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 560);
            this.Controls.Add(this.lblChipName);
            this.Controls.Add(this.txtChipName);
            this.Controls.Add(this.btnMakeICChip);
            this.Controls.Add(this.lblNumberOfPins);
            this.Controls.Add(this.txtNumberOfPins);
            this.Controls.Add(this.lblRowSpacing);
            this.Controls.Add(this.cboRowSpacing);
            this.Controls.Add(this.picNewICChip);
            this.Name = "frmMakeICChip";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Make IC Chips";
            this.Load += new System.EventHandler(this.frmMakeICChip_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picNewICChip)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
