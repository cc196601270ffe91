/*
 * Holds the per-instance state of the main form and declares nothing with a body: int fields for
 * mode flags and count/index pairs, double drawing bounds, DateTime timing values, cached Bitmap
 * and Graphics objects, the form's child controls, and P/Invoke entry points into user32 and
 * kernel32. Every member declared here belongs to each frmMain instance, except the static handle,
 * which all instances share. Each field takes its start value from its initializer, or the type
 * default if it has none, when the form object is constructed. Any method of the class reads and
 * writes this one set of fields, so a change to a start value changes the state those methods
 * first see.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PCBMaker
{

    public partial class frmMain : System.Windows.Forms.Form
    {
        #region  initialization

        #region Class Level Variables

        /// <summary>
        /// Starts at 0. The explicit "= 0" on int fields in this region changes nothing, because C#
        /// already sets int fields to 0. It only makes the start state visible beside the fields
        /// that begin at -1 or another value.
        /// </summary>
        private int mint2ndLayerPCBMode = 0;

        /// <summary>
        /// With no initializer this holds default(DateTime), which equals DateTime.MinValue. That
        /// is the same value dtmBeg1 and dtmEnd1 get from new DateTime(0). It is a separate field
        /// from dtmEnd1, so writing one leaves the other unchanged.
        /// </summary>
        private DateTime mdtmEnd1;
        /// <summary>
        /// The four doubles describe two corners, (X1,Y1) and (X2,Y2). They all start at 0.0, so
        /// until they are set the box is a zero-size point at the origin. Being doubles, they can
        /// hold fractional coordinates, unlike the int mintX1..mintY2 fields below.
        /// </summary>
        private double mdblDrawingBoundsX1 = 0.0;
        private double mdblDrawingBoundsY1 = 0.0;
        private double mdblDrawingBoundsX2 = 0.0;
        private double mdblDrawingBoundsY2 = 0.0;
        private int mintGetObjectInfoMode = 0;

        /// <summary>
        /// Three independent ints, each starting at 0. Nothing in their declarations ties one to
        /// another, so setting one leaves the others unchanged.
        /// </summary>
        private int mintGenerateIronOnTransfer = 0;
        private int mintGenerateSolderMask = 0;
        private int mintShowingSolderMask = 0;

        private int mintNumberOfTextures = 0;

        private int mintNumberOfColorSchemes = 0;

        /// <summary>
        /// Starts at 0, like the other plain int flags here. Any meaning of a non-zero value comes
        /// only from the code that assigns and tests it.
        /// </summary>
        private int mintProcessingGUIColorSliderChange = 0;

        private int mintLastAdjSliderIndex = 0;

        private int mintLoadingColorScheme = 0;

        /// <summary>
        /// Starts at -1, which lies outside every zero-based list range, so it cannot be confused
        /// with a real first item at position 0. WinForms ComboBox and ListBox use the same -1 for
        /// SelectedIndex when nothing is selected.
        /// </summary>
        private int mintSelectedGUIObjectTypeIndex = -1;

        /// <summary>
        /// Static, so one value is shared by every frmMain instance and by code that has no
        /// reference to the form. Until something assigns it, it holds IntPtr.Zero.
        /// </summary>
        public static IntPtr mptrfrmMainHandle;

        /// <summary>
        /// Width and height start at 0. If either is ever used as a divisor before being set,
        /// integer division by 0 throws DivideByZeroException.
        /// </summary>
        private int mintOriginalImageWidth = 0;
        private int mintOriginalImageHeight = 0;

        /// <summary>
        /// Two separate mode fields. They are not exclusive by declaration, so both can be non-zero
        /// at the same time.
        /// </summary>
        private int mintMoveToMode = 0;
        private int mintMoveMode = 0;

        private int mintSelectedComponentImagesToMoveCount = 0;

        /// <summary>
        /// new Rectangle() gives X, Y, Width and Height all 0, the same value as Rectangle.Empty.
        /// Rectangle is a struct, so assigning this field copies the four values rather than
        /// sharing an object.
        /// </summary>
        private Rectangle mRectLastMakeComponent = new Rectangle();

        /// <summary>
        /// Starts at 1. Apart from the two connector offsets, it is the only mode-style int in this
        /// region that begins at neither 0 nor -1.
        /// </summary>
        private int mintFormLoading = 1;

        private int mintCopyFromMode = 0;

        private int mintCurrentComponentLevel = 0;

        /// <summary>
        /// The two pin hole fields below start at 0 instead of -1. Since 0 is a valid zero-based
        /// position, code cannot tell "unset" from "first item" by these values alone.
        /// </summary>
        private int mintAddComponentMode = 0;
        private int mintAddComponentModePin1MatrixHole = 0;
        private int mintAddComponentModePin2MatrixHole = 0;

        private int mintWithDelaysBetweenMotorMoves = 0;

        /// <summary>
        /// Starts at 0, which is a valid zero-based position.
        /// </summary>
        private int mintCurrentPCBBackupIndex = 0;

        private int mintFileLoadedFromExistingFile = 0;

        private int mintShowComponent = 0;

        /// <summary>
        /// The count starts at 0 and the index at -1. While the count is 0 there is no valid index
        /// 0..count-1, and -1 stays outside that range whatever the count becomes.
        /// </summary>
        private int mintComponentTypeCount = 0;
        private int mintComponentSubTypeCount = 0;
        private int mintComponentTypeIndex = -1;

        /// <summary>
        /// All four start at -1, so the unset pair (-1,-1) differs from the real top-left pixel
        /// (0,0). Ints hold only whole-pixel positions.
        /// </summary>
        private int mintX1 = -1;
        private int mintY1 = -1;
        private int mintX2 = -1;
        private int mintY2 = -1;

        /// <summary>
        /// Also start at -1. They are separate from mintX1/mintY1, so a previous point can be kept
        /// while the current one changes.
        /// </summary>
        private int mintLastX1 = -1;
        private int mintLastY1 = -1;

        /// <summary>
        /// This is the first of several count/index pairs that start at 0 and -1. For each pair, an
        /// index in 0..count-1 addresses an item. A start index of -1 is below that range even
        /// after the count grows.
        /// </summary>
        private int mintActiveObjectCount = 0;
        private int mintActiveObjectIndex = -1;

        private int mintObjectCount = 0;
        private int mintObjectIndex = -1;

        private int mintHoldView = 0;

        private int mintConnectedObjectCount = 0;
        private int mintConnectedObjectIndex = -1;

        private int mintConnectedLineObjectCount = 0;
        private int mintConnectedLineObjectIndex = -1;

        private int mintConnectedLineCollectionCount = 0;
        private int mintConnectedLineCollectionIndex = -1;

        private int mintConnectedLineCollectionItemCount = 0;
        private int mintConnectedLineCollectionItemIndex = -1;

        /// <summary>
        /// These counts have no matching index field. They are plain ints starting at 0.
        /// </summary>
        private int mintConnectedLineCollectionFlippedIndexSortedCount = 0;

        private int mintConnectedLineCollectionFlippedWithNoDuplicatesCount = 0;

        private int mintSelectedObjectsOfATypeCount = 0;
        private int mintSelectedObjectsOfATypeIndex = -1;

        private int mintObjectsOfATypeCount = 0;
        private int mintObjectsOfATypeIndex = -1;

        private int mintObjectsOfAGroupCount = 0;
        private int mintObjectsOfAGroupIndex = -1;

        private int mintSelectedMode = 0;

        private int mintSelectedObjectCount = 0;
        /// <summary>
        /// An int flag that starts at 0. It is declared beside mRectSelectedArea, which starts as
        /// an all-zero Rectangle.
        /// </summary>
        private int mintSelectedUsingRectangle = 0;

        private Rectangle mRectSelectedArea = new Rectangle();

        private int mintMatrixHoleCount = 0;
        private int mintMatrixHoleIndex = -1;

        /// <summary>
        /// Board size starts at 0 by 0. A Bitmap cannot be constructed with a zero width or height;
        /// that call throws ArgumentException.
        /// </summary>
        private int mintPCBDrawBoardWidth = 0;
        private int mintPCBDrawBoardHeight = 0;

        /// <summary>
        /// The begin and end indices start at -1 and are independent. Setting one leaves the other
        /// at -1.
        /// </summary>
        private int mintBegLineMatrixHoleIndexA = -1;
        private int mintEndLineMatrixHoleIndexA = -1;

        private int mintComponentDrillHoleCount = 0;
        private int mintComponentDrillHoleIndex = -1;

        private int mintObjectGroupCount = 0;
        private int mintObjectGroupIndex = -1;

        private int mintComponentPinHoleCount = 0;
        private int mintComponentPinHoleIndex = -1;

        private int mintComponentIndex = -1;

        private int mintComponentCount = 0;

        private int mintComponentDrillHoleMatrixIndexCount = 0;
        private int mintComponentDrillHoleMatrixIndexIndex = -1;

        /// <summary>
        /// Starts at 0, unlike the neighbouring -1 indices, so its initial value is itself a valid
        /// zero-based position.
        /// </summary>
        private int mintLastComponentPinDescIndex = 0;

        private int mintComponentPinDescCount = 0;
        private int mintComponentPinDescIndex = -1;

        private int mintComponentPinTypeRefCount = 0;
        private int mintComponentPinTypeRefIndex = -1;

        private int mintProcessorCount = 0;
        private int mintProcessorIndex = -1;

        /// <summary>
        /// The only fields in this region with non-zero, non-sentinel start values. They are
        /// mutable instance fields, not constants, so the code can change them at run time.
        /// </summary>
        private int mintConnectorTabToBigDrillHoleXOffset = -15;
        private int mintConnectorTabToBigDrillHoleYOffset = -11;

        /// <summary>
        /// Font size starts at 0; FontFamily starts null. Constructing a Font with size 0 throws
        /// ArgumentException, and using mff before it is assigned throws NullReferenceException.
        /// </summary>
        private float mfltLastFontSize = 0;
        private System.Drawing.FontFamily mff;

        /// <summary>
        /// All four bitmaps start null. Bitmap implements IDisposable, so whatever code replaces
        /// one of these references owns the GDI+ image it drops.
        /// </summary>
        private Bitmap bmppicTrace;
        private Bitmap bmppicPCB;
        private Bitmap bmppicPCBCopy;
        private Bitmap bmppicPCBCopyNothingSelected;

        /// <summary>
        /// Starts at 0, like the other counts in this region.
        /// </summary>
        private int mintPreDrillCenterCount = 0;

        /// <summary>
        /// These path counts have no initializer and default to 0. mintpathTracesIndex also
        /// defaults to 0, not the -1 most index fields here use.
        /// </summary>
        private int mintpathTracesCount;
        private int mintpathTracesIndex;
        private int mintpathDrillHoleOutlinesCount;

        private int mintpathScrewlHolesCount;
        private int mintpathScrewlHolesOutlinesCount;

        private int mintpathPerimiterCutsCount;
        private int mintpathTextCount;

        /// <summary>
        /// Both start null. Graphics wraps a GDI+ drawing surface and implements IDisposable. A
        /// Graphics made from a Bitmap draws only into that Bitmap, so it must not outlive it.
        /// </summary>
        private Graphics g;
        private Graphics g2;

        /// <summary>
        /// Starts at -1, outside the 0..count-1 range of any list it might index.
        /// </summary>
        private int mintMovingMode = 0;

        private int mintBaseObjectIndexInMoveMode = -1;

        /// <summary>
        /// Four separate drawing flags, each starting at 0. Each keeps its own value.
        /// </summary>
        private int mintDrawMode = 0;
        private int mintDrawOn = 0;
        private int mintBegEndLineMode = 0;
        private int mintAtLeastOneLineWasDrawn = 0;

        /// <summary>
        /// Starts at 0, so it has no effect on any size arithmetic until it is assigned.
        /// </summary>
        private int mintTaskBarHeight = 0;

        private int mintCopySelectedObjectsIfMouseMove = 0;

        /// <summary>
        /// Four separate key and button flags. Several can be non-zero together, so a check for a
        /// combination such as Ctrl+Shift must test each flag.
        /// </summary>
        private int mintLeftMouseButtonDown = 0;
        private int mintControlKeyDown = 0;
        private int mintShiftKeyDown = 0;
        private int mintAltKeyDown = 0;

        /// <summary>
        /// The G-code option fields that follow start at 0, so every option they hold begins
        /// cleared until something sets them.
        /// </summary>
        private int mintViewPathGenTestMode = 0;

        private int mintScratchMillingGCodeMode = 0;

        private int mintNumberOfExtraPassesTraceMilling = 0;

        /// <summary>
        /// An int flag paired with a Double amount. Both start at 0, so the amount is 0.0 even if
        /// the flag is set before the amount is assigned.
        /// </summary>
        private int mintXandYOffSetEveryOtherPass = 0;
        private Double mdblXandYOffSetEveryOtherPass = 0;

        private int mintGenGCodeForDrillHolesOnly = 0;
        private int mintSkipPreDrillsWithVBit = 0;
        private int mintRemoveDuplicateLines = 0;
        private int mintAddZUpDownToMakeAccelerationWork = 0;

        private int mintSwapXYAxes = 0;

        /// <summary>
        /// Three font counts, each starting at 0. The declarations link none of them to the others.
        /// </summary>
        private int mintInstalledFontCount = 0;

        private int mintNumberOfAppFonts = 0;

        private int mintNumberOfAppFontsLoadedIntoMemory = 0;

        /// <summary>
        /// X flip, Y flip and rotation are three independent ints, all starting at 0. A change to
        /// one leaves the other two as they were.
        /// </summary>
        private int mintXFlipped = 0;
        private int mintYFlipped = 0;
        private int mintRotateImage = 0;

        /// <summary>
        /// Starts at 0, which is also a valid first index for a rotation list such as cboRotation.
        /// </summary>
        private int mintLastRotationIndex = 0;

        /// <summary>
        /// Starts null. Image implements IDisposable, so replacing it leaves the old image's
        /// resources to its owner.
        /// </summary>
        private System.Drawing.Image mimgComponentImage;

        /// <summary>
        /// Size, move direction and size-change mode all start at 0.
        /// </summary>
        private int mintComponentImageWidth = 0;
        private int mintComponentImageHeight = 0;
        private int mintImageMoveDirection = 0;
        private int mintImageSizeChangeMode = 0;

        /// <summary>
        /// A counter starting at 0. An int wraps to negative past int.MaxValue in an unchecked
        /// context.
        /// </summary>
        private int mintRedrawTimes = 0;

        /// <summary>
        /// new DateTime(0) is zero ticks, the same value as DateTime.MinValue. Subtracting it from
        /// a real time therefore gives a very large TimeSpan rather than a short interval.
        /// </summary>
        private DateTime dtmBeg1 = new DateTime(0);
        private DateTime dtmEnd1 = new DateTime(0);

        private int mintIgnore = 0;

        private int mintControlThatInitiatedTheIndexChange = 0;

        /// <summary>
        /// Starts at 0, unlike SelectedIndex on WinForms lists, which uses -1 for no selection.
        /// </summary>
        private int mintSelectedRowIndex = 0;

        /// <summary>
        /// Page index, items per page and page count all start at 0. Any division by
        /// mintNumberOfItemsPerPage while it is still 0 throws DivideByZeroException.
        /// </summary>
        private int mintPageIndex = 0;
        private int mintNumberOfItemsPerPage = 0;
        private int mintNumberOfPages = 0;

        /// <summary>
        /// Starts at 0, like the other plain int flags.
        /// </summary>
        private int mintToPinMode = 0;

        /// <summary>
        /// Both the count and the index start at 0. Here index 0 is in range only once the count is
        /// at least 1.
        /// </summary>
        private int mintComponentReferenceImageFileSpecArrayCount = 0;
        private int mintComponentReferenceImageFileSpecArrayIndex = 0;

        #endregion

        #region Windows Form Designer generated code

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// This and every control field below start null. Touching one before it is constructed
        /// throws NullReferenceException.
        /// </summary>
        private System.Windows.Forms.PictureBox picPCB;

        /// <summary>
        /// Menu items hang under this MenuStrip. Each ToolStripMenuItem raises its own Click event.
        /// </summary>
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem preferencesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem generateGCodeToolStripMenuItem;
        /// <summary>
        /// Each Button raises Click only on a real press or through PerformClick.
        /// </summary>
        private System.Windows.Forms.Button btnAddLinesMode;
        private System.Windows.Forms.Button btnAddDrillHolesMode;
        private System.Windows.Forms.Button btnGenerateTraces;
        private System.Windows.Forms.Button btnGenerateGCode;
        private System.Windows.Forms.Button btnViewPCBOrTraces;
        private System.Windows.Forms.Button btnUndo;
        private System.Windows.Forms.Button btnRedo;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Label lblObjectCount;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        /// <summary>
        /// TextBox.Text is a string, never null after construction, but it can be empty.
        /// </summary>
        private System.Windows.Forms.TextBox txtObjectListInfo;
        private System.Windows.Forms.Button btnShowObjectList;
        private System.Windows.Forms.Button btnSavePic;
        private System.Windows.Forms.Button btnPCBFiles;
        private System.Windows.Forms.Button btnAddScrewHolesMode;
        /// <summary>
        /// Panels group child controls. Hiding a Panel hides every control inside it.
        /// </summary>
        private System.Windows.Forms.Panel pnlPCBFiles;
        private System.Windows.Forms.TextBox txtPCBName;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.ListBox lstPCBFiles;
        private System.Windows.Forms.Button btnOpenPCBPicsDirectory;
        private System.Windows.Forms.Button btnOpenPCBFilesDirectory;
        private System.Windows.Forms.Button btnRefreshPCBFileList;
        private System.Windows.Forms.Button btnAddPerimeterCutsMode;
        /// <summary>
        /// A ComboBox reports SelectedIndex -1 when no item is chosen. Its Text can differ from any
        /// item when the style lets the user type.
        /// </summary>
        private System.Windows.Forms.ComboBox cboScrewHoleDiameterInMM;
        private System.Windows.Forms.ComboBox cboPerimeterCutShape;
        private System.Windows.Forms.Button btnSelectMode;
        /// <summary>
        /// These four labels are internal, not private, so any type in the same assembly can read
        /// or change them.
        /// </summary>
        internal System.Windows.Forms.Label lblCtrl;
        internal System.Windows.Forms.Label lblCaps;
        internal System.Windows.Forms.Label lblAlt;
        internal System.Windows.Forms.Label lblShift;
        private System.Windows.Forms.Button btnText;
        private System.Windows.Forms.ComboBox cboDrillHoleDiameterInMM;
        /// <summary>
        /// Holds the G-code file list and the G-code text box. Its Visible setting governs those
        /// children.
        /// </summary>
        private System.Windows.Forms.Panel pnlGCode;
        private System.Windows.Forms.ListBox lstGCodeFiles;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnRefreshGCodeFiles;
        private System.Windows.Forms.Button btnOpenGCodeFilesDirectory;
        private System.Windows.Forms.TextBox txtGCode;
        private System.Windows.Forms.Button btnGCode3DViewer;
        private System.Windows.Forms.Button btnGCodeFiles;
        private System.Windows.Forms.Button btnViewGCodeText;
        private System.Windows.Forms.Button btnNextObject;
        private System.Windows.Forms.Button btnPreviousObject;
        /// <summary>
        /// A PictureBox shows whatever Image is assigned to it. It does not copy or dispose that
        /// image, so the owner of the Bitmap must keep it alive while it is displayed.
        /// </summary>
        private System.Windows.Forms.PictureBox picTrace;

        /// <summary>
        /// Holds the controls for building a component. Hiding it hides all of them.
        /// </summary>
        private System.Windows.Forms.Panel pnlMakeComponent;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtComponentImageFileName;
        private System.Windows.Forms.Button btnMakePicBigger;
        private System.Windows.Forms.Button btnMakePicSmaller;
        private System.Windows.Forms.Button btnCloseAddNewBoard;
        private System.Windows.Forms.Button btnSaveComponent;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtComponentName;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cboComponentType;
        private System.Windows.Forms.ListBox lstComponentImageFiles;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cboImageRotation;
        /// <summary>
        /// Size and position text boxes hold strings. Numeric use requires parsing, and int.Parse
        /// throws FormatException on empty or non-numeric text.
        /// </summary>
        private System.Windows.Forms.TextBox txtNewImageHeight;
        private System.Windows.Forms.TextBox txtNewImageWidth;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btnLargerY;
        private System.Windows.Forms.Button btnLargerX;
        private System.Windows.Forms.Button btnSmallerY;
        private System.Windows.Forms.Button btnSmallerX;
        private System.Windows.Forms.Button btnMovePicRight;
        private System.Windows.Forms.Button btnMovePicUp;
        private System.Windows.Forms.Button btnMovePicLeft;
        private System.Windows.Forms.Button btnMovePicDown;
        private System.Windows.Forms.TextBox txtImageYPosition;
        private System.Windows.Forms.TextBox txtImageXPosition;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label13;
        /// <summary>
        /// A Windows Forms Timer raises Tick on the UI thread through the message loop. Handlers
        /// can therefore touch controls directly, but a long handler freezes the form.
        /// </summary>
        private System.Windows.Forms.Timer tmrUpdateScreen;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Panel pnlComponentReSize;
        private System.Windows.Forms.Panel pnlMatrixHoleColor;
        private System.Windows.Forms.Label label19;
        /// <summary>
        /// RadioButtons with AutoCheck in the same container are mutually exclusive. Checking one
        /// clears the others in that container.
        /// </summary>
        private System.Windows.Forms.RadioButton optWhitePen;
        private System.Windows.Forms.RadioButton optRedPen;
        private System.Windows.Forms.RadioButton optBlackPen;
        private System.Windows.Forms.Button btnHidePinMap;
        private System.Windows.Forms.Button btnEnterPinMap;
        private System.Windows.Forms.Button btnOpenComponentImageFilesDirectory;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Button btnRotateComponentObject;
        private System.Windows.Forms.PictureBox picToolbar;
        private System.Windows.Forms.Panel pnlComponentPinDesc;
        private System.Windows.Forms.PictureBox picPinDescriptors;
        private System.Windows.Forms.PictureBox picPinDesc;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Button btnToPin;
        private System.Windows.Forms.Button btnClearPinDescItem;
        private System.Windows.Forms.Button btnPageDown;
        private System.Windows.Forms.Button btnPageUp;
        private System.Windows.Forms.Button btnClosePinDescPanel;
        private System.Windows.Forms.Button btnRefreshComponentImagesFiles;
        private System.Windows.Forms.Button btnReference;
        private System.Windows.Forms.PictureBox picComponentReference;
        private System.Windows.Forms.ToolStripMenuItem adminToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem makeICChipsToolStripMenuItem;
        private System.Windows.Forms.Button btnComponents;
        private System.Windows.Forms.ToolStripMenuItem makeConnectorsToolStripMenuItem;
        private System.Windows.Forms.Panel pnlComponents;
        private System.Windows.Forms.Button btnGoBack;
        private System.Windows.Forms.Button btnGoForward;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtSearchComponents;
        /// <summary>
        /// Each setting in this panel is a string in a TextBox. Values such as feed rates and Z
        /// heights must be parsed before numeric use, with a culture-dependent decimal separator
        /// for double.Parse.
        /// </summary>
        private System.Windows.Forms.Panel pnlGCodeSettings;
        private System.Windows.Forms.Button btnCancelGCodeSettingsChange;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox txtYScale;
        private System.Windows.Forms.TextBox txtZInitialDownHeightForPerimeterCuts;
        private System.Windows.Forms.TextBox txtZDownHeightForVBitPreDrills;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox txtZDepthPerPassPerimeterMilling;
        private System.Windows.Forms.TextBox txtZDownFeedRateTo1mm;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox txtXScale;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox txtMillingBitFeedRate;
        private System.Windows.Forms.TextBox txtZDrilDownPenetrateFeedRate;
        private System.Windows.Forms.TextBox txtG00FeedRate;
        private System.Windows.Forms.TextBox txtZUpFeedRate;
        private System.Windows.Forms.TextBox txtNumberOfPassesPerimeterMilling;
        private System.Windows.Forms.TextBox txtZDownHeightForTraces;
        private System.Windows.Forms.TextBox txtZDownHeightForDrills;
        private System.Windows.Forms.TextBox txtVBitFeedRate;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox txtZSafeHeight;
        private System.Windows.Forms.Button btnDefaultVBitMillingSettings;
        private System.Windows.Forms.Button btnDefaultScribeScratchMillingSettings;
        private System.Windows.Forms.Button btnSaveGCodeSettings;
        private System.Windows.Forms.Button btnApplyGCodeSettings;
        private System.Windows.Forms.Button btnGCodeSettings;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.TextBox txtNumberOfExtraPassesTraceMilling;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.TextBox txtZDepthPerExtraPassesTraceMilling;
        /// <summary>
        /// The two milling-style radio buttons exclude each other only if they share a parent
        /// container.
        /// </summary>
        private System.Windows.Forms.RadioButton radioVBitMilling;
        private System.Windows.Forms.RadioButton radioScribeTraceScratchMilling;
        private System.Windows.Forms.Label label51;
        /// <summary>
        /// A CheckBox exposes Checked as a bool. It raises CheckedChanged on every change,
        /// including changes made in code.
        /// </summary>
        private System.Windows.Forms.CheckBox chkOffSetOnEveryOtherPass;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.TextBox txtXandYOffSetOnEveryOtherPass;
        private System.Windows.Forms.CheckBox chkRemoveDuplicateLines;
        private System.Windows.Forms.CheckBox chkAddZUpDownToMakeAccelerationWork;
        private System.Windows.Forms.CheckBox chkSkipPreDrillsWithVBit;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.TextBox txtZHeightForBitChanges;
        private System.Windows.Forms.CheckBox chkDoTracesOfOutlinesOfScrewHolesAndPerimiterOnly;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label58;
        /// <summary>
        /// Holds search terms. Its Text can be empty or hold a value that is not in its Items list.
        /// </summary>
        private System.Windows.Forms.ComboBox cboSearchText;
        private System.Windows.Forms.Button btnSearchGCodeText;
        private System.Windows.Forms.Button btnNextSection;
        private System.Windows.Forms.Button btnPreviousSection;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripMenuItem makeTransistorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem makeCapacitorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem makeResistorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem colorAdjusterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem makeBigMOSFETToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem makeComponentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem partsListToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wireUpComponentsToolStripMenuItem;
        /// <summary>
        /// A CheckBox whose Checked value any code can read at any time. It has no effect until
        /// that value is read.
        /// </summary>
        private System.Windows.Forms.CheckBox chkRepeatAddMode;
        private System.Windows.Forms.ToolStripMenuItem cropCirclesToolStripMenuItem;
        private System.Windows.Forms.Button btnCopyFrom;
        private System.Windows.Forms.Button btnOpenComponentImageFilesDirectory2;
        private System.Windows.Forms.ToolStripMenuItem imageProcessingToolStripMenuItem;
        private System.Windows.Forms.Panel pnlText;
        private System.Windows.Forms.ComboBox cboFontSize;
        private System.Windows.Forms.ComboBox cboFont;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtTextToAdd;
        private System.Windows.Forms.Button btnImageProcessing;
        private System.Windows.Forms.Button btnComponentSearchOnInternet;
        private System.Windows.Forms.ToolStripMenuItem referenceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutPCBMakerToGCodeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem camoticsGCodeViewerSoftwareWebsiteToolStripMenuItem;
        private System.Windows.Forms.Button btnMoveMode;
        private System.Windows.Forms.Button btnMoveTo;
        private System.Windows.Forms.Button btnMakeComponent;
        private System.Windows.Forms.Button btnMove;
        private System.Windows.Forms.ToolStripMenuItem makeHeaderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem makeJumperWireToolStripMenuItem;
        private System.Windows.Forms.Button btnRefreshComponentTypes;
        private System.Windows.Forms.ToolStripMenuItem textToHardCodeToolStripMenuItem;
        private System.Windows.Forms.Button btnDeleteObjectData;
        private System.Windows.Forms.Button btnEditImage;
        private System.Windows.Forms.Button btnPinOut;
        private System.Windows.Forms.Button btnDataSheet;
        private System.Windows.Forms.Button btnShopping;
        private System.Windows.Forms.Button btnSchematic;
        private System.Windows.Forms.ToolStripMenuItem componentInternetSearchSettingsToolStripMenuItem;
        private System.Windows.Forms.Button btnVideo;
        private System.Windows.Forms.ToolStripMenuItem loadLastSavedDrawingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem make2ndLayerPCBBoardOnTopOfCurrentPCBImageToolStripMenuItem;
        private System.Windows.Forms.CheckBox chkDoNotStopForBitChangesUnder1mm;
        private System.Windows.Forms.ToolStripMenuItem makePotentiometerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem makeMiscComponentsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem activateLicenseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem encryptAllComponentsToolStripMenuItem;
        private System.Windows.Forms.Button btnMakeComponentEditMode;
        private System.Windows.Forms.Button btnMakeComponentAddMode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cboRotation;
        private System.Windows.Forms.Button btnCode;
        private System.Windows.Forms.Button btnNotes;
        private System.Windows.Forms.Panel pnlNotes;
        private System.Windows.Forms.Button btnCloseNotesPanel;
        private System.Windows.Forms.Button btnSaveNotes;
        private System.Windows.Forms.TextBox txtNotes;
        private System.Windows.Forms.Panel pnlCode;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Button btnCloseCodePanel;
        private System.Windows.Forms.Button btnSaveCode;
        private System.Windows.Forms.Label lblNotesFileSpec;
        private System.Windows.Forms.Label lblCodeFileSpec;
        private System.Windows.Forms.Button btnOpenNotesFolder;
        private System.Windows.Forms.Button btnOpenCodeFolder;
        private System.Windows.Forms.Button btmArduinoIDE;
        private System.Windows.Forms.Button btnLibrary;
        private System.Windows.Forms.Panel pnlLibrary;
        private System.Windows.Forms.Button btnOpenLibraryDir;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Button btnCloseLibraryProjectZipFiles;
        private System.Windows.Forms.ListBox lstLibraryFiles;
        private System.Windows.Forms.Button btnCopy;
        /// <summary>
        /// Another PictureBox; it shows only the Image assigned to it and does not own that image.
        /// </summary>
        private System.Windows.Forms.PictureBox picToolTips;
        private System.Windows.Forms.Button btnGenerateIronOnTransfer;
        private System.Windows.Forms.PictureBox picIronOnTransfer;
        private System.Windows.Forms.Button btnObjectInfo;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Button btnAddToLibrary;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.TextBox txtDrillHoleIsolationTracesFeedRate;
        private System.Windows.Forms.CheckBox chkGenGCodeForDrillHolesOnly;
        private System.Windows.Forms.CheckBox chkSwapXYAxes;
        private System.Windows.Forms.CheckBox chkAddX0Y0PositionMarker;
        private System.Windows.Forms.CheckBox chkSortGCode;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Label label75;
        /// <summary>
        /// Rows, columns and spacings here are strings and need parsing. A row or column count of 0
        /// or less gives nothing to repeat.
        /// </summary>
        private System.Windows.Forms.Panel pnlGCodeRepeater;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.TextBox txtRepeaterSpaceBetweenRows;
        private System.Windows.Forms.TextBox txtRepeaterNumerOfRows;
        private System.Windows.Forms.TextBox txtRepeaterSpaceBetweenCols;
        private System.Windows.Forms.TextBox txtRepeaterNumerOfCols;
        private System.Windows.Forms.Label label66;
        /// <summary>
        /// The printer X and Y scales in this panel are strings. Non-numeric text fails to parse.
        /// </summary>
        private System.Windows.Forms.Panel pnlPrintTonerTransfer;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.Button btnPrintTonerTransfer;
        private System.Windows.Forms.TextBox txtPrinterYScale;
        private System.Windows.Forms.Button btnCloseIronOnTransfer;
        private System.Windows.Forms.TextBox txtPrinterXScale;
        private System.Windows.Forms.Button btnSavePrintSettings;
        private System.Windows.Forms.ToolStripMenuItem toolTipsOnOffToolStripMenuItem;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button btnGenerateSolderMask;
        /// <summary>
        /// The last menu item declared. Like every control field, it is null until constructed.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem deleteAllImagesInPCBMakerReadDirToolStripMenuItem;

        #endregion

        #region Win32 API

        /// <summary>
        /// Moves keyboard focus to the given window. It works only for windows attached to the
        /// calling thread's message queue.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetFocus")]
        private static extern bool SetFocus(IntPtr hWnd);

        [DllImport("user32.dll", EntryPoint = "SetApplicationWindow")]
        private static extern bool SetApplicationWindow(IntPtr hWnd);

        /// <summary>
        /// Brings the window's thread to the foreground and activates it. Windows can refuse the
        /// request, for example when the caller does not own the foreground, and then it returns
        /// false.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// Sends Msg to the window procedure of hWnd and blocks until that procedure returns. The
        /// meaning of the result depends on the message sent.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, int wParam, int lParam);

        /// <summary>
        /// Synthesizes a keyboard event for virtual key bVk. The KEYEVENTF_KEYUP bit in dwFlags
        /// marks a release, so a full keystroke takes one call without it and one with it.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "keybd_event")]
        private static extern void keybd_event(byte bVk, byte bScan, uint dwFlags, UIntPtr dwExtraInfo);

        /// <summary>
        /// Tells the system the thread needs the system or display kept awake. It returns the
        /// previous state, or 0 on failure. With SetLastError true, Marshal.GetLastWin32Error
        /// returns the failure code.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "SetThreadExecutionState", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern EXECUTION_STATE SetThreadExecutionState(EXECUTION_STATE esFlags);

        /// <summary>
        /// Reads the physical state of a virtual key at the moment of the call. The result is
        /// negative when the most significant bit is set, meaning the key is down, so a test is
        /// GetAsyncKeyState(vk) &lt; 0.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "GetAsyncKeyState")]
        private static extern short GetAsyncKeyState(int vKey);

        /// <summary>
        /// Sets the window's position and size in one call, in parent client coordinates for a
        /// child window or screen coordinates for a top-level window. When redraw is true, the
        /// window is repainted.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "MoveWindow")]
        private static extern bool MoveWindow(IntPtr h, int x, int y, int width, int height, bool redraw);

        #endregion

        #endregion  //initialization
    }
}
