/*
 * Holds the main form's shared state as fields and runs its startup sequence in frmMain_Load. Load
 * first fixes the form at 1920 pixels wide and a height derived from the taskbar, then sizes
 * picPCB, because most later panels copy their bounds from picPCB or pnlPCBFiles. It then calls
 * the directory, component, settings, tooltip, file-list and G-code loaders, fills the combo boxes
 * and font lists, applies the license result, and finally may start the tooltip timer. Many panels
 * share one screen slot and are shown one at a time through Visible. The 4000-slot arrays are
 * parallel and share one object index.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;

using System.Management;
using System.Runtime.ConstrainedExecution;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Xml.Serialization;

namespace PCBMaker
{
    public partial class frmMain : Form
    {
        int mintMakeComponentAddEditMode = 1;

        Double mdblPrinterXScale = 2.54;
        Double mdblPrinterYScale = 2.54;

        /// <summary>
        /// The first dimension of both this array and mstrButtonText is 6. DrawAllButtonTrays
        /// indexes this array with every value below mintButtonTrayCount, so that count must stay
        /// at 6 or less.
        /// </summary>
        int[] mintButtonTrayButtonCount = new int[6];
        
        string[,] mstrButtonText = new string[6, 1000];

        /// <summary>
        /// A field initializer cannot read an instance member, so mintButtonTrayCount must be a
        /// const or static value. Each element starts null until a PictureBox is assigned to it.
        /// </summary>
        PictureBox[] picButtonTray = new PictureBox[mintButtonTrayCount];
        System.Drawing.Printing.PrintDocument PrintDocument1 = new System.Drawing.Printing.PrintDocument();
        PrintDialog PrintDialog1 = new PrintDialog();

        Panel pnlControlAdjuster = new Panel();
        PictureBox picControlAdjuster = new PictureBox();
        ListBox lstControlToAdjust = new ListBox();
        ListBox lstTexture = new ListBox();

        Button btnClose = new Button();
        CheckBox chkControlKeyDown = new CheckBox();

        TextBox txtColorSchemeName = new TextBox();
        Button btnSaveColorScheme = new Button();
        Button btnLoadColorScheme = new Button();
        ListBox lstColorSchemes = new ListBox();
        TextBox txtColorData = new TextBox();

        int mintControlAdjusterSliderCount = 68;
        int mintGUIControlTypesCount = 6;
        string[] mstrControlName = new string[100];
        string[] mstrarrTextureFileSpecList = new string[100];
        string[] mstrGUIControlTextureFileSpec = new string[100];
        string[] mstrarrColorSchemes = new string[100];

        int[] mintBevelIndent = new int[100];

        int mintNumberOfTopFaders = 8;
        Color[] mBevelColor = new Color[4];

        int mintNumberOfColorBands = 21;
        Color[,] mButtonTrayColor = new Color[6, 3];

        int[] mintDegree = new int[6];

        int[] mintFS = new int[100];
        int[] mintFST = new int[100];
        int[] mintFXA = new int[100];
        int[] mintFYA = new int[100];

        Timer tmrToolTips = new Timer();
        
        /// <summary>
        /// The control-name and text arrays are filled in parallel, so index i of one pairs with
        /// index i of the other, for up to 4000 entries.
        /// </summary>
        string[] mstrToolTipControlName = new string[4000];
        string[] mstrToolTipText = new string[4000];

        string mstrCurrentWorkDir = "";

        string mstrMoveComponentImagesCopyFromDir = "";
        string[] mstrSelectedComponentImagesToMove = new string[4000];
        string[] mstrSelectedComponentObjectsToMove = new string[4000];


        /// <summary>
        /// The Load loop creates one ListBox for each index below mintComponentLevelCount. That
        /// count must not exceed 7, the length of this array and of the two selection arrays below
        /// it.
        /// </summary>
        ListBox[] lstComponentLevel = new ListBox[7];
        int mintComponentLevelCount = 7;
        int[] mstrSelectedComponentLevelIndex = new int[7];
        string[] mstrSelectedComponentLevelText = new string[7];

        /// <summary>
        /// This is a readonly object reserved for lock statements. Because the reference never
        /// changes, every lock taken on it uses the same monitor.
        /// </summary>
        readonly object Locker1 = new object();

        string mstrPCBName = "";
        string mstrPCBDescription = "";
        string mstrPCBFileName = "";
        string mstrPCBFileSpec = "";
        string mstrPCBBackupFileSpec = "";
        string mstrPCBBMPDir = "";
        string mstrPCBBMPFileSpec = "";

        string mstrSettingsDir = "";
        string mstrProgramFilesDir = "";
        string mstrProgramFilesX86Dir = "";
        string mstrGUIDir = "";
        string mstrTextureFilesDir = "";
        string mstrLicenseDirectory = "";
        string mstrLicenseFileSpec = "";
        public string mstrLicenseID = "";
        string mstrProductID = "9";    // For PCB Maker
        string mstrProductItemDescription = "PCB Maker";
        string mstrLicenseLevel = "";
        string mstrPaypalItemNumber = "";

        string mstrAppDir = "";
        string mstrAppRunDir = "";
        string mstrAppFontsDir = "";

        string mstrPCBMakerReadAppDataDir = "";
        string mstrPCBMakerReadGCodeFilesDir = "";


        string mstrAppGraphicsDir = "";
        string mstrProgramDataDir = "";
        string mstrDrareDexAppDataDir = "";
        string mstrCodeDir = "";
        string mstrCodeForPCDir = "";

        string mstrNotesDir = "";
        string mstrToolTipsDir = "";
        string mstrPCBsDir = "";
        string mstrLibraryDir = "";
        string mstrPCBBackupsDir = "";
        string mstrPCBPicsDir = "";

        string mstrGCodeFilesDirInPCBMaker = "";
        string mstrGCodeFilesDirInNewRADCNC = "";

        string mstrComponentsDir = "";
        string mstrComponentRefImagesDir = "";
        string[] mstrComponentTypes = new string[100];
        /// <summary>
        /// The two 10000-slot arrays are parallel. Each sub-type name has, at the same index, the
        /// number of the entry in mstrComponentTypes it belongs to.
        /// </summary>
        int[] mstrComponentTypeIndexForSubType = new int[10000];
        string[] mstrComponentSubTypes = new string[10000];
        string[] mstrComponentType = new string[4000];
        int[] mintInOut = new int[4000];

        string mstrCSharpFilesDir = "";

        string mstrScreenShotsDir = "";
        string mstrScreenShotFileSpec = "";

        string mstrSetupDataFileSpec = "";
        string mstrPrinterSettingsFileSpec = "";
        string mstrToolTipsFileSpec = "";
        string mstrGCodeSettingsFileSpec = "";
        string mstrGCodeSettingsFileSpecForVBitMilling = "";
        string mstrGCodeSettingsFileSpecForScratchMilling = "";

        string mstrLastComponentUsed = "";
        string mstrLastGCodeFileOpened = "";
        string mstrGCodeFileSpec = "";

        /// <summary>
        /// From here down, each 4000-slot array holds one property per placed object, all sharing
        /// the same object index. Placing more than 4000 objects would run past every one of them.
        /// </summary>
        int[] mintObjectType = new int[4000];
        int[] mintObjectDiagonalLine = new int[4000];

        int[] mintConnectedObject = new int[4000];
        
        int[] mintConnectedLineObject = new int[4000];
        
        int[] mintConnectedLineCollection = new int[4000];
        int[] mintConnectedLineCollectionItemObjects = new int[4000];

        int[] mintConnectedLineDuplicates = new int[4000];
        int[] mintConnectedLineSkip = new int[4000];

        GraphicsPath[] gpConnectedLineCollection = new GraphicsPath[4000];
        GraphicsPath[] gpConnectedLineCollectionFlipped = new GraphicsPath[4000];
        
        GraphicsPath[] gpConnectedLineCollectionFlippedWithNoDuplicates = new GraphicsPath[4000];
        
        int[] mintConnectedLineCollectionFlippedIndexSortedByBiggestFirst = new int[4000];
        int[] mintConnectedLineCollectionFlippedIndexSortedPathCount = new int[4000];

        string[] mstrConnectorPinTrace = new string[4000];
        GraphicsPath[] gpConnectorPinTrace = new GraphicsPath[4000];

        int[] mintObjectsOfAType = new int[4000];
        int[] mintObjectsOfAGroup = new int[4000];

        int[] mintSelectedObject = new int[4000];

        Rectangle[] mRectMatrixHole = new Rectangle[4000];
        int[] mintMatrixHoleArrayUsed = new int[4000];

        /// <summary>
        /// The working piece and its default start as equal 1800 by 900 rectangles at the origin.
        /// Rectangle is a struct, so the two are independent copies.
        /// </summary>
        Rectangle mDefaultRectWorkPiece = new Rectangle(0, 0, 1800, 900);
        Rectangle mRectWorkPiece = new Rectangle(0, 0, 1800, 900);

        int[] mintBegLineMatrixHoleIndex = new int[4000];
        int[] mintEndLineMatrixHoleIndex = new int[4000];
        int[] mintComponentMatrixHoleIndex = new int[4000];
        int[] mintObjectcboComponentIndex = new int[4000];
        
        string[] mstrObjectComponentName = new string[4000];
        string[] mstrObjectComponentImageFileSpec = new string[4000];
        string[] mstrObjectComponentType = new string[4000];
        int[] mintObjectComponentRotation = new int[4000];
        
        string[] mstrObjectComponentPinMatrixHoleArray = new string[4000];
        string[] mstrObjectComponentPinMatrixHoleDestinationArray = new string[4000];
        string[] mstrObjectComponentPinDescArray = new string[4000];

        int[] mintObjectGroup = new int[4000];

        int[] mintComponentDrillHoleMatrixIndex = new int[4000];

        string[] mstrComponentPinDescArray = new string[4000];
        string[] mstrComponentPinTypeRef = new string[4000];
        string[] mstrComponentPinTypeRefPinMatch = new string[4000];
        string[] mstrComponentPinTypeInfo = new string[4000];
        
        string[] mstrProcessor = new string[4000];
        int[] mintProcessorType = new int[4000];

        int[] mintConnectorTabRelatedDrillHoleIndex = new int[4000];

        Rectangle[] mRectObject = new Rectangle[4000];
        Rectangle[] mRectObject2 = new Rectangle[4000];

        Rectangle[] mRectObjectMouseDown = new Rectangle[4000];
        Rectangle[] mRectObject2MouseDown = new Rectangle[4000];

        int[] mintBasePinToImageDiffX = new int[4000];
        int[] mintBasePinToImageDiffY = new int[4000];
        int[] mintBasePinTo1stDrillHoleDiffX = new int[4000];
        int[] mintBasePinTo1stDrillHoleDiffY = new int[4000];

        Double mdblStandardDrillHoleSize = 0.9;
        int[] mintDrillHoleMatrixIndex = new int[4000];
        Double[] mdblDrillHoleSize = new Double[4000];
        int[] mintPerimeterMillingCutTypeIndex = new int[4000];

        Bitmap[] mBitmapObject = new Bitmap[4000];
      
        string[] mstrObjectText = new string[4000];
        FontFamily[] mstrObjectFontFamily = new FontFamily[4000];
        FontFamily[] mFontFamily = new FontFamily[4000];
        string[] mstrObjectFontName = new string[4000];
        Single[] mfltObjectFontSize = new Single[4000];

        Point[] mpntLocation = new Point[4000];

        string mstrObjectListInfo = "";


        GraphicsPath pathMatrixHoles = new GraphicsPath();
        GraphicsPath pathLines = new GraphicsPath();

        GraphicsPath pathLineCollection = new GraphicsPath();

        GraphicsPath pathRects = new GraphicsPath();

        GraphicsPath pathDrillHoles = new GraphicsPath();
        GraphicsPath[] pathDrillHoleOutlines = new GraphicsPath[4000];

        GraphicsPath[] pathScrewlHoles = new GraphicsPath[4000];
        int[] mintPreDrillX = new int[2000];
        int[] mintPreDrillY = new int[2000];
        GraphicsPath pathScrewlHoles2 = new GraphicsPath();

        GraphicsPath[] pathScrewlHolesOutlines = new GraphicsPath[4000];
        GraphicsPath pathScrewlHolesOutlines2 = new GraphicsPath();

        GraphicsPath[] pathPerimiterCuts = new GraphicsPath[4000];
        GraphicsPath pathPerimiterCuts2 = new GraphicsPath();

        GraphicsPath pathText = new GraphicsPath();

        GraphicsPath[] pathTraces = new GraphicsPath[4000];

        SolidBrush BlackBrush = new SolidBrush(Color.Black);
        SolidBrush WhiteBrush = new SolidBrush(Color.White);

        public Color mColorButtonSelectedBackColor = Color.FromArgb(255, 180, 220, 180);

        int mintEncryptPCBDrawFiles = 1;

        Double mdblZSafeHeight = 3;
        Double mdblZHeightForBitChanges = 25;

        /// <summary>
        /// With these defaults, every Z-down depth is negative and both the safe height and the
        /// bit-change height are positive. The bit-change height is the larger of the two.
        /// </summary>
        Double mdblZDownHeightForTraces = -0.15;
        Double mdblZDownHeightForVBitPreDrills = -0.4;
        Double mdblZDownHeightForDrills = -2.5;
        Double mdblZInitialDownHeightForPerimeterCuts = -0.15;

        Double mdblZDownFeedRateTo1mm = 200;

        Double mdblVBitFeedRate = 150;

        Double mdblDrillHoleIsolationTracesFeedRate = 150;

        Double mdblZDrilDownPenetrateFeedRate = 50;
        Double mdblMillingBitFeedRate = 50;
        Double mdblG00FeedRate = 600;
        Double mdblZUpFeedRate = 800;

        Double mdblZDepthPerExtraPassTraceMilling = 0.05;

        /// <summary>
        /// The int prefix stands in the name, but the field is a Double.
        /// </summary>
        Double mintNumberOfPassesPerimeterMilling = 6;
        Double mdblZDepthPerPassPerimeterMilling = 0.24;

        Double mdblXScale = 0.1016;
        Double mdblYScale = 0.1016;

        int mintDoTracesOfOutlinesOfScrewHolesAndPerimiterOnly = 1;
        int mintSaveAllGCodeToOneFile = 1;
        int mintDoNotStopForBitChangesUnder1mm = 1;
        int mintAddX0Y0PositionMarker = 1;
        int mintSortGCode = 1;

        int mintRepeaterNumerOfCols = 1;
        int mintRepeaterNumerOfRows = 1;
        int mintRepeaterSpaceBetweenCols = 12;
        int mintRepeaterSpaceBetweenRows = 12;

        string mstrTempGCodeFileSpec = "";

        /// <summary>
        /// The Load font loop writes one slot per installed font family into these three 2000-slot
        /// arrays, so more than 2000 families would overflow them.
        /// </summary>
        string[] mstrFNList = new string[2000];
        FontFamily[] mInstalledFontFamily = new FontFamily[2000];
        Font[] mInstalledFont = new Font[2000];

        string[] mstrFN = new string[100];
        /// <summary>
        /// Load adds the first mintNumberOfAppFonts names from this array to cboFont, so that count
        /// must not exceed 400.
        /// </summary>
        string[] mstrAppFontFamFontNames = new string[400];

        PrivateFontCollection mAppFonts = new PrivateFontCollection();

        int mintAmountOfChange = 1;

        /// <summary>
        /// These indexes start at -1, which is not a valid array index, until code assigns a real
        /// one.
        /// </summary>
        int mintLastDrillHoleMatrixHoleIndex = -1;
        
        int mintLastComponentPinNumberIndex = -1;
        int mintNewComponentPinNumberIndex = -1;
        int mintComponentPinNumberIndex = -1;
        
        Rectangle[] mRectPinDescriptors = new Rectangle[4000];

        string mstrLastReferenceImageFileSpec = "";

        string[] mstrComponentReferenceImageFileSpecArray = new string[100];
        TextFormatFlags toolTipFlags = TextFormatFlags.NoClipping | TextFormatFlags.VerticalCenter | TextFormatFlags.LeftAndRightPadding;
        Font toolTipFont = new System.Drawing.Font("Arial", 13F, FontStyle.Bold);

        /// <summary>
        /// Field initializers run before this body, so every array above already exists when
        /// InitializeComponent creates the designer controls.
        /// </summary>
        public frmMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each later layout step reads sizes that an earlier step set, so the order of statements
        /// matters. For example, picPCB must be sized before lstPCBFiles, picTrace, and every panel
        /// placed relative to it.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            // The flag stays at 1 for the entire load. It is cleared only as the final statement,
            // so an exception part-way through leaves it at 1.
            mintFormLoading = 1;
            
            tmrToolTips.Tick += new EventHandler(tmrToolTips_Tick);
            tmrToolTips.Interval = 1500;
            tmrToolTips.Enabled = true;

            // Enabled is set and then cleared again by Stop(), so the tick handler stays wired but
            // the tooltip timer does not run until the end of Load starts it (tool tips on); once
            // running it ticks every 1.5 seconds.
            tmrToolTips.Stop();
            // Form keystrokes are routed to the handler that shows or hides the control adjuster.
            this.KeyDown += ShowOrHideControlAdjuster_KeyDown;

            mintTaskBarHeight = GetTaskbarHeight();

            // The form is pinned to the top-left corner at a fixed 1920 width. If the reported
            // taskbar height is over 100, the full 1080 height is used. Otherwise the taskbar
            // height is subtracted; for example, a 40-pixel taskbar gives a height of 1040.
            this.Left = 0;
            this.Top = 0;
            this.Width = 1920;
            if (mintTaskBarHeight > 100)
            {
                this.Height = 1080;
            }
            else
            {
                this.Height = 1080 - mintTaskBarHeight;
            }

            picPCB.Left = 2;
            picPCB.Top = picToolbar.Top + picToolbar.Height;
            picPCB.Width = this.Width;
            // The taskbar height is subtracted here as well. For example, a 40-pixel taskbar and a
            // toolbar whose bottom edge is at 60 give picPCB 1040 - 60 - 40 = 940 pixels.
            if (mintTaskBarHeight > 100)
            {
                picPCB.Height = this.Height - picPCB.Top;
            }
            else
            {
                picPCB.Height = this.Height - picPCB.Top - mintTaskBarHeight;
            }

            // The list grows down to picPCB's height, so this line must come after picPCB is
            // sized.
            lstPCBFiles.Height = picPCB.Height - lstPCBFiles.Top;

            // Reading Handle forces the window handle to exist and stores it for later use.
            mptrfrmMainHandle = this.Handle;

            // SetDirectories runs before the loaders that follow it, because they work with the
            // directory fields.
            SetDirectories();

            LoadComponentPinTypes();

            // Four rotation entries, "0" through "3", are added, and the first is preselected.
            cboRotation.Items.Add("0");
            cboRotation.Items.Add("1");
            cboRotation.Items.Add("2");
            cboRotation.Items.Add("3");
            cboRotation.SelectedIndex = 0;

            int intFS = 11;
            // A single Font instance is shared by all seven component-level lists.
            System.Drawing.Font defFont = new Font("Microsoft Sans Serif", intFS);

            int intPartsTop = txtSearchComponents.Top + txtSearchComponents.Height + 5;
            // The left position is twice the search box's Left offset.
            int intColumn1Left = txtSearchComponents.Left + txtSearchComponents.Left;

            // All the lists are placed at the same spot inside pnlComponents, stacked directly
            // under the search box with a 5-pixel gap. Each one also gets the same MouseDown
            // handler.
            for (int i = 0; i < mintComponentLevelCount; i++)
            {
                lstComponentLevel[i] = new ListBox();
                lstComponentLevel[i].Parent = pnlComponents;
                lstComponentLevel[i].Top = intPartsTop;
                lstComponentLevel[i].Left = intColumn1Left;
                lstComponentLevel[i].Width = lstPCBFiles.Width;
                lstComponentLevel[i].Height = pnlComponents.Height - (lstComponentLevel[i].Top - 5);
                lstComponentLevel[i].Font = defFont;
                lstComponentLevel[i].MouseDown += new MouseEventHandler(lstComponentLevel_MouseDown);
                lstComponentLevel[i].Visible = true;
            }

            // The components panel is created hidden. It later takes its location and size from
            // pnlPCBFiles.
            pnlComponents.Visible = false; ;

            LoadComponents();
            LoadComponentTypes();


            // Setup data and printer settings are loaded before picPCB's size is copied into the
            // drawing-board dimensions.
            LoadSetupData();
            LoadPrintSettings();

            LoadToolTipText();

            // The drawing-board dimensions are copied after picPCB's final size is known.
            // DrawMatrixHoles is then called below.
            mintPCBDrawBoardWidth = picPCB.Width;
            mintPCBDrawBoardHeight = picPCB.Height;

            // picTrace exactly overlays picPCB's top and width, and it stays hidden until it is
            // needed.
            picTrace.Left = 2;
            picTrace.Top = picPCB.Top;
            picTrace.Width = this.Width;
            picTrace.Height = this.Height - picTrace.Top - mintTaskBarHeight;

            picTrace.Visible = false;
            DrawMatrixHoles(0, 0, 1);

            pnlText.Top = picPCB.Top;
            pnlText.Left = picPCB.Left;
            pnlText.Visible = false;

            // The code panel covers both the toolbar and the PCB area. Its buttons are placed
            // right to left, with each Left computed from the previous button. That means the
            // close button must be positioned first.
            pnlCode.Visible = false;
            pnlCode.Left = picPCB.Left;
            pnlCode.Top = picToolbar.Top;
            pnlCode.Width = picPCB.Width;
            pnlCode.Height = picPCB.Height + picToolbar.Height;

            btnCloseCodePanel.Top = 10;
            btnCloseCodePanel.Left = pnlCode.Width - btnCloseCodePanel.Width - 20;

            btnSaveCode.Top = 10;
            btnSaveCode.Left = btnCloseCodePanel.Left - btnSaveCode.Width - 10;

            btmArduinoIDE.Top = 10;
            btmArduinoIDE.Left = btnSaveCode.Left - btmArduinoIDE.Width - 20;

            btnCopy.Top = 10;
            // The copy button leaves a 60-pixel gap to its right, compared with the 10- and
            // 20-pixel gaps between the other buttons.
            btnCopy.Left = btmArduinoIDE.Left - btnCopy.Width - 60; 

            // The editor starts 10 pixels below the button row. Its height subtracts that row's
            // bottom edge plus 20, which leaves a 10-pixel margin at the bottom of the panel.
            txtCode.Top = btnCloseCodePanel.Top + btnCloseCodePanel.Height + 10;
            txtCode.Left = 10;
            txtCode.Width = pnlCode.Width - 20;
            txtCode.Height = pnlCode.Height - (btnCloseCodePanel.Top + btnCloseCodePanel.Height) - 20;

            btnOpenCodeFolder.Top = 10;
            btnOpenCodeFolder.Left = 10;

            lblCodeFileSpec.Top = 15;
            lblCodeFileSpec.Left = btnOpenCodeFolder.Left + btnOpenCodeFolder.Width + 10;

            pnlNotes.Visible = false;
            // Notes fill the right 47% of picPCB's width. With a width of 1920, the left edge is
            // Convert.ToInt32(1017.6) = 1018 and the width is Convert.ToInt32(902.4) = 902, which
            // together add up to 1920.
            Double dblNotesWidth = picPCB.Width * .53;
            pnlNotes.Left = Convert.ToInt32(dblNotesWidth);
            pnlNotes.Top = picToolbar.Top;
            pnlNotes.Width = Convert.ToInt32(picPCB.Width * (1 - .53));
            pnlNotes.Height = picPCB.Height + picToolbar.Height;

            btnCloseNotesPanel.Left = pnlNotes.Width - btnCloseNotesPanel.Width - 20;
            btnSaveNotes.Left = btnCloseNotesPanel.Left - btnSaveNotes.Width - 20;

            txtNotes.Width = pnlNotes.Width - 20;
            txtNotes.Height = pnlNotes.Height - (btnCloseNotesPanel.Top + btnCloseNotesPanel.Height) - 20;

            lblNotesFileSpec.Width = pnlNotes.Width - btnOpenNotesFolder.Left - 20;


            // The file panel is right-aligned 15 pixels in from picPCB's right edge. It matches
            // picPCB's top and height.
            pnlPCBFiles.Visible = true;
            pnlPCBFiles.Left = picPCB.Width - pnlPCBFiles.Width - 15;
            pnlPCBFiles.Top = picPCB.Top;
            pnlPCBFiles.Height = picPCB.Height;

            // The G-code, components and library panels reuse pnlPCBFiles's bounds, so they occupy
            // the same slot and are toggled with Visible.
            pnlGCode.Visible = false;
            pnlGCode.Left = pnlPCBFiles.Left;
            pnlGCode.Top = pnlPCBFiles.Top;
            pnlGCode.Height = pnlPCBFiles.Height;

            pnlMakeComponent.Left = this.Width - pnlMakeComponent.Width - 30;
            pnlMakeComponent.Top = picPCB.Top;

            // The pin-description panel sits exactly on top of the make-component panel. Its
            // height stops 30 pixels above the taskbar allowance.
            pnlComponentPinDesc.Left = pnlMakeComponent.Left;
            pnlComponentPinDesc.Top = pnlMakeComponent.Top; ;
            pnlComponentPinDesc.Height = this.Height - pnlComponentPinDesc.Top - mintTaskBarHeight - 30;
            pnlComponentPinDesc.BackColor = System.Drawing.Color.AliceBlue; ;

            picPinDesc.Height = pnlComponentPinDesc.Height - picPinDesc.Top - 30;
            picPinDescriptors.Height = pnlComponentPinDesc.Height - picPinDescriptors.Top - 30;


            txtObjectListInfo.Visible = false;
            txtObjectListInfo.Top = picPCB.Top;
            txtObjectListInfo.Height = picPCB.Height;
            // The info box is twice as wide as the file panel and is aligned to picPCB's right
            // edge.
            txtObjectListInfo.Width = pnlPCBFiles.Width * 2;
            txtObjectListInfo.Left = picPCB.Width - txtObjectListInfo.Width;

            txtGCode.Visible = false;
            txtGCode.Left = picPCB.Left;
            txtGCode.Top = picPCB.Top;
            txtGCode.Height = picPCB.Height;
            // The G-code text fills picPCB's area to the left of the file panel.
            txtGCode.Width = picPCB.Width - pnlPCBFiles.Width - 15;

            lstGCodeFiles.Height = picPCB.Height - lstGCodeFiles.Top;

            lstComponentImageFiles.Height = lstPCBFiles.Height - 10;

            // Point and Size are structs, so the panel receives copies. Later changes to
            // pnlPCBFiles do not follow.
            pnlComponents.Location = pnlPCBFiles.Location;
            pnlComponents.Size = pnlPCBFiles.Size;


            pnlLibrary.Top = pnlPCBFiles.Top;
            pnlLibrary.Left = pnlPCBFiles.Left;
            pnlLibrary.Width = pnlPCBFiles.Width;
            pnlLibrary.Height = pnlPCBFiles.Height;
            pnlLibrary.Visible = false;
            // SendToBack puts the library panel behind its siblings in the z-order.
            pnlLibrary.SendToBack();

            lstLibraryFiles.Left = lstPCBFiles.Left;
            lstLibraryFiles.Width = lstPCBFiles.Width;
            lstLibraryFiles.Height = pnlLibrary.Height - lstLibraryFiles.Top - 10;


            // The file lists, drill diameters and G-code settings are loaded only after every
            // panel that holds them has been sized.
            LoadPCBFiles();

            LoadLibraryFiles();

            LoadGCodeFileList();

            LoadDrillHoleDiameters();

            LoadGCodeSettingsFromFile();

            // This selects the PCB file whose name equals mstrPCBName. If no item matches, nothing
            // is selected.
            for (int i = 0; i < lstPCBFiles.Items.Count; i++)
            {
                if (lstPCBFiles.Items[i].ToString() == mstrPCBName)
                {
                    lstPCBFiles.SelectedIndex = i;
                    // Integer division gives the number of rows that fit. For example, 600 / 20 =
                    // 30 rows. A selection past row 30 - 15 = 15, such as index 40, scrolls the
                    // list to TopIndex 25, which places the selection halfway down the visible
                    // rows.
                    int intItemsPerPage = Convert.ToInt32(lstPCBFiles.Height / lstPCBFiles.ItemHeight);
                    if (lstPCBFiles.SelectedIndex > (intItemsPerPage - Convert.ToInt32(intItemsPerPage / 2)))
                    {
                        lstPCBFiles.TopIndex = lstPCBFiles.SelectedIndex - Convert.ToInt32(intItemsPerPage / 2);
                    }
                    break;
                }
            }

            // The G-code settings panel is centered horizontally as if it sat beside pnlGCode, and
            // is raised 40 pixels from vertical center. For example, on a 1920 by 1080 screen,
            // with an 800 by 600 panel and a 400-wide pnlGCode, its location is (360, 200).
            int intPCBMakerWidth = Screen.FromControl(this).Bounds.Width;
            int intLeft = Convert.ToInt32((intPCBMakerWidth - pnlGCodeSettings.Width - pnlGCode.Width) / 2);
            int intPCBMakerHeight = Screen.FromControl(this).Bounds.Height;
            int intTop = Convert.ToInt32((intPCBMakerHeight - pnlGCodeSettings.Height) / 2) - 40;
            Point p1 = new Point(intLeft, intTop);
            pnlGCodeSettings.Location = p1;

            pnlGCodeSettings.Visible = false;

            // These fixed indexes assume the loaders have already added enough items. Setting
            // SelectedIndex at or beyond Items.Count throws ArgumentOutOfRangeException, so each
            // one runs after its own list is filled.
            cboDrillHoleDiameterInMM.SelectedIndex = 2;

            LoadScrewHoleDiameters();
            
            cboScrewHoleDiameterInMM.SelectedIndex = 5;

            LoadPerimeterCutShapes();
            cboPerimeterCutShape.SelectedIndex = 1;

            LoadImageRotationModes();
            cboImageRotation.SelectedIndex = 0;

            LoadProcessors();

            // The loop has no break, so when several items contain "Processor Board", the last one
            // is the one that ends up selected.
            for (int i = 0; i < lstComponentLevel[mintCurrentComponentLevel].Items.Count; i++)
            {
                if (lstComponentLevel[mintCurrentComponentLevel].Items[i].ToString().Contains("Processor Board"))
                {
                    lstComponentLevel[mintCurrentComponentLevel].SelectedIndex = i;
                }
            }

            mfltLastFontSize = 16f;
            // Sizes 6 through 179 are added. The value "16" is found at index 10, which matches
            // mfltLastFontSize.
            for (int i = 6; i < 180; i++)
            {
                cboFontSize.Items.Add(i.ToString());
            }

            for (int intIndex = 0; intIndex < cboFontSize.Items.Count; intIndex++)
            {
                if (cboFontSize.Items[intIndex].ToString() == "16")
                {
                    cboFontSize.SelectedIndex = intIndex;
                    break;
                }
            }


            LoadAppFonts();

            // App font names go into cboFont first, so installed families are appended after them.
            for (int i = 0; i < mintNumberOfAppFonts; i++)
            {
                cboFont.Items.Add(mstrAppFontFamFontNames[i]);
            }

            int intCounter = 0;
            // This first pass caches every installed family, a Font created from it at cboFont's
            // current size, and its name, all at the same index. The cache feeds
            // mintInstalledFontCount.
            using (InstalledFontCollection fontsCollection = new InstalledFontCollection())
            {
                foreach (FontFamily fontFamily in fontsCollection.Families)
                {
                    // Store reference to FontFamily for use in BMP loops etc
                    mInstalledFontFamily[intCounter] = fontFamily;
                    
                    mInstalledFont[intCounter] = new Font(fontFamily.Name, cboFont.Font.Size);

                    mstrFNList[intCounter] = fontFamily.Name.ToString();

                    intCounter = intCounter + 1;
                }
                mintInstalledFontCount = intCounter;
            }
            // This second pass appends every installed family name to cboFont after the app fonts.
            using (InstalledFontCollection installedFontCollection = new InstalledFontCollection())
            {
                // Get the array of FontFamily objects.
                foreach (FontFamily fontFamily in installedFontCollection.Families)
                {
                    cboFont.Items.Add(fontFamily.Name);
                    // The new item is the last one at this moment, so Count - 1 is its index.
                    if (fontFamily.Name == "Times New Roman")
                    {
                        cboFont.SelectedIndex = cboFont.Items.Count - 1;
                    }
                }
            }

            // If Times New Roman is absent, a font named "Zombie_Holocaust" is tried next, and if
            // that is also missing, the first entry is used.
            if (cboFont.SelectedIndex == -1)
            {
                for (int i = 0; i < cboFont.Items.Count; i++)
                {
                    if (cboFont.Items[i].ToString() == "Zombie_Holocaust")
                    {
                        cboFont.SelectedIndex = i;
                        break;
                    }
                }

                if (cboFont.SelectedIndex == -1)
                {
                    cboFont.SelectedIndex = 0;
                }
            }

            // The search entries are built from the Z heights held at this point. With the field
            // defaults they read "Z25" and "Z3".
            cboSearchText.Items.Add("CHANGE BIT");
            cboSearchText.Items.Add("Z" + mdblZHeightForBitChanges.ToString());
            cboSearchText.Items.Add("Z" + mdblZSafeHeight.ToString());

            UnstickAllKeyDowns();

            mintDrawMode = 0;

            CheckForLicense();

            // When mintDevMachine is 1, this replaces whatever CheckForLicense left in
            // mstrLicenseLevel.
            if (mintDevMachine == 1)
            {
                mstrLicenseLevel = "7";
            }

            // The hidden-button flag is cleared before ShowOrHideHiddenButtons applies it.
            mintShowHiddenButtons = 0;
            ShowOrHideHiddenButtons();

            mintDrawMode = 0;
            mintAddComponentMode = 0;
            ReDrawSelectedAndNonSelectedButtons();

            picToolTips.Visible = false;

            // The iron-on transfer picture overlays picPCB exactly. Its print panel is placed 20
            // pixels in from that picture's right edge.
            picIronOnTransfer.Left = picPCB.Left;
            picIronOnTransfer.Top = picPCB.Top;
            picIronOnTransfer.Width = picPCB.Width;
            picIronOnTransfer.Height = picPCB.Height;
            picIronOnTransfer.Visible = false;

            pnlPrintTonerTransfer.Top = 74; 
            pnlPrintTonerTransfer.Left = picIronOnTransfer.Width - pnlPrintTonerTransfer.Width - 20;
            pnlPrintTonerTransfer.Visible = false;
            pnlPrintTonerTransfer.SendToBack();

            btnObjectInfo.Visible = false;

            chkSortGCode.Visible = false;
            chkSwapXYAxes.Visible = false;

            pnlGCodeRepeater.Visible = false; ;

            // When tool tips are turned off, the matching menu item is checked and the timer stays
            // stopped. The break leaves only the inner loop, so the remaining top-level menus are
            // still scanned.
            if (mintTurnOffToolTips == 1)
            {
                foreach (var dropdown in menuStrip1.Items)
                {
                    foreach (System.Windows.Forms.ToolStripMenuItem submenu in ((System.Windows.Forms.ToolStripMenuItem)(dropdown)).DropDownItems)
                    {
                        if (submenu.Text == "Turn Off Tool Tips")
                        {
                            submenu.Checked = true;
                            submenu.CheckState = CheckState.Checked;
                            break;
                        }
                    }
                }
            }
            else
            {
                // This is the only place in Load where the tooltip timer is started.
                tmrToolTips.Start();
            }

            // The toolbar gradient is painted after the layout steps are done.
            DrawToolBarBackground();

            mintFormLoading = 0;
        }

        /// <summary>
        /// This paints picToolbar with a gradient from Color1 at the top to Color2 at the bottom,
        /// since an angle of 90 degrees runs downward.
        /// </summary>
        private void DrawToolBarBackground()
        {
            Color Color1 = Color.FromArgb(255, 242, 252, 242);
            Color Color2 = Color.FromArgb(255, 206, 206, 244);
            LinearGradientBrush br3 = new LinearGradientBrush(
                // This is for BackGround picToolbar
                picToolbar.ClientRectangle,
                Color1,
                Color2,
                90f);
            Bitmap objBitmap = new Bitmap(picToolbar.Width, picToolbar.Height);
            Graphics objGraphics = Graphics.FromImage(objBitmap);

            objGraphics.FillRectangle(br3, picToolbar.ClientRectangle);
            // The picture box receives a clone, so disposing the working bitmap next leaves the
            // displayed image intact.
            picToolbar.Image = (Bitmap)objBitmap.Clone();
            objGraphics.Dispose();
            objBitmap.Dispose();
        }

        /// <summary>
        /// Each tray is drawn with the button count stored at its own index, then shown and brought
        /// to the front. Every picButtonTray entry must already be assigned, because a null element
        /// makes the Visible line throw.
        /// </summary>
        private void DrawAllButtonTrays()
        {
            for (int intIndex = 0; intIndex < mintButtonTrayCount; intIndex++)
            {
                DrawButtonTray(picButtonTray[intIndex], (int)7, intIndex, mintButtonTrayButtonCount[intIndex], 0);
                picButtonTray[intIndex].Visible = true;
                picButtonTray[intIndex].BringToFront();
            }
        }
    }
}
