using System.Drawing;
using System.Windows.Forms;

namespace PCBMaker
{
    partial class frmCropCircles
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox picDraw;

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCropCircles));
            this.picDraw = new System.Windows.Forms.PictureBox();
            this.btnSaveNewColorPic = new System.Windows.Forms.Button();
            this.btnRefreshComponentImagesFiles = new System.Windows.Forms.Button();
            this.lstComponentImageFiles = new System.Windows.Forms.ListBox();
            this.btnOpenOriginalDir = new System.Windows.Forms.Button();
            this.chkPerfectCircle = new System.Windows.Forms.CheckBox();
            this.pnlComponentReSize = new System.Windows.Forms.Panel();
            this.txtImageYPosition = new System.Windows.Forms.TextBox();
            this.txtNewImageHeight = new System.Windows.Forms.TextBox();
            this.txtImageXPosition = new System.Windows.Forms.TextBox();
            this.txtNewImageWidth = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.btnMovePicRight = new System.Windows.Forms.Button();
            this.btnMovePicUp = new System.Windows.Forms.Button();
            this.btnLargerY = new System.Windows.Forms.Button();
            this.btnLargerX = new System.Windows.Forms.Button();
            this.btnMovePicLeft = new System.Windows.Forms.Button();
            this.btnMakePicBigger = new System.Windows.Forms.Button();
            this.btnMovePicDown = new System.Windows.Forms.Button();
            this.btnSmallerY = new System.Windows.Forms.Button();
            this.btnSmallerX = new System.Windows.Forms.Button();
            this.btnMakePicSmaller = new System.Windows.Forms.Button();
            this.btnCloseAddNewBoard = new System.Windows.Forms.Button();
            this.btnViewSizePlacer = new System.Windows.Forms.Button();
            this.btnCrop = new System.Windows.Forms.Button();
            this.btnUseLastRectangle = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picDraw)).BeginInit();
            this.pnlComponentReSize.SuspendLayout();
            this.SuspendLayout();
            // 
            // picDraw
            // 
            this.picDraw.Location = new System.Drawing.Point(23, 46);
            this.picDraw.Name = "picDraw";
            this.picDraw.Size = new System.Drawing.Size(324, 290);
            this.picDraw.TabIndex = 18;
            this.picDraw.TabStop = false;
            this.picDraw.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picOriginalBmp_MouseDown);
            this.picDraw.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picOriginalBmp_MouseMove);
            this.picDraw.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picOriginalBmp_MouseUp);
            // 
            // btnSaveNewColorPic
            // 
            this.btnSaveNewColorPic.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveNewColorPic.Location = new System.Drawing.Point(1575, 10);
            this.btnSaveNewColorPic.Name = "btnSaveNewColorPic";
            this.btnSaveNewColorPic.Size = new System.Drawing.Size(94, 37);
            this.btnSaveNewColorPic.TabIndex = 17;
            this.btnSaveNewColorPic.Text = "Save";
            this.btnSaveNewColorPic.UseVisualStyleBackColor = true;
            this.btnSaveNewColorPic.Click += new System.EventHandler(this.btnSaveNewColorPic_Click);
            // 
            // btnRefreshComponentImagesFiles
            // 
            this.btnRefreshComponentImagesFiles.Image = ((System.Drawing.Image)(resources.GetObject("btnRefreshComponentImagesFiles.Image")));
            this.btnRefreshComponentImagesFiles.Location = new System.Drawing.Point(1729, 65);
            this.btnRefreshComponentImagesFiles.Name = "btnRefreshComponentImagesFiles";
            this.btnRefreshComponentImagesFiles.Size = new System.Drawing.Size(40, 32);
            this.btnRefreshComponentImagesFiles.TabIndex = 195;
            this.btnRefreshComponentImagesFiles.UseVisualStyleBackColor = true;
            // 
            // lstComponentImageFiles
            // 
            this.lstComponentImageFiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstComponentImageFiles.FormattingEnabled = true;
            this.lstComponentImageFiles.ItemHeight = 20;
            this.lstComponentImageFiles.Location = new System.Drawing.Point(1479, 103);
            this.lstComponentImageFiles.Name = "lstComponentImageFiles";
            this.lstComponentImageFiles.Size = new System.Drawing.Size(340, 604);
            this.lstComponentImageFiles.TabIndex = 194;
            this.lstComponentImageFiles.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstComponentImageFiles_MouseDoubleClick);
            // 
            // btnOpenOriginalDir
            // 
            this.btnOpenOriginalDir.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenOriginalDir.Image")));
            this.btnOpenOriginalDir.Location = new System.Drawing.Point(1772, 65);
            this.btnOpenOriginalDir.Name = "btnOpenOriginalDir";
            this.btnOpenOriginalDir.Size = new System.Drawing.Size(47, 32);
            this.btnOpenOriginalDir.TabIndex = 192;
            this.btnOpenOriginalDir.UseVisualStyleBackColor = true;
            this.btnOpenOriginalDir.Click += new System.EventHandler(this.btnOpenOriginalDir_Click);
            // 
            // chkPerfectCircle
            // 
            this.chkPerfectCircle.Location = new System.Drawing.Point(1479, 46);
            this.chkPerfectCircle.Name = "chkPerfectCircle";
            this.chkPerfectCircle.Size = new System.Drawing.Size(90, 59);
            this.chkPerfectCircle.TabIndex = 196;
            this.chkPerfectCircle.Text = "Perfect Circle";
            this.chkPerfectCircle.UseVisualStyleBackColor = true;
            this.chkPerfectCircle.CheckedChanged += new System.EventHandler(this.chkPerfectCircle_CheckedChanged);
            // 
            // pnlComponentReSize
            // 
            this.pnlComponentReSize.Controls.Add(this.txtImageYPosition);
            this.pnlComponentReSize.Controls.Add(this.txtNewImageHeight);
            this.pnlComponentReSize.Controls.Add(this.txtImageXPosition);
            this.pnlComponentReSize.Controls.Add(this.txtNewImageWidth);
            this.pnlComponentReSize.Controls.Add(this.label14);
            this.pnlComponentReSize.Controls.Add(this.label7);
            this.pnlComponentReSize.Controls.Add(this.label15);
            this.pnlComponentReSize.Controls.Add(this.label17);
            this.pnlComponentReSize.Controls.Add(this.label18);
            this.pnlComponentReSize.Controls.Add(this.label16);
            this.pnlComponentReSize.Controls.Add(this.label13);
            this.pnlComponentReSize.Controls.Add(this.label12);
            this.pnlComponentReSize.Controls.Add(this.label11);
            this.pnlComponentReSize.Controls.Add(this.btnMovePicRight);
            this.pnlComponentReSize.Controls.Add(this.btnMovePicUp);
            this.pnlComponentReSize.Controls.Add(this.btnLargerY);
            this.pnlComponentReSize.Controls.Add(this.btnLargerX);
            this.pnlComponentReSize.Controls.Add(this.btnMovePicLeft);
            this.pnlComponentReSize.Controls.Add(this.btnMakePicBigger);
            this.pnlComponentReSize.Controls.Add(this.btnMovePicDown);
            this.pnlComponentReSize.Controls.Add(this.btnSmallerY);
            this.pnlComponentReSize.Controls.Add(this.btnSmallerX);
            this.pnlComponentReSize.Controls.Add(this.btnMakePicSmaller);
            this.pnlComponentReSize.Controls.Add(this.btnCloseAddNewBoard);
            this.pnlComponentReSize.Location = new System.Drawing.Point(981, 103);
            this.pnlComponentReSize.Name = "pnlComponentReSize";
            this.pnlComponentReSize.Size = new System.Drawing.Size(483, 566);
            this.pnlComponentReSize.TabIndex = 198;
            // 
            // txtImageYPosition
            // 
            this.txtImageYPosition.Enabled = false;
            this.txtImageYPosition.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtImageYPosition.Location = new System.Drawing.Point(190, 269);
            this.txtImageYPosition.Name = "txtImageYPosition";
            this.txtImageYPosition.Size = new System.Drawing.Size(108, 27);
            this.txtImageYPosition.TabIndex = 188;
            this.txtImageYPosition.Tag = "";
            this.txtImageYPosition.Text = "0";
            // 
            // txtNewImageHeight
            // 
            this.txtNewImageHeight.Enabled = false;
            this.txtNewImageHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNewImageHeight.Location = new System.Drawing.Point(167, 417);
            this.txtNewImageHeight.Name = "txtNewImageHeight";
            this.txtNewImageHeight.Size = new System.Drawing.Size(142, 27);
            this.txtNewImageHeight.TabIndex = 188;
            this.txtNewImageHeight.Tag = "";
            // 
            // txtImageXPosition
            // 
            this.txtImageXPosition.Enabled = false;
            this.txtImageXPosition.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtImageXPosition.Location = new System.Drawing.Point(190, 225);
            this.txtImageXPosition.Name = "txtImageXPosition";
            this.txtImageXPosition.Size = new System.Drawing.Size(108, 27);
            this.txtImageXPosition.TabIndex = 188;
            this.txtImageXPosition.Tag = "";
            this.txtImageXPosition.Text = "0";
            // 
            // txtNewImageWidth
            // 
            this.txtNewImageWidth.Enabled = false;
            this.txtNewImageWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNewImageWidth.Location = new System.Drawing.Point(167, 373);
            this.txtNewImageWidth.Name = "txtNewImageWidth";
            this.txtNewImageWidth.Size = new System.Drawing.Size(142, 27);
            this.txtNewImageWidth.TabIndex = 188;
            this.txtNewImageWidth.Tag = "";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(33, 269);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(152, 17);
            this.label14.TabIndex = 186;
            this.label14.Text = "Image Top (Y Position)";
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(6, 17);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(405, 24);
            this.label7.TabIndex = 183;
            this.label7.Text = "Resize Circle and Adjust XY Position";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(24, 80);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(109, 18);
            this.label15.TabIndex = 186;
            this.label15.Text = "Resize Circle";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(11, 334);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(373, 18);
            this.label17.TabIndex = 186;
            this.label17.Text = "Adjust Image Size (Aspect Ratio Not Maintained)";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(24, 117);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(174, 17);
            this.label18.TabIndex = 186;
            this.label18.Text = "(Maintaining Aspect Ratio)";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(13, 188);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(171, 18);
            this.label16.TabIndex = 186;
            this.label16.Text = "Adjust Image Position";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(38, 229);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(151, 17);
            this.label13.TabIndex = 186;
            this.label13.Text = "Image Left (X Position)";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(65, 423);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(91, 17);
            this.label12.TabIndex = 186;
            this.label12.Text = "Image Height";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(65, 379);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(86, 17);
            this.label11.TabIndex = 186;
            this.label11.Text = "Image Width";
            // 
            // btnMovePicRight
            // 
            this.btnMovePicRight.AutoSize = true;
            this.btnMovePicRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMovePicRight.Location = new System.Drawing.Point(386, 240);
            this.btnMovePicRight.Name = "btnMovePicRight";
            this.btnMovePicRight.Size = new System.Drawing.Size(57, 30);
            this.btnMovePicRight.TabIndex = 5;
            this.btnMovePicRight.Tag = "Move Pic to the Right";
            this.btnMovePicRight.Text = ">>";
            this.btnMovePicRight.UseVisualStyleBackColor = true;
            this.btnMovePicRight.Click += new System.EventHandler(this.btnMovePicRight_Click);
            // 
            // btnMovePicUp
            // 
            this.btnMovePicUp.AutoSize = true;
            this.btnMovePicUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMovePicUp.Location = new System.Drawing.Point(349, 204);
            this.btnMovePicUp.Name = "btnMovePicUp";
            this.btnMovePicUp.Size = new System.Drawing.Size(67, 30);
            this.btnMovePicUp.TabIndex = 5;
            this.btnMovePicUp.Tag = "Move Pic Up";
            this.btnMovePicUp.Text = "Up";
            this.btnMovePicUp.UseVisualStyleBackColor = true;
            this.btnMovePicUp.Click += new System.EventHandler(this.btnMovePicUp_Click);
            // 
            // btnLargerY
            // 
            this.btnLargerY.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLargerY.Location = new System.Drawing.Point(404, 411);
            this.btnLargerY.Name = "btnLargerY";
            this.btnLargerY.Size = new System.Drawing.Size(67, 39);
            this.btnLargerY.TabIndex = 5;
            this.btnLargerY.Tag = "Make Pic Bigger";
            this.btnLargerY.Text = "+";
            this.btnLargerY.UseVisualStyleBackColor = true;
            this.btnLargerY.Click += new System.EventHandler(this.btnLargerY_Click);
            // 
            // btnLargerX
            // 
            this.btnLargerX.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLargerX.Location = new System.Drawing.Point(404, 364);
            this.btnLargerX.Name = "btnLargerX";
            this.btnLargerX.Size = new System.Drawing.Size(67, 39);
            this.btnLargerX.TabIndex = 5;
            this.btnLargerX.Tag = "Make Pic Bigger";
            this.btnLargerX.Text = "+";
            this.btnLargerX.UseVisualStyleBackColor = true;
            this.btnLargerX.Click += new System.EventHandler(this.btnLargerX_Click);
            // 
            // btnMovePicLeft
            // 
            this.btnMovePicLeft.AutoSize = true;
            this.btnMovePicLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMovePicLeft.Location = new System.Drawing.Point(323, 240);
            this.btnMovePicLeft.Name = "btnMovePicLeft";
            this.btnMovePicLeft.Size = new System.Drawing.Size(57, 30);
            this.btnMovePicLeft.TabIndex = 5;
            this.btnMovePicLeft.Tag = "Move Pic Left";
            this.btnMovePicLeft.Text = "<<";
            this.btnMovePicLeft.UseVisualStyleBackColor = true;
            this.btnMovePicLeft.Click += new System.EventHandler(this.btnMovePicLeft_Click);
            // 
            // btnMakePicBigger
            // 
            this.btnMakePicBigger.Font = new System.Drawing.Font("Microsoft Sans Serif", 25.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMakePicBigger.Location = new System.Drawing.Point(282, 69);
            this.btnMakePicBigger.Name = "btnMakePicBigger";
            this.btnMakePicBigger.Size = new System.Drawing.Size(78, 70);
            this.btnMakePicBigger.TabIndex = 5;
            this.btnMakePicBigger.Tag = "Make Pic Bigger";
            this.btnMakePicBigger.Text = "+";
            this.btnMakePicBigger.UseVisualStyleBackColor = true;
            this.btnMakePicBigger.Click += new System.EventHandler(this.btnMakePicBigger_Click);
            // 
            // btnMovePicDown
            // 
            this.btnMovePicDown.AutoSize = true;
            this.btnMovePicDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMovePicDown.Location = new System.Drawing.Point(349, 276);
            this.btnMovePicDown.Name = "btnMovePicDown";
            this.btnMovePicDown.Size = new System.Drawing.Size(69, 30);
            this.btnMovePicDown.TabIndex = 5;
            this.btnMovePicDown.Tag = "Move Pic Down";
            this.btnMovePicDown.Text = "Down";
            this.btnMovePicDown.UseVisualStyleBackColor = true;
            this.btnMovePicDown.Click += new System.EventHandler(this.btnMovePicDown_Click);
            // 
            // btnSmallerY
            // 
            this.btnSmallerY.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSmallerY.Location = new System.Drawing.Point(329, 411);
            this.btnSmallerY.Name = "btnSmallerY";
            this.btnSmallerY.Size = new System.Drawing.Size(69, 39);
            this.btnSmallerY.TabIndex = 5;
            this.btnSmallerY.Tag = "Make Pic Smaller";
            this.btnSmallerY.Text = "-";
            this.btnSmallerY.UseVisualStyleBackColor = true;
            this.btnSmallerY.Click += new System.EventHandler(this.btnSmallerY_Click);
            // 
            // btnSmallerX
            // 
            this.btnSmallerX.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSmallerX.Location = new System.Drawing.Point(329, 364);
            this.btnSmallerX.Name = "btnSmallerX";
            this.btnSmallerX.Size = new System.Drawing.Size(69, 39);
            this.btnSmallerX.TabIndex = 5;
            this.btnSmallerX.Tag = "Make Pic Smaller";
            this.btnSmallerX.Text = "-";
            this.btnSmallerX.UseVisualStyleBackColor = true;
            this.btnSmallerX.Click += new System.EventHandler(this.btnSmallerX_Click);
            // 
            // btnMakePicSmaller
            // 
            this.btnMakePicSmaller.Font = new System.Drawing.Font("Microsoft Sans Serif", 25.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMakePicSmaller.Location = new System.Drawing.Point(207, 69);
            this.btnMakePicSmaller.Name = "btnMakePicSmaller";
            this.btnMakePicSmaller.Size = new System.Drawing.Size(78, 70);
            this.btnMakePicSmaller.TabIndex = 5;
            this.btnMakePicSmaller.Tag = "Make Pic Smaller";
            this.btnMakePicSmaller.Text = "-";
            this.btnMakePicSmaller.UseVisualStyleBackColor = true;
            this.btnMakePicSmaller.Click += new System.EventHandler(this.btnMakePicSmaller_Click);
            // 
            // btnCloseAddNewBoard
            // 
            this.btnCloseAddNewBoard.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCloseAddNewBoard.Location = new System.Drawing.Point(201, 489);
            this.btnCloseAddNewBoard.Name = "btnCloseAddNewBoard";
            this.btnCloseAddNewBoard.Size = new System.Drawing.Size(108, 47);
            this.btnCloseAddNewBoard.TabIndex = 4;
            this.btnCloseAddNewBoard.Tag = "Close";
            this.btnCloseAddNewBoard.Text = "Close";
            this.btnCloseAddNewBoard.UseVisualStyleBackColor = true;
            this.btnCloseAddNewBoard.Click += new System.EventHandler(this.btnCloseAddNewBoard_Click);
            // 
            // btnViewSizePlacer
            // 
            this.btnViewSizePlacer.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F);
            this.btnViewSizePlacer.Location = new System.Drawing.Point(1676, 12);
            this.btnViewSizePlacer.Name = "btnViewSizePlacer";
            this.btnViewSizePlacer.Size = new System.Drawing.Size(143, 37);
            this.btnViewSizePlacer.TabIndex = 195;
            this.btnViewSizePlacer.Text = "Adjust Circle";
            this.btnViewSizePlacer.UseVisualStyleBackColor = true;
            this.btnViewSizePlacer.Click += new System.EventHandler(this.btnViewSizePlacer_Click);
            // 
            // btnCrop
            // 
            this.btnCrop.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCrop.Location = new System.Drawing.Point(1475, 10);
            this.btnCrop.Name = "btnCrop";
            this.btnCrop.Size = new System.Drawing.Size(94, 37);
            this.btnCrop.TabIndex = 17;
            this.btnCrop.Text = "Crop";
            this.btnCrop.UseVisualStyleBackColor = true;
            this.btnCrop.Click += new System.EventHandler(this.btnCrop_Click);
            // 
            // btnUseLastRectangle
            // 
            this.btnUseLastRectangle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUseLastRectangle.Location = new System.Drawing.Point(1575, 60);
            this.btnUseLastRectangle.Name = "btnUseLastRectangle";
            this.btnUseLastRectangle.Size = new System.Drawing.Size(136, 37);
            this.btnUseLastRectangle.TabIndex = 17;
            this.btnUseLastRectangle.Text = "Use Last Circle";
            this.btnUseLastRectangle.UseVisualStyleBackColor = true;
            this.btnUseLastRectangle.Click += new System.EventHandler(this.btnUseLastRectangle_Click);
            // 
            // frmCropCircles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1822, 764);
            this.Controls.Add(this.pnlComponentReSize);
            this.Controls.Add(this.chkPerfectCircle);
            this.Controls.Add(this.btnViewSizePlacer);
            this.Controls.Add(this.btnRefreshComponentImagesFiles);
            this.Controls.Add(this.lstComponentImageFiles);
            this.Controls.Add(this.btnOpenOriginalDir);
            this.Controls.Add(this.picDraw);
            this.Controls.Add(this.btnCrop);
            this.Controls.Add(this.btnUseLastRectangle);
            this.Controls.Add(this.btnSaveNewColorPic);
            this.Name = "frmCropCircles";
            this.Text = "frmCropCircles";
            this.Load += new System.EventHandler(this.frmCropCircles_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picDraw)).EndInit();
            this.pnlComponentReSize.ResumeLayout(false);
            this.pnlComponentReSize.PerformLayout();
            this.ResumeLayout(false);

        }


        #endregion

        private Button btnSaveNewColorPic;
        private Button btnRefreshComponentImagesFiles;
        private ListBox lstComponentImageFiles;
        private Button btnOpenOriginalDir;
        private CheckBox chkPerfectCircle;
        private Panel pnlComponentReSize;
        private TextBox txtImageYPosition;
        private TextBox txtNewImageHeight;
        private TextBox txtImageXPosition;
        private TextBox txtNewImageWidth;
        private Label label14;
        private Label label7;
        private Label label15;
        private Label label17;
        private Label label18;
        private Label label16;
        private Label label13;
        private Label label12;
        private Label label11;
        private Button btnMovePicRight;
        private Button btnMovePicUp;
        private Button btnLargerY;
        private Button btnLargerX;
        private Button btnMovePicLeft;
        private Button btnMakePicBigger;
        private Button btnMovePicDown;
        private Button btnSmallerY;
        private Button btnSmallerX;
        private Button btnMakePicSmaller;
        private Button btnCloseAddNewBoard;
        private Button btnViewSizePlacer;
        private Button btnCrop;
        private Button btnUseLastRectangle;
    }
}
