namespace PCBMaker
{
    partial class frmTextToHardCode
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.TextBox txtText;
        private System.Windows.Forms.Label lblHardCode;
        private System.Windows.Forms.TextBox txtHardCode;
        private System.Windows.Forms.Button btnMakeHardCode;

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
            this.lblText = new System.Windows.Forms.Label();
            this.txtText = new System.Windows.Forms.TextBox();
            this.lblHardCode = new System.Windows.Forms.Label();
            this.txtHardCode = new System.Windows.Forms.TextBox();
            this.btnMakeHardCode = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblText.Location = new System.Drawing.Point(12, 12);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(39, 20);
            this.lblText.TabIndex = 0;
            this.lblText.Text = "Text";
            // 
            // txtText
            // 
            this.txtText.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtText.Location = new System.Drawing.Point(12, 40);
            this.txtText.Name = "txtText";
            this.txtText.Multiline = true;
            this.txtText.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtText.WordWrap = false;
            this.txtText.Size = new System.Drawing.Size(580, 580);
            this.txtText.TabIndex = 1;
            // 
            // lblHardCode
            // 
            this.lblHardCode.AutoSize = true;
            this.lblHardCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHardCode.Location = new System.Drawing.Point(608, 12);
            this.lblHardCode.Name = "lblHardCode";
            this.lblHardCode.Size = new System.Drawing.Size(83, 20);
            this.lblHardCode.TabIndex = 2;
            this.lblHardCode.Text = "Hard Code";
            // 
            // txtHardCode
            // 
            this.txtHardCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHardCode.Location = new System.Drawing.Point(608, 40);
            this.txtHardCode.Name = "txtHardCode";
            this.txtHardCode.Multiline = true;
            this.txtHardCode.ReadOnly = true;
            this.txtHardCode.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtHardCode.WordWrap = false;
            this.txtHardCode.Size = new System.Drawing.Size(580, 580);
            this.txtHardCode.TabIndex = 3;
            // 
            // btnMakeHardCode
            // 
            this.btnMakeHardCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMakeHardCode.Location = new System.Drawing.Point(1011, 635);
            this.btnMakeHardCode.Name = "btnMakeHardCode";
            this.btnMakeHardCode.Size = new System.Drawing.Size(177, 44);
            this.btnMakeHardCode.TabIndex = 4;
            this.btnMakeHardCode.Text = "Make Hard Code";
            this.btnMakeHardCode.UseVisualStyleBackColor = true;
            this.btnMakeHardCode.Click += new System.EventHandler(this.btnMakeHardCode_Click);
            // 
            // frmTextToHardCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 700);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.txtText);
            this.Controls.Add(this.lblHardCode);
            this.Controls.Add(this.txtHardCode);
            this.Controls.Add(this.btnMakeHardCode);
            this.Name = "frmTextToHardCode";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Text To HardCode";
            this.Load += new System.EventHandler(this.frmTextToHardCode_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
