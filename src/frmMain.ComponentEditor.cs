/*
 * Runs the component editor panel. Press-and-hold buttons move or resize the component image, and
 * a timer repeats the step while a button stays down; each step writes the new position and size
 * back to the text boxes and redraws. The editor view reads those text boxes, turns the image to
 * the chosen rotation, and lays the matrix holes and the component's drill holes over it. Other
 * handlers open the image folder, list its files, show the pin map panel and close the editor.
 * Ren3ASP and DeRen3ASP turn text into a reversed hex form and back, and AddComponentToPCB reads
 * component files in that form.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PCBMaker
{
    public partial class frmMain : Form
    {
        private void btnMovePicUp_MouseDown(object sender, MouseEventArgs e)
        {
            mintImageMoveDirection = 1;
            // Running one step at once makes a short click move the image by a single step; the
            // timer then repeats the step while the button stays down.
            tmrUpdateScreen_Tick(null, null);
            tmrUpdateScreen.Enabled = true;
        }
        private void btnMovePicUp_MouseUp(object sender, MouseEventArgs e)
        {
            // Every move and resize button stops here when it is released.
            tmrUpdateScreen.Enabled = false;
            // Both modes are reset so that a tick after the next press applies only the one mode
            // that button sets; each tick applies a direction and a size mode together.
            mintImageMoveDirection = 0;
            mintImageSizeChangeMode = 0;
        }
        private void btnMovePicDown_MouseDown(object sender, MouseEventArgs e)
        {
            mintImageMoveDirection = 2;
            tmrUpdateScreen_Tick(null, null);
            tmrUpdateScreen.Enabled = true;
        }
        private void btnMovePicDown_MouseUp(object sender, MouseEventArgs e)
        {
            btnMovePicUp_MouseUp(sender, e);
        }
        private void btnMovePicLeft_MouseDown(object sender, MouseEventArgs e)
        {
            mintImageMoveDirection = 3;
            tmrUpdateScreen_Tick(null, null);
            tmrUpdateScreen.Enabled = true;
        }
        private void btnMovePicLeft_MouseUp(object sender, MouseEventArgs e)
        {
            btnMovePicUp_MouseUp(sender, e);
        }
        private void btnMovePicRight_MouseDown(object sender, MouseEventArgs e)
        {
            mintImageMoveDirection = 4;
            tmrUpdateScreen_Tick(null, null);
            tmrUpdateScreen.Enabled = true;
        }
        private void btnMovePicRight_MouseUp(object sender, MouseEventArgs e)
        {
            btnMovePicUp_MouseUp(sender, e);
        }
        private void btnLargerX_MouseDown(object sender, MouseEventArgs e)
        {
            // Size buttons set only the size mode; the direction was left at 0 by the last
            // release.
            mintImageSizeChangeMode = 1;
            tmrUpdateScreen_Tick(null, null);
            tmrUpdateScreen.Enabled = true;
        }
        private void btnLargerX_MouseUp(object sender, MouseEventArgs e)
        {
            btnMovePicUp_MouseUp(sender, e);
        }
        private void btnLargerY_MouseDown(object sender, MouseEventArgs e)
        {
            mintImageSizeChangeMode = 2;
            tmrUpdateScreen_Tick(null, null);
            tmrUpdateScreen.Enabled = true;
        }
        private void btnLargerY_MouseUp(object sender, MouseEventArgs e)
        {
            btnMovePicUp_MouseUp(sender, e);
        }
        private void btnSmallerX_MouseDown(object sender, MouseEventArgs e)
        {
            mintImageSizeChangeMode = 3;
            tmrUpdateScreen_Tick(null, null);
            tmrUpdateScreen.Enabled = true;
        }
        private void btnSmallerX_MouseUp(object sender, MouseEventArgs e)
        {
            btnMovePicUp_MouseUp(sender, e);
        }
        private void btnSmallerY_MouseDown(object sender, MouseEventArgs e)
        {
            mintImageSizeChangeMode = 4;
            tmrUpdateScreen_Tick(null, null);
            tmrUpdateScreen.Enabled = true;
        }
        private void btnSmallerY_MouseUp(object sender, MouseEventArgs e)
        {
            btnMovePicUp_MouseUp(sender, e);
        }
        private void btnMakePicBigger_MouseDown(object sender, MouseEventArgs e)
        {
            mintImageSizeChangeMode = 5;
            tmrUpdateScreen_Tick(null, null);
            tmrUpdateScreen.Enabled = true;
        }
        private void btnMakePicBigger_MouseUp(object sender, MouseEventArgs e)
        {
            btnMovePicUp_MouseUp(sender, e);
        }
        private void btnMakePicSmaller_MouseDown(object sender, MouseEventArgs e)
        {
            mintImageSizeChangeMode = 6;
            tmrUpdateScreen_Tick(null, null);
            tmrUpdateScreen.Enabled = true;
        }
        private void btnMakePicSmaller_MouseUp(object sender, MouseEventArgs e)
        {
            btnMovePicUp_MouseUp(sender, e);
        }
        /// <summary>
        /// One step of the button held down: directions 1 up, 2 down, 3 left, 4 right; size modes
        /// 1 wider, 2 taller, 3 narrower, 4 shorter, 5 bigger and 6 smaller, the last two keeping
        /// the ratio of the original width and height.
        /// </summary>
        private void tmrUpdateScreen_Tick(object sender, EventArgs e)
        {
            // With no image loaded there is nothing to move or size, and the text boxes keep their
            // values.
            if (mimgComponentImage == null) { return; }

            // The text boxes are the only store of position and size; Convert.ToInt32 throws
            // FormatException if one holds something other than a whole number.
            int intX = Convert.ToInt32(txtImageXPosition.Text);
            int intY = Convert.ToInt32(txtImageYPosition.Text);
            int intWidth = Convert.ToInt32(txtNewImageWidth.Text);
            int intHeight = Convert.ToInt32(txtNewImageHeight.Text);

            // Screen Y grows downward, so up is a smaller Y: with mintAmountOfChange 5 and Y 100,
            // direction 1 gives 95.
            if (mintImageMoveDirection == 1) { intY = intY - mintAmountOfChange; }
            else if (mintImageMoveDirection == 2) { intY = intY + mintAmountOfChange; }
            else if (mintImageMoveDirection == 3) { intX = intX - mintAmountOfChange; }
            else if (mintImageMoveDirection == 4) { intX = intX + mintAmountOfChange; }

            if (mintImageSizeChangeMode == 1) { intWidth = intWidth + mintAmountOfChange; }
            else if (mintImageSizeChangeMode == 2) { intHeight = intHeight + mintAmountOfChange; }
            else if (mintImageSizeChangeMode == 3) { intWidth = intWidth - mintAmountOfChange; }
            else if (mintImageSizeChangeMode == 4) { intHeight = intHeight - mintAmountOfChange; }
            else if (mintImageSizeChangeMode == 5 || mintImageSizeChangeMode == 6)
            {
                if (mintImageSizeChangeMode == 5) { intWidth = intWidth + mintAmountOfChange; }
                else { intWidth = intWidth - mintAmountOfChange; }
                // Height follows the new width at the original ratio, kept as a double until
                // Math.Round: an original of 200 x 100 and a new width of 150 give 150 * 100 / 200
                // = 75.
                intHeight = (int)Math.Round((double)intWidth * mintOriginalImageHeight / mintOriginalImageWidth);
            }

            // The next tick and DrawBoardFromAddingNewBoard both read these boxes, so writing them
            // back is what carries the step forward.
            txtImageXPosition.Text = intX.ToString();
            txtImageYPosition.Text = intY.ToString();
            txtNewImageWidth.Text = intWidth.ToString();
            txtNewImageHeight.Text = intHeight.ToString();

            DrawBoardFromAddingNewBoard(0, 0, 0);
        }
        private void optBlackPen_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both for the option turned off and for the one turned on;
            // testing Checked redraws once per pen change.
            if (optBlackPen.Checked) { DrawBoardFromAddingNewBoard(0, 0, 0); }
        }
        private void optWhitePen_CheckedChanged(object sender, EventArgs e)
        {
            if (optWhitePen.Checked) { DrawBoardFromAddingNewBoard(0, 0, 0); }
        }
        private void optRedPen_CheckedChanged(object sender, EventArgs e)
        {
            if (optRedPen.Checked) { DrawBoardFromAddingNewBoard(0, 0, 0); }
        }
        private void txtComponentName_TextChanged(object sender, EventArgs e)
        {

        }
        private void btnCloseAddNewBoard_Click(object sender, EventArgs e)
        {
            // Hiding the panel also makes BackupPCBAfterChange save board backups again, since it
            // tests this panel's visibility.
            pnlMakeComponent.Visible = false;
            btnMakeComponent.BackColor = SystemColors.Control;
            UnstickAllKeyDowns();
        }
        private void btnOpenComponentImageFilesDirectory_Click(object sender, EventArgs e)
        {
            // Without a type there is no subfolder to open.
            if (cboComponentType.SelectedIndex == -1)
            {
                MessageBox.Show("Select a Component Type first.");
                return;
            }

            // The folder that lstComponentImageFiles shows: plain images in add mode, encrypted ones in edit mode.
            string strComponentImagesDir = mstrAppDataDir + "\\Components\\Component Images\\";
            // Edit mode (1) uses the encrypted folder, the same choice LoadComponentImages makes.
            if (mintMakeComponentAddEditMode == 1)
            {
                strComponentImagesDir = mstrAppDataDir + "\\Components\\Component Images Encrypted\\";
            }
            // The type's text names a subfolder, and a '/' in it becomes a path separator, so
            // "A/B" opens the folder A\B.
            strComponentImagesDir = strComponentImagesDir + cboComponentType.Items[cboComponentType.SelectedIndex].ToString().Replace("/", "\\");

            Process process = new Process();
            process.EnableRaisingEvents = false;
            process.StartInfo.FileName = strComponentImagesDir;
            process.StartInfo.Arguments = null;
            process.Start();
        }
        private void btnEnterPinMap_Click(object sender, EventArgs e)
        {
            pnlComponentPinDesc.Visible = true;
            pnlComponentPinDesc.BringToFront();
            ReDrawPage();
        }
        private void btnHidePinMap_Click(object sender, EventArgs e)
        {
            pnlComponentPinDesc.Visible = false;
        }
        /// <summary>
        /// Draws the editor's view: the component image at txtImageXPosition/txtImageYPosition in
        /// the size txtNewImageWidth/txtNewImageHeight (the size before it is turned), the matrix
        /// holes over it in the colour picked, then the component's drill holes.
        /// </summary>
        private void DrawBoardFromAddingNewBoard(int intMode, int intX, int intY)
        {
            SolidBrush sbrushRed = new SolidBrush(Color.Red);
            SolidBrush sbrushWhite = new SolidBrush(Color.White);

            // The view is rebuilt on a new bitmap the size of picPCB each call; g is a shared
            // field, so every later drawing step on g in this call lands on this bitmap.
            bmppicPCB = new Bitmap(picPCB.Width, picPCB.Height);
            g = Graphics.FromImage(bmppicPCB);
            g.Clear(picPCB.BackColor);

            if (mimgComponentImage != null)
            {
                // The image is turned from the rotation it has to the one picked in cboImageRotation.
                if (mintRotateImage == 1)
                {
                    // Quarter turns from the last rotation to the chosen one; adding 4 keeps the
                    // result from going negative, so going from index 3 to index 1 gives (1 - 3 +
                    // 4) % 4 = 2 turns.
                    int intTurns = (cboImageRotation.SelectedIndex - mintLastRotationIndex + 4) % 4;
                    for (int i = 0; i < intTurns; i++)
                    {
                        mimgComponentImage.RotateFlip(RotateFlipType.Rotate90FlipNone);
                    }
                    // RotateFlip changes mimgComponentImage itself, so the index is recorded and
                    // the flag cleared to turn it only once per rotation change.
                    mintLastRotationIndex = cboImageRotation.SelectedIndex;
                    mintRotateImage = 0;
                }

                int intWidth = Convert.ToInt32(txtNewImageWidth.Text);
                int intHeight = Convert.ToInt32(txtNewImageHeight.Text);
                // Odd indexes are quarter turns, so the drawn width and height swap: a 40 x 20
                // image at index 1 is drawn 20 wide and 40 high.
                if (mintLastRotationIndex % 2 == 1)
                {
                    intWidth = Convert.ToInt32(txtNewImageHeight.Text);
                    intHeight = Convert.ToInt32(txtNewImageWidth.Text);
                }
                g.DrawImage(mimgComponentImage, Convert.ToInt32(txtImageXPosition.Text), Convert.ToInt32(txtImageYPosition.Text), intWidth, intHeight);
            }

            DrawMatrixHoles(1, 2, 0);

            for (int i = 0; i < mintActiveObjectCount; i++)
            {
                // Type 1 objects are drill holes: each is drawn as a 15-pixel red disc with a
                // 5-pixel white centre, both centred on the hole's rectangle.
                if (mintObjectType[i] == 1)
                {
                    int intCenterX = mRectObject[i].X + mRectObject[i].Width / 2;
                    int intCenterY = mRectObject[i].Y + mRectObject[i].Height / 2;
                    g.FillEllipse(sbrushRed, intCenterX - 7, intCenterY - 7, 15, 15);
                    g.FillEllipse(sbrushWhite, intCenterX - 2, intCenterY - 2, 5, 5);
                }
            }

            // Only the brushes are disposed, because the bitmap stays in use as picPCB.Image.
            picPCB.Image = bmppicPCB;
            sbrushRed.Dispose();
            sbrushWhite.Dispose();
        }
        private void LoadComponentImages()
        {
            // With no type selected the list is left as it was.
            if (cboComponentType.SelectedIndex == -1) { return; }

            string strImagePathforType = mstrAppDataDir + "\\Components\\Component Images\\";
            if (mintMakeComponentAddEditMode == 1)
            {
                strImagePathforType = mstrAppDataDir + "\\Components\\Component Images Encrypted\\";
            }
            strImagePathforType = strImagePathforType + cboComponentType.Items[cboComponentType.SelectedIndex].ToString().Replace("/", "\\");

            // Clearing first leaves exactly the file names, without paths, of the type's folder in
            // the list; if the folder does not exist, Directory.GetFiles throws.
            lstComponentImageFiles.Items.Clear();
            string[] tCompenentImageFiles = Directory.GetFiles(strImagePathforType);
            for (int i = 0; i < tCompenentImageFiles.Length; i++)
            {
                lstComponentImageFiles.Items.Add(Path.GetFileName(tCompenentImageFiles[i]));
            }
        }
        public static string Ren3ASP(string strText)
        {
            // Each character as four hex digits of its UTF-16 code, in reverse order: reversible, no key.
            System.Text.StringBuilder sb = new System.Text.StringBuilder(strText.Length * 4);
            // Example: "AB" gives "0042" for 'B' and then "0041" for 'A', so "00420041"; the
            // output is always four times the length of the input.
            for (int i = strText.Length - 1; i >= 0; i--)
            {
                sb.Append(((int)strText[i]).ToString("X4"));
            }
            return sb.ToString();
        }
        public static string DeRen3ASP(string strText)
        {
            // Four-digit groups are read from the end, which undoes the reversal: "00420041" gives
            // 'A' and then 'B'. If the length is not a multiple of 4, the one to three leading
            // digits are not read, and a group that is not hex throws FormatException.
            System.Text.StringBuilder sb = new System.Text.StringBuilder(strText.Length / 4);
            for (int i = strText.Length - 4; i >= 0; i -= 4)
            {
                sb.Append((char)Convert.ToInt32(strText.Substring(i, 4), 16));
            }
            return sb.ToString();
        }
    }
}
