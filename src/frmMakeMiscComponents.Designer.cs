namespace PCBMaker
{
    partial class frmMakeMiscComponents
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblComponentName;
        private System.Windows.Forms.TextBox txtComponentName;
        private System.Windows.Forms.Button btnMakeComponent;
        private System.Windows.Forms.Label lblNumberOfPins;
        private System.Windows.Forms.TextBox txtNumberOfPins;
        private System.Windows.Forms.Label lblPinSpacing;
        private System.Windows.Forms.TextBox txtPinSpacing;
        private System.Windows.Forms.PictureBox picNewComponent;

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
            this.lblComponentName = new System.Windows.Forms.Label();
            this.txtComponentName = new System.Windows.Forms.TextBox();
            this.btnMakeComponent = new System.Windows.Forms.Button();
            this.lblNumberOfPins = new System.Windows.Forms.Label();
            this.txtNumberOfPins = new System.Windows.Forms.TextBox();
            this.lblPinSpacing = new System.Windows.Forms.Label();
            this.txtPinSpacing = new System.Windows.Forms.TextBox();
            this.picNewComponent = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picNewComponent)).BeginInit();
            this.SuspendLayout();
            // 
            // lblComponentName
            // 
            this.lblComponentName.AutoSize = true;
            this.lblComponentName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblComponentName.Location = new System.Drawing.Point(150, 55);
            this.lblComponentName.Name = "lblComponentName";
            this.lblComponentName.Size = new System.Drawing.Size(86, 20);
            this.lblComponentName.TabIndex = 0;
            this.lblComponentName.Text = "Part Name";
            // 
            // txtComponentName
            // 
            this.txtComponentName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtComponentName.Location = new System.Drawing.Point(290, 50);
            this.txtComponentName.Name = "txtComponentName";
            this.txtComponentName.Size = new System.Drawing.Size(506, 30);
            this.txtComponentName.TabIndex = 1;
            // 
            // btnMakeComponent
            // 
            this.btnMakeComponent.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMakeComponent.Location = new System.Drawing.Point(808, 48);
            this.btnMakeComponent.Name = "btnMakeComponent";
            this.btnMakeComponent.Size = new System.Drawing.Size(177, 44);
            this.btnMakeComponent.TabIndex = 2;
            this.btnMakeComponent.Text = "Make Part";
            this.btnMakeComponent.UseVisualStyleBackColor = true;
            this.btnMakeComponent.Click += new System.EventHandler(this.btnMakeComponent_Click);
            // 
            // lblNumberOfPins
            // 
            this.lblNumberOfPins.AutoSize = true;
            this.lblNumberOfPins.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumberOfPins.Location = new System.Drawing.Point(85, 125);
            this.lblNumberOfPins.Name = "lblNumberOfPins";
            this.lblNumberOfPins.Size = new System.Drawing.Size(186, 20);
            this.lblNumberOfPins.TabIndex = 3;
            this.lblNumberOfPins.Text = "Number of Pins (2 or 3)";
            // 
            // txtNumberOfPins
            // 
            this.txtNumberOfPins.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNumberOfPins.Location = new System.Drawing.Point(290, 120);
            this.txtNumberOfPins.Name = "txtNumberOfPins";
            this.txtNumberOfPins.Size = new System.Drawing.Size(221, 30);
            this.txtNumberOfPins.TabIndex = 4;
            // 
            // lblPinSpacing
            // 
            this.lblPinSpacing.AutoSize = true;
            this.lblPinSpacing.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPinSpacing.Location = new System.Drawing.Point(50, 195);
            this.lblPinSpacing.Name = "lblPinSpacing";
            this.lblPinSpacing.Size = new System.Drawing.Size(221, 20);
            this.lblPinSpacing.TabIndex = 5;
            this.lblPinSpacing.Text = "Pin Spacing In Matrix Holes";
            // 
            // txtPinSpacing
            // 
            this.txtPinSpacing.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPinSpacing.Location = new System.Drawing.Point(290, 190);
            this.txtPinSpacing.Name = "txtPinSpacing";
            this.txtPinSpacing.Size = new System.Drawing.Size(221, 30);
            this.txtPinSpacing.TabIndex = 6;
            // 
            // picNewComponent
            // 
            this.picNewComponent.Location = new System.Drawing.Point(290, 270);
            this.picNewComponent.Name = "picNewComponent";
            this.picNewComponent.Size = new System.Drawing.Size(668, 200);
            this.picNewComponent.TabIndex = 7;
            this.picNewComponent.TabStop = false;
            // 
            // frmMakeMiscComponents
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 520);
            this.Controls.Add(this.lblComponentName);
            this.Controls.Add(this.txtComponentName);
            this.Controls.Add(this.btnMakeComponent);
            this.Controls.Add(this.lblNumberOfPins);
            this.Controls.Add(this.txtNumberOfPins);
            this.Controls.Add(this.lblPinSpacing);
            this.Controls.Add(this.txtPinSpacing);
            this.Controls.Add(this.picNewComponent);
            this.Name = "frmMakeMiscComponents";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Make Misc Components";
            this.Load += new System.EventHandler(this.frmMakeMiscComponents_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picNewComponent)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
