/*
 * Runs an image-editing window for component pictures. It loads a bitmap from the current-work
 * folder, a component-type image folder or a typed directory, and keeps edit steps in the 100-slot
 * array mbmpDraw. The user can drag a selection over the picture. The mouse handlers build the
 * selection rectangle mRect from a press, drag and release, snapping it to edges and clamping it
 * to the bitmap. RedrawRedSelection then restores clean pixels from mbmpCurrentOriginal and
 * outlines the selection as a rectangle, rounded rectangle or ellipse. A click can instead pick a
 * key colour, a set-to colour or the next of 14 morph points, and the morph points are saved to
 * and loaded from a text file.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing.Text;


namespace PCBMaker
{
    public partial class frmImageProcessing : Form
    {
        /// <summary>
        /// Win32 imports from user32. FindWindow looks up a top-level window by class name or title
        /// and returns its handle. SetForegroundWindow brings the window with that handle to the
        /// front.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        private int mintFrameIndex = 0;
        private int mintFrameCount = 60;

        /// <summary>
        /// State for picking morph points. While mintSetMorphPointsMode is 1, each click on picDraw
        /// stores the next of mintMorphPointsCount points for the bitmap chosen by
        /// mintMorphBitmapIndex. mintMorphPointsIndex says which point comes next.
        /// </summary>
        private int mintSetMorphPointsMode = 0;
        private int mintMorphPointsIndex = 0;
        private int mintMorphPointsCount = 14;
        private int mintMorphBitmapIndex = 0;
        /// <summary>
        /// With 0, the image list is read from the component-type folder under the app data
        /// directory; with 1, from the folder typed in txtImageDir. See
        /// lstComponentImageFiles_MouseDoubleClick.
        /// </summary>
        private int mintSetDirectoryEnabled = 0;
        /// <summary>
        /// Set to 1 while frmImageProcessing_Load runs and back to 0 when it finishes.
        /// </summary>
        private int mintFormLoading = 0;

        /// <summary>
        /// Indexed as [bitmap 0 or 1, point 0 to 13, coordinate 0 for X or 1 for Y], in picDraw
        /// pixel coordinates. The middle size must match mintMorphPointsCount, which the save and
        /// load loops use as the point count.
        /// </summary>
        private int[,,] mintMorphPoints = new int[2, 14, 2];
        /// <summary>
        /// Prompt text for each morph point, shown in txtMorphPointDescText as each point is asked
        /// for.
        /// </summary>
        private string[] mstrMorphPointDescText = new string[14];
        /// <summary>
        /// File specs of the two morph bitmaps, written as the first line of each bitmap's block in
        /// the morph data file.
        /// </summary>
        private string[] mstrMorphBmpFileSpec = new string[2];

        /// <summary>
        /// Per-pixel work buffers sized to the 1920 by 1040 limits given by mintMaxBitmapWidth and
        /// mintMaxBitmapHeight, so each holds one value per pixel of a bitmap up to that size.
        /// </summary>
        private int[,] mintBarTotalLight = new int[1920, 1040];
        private int[,] mintDiffIn2HorizontalBars = new int[1920, 1040];
        private int[,] mintDiffIn2VerticalBars = new int[1920, 1040];
        private const int mintMaxBitmapWidth = 1920;
        private const int mintMaxBitmapHeight = 1040;
        private const int mintBarWidth = 60;
        private const int mintBarHeight = 60;

        private int[,,] mintInternalDiffRGGBBR = new int[1920, 1040, 3];
        private int[,,] mintInternalAbsDiffRGGBBR = new int[1920, 1040, 3];
        private int[,] mintTotalInternalAbsDiffRGGBBR = new int[1920, 1040];
        private int[,,] mintExternalDiffRGGBBR = new int[1920, 1040, 3];
        private int[,,] mintExternalAbsDiffRGGBBR = new int[1920, 1040, 3];
        private int[,] mintTotalExternalAbsDiffRGGBBR = new int[1920, 1040];

        private int[,,] mintRectMinColor = new int[5, 100, 5];
        private int[,,] mintRectMaxColor = new int[5, 100, 5];

        private int[,,] mintDiffColor = new int[1920, 1040, 3];
        private int[,,] mintAbsDiffColor = new int[1920, 1040, 3];
        private int[,] mintTotalAbsDiffColor = new int[1920, 1040];

        private int[,] mintTotalDiffScore = new int[1920, 1040];

        private int[,,] mintHorizontalBarColorTotalA = new int[1920, 1040, 7];
        private int[,,] mintHorizontalBarColorTotalB = new int[1920, 1040, 7];
        private int[,,] mintVerticalBarColorTotalA = new int[1920, 1040, 7];
        private int[,,] mintVerticalBarColorTotalB = new int[1920, 1040, 7];

        private int[,,] mintHorizontalABBarDifferences = new int[1920, 1040, 7];
        private int[,,] mintVerticalABBarDifferences = new int[1920, 1040, 7];

        private int[,] mintHorizontalABBarDifferencesSummed = new int[1920, 1040];
        private int[,] mintVerticalABBarDifferencesSummed = new int[1920, 1040];

        private int[,] mintBigChangeInTotalDiffScoreSetOutlinePoint = new int[1920, 1040];

        private int[,] mintBigChangeInBarColorsHorizontal = new int[1920, 1040];
        private int[,] mintBigChangeInBarColorsVertical = new int[1920, 1040];

        private GraphicsPath gpOutline = new GraphicsPath();

        private int mintABBarDiffThreshold = 0;
        private int mintCropped = 0;


        /// <summary>
        /// Colour most recently picked from the image by a key click or a set-to click; both picks
        /// write it.
        /// </summary>
        private Color mcolorKey = Color.Green;

        /// <summary>
        /// Set to 1 while the next click on picDraw should pick the key colour instead of starting
        /// a selection.
        /// </summary>
        private int mintKeyMode = 0;

        /// <summary>
        /// Set to 1 while the next click should pick the set-to colour; picDraw_MouseDown clears it
        /// after one pick.
        /// </summary>
        private int mintSetToMode = 0;

        /// <summary>
        /// Graphics for the current step's bitmap in mbmpDraw, created anew on each mouse press.
        /// RedrawRedSelection does nothing while it is still null.
        /// </summary>
        private Graphics g;

        /// <summary>
        /// Outline of the current selection, rebuilt from mRect on each RedrawRedSelection call and
        /// drawn with PenRed.
        /// </summary>
        private GraphicsPath pathPerimiterCuts = new GraphicsPath();

        /// <summary>
        /// Back colour that marks a mode button as switched on; SystemColors.Control marks it off.
        /// </summary>
        public Color mColorButtonSelectedBackColor = Color.FromArgb(255, 180, 220, 180);

        /// <summary>
        /// Edit steps, up to 100. mintmbmpDrawCount says how many are in use and mintmbmpDrawIndex
        /// which one is shown.
        /// </summary>
        private Bitmap[] mbmpDraw = new Bitmap[100];
        private Bitmap mbmpOriginal;

        private string mstrOriginalFileSpec = "";
        private string mstrProcessedFileSpec = "";
        /// <summary>
        /// Working folders under frmMain.mstrAppDataDir. They are built when the form object is
        /// created, so that static value must be set before then.
        /// </summary>
        private string mstrOriginalDir = (frmMain.mstrAppDataDir + @"\GUI\ImageProcessor\Original");
        private string mstrProcessedDir = (frmMain.mstrAppDataDir + @"\GUI\ImageProcessor\Processed");
        private string mstrCurrentWorkDir = (frmMain.mstrAppDataDir + @"\GUI\ImageProcessor\CurrentWork");
        private string mstrArchivesDir = (frmMain.mstrAppDataDir + @"\GUI\ImageProcessor\Archives");

        /// <summary>
        /// Set to 1 while Shift or Control is held. Shift makes a dragged selection square, and
        /// Control turns off the edge snapping in the mouse handlers.
        /// </summary>
        private int mintShiftKeyDown = 0;
        private int mintControlKeyDown = 0;

        private int mintmbmpDrawCount = 0;
        private int mintmbmpDrawIndex = 0;

        /// <summary>
        /// Unmarked copy of the shown step. Drags and step changes copy it back over mbmpDraw, so
        /// red outlines drawn during a drag are wiped before a new drag or a step change.
        /// </summary>
        private Bitmap mbmpCurrentOriginal;
        private Bitmap mbmpResult;
        private Bitmap mbmpGreenScreen;
        private Bitmap mbmpTransparent;

        private int mintDrawMode = 0;
        /// <summary>
        /// Press point of the current drag; the drag grows only right and down from it.
        /// </summary>
        private int mintBegX = 0;
        private int mintBegY = 0;
        private int mintLastX = 0;
        private int mintLastY = 0;
        private int mintX2 = 0;
        private int mintY2 = 0;
        /// <summary>
        /// Current selection in bitmap pixels. The mouse handlers set it, and the move and size
        /// buttons nudge it.
        /// </summary>
        private Rectangle mRect = new Rectangle(0, 0, 0, 0);
        private Rectangle mRectA = new Rectangle(0, 0, 0, 0);
        private Rectangle mRectB = new Rectangle(0, 0, 0, 0);

        private int mintRectAreaSelectedIndex = -1;
        private int mintRectAreaSelectedCount = 0;
        private int[] mintRectAreaSelected = new int[100];

        private int mintRectAreaIndex = -1;
        private int mintRectAreaCount = 0;
        private Rectangle[] mRectArea = new Rectangle[100];
        private int[] mintAreaType = new int[100];
        PictureBox[] mpicRectArea = new PictureBox[100];

        private int mintKeepAreaRectCount = 0;
        private int mintKeepAreaRectIndex = 0;
        private Rectangle[] mRectKeepArea = new Rectangle[100];
        private Rectangle[] mRectMakeGreen = new Rectangle[100];
        PictureBox[] mpicRectKeep = new PictureBox[50];
        PictureBox[] mpicRectMakeGreen = new PictureBox[50];

        private int mintRectanglesHaveBeenLoadedIntoPictureBoxes = 0;

        private int mintMatchCount = 0;

        Pen PenRed = new Pen(Color.Red, 1);

        /// <summary>
        /// Copy of mRect taken at the start of every RedrawRedSelection call.
        /// </summary>
        Rectangle mLastRect = new Rectangle(0, 0, 0, 0);

        /// <summary>
        /// Set to 1 when chkPerfectCircle is checked. When the bottom clamp shortens a selection,
        /// its width is then set to the new height too.
        /// </summary>
        private int mintPerfectCircle = 0;

        private System.ComponentModel.IContainer components;
        private PictureBox picDraw;
        private Button btnSaveNewColorPic;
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
        private Button btnCrop;
        private Button btnUseLastRectangle;
        private Button button11;
        private Button btnCopyFile;
        private Button btnColor;
        private Button btnReSize;
        private Button btnSetColorToTransparent;
        private Button btnOCR;
        private Button btnSave;
        private Button btnCopy;
        private PictureBox picProcessed;
        private TextBox txtName;
        private Panel pnlImageFiles;
        private ComboBox cboPerimeterCutShape;
        private Button btnKey;
        private PictureBox picKey;
        private Button btnGoBack;
        private Button btnGoForward;
        private Label labelIndex;
        private Label lblIndex;
        private Button button1;
        private Button btnPanelImageFiles;
        private Button btnSaveAll;
        private Button btnResetCount;
        private Panel pnlColorAdjuster;
        private Button btnRevert;
        private Button btnGetRGGBBRDifferences;
        private Button btnShowReport;
        private Button btnRun;
        private Button btnGetExactPixelMatchCount;
        private Button btnClearRectangles;
        private Button btnKeep;
        private Button btnSetRectB;
        private Button btnSetRectA;
        private Button btnTake;
        private RadioButton radioAllPixels;
        private RadioButton radioExcludeSelection;
        private RadioButton radioIncludeSelectionOnly;
        private VScrollBar vScrollBar4;
        private VScrollBar vScrollBar3;
        private VScrollBar vScrollBar2;
        private Button btnMakeGreen;
        private VScrollBar vScrollBar7;
        private VScrollBar vScrollKeyDiffThreshold1Color;
        private VScrollBar vScrollBar6;
        private VScrollBar vScrollBar5;
        private VScrollBar vScrollKeyDiffThreshold2Colors;
        private VScrollBar vScrollKeyDiffThreshold3Colors;
        private VScrollBar vScrollBar1;
        private Label label5;
        private Label label4;
        private Label label21;
        private Label label25;
        private Label label9;
        private Label label24;
        private Label label20;
        private Label label23;
        private Label label19;
        private Label label10;
        private Label label8;
        private Label label22;
        private Label label3;
        private Label label6;
        private Label label2;
        private Label label1;
        private TextBox txtColorB;
        private TextBox txtThresholdBRDiff;
        private TextBox txtColorG;
        private TextBox txtThreshold1Color;
        private TextBox txtThresholdGBDiff;
        private TextBox txtReport;
        private TextBox txtARGB;
        private TextBox txtThreshold2Colors;
        private TextBox txtThresholdRGDiff;
        private PictureBox picKey2;
        private TextBox txtThreshold3Colors;
        private TextBox txtColorR;
        private TextBox txtColorA;
        private Button btnOutline;
        private VScrollBar vScrollBarOutlineColorDiffThreshold;
        private Label label26;
        private TextBox txtOutlineColorDiffThreshold;
        private Button btnApplyColorAdjustment;
        private VScrollBar vScrollBarOutlineInternalDiffThreshold;
        private TextBox txtOutlineInternalDiffThreshold;
        private VScrollBar vScrollBarOutlineExternalDiffThreshold;
        private Label label30;
        private Label label29;
        private Label label28;
        private TextBox txtOutlineExternalDiffThreshold;
        private Button btnExclude;
        private Button btnIncludeRect;
        private Button btnGetPathFromOutline;
        private Label lblMonitor;
        private Button btnGetBarDiff;
        private Button btnGreen;
        private Label label27;
        private Button btnRotate;
        private TextBox txtAngleToRotate;
        private PictureBox picSetTo;
        private Button btnSetTo;
        private Label label31;
        private PictureBox picSetTo2;
        private Button btnGo;
        private Button btnRefreshComponentTypes;
        private ComboBox btnSetDirectory;
        private Button btnResizeImage;
        private Label label32;
        private TextBox txtPercent;
        private Button btnSetDirectories;
        private Label label34;
        private Label label33;
        private TextBox txtImageDir;
        private Button btnResizeImageStretch;
        private TextBox txtStretchHeightPercent;
        private TextBox txtStretchWidthPercent;
        private Button btnSetMorphPoints;
        private Button btnMorph;
        private TextBox txtMorphPointDescText;
        private Button btnSetMorphFromBmp;
        private Button btnSetMorphToBmp;
        private Button btnMakeMorphVideo;
        private Button btnReverseLeftRight;
        private Button btnReverseUpDown;



        public frmImageProcessing()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets up the form in a fixed order. It fills the shape list, then loads the component
        /// types, morph data, last settings and image list, and finally opens the current-work
        /// image if one exists.
        /// </summary>
        private void frmImageProcessing_Load(object sender, EventArgs e)
        {
            mintFormLoading = 1;

            // The item order matters, because RedrawRedSelection picks the outline shape by index:
            // 0 is a rectangle, 1 a rounded rectangle and 2 an ellipse.
            cboPerimeterCutShape.Items.Add("Rectangle");
            cboPerimeterCutShape.Items.Add("Rounded Rectangle");
            cboPerimeterCutShape.Items.Add("Ellipse");
            cboPerimeterCutShape.SelectedIndex = 0;

            LoadComponentTypes();
            LoadMorphData();
            LoadLastImageProcessingSettings();
            LoadComponentImages();

            // The component editor's Edit Image copies its image here before opening this window.
            string strFileSpec = mstrCurrentWorkDir + "\\Image0.png";
            // A found image becomes the only edit step, at index 0. The kept step, the unmarked
            // copy and the picture box each get their own Bitmap object, so drawing on one does
            // not change the others.
            if (File.Exists(strFileSpec))
            {
                mintmbmpDrawCount = 1;
                mintmbmpDrawIndex = 0;
                mbmpDraw[mintmbmpDrawIndex] = LoadBitmapUnlocked(strFileSpec);
                mbmpCurrentOriginal = (Bitmap)mbmpDraw[mintmbmpDrawIndex].Clone();
                picDraw.Size = mbmpDraw[mintmbmpDrawIndex].Size;
                picDraw.Image = (Bitmap)mbmpDraw[mintmbmpDrawIndex].Clone();
            }

            mintFormLoading = 0;
        }

        /// <summary>
        /// Turns the key-colour pick on or off; picDraw_MouseDown takes the next click as the key.
        /// </summary>
        private void btnKey_Click(object sender, EventArgs e)
        {
            if (mintKeyMode == 0)
            {
                mintKeyMode = 1;
                btnKey.BackColor = mColorButtonSelectedBackColor;
            }
            else
            {
                mintKeyMode = 0;
                btnKey.BackColor = SystemColors.Control;
            }
        }

        /// <summary>
        /// Before moving, the step being left is replaced by the unmarked copy, which wipes any red
        /// selection outline. ShowDrawStep then makes the new step the unmarked base. This stops at
        /// index 0.
        /// </summary>
        private void btnGoBack_Click(object sender, EventArgs e)
        {
            if (mintmbmpDrawIndex > 0)
            {
                mbmpDraw[mintmbmpDrawIndex] = (Bitmap)mbmpCurrentOriginal.Clone();
                mintmbmpDrawIndex--;
                ShowDrawStep();
            }
        }

        /// <summary>
        /// Works like going back but stops at the last used step, mintmbmpDrawCount - 1. With one
        /// step loaded, neither button moves.
        /// </summary>
        private void btnGoForward_Click(object sender, EventArgs e)
        {
            if (mintmbmpDrawIndex < mintmbmpDrawCount - 1)
            {
                mbmpDraw[mintmbmpDrawIndex] = (Bitmap)mbmpCurrentOriginal.Clone();
                mintmbmpDrawIndex++;
                ShowDrawStep();
            }
        }

        /// <summary>
        /// Shows the kept step at mintmbmpDrawIndex and makes it the base for the next operation.
        /// </summary>
        private void ShowDrawStep()
        {
            mbmpCurrentOriginal = (Bitmap)mbmpDraw[mintmbmpDrawIndex].Clone();
            picDraw.Size = mbmpDraw[mintmbmpDrawIndex].Size;
            picDraw.Image = (Bitmap)mbmpDraw[mintmbmpDrawIndex].Clone();
            lblIndex.Text = mintmbmpDrawIndex.ToString();
        }

        /// <summary>
        /// Saves a clone of the current working bitmap as a PNG in mstrProcessedDir (created when
        /// missing), named as Copy To Library names it: txtName, or Image<index> when it is empty.
        /// </summary>
        private void btnSaveNewColorPic_Click(object sender, EventArgs e)
        {
            Directory.CreateDirectory(mstrProcessedDir);
            // Example: a txtName of " R1 " at index 2 gives R1.png, and a blank txtName gives
            // Image2.png.
            mstrProcessedFileSpec = mstrProcessedDir + "\\" + (txtName.Text.Trim() == "" ? "Image" + mintmbmpDrawIndex.ToString() : txtName.Text.Trim()) + ".png";
            Bitmap bmp = (Bitmap)mbmpDraw[mintmbmpDrawIndex].Clone();
            bmp.Save(mstrProcessedFileSpec);
            bmp.Dispose();
        }

        /// <summary>
        /// Opens the selected component type's image folder by handing the folder path to
        /// Process.Start. A type must be chosen in btnSetDirectory first.
        /// </summary>
        private void btnOpenOriginalDir_Click(object sender, EventArgs e)
        {
            if (btnSetDirectory.SelectedIndex == -1)
            {
                MessageBox.Show("Select a Component Type first.");
                return;
            }
            
            // Combo entries use '/' between levels, which is turned into '\' to form subfolders;
            // for example, 'A/B' becomes A\B.
            string strComponentType = btnSetDirectory.Items[btnSetDirectory.SelectedIndex].ToString().Replace("/", @"\");
            string strPath = frmMain.mstrAppDataDir + @"\Components\Component Images\" + strComponentType;
            
            Process lp = new Process();
            lp.EnableRaisingEvents = false;
            lp.StartInfo.FileName = strPath;
            lp.StartInfo.Arguments = null;
            lp.Start();
        }

        private void lstComponentImageFiles_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click with no item selected, or with no component type chosen while the
            // component-type folder is in use, does nothing.
            if (lstComponentImageFiles.SelectedIndex == -1 || (btnSetDirectory.SelectedIndex == -1 && mintSetDirectoryEnabled == 0))
            {
                return;
            }

            // txtName takes the file name without its extension, so a later save uses the same
            // name.
            string strFileName = lstComponentImageFiles.Items[lstComponentImageFiles.SelectedIndex].ToString();
            txtName.Text = Path.GetFileNameWithoutExtension(strFileName);
            // This is blank when no component type is selected, which only gets this far when
            // mintSetDirectoryEnabled is not 0.
            string strComponentType = btnSetDirectory.SelectedIndex == -1 ? "" : btnSetDirectory.Items[btnSetDirectory.SelectedIndex].ToString().Replace("/", @"\");

            string strPath = "";
            // A value of 0 uses the component-type folder under the app data directory; 1 uses the
            // folder typed in txtImageDir.
            if (mintSetDirectoryEnabled == 0)
            {
                strPath = frmMain.mstrAppDataDir + @"\Components\Component Images\" + strComponentType;
            }
            else if (mintSetDirectoryEnabled == 1)
            {
                strPath = txtImageDir.Text;
            }

            string strFileSpec = strPath + "\\" + strFileName;

            // Loading a file starts a new history with one step at index 0. Slots beyond the count
            // keep their old bitmaps but are out of reach of the step buttons.
            mintmbmpDrawCount = 1;
            mintmbmpDrawIndex = 0;
            lblIndex.Text = mintmbmpDrawIndex.ToString();


            mbmpDraw[mintmbmpDrawIndex] = LoadBitmapUnlocked(strFileSpec);

            picDraw.Image = (Bitmap)mbmpDraw[mintmbmpDrawIndex].Clone();
            mbmpCurrentOriginal = (Bitmap)mbmpDraw[mintmbmpDrawIndex].Clone();
            picDraw.Width = mbmpDraw[mintmbmpDrawIndex].Width;
            picDraw.Height = mbmpDraw[mintmbmpDrawIndex].Height;
        }

        /// <summary>
        /// Writes the morph data file with one value per line. For bitmap 0 and then bitmap 1, it
        /// writes the file spec followed by the X and Y of each point. With 14 points that is 1 +
        /// 28 lines per bitmap, 58 in all. A new StreamWriter on the path replaces the file each
        /// time.
        /// </summary>
        private void SaveMorphData()
        {
            int intBitmap = 0;
            int intPoint = 0;
            int intX = 0;
            string strData = "";

            for (intBitmap = 0; intBitmap <= 1; ++intBitmap)
            {
                strData = strData + mstrMorphBmpFileSpec[intBitmap] + "\r\n";

                for (intPoint = 0; intPoint <= mintMorphPointsCount - 1; ++intPoint)
                {
                    for (intX = 0; intX <= 1; ++intX)
                    {
                        strData = strData + mintMorphPoints[intBitmap, intPoint, intX] + "\r\n";
                    }
                }
            }

            StreamWriter sw = new StreamWriter(frmMain.mstrMorphDataFileSpec);
            sw.Write(strData);
            sw.Close();
        }

        /// <summary>
        /// Reads the file back in the order SaveMorphData writes it, stepping intLine through the
        /// lines. It expects that layout and the same mintMorphPointsCount. A missing file leaves
        /// the arrays as they are.
        /// </summary>
        private void LoadMorphData()
        {
            int intBitmap = 0;
            int intPoint = 0;
            int intX = 0;
            int intLine = 0;

            string[] strData;

            if (System.IO.File.Exists(frmMain.mstrMorphDataFileSpec))
            {
                strData = System.IO.File.ReadAllLines(frmMain.mstrMorphDataFileSpec);
                intLine = 0;
                for (intBitmap = 0; intBitmap <= 1; ++intBitmap)
                {
                    mstrMorphBmpFileSpec[intBitmap] = strData[intLine];
                    ++intLine;

                    for (intPoint = 0; intPoint <= mintMorphPointsCount - 1; ++intPoint)
                    {
                        for (intX = 0; intX <= 1; ++intX)
                        {
                            mintMorphPoints[intBitmap, intPoint, intX] = Convert.ToInt32(strData[intLine]);
                            ++intLine;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles a press on the picture in stages: first a morph-point store, then a colour pick,
        /// and otherwise the start of a selection drag.
        /// </summary>
        private void picDraw_MouseDown(object sender, MouseEventArgs e)
        {
            // A morph click records the point and moves the prompt on. After the last point, index
            // 13, the mode ends, the data is saved and the index resets. The click then also goes
            // on through the checks below.
            if (mintSetMorphPointsMode == 1)
            {
                mintMorphPoints[mintMorphBitmapIndex, mintMorphPointsIndex, 0] = e.X;
                mintMorphPoints[mintMorphBitmapIndex, mintMorphPointsIndex, 1] = e.Y;

                if (mintMorphPointsIndex == (mintMorphPointsCount - 1))
                {
                    btnSetMorphPoints.BackColor = SystemColors.Control;
                    mintSetMorphPointsMode = 0;
                    txtMorphPointDescText.Visible = false;
                    SaveMorphData();
                    mintMorphPointsIndex = 0;
                }
                else
                {
                    ++mintMorphPointsIndex;
                    txtMorphPointDescText.Text = mstrMorphPointDescText[mintMorphPointsIndex];
                }
            }

            if (mbmpCurrentOriginal == null)
            {
                return;
            }

            // A key pick reads the pixel under the cursor from the shown step. It shows the colour
            // in both key boxes and as "A, R, G, B" text, then ends the mode, so one click picks
            // one colour.
            if (mintKeyMode == 1)
            {
                mcolorKey = mbmpDraw[mintmbmpDrawIndex].GetPixel(e.X, e.Y);
                picKey.BackColor = mcolorKey;
                picKey2.BackColor = mcolorKey;
                string strKey = mcolorKey.A + ", " + mcolorKey.R + ", " + mcolorKey.G + ", " + mcolorKey.B;
                txtARGB.Text = strKey;
                mintKeyMode = 0;
                btnKey.BackColor = SystemColors.Control;
                return;
            }

            // A set-to pick works the same way but shows the colour in picSetTo. It also
            // overwrites mcolorKey.
            if (mintSetToMode == 1)
            {
                mcolorKey = mbmpDraw[mintmbmpDrawIndex].GetPixel(e.X, e.Y);
                picSetTo.BackColor = mcolorKey;
                string strKey = mcolorKey.A + ", " + mcolorKey.R + ", " + mcolorKey.G + ", " + mcolorKey.B;
                txtARGB.Text = strKey;
                mintSetToMode = 0;
                btnSetTo.BackColor = SystemColors.Control;
                return;
            }

            // Starts a drag. A press within 10 pixels of the left or top edge snaps that edge to 0
            // unless Control is held; for example, a press at (7, 40) starts the selection at (0,
            // 40).
            mintDrawMode = 1;
            Point cursorPosition = System.Windows.Forms.Control.MousePosition;
            Point pointClient = e.Location;

            mintBegX = e.X;
            mintBegY = e.Y;

            if (e.X < 10 && mintControlKeyDown == 0)
            {
                mRect.X = 0;
                mintBegX = 0; //This creates a valid Left edge
            }
            else
            {
                mRect.X = e.X;
            }

            if (e.Y < 10 && mintControlKeyDown == 0)
            {
                mRect.Y = 0; //This creates a valid Top edge
                mintBegY = 0;
            }
            else
            {
                mRect.Y = e.Y;
            }

            mRect.Width = 0;
            mRect.Height = 0;

            // Wipes the previous outline by restoring the step from the unmarked copy, then opens
            // g on that bitmap so RedrawRedSelection can draw on it during the drag.
            mbmpDraw[mintmbmpDrawIndex] = (Bitmap)mbmpCurrentOriginal.Clone();
            g = Graphics.FromImage(mbmpDraw[mintmbmpDrawIndex]);
            picDraw.Image = (Bitmap)mbmpDraw[mintmbmpDrawIndex].Clone();
        }

        /// <summary>
        /// Shows the default cursor in a pick mode and a cross otherwise. During a drag, it sets
        /// mRect from the press point to the cursor and redraws.
        /// </summary>
        private void picDraw_MouseMove(object sender, MouseEventArgs e)
        {
            if (mintKeyMode == 1 || mintSetToMode == 1)
            {
                Cursor.Current = Cursors.Default;
            }
            else
            {
                Cursor.Current = Cursors.Cross;
            }

            if (mintDrawMode == 0)
            {
                return;
            }

            // Points left of or above the press point are ignored, so the selection only grows
            // right and down. Moving back past the start leaves the last rectangle in place.
            if (e.X < mintBegX)
            {
                return;
            }

            if (e.Y < mintBegY)
            {
                return;
            }

            if (mbmpDraw == null)
            {
                return;
            }

            mRect.X = mintBegX;
            mRect.Y = mintBegY;
            mRect.Width = e.X - mintBegX;
            // With Shift held, the height copies the width. For example, a press at (20, 30) with
            // the cursor at (120, 90) gives width 100 and height 60, or height 100 with Shift.
            if (mintShiftKeyDown == 0)
            {
                mRect.Height = e.Y - mintBegY;
            }
            else if (mintShiftKeyDown == 1)
            {
                mRect.Height = mRect.Width;
            }

            // Clamps the selection to the bitmap. On a 120-pixel-high image, Y 30 with height 100
            // becomes height 90. With mintPerfectCircle set, the width becomes 90 too, so the
            // shape stays square.
            if (mRect.Y + mRect.Height > mbmpDraw[mintmbmpDrawIndex].Height)
            {
                mRect.Height = mbmpDraw[mintmbmpDrawIndex].Height - mRect.Y;
                if (mintPerfectCircle == 1)
                {
                    mRect.Width = mRect.Height;
                }
            }

            if (mRect.X + mRect.Width > mbmpDraw[mintmbmpDrawIndex].Width)
            {
                mRect.Width = mbmpDraw[mintmbmpDrawIndex].Width - mRect.X;
            }

            mintLastX = e.X;
            mintLastY = e.Y;

            RedrawRedSelection();
        }

        /// <summary>
        /// Ends the drag, clamps mRect to the bitmap and does a final redraw, so the outline left
        /// on screen matches the stored rectangle.
        /// </summary>
        private void picDraw_MouseUp(object sender, MouseEventArgs e)
        {
            mintDrawMode = 0;

            if (mbmpCurrentOriginal == null)
            {
                return;
            }

            if (mRect.X + mRect.Width > mbmpDraw[mintmbmpDrawIndex].Width)
            {
                mRect.Width = mbmpDraw[mintmbmpDrawIndex].Width - mRect.X;
            }

            if (mRect.Y + mRect.Height > mbmpDraw[mintmbmpDrawIndex].Height)
            {
                mRect.Height = mbmpDraw[mintmbmpDrawIndex].Height - mRect.Y;
            }

            // Example: on a 200-pixel-wide image, a release at x 190 is past 185, so the width
            // stretches to reach x 200 whatever the drag left it at.
            if (mintControlKeyDown == 0)
            {
                if (e.X > mbmpDraw[mintmbmpDrawIndex].Width - 15)
                {
                    mRect.Width = mbmpDraw[mintmbmpDrawIndex].Width - mRect.X;
                }

                if (e.Y > mbmpDraw[mintmbmpDrawIndex].Height - 15)
                {
                    mRect.Height = mbmpDraw[mintmbmpDrawIndex].Height - mRect.Y;
                }
            } // Releasing near the right or bottom edge snaps the selection to that edge unless the ctrl key is held down

            RedrawRedSelection();
        }

        private void picDraw_MouseLeave(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Mirrors the check box into mintPerfectCircle, which the clamps in the drag handlers and
        /// RedrawRedSelection read.
        /// </summary>
        private void chkPerfectCircle_CheckedChanged(object sender, EventArgs e)
        {
            if (chkPerfectCircle.Checked == true)
            {
                mintPerfectCircle = 1;
            }
            else
            {
                mintPerfectCircle = 0;
            }
        }

        /// <summary>
        /// The nudge buttons change mRect one pixel at a time and then redraw. The clamp in
        /// RedrawRedSelection trims any growth past the right or bottom edge.
        /// </summary>
        private void btnMakePicBigger_Click(object sender, EventArgs e)
        {

            mRect.Width = mRect.Width + 1;
            mRect.Height = mRect.Height + 1;
            RedrawRedSelection();
        }

        private void btnMakePicSmaller_Click(object sender, EventArgs e)
        {
            mRect.Width = mRect.Width - 1;
            mRect.Height = mRect.Height - 1;
            RedrawRedSelection();
        }

        private void btnMovePicUp_Click(object sender, EventArgs e)
        {
            mRect.Y = mRect.Y - 1;
            RedrawRedSelection();
        }

        private void btnMovePicDown_Click(object sender, EventArgs e)
        {
            mRect.Y = mRect.Y + 1;
            RedrawRedSelection();
        }

        private void btnMovePicLeft_Click(object sender, EventArgs e)
        {
            mRect.X = mRect.X - 1;
            RedrawRedSelection();
        }

        private void btnMovePicRight_Click(object sender, EventArgs e)
        {
            mRect.X = mRect.X + 1;
            RedrawRedSelection();
        }

        private void btnSmallerX_Click(object sender, EventArgs e)
        {
            mRect.Width = mRect.Width - 1;
            RedrawRedSelection();
        }

        private void btnLargerX_Click(object sender, EventArgs e)
        {
            mRect.Width = mRect.Width + 1;
            RedrawRedSelection();
        }

        private void btnSmallerY_Click(object sender, EventArgs e)
        {
            mRect.Height = mRect.Height - 1;
            RedrawRedSelection();
        }

        private void btnLargerY_Click(object sender, EventArgs e)
        {
            mRect.Height = mRect.Height + 1;
            RedrawRedSelection();
        }

        private void btnCloseAddNewBoard_Click(object sender, EventArgs e)
        {
            pnlComponentReSize.Visible = false;
        }

        private void btnViewSizePlacer_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Appends a rounded-rectangle outline to pathObj, clockwise from the top edge. Each
        /// straight edge is followed by a quarter arc, with the corner size set by fltXCut across
        /// and fltYCut down. intX1 and intY1 are the top-left corner, and intX2 and intY2 are the
        /// bottom-right corner as coordinates, not a width and height.
        /// </summary>
        internal static void AddRoundedRectangle(ref GraphicsPath pathObj, int intX1, int intY1, int intX2, int intY2, int fltXCut, int fltYCut)
        {
            Pen RedPen = new Pen(Color.Orange, 1);

            // A cut at least as large as intX2 ends up 0. A 0 cut on either axis drops all four
            // arcs, leaving four straight edges.
            if (fltXCut >= intX2)
            {
                fltXCut = intX2 / 3;
                fltXCut = 0;
            }

            if (fltYCut >= intY2)
            {
                fltYCut = intY2 / 3;
                fltYCut = 0;
            }



            int X;
            int Y;
            int Width;
            int Height;

            // For AddLine, Width and Height hold the end point. Worked case: a corner at (10, 20)
            // to (110, 80) with cuts of 10 and 10 gives a top edge from (20, 20) to (100, 20).
            X = intX1 + fltXCut;
            Y = intY1;
            Width = intX2 - fltXCut;
            Height = intY1;
            pathObj.AddLine(X, Y, Width, Height);

            int intXi = pathObj.PathPoints.Length;

            // Each arc's bounding box is twice the cut in each direction, so its radius equals the
            // cut. Here the box is (90, 20, 20, 20), sweeping from 270 to 0 degrees and ending at
            // (110, 30), where the right edge starts.
            if (fltXCut != 0 && fltYCut != 0)
            {
                X = intX2 - (fltXCut * 2);
                Width = fltXCut * 2;
                Height = fltYCut * 2;
                pathObj.AddArc(X, Y, Width, Height, Convert.ToSingle(270), Convert.ToSingle(90));
            }

            X = intX2;
            Y = intY1 + fltYCut;
            Width = intX2;
            Height = intY2 - fltYCut;

            intXi = pathObj.PathPoints.Length;

            // Right edge, running down; in the worked case, from (110, 30) to (110, 70).
            pathObj.AddLine(X, Y, Width, Height);

            intXi = pathObj.PathPoints.Length;

            // Bottom-right corner; in the worked case, the box is (90, 60, 20, 20), swept from 0
            // to 90 degrees and ending at (100, 80).
            if (fltXCut != 0 && fltYCut != 0)
            {
                X = intX2 - (fltXCut * 2);
                Y = intY2 - (fltYCut * 2);
                Width = fltXCut * 2;
                Height = fltYCut * 2;

                pathObj.AddArc(X, Y, Width, Height, Convert.ToSingle(0), Convert.ToSingle(90));
            }


            // The bottom edge runs right to left, from (100, 80) to (20, 80) in the worked case.
            // The bottom-left arc, box (10, 60, 20, 20), then ends at (10, 70).
            X = intX2 - fltXCut;
            Y = intY2;
            Width = intX1 + fltXCut;
            Height = intY2;

            intXi = pathObj.PathPoints.Length;

            pathObj.AddLine(X, Y, Width, Height);

            intXi = pathObj.PathPoints.Length;

            if (fltXCut != 0 && fltYCut != 0)
            {
                X = intX1;
                Y = intY2 - (fltYCut * 2);
                Width = fltXCut * 2;
                Height = fltYCut * 2;

                pathObj.AddArc(X, Y, Width, Height, Convert.ToSingle(90), Convert.ToSingle(90));
            }

            // The left edge runs up, from (10, 70) to (10, 30). The top-left arc, box (10, 20, 20,
            // 20) from 180 to 270 degrees, ends at (20, 20), back at the start of the top edge.
            X = intX1;
            Y = intY2 - fltYCut;
            Width = intX1;
            Height = intY1 + fltYCut;

            intXi = pathObj.PathPoints.Length;

            pathObj.AddLine(X, Y, Width, Height);

            intXi = pathObj.PathPoints.Length;

            if (fltXCut != 0 && fltYCut != 0)
            {
                X = intX1;
                Y = intY1;
                Width = fltXCut * 2;
                Height = fltYCut * 2;

                pathObj.AddArc(X, Y, Width, Height, Convert.ToSingle(180), Convert.ToSingle(90));
            }
        }

        /// <summary>
        /// Redraws the selection on the shown step. It clamps mRect to the bitmap, copies clean
        /// pixels from mbmpCurrentOriginal over the area around the selection, builds
        /// pathPerimiterCuts in the chosen shape and draws it in red through g.
        /// </summary>
        private void RedrawRedSelection()
        {
            // mLastRect takes mRect as it stands before the clamp below.
            mLastRect.X = mRect.X;
            mLastRect.Y = mRect.Y;
            mLastRect.Width = mRect.Width;
            mLastRect.Height = mRect.Height;

            Rectangle rect = new Rectangle(0, 0, mbmpCurrentOriginal.Width, mbmpCurrentOriginal.Height);

            if (mRect.Y + mRect.Height > mbmpDraw[mintmbmpDrawIndex].Height)
            {
                mRect.Height = mbmpDraw[mintmbmpDrawIndex].Height - mRect.Y;
                if (mintPerfectCircle == 1)
                {
                    mRect.Width = mRect.Height;
                }
            }

            if (mRect.X + mRect.Width > mbmpDraw[mintmbmpDrawIndex].Width)
            {
                mRect.Width = mbmpDraw[mintmbmpDrawIndex].Width - mRect.X;
            }

            // Source area for the restore: it starts at the selection's corner and is 100 pixels
            // wider and 400 taller than the selection. Outlines from earlier frames of the same
            // drag that fall inside that margin are painted over.
            Rectangle rectResult = new Rectangle(mRect.X, mRect.Y, mRect.Width + 100, mRect.Height + 400);

            if (g == null)
            {
                return;
            }

            // The source part of mbmpCurrentOriginal is drawn at its own position, so the restored
            // pixels line up with the image around them.
            g.DrawImage(mbmpCurrentOriginal, mRect.X, mRect.Y, rectResult, GraphicsUnit.Pixel);

            // Corner cuts for the rounded rectangle are 10 by 10 pixels.
            int intX1 = 10;
            int intY1 = 10;

            pathPerimiterCuts = new GraphicsPath();

            if (cboPerimeterCutShape.SelectedIndex == 0)
            {
                pathPerimiterCuts.AddRectangle(mRect);
            }
            else if (cboPerimeterCutShape.SelectedIndex == 1)
            {
                // The rounded shape needs a selection of at least 20 by 20. A smaller one returns
                // after the restore, so no outline is drawn.
                if (mRect.Width < intX1 + 10 || mRect.Height < intY1 + 10)
                {
                    return;
                }

                mintX2 = mRect.X + mRect.Width;
                mintY2 = mRect.Y + mRect.Height;
                AddRoundedRectangle(ref pathPerimiterCuts, mRect.X, mRect.Y, mintX2, mintY2, intX1, intY1);
            }
            else if (cboPerimeterCutShape.SelectedIndex == 2)
            {
                pathPerimiterCuts.AddEllipse(mRect);
            }

            g.DrawPath(PenRed, pathPerimiterCuts);

            // The picture box gets the step bitmap itself rather than a clone, so it shows what g
            // draws on.
            picDraw.Image = (Bitmap)mbmpDraw[mintmbmpDrawIndex];
        }
    }
}
