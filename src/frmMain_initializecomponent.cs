using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace PCBMaker
{
    public partial class frmMain
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.picPCB = new System.Windows.Forms.PictureBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.preferencesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.adminToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.makeComponentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.makeBigMOSFETToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.makeCapacitorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.makeConnectorsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.makeHeaderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.makeResistorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.colorAdjusterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cropCirclesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageProcessingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.makeJumperWireToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.textToHardCodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.makePotentiometerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.makeMiscComponentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.encryptAllComponentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteAllImagesInPCBMakerReadDirToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.makeICChipsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.makeTransistorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.partsListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wireUpComponentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadLastSavedDrawingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.make2ndLayerPCBBoardOnTopOfCurrentPCBImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTipsOnOffToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.activateLicenseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.referenceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.componentInternetSearchSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutPCBMakerToGCodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.camoticsGCodeViewerSoftwareWebsiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generateGCodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnAddLinesMode = new System.Windows.Forms.Button();
            this.btnAddDrillHolesMode = new System.Windows.Forms.Button();
            this.btnGenerateTraces = new System.Windows.Forms.Button();
            this.btnGenerateGCode = new System.Windows.Forms.Button();
            this.btnViewPCBOrTraces = new System.Windows.Forms.Button();
            this.btnUndo = new System.Windows.Forms.Button();
            this.btnRedo = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.lblObjectCount = new System.Windows.Forms.Label();
            this.txtObjectListInfo = new System.Windows.Forms.TextBox();
            this.btnShowObjectList = new System.Windows.Forms.Button();
            this.btnSavePic = new System.Windows.Forms.Button();
            this.btnPCBFiles = new System.Windows.Forms.Button();
            this.btnAddScrewHolesMode = new System.Windows.Forms.Button();
            this.pnlPCBFiles = new System.Windows.Forms.Panel();
            this.lstPCBFiles = new System.Windows.Forms.ListBox();
            this.label63 = new System.Windows.Forms.Label();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnAddToLibrary = new System.Windows.Forms.Button();
            this.label62 = new System.Windows.Forms.Label();
            this.txtPCBName = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnRefreshPCBFileList = new System.Windows.Forms.Button();
            this.btnOpenPCBPicsDirectory = new System.Windows.Forms.Button();
            this.btnOpenPCBFilesDirectory = new System.Windows.Forms.Button();
            this.txtGCode = new System.Windows.Forms.TextBox();
            this.btnAddPerimeterCutsMode = new System.Windows.Forms.Button();
            this.cboScrewHoleDiameterInMM = new System.Windows.Forms.ComboBox();
            this.cboPerimeterCutShape = new System.Windows.Forms.ComboBox();
            this.btnSelectMode = new System.Windows.Forms.Button();
            this.lblCtrl = new System.Windows.Forms.Label();
            this.lblCaps = new System.Windows.Forms.Label();
            this.lblAlt = new System.Windows.Forms.Label();
            this.lblShift = new System.Windows.Forms.Label();
            this.btnText = new System.Windows.Forms.Button();
            this.cboDrillHoleDiameterInMM = new System.Windows.Forms.ComboBox();
            this.pnlGCode = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnNextSection = new System.Windows.Forms.Button();
            this.cboSearchText = new System.Windows.Forms.ComboBox();
            this.btnViewGCodeText = new System.Windows.Forms.Button();
            this.btnSearchGCodeText = new System.Windows.Forms.Button();
            this.btnPreviousSection = new System.Windows.Forms.Button();
            this.btnPreviousObject = new System.Windows.Forms.Button();
            this.label61 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.btnNextObject = new System.Windows.Forms.Button();
            this.btnGCodeSettings = new System.Windows.Forms.Button();
            this.btnGCode3DViewer = new System.Windows.Forms.Button();
            this.lstGCodeFiles = new System.Windows.Forms.ListBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnRefreshGCodeFiles = new System.Windows.Forms.Button();
            this.label64 = new System.Windows.Forms.Label();
            this.btnOpenGCodeFilesDirectory = new System.Windows.Forms.Button();
            this.label59 = new System.Windows.Forms.Label();
            this.btnGCodeFiles = new System.Windows.Forms.Button();
            this.picTrace = new System.Windows.Forms.PictureBox();
            this.pnlMakeComponent = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.btnRefreshComponentTypes = new System.Windows.Forms.Button();
            this.btnRefreshComponentImagesFiles = new System.Windows.Forms.Button();
            this.pnlComponentReSize = new System.Windows.Forms.Panel();
            this.pnlMatrixHoleColor = new System.Windows.Forms.Panel();
            this.label19 = new System.Windows.Forms.Label();
            this.optBlackPen = new System.Windows.Forms.RadioButton();
            this.optWhitePen = new System.Windows.Forms.RadioButton();
            this.optRedPen = new System.Windows.Forms.RadioButton();
            this.txtImageYPosition = new System.Windows.Forms.TextBox();
            this.txtNewImageHeight = new System.Windows.Forms.TextBox();
            this.txtImageXPosition = new System.Windows.Forms.TextBox();
            this.txtNewImageWidth = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.btnMoveMode = new System.Windows.Forms.Button();
            this.btnMove = new System.Windows.Forms.Button();
            this.btnMoveTo = new System.Windows.Forms.Button();
            this.label24 = new System.Windows.Forms.Label();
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
            this.btnHidePinMap = new System.Windows.Forms.Button();
            this.btnEnterPinMap = new System.Windows.Forms.Button();
            this.btnSaveComponent = new System.Windows.Forms.Button();
            this.btnCloseAddNewBoard = new System.Windows.Forms.Button();
            this.lstComponentImageFiles = new System.Windows.Forms.ListBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.cboImageRotation = new System.Windows.Forms.ComboBox();
            this.cboComponentType = new System.Windows.Forms.ComboBox();
            this.txtComponentName = new System.Windows.Forms.TextBox();
            this.btnOpenComponentImageFilesDirectory = new System.Windows.Forms.Button();
            this.label22 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtComponentImageFileName = new System.Windows.Forms.TextBox();
            this.btnEditImage = new System.Windows.Forms.Button();
            this.btnDeleteObjectData = new System.Windows.Forms.Button();
            this.btnMakeComponentEditMode = new System.Windows.Forms.Button();
            this.btnMakeComponentAddMode = new System.Windows.Forms.Button();
            this.btnCopyFrom = new System.Windows.Forms.Button();
            this.tmrUpdateScreen = new System.Windows.Forms.Timer(this.components);
            this.btnRotateComponentObject = new System.Windows.Forms.Button();
            this.picToolbar = new System.Windows.Forms.PictureBox();
            this.pnlComponentPinDesc = new System.Windows.Forms.Panel();
            this.label78 = new System.Windows.Forms.Label();
            this.btnClearPinDescItem = new System.Windows.Forms.Button();
            this.btnPageDown = new System.Windows.Forms.Button();
            this.btnPageUp = new System.Windows.Forms.Button();
            this.btnClosePinDescPanel = new System.Windows.Forms.Button();
            this.btnToPin = new System.Windows.Forms.Button();
            this.picPinDescriptors = new System.Windows.Forms.PictureBox();
            this.picPinDesc = new System.Windows.Forms.PictureBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.btnReference = new System.Windows.Forms.Button();
            this.picComponentReference = new System.Windows.Forms.PictureBox();
            this.btnComponents = new System.Windows.Forms.Button();
            this.btnOpenComponentImageFilesDirectory2 = new System.Windows.Forms.Button();
            this.pnlComponents = new System.Windows.Forms.Panel();
            this.cboRotation = new System.Windows.Forms.ComboBox();
            this.chkRepeatAddMode = new System.Windows.Forms.CheckBox();
            this.btnGoBack = new System.Windows.Forms.Button();
            this.btnGoForward = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.label21 = new System.Windows.Forms.Label();
            this.txtSearchComponents = new System.Windows.Forms.TextBox();
            this.pnlGCodeSettings = new System.Windows.Forms.Panel();
            this.pnlGCodeRepeater = new System.Windows.Forms.Panel();
            this.label72 = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.label73 = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.txtRepeaterSpaceBetweenRows = new System.Windows.Forms.TextBox();
            this.txtRepeaterNumerOfRows = new System.Windows.Forms.TextBox();
            this.txtRepeaterSpaceBetweenCols = new System.Windows.Forms.TextBox();
            this.txtRepeaterNumerOfCols = new System.Windows.Forms.TextBox();
            this.label66 = new System.Windows.Forms.Label();
            this.chkAddZUpDownToMakeAccelerationWork = new System.Windows.Forms.CheckBox();
            this.chkDoTracesOfOutlinesOfScrewHolesAndPerimiterOnly = new System.Windows.Forms.CheckBox();
            this.chkGenGCodeForDrillHolesOnly = new System.Windows.Forms.CheckBox();
            this.chkSkipPreDrillsWithVBit = new System.Windows.Forms.CheckBox();
            this.chkSortGCode = new System.Windows.Forms.CheckBox();
            this.chkSwapXYAxes = new System.Windows.Forms.CheckBox();
            this.chkAddX0Y0PositionMarker = new System.Windows.Forms.CheckBox();
            this.chkDoNotStopForBitChangesUnder1mm = new System.Windows.Forms.CheckBox();
            this.chkRemoveDuplicateLines = new System.Windows.Forms.CheckBox();
            this.chkOffSetOnEveryOtherPass = new System.Windows.Forms.CheckBox();
            this.radioVBitMilling = new System.Windows.Forms.RadioButton();
            this.radioScribeTraceScratchMilling = new System.Windows.Forms.RadioButton();
            this.btnDefaultVBitMillingSettings = new System.Windows.Forms.Button();
            this.btnDefaultScribeScratchMillingSettings = new System.Windows.Forms.Button();
            this.btnApplyGCodeSettings = new System.Windows.Forms.Button();
            this.btnSaveGCodeSettings = new System.Windows.Forms.Button();
            this.btnCancelGCodeSettingsChange = new System.Windows.Forms.Button();
            this.label44 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label74 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.txtYScale = new System.Windows.Forms.TextBox();
            this.txtZInitialDownHeightForPerimeterCuts = new System.Windows.Forms.TextBox();
            this.txtZDownHeightForVBitPreDrills = new System.Windows.Forms.TextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.txtXandYOffSetOnEveryOtherPass = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.txtZDepthPerExtraPassesTraceMilling = new System.Windows.Forms.TextBox();
            this.txtZDepthPerPassPerimeterMilling = new System.Windows.Forms.TextBox();
            this.txtZDownFeedRateTo1mm = new System.Windows.Forms.TextBox();
            this.label65 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.txtXScale = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.txtMillingBitFeedRate = new System.Windows.Forms.TextBox();
            this.txtZDrilDownPenetrateFeedRate = new System.Windows.Forms.TextBox();
            this.txtG00FeedRate = new System.Windows.Forms.TextBox();
            this.txtZUpFeedRate = new System.Windows.Forms.TextBox();
            this.txtNumberOfExtraPassesTraceMilling = new System.Windows.Forms.TextBox();
            this.txtNumberOfPassesPerimeterMilling = new System.Windows.Forms.TextBox();
            this.txtZDownHeightForTraces = new System.Windows.Forms.TextBox();
            this.txtDrillHoleIsolationTracesFeedRate = new System.Windows.Forms.TextBox();
            this.txtZDownHeightForDrills = new System.Windows.Forms.TextBox();
            this.txtVBitFeedRate = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txtZHeightForBitChanges = new System.Windows.Forms.TextBox();
            this.txtZSafeHeight = new System.Windows.Forms.TextBox();
            this.pnlText = new System.Windows.Forms.Panel();
            this.cboFontSize = new System.Windows.Forms.ComboBox();
            this.cboFont = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtTextToAdd = new System.Windows.Forms.TextBox();
            this.btnImageProcessing = new System.Windows.Forms.Button();
            this.btnComponentSearchOnInternet = new System.Windows.Forms.Button();
            this.btnMakeComponent = new System.Windows.Forms.Button();
            this.btnPinOut = new System.Windows.Forms.Button();
            this.btnDataSheet = new System.Windows.Forms.Button();
            this.btnShopping = new System.Windows.Forms.Button();
            this.btnSchematic = new System.Windows.Forms.Button();
            this.btnVideo = new System.Windows.Forms.Button();
            this.btnCode = new System.Windows.Forms.Button();
            this.btnNotes = new System.Windows.Forms.Button();
            this.pnlNotes = new System.Windows.Forms.Panel();
            this.label79 = new System.Windows.Forms.Label();
            this.btnOpenNotesFolder = new System.Windows.Forms.Button();
            this.lblNotesFileSpec = new System.Windows.Forms.Label();
            this.btnCloseNotesPanel = new System.Windows.Forms.Button();
            this.btnSaveNotes = new System.Windows.Forms.Button();
            this.txtNotes = new System.Windows.Forms.TextBox();
            this.pnlCode = new System.Windows.Forms.Panel();
            this.btnCopy = new System.Windows.Forms.Button();
            this.btnOpenCodeFolder = new System.Windows.Forms.Button();
            this.lblCodeFileSpec = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.btnCloseCodePanel = new System.Windows.Forms.Button();
            this.btmArduinoIDE = new System.Windows.Forms.Button();
            this.btnSaveCode = new System.Windows.Forms.Button();
            this.btnLibrary = new System.Windows.Forms.Button();
            this.pnlLibrary = new System.Windows.Forms.Panel();
            this.btnOpenLibraryDir = new System.Windows.Forms.Button();
            this.label20 = new System.Windows.Forms.Label();
            this.btnCloseLibraryProjectZipFiles = new System.Windows.Forms.Button();
            this.lstLibraryFiles = new System.Windows.Forms.ListBox();
            this.picToolTips = new System.Windows.Forms.PictureBox();
            this.btnGenerateIronOnTransfer = new System.Windows.Forms.Button();
            this.picIronOnTransfer = new System.Windows.Forms.PictureBox();
            this.btnObjectInfo = new System.Windows.Forms.Button();
            this.pnlPrintTonerTransfer = new System.Windows.Forms.Panel();
            this.label77 = new System.Windows.Forms.Label();
            this.label76 = new System.Windows.Forms.Label();
            this.btnPrintTonerTransfer = new System.Windows.Forms.Button();
            this.txtPrinterYScale = new System.Windows.Forms.TextBox();
            this.btnCloseIronOnTransfer = new System.Windows.Forms.Button();
            this.txtPrinterXScale = new System.Windows.Forms.TextBox();
            this.btnSavePrintSettings = new System.Windows.Forms.Button();
            this.btnGenerateSolderMask = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picPCB)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.pnlPCBFiles.SuspendLayout();
            this.pnlGCode.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTrace)).BeginInit();
            this.pnlMakeComponent.SuspendLayout();
            this.pnlComponentReSize.SuspendLayout();
            this.pnlMatrixHoleColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picToolbar)).BeginInit();
            this.pnlComponentPinDesc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPinDescriptors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPinDesc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picComponentReference)).BeginInit();
            this.pnlComponents.SuspendLayout();
            this.pnlGCodeSettings.SuspendLayout();
            this.pnlGCodeRepeater.SuspendLayout();
            this.pnlText.SuspendLayout();
            this.pnlNotes.SuspendLayout();
            this.pnlCode.SuspendLayout();
            this.pnlLibrary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picToolTips)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIronOnTransfer)).BeginInit();
            this.pnlPrintTonerTransfer.SuspendLayout();
            this.SuspendLayout();
            // 
            // picPCB
            // 
            this.picPCB.BackColor = System.Drawing.Color.PapayaWhip;
            this.picPCB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picPCB.Location = new System.Drawing.Point(75, 279);
            this.picPCB.Name = "picPCB";
            this.picPCB.Size = new System.Drawing.Size(37, 37);
            this.picPCB.TabIndex = 0;
            this.picPCB.TabStop = false;
            this.picPCB.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picPCB_MouseDown);
            this.picPCB.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picPCB_MouseMove);
            this.picPCB.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picPCB_MouseUp);
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.referenceToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1914, 28);
            this.menuStrip1.TabIndex = 2;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.openToolStripMenuItem,
            this.closeToolStripMenuItem,
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(46, 24);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(193, 26);
            this.toolStripMenuItem1.Text = "New Project";
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(193, 26);
            this.openToolStripMenuItem.Text = "Open Project";
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(193, 26);
            this.closeToolStripMenuItem.Text = "Close Project";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(193, 26);
            this.toolStripMenuItem2.Text = "Save Project";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(193, 26);
            this.toolStripMenuItem3.Text = "Save Project As";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(193, 26);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.preferencesToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(49, 24);
            this.editToolStripMenuItem.Text = "Edit";
            // 
            // preferencesToolStripMenuItem
            // 
            this.preferencesToolStripMenuItem.Name = "preferencesToolStripMenuItem";
            this.preferencesToolStripMenuItem.Size = new System.Drawing.Size(168, 26);
            this.preferencesToolStripMenuItem.Text = "Preferences";
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.adminToolStripMenuItem,
            this.makeICChipsToolStripMenuItem,
            this.makeTransistorToolStripMenuItem,
            this.partsListToolStripMenuItem,
            this.wireUpComponentsToolStripMenuItem,
            this.loadLastSavedDrawingToolStripMenuItem,
            this.make2ndLayerPCBBoardOnTopOfCurrentPCBImageToolStripMenuItem,
            this.toolTipsOnOffToolStripMenuItem,
            this.activateLicenseToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(59, 24);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // adminToolStripMenuItem
            // 
            this.adminToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.makeComponentToolStripMenuItem,
            this.makeBigMOSFETToolStripMenuItem,
            this.makeCapacitorToolStripMenuItem,
            this.makeConnectorsToolStripMenuItem,
            this.makeHeaderToolStripMenuItem,
            this.makeResistorToolStripMenuItem,
            this.colorAdjusterToolStripMenuItem,
            this.cropCirclesToolStripMenuItem,
            this.imageProcessingToolStripMenuItem,
            this.makeJumperWireToolStripMenuItem,
            this.textToHardCodeToolStripMenuItem,
            this.makePotentiometerToolStripMenuItem,
            this.makeMiscComponentsToolStripMenuItem,
            this.encryptAllComponentsToolStripMenuItem,
            this.deleteAllImagesInPCBMakerReadDirToolStripMenuItem});
            this.adminToolStripMenuItem.Name = "adminToolStripMenuItem";
            this.adminToolStripMenuItem.Size = new System.Drawing.Size(469, 26);
            this.adminToolStripMenuItem.Text = "Admin";
            // 
            // makeComponentToolStripMenuItem
            // 
            this.makeComponentToolStripMenuItem.Name = "makeComponentToolStripMenuItem";
            this.makeComponentToolStripMenuItem.Size = new System.Drawing.Size(335, 26);
            // 
            // makeBigMOSFETToolStripMenuItem
            // 
            this.makeBigMOSFETToolStripMenuItem.Name = "makeBigMOSFETToolStripMenuItem";
            this.makeBigMOSFETToolStripMenuItem.Size = new System.Drawing.Size(335, 26);
            this.makeBigMOSFETToolStripMenuItem.Text = "Make Big MOSFET";
            this.makeBigMOSFETToolStripMenuItem.Click += new System.EventHandler(this.makeBigMOSFETToolStripMenuItem_Click);
            // 
            // makeCapacitorToolStripMenuItem
            // 
            this.makeCapacitorToolStripMenuItem.Name = "makeCapacitorToolStripMenuItem";
            this.makeCapacitorToolStripMenuItem.Size = new System.Drawing.Size(335, 26);
            this.makeCapacitorToolStripMenuItem.Text = "Make Capacitor";
            this.makeCapacitorToolStripMenuItem.Click += new System.EventHandler(this.makeCapacitorToolStripMenuItem_Click);
            // 
            // makeConnectorsToolStripMenuItem
            // 
            this.makeConnectorsToolStripMenuItem.Name = "makeConnectorsToolStripMenuItem";
            this.makeConnectorsToolStripMenuItem.Size = new System.Drawing.Size(335, 26);
            this.makeConnectorsToolStripMenuItem.Text = "Make Connectors";
            this.makeConnectorsToolStripMenuItem.Click += new System.EventHandler(this.makeConnectorsToolStripMenuItem_Click);
            // 
            // makeHeaderToolStripMenuItem
            // 
            this.makeHeaderToolStripMenuItem.Name = "makeHeaderToolStripMenuItem";
            this.makeHeaderToolStripMenuItem.Size = new System.Drawing.Size(335, 26);
            this.makeHeaderToolStripMenuItem.Text = "Make Header";
            this.makeHeaderToolStripMenuItem.Click += new System.EventHandler(this.makeHeaderToolStripMenuItem_Click);
            // 
            // makeResistorToolStripMenuItem
            // 
            this.makeResistorToolStripMenuItem.Name = "makeResistorToolStripMenuItem";
            this.makeResistorToolStripMenuItem.Size = new System.Drawing.Size(335, 26);
            this.makeResistorToolStripMenuItem.Text = "Make Resistor";
            this.makeResistorToolStripMenuItem.Click += new System.EventHandler(this.makeResistorToolStripMenuItem_Click);
            // 
            // colorAdjusterToolStripMenuItem
            // 
            this.colorAdjusterToolStripMenuItem.Name = "colorAdjusterToolStripMenuItem";
            this.colorAdjusterToolStripMenuItem.Size = new System.Drawing.Size(335, 26);
            this.colorAdjusterToolStripMenuItem.Text = "Color Adjuster";
            this.colorAdjusterToolStripMenuItem.Click += new System.EventHandler(this.colorAdjusterToolStripMenuItem_Click);
            // 
            // cropCirclesToolStripMenuItem
            // 
            this.cropCirclesToolStripMenuItem.Name = "cropCirclesToolStripMenuItem";
            this.cropCirclesToolStripMenuItem.Size = new System.Drawing.Size(335, 26);
            this.cropCirclesToolStripMenuItem.Text = "Crop Circles";
            this.cropCirclesToolStripMenuItem.Click += new System.EventHandler(this.cropCirclesToolStripMenuItem_Click);
            // 
            // imageProcessingToolStripMenuItem
            // 
            this.imageProcessingToolStripMenuItem.Name = "imageProcessingToolStripMenuItem";
            this.imageProcessingToolStripMenuItem.Size = new System.Drawing.Size(335, 26);
            this.imageProcessingToolStripMenuItem.Text = "Image Processing";
            this.imageProcessingToolStripMenuItem.Click += new System.EventHandler(this.imageProcessingToolStripMenuItem_Click);
            // 
            // makeJumperWireToolStripMenuItem
            // 
            this.makeJumperWireToolStripMenuItem.Name = "makeJumperWireToolStripMenuItem";
            this.makeJumperWireToolStripMenuItem.Size = new System.Drawing.Size(335, 26);
            this.makeJumperWireToolStripMenuItem.Text = "Make Jumper Wire";
            this.makeJumperWireToolStripMenuItem.Click += new System.EventHandler(this.makeJumperWireToolStripMenuItem_Click);
            // 
            // textToHardCodeToolStripMenuItem
            // 
            this.textToHardCodeToolStripMenuItem.Name = "textToHardCodeToolStripMenuItem";
            this.textToHardCodeToolStripMenuItem.Size = new System.Drawing.Size(335, 26);
            this.textToHardCodeToolStripMenuItem.Text = "Text To HardCode";
            this.textToHardCodeToolStripMenuItem.Click += new System.EventHandler(this.textToHardCodeToolStripMenuItem_Click);
            // 
            // makePotentiometerToolStripMenuItem
            // 
            this.makePotentiometerToolStripMenuItem.Name = "makePotentiometerToolStripMenuItem";
            this.makePotentiometerToolStripMenuItem.Size = new System.Drawing.Size(335, 26);
            this.makePotentiometerToolStripMenuItem.Text = "Make Potentiometer";
            this.makePotentiometerToolStripMenuItem.Click += new System.EventHandler(this.makePotentiometerToolStripMenuItem_Click);
            // 
            // makeMiscComponentsToolStripMenuItem
            // 
            this.makeMiscComponentsToolStripMenuItem.Name = "makeMiscComponentsToolStripMenuItem";
            this.makeMiscComponentsToolStripMenuItem.Size = new System.Drawing.Size(335, 26);
            this.makeMiscComponentsToolStripMenuItem.Text = "Make Misc Components";
            this.makeMiscComponentsToolStripMenuItem.Click += new System.EventHandler(this.makeMiscComponentsToolStripMenuItem_Click);
            // 
            // encryptAllComponentsToolStripMenuItem
            // 
            this.encryptAllComponentsToolStripMenuItem.Name = "encryptAllComponentsToolStripMenuItem";
            this.encryptAllComponentsToolStripMenuItem.Size = new System.Drawing.Size(335, 26);
            this.encryptAllComponentsToolStripMenuItem.Text = "EncryptAllComponents";
            this.encryptAllComponentsToolStripMenuItem.Click += new System.EventHandler(this.encryptAllComponentsToolStripMenuItem_Click);
            // 
            // deleteAllImagesInPCBMakerReadDirToolStripMenuItem
            // 
            this.deleteAllImagesInPCBMakerReadDirToolStripMenuItem.Name = "deleteAllImagesInPCBMakerReadDirToolStripMenuItem";
            this.deleteAllImagesInPCBMakerReadDirToolStripMenuItem.Size = new System.Drawing.Size(335, 26);
            this.deleteAllImagesInPCBMakerReadDirToolStripMenuItem.Text = "DeleteAllImagesInPCBMakerReadDir";
            this.deleteAllImagesInPCBMakerReadDirToolStripMenuItem.Click += new System.EventHandler(this.deleteAllImagesInPCBMakerReadDirToolStripMenuItem_Click);
            // 
            // makeICChipsToolStripMenuItem
            // 
            this.makeICChipsToolStripMenuItem.Name = "makeICChipsToolStripMenuItem";
            this.makeICChipsToolStripMenuItem.Size = new System.Drawing.Size(469, 26);
            this.makeICChipsToolStripMenuItem.Text = "Make IC Chips";
            this.makeICChipsToolStripMenuItem.Click += new System.EventHandler(this.makeICChipsToolStripMenuItem_Click);
            // 
            // makeTransistorToolStripMenuItem
            // 
            this.makeTransistorToolStripMenuItem.Name = "makeTransistorToolStripMenuItem";
            this.makeTransistorToolStripMenuItem.Size = new System.Drawing.Size(469, 26);
            this.makeTransistorToolStripMenuItem.Text = "Make Transistor";
            this.makeTransistorToolStripMenuItem.Click += new System.EventHandler(this.makeTransistorToolStripMenuItem_Click);
            // 
            // partsListToolStripMenuItem
            // 
            this.partsListToolStripMenuItem.Name = "partsListToolStripMenuItem";
            this.partsListToolStripMenuItem.Size = new System.Drawing.Size(469, 26);
            this.partsListToolStripMenuItem.Text = "Parts List";
            this.partsListToolStripMenuItem.Click += new System.EventHandler(this.partsListToolStripMenuItem_Click);
            // 
            // wireUpComponentsToolStripMenuItem
            // 
            this.wireUpComponentsToolStripMenuItem.Name = "wireUpComponentsToolStripMenuItem";
            this.wireUpComponentsToolStripMenuItem.Size = new System.Drawing.Size(469, 26);
            this.wireUpComponentsToolStripMenuItem.Text = "Wire Up Components";
            this.wireUpComponentsToolStripMenuItem.Click += new System.EventHandler(this.wireUpComponentsToolStripMenuItem_Click);
            // 
            // loadLastSavedDrawingToolStripMenuItem
            // 
            this.loadLastSavedDrawingToolStripMenuItem.Name = "loadLastSavedDrawingToolStripMenuItem";
            this.loadLastSavedDrawingToolStripMenuItem.Size = new System.Drawing.Size(469, 26);
            this.loadLastSavedDrawingToolStripMenuItem.Text = "Load Previous Backup of PCB File (Revert)";
            this.loadLastSavedDrawingToolStripMenuItem.Click += new System.EventHandler(this.loadLastSavedDrawingToolStripMenuItem_Click);
            // 
            // make2ndLayerPCBBoardOnTopOfCurrentPCBImageToolStripMenuItem
            // 
            this.make2ndLayerPCBBoardOnTopOfCurrentPCBImageToolStripMenuItem.Name = "make2ndLayerPCBBoardOnTopOfCurrentPCBImageToolStripMenuItem";
            this.make2ndLayerPCBBoardOnTopOfCurrentPCBImageToolStripMenuItem.Size = new System.Drawing.Size(469, 26);
            this.make2ndLayerPCBBoardOnTopOfCurrentPCBImageToolStripMenuItem.Text = "Make 2nd Layer PCB Board On Top of Current PCB Image";
            this.make2ndLayerPCBBoardOnTopOfCurrentPCBImageToolStripMenuItem.Click += new System.EventHandler(this.make2ndLayerPCBBoardOnTopOfCurrentPCBImageToolStripMenuItem_Click);
            // 
            // toolTipsOnOffToolStripMenuItem
            // 
            this.toolTipsOnOffToolStripMenuItem.Name = "toolTipsOnOffToolStripMenuItem";
            this.toolTipsOnOffToolStripMenuItem.Size = new System.Drawing.Size(469, 26);
            this.toolTipsOnOffToolStripMenuItem.Text = "Turn Off Tool Tips";
            this.toolTipsOnOffToolStripMenuItem.Click += new System.EventHandler(this.toolTipsOnOffToolStripMenuItem_Click);
            // 
            // activateLicenseToolStripMenuItem
            // 
            this.activateLicenseToolStripMenuItem.Name = "activateLicenseToolStripMenuItem";
            this.activateLicenseToolStripMenuItem.Size = new System.Drawing.Size(469, 26);
            this.activateLicenseToolStripMenuItem.Text = "Activate License";
            this.activateLicenseToolStripMenuItem.Click += new System.EventHandler(this.activateLicenseToolStripMenuItem_Click);
            // 
            // referenceToolStripMenuItem
            // 
            this.referenceToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.componentInternetSearchSettingsToolStripMenuItem,
            this.aboutPCBMakerToGCodeToolStripMenuItem,
            this.camoticsGCodeViewerSoftwareWebsiteToolStripMenuItem});
            this.referenceToolStripMenuItem.Name = "referenceToolStripMenuItem";
            this.referenceToolStripMenuItem.Size = new System.Drawing.Size(89, 24);
            this.referenceToolStripMenuItem.Text = "Reference";
            // 
            // componentInternetSearchSettingsToolStripMenuItem
            // 
            this.componentInternetSearchSettingsToolStripMenuItem.Name = "componentInternetSearchSettingsToolStripMenuItem";
            this.componentInternetSearchSettingsToolStripMenuItem.Size = new System.Drawing.Size(372, 26);
            this.componentInternetSearchSettingsToolStripMenuItem.Text = "Component Quick Search Settings";
            this.componentInternetSearchSettingsToolStripMenuItem.Click += new System.EventHandler(this.componentQuickSearchSettingsToolStripMenuItem_Click);
            // 
            // aboutPCBMakerToGCodeToolStripMenuItem
            // 
            this.aboutPCBMakerToGCodeToolStripMenuItem.Name = "aboutPCBMakerToGCodeToolStripMenuItem";
            this.aboutPCBMakerToGCodeToolStripMenuItem.Size = new System.Drawing.Size(372, 26);
            this.aboutPCBMakerToGCodeToolStripMenuItem.Text = "About PCB Maker To GCode";
            this.aboutPCBMakerToGCodeToolStripMenuItem.Click += new System.EventHandler(this.aboutPCBMakerToGCodeToolStripMenuItem_Click);
            // 
            // camoticsGCodeViewerSoftwareWebsiteToolStripMenuItem
            // 
            this.camoticsGCodeViewerSoftwareWebsiteToolStripMenuItem.Name = "camoticsGCodeViewerSoftwareWebsiteToolStripMenuItem";
            this.camoticsGCodeViewerSoftwareWebsiteToolStripMenuItem.Size = new System.Drawing.Size(372, 26);
            this.camoticsGCodeViewerSoftwareWebsiteToolStripMenuItem.Text = "Camotics GCode Viewer Software Website";
            this.camoticsGCodeViewerSoftwareWebsiteToolStripMenuItem.Click += new System.EventHandler(this.camoticsGCodeViewerSoftwareWebsiteToolStripMenuItem_Click);
            // 
            // generateGCodeToolStripMenuItem
            // 
            this.generateGCodeToolStripMenuItem.Name = "generateGCodeToolStripMenuItem";
            this.generateGCodeToolStripMenuItem.Size = new System.Drawing.Size(469, 26);
            this.generateGCodeToolStripMenuItem.Text = "Generate GCode";
            // 
            // btnAddLinesMode
            // 
            this.btnAddLinesMode.Location = new System.Drawing.Point(12, 44);
            this.btnAddLinesMode.Name = "btnAddLinesMode";
            this.btnAddLinesMode.Size = new System.Drawing.Size(70, 26);
            this.btnAddLinesMode.TabIndex = 3;
            this.btnAddLinesMode.Tag = "Add Lines Mode";
            this.btnAddLinesMode.Text = "Lines";
            this.btnAddLinesMode.UseVisualStyleBackColor = true;
            this.btnAddLinesMode.Click += new System.EventHandler(this.btnAddLinesMode_Click);
            // 
            // btnAddDrillHolesMode
            // 
            this.btnAddDrillHolesMode.Location = new System.Drawing.Point(89, 45);
            this.btnAddDrillHolesMode.Name = "btnAddDrillHolesMode";
            this.btnAddDrillHolesMode.Size = new System.Drawing.Size(103, 26);
            this.btnAddDrillHolesMode.TabIndex = 3;
            this.btnAddDrillHolesMode.Tag = "Add Drill Holes Mode";
            this.btnAddDrillHolesMode.Text = "Drill Holes";
            this.btnAddDrillHolesMode.UseVisualStyleBackColor = true;
            this.btnAddDrillHolesMode.Click += new System.EventHandler(this.btnAddDrillHolesMode_Click);
            // 
            // btnGenerateTraces
            // 
            this.btnGenerateTraces.BackColor = System.Drawing.Color.Beige;
            this.btnGenerateTraces.Location = new System.Drawing.Point(913, 2);
            this.btnGenerateTraces.Name = "btnGenerateTraces";
            this.btnGenerateTraces.Size = new System.Drawing.Size(132, 31);
            this.btnGenerateTraces.TabIndex = 3;
            this.btnGenerateTraces.Text = "Generate Traces";
            this.btnGenerateTraces.UseVisualStyleBackColor = false;
            this.btnGenerateTraces.Click += new System.EventHandler(this.btnGenerateTraces_Click);
            // 
            // btnGenerateGCode
            // 
            this.btnGenerateGCode.BackColor = System.Drawing.Color.Beige;
            this.btnGenerateGCode.Location = new System.Drawing.Point(1052, 4);
            this.btnGenerateGCode.Name = "btnGenerateGCode";
            this.btnGenerateGCode.Size = new System.Drawing.Size(127, 31);
            this.btnGenerateGCode.TabIndex = 3;
            this.btnGenerateGCode.Text = "Generate GCode";
            this.btnGenerateGCode.UseVisualStyleBackColor = false;
            this.btnGenerateGCode.Click += new System.EventHandler(this.btnGenerateGCode_Click);
            // 
            // btnViewPCBOrTraces
            // 
            this.btnViewPCBOrTraces.BackColor = System.Drawing.Color.Beige;
            this.btnViewPCBOrTraces.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btnViewPCBOrTraces.Location = new System.Drawing.Point(745, 0);
            this.btnViewPCBOrTraces.Name = "btnViewPCBOrTraces";
            this.btnViewPCBOrTraces.Size = new System.Drawing.Size(166, 33);
            this.btnViewPCBOrTraces.TabIndex = 3;
            this.btnViewPCBOrTraces.Text = "View PCB/Traces (F5)";
            this.btnViewPCBOrTraces.UseVisualStyleBackColor = false;
            this.btnViewPCBOrTraces.Click += new System.EventHandler(this.btnPCB_Click);
            // 
            // btnUndo
            // 
            this.btnUndo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btnUndo.Location = new System.Drawing.Point(1105, 39);
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.Size = new System.Drawing.Size(87, 35);
            this.btnUndo.TabIndex = 3;
            this.btnUndo.Text = "Undo";
            this.btnUndo.UseVisualStyleBackColor = true;
            this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
            // 
            // btnRedo
            // 
            this.btnRedo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btnRedo.Location = new System.Drawing.Point(1195, 40);
            this.btnRedo.Name = "btnRedo";
            this.btnRedo.Size = new System.Drawing.Size(76, 35);
            this.btnRedo.TabIndex = 3;
            this.btnRedo.Text = "Redo";
            this.btnRedo.UseVisualStyleBackColor = true;
            this.btnRedo.Click += new System.EventHandler(this.btnRedo_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(1294, 40);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(59, 31);
            this.btnClear.TabIndex = 3;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // lblObjectCount
            // 
            this.lblObjectCount.AutoSize = true;
            this.lblObjectCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lblObjectCount.Location = new System.Drawing.Point(1886, 3);
            this.lblObjectCount.Name = "lblObjectCount";
            this.lblObjectCount.Size = new System.Drawing.Size(16, 18);
            this.lblObjectCount.TabIndex = 4;
            this.lblObjectCount.Text = "0";
            // 
            // txtObjectListInfo
            // 
            this.txtObjectListInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.txtObjectListInfo.Location = new System.Drawing.Point(1093, 93);
            this.txtObjectListInfo.Multiline = true;
            this.txtObjectListInfo.Name = "txtObjectListInfo";
            this.txtObjectListInfo.Size = new System.Drawing.Size(36, 25);
            this.txtObjectListInfo.TabIndex = 5;
            // 
            // btnShowObjectList
            // 
            this.btnShowObjectList.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btnShowObjectList.Location = new System.Drawing.Point(1424, 5);
            this.btnShowObjectList.Name = "btnShowObjectList";
            this.btnShowObjectList.Size = new System.Drawing.Size(49, 32);
            this.btnShowObjectList.TabIndex = 3;
            this.btnShowObjectList.Text = "Obj";
            this.btnShowObjectList.UseVisualStyleBackColor = true;
            this.btnShowObjectList.Click += new System.EventHandler(this.btnShowObjectList_Click);
            // 
            // btnSavePic
            // 
            this.btnSavePic.Location = new System.Drawing.Point(235, 85);
            this.btnSavePic.Name = "btnSavePic";
            this.btnSavePic.Size = new System.Drawing.Size(71, 31);
            this.btnSavePic.TabIndex = 3;
            this.btnSavePic.Text = "Save Pic";
            this.btnSavePic.UseVisualStyleBackColor = true;
            this.btnSavePic.Click += new System.EventHandler(this.btnSavePic_Click);
            // 
            // btnPCBFiles
            // 
            this.btnPCBFiles.Location = new System.Drawing.Point(1700, 40);
            this.btnPCBFiles.Name = "btnPCBFiles";
            this.btnPCBFiles.Size = new System.Drawing.Size(87, 31);
            this.btnPCBFiles.TabIndex = 3;
            this.btnPCBFiles.Text = "PCB Files";
            this.btnPCBFiles.UseVisualStyleBackColor = true;
            this.btnPCBFiles.Click += new System.EventHandler(this.btnShowPCBFiles_Click);
            // 
            // btnAddScrewHolesMode
            // 
            this.btnAddScrewHolesMode.Location = new System.Drawing.Point(282, 45);
            this.btnAddScrewHolesMode.Name = "btnAddScrewHolesMode";
            this.btnAddScrewHolesMode.Size = new System.Drawing.Size(106, 26);
            this.btnAddScrewHolesMode.TabIndex = 3;
            this.btnAddScrewHolesMode.Tag = "Add Screw Holes Mode";
            this.btnAddScrewHolesMode.Text = "Screw Holes";
            this.btnAddScrewHolesMode.UseVisualStyleBackColor = true;
            this.btnAddScrewHolesMode.Click += new System.EventHandler(this.btnAddScrewHolesMode_Click);
            // 
            // pnlPCBFiles
            // 
            this.pnlPCBFiles.BackColor = System.Drawing.Color.Linen;
            this.pnlPCBFiles.Controls.Add(this.lstPCBFiles);
            this.pnlPCBFiles.Controls.Add(this.label63);
            this.pnlPCBFiles.Controls.Add(this.btnImport);
            this.pnlPCBFiles.Controls.Add(this.btnAddToLibrary);
            this.pnlPCBFiles.Controls.Add(this.label62);
            this.pnlPCBFiles.Controls.Add(this.txtPCBName);
            this.pnlPCBFiles.Controls.Add(this.btnSave);
            this.pnlPCBFiles.Controls.Add(this.btnRefreshPCBFileList);
            this.pnlPCBFiles.Controls.Add(this.btnOpenPCBPicsDirectory);
            this.pnlPCBFiles.Controls.Add(this.btnOpenPCBFilesDirectory);
            this.pnlPCBFiles.Controls.Add(this.btnSavePic);
            this.pnlPCBFiles.Location = new System.Drawing.Point(1314, 193);
            this.pnlPCBFiles.Name = "pnlPCBFiles";
            this.pnlPCBFiles.Size = new System.Drawing.Size(354, 590);
            this.pnlPCBFiles.TabIndex = 7;
            // 
            // lstPCBFiles
            // 
            this.lstPCBFiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.lstPCBFiles.FormattingEnabled = true;
            this.lstPCBFiles.ItemHeight = 20;
            this.lstPCBFiles.Location = new System.Drawing.Point(7, 161);
            this.lstPCBFiles.Name = "lstPCBFiles";
            this.lstPCBFiles.Size = new System.Drawing.Size(340, 424);
            this.lstPCBFiles.TabIndex = 7;
            this.lstPCBFiles.Click += new System.EventHandler(this.lstPCBFiles_Click);
            this.lstPCBFiles.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstPCBFiles_MouseDoubleClick);
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(12, 62);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(202, 17);
            this.label63.TabIndex = 192;
            this.label63.Text = "Enter PCB Filename in Textbox";
            // 
            // btnImport
            // 
            this.btnImport.AutoSize = true;
            this.btnImport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btnImport.Location = new System.Drawing.Point(230, 44);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(116, 28);
            this.btnImport.TabIndex = 191;
            this.btnImport.Tag = "Rotate Component Object";
            this.btnImport.Text = "Import";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnAddToLibrary
            // 
            this.btnAddToLibrary.AutoSize = true;
            this.btnAddToLibrary.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btnAddToLibrary.Location = new System.Drawing.Point(231, 10);
            this.btnAddToLibrary.Name = "btnAddToLibrary";
            this.btnAddToLibrary.Size = new System.Drawing.Size(116, 28);
            this.btnAddToLibrary.TabIndex = 191;
            this.btnAddToLibrary.Tag = "Rotate Component Object";
            this.btnAddToLibrary.Text = "Add To Library";
            this.btnAddToLibrary.UseVisualStyleBackColor = true;
            this.btnAddToLibrary.Click += new System.EventHandler(this.btnAddToLibrary_Click);
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label62.Location = new System.Drawing.Point(10, 13);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(99, 25);
            this.label62.TabIndex = 190;
            this.label62.Text = "PCB Files";
            // 
            // txtPCBName
            // 
            this.txtPCBName.BackColor = System.Drawing.Color.GhostWhite;
            this.txtPCBName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.txtPCBName.Location = new System.Drawing.Point(7, 125);
            this.txtPCBName.Name = "txtPCBName";
            this.txtPCBName.Size = new System.Drawing.Size(340, 27);
            this.txtPCBName.TabIndex = 9;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(13, 84);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(101, 32);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "Save To:";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnRefreshPCBFileList
            // 
            this.btnRefreshPCBFileList.Image = ((System.Drawing.Image)(resources.GetObject("btnRefreshPCBFileList.Image")));
            this.btnRefreshPCBFileList.Location = new System.Drawing.Point(173, 84);
            this.btnRefreshPCBFileList.Name = "btnRefreshPCBFileList";
            this.btnRefreshPCBFileList.Size = new System.Drawing.Size(40, 32);
            this.btnRefreshPCBFileList.TabIndex = 3;
            this.btnRefreshPCBFileList.UseVisualStyleBackColor = true;
            this.btnRefreshPCBFileList.Click += new System.EventHandler(this.btnRefreshPCBFileList_Click);
            // 
            // btnOpenPCBPicsDirectory
            // 
            this.btnOpenPCBPicsDirectory.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenPCBPicsDirectory.Image")));
            this.btnOpenPCBPicsDirectory.Location = new System.Drawing.Point(307, 86);
            this.btnOpenPCBPicsDirectory.Name = "btnOpenPCBPicsDirectory";
            this.btnOpenPCBPicsDirectory.Size = new System.Drawing.Size(40, 32);
            this.btnOpenPCBPicsDirectory.TabIndex = 3;
            this.btnOpenPCBPicsDirectory.UseVisualStyleBackColor = true;
            this.btnOpenPCBPicsDirectory.Click += new System.EventHandler(this.btnOpenPCBPicsDirectory_Click);
            // 
            // btnOpenPCBFilesDirectory
            // 
            this.btnOpenPCBFilesDirectory.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenPCBFilesDirectory.Image")));
            this.btnOpenPCBFilesDirectory.Location = new System.Drawing.Point(120, 84);
            this.btnOpenPCBFilesDirectory.Name = "btnOpenPCBFilesDirectory";
            this.btnOpenPCBFilesDirectory.Size = new System.Drawing.Size(47, 32);
            this.btnOpenPCBFilesDirectory.TabIndex = 3;
            this.btnOpenPCBFilesDirectory.UseVisualStyleBackColor = true;
            this.btnOpenPCBFilesDirectory.Click += new System.EventHandler(this.btnOpenPCBFilesDirectory_Click);
            // 
            // txtGCode
            // 
            this.txtGCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.txtGCode.Location = new System.Drawing.Point(258, 93);
            this.txtGCode.Multiline = true;
            this.txtGCode.Name = "txtGCode";
            this.txtGCode.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtGCode.Size = new System.Drawing.Size(66, 28);
            this.txtGCode.TabIndex = 178;
            // 
            // btnAddPerimeterCutsMode
            // 
            this.btnAddPerimeterCutsMode.Location = new System.Drawing.Point(476, 45);
            this.btnAddPerimeterCutsMode.Name = "btnAddPerimeterCutsMode";
            this.btnAddPerimeterCutsMode.Size = new System.Drawing.Size(88, 26);
            this.btnAddPerimeterCutsMode.TabIndex = 3;
            this.btnAddPerimeterCutsMode.Tag = "Add Perimeter/Other Milling Cuts Mode";
            this.btnAddPerimeterCutsMode.Text = "Perimeter";
            this.btnAddPerimeterCutsMode.UseVisualStyleBackColor = true;
            this.btnAddPerimeterCutsMode.Click += new System.EventHandler(this.btnAddPerimeterCutsMode_Click);
            // 
            // cboScrewHoleDiameterInMM
            // 
            this.cboScrewHoleDiameterInMM.FormattingEnabled = true;
            this.cboScrewHoleDiameterInMM.Location = new System.Drawing.Point(394, 45);
            this.cboScrewHoleDiameterInMM.Name = "cboScrewHoleDiameterInMM";
            this.cboScrewHoleDiameterInMM.Size = new System.Drawing.Size(60, 24);
            this.cboScrewHoleDiameterInMM.TabIndex = 8;
            this.cboScrewHoleDiameterInMM.SelectedIndexChanged += new System.EventHandler(this.cboScrewHoleDiameterInMM_SelectedIndexChanged);
            // 
            // cboPerimeterCutShape
            // 
            this.cboPerimeterCutShape.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.cboPerimeterCutShape.FormattingEnabled = true;
            this.cboPerimeterCutShape.Location = new System.Drawing.Point(574, 45);
            this.cboPerimeterCutShape.Name = "cboPerimeterCutShape";
            this.cboPerimeterCutShape.Size = new System.Drawing.Size(162, 26);
            this.cboPerimeterCutShape.TabIndex = 8;
            this.cboPerimeterCutShape.Tag = "Perimeter Cut Shape";
            // 
            // btnSelectMode
            // 
            this.btnSelectMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btnSelectMode.Location = new System.Drawing.Point(937, 39);
            this.btnSelectMode.Name = "btnSelectMode";
            this.btnSelectMode.Size = new System.Drawing.Size(155, 35);
            this.btnSelectMode.TabIndex = 3;
            this.btnSelectMode.Text = "Select Mode";
            this.btnSelectMode.UseVisualStyleBackColor = true;
            this.btnSelectMode.Click += new System.EventHandler(this.btnSelectMode_Click);
            // 
            // lblCtrl
            // 
            this.lblCtrl.BackColor = System.Drawing.Color.Yellow;
            this.lblCtrl.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F);
            this.lblCtrl.Location = new System.Drawing.Point(34, 84);
            this.lblCtrl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCtrl.Name = "lblCtrl";
            this.lblCtrl.Size = new System.Drawing.Size(48, 33);
            this.lblCtrl.TabIndex = 172;
            this.lblCtrl.Text = "Ctrl";
            this.lblCtrl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCtrl.Visible = false;
            // 
            // lblCaps
            // 
            this.lblCaps.BackColor = System.Drawing.Color.CornflowerBlue;
            this.lblCaps.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.lblCaps.Location = new System.Drawing.Point(184, 86);
            this.lblCaps.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCaps.Name = "lblCaps";
            this.lblCaps.Size = new System.Drawing.Size(51, 31);
            this.lblCaps.TabIndex = 173;
            this.lblCaps.Text = "Caps";
            this.lblCaps.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCaps.Visible = false;
            // 
            // lblAlt
            // 
            this.lblAlt.BackColor = System.Drawing.Color.Red;
            this.lblAlt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F);
            this.lblAlt.Location = new System.Drawing.Point(134, 86);
            this.lblAlt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAlt.Name = "lblAlt";
            this.lblAlt.Size = new System.Drawing.Size(49, 32);
            this.lblAlt.TabIndex = 174;
            this.lblAlt.Text = "Alt";
            this.lblAlt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAlt.Visible = false;
            // 
            // lblShift
            // 
            this.lblShift.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.lblShift.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F);
            this.lblShift.Location = new System.Drawing.Point(87, 86);
            this.lblShift.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblShift.Name = "lblShift";
            this.lblShift.Size = new System.Drawing.Size(46, 32);
            this.lblShift.TabIndex = 175;
            this.lblShift.Text = "Shift";
            this.lblShift.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblShift.Visible = false;
            // 
            // btnText
            // 
            this.btnText.Location = new System.Drawing.Point(746, 45);
            this.btnText.Name = "btnText";
            this.btnText.Size = new System.Drawing.Size(61, 26);
            this.btnText.TabIndex = 3;
            this.btnText.Tag = "Add Text Mode";
            this.btnText.Text = "Text";
            this.btnText.UseVisualStyleBackColor = true;
            this.btnText.Click += new System.EventHandler(this.btnText_Click);
            // 
            // cboDrillHoleDiameterInMM
            // 
            this.cboDrillHoleDiameterInMM.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.cboDrillHoleDiameterInMM.FormattingEnabled = true;
            this.cboDrillHoleDiameterInMM.Location = new System.Drawing.Point(197, 46);
            this.cboDrillHoleDiameterInMM.Name = "cboDrillHoleDiameterInMM";
            this.cboDrillHoleDiameterInMM.Size = new System.Drawing.Size(69, 26);
            this.cboDrillHoleDiameterInMM.TabIndex = 8;
            // 
            // pnlGCode
            // 
            this.pnlGCode.BackColor = System.Drawing.Color.Honeydew;
            this.pnlGCode.Controls.Add(this.panel1);
            this.pnlGCode.Controls.Add(this.btnGCodeSettings);
            this.pnlGCode.Controls.Add(this.btnGCode3DViewer);
            this.pnlGCode.Controls.Add(this.lstGCodeFiles);
            this.pnlGCode.Controls.Add(this.label4);
            this.pnlGCode.Controls.Add(this.btnRefreshGCodeFiles);
            this.pnlGCode.Controls.Add(this.label64);
            this.pnlGCode.Controls.Add(this.btnOpenGCodeFilesDirectory);
            this.pnlGCode.Location = new System.Drawing.Point(1343, 166);
            this.pnlGCode.Name = "pnlGCode";
            this.pnlGCode.Size = new System.Drawing.Size(365, 617);
            this.pnlGCode.TabIndex = 177;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FloralWhite;
            this.panel1.Controls.Add(this.btnNextSection);
            this.panel1.Controls.Add(this.cboSearchText);
            this.panel1.Controls.Add(this.btnViewGCodeText);
            this.panel1.Controls.Add(this.btnSearchGCodeText);
            this.panel1.Controls.Add(this.btnPreviousSection);
            this.panel1.Controls.Add(this.btnPreviousObject);
            this.panel1.Controls.Add(this.label61);
            this.panel1.Controls.Add(this.label60);
            this.panel1.Controls.Add(this.btnNextObject);
            this.panel1.Location = new System.Drawing.Point(16, 89);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(336, 148);
            this.panel1.TabIndex = 180;
            // 
            // btnNextSection
            // 
            this.btnNextSection.Location = new System.Drawing.Point(128, 98);
            this.btnNextSection.Name = "btnNextSection";
            this.btnNextSection.Size = new System.Drawing.Size(45, 39);
            this.btnNextSection.TabIndex = 178;
            this.btnNextSection.Tag = "View GCode with Camotics software (if installed).";
            this.btnNextSection.Text = ">>";
            this.btnNextSection.UseVisualStyleBackColor = true;
            this.btnNextSection.Click += new System.EventHandler(this.btnNextSection_Click);
            // 
            // cboSearchText
            // 
            this.cboSearchText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.cboSearchText.FormattingEnabled = true;
            this.cboSearchText.Location = new System.Drawing.Point(118, 57);
            this.cboSearchText.Name = "cboSearchText";
            this.cboSearchText.Size = new System.Drawing.Size(212, 26);
            this.cboSearchText.TabIndex = 179;
            this.cboSearchText.Tag = "Perimeter Cut Shape";
            // 
            // btnViewGCodeText
            // 
            this.btnViewGCodeText.Location = new System.Drawing.Point(11, 12);
            this.btnViewGCodeText.Name = "btnViewGCodeText";
            this.btnViewGCodeText.Size = new System.Drawing.Size(139, 33);
            this.btnViewGCodeText.TabIndex = 178;
            this.btnViewGCodeText.Tag = "View GCode with Camotics software (if installed).";
            this.btnViewGCodeText.Text = "View GCode Text";
            this.btnViewGCodeText.UseVisualStyleBackColor = true;
            this.btnViewGCodeText.Click += new System.EventHandler(this.btnViewGCodeText_Click);
            // 
            // btnSearchGCodeText
            // 
            this.btnSearchGCodeText.Location = new System.Drawing.Point(159, 12);
            this.btnSearchGCodeText.Name = "btnSearchGCodeText";
            this.btnSearchGCodeText.Size = new System.Drawing.Size(171, 33);
            this.btnSearchGCodeText.TabIndex = 178;
            this.btnSearchGCodeText.Tag = "View GCode with Camotics software (if installed).";
            this.btnSearchGCodeText.Text = "Search GCode Text";
            this.btnSearchGCodeText.UseVisualStyleBackColor = true;
            this.btnSearchGCodeText.Click += new System.EventHandler(this.btnSearchGCodeText_Click);
            // 
            // btnPreviousSection
            // 
            this.btnPreviousSection.Location = new System.Drawing.Point(81, 99);
            this.btnPreviousSection.Name = "btnPreviousSection";
            this.btnPreviousSection.Size = new System.Drawing.Size(45, 39);
            this.btnPreviousSection.TabIndex = 178;
            this.btnPreviousSection.Tag = "View GCode with Camotics software (if installed).";
            this.btnPreviousSection.Text = "<<";
            this.btnPreviousSection.UseVisualStyleBackColor = true;
            this.btnPreviousSection.Click += new System.EventHandler(this.btnPreviousSection_Click);
            // 
            // btnPreviousObject
            // 
            this.btnPreviousObject.Location = new System.Drawing.Point(245, 98);
            this.btnPreviousObject.Name = "btnPreviousObject";
            this.btnPreviousObject.Size = new System.Drawing.Size(41, 39);
            this.btnPreviousObject.TabIndex = 178;
            this.btnPreviousObject.Tag = "View GCode with Camotics software (if installed).";
            this.btnPreviousObject.Text = "<<";
            this.btnPreviousObject.UseVisualStyleBackColor = true;
            this.btnPreviousObject.Click += new System.EventHandler(this.btnPreviousObject_Click);
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.label61.Location = new System.Drawing.Point(1, 108);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(74, 20);
            this.label61.TabIndex = 5;
            this.label61.Text = "Sections";
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.label60.Location = new System.Drawing.Point(188, 105);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(53, 20);
            this.label60.TabIndex = 5;
            this.label60.Text = "Z Ups";
            // 
            // btnNextObject
            // 
            this.btnNextObject.Location = new System.Drawing.Point(289, 98);
            this.btnNextObject.Name = "btnNextObject";
            this.btnNextObject.Size = new System.Drawing.Size(43, 39);
            this.btnNextObject.TabIndex = 178;
            this.btnNextObject.Tag = "View GCode with Camotics software (if installed).";
            this.btnNextObject.Text = ">>";
            this.btnNextObject.UseVisualStyleBackColor = true;
            this.btnNextObject.Click += new System.EventHandler(this.btnNextObject_Click);
            // 
            // btnGCodeSettings
            // 
            this.btnGCodeSettings.Location = new System.Drawing.Point(16, 50);
            this.btnGCodeSettings.Name = "btnGCodeSettings";
            this.btnGCodeSettings.Size = new System.Drawing.Size(138, 33);
            this.btnGCodeSettings.TabIndex = 178;
            this.btnGCodeSettings.Tag = "View GCode with Camotics software (if installed).";
            this.btnGCodeSettings.Text = "GCode Settings";
            this.btnGCodeSettings.UseVisualStyleBackColor = true;
            this.btnGCodeSettings.Click += new System.EventHandler(this.btnGCodeSettings_Click);
            // 
            // btnGCode3DViewer
            // 
            this.btnGCode3DViewer.Location = new System.Drawing.Point(160, 51);
            this.btnGCode3DViewer.Name = "btnGCode3DViewer";
            this.btnGCode3DViewer.Size = new System.Drawing.Size(102, 30);
            this.btnGCode3DViewer.TabIndex = 178;
            this.btnGCode3DViewer.Tag = "View GCode with Camotics software (if installed).";
            this.btnGCode3DViewer.Text = "3D Viewer";
            this.btnGCode3DViewer.UseVisualStyleBackColor = true;
            this.btnGCode3DViewer.Click += new System.EventHandler(this.btnGCode3DViewer_Click);
            // 
            // lstGCodeFiles
            // 
            this.lstGCodeFiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.lstGCodeFiles.FormattingEnabled = true;
            this.lstGCodeFiles.ItemHeight = 20;
            this.lstGCodeFiles.Location = new System.Drawing.Point(11, 273);
            this.lstGCodeFiles.Name = "lstGCodeFiles";
            this.lstGCodeFiles.Size = new System.Drawing.Size(340, 344);
            this.lstGCodeFiles.TabIndex = 177;
            this.lstGCodeFiles.DoubleClick += new System.EventHandler(this.lstGCodeFiles_DoubleClick);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label4.Location = new System.Drawing.Point(11, 14);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(121, 25);
            this.label4.TabIndex = 5;
            this.label4.Text = "GCode Files";
            // 
            // btnRefreshGCodeFiles
            // 
            this.btnRefreshGCodeFiles.Image = ((System.Drawing.Image)(resources.GetObject("btnRefreshGCodeFiles.Image")));
            this.btnRefreshGCodeFiles.Location = new System.Drawing.Point(265, 50);
            this.btnRefreshGCodeFiles.Name = "btnRefreshGCodeFiles";
            this.btnRefreshGCodeFiles.Size = new System.Drawing.Size(40, 32);
            this.btnRefreshGCodeFiles.TabIndex = 3;
            this.btnRefreshGCodeFiles.UseVisualStyleBackColor = true;
            this.btnRefreshGCodeFiles.Click += new System.EventHandler(this.btnRefreshGCodeFiles_Click);
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label64.Location = new System.Drawing.Point(18, 250);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(91, 18);
            this.label64.TabIndex = 5;
            this.label64.Text = "GCode Files";
            // 
            // btnOpenGCodeFilesDirectory
            // 
            this.btnOpenGCodeFilesDirectory.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenGCodeFilesDirectory.Image")));
            this.btnOpenGCodeFilesDirectory.Location = new System.Drawing.Point(309, 51);
            this.btnOpenGCodeFilesDirectory.Name = "btnOpenGCodeFilesDirectory";
            this.btnOpenGCodeFilesDirectory.Size = new System.Drawing.Size(47, 32);
            this.btnOpenGCodeFilesDirectory.TabIndex = 3;
            this.btnOpenGCodeFilesDirectory.UseVisualStyleBackColor = true;
            this.btnOpenGCodeFilesDirectory.Click += new System.EventHandler(this.btnOpenGCodeFilesDirectory_Click);
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.label59.Location = new System.Drawing.Point(209, 53);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(71, 20);
            this.label59.TabIndex = 5;
            this.label59.Text = "Rotation";
            // 
            // btnGCodeFiles
            // 
            this.btnGCodeFiles.Location = new System.Drawing.Point(1791, 39);
            this.btnGCodeFiles.Name = "btnGCodeFiles";
            this.btnGCodeFiles.Size = new System.Drawing.Size(103, 33);
            this.btnGCodeFiles.TabIndex = 179;
            this.btnGCodeFiles.Tag = "View GCode Files";
            this.btnGCodeFiles.Text = "GCode Files";
            this.btnGCodeFiles.UseVisualStyleBackColor = true;
            this.btnGCodeFiles.Click += new System.EventHandler(this.btnGCodeFiles_Click);
            // 
            // picTrace
            // 
            this.picTrace.Image = ((System.Drawing.Image)(resources.GetObject("picTrace.Image")));
            this.picTrace.Location = new System.Drawing.Point(75, 237);
            this.picTrace.Name = "picTrace";
            this.picTrace.Size = new System.Drawing.Size(34, 32);
            this.picTrace.TabIndex = 181;
            this.picTrace.TabStop = false;
            // 
            // pnlMakeComponent
            // 
            this.pnlMakeComponent.BackColor = System.Drawing.Color.AliceBlue;
            this.pnlMakeComponent.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlMakeComponent.Controls.Add(this.label5);
            this.pnlMakeComponent.Controls.Add(this.btnRefreshComponentTypes);
            this.pnlMakeComponent.Controls.Add(this.btnRefreshComponentImagesFiles);
            this.pnlMakeComponent.Controls.Add(this.pnlComponentReSize);
            this.pnlMakeComponent.Controls.Add(this.lstComponentImageFiles);
            this.pnlMakeComponent.Controls.Add(this.label10);
            this.pnlMakeComponent.Controls.Add(this.label9);
            this.pnlMakeComponent.Controls.Add(this.cboImageRotation);
            this.pnlMakeComponent.Controls.Add(this.cboComponentType);
            this.pnlMakeComponent.Controls.Add(this.txtComponentName);
            this.pnlMakeComponent.Controls.Add(this.btnOpenComponentImageFilesDirectory);
            this.pnlMakeComponent.Controls.Add(this.label22);
            this.pnlMakeComponent.Controls.Add(this.label8);
            this.pnlMakeComponent.Controls.Add(this.label6);
            this.pnlMakeComponent.Controls.Add(this.txtComponentImageFileName);
            this.pnlMakeComponent.Controls.Add(this.btnEditImage);
            this.pnlMakeComponent.Controls.Add(this.btnDeleteObjectData);
            this.pnlMakeComponent.Controls.Add(this.btnMakeComponentEditMode);
            this.pnlMakeComponent.Controls.Add(this.btnMakeComponentAddMode);
            this.pnlMakeComponent.Controls.Add(this.btnCopyFrom);
            this.pnlMakeComponent.Location = new System.Drawing.Point(992, 477);
            this.pnlMakeComponent.Name = "pnlMakeComponent";
            this.pnlMakeComponent.Size = new System.Drawing.Size(888, 853);
            this.pnlMakeComponent.TabIndex = 182;
            this.pnlMakeComponent.Visible = false;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold);
            this.label5.Location = new System.Drawing.Point(18, 15);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(144, 29);
            this.label5.TabIndex = 182;
            this.label5.Text = "Add Component";
            // 
            // btnRefreshComponentTypes
            // 
            this.btnRefreshComponentTypes.Image = ((System.Drawing.Image)(resources.GetObject("btnRefreshComponentTypes.Image")));
            this.btnRefreshComponentTypes.Location = new System.Drawing.Point(483, 111);
            this.btnRefreshComponentTypes.Name = "btnRefreshComponentTypes";
            this.btnRefreshComponentTypes.Size = new System.Drawing.Size(40, 32);
            this.btnRefreshComponentTypes.TabIndex = 191;
            this.btnRefreshComponentTypes.UseVisualStyleBackColor = true;
            this.btnRefreshComponentTypes.Click += new System.EventHandler(this.btnRefreshComponentTypes_Click);
            // 
            // btnRefreshComponentImagesFiles
            // 
            this.btnRefreshComponentImagesFiles.Image = ((System.Drawing.Image)(resources.GetObject("btnRefreshComponentImagesFiles.Image")));
            this.btnRefreshComponentImagesFiles.Location = new System.Drawing.Point(747, 10);
            this.btnRefreshComponentImagesFiles.Name = "btnRefreshComponentImagesFiles";
            this.btnRefreshComponentImagesFiles.Size = new System.Drawing.Size(40, 32);
            this.btnRefreshComponentImagesFiles.TabIndex = 191;
            this.btnRefreshComponentImagesFiles.UseVisualStyleBackColor = true;
            this.btnRefreshComponentImagesFiles.Click += new System.EventHandler(this.btnRefreshComponentImagesFiles_Click);
            // 
            // pnlComponentReSize
            // 
            this.pnlComponentReSize.Controls.Add(this.pnlMatrixHoleColor);
            this.pnlComponentReSize.Controls.Add(this.txtImageYPosition);
            this.pnlComponentReSize.Controls.Add(this.txtNewImageHeight);
            this.pnlComponentReSize.Controls.Add(this.txtImageXPosition);
            this.pnlComponentReSize.Controls.Add(this.txtNewImageWidth);
            this.pnlComponentReSize.Controls.Add(this.label14);
            this.pnlComponentReSize.Controls.Add(this.label7);
            this.pnlComponentReSize.Controls.Add(this.label15);
            this.pnlComponentReSize.Controls.Add(this.label17);
            this.pnlComponentReSize.Controls.Add(this.label18);
            this.pnlComponentReSize.Controls.Add(this.label23);
            this.pnlComponentReSize.Controls.Add(this.label16);
            this.pnlComponentReSize.Controls.Add(this.label13);
            this.pnlComponentReSize.Controls.Add(this.label12);
            this.pnlComponentReSize.Controls.Add(this.btnMoveMode);
            this.pnlComponentReSize.Controls.Add(this.btnMove);
            this.pnlComponentReSize.Controls.Add(this.btnMoveTo);
            this.pnlComponentReSize.Controls.Add(this.label24);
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
            this.pnlComponentReSize.Controls.Add(this.btnHidePinMap);
            this.pnlComponentReSize.Controls.Add(this.btnEnterPinMap);
            this.pnlComponentReSize.Controls.Add(this.btnSaveComponent);
            this.pnlComponentReSize.Controls.Add(this.btnCloseAddNewBoard);
            this.pnlComponentReSize.Location = new System.Drawing.Point(17, 272);
            this.pnlComponentReSize.Name = "pnlComponentReSize";
            this.pnlComponentReSize.Size = new System.Drawing.Size(499, 608);
            this.pnlComponentReSize.TabIndex = 190;
            // 
            // pnlMatrixHoleColor
            // 
            this.pnlMatrixHoleColor.Controls.Add(this.label19);
            this.pnlMatrixHoleColor.Controls.Add(this.optBlackPen);
            this.pnlMatrixHoleColor.Controls.Add(this.optWhitePen);
            this.pnlMatrixHoleColor.Controls.Add(this.optRedPen);
            this.pnlMatrixHoleColor.Location = new System.Drawing.Point(387, 38);
            this.pnlMatrixHoleColor.Name = "pnlMatrixHoleColor";
            this.pnlMatrixHoleColor.Size = new System.Drawing.Size(95, 108);
            this.pnlMatrixHoleColor.TabIndex = 192;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(4, 5);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(85, 28);
            this.label19.TabIndex = 192;
            this.label19.Text = "Dot Color ";
            // 
            // optBlackPen
            // 
            this.optBlackPen.AutoSize = true;
            this.optBlackPen.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold);
            this.optBlackPen.Location = new System.Drawing.Point(21, 82);
            this.optBlackPen.Name = "optBlackPen";
            this.optBlackPen.Size = new System.Drawing.Size(68, 21);
            this.optBlackPen.TabIndex = 190;
            this.optBlackPen.Text = "Black";
            this.optBlackPen.UseVisualStyleBackColor = true;
            this.optBlackPen.CheckedChanged += new System.EventHandler(this.optBlackPen_CheckedChanged);
            // 
            // optWhitePen
            // 
            this.optWhitePen.AutoSize = true;
            this.optWhitePen.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold);
            this.optWhitePen.Location = new System.Drawing.Point(20, 55);
            this.optWhitePen.Name = "optWhitePen";
            this.optWhitePen.Size = new System.Drawing.Size(70, 21);
            this.optWhitePen.TabIndex = 190;
            this.optWhitePen.Text = "White";
            this.optWhitePen.UseVisualStyleBackColor = true;
            this.optWhitePen.CheckedChanged += new System.EventHandler(this.optWhitePen_CheckedChanged);
            // 
            // optRedPen
            // 
            this.optRedPen.AutoSize = true;
            this.optRedPen.Checked = true;
            this.optRedPen.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold);
            this.optRedPen.Location = new System.Drawing.Point(20, 28);
            this.optRedPen.Name = "optRedPen";
            this.optRedPen.Size = new System.Drawing.Size(58, 21);
            this.optRedPen.TabIndex = 191;
            this.optRedPen.TabStop = true;
            this.optRedPen.Text = "Red";
            this.optRedPen.UseVisualStyleBackColor = true;
            this.optRedPen.CheckedChanged += new System.EventHandler(this.optRedPen_CheckedChanged);
            // 
            // txtImageYPosition
            // 
            this.txtImageYPosition.Enabled = false;
            this.txtImageYPosition.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.txtImageYPosition.Location = new System.Drawing.Point(208, 215);
            this.txtImageYPosition.Name = "txtImageYPosition";
            this.txtImageYPosition.Size = new System.Drawing.Size(108, 27);
            this.txtImageYPosition.TabIndex = 188;
            this.txtImageYPosition.Tag = "";
            this.txtImageYPosition.Text = "0";
            // 
            // txtNewImageHeight
            // 
            this.txtNewImageHeight.Enabled = false;
            this.txtNewImageHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.txtNewImageHeight.Location = new System.Drawing.Point(158, 375);
            this.txtNewImageHeight.Name = "txtNewImageHeight";
            this.txtNewImageHeight.Size = new System.Drawing.Size(142, 27);
            this.txtNewImageHeight.TabIndex = 188;
            this.txtNewImageHeight.Tag = "";
            // 
            // txtImageXPosition
            // 
            this.txtImageXPosition.Enabled = false;
            this.txtImageXPosition.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.txtImageXPosition.Location = new System.Drawing.Point(205, 181);
            this.txtImageXPosition.Name = "txtImageXPosition";
            this.txtImageXPosition.Size = new System.Drawing.Size(108, 27);
            this.txtImageXPosition.TabIndex = 188;
            this.txtImageXPosition.Tag = "";
            this.txtImageXPosition.Text = "0";
            // 
            // txtNewImageWidth
            // 
            this.txtNewImageWidth.Enabled = false;
            this.txtNewImageWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.txtNewImageWidth.Location = new System.Drawing.Point(161, 324);
            this.txtNewImageWidth.Name = "txtNewImageWidth";
            this.txtNewImageWidth.Size = new System.Drawing.Size(142, 27);
            this.txtNewImageWidth.TabIndex = 188;
            this.txtNewImageWidth.Tag = "";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(51, 215);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(152, 17);
            this.label14.TabIndex = 186;
            this.label14.Text = "Image Top (Y Position)";
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold);
            this.label7.Location = new System.Drawing.Point(5, 11);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(405, 24);
            this.label7.TabIndex = 183;
            this.label7.Text = "Resize Board/Component to Equal PCB Holes";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.label15.Location = new System.Drawing.Point(19, 57);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(115, 18);
            this.label15.TabIndex = 186;
            this.label15.Text = "Resize Image ";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.label17.Location = new System.Drawing.Point(16, 283);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(373, 18);
            this.label17.TabIndex = 186;
            this.label17.Text = "Adjust Image Size (Aspect Ratio Not Maintained)";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(23, 84);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(174, 17);
            this.label18.TabIndex = 186;
            this.label18.Text = "(Maintaining Aspect Ratio)";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.label23.Location = new System.Drawing.Point(10, 431);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(246, 18);
            this.label23.TabIndex = 186;
            this.label23.Text = "Enter Component Pin Map Data";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.label16.Location = new System.Drawing.Point(19, 154);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(171, 18);
            this.label16.TabIndex = 186;
            this.label16.Text = "Adjust Image Position";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(53, 185);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(151, 17);
            this.label13.TabIndex = 186;
            this.label13.Text = "Image Left (X Position)";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(56, 381);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(91, 17);
            this.label12.TabIndex = 186;
            this.label12.Text = "Image Height";
            // 
            // btnMoveMode
            // 
            this.btnMoveMode.AutoSize = true;
            this.btnMoveMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.btnMoveMode.Location = new System.Drawing.Point(346, 425);
            this.btnMoveMode.Name = "btnMoveMode";
            this.btnMoveMode.Size = new System.Drawing.Size(115, 30);
            this.btnMoveMode.TabIndex = 5;
            this.btnMoveMode.Tag = "";
            this.btnMoveMode.Text = "Move Mode";
            this.btnMoveMode.UseVisualStyleBackColor = true;
            this.btnMoveMode.Click += new System.EventHandler(this.btnMoveMode_Click);
            // 
            // btnMove
            // 
            this.btnMove.AutoSize = true;
            this.btnMove.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.btnMove.Location = new System.Drawing.Point(346, 497);
            this.btnMove.Name = "btnMove";
            this.btnMove.Size = new System.Drawing.Size(115, 30);
            this.btnMove.TabIndex = 5;
            this.btnMove.Tag = "";
            this.btnMove.Text = "Move";
            this.btnMove.UseVisualStyleBackColor = true;
            this.btnMove.Click += new System.EventHandler(this.btnMove_Click);
            // 
            // btnMoveTo
            // 
            this.btnMoveTo.AutoSize = true;
            this.btnMoveTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.btnMoveTo.Location = new System.Drawing.Point(346, 461);
            this.btnMoveTo.Name = "btnMoveTo";
            this.btnMoveTo.Size = new System.Drawing.Size(115, 30);
            this.btnMoveTo.TabIndex = 5;
            this.btnMoveTo.Tag = "";
            this.btnMoveTo.Text = "Move To";
            this.btnMoveTo.UseVisualStyleBackColor = true;
            this.btnMoveTo.Click += new System.EventHandler(this.btnMoveTo_Click);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(37, 459);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(242, 17);
            this.label24.TabIndex = 186;
            this.label24.Text = "(used for auto-wiring and wire colors)";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(59, 330);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(86, 17);
            this.label11.TabIndex = 186;
            this.label11.Text = "Image Width";
            // 
            // btnMovePicRight
            // 
            this.btnMovePicRight.AutoSize = true;
            this.btnMovePicRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.btnMovePicRight.Location = new System.Drawing.Point(391, 198);
            this.btnMovePicRight.Name = "btnMovePicRight";
            this.btnMovePicRight.Size = new System.Drawing.Size(57, 30);
            this.btnMovePicRight.TabIndex = 5;
            this.btnMovePicRight.Tag = "Move Pic to the Right";
            this.btnMovePicRight.Text = ">>";
            this.btnMovePicRight.UseVisualStyleBackColor = true;
            this.btnMovePicRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnMovePicRight_MouseDown);
            this.btnMovePicRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnMovePicRight_MouseUp);
            // 
            // btnMovePicUp
            // 
            this.btnMovePicUp.AutoSize = true;
            this.btnMovePicUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.btnMovePicUp.Location = new System.Drawing.Point(354, 162);
            this.btnMovePicUp.Name = "btnMovePicUp";
            this.btnMovePicUp.Size = new System.Drawing.Size(67, 30);
            this.btnMovePicUp.TabIndex = 5;
            this.btnMovePicUp.Tag = "Move Pic Up";
            this.btnMovePicUp.Text = "Up";
            this.btnMovePicUp.UseVisualStyleBackColor = true;
            this.btnMovePicUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnMovePicUp_MouseDown);
            this.btnMovePicUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnMovePicUp_MouseUp);
            // 
            // btnLargerY
            // 
            this.btnLargerY.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F);
            this.btnLargerY.Location = new System.Drawing.Point(395, 369);
            this.btnLargerY.Name = "btnLargerY";
            this.btnLargerY.Size = new System.Drawing.Size(67, 39);
            this.btnLargerY.TabIndex = 5;
            this.btnLargerY.Tag = "Make Pic Bigger";
            this.btnLargerY.Text = "+";
            this.btnLargerY.UseVisualStyleBackColor = true;
            this.btnLargerY.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnLargerY_MouseDown);
            this.btnLargerY.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnLargerY_MouseUp);
            // 
            // btnLargerX
            // 
            this.btnLargerX.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F);
            this.btnLargerX.Location = new System.Drawing.Point(394, 315);
            this.btnLargerX.Name = "btnLargerX";
            this.btnLargerX.Size = new System.Drawing.Size(67, 39);
            this.btnLargerX.TabIndex = 5;
            this.btnLargerX.Tag = "Make Pic Bigger";
            this.btnLargerX.Text = "+";
            this.btnLargerX.UseVisualStyleBackColor = true;
            this.btnLargerX.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnLargerX_MouseDown);
            this.btnLargerX.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnLargerX_MouseUp);
            // 
            // btnMovePicLeft
            // 
            this.btnMovePicLeft.AutoSize = true;
            this.btnMovePicLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.btnMovePicLeft.Location = new System.Drawing.Point(328, 198);
            this.btnMovePicLeft.Name = "btnMovePicLeft";
            this.btnMovePicLeft.Size = new System.Drawing.Size(57, 30);
            this.btnMovePicLeft.TabIndex = 5;
            this.btnMovePicLeft.Tag = "Move Pic Left";
            this.btnMovePicLeft.Text = "<<";
            this.btnMovePicLeft.UseVisualStyleBackColor = true;
            this.btnMovePicLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnMovePicLeft_MouseDown);
            this.btnMovePicLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnMovePicLeft_MouseUp);
            // 
            // btnMakePicBigger
            // 
            this.btnMakePicBigger.Font = new System.Drawing.Font("Microsoft Sans Serif", 25.8F);
            this.btnMakePicBigger.Location = new System.Drawing.Point(278, 49);
            this.btnMakePicBigger.Name = "btnMakePicBigger";
            this.btnMakePicBigger.Size = new System.Drawing.Size(78, 70);
            this.btnMakePicBigger.TabIndex = 5;
            this.btnMakePicBigger.Tag = "Make Pic Bigger";
            this.btnMakePicBigger.Text = "+";
            this.btnMakePicBigger.UseVisualStyleBackColor = true;
            this.btnMakePicBigger.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnMakePicBigger_MouseDown);
            this.btnMakePicBigger.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnMakePicBigger_MouseUp);
            // 
            // btnMovePicDown
            // 
            this.btnMovePicDown.AutoSize = true;
            this.btnMovePicDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.btnMovePicDown.Location = new System.Drawing.Point(354, 234);
            this.btnMovePicDown.Name = "btnMovePicDown";
            this.btnMovePicDown.Size = new System.Drawing.Size(69, 30);
            this.btnMovePicDown.TabIndex = 5;
            this.btnMovePicDown.Tag = "Move Pic Down";
            this.btnMovePicDown.Text = "Down";
            this.btnMovePicDown.UseVisualStyleBackColor = true;
            this.btnMovePicDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnMovePicDown_MouseDown);
            this.btnMovePicDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnMovePicDown_MouseUp);
            // 
            // btnSmallerY
            // 
            this.btnSmallerY.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F);
            this.btnSmallerY.Location = new System.Drawing.Point(320, 369);
            this.btnSmallerY.Name = "btnSmallerY";
            this.btnSmallerY.Size = new System.Drawing.Size(69, 39);
            this.btnSmallerY.TabIndex = 5;
            this.btnSmallerY.Tag = "Make Pic Smaller";
            this.btnSmallerY.Text = "-";
            this.btnSmallerY.UseVisualStyleBackColor = true;
            this.btnSmallerY.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnSmallerY_MouseDown);
            this.btnSmallerY.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnSmallerY_MouseUp);
            // 
            // btnSmallerX
            // 
            this.btnSmallerX.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F);
            this.btnSmallerX.Location = new System.Drawing.Point(319, 315);
            this.btnSmallerX.Name = "btnSmallerX";
            this.btnSmallerX.Size = new System.Drawing.Size(69, 39);
            this.btnSmallerX.TabIndex = 5;
            this.btnSmallerX.Tag = "Make Pic Smaller";
            this.btnSmallerX.Text = "-";
            this.btnSmallerX.UseVisualStyleBackColor = true;
            this.btnSmallerX.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnSmallerX_MouseDown);
            this.btnSmallerX.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnSmallerX_MouseUp);
            // 
            // btnMakePicSmaller
            // 
            this.btnMakePicSmaller.Font = new System.Drawing.Font("Microsoft Sans Serif", 25.8F);
            this.btnMakePicSmaller.Location = new System.Drawing.Point(203, 49);
            this.btnMakePicSmaller.Name = "btnMakePicSmaller";
            this.btnMakePicSmaller.Size = new System.Drawing.Size(78, 70);
            this.btnMakePicSmaller.TabIndex = 5;
            this.btnMakePicSmaller.Tag = "Make Pic Smaller";
            this.btnMakePicSmaller.Text = "-";
            this.btnMakePicSmaller.UseVisualStyleBackColor = true;
            this.btnMakePicSmaller.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnMakePicSmaller_MouseDown);
            this.btnMakePicSmaller.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnMakePicSmaller_MouseUp);
            // 
            // btnHidePinMap
            // 
            this.btnHidePinMap.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.btnHidePinMap.Location = new System.Drawing.Point(165, 495);
            this.btnHidePinMap.Name = "btnHidePinMap";
            this.btnHidePinMap.Size = new System.Drawing.Size(108, 32);
            this.btnHidePinMap.TabIndex = 4;
            this.btnHidePinMap.Tag = "Ok to Add new Board";
            this.btnHidePinMap.Text = "Hide Pin Map";
            this.btnHidePinMap.UseVisualStyleBackColor = true;
            this.btnHidePinMap.Click += new System.EventHandler(this.btnHidePinMap_Click);
            // 
            // btnEnterPinMap
            // 
            this.btnEnterPinMap.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.btnEnterPinMap.Location = new System.Drawing.Point(51, 495);
            this.btnEnterPinMap.Name = "btnEnterPinMap";
            this.btnEnterPinMap.Size = new System.Drawing.Size(108, 32);
            this.btnEnterPinMap.TabIndex = 4;
            this.btnEnterPinMap.Tag = "Ok to Add new Board";
            this.btnEnterPinMap.Text = "Enter Pin Map";
            this.btnEnterPinMap.UseVisualStyleBackColor = true;
            this.btnEnterPinMap.Click += new System.EventHandler(this.btnEnterPinMap_Click);
            // 
            // btnSaveComponent
            // 
            this.btnSaveComponent.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.btnSaveComponent.Location = new System.Drawing.Point(135, 549);
            this.btnSaveComponent.Name = "btnSaveComponent";
            this.btnSaveComponent.Size = new System.Drawing.Size(108, 47);
            this.btnSaveComponent.TabIndex = 4;
            this.btnSaveComponent.Tag = "Ok to Add new Board";
            this.btnSaveComponent.Text = "Save";
            this.btnSaveComponent.UseVisualStyleBackColor = true;
            this.btnSaveComponent.Click += new System.EventHandler(this.btnSaveComponent_Click);
            // 
            // btnCloseAddNewBoard
            // 
            this.btnCloseAddNewBoard.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.btnCloseAddNewBoard.Location = new System.Drawing.Point(256, 546);
            this.btnCloseAddNewBoard.Name = "btnCloseAddNewBoard";
            this.btnCloseAddNewBoard.Size = new System.Drawing.Size(108, 47);
            this.btnCloseAddNewBoard.TabIndex = 4;
            this.btnCloseAddNewBoard.Tag = "Close";
            this.btnCloseAddNewBoard.Text = "Close";
            this.btnCloseAddNewBoard.UseVisualStyleBackColor = true;
            this.btnCloseAddNewBoard.Click += new System.EventHandler(this.btnCloseAddNewBoard_Click);
            // 
            // lstComponentImageFiles
            // 
            this.lstComponentImageFiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.lstComponentImageFiles.FormattingEnabled = true;
            this.lstComponentImageFiles.ItemHeight = 20;
            this.lstComponentImageFiles.Location = new System.Drawing.Point(535, 48);
            this.lstComponentImageFiles.Name = "lstComponentImageFiles";
            this.lstComponentImageFiles.Size = new System.Drawing.Size(340, 844);
            this.lstComponentImageFiles.TabIndex = 187;
            this.lstComponentImageFiles.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstComponentImageFiles_MouseDoubleClick);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label10.Location = new System.Drawing.Point(37, 230);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(108, 18);
            this.label10.TabIndex = 186;
            this.label10.Text = "Image Rotation";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.label9.Location = new System.Drawing.Point(14, 117);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(136, 18);
            this.label9.TabIndex = 186;
            this.label9.Text = "Component Type";
            // 
            // cboImageRotation
            // 
            this.cboImageRotation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboImageRotation.FormattingEnabled = true;
            this.cboImageRotation.Location = new System.Drawing.Point(156, 230);
            this.cboImageRotation.Name = "cboImageRotation";
            this.cboImageRotation.Size = new System.Drawing.Size(174, 24);
            this.cboImageRotation.TabIndex = 185;
            this.cboImageRotation.Tag = "Perimeter Cut Shape";
            this.cboImageRotation.SelectedIndexChanged += new System.EventHandler(this.cboImageRotation_SelectedIndexChanged);
            // 
            // cboComponentType
            // 
            this.cboComponentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboComponentType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.cboComponentType.FormattingEnabled = true;
            this.cboComponentType.Location = new System.Drawing.Point(156, 114);
            this.cboComponentType.Name = "cboComponentType";
            this.cboComponentType.Size = new System.Drawing.Size(321, 26);
            this.cboComponentType.TabIndex = 185;
            this.cboComponentType.Tag = "Perimeter Cut Shape";
            this.cboComponentType.SelectedIndexChanged += new System.EventHandler(this.cboComponentType_SelectedIndexChanged);
            // 
            // txtComponentName
            // 
            this.txtComponentName.Enabled = false;
            this.txtComponentName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.txtComponentName.Location = new System.Drawing.Point(154, 154);
            this.txtComponentName.Name = "txtComponentName";
            this.txtComponentName.Size = new System.Drawing.Size(362, 27);
            this.txtComponentName.TabIndex = 184;
            this.txtComponentName.Tag = "Component FileSpec";
            this.txtComponentName.TextChanged += new System.EventHandler(this.txtComponentName_TextChanged);
            // 
            // btnOpenComponentImageFilesDirectory
            // 
            this.btnOpenComponentImageFilesDirectory.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenComponentImageFilesDirectory.Image")));
            this.btnOpenComponentImageFilesDirectory.Location = new System.Drawing.Point(793, 8);
            this.btnOpenComponentImageFilesDirectory.Name = "btnOpenComponentImageFilesDirectory";
            this.btnOpenComponentImageFilesDirectory.Size = new System.Drawing.Size(47, 32);
            this.btnOpenComponentImageFilesDirectory.TabIndex = 3;
            this.btnOpenComponentImageFilesDirectory.UseVisualStyleBackColor = true;
            this.btnOpenComponentImageFilesDirectory.Click += new System.EventHandler(this.btnOpenComponentImageFilesDirectory_Click);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(563, 23);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(155, 17);
            this.label22.TabIndex = 182;
            this.label22.Text = "Component Image Files";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.label8.Location = new System.Drawing.Point(7, 158);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(144, 18);
            this.label8.TabIndex = 182;
            this.label8.Text = "Component Name";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label6.Location = new System.Drawing.Point(33, 193);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(115, 18);
            this.label6.TabIndex = 182;
            this.label6.Text = "Image FileName";
            // 
            // txtComponentImageFileName
            // 
            this.txtComponentImageFileName.Enabled = false;
            this.txtComponentImageFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.txtComponentImageFileName.Location = new System.Drawing.Point(157, 189);
            this.txtComponentImageFileName.Name = "txtComponentImageFileName";
            this.txtComponentImageFileName.Size = new System.Drawing.Size(365, 27);
            this.txtComponentImageFileName.TabIndex = 181;
            this.txtComponentImageFileName.Tag = "Component Image FileSpec";
            // 
            // btnEditImage
            // 
            this.btnEditImage.AutoSize = true;
            this.btnEditImage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btnEditImage.Location = new System.Drawing.Point(439, 55);
            this.btnEditImage.Name = "btnEditImage";
            this.btnEditImage.Size = new System.Drawing.Size(87, 34);
            this.btnEditImage.TabIndex = 5;
            this.btnEditImage.Tag = "";
            this.btnEditImage.Text = "Edit Image";
            this.btnEditImage.UseVisualStyleBackColor = true;
            this.btnEditImage.Click += new System.EventHandler(this.btnEditImage_Click);
            // 
            // btnDeleteObjectData
            // 
            this.btnDeleteObjectData.AutoSize = true;
            this.btnDeleteObjectData.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btnDeleteObjectData.Location = new System.Drawing.Point(290, 56);
            this.btnDeleteObjectData.Name = "btnDeleteObjectData";
            this.btnDeleteObjectData.Size = new System.Drawing.Size(142, 34);
            this.btnDeleteObjectData.TabIndex = 5;
            this.btnDeleteObjectData.Tag = "";
            this.btnDeleteObjectData.Text = "Delete Object Data";
            this.btnDeleteObjectData.UseVisualStyleBackColor = true;
            this.btnDeleteObjectData.Click += new System.EventHandler(this.btnDeleteObjectData_Click);
            // 
            // btnMakeComponentEditMode
            // 
            this.btnMakeComponentEditMode.AutoSize = true;
            this.btnMakeComponentEditMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btnMakeComponentEditMode.Location = new System.Drawing.Point(91, 54);
            this.btnMakeComponentEditMode.Name = "btnMakeComponentEditMode";
            this.btnMakeComponentEditMode.Size = new System.Drawing.Size(68, 32);
            this.btnMakeComponentEditMode.TabIndex = 5;
            this.btnMakeComponentEditMode.Tag = "Move Pic Up";
            this.btnMakeComponentEditMode.Text = "Edit";
            this.btnMakeComponentEditMode.UseVisualStyleBackColor = true;
            this.btnMakeComponentEditMode.Click += new System.EventHandler(this.btnMakeComponentEditMode_Click);
            // 
            // btnMakeComponentAddMode
            // 
            this.btnMakeComponentAddMode.AutoSize = true;
            this.btnMakeComponentAddMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btnMakeComponentAddMode.Location = new System.Drawing.Point(13, 56);
            this.btnMakeComponentAddMode.Name = "btnMakeComponentAddMode";
            this.btnMakeComponentAddMode.Size = new System.Drawing.Size(72, 32);
            this.btnMakeComponentAddMode.TabIndex = 5;
            this.btnMakeComponentAddMode.Tag = "Move Pic Up";
            this.btnMakeComponentAddMode.Text = "Add";
            this.btnMakeComponentAddMode.UseVisualStyleBackColor = true;
            this.btnMakeComponentAddMode.Click += new System.EventHandler(this.btnMakeComponentAddMode_Click);
            // 
            // btnCopyFrom
            // 
            this.btnCopyFrom.AutoSize = true;
            this.btnCopyFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btnCopyFrom.Location = new System.Drawing.Point(182, 56);
            this.btnCopyFrom.Name = "btnCopyFrom";
            this.btnCopyFrom.Size = new System.Drawing.Size(105, 32);
            this.btnCopyFrom.TabIndex = 5;
            this.btnCopyFrom.Tag = "Move Pic Up";
            this.btnCopyFrom.Text = "Copy From...";
            this.btnCopyFrom.UseVisualStyleBackColor = true;
            this.btnCopyFrom.Click += new System.EventHandler(this.btnCopyFrom_Click);
            // 
            // tmrUpdateScreen
            // 
            this.tmrUpdateScreen.Interval = 80;
            this.tmrUpdateScreen.Tick += new System.EventHandler(this.tmrUpdateScreen_Tick);
            // 
            // btnRotateComponentObject
            // 
            this.btnRotateComponentObject.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnRotateComponentObject.Location = new System.Drawing.Point(901, 42);
            this.btnRotateComponentObject.Name = "btnRotateComponentObject";
            this.btnRotateComponentObject.Size = new System.Drawing.Size(27, 31);
            this.btnRotateComponentObject.TabIndex = 3;
            this.btnRotateComponentObject.Tag = "Rotate Component Object";
            this.btnRotateComponentObject.Text = "C";
            this.btnRotateComponentObject.UseVisualStyleBackColor = true;
            this.btnRotateComponentObject.Click += new System.EventHandler(this.btnRotateComponentObject_Click);
            // 
            // picToolbar
            // 
            this.picToolbar.Location = new System.Drawing.Point(0, 35);
            this.picToolbar.Name = "picToolbar";
            this.picToolbar.Size = new System.Drawing.Size(1902, 40);
            this.picToolbar.TabIndex = 1;
            this.picToolbar.TabStop = false;
            // 
            // pnlComponentPinDesc
            // 
            this.pnlComponentPinDesc.Controls.Add(this.label78);
            this.pnlComponentPinDesc.Controls.Add(this.btnClearPinDescItem);
            this.pnlComponentPinDesc.Controls.Add(this.btnPageDown);
            this.pnlComponentPinDesc.Controls.Add(this.btnPageUp);
            this.pnlComponentPinDesc.Controls.Add(this.btnClosePinDescPanel);
            this.pnlComponentPinDesc.Controls.Add(this.btnToPin);
            this.pnlComponentPinDesc.Controls.Add(this.picPinDescriptors);
            this.pnlComponentPinDesc.Controls.Add(this.picPinDesc);
            this.pnlComponentPinDesc.Controls.Add(this.label26);
            this.pnlComponentPinDesc.Controls.Add(this.label27);
            this.pnlComponentPinDesc.Controls.Add(this.label28);
            this.pnlComponentPinDesc.Location = new System.Drawing.Point(1034, 372);
            this.pnlComponentPinDesc.Name = "pnlComponentPinDesc";
            this.pnlComponentPinDesc.Size = new System.Drawing.Size(849, 644);
            this.pnlComponentPinDesc.TabIndex = 193;
            this.pnlComponentPinDesc.Visible = false;
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label78.Location = new System.Drawing.Point(7, 9);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(259, 25);
            this.label78.TabIndex = 195;
            this.label78.Text = "Component Pin Descriptions";
            // 
            // btnClearPinDescItem
            // 
            this.btnClearPinDescItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.btnClearPinDescItem.Location = new System.Drawing.Point(132, 47);
            this.btnClearPinDescItem.Name = "btnClearPinDescItem";
            this.btnClearPinDescItem.Size = new System.Drawing.Size(148, 28);
            this.btnClearPinDescItem.TabIndex = 194;
            this.btnClearPinDescItem.Tag = "Close";
            this.btnClearPinDescItem.Text = "Clear Selected Item";
            this.btnClearPinDescItem.UseVisualStyleBackColor = true;
            this.btnClearPinDescItem.Click += new System.EventHandler(this.btnClearPinDescItem_Click);
            // 
            // btnPageDown
            // 
            this.btnPageDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.btnPageDown.Location = new System.Drawing.Point(347, 48);
            this.btnPageDown.Name = "btnPageDown";
            this.btnPageDown.Size = new System.Drawing.Size(92, 27);
            this.btnPageDown.TabIndex = 194;
            this.btnPageDown.Tag = "Page Down";
            this.btnPageDown.Text = "Page Down";
            this.btnPageDown.UseVisualStyleBackColor = true;
            this.btnPageDown.Click += new System.EventHandler(this.btnPageDown_Click);
            // 
            // btnPageUp
            // 
            this.btnPageUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.btnPageUp.Location = new System.Drawing.Point(347, 16);
            this.btnPageUp.Name = "btnPageUp";
            this.btnPageUp.Size = new System.Drawing.Size(92, 27);
            this.btnPageUp.TabIndex = 194;
            this.btnPageUp.Tag = "Page Up";
            this.btnPageUp.Text = "Page Up";
            this.btnPageUp.UseVisualStyleBackColor = true;
            this.btnPageUp.Click += new System.EventHandler(this.btnPageUp_Click);
            // 
            // btnClosePinDescPanel
            // 
            this.btnClosePinDescPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.btnClosePinDescPanel.Location = new System.Drawing.Point(761, 11);
            this.btnClosePinDescPanel.Name = "btnClosePinDescPanel";
            this.btnClosePinDescPanel.Size = new System.Drawing.Size(83, 27);
            this.btnClosePinDescPanel.TabIndex = 194;
            this.btnClosePinDescPanel.Tag = "Close";
            this.btnClosePinDescPanel.Text = "Close";
            this.btnClosePinDescPanel.UseVisualStyleBackColor = true;
            this.btnClosePinDescPanel.Click += new System.EventHandler(this.btnClosePinDescPanel_Click);
            // 
            // btnToPin
            // 
            this.btnToPin.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
            this.btnToPin.Location = new System.Drawing.Point(725, 48);
            this.btnToPin.Name = "btnToPin";
            this.btnToPin.Size = new System.Drawing.Size(121, 27);
            this.btnToPin.TabIndex = 194;
            this.btnToPin.Tag = "To Pin";
            this.btnToPin.Text = "To Pin";
            this.btnToPin.UseVisualStyleBackColor = true;
            this.btnToPin.Click += new System.EventHandler(this.btnToPin_Click);
            // 
            // picPinDescriptors
            // 
            this.picPinDescriptors.Location = new System.Drawing.Point(445, 81);
            this.picPinDescriptors.Name = "picPinDescriptors";
            this.picPinDescriptors.Size = new System.Drawing.Size(401, 560);
            this.picPinDescriptors.TabIndex = 193;
            this.picPinDescriptors.TabStop = false;
            this.picPinDescriptors.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picPinDescriptors_MouseDown);
            // 
            // picPinDesc
            // 
            this.picPinDesc.BackColor = System.Drawing.SystemColors.Window;
            this.picPinDesc.Location = new System.Drawing.Point(3, 81);
            this.picPinDesc.Name = "picPinDesc";
            this.picPinDesc.Size = new System.Drawing.Size(436, 563);
            this.picPinDesc.TabIndex = 193;
            this.picPinDesc.TabStop = false;
            this.picPinDesc.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picPinDesc_MouseDown);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(445, 61);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(64, 17);
            this.label26.TabIndex = 192;
            this.label26.Text = "Pin Type";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(6, 61);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(28, 17);
            this.label27.TabIndex = 192;
            this.label27.Text = "Pin";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(37, 61);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(79, 17);
            this.label28.TabIndex = 192;
            this.label28.Text = "Description";
            // 
            // btnReference
            // 
            this.btnReference.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnReference.Image = ((System.Drawing.Image)(resources.GetObject("btnReference.Image")));
            this.btnReference.Location = new System.Drawing.Point(361, 2);
            this.btnReference.Name = "btnReference";
            this.btnReference.Size = new System.Drawing.Size(27, 31);
            this.btnReference.TabIndex = 3;
            this.btnReference.Tag = "Rotate Component Object";
            this.btnReference.UseVisualStyleBackColor = true;
            this.btnReference.Click += new System.EventHandler(this.btnReference_Click);
            // 
            // picComponentReference
            // 
            this.picComponentReference.BackColor = System.Drawing.Color.DarkRed;
            this.picComponentReference.Location = new System.Drawing.Point(37, 305);
            this.picComponentReference.Name = "picComponentReference";
            this.picComponentReference.Size = new System.Drawing.Size(27, 22);
            this.picComponentReference.TabIndex = 197;
            this.picComponentReference.TabStop = false;
            this.picComponentReference.Visible = false;
            this.picComponentReference.Click += new System.EventHandler(this.picComponentReference_Click);
            // 
            // btnComponents
            // 
            this.btnComponents.Location = new System.Drawing.Point(1594, 41);
            this.btnComponents.Name = "btnComponents";
            this.btnComponents.Size = new System.Drawing.Size(103, 32);
            this.btnComponents.TabIndex = 3;
            this.btnComponents.Text = "Components";
            this.btnComponents.UseVisualStyleBackColor = true;
            this.btnComponents.Click += new System.EventHandler(this.btnComponents_Click);
            // 
            // btnOpenComponentImageFilesDirectory2
            // 
            this.btnOpenComponentImageFilesDirectory2.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenComponentImageFilesDirectory2.Image")));
            this.btnOpenComponentImageFilesDirectory2.Location = new System.Drawing.Point(313, 7);
            this.btnOpenComponentImageFilesDirectory2.Name = "btnOpenComponentImageFilesDirectory2";
            this.btnOpenComponentImageFilesDirectory2.Size = new System.Drawing.Size(47, 32);
            this.btnOpenComponentImageFilesDirectory2.TabIndex = 185;
            this.btnOpenComponentImageFilesDirectory2.UseVisualStyleBackColor = true;
            this.btnOpenComponentImageFilesDirectory2.Click += new System.EventHandler(this.btnOpenComponentImageFilesDirectory2_Click);
            // 
            // pnlComponents
            // 
            this.pnlComponents.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.pnlComponents.Controls.Add(this.btnOpenComponentImageFilesDirectory2);
            this.pnlComponents.Controls.Add(this.cboRotation);
            this.pnlComponents.Controls.Add(this.chkRepeatAddMode);
            this.pnlComponents.Controls.Add(this.btnGoBack);
            this.pnlComponents.Controls.Add(this.btnGoForward);
            this.pnlComponents.Controls.Add(this.button1);
            this.pnlComponents.Controls.Add(this.label21);
            this.pnlComponents.Controls.Add(this.txtSearchComponents);
            this.pnlComponents.Controls.Add(this.label59);
            this.pnlComponents.Location = new System.Drawing.Point(1401, 132);
            this.pnlComponents.Name = "pnlComponents";
            this.pnlComponents.Size = new System.Drawing.Size(369, 660);
            this.pnlComponents.TabIndex = 179;
            // 
            // cboRotation
            // 
            this.cboRotation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.cboRotation.FormattingEnabled = true;
            this.cboRotation.Location = new System.Drawing.Point(286, 49);
            this.cboRotation.Name = "cboRotation";
            this.cboRotation.Size = new System.Drawing.Size(64, 26);
            this.cboRotation.TabIndex = 179;
            this.cboRotation.Tag = "Perimeter Cut Shape";
            // 
            // chkRepeatAddMode
            // 
            this.chkRepeatAddMode.AutoSize = true;
            this.chkRepeatAddMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.chkRepeatAddMode.Location = new System.Drawing.Point(18, 53);
            this.chkRepeatAddMode.Name = "chkRepeatAddMode";
            this.chkRepeatAddMode.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkRepeatAddMode.Size = new System.Drawing.Size(148, 22);
            this.chkRepeatAddMode.TabIndex = 189;
            this.chkRepeatAddMode.Text = "Repeat Add Mode";
            this.chkRepeatAddMode.UseVisualStyleBackColor = true;
            this.chkRepeatAddMode.CheckedChanged += new System.EventHandler(this.chkRepeatAddMode_CheckedChanged);
            // 
            // btnGoBack
            // 
            this.btnGoBack.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.btnGoBack.Image = ((System.Drawing.Image)(resources.GetObject("btnGoBack.Image")));
            this.btnGoBack.Location = new System.Drawing.Point(190, 4);
            this.btnGoBack.Name = "btnGoBack";
            this.btnGoBack.Size = new System.Drawing.Size(48, 40);
            this.btnGoBack.TabIndex = 184;
            this.btnGoBack.UseVisualStyleBackColor = true;
            this.btnGoBack.Click += new System.EventHandler(this.btnGoBack_Click);
            // 
            // btnGoForward
            // 
            this.btnGoForward.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.btnGoForward.Image = ((System.Drawing.Image)(resources.GetObject("btnGoForward.Image")));
            this.btnGoForward.Location = new System.Drawing.Point(243, 3);
            this.btnGoForward.Name = "btnGoForward";
            this.btnGoForward.Size = new System.Drawing.Size(43, 41);
            this.btnGoForward.TabIndex = 184;
            this.btnGoForward.UseVisualStyleBackColor = true;
            this.btnGoForward.Click += new System.EventHandler(this.btnGoForward_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(274, 83);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(72, 31);
            this.button1.TabIndex = 184;
            this.button1.Text = "Search";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.label21.Location = new System.Drawing.Point(12, 15);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(134, 25);
            this.label21.TabIndex = 183;
            this.label21.Text = "Components";
            // 
            // txtSearchComponents
            // 
            this.txtSearchComponents.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.txtSearchComponents.Location = new System.Drawing.Point(5, 84);
            this.txtSearchComponents.Name = "txtSearchComponents";
            this.txtSearchComponents.Size = new System.Drawing.Size(262, 27);
            this.txtSearchComponents.TabIndex = 10;
            // 
            // pnlGCodeSettings
            // 
            this.pnlGCodeSettings.BackColor = System.Drawing.Color.Cornsilk;
            this.pnlGCodeSettings.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlGCodeSettings.Controls.Add(this.pnlGCodeRepeater);
            this.pnlGCodeSettings.Controls.Add(this.chkAddZUpDownToMakeAccelerationWork);
            this.pnlGCodeSettings.Controls.Add(this.chkDoTracesOfOutlinesOfScrewHolesAndPerimiterOnly);
            this.pnlGCodeSettings.Controls.Add(this.chkGenGCodeForDrillHolesOnly);
            this.pnlGCodeSettings.Controls.Add(this.chkSkipPreDrillsWithVBit);
            this.pnlGCodeSettings.Controls.Add(this.chkSortGCode);
            this.pnlGCodeSettings.Controls.Add(this.chkSwapXYAxes);
            this.pnlGCodeSettings.Controls.Add(this.chkAddX0Y0PositionMarker);
            this.pnlGCodeSettings.Controls.Add(this.chkDoNotStopForBitChangesUnder1mm);
            this.pnlGCodeSettings.Controls.Add(this.chkRemoveDuplicateLines);
            this.pnlGCodeSettings.Controls.Add(this.chkOffSetOnEveryOtherPass);
            this.pnlGCodeSettings.Controls.Add(this.radioVBitMilling);
            this.pnlGCodeSettings.Controls.Add(this.radioScribeTraceScratchMilling);
            this.pnlGCodeSettings.Controls.Add(this.btnDefaultVBitMillingSettings);
            this.pnlGCodeSettings.Controls.Add(this.btnDefaultScribeScratchMillingSettings);
            this.pnlGCodeSettings.Controls.Add(this.btnApplyGCodeSettings);
            this.pnlGCodeSettings.Controls.Add(this.btnSaveGCodeSettings);
            this.pnlGCodeSettings.Controls.Add(this.btnCancelGCodeSettingsChange);
            this.pnlGCodeSettings.Controls.Add(this.label44);
            this.pnlGCodeSettings.Controls.Add(this.label43);
            this.pnlGCodeSettings.Controls.Add(this.label32);
            this.pnlGCodeSettings.Controls.Add(this.label56);
            this.pnlGCodeSettings.Controls.Add(this.label57);
            this.pnlGCodeSettings.Controls.Add(this.label42);
            this.pnlGCodeSettings.Controls.Add(this.label35);
            this.pnlGCodeSettings.Controls.Add(this.label41);
            this.pnlGCodeSettings.Controls.Add(this.label31);
            this.pnlGCodeSettings.Controls.Add(this.label74);
            this.pnlGCodeSettings.Controls.Add(this.label58);
            this.pnlGCodeSettings.Controls.Add(this.label52);
            this.pnlGCodeSettings.Controls.Add(this.label50);
            this.pnlGCodeSettings.Controls.Add(this.label40);
            this.pnlGCodeSettings.Controls.Add(this.label2);
            this.pnlGCodeSettings.Controls.Add(this.label34);
            this.pnlGCodeSettings.Controls.Add(this.label39);
            this.pnlGCodeSettings.Controls.Add(this.label30);
            this.pnlGCodeSettings.Controls.Add(this.txtYScale);
            this.pnlGCodeSettings.Controls.Add(this.txtZInitialDownHeightForPerimeterCuts);
            this.pnlGCodeSettings.Controls.Add(this.txtZDownHeightForVBitPreDrills);
            this.pnlGCodeSettings.Controls.Add(this.label49);
            this.pnlGCodeSettings.Controls.Add(this.label55);
            this.pnlGCodeSettings.Controls.Add(this.label38);
            this.pnlGCodeSettings.Controls.Add(this.txtXandYOffSetOnEveryOtherPass);
            this.pnlGCodeSettings.Controls.Add(this.label33);
            this.pnlGCodeSettings.Controls.Add(this.txtZDepthPerExtraPassesTraceMilling);
            this.pnlGCodeSettings.Controls.Add(this.txtZDepthPerPassPerimeterMilling);
            this.pnlGCodeSettings.Controls.Add(this.txtZDownFeedRateTo1mm);
            this.pnlGCodeSettings.Controls.Add(this.label65);
            this.pnlGCodeSettings.Controls.Add(this.label37);
            this.pnlGCodeSettings.Controls.Add(this.txtXScale);
            this.pnlGCodeSettings.Controls.Add(this.label45);
            this.pnlGCodeSettings.Controls.Add(this.label47);
            this.pnlGCodeSettings.Controls.Add(this.label48);
            this.pnlGCodeSettings.Controls.Add(this.label46);
            this.pnlGCodeSettings.Controls.Add(this.label51);
            this.pnlGCodeSettings.Controls.Add(this.label36);
            this.pnlGCodeSettings.Controls.Add(this.label54);
            this.pnlGCodeSettings.Controls.Add(this.label29);
            this.pnlGCodeSettings.Controls.Add(this.txtMillingBitFeedRate);
            this.pnlGCodeSettings.Controls.Add(this.txtZDrilDownPenetrateFeedRate);
            this.pnlGCodeSettings.Controls.Add(this.txtG00FeedRate);
            this.pnlGCodeSettings.Controls.Add(this.txtZUpFeedRate);
            this.pnlGCodeSettings.Controls.Add(this.txtNumberOfExtraPassesTraceMilling);
            this.pnlGCodeSettings.Controls.Add(this.txtNumberOfPassesPerimeterMilling);
            this.pnlGCodeSettings.Controls.Add(this.txtZDownHeightForTraces);
            this.pnlGCodeSettings.Controls.Add(this.txtDrillHoleIsolationTracesFeedRate);
            this.pnlGCodeSettings.Controls.Add(this.txtZDownHeightForDrills);
            this.pnlGCodeSettings.Controls.Add(this.txtVBitFeedRate);
            this.pnlGCodeSettings.Controls.Add(this.label25);
            this.pnlGCodeSettings.Controls.Add(this.txtZHeightForBitChanges);
            this.pnlGCodeSettings.Controls.Add(this.txtZSafeHeight);
            this.pnlGCodeSettings.Location = new System.Drawing.Point(1162, 317);
            this.pnlGCodeSettings.Name = "pnlGCodeSettings";
            this.pnlGCodeSettings.Size = new System.Drawing.Size(1420, 915);
            this.pnlGCodeSettings.TabIndex = 198;
            this.pnlGCodeSettings.Visible = false;
            // 
            // pnlGCodeRepeater
            // 
            this.pnlGCodeRepeater.Controls.Add(this.label72);
            this.pnlGCodeRepeater.Controls.Add(this.label71);
            this.pnlGCodeRepeater.Controls.Add(this.label70);
            this.pnlGCodeRepeater.Controls.Add(this.label69);
            this.pnlGCodeRepeater.Controls.Add(this.label73);
            this.pnlGCodeRepeater.Controls.Add(this.label68);
            this.pnlGCodeRepeater.Controls.Add(this.label67);
            this.pnlGCodeRepeater.Controls.Add(this.txtRepeaterSpaceBetweenRows);
            this.pnlGCodeRepeater.Controls.Add(this.txtRepeaterNumerOfRows);
            this.pnlGCodeRepeater.Controls.Add(this.txtRepeaterSpaceBetweenCols);
            this.pnlGCodeRepeater.Controls.Add(this.txtRepeaterNumerOfCols);
            this.pnlGCodeRepeater.Controls.Add(this.label66);
            this.pnlGCodeRepeater.Location = new System.Drawing.Point(23, 750);
            this.pnlGCodeRepeater.Name = "pnlGCodeRepeater";
            this.pnlGCodeRepeater.Size = new System.Drawing.Size(846, 139);
            this.pnlGCodeRepeater.TabIndex = 188;
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label72.Location = new System.Drawing.Point(473, 63);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(175, 18);
            this.label72.TabIndex = 188;
            this.label72.Text = "Space Between Columns";
            this.label72.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label71.Location = new System.Drawing.Point(494, 97);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(154, 18);
            this.label71.TabIndex = 189;
            this.label71.Text = "Space Between Rows";
            this.label71.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label70.Location = new System.Drawing.Point(77, 71);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(224, 18);
            this.label70.TabIndex = 190;
            this.label70.Text = "Number Of Columns (On X Axis)";
            this.label70.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label69.Location = new System.Drawing.Point(442, 57);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(0, 18);
            this.label69.TabIndex = 191;
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label73.Location = new System.Drawing.Point(780, 97);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(34, 18);
            this.label73.TabIndex = 192;
            this.label73.Text = "mm";
            this.label73.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label68.Location = new System.Drawing.Point(780, 62);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(34, 18);
            this.label68.TabIndex = 193;
            this.label68.Text = "mm";
            this.label68.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label67.Location = new System.Drawing.Point(98, 104);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(202, 18);
            this.label67.TabIndex = 194;
            this.label67.Text = "Number Of Rows (On Y Axis)";
            this.label67.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtRepeaterSpaceBetweenRows
            // 
            this.txtRepeaterSpaceBetweenRows.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.txtRepeaterSpaceBetweenRows.Location = new System.Drawing.Point(660, 93);
            this.txtRepeaterSpaceBetweenRows.Name = "txtRepeaterSpaceBetweenRows";
            this.txtRepeaterSpaceBetweenRows.Size = new System.Drawing.Size(112, 27);
            this.txtRepeaterSpaceBetweenRows.TabIndex = 184;
            // 
            // txtRepeaterNumerOfRows
            // 
            this.txtRepeaterNumerOfRows.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.txtRepeaterNumerOfRows.Location = new System.Drawing.Point(313, 100);
            this.txtRepeaterNumerOfRows.Name = "txtRepeaterNumerOfRows";
            this.txtRepeaterNumerOfRows.Size = new System.Drawing.Size(112, 27);
            this.txtRepeaterNumerOfRows.TabIndex = 185;
            // 
            // txtRepeaterSpaceBetweenCols
            // 
            this.txtRepeaterSpaceBetweenCols.AcceptsReturn = true;
            this.txtRepeaterSpaceBetweenCols.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.txtRepeaterSpaceBetweenCols.Location = new System.Drawing.Point(660, 53);
            this.txtRepeaterSpaceBetweenCols.Name = "txtRepeaterSpaceBetweenCols";
            this.txtRepeaterSpaceBetweenCols.Size = new System.Drawing.Size(112, 27);
            this.txtRepeaterSpaceBetweenCols.TabIndex = 186;
            // 
            // txtRepeaterNumerOfCols
            // 
            this.txtRepeaterNumerOfCols.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.txtRepeaterNumerOfCols.Location = new System.Drawing.Point(313, 62);
            this.txtRepeaterNumerOfCols.Name = "txtRepeaterNumerOfCols";
            this.txtRepeaterNumerOfCols.Size = new System.Drawing.Size(112, 27);
            this.txtRepeaterNumerOfCols.TabIndex = 187;
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label66.Location = new System.Drawing.Point(53, 20);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(321, 25);
            this.label66.TabIndex = 195;
            this.label66.Text = "GCode Repeater For Multiple PCBs";
            // 
            // chkAddZUpDownToMakeAccelerationWork
            // 
            this.chkAddZUpDownToMakeAccelerationWork.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.chkAddZUpDownToMakeAccelerationWork.Location = new System.Drawing.Point(968, 567);
            this.chkAddZUpDownToMakeAccelerationWork.Name = "chkAddZUpDownToMakeAccelerationWork";
            this.chkAddZUpDownToMakeAccelerationWork.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkAddZUpDownToMakeAccelerationWork.Size = new System.Drawing.Size(395, 62);
            this.chkAddZUpDownToMakeAccelerationWork.TabIndex = 187;
            this.chkAddZUpDownToMakeAccelerationWork.Text = "Add Z Ups And Downs Between Each Line To Force Acceleration And Deceleration To Wo" +
    "rk in some versions of GRBL";
            this.chkAddZUpDownToMakeAccelerationWork.UseVisualStyleBackColor = true;
            // 
            // chkDoTracesOfOutlinesOfScrewHolesAndPerimiterOnly
            // 
            this.chkDoTracesOfOutlinesOfScrewHolesAndPerimiterOnly.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.chkDoTracesOfOutlinesOfScrewHolesAndPerimiterOnly.Location = new System.Drawing.Point(967, 331);
            this.chkDoTracesOfOutlinesOfScrewHolesAndPerimiterOnly.Name = "chkDoTracesOfOutlinesOfScrewHolesAndPerimiterOnly";
            this.chkDoTracesOfOutlinesOfScrewHolesAndPerimiterOnly.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkDoTracesOfOutlinesOfScrewHolesAndPerimiterOnly.Size = new System.Drawing.Size(402, 41);
            this.chkDoTracesOfOutlinesOfScrewHolesAndPerimiterOnly.TabIndex = 187;
            this.chkDoTracesOfOutlinesOfScrewHolesAndPerimiterOnly.Text = "Do Traces Of Outlines Of Screw Holes And Perimiter Only, but DO NOT Generate GCod" +
    "e for end mill";
            this.chkDoTracesOfOutlinesOfScrewHolesAndPerimiterOnly.UseVisualStyleBackColor = true;
            // 
            // chkGenGCodeForDrillHolesOnly
            // 
            this.chkGenGCodeForDrillHolesOnly.AutoSize = true;
            this.chkGenGCodeForDrillHolesOnly.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.chkGenGCodeForDrillHolesOnly.Location = new System.Drawing.Point(968, 227);
            this.chkGenGCodeForDrillHolesOnly.Name = "chkGenGCodeForDrillHolesOnly";
            this.chkGenGCodeForDrillHolesOnly.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkGenGCodeForDrillHolesOnly.Size = new System.Drawing.Size(271, 22);
            this.chkGenGCodeForDrillHolesOnly.TabIndex = 187;
            this.chkGenGCodeForDrillHolesOnly.Text = "Generate GCode For Dill Holes Only";
            this.chkGenGCodeForDrillHolesOnly.UseVisualStyleBackColor = true;
            // 
            // chkSkipPreDrillsWithVBit
            // 
            this.chkSkipPreDrillsWithVBit.AutoSize = true;
            this.chkSkipPreDrillsWithVBit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.chkSkipPreDrillsWithVBit.Location = new System.Drawing.Point(967, 261);
            this.chkSkipPreDrillsWithVBit.Name = "chkSkipPreDrillsWithVBit";
            this.chkSkipPreDrillsWithVBit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkSkipPreDrillsWithVBit.Size = new System.Drawing.Size(188, 22);
            this.chkSkipPreDrillsWithVBit.TabIndex = 187;
            this.chkSkipPreDrillsWithVBit.Text = "Skip Pre-Drills With VBit";
            this.chkSkipPreDrillsWithVBit.UseVisualStyleBackColor = true;
            // 
            // chkSortGCode
            // 
            this.chkSortGCode.AutoSize = true;
            this.chkSortGCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.chkSortGCode.Location = new System.Drawing.Point(967, 650);
            this.chkSortGCode.Name = "chkSortGCode";
            this.chkSortGCode.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkSortGCode.Size = new System.Drawing.Size(114, 22);
            this.chkSortGCode.TabIndex = 187;
            this.chkSortGCode.Text = "Sort GCode ";
            this.chkSortGCode.UseVisualStyleBackColor = true;
            // 
            // chkSwapXYAxes
            // 
            this.chkSwapXYAxes.AutoSize = true;
            this.chkSwapXYAxes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.chkSwapXYAxes.Location = new System.Drawing.Point(966, 684);
            this.chkSwapXYAxes.Name = "chkSwapXYAxes";
            this.chkSwapXYAxes.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkSwapXYAxes.Size = new System.Drawing.Size(126, 22);
            this.chkSwapXYAxes.TabIndex = 187;
            this.chkSwapXYAxes.Text = "Swap XY Axes";
            this.chkSwapXYAxes.UseVisualStyleBackColor = true;
            // 
            // chkAddX0Y0PositionMarker
            // 
            this.chkAddX0Y0PositionMarker.AutoSize = true;
            this.chkAddX0Y0PositionMarker.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.chkAddX0Y0PositionMarker.Location = new System.Drawing.Point(966, 528);
            this.chkAddX0Y0PositionMarker.Name = "chkAddX0Y0PositionMarker";
            this.chkAddX0Y0PositionMarker.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkAddX0Y0PositionMarker.Size = new System.Drawing.Size(207, 22);
            this.chkAddX0Y0PositionMarker.TabIndex = 187;
            this.chkAddX0Y0PositionMarker.Text = "Add X0 Y0 Position Marker";
            this.chkAddX0Y0PositionMarker.UseVisualStyleBackColor = true;
            // 
            // chkDoNotStopForBitChangesUnder1mm
            // 
            this.chkDoNotStopForBitChangesUnder1mm.AutoSize = true;
            this.chkDoNotStopForBitChangesUnder1mm.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.chkDoNotStopForBitChangesUnder1mm.Location = new System.Drawing.Point(967, 491);
            this.chkDoNotStopForBitChangesUnder1mm.Name = "chkDoNotStopForBitChangesUnder1mm";
            this.chkDoNotStopForBitChangesUnder1mm.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkDoNotStopForBitChangesUnder1mm.Size = new System.Drawing.Size(306, 22);
            this.chkDoNotStopForBitChangesUnder1mm.TabIndex = 187;
            this.chkDoNotStopForBitChangesUnder1mm.Text = "Do Not Stop For Bit Changes Under 1mm";
            this.chkDoNotStopForBitChangesUnder1mm.UseVisualStyleBackColor = true;
            // 
            // chkRemoveDuplicateLines
            // 
            this.chkRemoveDuplicateLines.AutoSize = true;
            this.chkRemoveDuplicateLines.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.chkRemoveDuplicateLines.Location = new System.Drawing.Point(967, 448);
            this.chkRemoveDuplicateLines.Name = "chkRemoveDuplicateLines";
            this.chkRemoveDuplicateLines.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkRemoveDuplicateLines.Size = new System.Drawing.Size(355, 22);
            this.chkRemoveDuplicateLines.TabIndex = 187;
            this.chkRemoveDuplicateLines.Text = "Remove Duplicate Lines (Not For Scratch Milling)";
            this.chkRemoveDuplicateLines.UseVisualStyleBackColor = true;
            // 
            // chkOffSetOnEveryOtherPass
            // 
            this.chkOffSetOnEveryOtherPass.AutoSize = true;
            this.chkOffSetOnEveryOtherPass.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.chkOffSetOnEveryOtherPass.Location = new System.Drawing.Point(23, 657);
            this.chkOffSetOnEveryOtherPass.Name = "chkOffSetOnEveryOtherPass";
            this.chkOffSetOnEveryOtherPass.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkOffSetOnEveryOtherPass.Size = new System.Drawing.Size(283, 22);
            this.chkOffSetOnEveryOtherPass.TabIndex = 187;
            this.chkOffSetOnEveryOtherPass.Text = "Do an XY OffSet On Every Other Pass";
            this.chkOffSetOnEveryOtherPass.UseVisualStyleBackColor = true;
            // 
            // radioVBitMilling
            // 
            this.radioVBitMilling.AutoSize = true;
            this.radioVBitMilling.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.radioVBitMilling.Location = new System.Drawing.Point(382, 101);
            this.radioVBitMilling.Name = "radioVBitMilling";
            this.radioVBitMilling.Size = new System.Drawing.Size(169, 24);
            this.radioVBitMilling.TabIndex = 186;
            this.radioVBitMilling.TabStop = true;
            this.radioVBitMilling.Text = "V-Bit Trace Milling";
            this.radioVBitMilling.UseVisualStyleBackColor = true;
            this.radioVBitMilling.Click += new System.EventHandler(this.radioVBitMilling_Click);
            // 
            // radioScribeTraceScratchMilling
            // 
            this.radioScribeTraceScratchMilling.AutoSize = true;
            this.radioScribeTraceScratchMilling.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.radioScribeTraceScratchMilling.Location = new System.Drawing.Point(581, 101);
            this.radioScribeTraceScratchMilling.Name = "radioScribeTraceScratchMilling";
            this.radioScribeTraceScratchMilling.Size = new System.Drawing.Size(242, 24);
            this.radioScribeTraceScratchMilling.TabIndex = 185;
            this.radioScribeTraceScratchMilling.TabStop = true;
            this.radioScribeTraceScratchMilling.Text = "Scribe Trace Scratch Milling";
            this.radioScribeTraceScratchMilling.UseVisualStyleBackColor = true;
            this.radioScribeTraceScratchMilling.Click += new System.EventHandler(this.radioScribeTraceScratchMilling_Click);
            // 
            // btnDefaultVBitMillingSettings
            // 
            this.btnDefaultVBitMillingSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btnDefaultVBitMillingSettings.Location = new System.Drawing.Point(1029, 119);
            this.btnDefaultVBitMillingSettings.Name = "btnDefaultVBitMillingSettings";
            this.btnDefaultVBitMillingSettings.Size = new System.Drawing.Size(273, 34);
            this.btnDefaultVBitMillingSettings.TabIndex = 184;
            this.btnDefaultVBitMillingSettings.Text = "Default V-Bit Milling Settings";
            this.btnDefaultVBitMillingSettings.UseVisualStyleBackColor = true;
            this.btnDefaultVBitMillingSettings.Click += new System.EventHandler(this.btnDefaultVBitTraceMillingSettings_Click);
            // 
            // btnDefaultScribeScratchMillingSettings
            // 
            this.btnDefaultScribeScratchMillingSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btnDefaultScribeScratchMillingSettings.Location = new System.Drawing.Point(1029, 157);
            this.btnDefaultScribeScratchMillingSettings.Name = "btnDefaultScribeScratchMillingSettings";
            this.btnDefaultScribeScratchMillingSettings.Size = new System.Drawing.Size(273, 38);
            this.btnDefaultScribeScratchMillingSettings.TabIndex = 184;
            this.btnDefaultScribeScratchMillingSettings.Text = "Default Scribe Scratch Milling Settings";
            this.btnDefaultScribeScratchMillingSettings.UseVisualStyleBackColor = true;
            this.btnDefaultScribeScratchMillingSettings.Click += new System.EventHandler(this.btnDefaultScribeScratchMillingSettings_Click);
            // 
            // btnApplyGCodeSettings
            // 
            this.btnApplyGCodeSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btnApplyGCodeSettings.Location = new System.Drawing.Point(1029, 64);
            this.btnApplyGCodeSettings.Name = "btnApplyGCodeSettings";
            this.btnApplyGCodeSettings.Size = new System.Drawing.Size(146, 39);
            this.btnApplyGCodeSettings.TabIndex = 184;
            this.btnApplyGCodeSettings.Text = "Apply";
            this.btnApplyGCodeSettings.UseVisualStyleBackColor = true;
            this.btnApplyGCodeSettings.Click += new System.EventHandler(this.btnApplyGCodeSettings_Click);
            // 
            // btnSaveGCodeSettings
            // 
            this.btnSaveGCodeSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btnSaveGCodeSettings.Location = new System.Drawing.Point(1181, 64);
            this.btnSaveGCodeSettings.Name = "btnSaveGCodeSettings";
            this.btnSaveGCodeSettings.Size = new System.Drawing.Size(121, 40);
            this.btnSaveGCodeSettings.TabIndex = 184;
            this.btnSaveGCodeSettings.Text = "Save";
            this.btnSaveGCodeSettings.UseVisualStyleBackColor = true;
            this.btnSaveGCodeSettings.Click += new System.EventHandler(this.btnSaveGCodeSettings_Click);
            // 
            // btnCancelGCodeSettingsChange
            // 
            this.btnCancelGCodeSettingsChange.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btnCancelGCodeSettingsChange.Location = new System.Drawing.Point(1029, 15);
            this.btnCancelGCodeSettingsChange.Name = "btnCancelGCodeSettingsChange";
            this.btnCancelGCodeSettingsChange.Size = new System.Drawing.Size(134, 41);
            this.btnCancelGCodeSettingsChange.TabIndex = 184;
            this.btnCancelGCodeSettingsChange.Text = "Close / Cancel";
            this.btnCancelGCodeSettingsChange.UseVisualStyleBackColor = true;
            this.btnCancelGCodeSettingsChange.Click += new System.EventHandler(this.btnCancelGCodeSettingsChange_Click);
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label44.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label44.Location = new System.Drawing.Point(992, 850);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(58, 18);
            this.label44.TabIndex = 183;
            this.label44.Text = "Y Scale";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label43.Location = new System.Drawing.Point(28, 468);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(272, 18);
            this.label43.TabIndex = 183;
            this.label43.Text = "Z Initial Down Height For Perimeter Cuts";
            this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label32.Location = new System.Drawing.Point(78, 384);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(223, 18);
            this.label32.TabIndex = 183;
            this.label32.Text = "Z Down Height For VBit PreDrills";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label56.Location = new System.Drawing.Point(1191, 807);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(0, 18);
            this.label56.TabIndex = 183;
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label57.Location = new System.Drawing.Point(1146, 777);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(151, 18);
            this.label57.TabIndex = 183;
            this.label57.Text = "Leave these at 0.1016";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label42.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label42.Location = new System.Drawing.Point(991, 819);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(59, 18);
            this.label42.TabIndex = 183;
            this.label42.Text = "X Scale";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label35.Location = new System.Drawing.Point(512, 454);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(221, 18);
            this.label35.TabIndex = 183;
            this.label35.Text = "Z Dril Down Penetrate FeedRate";
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label41.Location = new System.Drawing.Point(629, 376);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(104, 18);
            this.label41.TabIndex = 183;
            this.label41.Text = "G00 FeedRate";
            this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label31.Location = new System.Drawing.Point(82, 342);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(219, 18);
            this.label31.TabIndex = 183;
            this.label31.Text = "Initial Z Down Height For Traces";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label74.Location = new System.Drawing.Point(744, 224);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(116, 18);
            this.label74.TabIndex = 183;
            this.label74.Text = "in mm\'s / minute";
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label58.Location = new System.Drawing.Point(14, 220);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(141, 18);
            this.label58.TabIndex = 183;
            this.label58.Text = "All amounts in mm\'s";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label52.Location = new System.Drawing.Point(123, 692);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(177, 18);
            this.label52.TabIndex = 183;
            this.label52.Text = "Amount of X and Y OffSet";
            this.label52.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label50.Location = new System.Drawing.Point(115, 619);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(192, 18);
            this.label50.TabIndex = 183;
            this.label50.Text = "Additional Z Depth Per Pass";
            this.label50.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label40.Location = new System.Drawing.Point(602, 665);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(125, 18);
            this.label40.TabIndex = 183;
            this.label40.Text = "Z Depth Per Pass";
            this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label2.Location = new System.Drawing.Point(1006, 286);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(360, 42);
            this.label2.TabIndex = 183;
            this.label2.Text = "Pre_Drills are not needed because our GCode starts a drill very slowly, for no br" +
    "oken drill bits";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label34.Location = new System.Drawing.Point(548, 414);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(188, 18);
            this.label34.TabIndex = 183;
            this.label34.Text = "Z Down FeedRate To 1mm";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label39.Location = new System.Drawing.Point(537, 337);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(194, 18);
            this.label39.TabIndex = 183;
            this.label39.Text = "End Mill Milling Bit FeedRate";
            this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label30.Location = new System.Drawing.Point(617, 493);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(112, 18);
            this.label30.TabIndex = 183;
            this.label30.Text = "Z Up Feed Rate";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtYScale
            // 
            this.txtYScale.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.txtYScale.Location = new System.Drawing.Point(1063, 846);
            this.txtYScale.Name = "txtYScale";
            this.txtYScale.Size = new System.Drawing.Size(112, 27);
            this.txtYScale.TabIndex = 11;
            // 
            // txtZInitialDownHeightForPerimeterCuts
            // 
            this.txtZInitialDownHeightForPerimeterCuts.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.txtZInitialDownHeightForPerimeterCuts.Location = new System.Drawing.Point(313, 459);
            this.txtZInitialDownHeightForPerimeterCuts.Name = "txtZInitialDownHeightForPerimeterCuts";
            this.txtZInitialDownHeightForPerimeterCuts.Size = new System.Drawing.Size(112, 27);
            this.txtZInitialDownHeightForPerimeterCuts.TabIndex = 11;
            // 
            // txtZDownHeightForVBitPreDrills
            // 
            this.txtZDownHeightForVBitPreDrills.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.txtZDownHeightForVBitPreDrills.Location = new System.Drawing.Point(314, 377);
            this.txtZDownHeightForVBitPreDrills.Name = "txtZDownHeightForVBitPreDrills";
            this.txtZDownHeightForVBitPreDrills.Size = new System.Drawing.Size(112, 27);
            this.txtZDownHeightForVBitPreDrills.TabIndex = 11;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label49.Location = new System.Drawing.Point(17, 583);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(290, 18);
            this.label49.TabIndex = 183;
            this.label49.Text = "Number Of Extra Passes for Milling Traces";
            this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label55
            // 
            this.label55.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label55.Location = new System.Drawing.Point(1001, 381);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(362, 57);
            this.label55.TabIndex = 183;
            this.label55.Text = "For when you want to use a drill press to drill the screw holes and a band saw to" +
    " cut out the board along the perimeter trace with a band saw.";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label38.Location = new System.Drawing.Point(483, 624);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(248, 18);
            this.label38.TabIndex = 183;
            this.label38.Text = "Number Of Passes Perimeter Milling";
            this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtXandYOffSetOnEveryOtherPass
            // 
            this.txtXandYOffSetOnEveryOtherPass.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.txtXandYOffSetOnEveryOtherPass.Location = new System.Drawing.Point(319, 684);
            this.txtXandYOffSetOnEveryOtherPass.Name = "txtXandYOffSetOnEveryOtherPass";
            this.txtXandYOffSetOnEveryOtherPass.Size = new System.Drawing.Size(112, 27);
            this.txtXandYOffSetOnEveryOtherPass.TabIndex = 11;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label33.Location = new System.Drawing.Point(131, 425);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(170, 18);
            this.label33.TabIndex = 183;
            this.label33.Text = "Z Down Height For Drills";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtZDepthPerExtraPassesTraceMilling
            // 
            this.txtZDepthPerExtraPassesTraceMilling.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.txtZDepthPerExtraPassesTraceMilling.Location = new System.Drawing.Point(318, 615);
            this.txtZDepthPerExtraPassesTraceMilling.Name = "txtZDepthPerExtraPassesTraceMilling";
            this.txtZDepthPerExtraPassesTraceMilling.Size = new System.Drawing.Size(112, 27);
            this.txtZDepthPerExtraPassesTraceMilling.TabIndex = 11;
            // 
            // txtZDepthPerPassPerimeterMilling
            // 
            this.txtZDepthPerPassPerimeterMilling.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.txtZDepthPerPassPerimeterMilling.Location = new System.Drawing.Point(743, 659);
            this.txtZDepthPerPassPerimeterMilling.Name = "txtZDepthPerPassPerimeterMilling";
            this.txtZDepthPerPassPerimeterMilling.Size = new System.Drawing.Size(112, 27);
            this.txtZDepthPerPassPerimeterMilling.TabIndex = 11;
            // 
            // txtZDownFeedRateTo1mm
            // 
            this.txtZDownFeedRateTo1mm.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.txtZDownFeedRateTo1mm.Location = new System.Drawing.Point(744, 411);
            this.txtZDownFeedRateTo1mm.Name = "txtZDownFeedRateTo1mm";
            this.txtZDownFeedRateTo1mm.Size = new System.Drawing.Size(112, 27);
            this.txtZDownFeedRateTo1mm.TabIndex = 11;
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label65.Location = new System.Drawing.Point(462, 295);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(275, 18);
            this.label65.TabIndex = 183;
            this.label65.Text = "Feed Rate for Drill Hole Isolation Traces \r\n";
            this.label65.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label37.Location = new System.Drawing.Point(587, 256);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(148, 18);
            this.label37.TabIndex = 183;
            this.label37.Text = "Feed Rate for Traces";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtXScale
            // 
            this.txtXScale.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.txtXScale.Location = new System.Drawing.Point(1063, 811);
            this.txtXScale.Name = "txtXScale";
            this.txtXScale.Size = new System.Drawing.Size(112, 27);
            this.txtXScale.TabIndex = 11;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label45.Location = new System.Drawing.Point(639, 189);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(107, 25);
            this.label45.TabIndex = 183;
            this.label45.Text = "FeedRates";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label47.Location = new System.Drawing.Point(1029, 772);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(109, 25);
            this.label47.TabIndex = 183;
            this.label47.Text = "XY Scaling";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label48.Location = new System.Drawing.Point(183, 531);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(133, 25);
            this.label48.TabIndex = 183;
            this.label48.Text = "Traces Milling";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label46.Location = new System.Drawing.Point(543, 576);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(298, 25);
            this.label46.TabIndex = 183;
            this.label46.Text = "Perimeter and Screw Hole Milling";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label51.Location = new System.Drawing.Point(457, 61);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(254, 25);
            this.label51.TabIndex = 183;
            this.label51.Text = "Select Type of Trace Milling";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label36.Location = new System.Drawing.Point(220, 189);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(95, 25);
            this.label36.TabIndex = 183;
            this.label36.Text = "Z Heights";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label54.Location = new System.Drawing.Point(131, 299);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(169, 18);
            this.label54.TabIndex = 183;
            this.label54.Text = "Z Height for Bit Changes";
            this.label54.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label29.Location = new System.Drawing.Point(114, 256);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(186, 18);
            this.label29.TabIndex = 183;
            this.label29.Text = "Z Safe Height for XY Travel";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMillingBitFeedRate
            // 
            this.txtMillingBitFeedRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.txtMillingBitFeedRate.Location = new System.Drawing.Point(745, 332);
            this.txtMillingBitFeedRate.Name = "txtMillingBitFeedRate";
            this.txtMillingBitFeedRate.Size = new System.Drawing.Size(112, 27);
            this.txtMillingBitFeedRate.TabIndex = 11;
            // 
            // txtZDrilDownPenetrateFeedRate
            // 
            this.txtZDrilDownPenetrateFeedRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.txtZDrilDownPenetrateFeedRate.Location = new System.Drawing.Point(743, 452);
            this.txtZDrilDownPenetrateFeedRate.Name = "txtZDrilDownPenetrateFeedRate";
            this.txtZDrilDownPenetrateFeedRate.Size = new System.Drawing.Size(112, 27);
            this.txtZDrilDownPenetrateFeedRate.TabIndex = 11;
            // 
            // txtG00FeedRate
            // 
            this.txtG00FeedRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.txtG00FeedRate.Location = new System.Drawing.Point(744, 371);
            this.txtG00FeedRate.Name = "txtG00FeedRate";
            this.txtG00FeedRate.Size = new System.Drawing.Size(112, 27);
            this.txtG00FeedRate.TabIndex = 11;
            // 
            // txtZUpFeedRate
            // 
            this.txtZUpFeedRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.txtZUpFeedRate.Location = new System.Drawing.Point(743, 487);
            this.txtZUpFeedRate.Name = "txtZUpFeedRate";
            this.txtZUpFeedRate.Size = new System.Drawing.Size(112, 27);
            this.txtZUpFeedRate.TabIndex = 11;
            // 
            // txtNumberOfExtraPassesTraceMilling
            // 
            this.txtNumberOfExtraPassesTraceMilling.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.txtNumberOfExtraPassesTraceMilling.Location = new System.Drawing.Point(319, 576);
            this.txtNumberOfExtraPassesTraceMilling.Name = "txtNumberOfExtraPassesTraceMilling";
            this.txtNumberOfExtraPassesTraceMilling.Size = new System.Drawing.Size(112, 27);
            this.txtNumberOfExtraPassesTraceMilling.TabIndex = 11;
            // 
            // txtNumberOfPassesPerimeterMilling
            // 
            this.txtNumberOfPassesPerimeterMilling.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.txtNumberOfPassesPerimeterMilling.Location = new System.Drawing.Point(743, 620);
            this.txtNumberOfPassesPerimeterMilling.Name = "txtNumberOfPassesPerimeterMilling";
            this.txtNumberOfPassesPerimeterMilling.Size = new System.Drawing.Size(112, 27);
            this.txtNumberOfPassesPerimeterMilling.TabIndex = 11;
            // 
            // txtZDownHeightForTraces
            // 
            this.txtZDownHeightForTraces.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.txtZDownHeightForTraces.Location = new System.Drawing.Point(313, 337);
            this.txtZDownHeightForTraces.Name = "txtZDownHeightForTraces";
            this.txtZDownHeightForTraces.Size = new System.Drawing.Size(112, 27);
            this.txtZDownHeightForTraces.TabIndex = 11;
            // 
            // txtDrillHoleIsolationTracesFeedRate
            // 
            this.txtDrillHoleIsolationTracesFeedRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.txtDrillHoleIsolationTracesFeedRate.Location = new System.Drawing.Point(744, 291);
            this.txtDrillHoleIsolationTracesFeedRate.Name = "txtDrillHoleIsolationTracesFeedRate";
            this.txtDrillHoleIsolationTracesFeedRate.Size = new System.Drawing.Size(112, 27);
            this.txtDrillHoleIsolationTracesFeedRate.TabIndex = 11;
            // 
            // txtZDownHeightForDrills
            // 
            this.txtZDownHeightForDrills.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.txtZDownHeightForDrills.Location = new System.Drawing.Point(314, 418);
            this.txtZDownHeightForDrills.Name = "txtZDownHeightForDrills";
            this.txtZDownHeightForDrills.Size = new System.Drawing.Size(112, 27);
            this.txtZDownHeightForDrills.TabIndex = 11;
            // 
            // txtVBitFeedRate
            // 
            this.txtVBitFeedRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.txtVBitFeedRate.Location = new System.Drawing.Point(743, 252);
            this.txtVBitFeedRate.Name = "txtVBitFeedRate";
            this.txtVBitFeedRate.Size = new System.Drawing.Size(112, 27);
            this.txtVBitFeedRate.TabIndex = 11;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F);
            this.label25.Location = new System.Drawing.Point(12, 18);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(183, 29);
            this.label25.TabIndex = 183;
            this.label25.Text = "GCode Settings";
            // 
            // txtZHeightForBitChanges
            // 
            this.txtZHeightForBitChanges.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.txtZHeightForBitChanges.Location = new System.Drawing.Point(313, 295);
            this.txtZHeightForBitChanges.Name = "txtZHeightForBitChanges";
            this.txtZHeightForBitChanges.Size = new System.Drawing.Size(112, 27);
            this.txtZHeightForBitChanges.TabIndex = 11;
            // 
            // txtZSafeHeight
            // 
            this.txtZSafeHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.txtZSafeHeight.Location = new System.Drawing.Point(313, 249);
            this.txtZSafeHeight.Name = "txtZSafeHeight";
            this.txtZSafeHeight.Size = new System.Drawing.Size(112, 27);
            this.txtZSafeHeight.TabIndex = 11;
            // 
            // pnlText
            // 
            this.pnlText.Controls.Add(this.cboFontSize);
            this.pnlText.Controls.Add(this.cboFont);
            this.pnlText.Controls.Add(this.label3);
            this.pnlText.Controls.Add(this.label75);
            this.pnlText.Controls.Add(this.label1);
            this.pnlText.Controls.Add(this.txtTextToAdd);
            this.pnlText.Location = new System.Drawing.Point(356, 86);
            this.pnlText.Name = "pnlText";
            this.pnlText.Size = new System.Drawing.Size(966, 33);
            this.pnlText.TabIndex = 223;
            // 
            // cboFontSize
            // 
            this.cboFontSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFontSize.FormattingEnabled = true;
            this.cboFontSize.Location = new System.Drawing.Point(877, 8);
            this.cboFontSize.Name = "cboFontSize";
            this.cboFontSize.Size = new System.Drawing.Size(75, 24);
            this.cboFontSize.TabIndex = 184;
            this.cboFontSize.Tag = "Perimeter Cut Shape";
            // 
            // cboFont
            // 
            this.cboFont.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.cboFont.FormattingEnabled = true;
            this.cboFont.Location = new System.Drawing.Point(631, 6);
            this.cboFont.Name = "cboFont";
            this.cboFont.Size = new System.Drawing.Size(196, 26);
            this.cboFont.TabIndex = 185;
            this.cboFont.Tag = "Perimeter Cut Shape";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(832, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 17);
            this.label3.TabIndex = 182;
            this.label3.Text = "Size";
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(7, 12);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(35, 17);
            this.label75.TabIndex = 183;
            this.label75.Text = "Text";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(590, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 17);
            this.label1.TabIndex = 183;
            this.label1.Text = "Font";
            // 
            // txtTextToAdd
            // 
            this.txtTextToAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.txtTextToAdd.Location = new System.Drawing.Point(51, 6);
            this.txtTextToAdd.Name = "txtTextToAdd";
            this.txtTextToAdd.Size = new System.Drawing.Size(530, 27);
            this.txtTextToAdd.TabIndex = 181;
            // 
            // btnImageProcessing
            // 
            this.btnImageProcessing.Location = new System.Drawing.Point(1388, 42);
            this.btnImageProcessing.Name = "btnImageProcessing";
            this.btnImageProcessing.Size = new System.Drawing.Size(68, 32);
            this.btnImageProcessing.TabIndex = 3;
            this.btnImageProcessing.Tag = "Add Text Mode";
            this.btnImageProcessing.Text = "Image";
            this.btnImageProcessing.UseVisualStyleBackColor = true;
            this.btnImageProcessing.Click += new System.EventHandler(this.btnImageProcessing_Click);
            // 
            // btnComponentSearchOnInternet
            // 
            this.btnComponentSearchOnInternet.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnComponentSearchOnInternet.Image = ((System.Drawing.Image)(resources.GetObject("btnComponentSearchOnInternet.Image")));
            this.btnComponentSearchOnInternet.Location = new System.Drawing.Point(394, 2);
            this.btnComponentSearchOnInternet.Name = "btnComponentSearchOnInternet";
            this.btnComponentSearchOnInternet.Size = new System.Drawing.Size(27, 31);
            this.btnComponentSearchOnInternet.TabIndex = 3;
            this.btnComponentSearchOnInternet.Tag = "Component Search On Internet";
            this.btnComponentSearchOnInternet.UseVisualStyleBackColor = true;
            this.btnComponentSearchOnInternet.Click += new System.EventHandler(this.btnComponentSearchOnInternet_Click);
            // 
            // btnMakeComponent
            // 
            this.btnMakeComponent.Location = new System.Drawing.Point(1462, 40);
            this.btnMakeComponent.Name = "btnMakeComponent";
            this.btnMakeComponent.Size = new System.Drawing.Size(127, 31);
            this.btnMakeComponent.TabIndex = 3;
            this.btnMakeComponent.Tag = "";
            this.btnMakeComponent.Text = "Make Component";
            this.btnMakeComponent.UseVisualStyleBackColor = true;
            this.btnMakeComponent.Click += new System.EventHandler(this.btnMakeComponent_Click);
            // 
            // btnPinOut
            // 
            this.btnPinOut.AutoSize = true;
            this.btnPinOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.btnPinOut.Location = new System.Drawing.Point(473, 2);
            this.btnPinOut.Name = "btnPinOut";
            this.btnPinOut.Size = new System.Drawing.Size(43, 31);
            this.btnPinOut.TabIndex = 3;
            this.btnPinOut.Tag = "";
            this.btnPinOut.Text = "PO";
            this.btnPinOut.UseVisualStyleBackColor = true;
            this.btnPinOut.Click += new System.EventHandler(this.btnComponentSearchOnInternet_Click);
            // 
            // btnDataSheet
            // 
            this.btnDataSheet.AutoSize = true;
            this.btnDataSheet.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.btnDataSheet.Location = new System.Drawing.Point(424, 2);
            this.btnDataSheet.Name = "btnDataSheet";
            this.btnDataSheet.Size = new System.Drawing.Size(45, 31);
            this.btnDataSheet.TabIndex = 3;
            this.btnDataSheet.Tag = "Rotate Component Object";
            this.btnDataSheet.Text = "DS";
            this.btnDataSheet.UseVisualStyleBackColor = true;
            this.btnDataSheet.Click += new System.EventHandler(this.btnComponentSearchOnInternet_Click);
            // 
            // btnShopping
            // 
            this.btnShopping.AutoSize = true;
            this.btnShopping.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.btnShopping.Location = new System.Drawing.Point(610, 1);
            this.btnShopping.Name = "btnShopping";
            this.btnShopping.Size = new System.Drawing.Size(28, 31);
            this.btnShopping.TabIndex = 3;
            this.btnShopping.Tag = "";
            this.btnShopping.Text = "$";
            this.btnShopping.UseVisualStyleBackColor = true;
            this.btnShopping.Click += new System.EventHandler(this.btnComponentSearchOnInternet_Click);
            // 
            // btnSchematic
            // 
            this.btnSchematic.AutoSize = true;
            this.btnSchematic.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.btnSchematic.Location = new System.Drawing.Point(517, 1);
            this.btnSchematic.Name = "btnSchematic";
            this.btnSchematic.Size = new System.Drawing.Size(42, 30);
            this.btnSchematic.TabIndex = 3;
            this.btnSchematic.Tag = "";
            this.btnSchematic.Text = "SC";
            this.btnSchematic.UseVisualStyleBackColor = true;
            this.btnSchematic.Click += new System.EventHandler(this.btnComponentSearchOnInternet_Click);
            // 
            // btnVideo
            // 
            this.btnVideo.AutoSize = true;
            this.btnVideo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.btnVideo.Location = new System.Drawing.Point(562, 1);
            this.btnVideo.Name = "btnVideo";
            this.btnVideo.Size = new System.Drawing.Size(42, 30);
            this.btnVideo.TabIndex = 3;
            this.btnVideo.Tag = "";
            this.btnVideo.Text = "V";
            this.btnVideo.UseVisualStyleBackColor = true;
            this.btnVideo.Click += new System.EventHandler(this.btnComponentSearchOnInternet_Click);
            // 
            // btnCode
            // 
            this.btnCode.AutoSize = true;
            this.btnCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.btnCode.Location = new System.Drawing.Point(1528, 5);
            this.btnCode.Name = "btnCode";
            this.btnCode.Size = new System.Drawing.Size(74, 30);
            this.btnCode.TabIndex = 3;
            this.btnCode.Tag = "Rotate Component Object";
            this.btnCode.Text = "Code";
            this.btnCode.UseVisualStyleBackColor = true;
            this.btnCode.Click += new System.EventHandler(this.btnCode_Click);
            // 
            // btnNotes
            // 
            this.btnNotes.AutoSize = true;
            this.btnNotes.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.btnNotes.Location = new System.Drawing.Point(1608, 4);
            this.btnNotes.Name = "btnNotes";
            this.btnNotes.Size = new System.Drawing.Size(74, 30);
            this.btnNotes.TabIndex = 3;
            this.btnNotes.Tag = "Rotate Component Object";
            this.btnNotes.Text = "Notes";
            this.btnNotes.UseVisualStyleBackColor = true;
            this.btnNotes.Click += new System.EventHandler(this.btnNotes_Click);
            // 
            // pnlNotes
            // 
            this.pnlNotes.BackColor = System.Drawing.SystemColors.Info;
            this.pnlNotes.Controls.Add(this.label79);
            this.pnlNotes.Controls.Add(this.btnOpenNotesFolder);
            this.pnlNotes.Controls.Add(this.lblNotesFileSpec);
            this.pnlNotes.Controls.Add(this.btnCloseNotesPanel);
            this.pnlNotes.Controls.Add(this.btnSaveNotes);
            this.pnlNotes.Controls.Add(this.txtNotes);
            this.pnlNotes.Location = new System.Drawing.Point(913, 657);
            this.pnlNotes.Name = "pnlNotes";
            this.pnlNotes.Size = new System.Drawing.Size(607, 135);
            this.pnlNotes.TabIndex = 224;
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.label79.Location = new System.Drawing.Point(16, 17);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(191, 25);
            this.label79.TabIndex = 190;
            this.label79.Text = "PCB Project Notes";
            // 
            // btnOpenNotesFolder
            // 
            this.btnOpenNotesFolder.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenNotesFolder.Image")));
            this.btnOpenNotesFolder.Location = new System.Drawing.Point(13, 57);
            this.btnOpenNotesFolder.Name = "btnOpenNotesFolder";
            this.btnOpenNotesFolder.Size = new System.Drawing.Size(47, 32);
            this.btnOpenNotesFolder.TabIndex = 189;
            this.btnOpenNotesFolder.UseVisualStyleBackColor = true;
            this.btnOpenNotesFolder.Click += new System.EventHandler(this.btnOpenNotesFolder_Click);
            // 
            // lblNotesFileSpec
            // 
            this.lblNotesFileSpec.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.lblNotesFileSpec.Location = new System.Drawing.Point(66, 63);
            this.lblNotesFileSpec.Name = "lblNotesFileSpec";
            this.lblNotesFileSpec.Size = new System.Drawing.Size(523, 18);
            this.lblNotesFileSpec.TabIndex = 188;
            this.lblNotesFileSpec.Text = "lblNotesFileSpec";
            // 
            // btnCloseNotesPanel
            // 
            this.btnCloseNotesPanel.AutoSize = true;
            this.btnCloseNotesPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.btnCloseNotesPanel.Location = new System.Drawing.Point(515, 15);
            this.btnCloseNotesPanel.Name = "btnCloseNotesPanel";
            this.btnCloseNotesPanel.Size = new System.Drawing.Size(74, 30);
            this.btnCloseNotesPanel.TabIndex = 180;
            this.btnCloseNotesPanel.Tag = "Rotate Component Object";
            this.btnCloseNotesPanel.Text = "Close";
            this.btnCloseNotesPanel.UseVisualStyleBackColor = true;
            this.btnCloseNotesPanel.Click += new System.EventHandler(this.btnCloseNotesPanel_Click);
            // 
            // btnSaveNotes
            // 
            this.btnSaveNotes.AutoSize = true;
            this.btnSaveNotes.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.btnSaveNotes.Location = new System.Drawing.Point(432, 13);
            this.btnSaveNotes.Name = "btnSaveNotes";
            this.btnSaveNotes.Size = new System.Drawing.Size(74, 30);
            this.btnSaveNotes.TabIndex = 181;
            this.btnSaveNotes.Tag = "Rotate Component Object";
            this.btnSaveNotes.Text = "Save";
            this.btnSaveNotes.UseVisualStyleBackColor = true;
            this.btnSaveNotes.Click += new System.EventHandler(this.btnSaveNotes_Click);
            // 
            // txtNotes
            // 
            this.txtNotes.Font = new System.Drawing.Font("Times New Roman", 13.8F);
            this.txtNotes.Location = new System.Drawing.Point(13, 99);
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNotes.Size = new System.Drawing.Size(66, 28);
            this.txtNotes.TabIndex = 179;
            // 
            // pnlCode
            // 
            this.pnlCode.BackColor = System.Drawing.Color.Linen;
            this.pnlCode.Controls.Add(this.btnCopy);
            this.pnlCode.Controls.Add(this.btnOpenCodeFolder);
            this.pnlCode.Controls.Add(this.lblCodeFileSpec);
            this.pnlCode.Controls.Add(this.txtCode);
            this.pnlCode.Controls.Add(this.btnCloseCodePanel);
            this.pnlCode.Controls.Add(this.btmArduinoIDE);
            this.pnlCode.Controls.Add(this.btnSaveCode);
            this.pnlCode.Location = new System.Drawing.Point(840, 702);
            this.pnlCode.Name = "pnlCode";
            this.pnlCode.Size = new System.Drawing.Size(527, 90);
            this.pnlCode.TabIndex = 225;
            // 
            // btnCopy
            // 
            this.btnCopy.AutoSize = true;
            this.btnCopy.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.btnCopy.Location = new System.Drawing.Point(168, 36);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(74, 30);
            this.btnCopy.TabIndex = 189;
            this.btnCopy.Tag = "Rotate Component Object";
            this.btnCopy.Text = "Copy";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // btnOpenCodeFolder
            // 
            this.btnOpenCodeFolder.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenCodeFolder.Image")));
            this.btnOpenCodeFolder.Location = new System.Drawing.Point(471, 7);
            this.btnOpenCodeFolder.Name = "btnOpenCodeFolder";
            this.btnOpenCodeFolder.Size = new System.Drawing.Size(47, 30);
            this.btnOpenCodeFolder.TabIndex = 188;
            this.btnOpenCodeFolder.UseVisualStyleBackColor = true;
            this.btnOpenCodeFolder.Click += new System.EventHandler(this.btnOpenCodeFolder_Click);
            // 
            // lblCodeFileSpec
            // 
            this.lblCodeFileSpec.AutoSize = true;
            this.lblCodeFileSpec.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F);
            this.lblCodeFileSpec.Location = new System.Drawing.Point(3, 6);
            this.lblCodeFileSpec.Name = "lblCodeFileSpec";
            this.lblCodeFileSpec.Size = new System.Drawing.Size(150, 24);
            this.lblCodeFileSpec.TabIndex = 187;
            this.lblCodeFileSpec.Text = "lblCodeFileSpec";
            // 
            // txtCode
            // 
            this.txtCode.Font = new System.Drawing.Font("Courier New", 13.8F);
            this.txtCode.Location = new System.Drawing.Point(5, 34);
            this.txtCode.Multiline = true;
            this.txtCode.Name = "txtCode";
            this.txtCode.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtCode.Size = new System.Drawing.Size(66, 28);
            this.txtCode.TabIndex = 179;
            // 
            // btnCloseCodePanel
            // 
            this.btnCloseCodePanel.AutoSize = true;
            this.btnCloseCodePanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.btnCloseCodePanel.Location = new System.Drawing.Point(444, 35);
            this.btnCloseCodePanel.Name = "btnCloseCodePanel";
            this.btnCloseCodePanel.Size = new System.Drawing.Size(74, 30);
            this.btnCloseCodePanel.TabIndex = 4;
            this.btnCloseCodePanel.Tag = "Rotate Component Object";
            this.btnCloseCodePanel.Text = "Close";
            this.btnCloseCodePanel.UseVisualStyleBackColor = true;
            this.btnCloseCodePanel.Click += new System.EventHandler(this.btnCloseCodePanel_Click);
            // 
            // btmArduinoIDE
            // 
            this.btmArduinoIDE.AutoSize = true;
            this.btmArduinoIDE.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.btmArduinoIDE.Location = new System.Drawing.Point(248, 36);
            this.btmArduinoIDE.Name = "btmArduinoIDE";
            this.btmArduinoIDE.Size = new System.Drawing.Size(109, 30);
            this.btmArduinoIDE.TabIndex = 5;
            this.btmArduinoIDE.Tag = "Rotate Component Object";
            this.btmArduinoIDE.Text = "Arduino IDE";
            this.btmArduinoIDE.UseVisualStyleBackColor = true;
            this.btmArduinoIDE.Click += new System.EventHandler(this.btmArduinoIDE_Click);
            // 
            // btnSaveCode
            // 
            this.btnSaveCode.AutoSize = true;
            this.btnSaveCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.btnSaveCode.Location = new System.Drawing.Point(364, 35);
            this.btnSaveCode.Name = "btnSaveCode";
            this.btnSaveCode.Size = new System.Drawing.Size(74, 30);
            this.btnSaveCode.TabIndex = 5;
            this.btnSaveCode.Tag = "Rotate Component Object";
            this.btnSaveCode.Text = "Save";
            this.btnSaveCode.UseVisualStyleBackColor = true;
            this.btnSaveCode.Click += new System.EventHandler(this.btnSaveCode_Click);
            // 
            // btnLibrary
            // 
            this.btnLibrary.AutoSize = true;
            this.btnLibrary.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.btnLibrary.Location = new System.Drawing.Point(1690, 4);
            this.btnLibrary.Name = "btnLibrary";
            this.btnLibrary.Size = new System.Drawing.Size(74, 30);
            this.btnLibrary.TabIndex = 3;
            this.btnLibrary.Tag = "Rotate Component Object";
            this.btnLibrary.Text = "Library";
            this.btnLibrary.UseVisualStyleBackColor = true;
            this.btnLibrary.Click += new System.EventHandler(this.btnLibrary_Click);
            // 
            // pnlLibrary
            // 
            this.pnlLibrary.BackColor = System.Drawing.Color.LavenderBlush;
            this.pnlLibrary.Controls.Add(this.btnOpenLibraryDir);
            this.pnlLibrary.Controls.Add(this.label20);
            this.pnlLibrary.Controls.Add(this.btnCloseLibraryProjectZipFiles);
            this.pnlLibrary.Controls.Add(this.lstLibraryFiles);
            this.pnlLibrary.Location = new System.Drawing.Point(1448, 95);
            this.pnlLibrary.Name = "pnlLibrary";
            this.pnlLibrary.Size = new System.Drawing.Size(367, 382);
            this.pnlLibrary.TabIndex = 226;
            // 
            // btnOpenLibraryDir
            // 
            this.btnOpenLibraryDir.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenLibraryDir.Image")));
            this.btnOpenLibraryDir.Location = new System.Drawing.Point(238, 13);
            this.btnOpenLibraryDir.Name = "btnOpenLibraryDir";
            this.btnOpenLibraryDir.Size = new System.Drawing.Size(47, 30);
            this.btnOpenLibraryDir.TabIndex = 190;
            this.btnOpenLibraryDir.UseVisualStyleBackColor = true;
            this.btnOpenLibraryDir.Click += new System.EventHandler(this.btnLibraryProjectZipFilesDir_Click);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label20.Location = new System.Drawing.Point(11, 15);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(214, 25);
            this.label20.TabIndex = 189;
            this.label20.Text = "Library Project Zip Files";
            // 
            // btnCloseLibraryProjectZipFiles
            // 
            this.btnCloseLibraryProjectZipFiles.AutoSize = true;
            this.btnCloseLibraryProjectZipFiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btnCloseLibraryProjectZipFiles.Location = new System.Drawing.Point(291, 11);
            this.btnCloseLibraryProjectZipFiles.Name = "btnCloseLibraryProjectZipFiles";
            this.btnCloseLibraryProjectZipFiles.Size = new System.Drawing.Size(61, 30);
            this.btnCloseLibraryProjectZipFiles.TabIndex = 181;
            this.btnCloseLibraryProjectZipFiles.Tag = "Rotate Component Object";
            this.btnCloseLibraryProjectZipFiles.Text = "Close";
            this.btnCloseLibraryProjectZipFiles.UseVisualStyleBackColor = true;
            this.btnCloseLibraryProjectZipFiles.Click += new System.EventHandler(this.btnCloseLibraryProjectZipFiles_Click);
            // 
            // lstLibraryFiles
            // 
            this.lstLibraryFiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.lstLibraryFiles.FormattingEnabled = true;
            this.lstLibraryFiles.ItemHeight = 20;
            this.lstLibraryFiles.Location = new System.Drawing.Point(7, 52);
            this.lstLibraryFiles.Name = "lstLibraryFiles";
            this.lstLibraryFiles.Size = new System.Drawing.Size(358, 324);
            this.lstLibraryFiles.TabIndex = 0;
            this.lstLibraryFiles.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstLibraryFiles_MouseDoubleClick);
            // 
            // picToolTips
            // 
            this.picToolTips.BackColor = System.Drawing.Color.Transparent;
            this.picToolTips.Location = new System.Drawing.Point(37, 269);
            this.picToolTips.Name = "picToolTips";
            this.picToolTips.Size = new System.Drawing.Size(27, 22);
            this.picToolTips.TabIndex = 197;
            this.picToolTips.TabStop = false;
            this.picToolTips.Paint += new System.Windows.Forms.PaintEventHandler(this.picToolTips_Paint);
            // 
            // btnGenerateIronOnTransfer
            // 
            this.btnGenerateIronOnTransfer.BackColor = System.Drawing.Color.Beige;
            this.btnGenerateIronOnTransfer.Location = new System.Drawing.Point(1185, 4);
            this.btnGenerateIronOnTransfer.Name = "btnGenerateIronOnTransfer";
            this.btnGenerateIronOnTransfer.Size = new System.Drawing.Size(127, 31);
            this.btnGenerateIronOnTransfer.TabIndex = 3;
            this.btnGenerateIronOnTransfer.Text = "Iron On Transfer";
            this.btnGenerateIronOnTransfer.UseVisualStyleBackColor = false;
            this.btnGenerateIronOnTransfer.Click += new System.EventHandler(this.btnGenerateIronOnTransfer_Click);
            // 
            // picIronOnTransfer
            // 
            this.picIronOnTransfer.BackColor = System.Drawing.Color.White;
            this.picIronOnTransfer.Location = new System.Drawing.Point(38, 231);
            this.picIronOnTransfer.Name = "picIronOnTransfer";
            this.picIronOnTransfer.Size = new System.Drawing.Size(27, 22);
            this.picIronOnTransfer.TabIndex = 197;
            this.picIronOnTransfer.TabStop = false;
            // 
            // btnObjectInfo
            // 
            this.btnObjectInfo.AutoSize = true;
            this.btnObjectInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.btnObjectInfo.Location = new System.Drawing.Point(1476, 5);
            this.btnObjectInfo.Name = "btnObjectInfo";
            this.btnObjectInfo.Size = new System.Drawing.Size(46, 31);
            this.btnObjectInfo.TabIndex = 3;
            this.btnObjectInfo.Tag = "";
            this.btnObjectInfo.Text = "Info";
            this.btnObjectInfo.UseVisualStyleBackColor = true;
            this.btnObjectInfo.Click += new System.EventHandler(this.btnObjectInfo_Click);
            // 
            // pnlPrintTonerTransfer
            // 
            this.pnlPrintTonerTransfer.BackColor = System.Drawing.Color.AliceBlue;
            this.pnlPrintTonerTransfer.Controls.Add(this.label77);
            this.pnlPrintTonerTransfer.Controls.Add(this.label76);
            this.pnlPrintTonerTransfer.Controls.Add(this.btnPrintTonerTransfer);
            this.pnlPrintTonerTransfer.Controls.Add(this.txtPrinterYScale);
            this.pnlPrintTonerTransfer.Controls.Add(this.btnCloseIronOnTransfer);
            this.pnlPrintTonerTransfer.Controls.Add(this.txtPrinterXScale);
            this.pnlPrintTonerTransfer.Controls.Add(this.btnSavePrintSettings);
            this.pnlPrintTonerTransfer.Location = new System.Drawing.Point(31, 363);
            this.pnlPrintTonerTransfer.Name = "pnlPrintTonerTransfer";
            this.pnlPrintTonerTransfer.Size = new System.Drawing.Size(172, 159);
            this.pnlPrintTonerTransfer.TabIndex = 227;
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.label77.Location = new System.Drawing.Point(8, 88);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(66, 20);
            this.label77.TabIndex = 233;
            this.label77.Text = "Y Scale";
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.label76.Location = new System.Drawing.Point(8, 55);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(67, 20);
            this.label76.TabIndex = 234;
            this.label76.Text = "X Scale";
            // 
            // btnPrintTonerTransfer
            // 
            this.btnPrintTonerTransfer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btnPrintTonerTransfer.Location = new System.Drawing.Point(7, 7);
            this.btnPrintTonerTransfer.Name = "btnPrintTonerTransfer";
            this.btnPrintTonerTransfer.Size = new System.Drawing.Size(81, 32);
            this.btnPrintTonerTransfer.TabIndex = 228;
            this.btnPrintTonerTransfer.Text = "Print";
            this.btnPrintTonerTransfer.UseVisualStyleBackColor = true;
            this.btnPrintTonerTransfer.Click += new System.EventHandler(this.btnPrintTonerTransfer_Click);
            // 
            // txtPrinterYScale
            // 
            this.txtPrinterYScale.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.txtPrinterYScale.Location = new System.Drawing.Point(86, 82);
            this.txtPrinterYScale.Name = "txtPrinterYScale";
            this.txtPrinterYScale.Size = new System.Drawing.Size(73, 30);
            this.txtPrinterYScale.TabIndex = 231;
            this.txtPrinterYScale.Tag = "";
            // 
            // btnCloseIronOnTransfer
            // 
            this.btnCloseIronOnTransfer.AutoSize = true;
            this.btnCloseIronOnTransfer.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.btnCloseIronOnTransfer.Location = new System.Drawing.Point(94, 8);
            this.btnCloseIronOnTransfer.Name = "btnCloseIronOnTransfer";
            this.btnCloseIronOnTransfer.Size = new System.Drawing.Size(71, 31);
            this.btnCloseIronOnTransfer.TabIndex = 230;
            this.btnCloseIronOnTransfer.Tag = "";
            this.btnCloseIronOnTransfer.Text = "Close";
            this.btnCloseIronOnTransfer.UseVisualStyleBackColor = true;
            this.btnCloseIronOnTransfer.Click += new System.EventHandler(this.btnCloseIronOnTransfer_Click);
            // 
            // txtPrinterXScale
            // 
            this.txtPrinterXScale.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.txtPrinterXScale.Location = new System.Drawing.Point(86, 49);
            this.txtPrinterXScale.Name = "txtPrinterXScale";
            this.txtPrinterXScale.Size = new System.Drawing.Size(73, 30);
            this.txtPrinterXScale.TabIndex = 232;
            this.txtPrinterXScale.Tag = "";
            // 
            // btnSavePrintSettings
            // 
            this.btnSavePrintSettings.AutoSize = true;
            this.btnSavePrintSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.btnSavePrintSettings.Location = new System.Drawing.Point(3, 119);
            this.btnSavePrintSettings.Name = "btnSavePrintSettings";
            this.btnSavePrintSettings.Size = new System.Drawing.Size(162, 33);
            this.btnSavePrintSettings.TabIndex = 229;
            this.btnSavePrintSettings.Tag = "Rotate Component Object";
            this.btnSavePrintSettings.Text = "Save Print Settings";
            this.btnSavePrintSettings.UseVisualStyleBackColor = true;
            this.btnSavePrintSettings.Click += new System.EventHandler(this.btnSavePrintSettings_Click);
            // 
            // btnGenerateSolderMask
            // 
            this.btnGenerateSolderMask.BackColor = System.Drawing.Color.Beige;
            this.btnGenerateSolderMask.Location = new System.Drawing.Point(1317, 3);
            this.btnGenerateSolderMask.Name = "btnGenerateSolderMask";
            this.btnGenerateSolderMask.Size = new System.Drawing.Size(98, 31);
            this.btnGenerateSolderMask.TabIndex = 3;
            this.btnGenerateSolderMask.Text = "Solder Mask";
            this.btnGenerateSolderMask.UseVisualStyleBackColor = false;
            this.btnGenerateSolderMask.Click += new System.EventHandler(this.btnGenerateSolderMask_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1914, 1045);
            this.Controls.Add(this.pnlMakeComponent);
            this.Controls.Add(this.pnlGCodeSettings);
            this.Controls.Add(this.pnlPCBFiles);
            this.Controls.Add(this.pnlComponents);
            this.Controls.Add(this.pnlGCode);
            this.Controls.Add(this.pnlComponentPinDesc);
            this.Controls.Add(this.pnlPrintTonerTransfer);
            this.Controls.Add(this.btnRotateComponentObject);
            this.Controls.Add(this.btnUndo);
            this.Controls.Add(this.cboPerimeterCutShape);
            this.Controls.Add(this.btnRedo);
            this.Controls.Add(this.cboScrewHoleDiameterInMM);
            this.Controls.Add(this.btnSelectMode);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnAddPerimeterCutsMode);
            this.Controls.Add(this.btnAddDrillHolesMode);
            this.Controls.Add(this.btnText);
            this.Controls.Add(this.pnlLibrary);
            this.Controls.Add(this.btnAddLinesMode);
            this.Controls.Add(this.cboDrillHoleDiameterInMM);
            this.Controls.Add(this.pnlCode);
            this.Controls.Add(this.btnAddScrewHolesMode);
            this.Controls.Add(this.pnlNotes);
            this.Controls.Add(this.pnlText);
            this.Controls.Add(this.btnMakeComponent);
            this.Controls.Add(this.btnImageProcessing);
            this.Controls.Add(this.picIronOnTransfer);
            this.Controls.Add(this.picToolTips);
            this.Controls.Add(this.picComponentReference);
            this.Controls.Add(this.picTrace);
            this.Controls.Add(this.txtGCode);
            this.Controls.Add(this.btnGCodeFiles);
            this.Controls.Add(this.lblCtrl);
            this.Controls.Add(this.lblCaps);
            this.Controls.Add(this.lblAlt);
            this.Controls.Add(this.lblShift);
            this.Controls.Add(this.txtObjectListInfo);
            this.Controls.Add(this.lblObjectCount);
            this.Controls.Add(this.btnComponents);
            this.Controls.Add(this.btnPCBFiles);
            this.Controls.Add(this.btnShowObjectList);
            this.Controls.Add(this.btnViewPCBOrTraces);
            this.Controls.Add(this.btnGenerateSolderMask);
            this.Controls.Add(this.btnGenerateIronOnTransfer);
            this.Controls.Add(this.btnGenerateGCode);
            this.Controls.Add(this.btnGenerateTraces);
            this.Controls.Add(this.btnComponentSearchOnInternet);
            this.Controls.Add(this.btnShopping);
            this.Controls.Add(this.btnObjectInfo);
            this.Controls.Add(this.btnPinOut);
            this.Controls.Add(this.btnLibrary);
            this.Controls.Add(this.btnNotes);
            this.Controls.Add(this.btnCode);
            this.Controls.Add(this.btnDataSheet);
            this.Controls.Add(this.btnVideo);
            this.Controls.Add(this.btnSchematic);
            this.Controls.Add(this.btnReference);
            this.Controls.Add(this.picToolbar);
            this.Controls.Add(this.picPCB);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmMain";
            this.Text = "PCB Maker";
            this.Activated += new System.EventHandler(this.frmMain_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMain_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmMain_KeyUp);
            this.Leave += new System.EventHandler(this.frmMain_Leave);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.picPCB)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.pnlPCBFiles.ResumeLayout(false);
            this.pnlPCBFiles.PerformLayout();
            this.pnlGCode.ResumeLayout(false);
            this.pnlGCode.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTrace)).EndInit();
            this.pnlMakeComponent.ResumeLayout(false);
            this.pnlMakeComponent.PerformLayout();
            this.pnlComponentReSize.ResumeLayout(false);
            this.pnlComponentReSize.PerformLayout();
            this.pnlMatrixHoleColor.ResumeLayout(false);
            this.pnlMatrixHoleColor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picToolbar)).EndInit();
            this.pnlComponentPinDesc.ResumeLayout(false);
            this.pnlComponentPinDesc.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPinDescriptors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPinDesc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picComponentReference)).EndInit();
            this.pnlComponents.ResumeLayout(false);
            this.pnlComponents.PerformLayout();
            this.pnlGCodeSettings.ResumeLayout(false);
            this.pnlGCodeSettings.PerformLayout();
            this.pnlGCodeRepeater.ResumeLayout(false);
            this.pnlGCodeRepeater.PerformLayout();
            this.pnlText.ResumeLayout(false);
            this.pnlText.PerformLayout();
            this.pnlNotes.ResumeLayout(false);
            this.pnlNotes.PerformLayout();
            this.pnlCode.ResumeLayout(false);
            this.pnlCode.PerformLayout();
            this.pnlLibrary.ResumeLayout(false);
            this.pnlLibrary.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picToolTips)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIronOnTransfer)).EndInit();
            this.pnlPrintTonerTransfer.ResumeLayout(false);
            this.pnlPrintTonerTransfer.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
