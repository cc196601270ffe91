namespace PCBMaker
{
    partial class frmMakeResistor
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblResistorName;
        private System.Windows.Forms.TextBox txtResistorName;
        private System.Windows.Forms.Button btnMakeResistor;
        private System.Windows.Forms.Label lblPinSpacing;
        private System.Windows.Forms.TextBox txtPinSpacing;
        private System.Windows.Forms.PictureBox picNewResistor;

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
            this.lblResistorName = new System.Windows.Forms.Label();
            this.txtResistorName = new System.Windows.Forms.TextBox();
            this.btnMakeResistor = new System.Windows.Forms.Button();
            this.lblPinSpacing = new System.Windows.Forms.Label();
            this.txtPinSpacing = new System.Windows.Forms.TextBox();
            this.picNewResistor = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picNewResistor)).BeginInit();
            this.SuspendLayout();
            // 
            // lblResistorName
            // 
            this.lblResistorName.AutoSize = true;
            this.lblResistorName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResistorName.Location = new System.Drawing.Point(150, 55);
            this.lblResistorName.Name = "lblResistorName";
            this.lblResistorName.Size = new System.Drawing.Size(118, 20);
            this.lblResistorName.TabIndex = 0;
            this.lblResistorName.Text = "Resistor Name";
            // 
            // txtResistorName
            // 
            this.txtResistorName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtResistorName.Location = new System.Drawing.Point(290, 50);
            this.txtResistorName.Name = "txtResistorName";
            this.txtResistorName.Size = new System.Drawing.Size(506, 30);
            this.txtResistorName.TabIndex = 1;
            // 
            // btnMakeResistor
            // 
            this.btnMakeResistor.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMakeResistor.Location = new System.Drawing.Point(808, 48);
            this.btnMakeResistor.Name = "btnMakeResistor";
            this.btnMakeResistor.Size = new System.Drawing.Size(177, 44);
            this.btnMakeResistor.TabIndex = 2;
            this.btnMakeResistor.Text = "Make Resistor";
            this.btnMakeResistor.UseVisualStyleBackColor = true;
            this.btnMakeResistor.Click += new System.EventHandler(this.btnMakeResistor_Click);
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
            // picNewResistor
            // 
            this.picNewResistor.Location = new System.Drawing.Point(290, 200);
            this.picNewResistor.Name = "picNewResistor";
            this.picNewResistor.Size = new System.Drawing.Size(668, 180);
            this.picNewResistor.TabIndex = 5;
            this.picNewResistor.TabStop = false;
            // 
            // frmMakeResistor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 420);
            this.Controls.Add(this.lblResistorName);
            this.Controls.Add(this.txtResistorName);
            this.Controls.Add(this.btnMakeResistor);
            this.Controls.Add(this.lblPinSpacing);
            this.Controls.Add(this.txtPinSpacing);
            this.Controls.Add(this.picNewResistor);
            this.Name = "frmMakeResistor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Make Resistor";
            this.Load += new System.EventHandler(this.frmMakeResistor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picNewResistor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
