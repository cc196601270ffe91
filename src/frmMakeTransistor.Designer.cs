namespace PCBMaker
{
    partial class frmMakeTransistor
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblTransistorName;
        private System.Windows.Forms.TextBox txtTransistorName;
        private System.Windows.Forms.Button btnMakeTransistor;
        private System.Windows.Forms.Label lblTransistorType;
        private System.Windows.Forms.ComboBox cboTransistorType;
        private System.Windows.Forms.PictureBox picNewTransistor;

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
            this.lblTransistorName = new System.Windows.Forms.Label();
            this.txtTransistorName = new System.Windows.Forms.TextBox();
            this.btnMakeTransistor = new System.Windows.Forms.Button();
            this.lblTransistorType = new System.Windows.Forms.Label();
            this.cboTransistorType = new System.Windows.Forms.ComboBox();
            this.picNewTransistor = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picNewTransistor)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTransistorName
            // 
            this.lblTransistorName.AutoSize = true;
            this.lblTransistorName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTransistorName.Location = new System.Drawing.Point(135, 55);
            this.lblTransistorName.Name = "lblTransistorName";
            this.lblTransistorName.Size = new System.Drawing.Size(133, 20);
            this.lblTransistorName.TabIndex = 0;
            this.lblTransistorName.Text = "Transistor Name";
            // 
            // txtTransistorName
            // 
            this.txtTransistorName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTransistorName.Location = new System.Drawing.Point(290, 50);
            this.txtTransistorName.Name = "txtTransistorName";
            this.txtTransistorName.Size = new System.Drawing.Size(506, 30);
            this.txtTransistorName.TabIndex = 1;
            // 
            // btnMakeTransistor
            // 
            this.btnMakeTransistor.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMakeTransistor.Location = new System.Drawing.Point(808, 48);
            this.btnMakeTransistor.Name = "btnMakeTransistor";
            this.btnMakeTransistor.Size = new System.Drawing.Size(177, 44);
            this.btnMakeTransistor.TabIndex = 2;
            this.btnMakeTransistor.Text = "Make Transistor";
            this.btnMakeTransistor.UseVisualStyleBackColor = true;
            this.btnMakeTransistor.Click += new System.EventHandler(this.btnMakeTransistor_Click);
            // 
            // lblTransistorType
            // 
            this.lblTransistorType.AutoSize = true;
            this.lblTransistorType.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTransistorType.Location = new System.Drawing.Point(138, 125);
            this.lblTransistorType.Name = "lblTransistorType";
            this.lblTransistorType.Size = new System.Drawing.Size(130, 20);
            this.lblTransistorType.TabIndex = 3;
            this.lblTransistorType.Text = "Transistor Type";
            // 
            // cboTransistorType
            // 
            this.cboTransistorType.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboTransistorType.FormattingEnabled = true;
            this.cboTransistorType.Location = new System.Drawing.Point(290, 120);
            this.cboTransistorType.Name = "cboTransistorType";
            this.cboTransistorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTransistorType.Size = new System.Drawing.Size(300, 30);
            this.cboTransistorType.TabIndex = 4;
            // 
            // picNewTransistor
            // 
            this.picNewTransistor.Location = new System.Drawing.Point(290, 200);
            this.picNewTransistor.Name = "picNewTransistor";
            this.picNewTransistor.Size = new System.Drawing.Size(668, 180);
            this.picNewTransistor.TabIndex = 5;
            this.picNewTransistor.TabStop = false;
            // 
            // frmMakeTransistor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 420);
            this.Controls.Add(this.lblTransistorName);
            this.Controls.Add(this.txtTransistorName);
            this.Controls.Add(this.btnMakeTransistor);
            this.Controls.Add(this.lblTransistorType);
            this.Controls.Add(this.cboTransistorType);
            this.Controls.Add(this.picNewTransistor);
            this.Name = "frmMakeTransistor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Make Transistor";
            this.Load += new System.EventHandler(this.frmMakeTransistor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picNewTransistor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
