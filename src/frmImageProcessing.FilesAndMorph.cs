namespace PCBMaker
{
    public partial class frmImageProcessing : System.Windows.Forms.Form
    {
        /// <summary>
        /// This copies the current work step into the library folder of the selected component
        /// type.
        /// </summary>
        private void btnCopyFile_Click(object sender, System.EventArgs e)
        {
            // Check if something is selected.
            if (btnSetDirectory.SelectedIndex == -1)
            {
                System.Windows.Forms.MessageBox.Show("Select a Component Type first.");
                return;
            }
            // Init:
            string strSource = "";
            // With no name typed, the library file keeps the name Image<index>.png.
            string strDest = "";
            string strSourceFileName = "";
            string strDestFileName = "";
            // Set source file name.
            strSourceFileName = "Image" + mintmbmpDrawIndex.ToString() + ".png";
            // Set destination file name.
            if (txtName.Text.Trim() == "")
            {
                strDestFileName = strSourceFileName;
            }
            else
            {
                strDestFileName = txtName.Text.Trim() + ".png";
            }

            // Set working directory.
            string strWorkDir = frmMain.mstrAppDataDir + "\\GUI\\ImageProcessor\\CurrentWork";

            // Get selected object component type directory.
            string strObjectComponentDir = btnSetDirectory.Items[btnSetDirectory.SelectedIndex].ToString().Replace("/", "\\");

            // Set destination image sub-directory.
            string strComponentImageSubDir;
            // The default path is set first, so any value other than 0 or 1 still gets the type
            // folder.
            strComponentImageSubDir = frmMain.mstrAppDataDir + "\\Components\\Component Images\\" + strObjectComponentDir;
            if (mintSetDirectoryEnabled == 0)
            {
                // Use default Component Image directory.
                strComponentImageSubDir = frmMain.mstrAppDataDir + "\\Components\\Component Images\\" + strObjectComponentDir;
            }
            else if (mintSetDirectoryEnabled == 1)
            {
                // Use user-set Component Image directory.
                strComponentImageSubDir = txtImageDir.Text;
            }

            // Set source and dest dirs.
            string strComponentObjectSubDir;
            strComponentObjectSubDir = strComponentImageSubDir;

            // Do file copy:
            // Set file names:
            strSource = strWorkDir + "\\" + strSourceFileName;
            // The overwrite flag is true, so a file of the same name in the library is replaced
            // without asking. Choosing a file in the list puts its name in txtName, so that file
            // becomes the one replaced.
            strDest = strComponentObjectSubDir + "\\" + strDestFileName;
            // Copy file:
            System.IO.File.Copy(strSource, strDest, true);

            // Refresh Component File view:
            LoadImageFiles(strComponentObjectSubDir);
        }

        private void btnRefreshComponentTypes_Click(object sender, System.EventArgs e)
        {
            // Check if something is selected.
            if (btnSetDirectory.SelectedIndex == -1)
            {
                return;
            }
            // Get selected object component type directory.
            string strObjectComponentDir = btnSetDirectory.Items[btnSetDirectory.SelectedIndex].ToString().Replace("/", "\\");

            // Set destination image sub-directory.
            string strComponentImageSubDir;
            strComponentImageSubDir = frmMain.mstrAppDataDir + "\\Components\\Component Images\\" + strObjectComponentDir;

            // Refresh Component File view:
            LoadImageFiles(strComponentImageSubDir);
        }

        private void btnResizeImage_Click(object sender, System.EventArgs e)
        {
            // Get x percent Value: text that is not a number counts as 0.
            double doub;
            double.TryParse(txtPercent.Text, out doub);
            // Calculate new width and height.
            int intMorphedWidth = System.Convert.ToInt32((doub / 100) * mbmpCurrentOriginal.Width);
            int intMorphedHeight = System.Convert.ToInt32((doub / 100) * mbmpCurrentOriginal.Height);
            // A size under one pixel makes no image, so no step is added.
            if (intMorphedWidth < 1 || intMorphedHeight < 1)
            {
                System.Windows.Forms.MessageBox.Show("Enter a percent larger than 0.");
                return;
            }
            // The current image is stored as a separate copy in the slot it leaves, before the
            // index moves on. Steps already saved keep their own bitmap.
            mbmpDraw[mintmbmpDrawIndex] = (System.Drawing.Bitmap)mbmpCurrentOriginal.Clone();
            // Increment mintmbmpDrawCount.
            mintmbmpDrawCount = mintmbmpDrawCount + 1;
            // Set new drawing index.
            mintmbmpDrawIndex = mintmbmpDrawCount - 1;
            // Refresh display
            lblIndex.Text = mintmbmpDrawIndex.ToString();
            // Declare a rectangle of a certain size.
            System.Drawing.Rectangle recDest = new System.Drawing.Rectangle(0, 0, intMorphedWidth, intMorphedHeight);
            // Declare a new bmp of a certain size.
            // Create a new bitmap with a new width and height.
            mbmpDraw[mintmbmpDrawIndex] = new System.Drawing.Bitmap(intMorphedWidth, intMorphedHeight);

            // Utilize the actual rectangle sized drawing area from mbmpCurrentOriginal
            // into recDest to stretch the mapping.
            System.Drawing.Graphics.FromImage(mbmpDraw[mintmbmpDrawIndex]).DrawImage(mbmpCurrentOriginal, recDest);
            // Save current work bmp as image file.
            string strWorkingImage;
            // The file name Image<index>.png is the pattern btnCopyFile_Click builds its source
            // name from.
            strWorkingImage = mstrCurrentWorkDir + "\\Image" + mintmbmpDrawIndex.ToString() + ".png";
            System.Drawing.Image img = mbmpDraw[mintmbmpDrawIndex].Clone() as System.Drawing.Image;
            img.Save(strWorkingImage);
            img.Dispose();
            // Set picDraw size.
            picDraw.Size = mbmpDraw[mintmbmpDrawIndex].Size;
            picDraw.Image = (System.Drawing.Bitmap)mbmpDraw[mintmbmpDrawIndex].Clone();
            // Update mbmpCurrentOriginal.
            mbmpCurrentOriginal = (System.Drawing.Bitmap)mbmpDraw[mintmbmpDrawIndex].Clone();
            // Save Image Processing changes:
            SaveLastImageProcessingSettings();
            // Update Current Work index.
            lblIndex.Text = mintmbmpDrawIndex.ToString();
        }

        /// <summary>
        /// This drops the extension, and btnCopyFile_Click adds ".png" back.
        /// </summary>
        private void lstComponentImageFiles_Click(object sender, System.EventArgs e)
        {
            if (lstComponentImageFiles.SelectedIndex == -1)
            {
                return;
            }

            // Get file item string.
            string strListItem = lstComponentImageFiles.Items[lstComponentImageFiles.SelectedIndex].ToString();
            // Set text in name box.
            txtName.Text = System.IO.Path.GetFileNameWithoutExtension(strListItem);

        }

        private void lstComponentImageFiles_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (lstComponentImageFiles.SelectedIndex == -1)
            {
                return;
            }

            // Get file item string.
            string strListItem = lstComponentImageFiles.Items[lstComponentImageFiles.SelectedIndex].ToString();
            // Set text in name box.
            txtName.Text = System.IO.Path.GetFileNameWithoutExtension(strListItem);
        }

        /// <summary>
        /// The custom directory is toggled on or off. Only turning it on records txtImageDir and
        /// refreshes the list; turning it off returns at once.
        /// </summary>
        private void btnSetDirectories_Click(object sender, System.EventArgs e)
        {
            if (mintSetDirectoryEnabled == 1)
            {
                mintSetDirectoryEnabled = 0;
                return;
            }
            // mintSetDirectoryEnabled == 0.
            mintSetDirectoryEnabled = 1;
            // Save txtImageDir string to mstrOriginalDir.
            mstrOriginalDir = txtImageDir.Text;
            // Refresh the component image file view.
            RefreshComponentImageFiles();
        }

        private void btnResizeImageStretch_Click(object sender, System.EventArgs e)
        {
            // Get percent Values: text that is not a number counts as 0.
            double doubWidth;
            double doubHeight;
            double.TryParse(txtStretchWidthPercent.Text, out doubWidth);
            double.TryParse(txtStretchHeightPercent.Text, out doubHeight);
            // Calculate new width and height.
            int intMorphedWidth = System.Convert.ToInt32((doubWidth / 100) * mbmpCurrentOriginal.Width);
            // Width and height scale separately. 150 % by 50 % turns 200 x 120 into 300 x 60.
            int intMorphedHeight = System.Convert.ToInt32((doubHeight / 100) * mbmpCurrentOriginal.Height);
            // A size under one pixel makes no image, so no step is added.
            if (intMorphedWidth < 1 || intMorphedHeight < 1)
            {
                System.Windows.Forms.MessageBox.Show("Enter a percent larger than 0.");
                return;
            }
            // A copy goes into the slot being left, so that step is not changed by later work.
            mbmpDraw[mintmbmpDrawIndex] = (System.Drawing.Bitmap)mbmpCurrentOriginal.Clone();
            // Increment mintmbmpDrawCount.
            mintmbmpDrawCount = mintmbmpDrawCount + 1;
            // Set new drawing index.
            mintmbmpDrawIndex = mintmbmpDrawCount - 1;
            // Refresh display
            lblIndex.Text = mintmbmpDrawIndex.ToString();
            // Declare a rectangle of a certain size.
            System.Drawing.Rectangle recDest = new System.Drawing.Rectangle(0, 0, intMorphedWidth, intMorphedHeight);
            // Declare a new bmp of a certain size.
            // Create a new bitmap with a new width and height.
            mbmpDraw[mintmbmpDrawIndex] = new System.Drawing.Bitmap(intMorphedWidth, intMorphedHeight);

            // Utilize the actual rectangle sized drawing area from mbmpCurrentOriginal
            // into recDest to stretch the mapping.
            System.Drawing.Graphics.FromImage(mbmpDraw[mintmbmpDrawIndex]).DrawImage(mbmpCurrentOriginal, recDest);
            // Save current work bmp as image file.
            string strWorkingImage;
            strWorkingImage = mstrCurrentWorkDir + "\\Image" + mintmbmpDrawIndex.ToString() + ".png";
            System.Drawing.Image img = mbmpDraw[mintmbmpDrawIndex].Clone() as System.Drawing.Image;
            img.Save(strWorkingImage);
            img.Dispose();
            // Set picDraw size.
            picDraw.Size = mbmpDraw[mintmbmpDrawIndex].Size;
            // The picture box gets its own copy, so replacing mbmpCurrentOriginal does not change
            // what it shows.
            picDraw.Image = (System.Drawing.Bitmap)mbmpDraw[mintmbmpDrawIndex].Clone();
            // Update mbmpCurrentOriginal.
            mbmpCurrentOriginal = (System.Drawing.Bitmap)mbmpDraw[mintmbmpDrawIndex].Clone();
            // Save Image Processing changes:
            SaveLastImageProcessingSettings();
            // Update Current Work index.
            lblIndex.Text = mintmbmpDrawIndex.ToString();
        }

        /// <summary>
        /// The button color holds the on/off state. Each press starts again at the first point,
        /// index 0.
        /// </summary>
        private void btnSetMorphPoints_Click(object sender, System.EventArgs e)
        {
            // Set mintMorphPointsIndex.
            mintMorphPointsIndex = 0;
            // A color that is neither Control nor Red leaves everything unchanged.
            if (btnSetMorphPoints.BackColor == System.Drawing.SystemColors.Control)
            {
                // Set mintSetMorphPointsMode.
                mintSetMorphPointsMode = 1;
                btnSetMorphPoints.BackColor = System.Drawing.Color.Red;
                txtMorphPointDescText.Visible = true;
                txtMorphPointDescText.Text = mstrMorphPointDescText[mintMorphPointsIndex];
            }
            else if (btnSetMorphPoints.BackColor == System.Drawing.Color.Red)
            {
                // Turning it off only restores the color; mintSetMorphPointsMode and the text box
                // stay as they were.
                btnSetMorphPoints.BackColor = System.Drawing.SystemColors.Control;
            }
        }

        /// <summary>
        /// This blends the image in mstrMorphBmpFileSpec[0] toward the one in [1] over
        /// mintFrameCount frames and saves each frame. Both paths must have been set first.
        /// </summary>
        private void btnMorph_Click(object sender, System.EventArgs e)
        {
            // Open first bmp.
            System.Drawing.Image bmp00 = System.Drawing.Image.FromFile(mstrMorphBmpFileSpec[0]);
            // Open second bmp.
            System.Drawing.Image bmp01 = System.Drawing.Image.FromFile(mstrMorphBmpFileSpec[1]);
            // Cast to bitmap type.
            System.Drawing.Bitmap bitmap00 = (System.Drawing.Bitmap)bmp00;
            // Get bmp02 width and height from previously calculated mintMorphPoints.
            int intMorphX1 = mintMorphPoints[1, 3, 1];
            int intMorphY1 = mintMorphPoints[1, 12, 1];
            // Get bmp02 width and height from previously calculated mintMorphPoints.
            int intMorphX0 = mintMorphPoints[1, 5, 0];
            int intMorphY0 = mintMorphPoints[1, 7, 0];
            // Declare a bitmap for the source and a graphics copy on the source and destination bitmaps.
            System.Drawing.Bitmap bitmapSource = (System.Drawing.Bitmap)bmp01;
            System.Drawing.Rectangle recSource = new System.Drawing.Rectangle(0, 0, 0, 0);
            // The frame size follows the second image, bmp01.
            System.Drawing.Bitmap bitmapDest = new System.Drawing.Bitmap(bitmapSource.Width, bitmapSource.Height);
            System.Drawing.Graphics g_morphed = System.Drawing.Graphics.FromImage(bitmapDest);
            // Declare a morphed bitmap.
            System.Drawing.Bitmap mbmpMorphed = new System.Drawing.Bitmap(bitmapSource.Width, bitmapSource.Height);

            for (int j = 0; j < mintFrameCount; j++)
            {
                // Do RGB linear interpolation on the two bmps to make mintFrameCount morphed bitmaps.
                // First repeatedly scan the bmps and assemble the RGB data for each pixel.
                // Outer pixel scan loop repeated for each row of pixels:
                for (int iRow = 0; iRow < bmp00.Height; iRow++)
                {
                    // Inner pixel scan loop repeated for each pixel in a row.
                    for (int iCol = 0; iCol < bmp00.Width; iCol++)
                    {
                        // The loop runs over bmp00's size, but mbmpMorphed has bmp01's size, so
                        // this check keeps GetPixel and SetPixel inside it. Pixels outside it keep
                        // whatever the previous frame or the blank bitmap left there.
                        if (iRow < bmp01.Height && iCol < bmp01.Width)
                        {
                            // Get the R,G,B values for each pixel of the source and destination bitmaps.
                            System.Drawing.Color pixelSource = bitmap00.GetPixel(iCol, iRow);
                            System.Drawing.Color pixelDest = bitmapSource.GetPixel(iCol, iRow);
                            // Do linear interpolative blend between source & dest as j advances over mintFrameCount.
                            int iRDelta = pixelDest.R - pixelSource.R;
                            int iGDelta = pixelDest.G - pixelSource.G;
                            int iBDelta = pixelDest.B - pixelSource.B;
                            // j runs from 0 to mintFrameCount - 1, so the fraction goes from 0 up
                            // to (n-1)/n and never reaches 1. With 10 frames the last one is 9/10
                            // of the way.
                            double doubMorphFrameCountFraction = (double)j / (double)mintFrameCount;
                            // For example, R 100 to 200 at j = 3 of 10 gives 100 +
                            // Convert.ToInt32(30.0) = 130. The result lies between the two byte
                            // values, so FromArgb gets 0..255.
                            int iRMorphed = pixelSource.R + System.Convert.ToInt32(iRDelta * doubMorphFrameCountFraction);
                            int iGMorphed = pixelSource.G + System.Convert.ToInt32(iGDelta * doubMorphFrameCountFraction);
                            int iBMorphed = pixelSource.B + System.Convert.ToInt32(iBDelta * doubMorphFrameCountFraction);
                            System.Drawing.Color pixelMorphed = System.Drawing.Color.FromArgb(255, iRMorphed, iGMorphed, iBMorphed);
                            mbmpMorphed.SetPixel(iCol, iRow, pixelMorphed);
                        }
                    }
                }
                // Display the frame.
                picDraw.Image = mbmpMorphed;
                // Save the frame as bmp.
                string strMorphCountIndex = j.ToString("D3");
                string strMorphFileSpec = frmMain.mstrAppDataDir + "\\GUI\\Video\\MorphedImagesForVideo\\" + "Morph" + strMorphCountIndex + ".bmp";
                // Each frame overwrites any earlier file with the same number in that folder.
                mbmpMorphed.Save(strMorphFileSpec);
            }
        }

        /// <summary>
        /// This sets the starting image for the blend. It needs both a component type and a file
        /// selected.
        /// </summary>
        private void btnSetMorphFromBmp_Click(object sender, System.EventArgs e)
        {
            // Check if something is selected.
            if (btnSetDirectory.SelectedIndex == -1 || lstComponentImageFiles.SelectedIndex == -1)
            {
                return;
            }
            // Get selected object component type directory.
            string strObjectComponentDir = btnSetDirectory.Items[btnSetDirectory.SelectedIndex].ToString().Replace("/", "\\");

            // Set destination image sub-directory.
            string strComponentImageSubDir;
            strComponentImageSubDir = frmMain.mstrAppDataDir + "\\Components\\Component Images\\" + strObjectComponentDir;

            // Get selected file component type directory.
            string strObjectComponentFile = lstComponentImageFiles.Items[lstComponentImageFiles.SelectedIndex].ToString();

            // Get full directory spec.
            string strDirSpec = txtImageDir.Text + "\\" + strObjectComponentFile;

            // Set instance string for mstrMorphBmpFileSpec[0].
            if (txtImageDir.Text == "")
            {
                strDirSpec = strComponentImageSubDir + "\\" + strObjectComponentFile;
            }
            mstrMorphBmpFileSpec[0] = strDirSpec;
        }

        /// <summary>
        /// This sets the ending image for the blend, read as bmp01 in btnMorph_Click.
        /// </summary>
        private void btnSetMorphToBmp_Click(object sender, System.EventArgs e)
        {
            // Check if something is selected.
            if (btnSetDirectory.SelectedIndex == -1 || lstComponentImageFiles.SelectedIndex == -1)
            {
                return;
            }
            // Get selected object component type directory.
            string strObjectComponentDir = btnSetDirectory.Items[btnSetDirectory.SelectedIndex].ToString().Replace("/", "\\");

            // Set destination image sub-directory.
            string strComponentImageSubDir;
            strComponentImageSubDir = frmMain.mstrAppDataDir + "\\Components\\Component Images\\" + strObjectComponentDir;

            // Get selected file component type directory.
            string strObjectComponentFile = lstComponentImageFiles.Items[lstComponentImageFiles.SelectedIndex].ToString();

            // Get full directory spec.
            string strDirSpec = txtImageDir.Text + "\\" + strObjectComponentFile;

            // Set instance string for mstrMorphBmpFileSpec[1].
            if (txtImageDir.Text == "")
            {
                strDirSpec = strComponentImageSubDir + "\\" + strObjectComponentFile;
            }
            mstrMorphBmpFileSpec[1] = strDirSpec;
        }

        private void btnMakeMorphVideo_Click(object sender, System.EventArgs e)
        {
            // Get selected image directory.
            string strImageDir = txtImageDir.Text;
        }

        private void btnReverseUpDown_Click(object sender, System.EventArgs e)
        {
            // This copy matters because RotateFlip below changes mbmpCurrentOriginal in place.
            // Without it the stored step would flip too.
            mbmpDraw[mintmbmpDrawIndex] = (System.Drawing.Bitmap)mbmpCurrentOriginal.Clone();
            // Increment mintmbmpDrawCount.
            mintmbmpDrawCount = mintmbmpDrawCount + 1;
            // Set new drawing index.
            mintmbmpDrawIndex = mintmbmpDrawCount - 1;
            // Refresh display
            lblIndex.Text = mintmbmpDrawIndex.ToString();

            // Create a new bitmap with the same width and height.
            mbmpDraw[mintmbmpDrawIndex] = new System.Drawing.Bitmap(mbmpCurrentOriginal.Width, mbmpCurrentOriginal.Height);

            // Create a graphics object on the new bitmap.
            System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(mbmpDraw[mintmbmpDrawIndex]);

            // Declare a rectangle of same size as bmps.
            System.Drawing.Rectangle rectWorking = new System.Drawing.Rectangle(0, 0, mbmpCurrentOriginal.Width, mbmpCurrentOriginal.Height);

            // Flip bitmap:
            mbmpCurrentOriginal.RotateFlip(System.Drawing.RotateFlipType.Rotate180FlipX);
            // Draw the flipped source bmp on to the newly created blank bmp.
            g.DrawImage(mbmpCurrentOriginal, rectWorking);
            // Save current work bmp as image file.
            string strWorkingImage;
            strWorkingImage = mstrCurrentWorkDir + "\\Image" + mintmbmpDrawIndex.ToString() + ".png";
            System.Drawing.Image img = mbmpDraw[mintmbmpDrawIndex].Clone() as System.Drawing.Image;
            img.Save(strWorkingImage);
            img.Dispose();

            // Set picDraw size.
            picDraw.Size = mbmpDraw[mintmbmpDrawIndex].Size;
            picDraw.Image = (System.Drawing.Bitmap)mbmpDraw[mintmbmpDrawIndex].Clone();
            // Update mbmpCurrentOriginal.
            mbmpCurrentOriginal = (System.Drawing.Bitmap)mbmpDraw[mintmbmpDrawIndex].Clone();
            // Save Image Processing changes:
            SaveLastImageProcessingSettings();
            // Update Current Work index.
            lblIndex.Text = mintmbmpDrawIndex.ToString();
        }

        private void btnReverseLeftRight_Click(object sender, System.EventArgs e)
        {
            // A copy is kept here because RotateFlip below changes mbmpCurrentOriginal in place.
            mbmpDraw[mintmbmpDrawIndex] = (System.Drawing.Bitmap)mbmpCurrentOriginal.Clone();
            // Increment mintmbmpDrawCount.
            mintmbmpDrawCount = mintmbmpDrawCount + 1;
            // Set new drawing index.
            mintmbmpDrawIndex = mintmbmpDrawCount - 1;
            // Refresh display
            lblIndex.Text = mintmbmpDrawIndex.ToString();

            // Create a new bitmap with the same width and height.
            mbmpDraw[mintmbmpDrawIndex] = new System.Drawing.Bitmap(mbmpCurrentOriginal.Width, mbmpCurrentOriginal.Height);

            // Create a graphics object on the new bitmap.
            System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(mbmpDraw[mintmbmpDrawIndex]);

            // Declare a rectangle of same size as bmps.
            System.Drawing.Rectangle rectWorking = new System.Drawing.Rectangle(0, 0, mbmpCurrentOriginal.Width, mbmpCurrentOriginal.Height);

            // Flip bitmap:
            mbmpCurrentOriginal.RotateFlip(System.Drawing.RotateFlipType.RotateNoneFlipX);
            // Draw the flipped source bmp on to the newly created blank bmp.
            g.DrawImage(mbmpCurrentOriginal, rectWorking);
            // Save current work bmp as image file.
            string strWorkingImage;
            strWorkingImage = mstrCurrentWorkDir + "\\Image" + mintmbmpDrawIndex.ToString() + ".png";
            System.Drawing.Image img = mbmpDraw[mintmbmpDrawIndex].Clone() as System.Drawing.Image;
            img.Save(strWorkingImage);
            img.Dispose();

            // Set picDraw size.
            picDraw.Size = mbmpDraw[mintmbmpDrawIndex].Size;
            picDraw.Image = (System.Drawing.Bitmap)mbmpDraw[mintmbmpDrawIndex].Clone();
            // Update mbmpCurrentOriginal.
            mbmpCurrentOriginal = (System.Drawing.Bitmap)mbmpDraw[mintmbmpDrawIndex].Clone();
            // Save Image Processing changes:
            SaveLastImageProcessingSettings();
            // Update Current Work index.
            lblIndex.Text = mintmbmpDrawIndex.ToString();
        }

        protected override void Dispose(bool disposing)
        {
            // components is only disposed on an explicit Dispose, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
