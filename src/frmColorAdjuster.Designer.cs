namespace PCBMaker
{
    partial class frmColorAdjuster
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

        private System.Windows.Forms.PictureBox picNewBmp;
        private System.Windows.Forms.Button btnSaveNewColorPic;
        private System.Windows.Forms.VScrollBar vScrollBar1;
        private System.Windows.Forms.VScrollBar vScrollBar2;
        private System.Windows.Forms.VScrollBar vScrollBar3;
        private System.Windows.Forms.VScrollBar vScrollBar4;
        private System.Windows.Forms.PictureBox picOriginalBmp;
        private System.Windows.Forms.PictureBox picNewBmpLittle;
        private System.Windows.Forms.PictureBox picOrignalBmpLittle;
        private System.Windows.Forms.TextBox txtColorA;
        private System.Windows.Forms.TextBox txtColorR;
        private System.Windows.Forms.TextBox txtColorG;
        private System.Windows.Forms.TextBox txtColorB;
        private System.Windows.Forms.ListBox lstOriginalImageFiles;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.picNewBmp = new System.Windows.Forms.PictureBox();
            this.btnSaveNewColorPic = new System.Windows.Forms.Button();
            this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
            this.vScrollBar2 = new System.Windows.Forms.VScrollBar();
            this.vScrollBar3 = new System.Windows.Forms.VScrollBar();
            this.vScrollBar4 = new System.Windows.Forms.VScrollBar();
            this.picOriginalBmp = new System.Windows.Forms.PictureBox();
            this.picNewBmpLittle = new System.Windows.Forms.PictureBox();
            this.picOrignalBmpLittle = new System.Windows.Forms.PictureBox();
            this.txtColorA = new System.Windows.Forms.TextBox();
            this.txtColorR = new System.Windows.Forms.TextBox();
            this.txtColorG = new System.Windows.Forms.TextBox();
            this.txtColorB = new System.Windows.Forms.TextBox();
            this.lstOriginalImageFiles = new System.Windows.Forms.ListBox();
            ((System.ComponentModel.ISupportInitialize)(this.picNewBmp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOriginalBmp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNewBmpLittle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOrignalBmpLittle)).BeginInit();
            this.SuspendLayout();
            // 
            // picNewBmp
            // 
            this.picNewBmp.Location = new System.Drawing.Point(930, 21);
            this.picNewBmp.Name = "picNewBmp";
            this.picNewBmp.Size = new System.Drawing.Size(57, 219);
            this.picNewBmp.TabIndex = 16;
            this.picNewBmp.TabStop = false;
            // 
            // btnSaveNewColorPic
            // 
            this.btnSaveNewColorPic.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveNewColorPic.Location = new System.Drawing.Point(1472, 522);
            this.btnSaveNewColorPic.Name = "btnSaveNewColorPic";
            this.btnSaveNewColorPic.Size = new System.Drawing.Size(226, 41);
            this.btnSaveNewColorPic.TabIndex = 13;
            this.btnSaveNewColorPic.Text = "Save New Color Pic";
            this.btnSaveNewColorPic.UseVisualStyleBackColor = true;
            this.btnSaveNewColorPic.Click += new System.EventHandler(this.btnSaveNewColorPic_Click);
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.Location = new System.Drawing.Point(1438, 102);
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Size = new System.Drawing.Size(48, 340);
            this.vScrollBar1.TabIndex = 19;
            this.vScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar1_Scroll);
            // 
            // vScrollBar2
            // 
            this.vScrollBar2.Location = new System.Drawing.Point(1522, 102);
            this.vScrollBar2.Name = "vScrollBar2";
            this.vScrollBar2.Size = new System.Drawing.Size(48, 340);
            this.vScrollBar2.TabIndex = 19;
            this.vScrollBar2.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar2_Scroll);
            // 
            // vScrollBar3
            // 
            this.vScrollBar3.Location = new System.Drawing.Point(1606, 102);
            this.vScrollBar3.Name = "vScrollBar3";
            this.vScrollBar3.Size = new System.Drawing.Size(48, 340);
            this.vScrollBar3.TabIndex = 19;
            this.vScrollBar3.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar3_Scroll);
            // 
            // vScrollBar4
            // 
            this.vScrollBar4.Location = new System.Drawing.Point(1693, 102);
            this.vScrollBar4.Name = "vScrollBar4";
            this.vScrollBar4.Size = new System.Drawing.Size(48, 340);
            this.vScrollBar4.TabIndex = 19;
            this.vScrollBar4.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar4_Scroll);
            // 
            // picOriginalBmp
            // 
            this.picOriginalBmp.Location = new System.Drawing.Point(405, 21);
            this.picOriginalBmp.Name = "picOriginalBmp";
            this.picOriginalBmp.Size = new System.Drawing.Size(60, 219);
            this.picOriginalBmp.TabIndex = 16;
            this.picOriginalBmp.TabStop = false;
            // 
            // picNewBmpLittle
            // 
            this.picNewBmpLittle.Location = new System.Drawing.Point(949, 262);
            this.picNewBmpLittle.Name = "picNewBmpLittle";
            this.picNewBmpLittle.Size = new System.Drawing.Size(22, 88);
            this.picNewBmpLittle.TabIndex = 16;
            this.picNewBmpLittle.TabStop = false;
            // 
            // picOrignalBmpLittle
            // 
            this.picOrignalBmpLittle.Location = new System.Drawing.Point(424, 262);
            this.picOrignalBmpLittle.Name = "picOrignalBmpLittle";
            this.picOrignalBmpLittle.Size = new System.Drawing.Size(25, 88);
            this.picOrignalBmpLittle.TabIndex = 16;
            this.picOrignalBmpLittle.TabStop = false;
            // 
            // txtColorA
            // 
            this.txtColorA.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtColorA.Location = new System.Drawing.Point(1438, 54);
            this.txtColorA.Name = "txtColorA";
            this.txtColorA.Size = new System.Drawing.Size(63, 30);
            this.txtColorA.TabIndex = 12;
            // 
            // txtColorR
            // 
            this.txtColorR.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtColorR.Location = new System.Drawing.Point(1522, 54);
            this.txtColorR.Name = "txtColorR";
            this.txtColorR.Size = new System.Drawing.Size(63, 30);
            this.txtColorR.TabIndex = 12;
            // 
            // txtColorG
            // 
            this.txtColorG.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtColorG.Location = new System.Drawing.Point(1606, 54);
            this.txtColorG.Name = "txtColorG";
            this.txtColorG.Size = new System.Drawing.Size(63, 30);
            this.txtColorG.TabIndex = 12;
            // 
            // txtColorB
            // 
            this.txtColorB.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtColorB.Location = new System.Drawing.Point(1693, 54);
            this.txtColorB.Name = "txtColorB";
            this.txtColorB.Size = new System.Drawing.Size(63, 30);
            this.txtColorB.TabIndex = 12;
            // 
            // lstOriginalImageFiles
            // 
            this.lstOriginalImageFiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstOriginalImageFiles.FormattingEnabled = true;
            this.lstOriginalImageFiles.ItemHeight = 20;
            this.lstOriginalImageFiles.Location = new System.Drawing.Point(22, 21);
            this.lstOriginalImageFiles.Name = "lstOriginalImageFiles";
            this.lstOriginalImageFiles.Size = new System.Drawing.Size(340, 664);
            this.lstOriginalImageFiles.TabIndex = 188;
            this.lstOriginalImageFiles.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstOriginalImageFiles_MouseDoubleClick);
            // 
            // frmColorAdjuster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1807, 783);
            this.Controls.Add(this.lstOriginalImageFiles);
            this.Controls.Add(this.vScrollBar4);
            this.Controls.Add(this.vScrollBar3);
            this.Controls.Add(this.vScrollBar2);
            this.Controls.Add(this.vScrollBar1);
            this.Controls.Add(this.picOrignalBmpLittle);
            this.Controls.Add(this.picOriginalBmp);
            this.Controls.Add(this.picNewBmpLittle);
            this.Controls.Add(this.picNewBmp);
            this.Controls.Add(this.btnSaveNewColorPic);
            this.Controls.Add(this.txtColorB);
            this.Controls.Add(this.txtColorG);
            this.Controls.Add(this.txtColorR);
            this.Controls.Add(this.txtColorA);
            this.Name = "frmColorAdjuster";
            this.Text = "Color Adjuster";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmColorAdjuster_FormClosing);
            this.Load += new System.EventHandler(this.frmColorAdjuster_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picNewBmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOriginalBmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNewBmpLittle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOrignalBmpLittle)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
