namespace PCBMaker
{
    partial class frmMain
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.picPCB = new System.Windows.Forms.PictureBox();
            this.btnAddLinesMode = new System.Windows.Forms.Button();
            this.btnAddDrillHolesMode = new System.Windows.Forms.Button();
            this.btnPCBFiles = new System.Windows.Forms.Button();
            this.btnAddScrewHolesMode = new System.Windows.Forms.Button();
            this.pnlPCBFiles = new System.Windows.Forms.Panel();
            this.btnAddPerimeterCutsMode = new System.Windows.Forms.Button();
            this.btnSelectMode = new System.Windows.Forms.Button();
            this.btnText = new System.Windows.Forms.Button();
            this.pnlGCode = new System.Windows.Forms.Panel();
            this.txtGCode = new System.Windows.Forms.TextBox();
            this.btnGCodeFiles = new System.Windows.Forms.Button();
            this.picTrace = new System.Windows.Forms.PictureBox();
            this.pnlMakeComponent = new System.Windows.Forms.Panel();
            this.txtComponentImageFileName = new System.Windows.Forms.TextBox();
            this.txtComponentName = new System.Windows.Forms.TextBox();
            this.cboComponentType = new System.Windows.Forms.ComboBox();
            this.lstComponentImageFiles = new System.Windows.Forms.ListBox();
            this.cboImageRotation = new System.Windows.Forms.ComboBox();
            this.txtNewImageHeight = new System.Windows.Forms.TextBox();
            this.txtNewImageWidth = new System.Windows.Forms.TextBox();
            this.txtImageYPosition = new System.Windows.Forms.TextBox();
            this.txtImageXPosition = new System.Windows.Forms.TextBox();
            this.btnComponents = new System.Windows.Forms.Button();
            this.pnlComponents = new System.Windows.Forms.Panel();
            this.pnlGCodeSettings = new System.Windows.Forms.Panel();
            this.btnGCodeSettings = new System.Windows.Forms.Button();
            this.pnlText = new System.Windows.Forms.Panel();
            this.btnMakeComponent = new System.Windows.Forms.Button();
            this.btnCode = new System.Windows.Forms.Button();
            this.btnNotes = new System.Windows.Forms.Button();
            this.pnlNotes = new System.Windows.Forms.Panel();
            this.pnlCode = new System.Windows.Forms.Panel();
            this.btnLibrary = new System.Windows.Forms.Button();
            this.pnlLibrary = new System.Windows.Forms.Panel();
            this.picIronOnTransfer = new System.Windows.Forms.PictureBox();
            this.pnlPrintTonerTransfer = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.picPCB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTrace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIronOnTransfer)).BeginInit();
            this.SuspendLayout();
            // 
            // picPCB
            // 
            this.picPCB.Location = new System.Drawing.Point(244, -1);
            this.picPCB.Name = "picPCB";
            this.picPCB.Size = new System.Drawing.Size(519, 533);
            this.picPCB.TabIndex = 1;
            this.picPCB.TabStop = false;
            // 
            // btnAddLinesMode
            // 
            this.btnAddLinesMode.Location = new System.Drawing.Point(4, 5);
            this.btnAddLinesMode.Name = "btnAddLinesMode";
            this.btnAddLinesMode.Size = new System.Drawing.Size(58, 36);
            this.btnAddLinesMode.TabIndex = 2;
            this.btnAddLinesMode.Text = "Add Lines";
            this.btnAddLinesMode.UseVisualStyleBackColor = true;
            this.btnAddLinesMode.Click += new System.EventHandler(this.btnAddLinesMode_Click);
            // 
            // btnAddDrillHolesMode
            // 
            this.btnAddDrillHolesMode.Location = new System.Drawing.Point(4, 48);
            this.btnAddDrillHolesMode.Name = "btnAddDrillHolesMode";
            this.btnAddDrillHolesMode.Size = new System.Drawing.Size(58, 35);
            this.btnAddDrillHolesMode.TabIndex = 3;
            this.btnAddDrillHolesMode.Text = "Add Drill Holes";
            this.btnAddDrillHolesMode.UseVisualStyleBackColor = true;
            this.btnAddDrillHolesMode.Click += new System.EventHandler(this.btnDrillHoles_Click);
            // 
            // btnPCBFiles
            // 
            this.btnPCBFiles.Location = new System.Drawing.Point(65, 5);
            this.btnPCBFiles.Name = "btnPCBFiles";
            this.btnPCBFiles.Size = new System.Drawing.Size(80, 24);
            this.btnPCBFiles.TabIndex = 4;
            this.btnPCBFiles.Text = "PCB Files";
            this.btnPCBFiles.UseVisualStyleBackColor = true;
            this.btnPCBFiles.Click += new System.EventHandler(this.btnPCBFiles_Click);
            // 
            // btnAddScrewHolesMode
            // 
            this.btnAddScrewHolesMode.Location = new System.Drawing.Point(103, 48);
            this.btnAddScrewHolesMode.Name = "btnAddScrewHolesMode";
            this.btnAddScrewHolesMode.Size = new System.Drawing.Size(43, 35);
            this.btnAddScrewHolesMode.TabIndex = 6;
            this.btnAddScrewHolesMode.Text = "Add Screw Holes";
            this.btnAddScrewHolesMode.UseVisualStyleBackColor = true;
            this.btnAddScrewHolesMode.Click += new System.EventHandler(this.btnDrawScrewHoles_Click);
            // 
            // pnlPCBFiles
            // 
            this.pnlPCBFiles.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlPCBFiles.Location = new System.Drawing.Point(65, 33);
            this.pnlPCBFiles.Name = "pnlPCBFiles";
            this.pnlPCBFiles.Size = new System.Drawing.Size(151, 100);
            this.pnlPCBFiles.TabIndex = 7;
            this.pnlPCBFiles.Visible = false;
            // 
            // btnAddPerimeterCutsMode
            // 
            this.btnAddPerimeterCutsMode.Location = new System.Drawing.Point(150, 48);
            this.btnAddPerimeterCutsMode.Name = "btnAddPerimeterCutsMode";
            this.btnAddPerimeterCutsMode.Size = new System.Drawing.Size(59, 35);
            this.btnAddPerimeterCutsMode.TabIndex = 8;
            this.btnAddPerimeterCutsMode.Text = "Add Perimeter Cuts";
            this.btnAddPerimeterCutsMode.UseVisualStyleBackColor = true;
            this.btnAddPerimeterCutsMode.Click += new System.EventHandler(this.btnAddPerimeterCutsMode_Click);
            // 
            // btnSelectMode
            // 
            this.btnSelectMode.Location = new System.Drawing.Point(68, 5);
            this.btnSelectMode.Name = "btnSelectMode";
            this.btnSelectMode.Size = new System.Drawing.Size(56, 36);
            this.btnSelectMode.TabIndex = 9;
            this.btnSelectMode.Text = "Select";
            this.btnSelectMode.UseVisualStyleBackColor = true;
            this.btnSelectMode.Click += new System.EventHandler(this.btnSelectMode_Click);
            // 
            // btnText
            // 
            this.btnText.Location = new System.Drawing.Point(211, 5);
            this.btnText.Name = "btnText";
            this.btnText.Size = new System.Drawing.Size(31, 35);
            this.btnText.TabIndex = 10;
            this.btnText.Text = "Text";
            this.btnText.UseVisualStyleBackColor = true;
            this.btnText.Click += new System.EventHandler(this.btnText_Click);
            // 
            // pnlGCode
            // 
            this.pnlGCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlGCode.Location = new System.Drawing.Point(223, 34);
            this.pnlGCode.Name = "pnlGCode";
            this.pnlGCode.Size = new System.Drawing.Size(151, 100);
            this.pnlGCode.TabIndex = 11;
            this.pnlGCode.Visible = false;
            // 
            // txtGCode
            // 
            this.txtGCode.Location = new System.Drawing.Point(907, 356);
            this.txtGCode.Multiline = true;
            this.txtGCode.Name = "txtGCode";
            this.txtGCode.ReadOnly = true;
            this.txtGCode.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtGCode.Size = new System.Drawing.Size(134, 175);
            this.txtGCode.TabIndex = 12;
            this.txtGCode.Visible = false;
            // 
            // btnGCodeFiles
            // 
            this.btnGCodeFiles.Location = new System.Drawing.Point(224, 6);
            this.btnGCodeFiles.Name = "btnGCodeFiles";
            this.btnGCodeFiles.Size = new System.Drawing.Size(56, 24);
            this.btnGCodeFiles.TabIndex = 13;
            this.btnGCodeFiles.Text = "G Code";
            this.btnGCodeFiles.UseVisualStyleBackColor = true;
            this.btnGCodeFiles.Click += new System.EventHandler(this.btnGCodeFiles_Click);
            // 
            // picTrace
            // 
            this.picTrace.Location = new System.Drawing.Point(278, 29);
            this.picTrace.Name = "picTrace";
            this.picTrace.Size = new System.Drawing.Size(110, 100);
            this.picTrace.TabIndex = 15;
            this.picTrace.TabStop = false;
            this.picTrace.Visible = false;
            // 
            // pnlMakeComponent
            // 
            this.pnlMakeComponent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMakeComponent.Location = new System.Drawing.Point(1127, 34);
            this.pnlMakeComponent.Name = "pnlMakeComponent";
            this.pnlMakeComponent.Size = new System.Drawing.Size(151, 100);
            this.pnlMakeComponent.TabIndex = 16;
            this.pnlMakeComponent.Visible = false;
            // 
            // txtComponentImageFileName
            // 
            this.txtComponentImageFileName.Location = new System.Drawing.Point(1075, 462);
            this.txtComponentImageFileName.Name = "txtComponentImageFileName";
            this.txtComponentImageFileName.Size = new System.Drawing.Size(146, 20);
            this.txtComponentImageFileName.TabIndex = 17;
            this.txtComponentImageFileName.Visible = false;
            // 
            // txtComponentName
            // 
            this.txtComponentName.Location = new System.Drawing.Point(829, 406);
            this.txtComponentName.Name = "txtComponentName";
            this.txtComponentName.Size = new System.Drawing.Size(227, 20);
            this.txtComponentName.TabIndex = 18;
            this.txtComponentName.Visible = false;
            // 
            // cboComponentType
            // 
            this.cboComponentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboComponentType.FormattingEnabled = true;
            this.cboComponentType.Location = new System.Drawing.Point(319, 388);
            this.cboComponentType.Name = "cboComponentType";
            this.cboComponentType.Size = new System.Drawing.Size(242, 21);
            this.cboComponentType.TabIndex = 19;
            this.cboComponentType.Visible = false;
            this.cboComponentType.SelectedIndexChanged += new System.EventHandler(this.cboComponentType_SelectedIndexChanged);
            // 
            // lstComponentImageFiles
            // 
            this.lstComponentImageFiles.FormattingEnabled = true;
            this.lstComponentImageFiles.Location = new System.Drawing.Point(828, 543);
            this.lstComponentImageFiles.Name = "lstComponentImageFiles";
            this.lstComponentImageFiles.Size = new System.Drawing.Size(1264, 147);
            this.lstComponentImageFiles.TabIndex = 20;
            this.lstComponentImageFiles.Visible = false;
            this.lstComponentImageFiles.SelectedIndexChanged += new System.EventHandler(this.lstComponentImageFiles_SelectedIndexChanged);
            // 
            // cboImageRotation
            // 
            this.cboImageRotation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboImageRotation.FormattingEnabled = true;
            this.cboImageRotation.Items.AddRange(new object[] {
            "0",
            "90",
            "180",
            "270"});
            this.cboImageRotation.Location = new System.Drawing.Point(881, 379);
            this.cboImageRotation.Name = "cboImageRotation";
            this.cboImageRotation.Size = new System.Drawing.Size(121, 21);
            this.cboImageRotation.TabIndex = 21;
            this.cboImageRotation.Visible = false;
            this.cboImageRotation.SelectedIndexChanged += new System.EventHandler(this.cboImageRotation_SelectedIndexChanged);
            // 
            // txtNewImageHeight
            // 
            this.txtNewImageHeight.Location = new System.Drawing.Point(504, 406);
            this.txtNewImageHeight.Name = "txtNewImageHeight";
            this.txtNewImageHeight.Size = new System.Drawing.Size(57, 20);
            this.txtNewImageHeight.TabIndex = 22;
            this.txtNewImageHeight.Visible = false;
            // 
            // txtNewImageWidth
            // 
            this.txtNewImageWidth.Location = new System.Drawing.Point(504, 380);
            this.txtNewImageWidth.Name = "txtNewImageWidth";
            this.txtNewImageWidth.Size = new System.Drawing.Size(57, 20);
            this.txtNewImageWidth.TabIndex = 23;
            this.txtNewImageWidth.Visible = false;
            // 
            // txtImageYPosition
            // 
            this.txtImageYPosition.Location = new System.Drawing.Point(709, 406);
            this.txtImageYPosition.Name = "txtImageYPosition";
            this.txtImageYPosition.Size = new System.Drawing.Size(57, 20);
            this.txtImageYPosition.TabIndex = 24;
            this.txtImageYPosition.Visible = false;
            // 
            // txtImageXPosition
            // 
            this.txtImageXPosition.Location = new System.Drawing.Point(709, 380);
            this.txtImageXPosition.Name = "txtImageXPosition";
            this.txtImageXPosition.Size = new System.Drawing.Size(57, 20);
            this.txtImageXPosition.TabIndex = 25;
            this.txtImageXPosition.Visible = false;
            // 
            // btnComponents
            // 
            this.btnComponents.Location = new System.Drawing.Point(1132, 5);
            this.btnComponents.Name = "btnComponents";
            this.btnComponents.Size = new System.Drawing.Size(75, 25);
            this.btnComponents.TabIndex = 26;
            this.btnComponents.Text = "Components";
            this.btnComponents.UseVisualStyleBackColor = true;
            this.btnComponents.Click += new System.EventHandler(this.btnComponents_Click);
            // 
            // pnlComponents
            // 
            this.pnlComponents.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlComponents.Location = new System.Drawing.Point(747, 32);
            this.pnlComponents.Name = "pnlComponents";
            this.pnlComponents.Size = new System.Drawing.Size(314, 100);
            this.pnlComponents.TabIndex = 27;
            this.pnlComponents.Visible = false;
            // 
            // pnlGCodeSettings
            // 
            this.pnlGCodeSettings.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlGCodeSettings.Location = new System.Drawing.Point(223, 32);
            this.pnlGCodeSettings.Name = "pnlGCodeSettings";
            this.pnlGCodeSettings.Size = new System.Drawing.Size(151, 100);
            this.pnlGCodeSettings.TabIndex = 28;
            this.pnlGCodeSettings.Visible = false;
            // 
            // btnGCodeSettings
            // 
            this.btnGCodeSettings.Location = new System.Drawing.Point(286, 6);
            this.btnGCodeSettings.Name = "btnGCodeSettings";
            this.btnGCodeSettings.Size = new System.Drawing.Size(89, 24);
            this.btnGCodeSettings.TabIndex = 29;
            this.btnGCodeSettings.Text = "Settings";
            this.btnGCodeSettings.UseVisualStyleBackColor = true;
            this.btnGCodeSettings.Click += new System.EventHandler(this.btnGCodeSettings_Click);
            // 
            // pnlText
            // 
            this.pnlText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlText.Location = new System.Drawing.Point(747, 289);
            this.pnlText.Name = "pnlText";
            this.pnlText.Size = new System.Drawing.Size(314, 66);
            this.pnlText.TabIndex = 30;
            this.pnlText.Visible = false;
            // 
            // btnMakeComponent
            // 
            this.btnMakeComponent.Location = new System.Drawing.Point(1203, 6);
            this.btnMakeComponent.Name = "btnMakeComponent";
            this.btnMakeComponent.Size = new System.Drawing.Size(123, 23);
            this.btnMakeComponent.TabIndex = 31;
            this.btnMakeComponent.Text = "Add/Edit Component";
            this.btnMakeComponent.UseVisualStyleBackColor = true;
            this.btnMakeComponent.Click += new System.EventHandler(this.btnMakeComponent_Click);
            // 
            // btnCode
            // 
            this.btnCode.Location = new System.Drawing.Point(508, 5);
            this.btnCode.Name = "btnCode";
            this.btnCode.Size = new System.Drawing.Size(95, 25);
            this.btnCode.TabIndex = 32;
            this.btnCode.Text = "Code";
            this.btnCode.UseVisualStyleBackColor = true;
            this.btnCode.Click += new System.EventHandler(this.btnCode_Click);
            // 
            // btnNotes
            // 
            this.btnNotes.Location = new System.Drawing.Point(607, 5);
            this.btnNotes.Name = "btnNotes";
            this.btnNotes.Size = new System.Drawing.Size(99, 25);
            this.btnNotes.TabIndex = 33;
            this.btnNotes.Text = "Notes";
            this.btnNotes.UseVisualStyleBackColor = true;
            this.btnNotes.Click += new System.EventHandler(this.btnNotes_Click);
            // 
            // pnlNotes
            // 
            this.pnlNotes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlNotes.Location = new System.Drawing.Point(607, 33);
            this.pnlNotes.Name = "pnlNotes";
            this.pnlNotes.Size = new System.Drawing.Size(277, 100);
            this.pnlNotes.TabIndex = 34;
            this.pnlNotes.Visible = false;
            // 
            // pnlCode
            // 
            this.pnlCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlCode.Location = new System.Drawing.Point(508, 33);
            this.pnlCode.Name = "pnlCode";
            this.pnlCode.Size = new System.Drawing.Size(93, 100);
            this.pnlCode.TabIndex = 35;
            this.pnlCode.Visible = false;
            // 
            // btnLibrary
            // 
            this.btnLibrary.Location = new System.Drawing.Point(851, 6);
            this.btnLibrary.Name = "btnLibrary";
            this.btnLibrary.Size = new System.Drawing.Size(80, 24);
            this.btnLibrary.TabIndex = 36;
            this.btnLibrary.Text = "Library";
            this.btnLibrary.UseVisualStyleBackColor = true;
            this.btnLibrary.Click += new System.EventHandler(this.btnLibrary_Click);
            // 
            // pnlLibrary
            // 
            this.pnlLibrary.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlLibrary.Location = new System.Drawing.Point(851, 33);
            this.pnlLibrary.Name = "pnlLibrary";
            this.pnlLibrary.Size = new System.Drawing.Size(275, 100);
            this.pnlLibrary.TabIndex = 37;
            this.pnlLibrary.Visible = false;
            // 
            // picIronOnTransfer
            // 
            this.picIronOnTransfer.Location = new System.Drawing.Point(711, 163);
            this.picIronOnTransfer.Name = "picIronOnTransfer";
            this.picIronOnTransfer.Size = new System.Drawing.Size(55, 40);
            this.picIronOnTransfer.TabIndex = 38;
            this.picIronOnTransfer.TabStop = false;
            this.picIronOnTransfer.Visible = false;
            // 
            // pnlPrintTonerTransfer
            // 
            this.pnlPrintTonerTransfer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlPrintTonerTransfer.Location = new System.Drawing.Point(467, 208);
            this.pnlPrintTonerTransfer.Name = "pnlPrintTonerTransfer";
            this.pnlPrintTonerTransfer.Size = new System.Drawing.Size(350, 45);
            this.pnlPrintTonerTransfer.TabIndex = 39;
            this.pnlPrintTonerTransfer.Visible = false;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(254, 102);
            this.Controls.Add(this.pnlPrintTonerTransfer);
            this.Controls.Add(this.picIronOnTransfer);
            this.Controls.Add(this.pnlLibrary);
            this.Controls.Add(this.btnLibrary);
            this.Controls.Add(this.pnlCode);
            this.Controls.Add(this.pnlNotes);
            this.Controls.Add(this.btnNotes);
            this.Controls.Add(this.btnCode);
            this.Controls.Add(this.btnMakeComponent);
            this.Controls.Add(this.pnlText);
            this.Controls.Add(this.pnlGCodeSettings);
            this.Controls.Add(this.btnGCodeSettings);
            this.Controls.Add(this.pnlComponents);
            this.Controls.Add(this.btnComponents);
            this.Controls.Add(this.txtImageXPosition);
            this.Controls.Add(this.txtImageYPosition);
            this.Controls.Add(this.txtNewImageWidth);
            this.Controls.Add(this.txtNewImageHeight);
            this.Controls.Add(this.cboImageRotation);
            this.Controls.Add(this.lstComponentImageFiles);
            this.Controls.Add(this.cboComponentType);
            this.Controls.Add(this.txtComponentName);
            this.Controls.Add(this.txtComponentImageFileName);
            this.Controls.Add(this.picTrace);
            this.Controls.Add(this.btnGCodeFiles);
            this.Controls.Add(this.txtGCode);
            this.Controls.Add(this.pnlGCode);
            this.Controls.Add(this.btnText);
            this.Controls.Add(this.btnSelectMode);
            this.Controls.Add(this.btnAddPerimeterCutsMode);
            this.Controls.Add(this.pnlPCBFiles);
            this.Controls.Add(this.btnAddScrewHolesMode);
            this.Controls.Add(this.btnPCBFiles);
            this.Controls.Add(this.btnAddDrillHolesMode);
            this.Controls.Add(this.btnAddLinesMode);
            this.Controls.Add(this.picPCB);
            this.Controls.Add(this.pnlMakeComponent);
            this.Name = "frmMain";
            this.Text = "PCB Maker";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Click += new System.EventHandler(this.Form1_Click);
            ((System.ComponentModel.ISupportInitialize)(this.picPCB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTrace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIronOnTransfer)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox picPCB;
        private System.Windows.Forms.Button btnAddLinesMode;
        private System.Windows.Forms.Button btnAddDrillHolesMode;
        private System.Windows.Forms.Button btnPCBFiles;
        private System.Windows.Forms.Button btnAddScrewHolesMode;
        private System.Windows.Forms.Panel pnlPCBFiles;
        private System.Windows.Forms.Button btnAddPerimeterCutsMode;
        private System.Windows.Forms.Button btnSelectMode;
        private System.Windows.Forms.Button btnText;
        private System.Windows.Forms.Panel pnlGCode;
        private System.Windows.Forms.TextBox txtGCode;
        private System.Windows.Forms.Button btnGCodeFiles;
        private System.Windows.Forms.PictureBox picTrace;
        private System.Windows.Forms.Panel pnlMakeComponent;
        private System.Windows.Forms.TextBox txtComponentImageFileName;
        private System.Windows.Forms.TextBox txtComponentName;
        private System.Windows.Forms.ComboBox cboComponentType;
        private System.Windows.Forms.ListBox lstComponentImageFiles;
        private System.Windows.Forms.ComboBox cboImageRotation;
        private System.Windows.Forms.TextBox txtNewImageHeight;
        private System.Windows.Forms.TextBox txtNewImageWidth;
        private System.Windows.Forms.TextBox txtImageYPosition;
        private System.Windows.Forms.TextBox txtImageXPosition;
        private System.Windows.Forms.Button btnComponents;
        private System.Windows.Forms.Panel pnlComponents;
        private System.Windows.Forms.Panel pnlGCodeSettings;
        private System.Windows.Forms.Button btnGCodeSettings;
        private System.Windows.Forms.Panel pnlText;
        private System.Windows.Forms.Button btnMakeComponent;
        private System.Windows.Forms.Button btnCode;
        private System.Windows.Forms.Button btnNotes;
        private System.Windows.Forms.Panel pnlNotes;
        private System.Windows.Forms.Panel pnlCode;
        private System.Windows.Forms.Button btnLibrary;
        private System.Windows.Forms.Panel pnlLibrary;
        private System.Windows.Forms.PictureBox picIronOnTransfer;
        private System.Windows.Forms.Panel pnlPrintTonerTransfer;
    }
}
