namespace PCBMaker
{
    partial class frmMakeJumperWire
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
            this.txtJumperWireName = new System.Windows.Forms.TextBox();
            this.btnMakeJumperWire = new System.Windows.Forms.Button();
            this.lblHeaderName = new System.Windows.Forms.Label();
            this.picNewJumperWire = new System.Windows.Forms.PictureBox();
            this.btnMakeAllJumperWires = new System.Windows.Forms.Button();
            this.txtJumperWireLengthInMatrixHoles = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picNewJumperWire)).BeginInit();
            this.SuspendLayout();
            // 
            // txtJumperWireName
            // 
            this.txtJumperWireName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtJumperWireName.Location = new System.Drawing.Point(411, 83);
            this.txtJumperWireName.Name = "txtJumperWireName";
            this.txtJumperWireName.Size = new System.Drawing.Size(506, 30);
            this.txtJumperWireName.TabIndex = 0;
            // 
            // btnMakeJumperWire
            // 
            this.btnMakeJumperWire.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMakeJumperWire.Location = new System.Drawing.Point(956, 81);
            this.btnMakeJumperWire.Name = "btnMakeJumperWire";
            this.btnMakeJumperWire.Size = new System.Drawing.Size(177, 44);
            this.btnMakeJumperWire.TabIndex = 1;
            this.btnMakeJumperWire.Text = "Make Jumper Wire";
            this.btnMakeJumperWire.UseVisualStyleBackColor = true;
            this.btnMakeJumperWire.Click += new System.EventHandler(this.btnMakeJumperWire_Click);
            // 
            // lblHeaderName
            // 
            this.lblHeaderName.AutoSize = true;
            this.lblHeaderName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeaderName.Location = new System.Drawing.Point(291, 93);
            this.lblHeaderName.Name = "lblHeaderName";
            this.lblHeaderName.Size = new System.Drawing.Size(105, 20);
            this.lblHeaderName.TabIndex = 2;
            this.lblHeaderName.Text = "Jumper Wire";
            // 
            // picNewJumperWire
            // 
            this.picNewJumperWire.Location = new System.Drawing.Point(12, 316);
            this.picNewJumperWire.Name = "picNewJumperWire";
            this.picNewJumperWire.Size = new System.Drawing.Size(1668, 303);
            this.picNewJumperWire.TabIndex = 3;
            this.picNewJumperWire.TabStop = false;
            // 
            // btnMakeAllJumperWires
            // 
            this.btnMakeAllJumperWires.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMakeAllJumperWires.Location = new System.Drawing.Point(956, 172);
            this.btnMakeAllJumperWires.Name = "btnMakeAllJumperWires";
            this.btnMakeAllJumperWires.Size = new System.Drawing.Size(177, 71);
            this.btnMakeAllJumperWires.TabIndex = 1;
            this.btnMakeAllJumperWires.Text = "Make All Jumper Wires";
            this.btnMakeAllJumperWires.UseVisualStyleBackColor = true;
            this.btnMakeAllJumperWires.Click += new System.EventHandler(this.btnMakeAllJumperWires_Click);
            // 
            // txtJumperWireLengthInMatrixHoles
            // 
            this.txtJumperWireLengthInMatrixHoles.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtJumperWireLengthInMatrixHoles.Location = new System.Drawing.Point(411, 191);
            this.txtJumperWireLengthInMatrixHoles.Name = "txtJumperWireLengthInMatrixHoles";
            this.txtJumperWireLengthInMatrixHoles.Size = new System.Drawing.Size(221, 30);
            this.txtJumperWireLengthInMatrixHoles.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(117, 198);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(279, 20);
            this.label1.TabIndex = 2;
            this.label1.Text = "Jumper Wire Length In Matrix Holes";
            // 
            // frmMakeJumperWire
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1692, 626);
            this.Controls.Add(this.txtJumperWireLengthInMatrixHoles);
            this.Controls.Add(this.picNewJumperWire);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblHeaderName);
            this.Controls.Add(this.btnMakeAllJumperWires);
            this.Controls.Add(this.btnMakeJumperWire);
            this.Controls.Add(this.txtJumperWireName);
            this.Name = "frmMakeJumperWire";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Make Jumper Wire";
            this.Load += new System.EventHandler(this.frmMakeJumperWire_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picNewJumperWire)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox txtJumperWireName;
        private System.Windows.Forms.Button btnMakeJumperWire;
        private System.Windows.Forms.Label lblHeaderName;
        private System.Windows.Forms.PictureBox picNewJumperWire;
        private System.Windows.Forms.Button btnMakeAllJumperWires;
        private System.Windows.Forms.TextBox txtJumperWireLengthInMatrixHoles;
        private System.Windows.Forms.Label label1;
    }
}
