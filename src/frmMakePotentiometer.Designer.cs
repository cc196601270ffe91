namespace PCBMaker
{
    partial class frmMakePotentiometer
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblPotentiometerName;
        private System.Windows.Forms.TextBox txtPotentiometerName;
        private System.Windows.Forms.Button btnMakePotentiometer;
        private System.Windows.Forms.Label lblPinSpacing;
        private System.Windows.Forms.TextBox txtPinSpacing;
        private System.Windows.Forms.PictureBox picNewPotentiometer;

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
            this.lblPotentiometerName = new System.Windows.Forms.Label();
            this.txtPotentiometerName = new System.Windows.Forms.TextBox();
            this.btnMakePotentiometer = new System.Windows.Forms.Button();
            this.lblPinSpacing = new System.Windows.Forms.Label();
            this.txtPinSpacing = new System.Windows.Forms.TextBox();
            this.picNewPotentiometer = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picNewPotentiometer)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPotentiometerName
            // 
            this.lblPotentiometerName.AutoSize = true;
            this.lblPotentiometerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPotentiometerName.Location = new System.Drawing.Point(110, 55);
            this.lblPotentiometerName.Name = "lblPotentiometerName";
            this.lblPotentiometerName.Size = new System.Drawing.Size(158, 20);
            this.lblPotentiometerName.TabIndex = 0;
            this.lblPotentiometerName.Text = "Potentiometer Name";
            // 
            // txtPotentiometerName
            // 
            this.txtPotentiometerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPotentiometerName.Location = new System.Drawing.Point(290, 50);
            this.txtPotentiometerName.Name = "txtPotentiometerName";
            this.txtPotentiometerName.Size = new System.Drawing.Size(506, 30);
            this.txtPotentiometerName.TabIndex = 1;
            // 
            // btnMakePotentiometer
            // 
            this.btnMakePotentiometer.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMakePotentiometer.Location = new System.Drawing.Point(808, 48);
            this.btnMakePotentiometer.Name = "btnMakePotentiometer";
            this.btnMakePotentiometer.Size = new System.Drawing.Size(177, 44);
            this.btnMakePotentiometer.TabIndex = 2;
            this.btnMakePotentiometer.Text = "Make Potentiometer";
            this.btnMakePotentiometer.UseVisualStyleBackColor = true;
            this.btnMakePotentiometer.Click += new System.EventHandler(this.btnMakePotentiometer_Click);
            // 
            // lblPinSpacing
            // 
            this.lblPinSpacing.AutoSize = true;
            this.lblPinSpacing.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPinSpacing.Location = new System.Drawing.Point(50, 125);
            this.lblPinSpacing.Name = "lblPinSpacing";
            this.lblPinSpacing.Size = new System.Drawing.Size(221, 20);
            this.lblPinSpacing.TabIndex = 3;
            this.lblPinSpacing.Text = "Pin Spacing In Matrix Holes";
            // 
            // txtPinSpacing
            // 
            this.txtPinSpacing.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPinSpacing.Location = new System.Drawing.Point(290, 120);
            this.txtPinSpacing.Name = "txtPinSpacing";
            this.txtPinSpacing.Size = new System.Drawing.Size(221, 30);
            this.txtPinSpacing.TabIndex = 4;
            // 
            // picNewPotentiometer
            // 
            this.picNewPotentiometer.Location = new System.Drawing.Point(290, 200);
            this.picNewPotentiometer.Name = "picNewPotentiometer";
            this.picNewPotentiometer.Size = new System.Drawing.Size(668, 280);
            this.picNewPotentiometer.TabIndex = 5;
            this.picNewPotentiometer.TabStop = false;
            // 
            // frmMakePotentiometer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 520);
            this.Controls.Add(this.lblPotentiometerName);
            this.Controls.Add(this.txtPotentiometerName);
            this.Controls.Add(this.btnMakePotentiometer);
            this.Controls.Add(this.lblPinSpacing);
            this.Controls.Add(this.txtPinSpacing);
            this.Controls.Add(this.picNewPotentiometer);
            this.Name = "frmMakePotentiometer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Make Potentiometer";
            this.Load += new System.EventHandler(this.frmMakePotentiometer_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picNewPotentiometer)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
