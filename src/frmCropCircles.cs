/*
 * Lets the user pick a file from the CropCircles Original folder, mark an ellipse on it with the
 * mouse, adjust that ellipse one pixel at a time, crop to it and save the result under the same
 * file name in the Cropped folder. Double-clicking a list entry loads mbmpOriginal, which is never
 * drawn on. Every drag or nudge edits mRect and calls RedrawCircle, which rebuilds mbmp from a
 * fresh clone of the original with a red outline. Crop shows a PapayaWhip image with the original
 * visible only inside the ellipse. Save writes whatever picDraw shows at that moment, outline or
 * crop.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using System.Linq;
using System.Drawing.Imaging;


namespace PCBMaker
{
    public partial class frmCropCircles : Form
    {
        public frmCropCircles()
        {
            InitializeComponent();
        }

        Bitmap mbmpOriginal;  // This is the original that stays in memory...
        Bitmap mbmp;          // This is the copy where we are drawing...

        /// <summary>
        /// Set to 1 by MouseDown and to 0 by MouseUp; MouseMove changes mRect only while it is 1.
        /// </summary>
        int mintDrawMode;

        int mintBegX;
        int mintBegY;
        int mintLastX;
        int mintLastY;
        Rectangle mRect;      // Full circle which includes the clip region.
        Rectangle mLastRect;  // Save the last time we did this.
        Pen PenRed = new Pen(Color.Red, 1);

        /// <summary>
        /// Set to 1 while the Perfect Circle box is checked, which makes both MouseMove and
        /// RedrawCircle force Height to equal Width.
        /// </summary>
        int mintPerfectCircle;

        /// <summary>
        /// Both folders sit under frmMain.mstrAppDataDir, and a picked file keeps its name in both,
        /// so saving a crop replaces an earlier crop with that name.
        /// </summary>
        string mstrCroppedCirclesOriginalDir = frmMain.mstrAppDataDir + "\\GUI\\CropCircles\\Original";
        string mstrCroppedCirclesCroppedDir = frmMain.mstrAppDataDir + "\\GUI\\CropCircles\\Cropped";

        /// <summary>
        /// Both specs stay empty until a list entry is double-clicked; Save returns early while the
        /// cropped spec is empty.
        /// </summary>
        string mstrOriginalFileSpec = "";
        string mstrNewCroppedFileSpec = "";

        private void frmCropCircles_Load(object sender, EventArgs e)
        {
            string[] straFilePath;

            // Every file in the folder is listed, not only images; a file that cannot be decoded
            // is reported when it is double-clicked.
            straFilePath = Directory.GetFiles(mstrCroppedCirclesOriginalDir);
            for (int i = 0; i < straFilePath.Length; i++)
            {
 
                lstComponentImageFiles.Items.Add(Path.GetFileName(straFilePath[i]));
            }
        }

        private void btnSaveNewColorPic_Click(object sender, EventArgs e)
        {
            if (picDraw.Image == null || mstrNewCroppedFileSpec == "") return;
            // The shown image becomes the working bitmap, so after a crop mbmp holds the cropped
            // picture until the next redraw.
            mbmp = (Bitmap)picDraw.Image;

            Bitmap SavedBmp = (Bitmap)mbmp.Clone();
            SavedBmp.Save(mstrNewCroppedFileSpec);
            SavedBmp.Dispose();
        }

        private void btnOpenOriginalDir_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process process = new System.Diagnostics.Process();
            System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo();
            process.EnableRaisingEvents = false;
            // Passing a folder path as the FileName lets the shell open that folder in a file
            // window.
            startInfo.FileName = mstrCroppedCirclesOriginalDir;
            startInfo.Arguments = null;
            process.StartInfo = startInfo;
            process.Start();
        }

        private void lstComponentImageFiles_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected.
            if (lstComponentImageFiles.SelectedIndex < 0) return;
            String strFileName = lstComponentImageFiles.Items[lstComponentImageFiles.SelectedIndex].ToString();

            mstrOriginalFileSpec = mstrCroppedCirclesOriginalDir + "\\" + strFileName;
            mstrNewCroppedFileSpec = mstrCroppedCirclesCroppedDir + "\\" + strFileName;

            try
            {
                // Image.FromFile throws OutOfMemoryException for files GDI+ cannot decode, so the
                // catch clears all three image references rather than leave an older picture
                // active.
                mbmpOriginal = (Bitmap)Image.FromFile(mstrOriginalFileSpec);
            }
            catch (OutOfMemoryException)
            {
                mbmpOriginal = null;
                mbmp = null;
                picDraw.Image = null;
                MessageBox.Show("This file is not an image that can be opened.");
                return;
            }
            // A second, separate load gives the working copy, so drawing on mbmp never alters
            // mbmpOriginal.
            mbmp = (Bitmap)Image.FromFile(mstrOriginalFileSpec);

            picDraw.Image = mbmp;
        }

        private void picOriginalBmp_MouseDown(object sender, MouseEventArgs e)
        {
            mintDrawMode = 1; // Start drawing

            // The mouse-down point becomes the fixed top-left corner of the ellipse's bounding
            // rectangle.
            mintBegX = e.X;
            mintBegY = e.Y;
        }

        private void picOriginalBmp_MouseMove(object sender, MouseEventArgs e)
        {
            if (mintDrawMode == 0) return;

            // Drags above or left of the anchor are ignored, so width and height from the mouse
            // are never negative; anchor (10,20) with the pointer at (50,35) gives X 10, Y 20,
            // Width 40, Height 15, or Height 40 with Perfect Circle on.
            if (e.X < mintBegX) return;
            if (e.Y < mintBegY) return;

            if (mbmp == null) return; // We haven't loaded an image.

            mRect.X = mintBegX;
            mRect.Y = mintBegY;
            mRect.Width = (e.X - mintBegX);
            mRect.Height = (e.Y - mintBegY);

            if (mintPerfectCircle == 1) mRect.Height = mRect.Width;

            mintLastX = e.X;
            mintLastY = e.Y;

            RedrawCircle();
        }

        private void picOriginalBmp_MouseUp(object sender, MouseEventArgs e)
        {
            mintDrawMode = 0;           // Stop drawing
        }

        private void chkPerfectCircle_CheckedChanged(object sender, EventArgs e)
        {
            if (chkPerfectCircle.Checked == true) mintPerfectCircle = 1;
            else mintPerfectCircle = 0;
        }

        /// <summary>
        /// Each click changes mRect by one pixel; the large +/- buttons change both sides, while
        /// the X and Y pairs below change one side only.
        /// </summary>
        private void btnMakePicSmaller_Click(object sender, EventArgs e)
        {
            mRect.Width = mRect.Width - 1;
            mRect.Height = mRect.Height - 1;

            RedrawCircle();
        }

        private void btnMakePicBigger_Click(object sender, EventArgs e)
        {
            mRect.Width = mRect.Width + 1;
            mRect.Height = mRect.Height + 1;

            RedrawCircle();
        }

        private void btnMovePicUp_Click(object sender, EventArgs e)
        {
            // Moving shifts only the top-left corner, so the ellipse keeps its size.
            mRect.Y = mRect.Y - 1;

            RedrawCircle();
        }

        private void btnMovePicDown_Click(object sender, EventArgs e)
        {
            mRect.Y = mRect.Y + 1;

            RedrawCircle();
        }

        private void btnMovePicLeft_Click(object sender, EventArgs e)
        {
            mRect.X = mRect.X - 1;

            RedrawCircle();
        }

        private void btnMovePicRight_Click(object sender, EventArgs e)
        {
            mRect.X = mRect.X + 1;

            RedrawCircle();
        }

        private void btnSmallerX_Click(object sender, EventArgs e)
        {
            mRect.Width = mRect.Width - 1;

            RedrawCircle();
        }

        private void btnLargerX_Click(object sender, EventArgs e)
        {
            mRect.Width = mRect.Width + 1;

            RedrawCircle();
        }

        private void btnSmallerY_Click(object sender, EventArgs e)
        {
            mRect.Height = mRect.Height - 1;

            RedrawCircle();
        }

        private void btnLargerY_Click(object sender, EventArgs e)
        {
            mRect.Height = mRect.Height + 1;

            RedrawCircle();
        }

        private void btnCloseAddNewBoard_Click(object sender, EventArgs e)
        {
            pnlComponentReSize.Visible = false;
        }

        /// <summary>
        /// Toggles the nudge panel; the panel's own Close button only hides it.
        /// </summary>
        private void btnViewSizePlacer_Click(object sender, EventArgs e)
        {
            if (pnlComponentReSize.Visible == false)
            {
                pnlComponentReSize.Visible = true;
            }
            else
            {
                pnlComponentReSize.Visible = false;
            }
        }

        private void RedrawCircle()
        {
            // mbmpOriginal - Original Component Image
            // mbmp         - Component image with the Red Circle on it.

            if (mbmpOriginal == null) return;
            // Starting from a fresh clone each time removes the previous outline instead of
            // stacking outlines.
            mbmp = (Bitmap)mbmpOriginal.Clone();

            // With Perfect Circle on, the height-only buttons have no visible effect because
            // Height is reset to Width here.
            if (mintPerfectCircle == 1) mRect.Height = mRect.Width;

            // Copied on every redraw, so Use Last Circle reuses whatever ellipse was drawn most
            // recently, even on an earlier image.
            mLastRect.X = mRect.X;
            mLastRect.Y = mRect.Y;
            mLastRect.Width = mRect.Width;
            mLastRect.Height = mRect.Height;

            Graphics graph = Graphics.FromImage(mbmp);

            Rectangle bounds = new Rectangle(0, 0, mbmpOriginal.Width, mbmpOriginal.Height);
            graph.DrawImage(mbmpOriginal, bounds);
            graph.DrawEllipse(PenRed, mRect);

            picDraw.Image = mbmp;
        }

        /// <summary>
        /// The clip ellipse is the square around center with side 2 × radius; center (50,50) with
        /// radius 20 gives bounds X 30, Y 30, Width 40, Height 40.
        /// </summary>
        public Bitmap ClipToCircle(Bitmap original, PointF center, float radius)
        {
            // NOT USED

            // Create a new bitmap the same size as the original
            Bitmap output = new Bitmap(original);

            // Get a graphics object to draw with from the output bitmap
            using (Graphics graphics = Graphics.FromImage(output))
            {
                // Create a GraphicsPath containing an ellipse to clip to
                RectangleF ellipseBounds = new RectangleF(
                    center.X - radius,
                    center.Y - radius,
                    radius * 2.0f,
                    radius * 2.0f);

                GraphicsPath path = new GraphicsPath();
                path.AddEllipse(ellipseBounds);

                // Set the clip to the circle path
                graphics.Clip = new Region(path);

                // Draw in the original bitmap (only the portion in the circle will show)
                graphics.DrawImage(original, 0, 0);

                return output;
            }
        }

        private void btnCrop_Click(object sender, EventArgs e)
        {
            if (mbmpOriginal == null) return;
            // Solid PapayaWhip Brush
            SolidBrush transparentBrush = new SolidBrush(Color.PapayaWhip);
            // The clone keeps the original's size; the whole area is filled with PapayaWhip first,
            // then only the ellipse is painted back.
            Bitmap nonCircleImage = (Bitmap)mbmpOriginal.Clone();
            Graphics graphic = Graphics.FromImage(nonCircleImage);
            GraphicsPath circlePath = new GraphicsPath();
            circlePath.AddEllipse(mRect);

            // Create a texture brush that will draw the picture within the Path area.
            Rectangle bounds = new Rectangle(0, 0, mbmpOriginal.Width, mbmpOriginal.Height);
            graphic.FillRectangle(transparentBrush, bounds);

            // The texture brush tiles the original from the origin, so each pixel inside the
            // ellipse gets the original pixel at the same position.
            TextureBrush newBrush = new TextureBrush(mbmpOriginal);
            graphic.FillPath(newBrush, circlePath);

            // Only the display changes here; the cropped image reaches mbmp and disk when Save is
            // clicked.
            picDraw.Image = nonCircleImage;

            circlePath.Dispose();
            transparentBrush.Dispose();
            newBrush.Dispose();
        }

        private void btnUseLastRectangle_Click(object sender, EventArgs e)
        {
            // The saved rectangle is restored and PerformClick raises btnCrop's Click, so the crop
            // runs at once on the image currently loaded.
            mRect.X = mLastRect.X;
            mRect.Y = mLastRect.Y;
            mRect.Width = mLastRect.Width;
            mRect.Height = mLastRect.Height;

            btnCrop.PerformClick();
        }
    }
}
