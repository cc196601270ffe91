/*
 * Event handlers and helpers on the main form for the component library. They build a parts list
 * from placed components and load component images and their object files into the component
 * editor. Add mode reads images from the plain "Component Images" tree and edit mode from
 * "Component Images Encrypted"; object files come from "Component Objects Encrypted" in both
 * modes. The Move mode, Move To and Move buttons form a three-click sequence that shares the
 * selected-file arrays and the source directory through form fields. Other members open searches
 * and web pages in the browser, transfer files by FTP, and save images as PNG, JPEG or ICO.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Management;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Net;
using System.Net.Cache;
using System.Text.RegularExpressions;
using Ionic.Zip;

namespace PCBMaker
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Builds a text parts list with one line per distinct component image file spec, gives it
        /// the quantity placed and a name, and shows it in frmPartsList. The list and the target
        /// file spec are handed over through mstrPartsList and mstrPartsListFileSpec before the
        /// dialog opens.
        /// </summary>
        private void partsListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmPartsList frmPartsList;
            int intObjectCount = 0;
            int[] intCount = new int[1000];
            string[] strPartsDir = new string[1000];
            string[] strComponentName = new string[1000];
            string strPartsList = "";

            // Fills mintObjectsOfAType with the object indexes of every inserted component, and
            // mintObjectsOfATypeCount with how many there are.
            GetAllObjectsOfThisType(5); // gets Components that have been inserted, because they're in the ObjectList group of objects

            // Groups by image file spec, not by name, keeping the order in which each spec is
            // first seen. For example, objects with specs A, B, A give the rows A with count 2 and
            // B with count 1. The three parallel arrays hold at most 1000 distinct parts.
            for (int i = 0; i < mintObjectsOfATypeCount; i++)
            {
                int intObjectIndex = mintObjectsOfAType[i];
                string strComponentName0 = mstrObjectComponentName[intObjectIndex];
                string strComponentDir = mstrObjectComponentImageFileSpec[intObjectIndex];

                int intFound = 0;
                // Linear search of the distinct specs collected so far; on a match only that
                // entry's count grows.
                for (int j = 0; j < intObjectCount; j++)
                {
                    string strComponentDir0 = strPartsDir[j];
                    if(strComponentDir0 == strComponentDir)
                    {
                        intFound = 1;
                        intCount[j]++;
                        break;
                    }
                }


                // A spec seen for the first time takes the next slot, and the component name of
                // that first object becomes the name shown for the whole group.
                if (intFound == 0)
                {
                    int intIndex = intObjectCount;
                    strPartsDir[intIndex] = strComponentDir;
                    strComponentName[intIndex] = strComponentName0;
                    intCount[intIndex]++;
                    intObjectCount++;
                }
            }


            // Each line is count, a tab, then the name, ended by CRLF, e.g. "2\tLM358\r\n".
            for (int i = 0; i < intObjectCount; i++)
            {
                strPartsList += intCount[i].ToString() + "\t" + strComponentName[i] + "\r\n";
            }

            mstrPartsList = strPartsList;
            // The list file is named after the PCB name text box and placed in the parts list
            // directory.
            mstrPartsListFileSpec = mstrPartsListDir + "\\" + txtPCBName.Text + ".txt";

            frmPartsList = new frmPartsList();
            frmPartsList.ShowDialog();
            frmPartsList.Dispose();
        }

        /// <summary>
        /// When checked, repeat-add is armed only if a component is selected in the current level's
        /// list: draw mode 5 with add mode 1. If nothing is selected, the check does nothing.
        /// Unchecking goes back to select mode by clicking the select button.
        /// </summary>
        private void chkRepeatAddMode_CheckedChanged(object sender, EventArgs e)
        {
            if (chkRepeatAddMode.Checked == true)
            {
                if (lstComponentLevel[mintCurrentComponentLevel].SelectedIndex > -1)
                {
                    mintDrawMode = 5;
                    mintAddComponentMode = 1;
                }
            }
            else
            {
                btnSelectMode.PerformClick();
            }
        }

        private void wireUpComponentsToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void cropCirclesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmCropCircles frmCropCircles;

            frmCropCircles = new frmCropCircles();
            frmCropCircles.ShowDialog();
            frmCropCircles.Dispose();
        }

        /// <summary>
        /// Toggles copy-from mode; the button colour shows the state. The mode is consumed and
        /// reset by the next double-click in the image file list.
        /// </summary>
        private void btnCopyFrom_Click(object sender, EventArgs e)
        {
            if (mintCopyFromMode == 0)
            {
                mintCopyFromMode = 1;
                btnCopyFrom.BackColor = mColorButtonSelectedBackColor;
            }
            else
            {
                mintCopyFromMode = 0;
                btnCopyFrom.BackColor = SystemColors.Control;
            }
        }

        /// <summary>
        /// Loads the double-clicked image into the component editor together with its object file
        /// if one exists. In copy-from mode the image already loaded keeps its name, but the
        /// location, size and drill-hole data come from the double-clicked file's object file.
        /// </summary>
        private void lstComponentImageFiles_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            string strCopyFrom = "";

            if (cboComponentType.SelectedIndex == -1)
            {
                MessageBox.Show("Select a Component Type first.");
                return;
            }

            // Copy-from needs an image already loaded, because that image's name is the one the
            // copied data is attached to.
            if (mintCopyFromMode == 1)
            {

                if (txtComponentImageFileName.Text == "")
                {
                    MessageBox.Show("There is no image file loaded.  Double click on an image file to Load to it first.  And then click the Copy From button, and then double click the image file that you want to copy the data from, from that image's Component Object File, to copy the data to this image.  This will copy the Location and Size data of the image, and all the Drill Holes, to the new Component Object for the currently loaded image.");
                    return;
                }

                // Remembered before the editor is cleared so the component keeps the loaded
                // image's name.
                strCopyFrom = txtComponentImageFileName.Text;
            }
            else
            {
                // Outside copy-from mode the double-clicked file becomes the loaded image.
                txtComponentImageFileName.Text = lstComponentImageFiles.Items[lstComponentImageFiles.SelectedIndex].ToString();
            }

            string strComponentImageFileName = lstComponentImageFiles.Items[lstComponentImageFiles.SelectedIndex].ToString();

            // Combo entries use forward slashes and map to nested folders, e.g. "ICs/Op Amps"
            // becomes the subdirectory ICs\Op Amps.
            string strComponentImageDir = cboComponentType.Items[cboComponentType.SelectedIndex].ToString().Replace("/", "\\");
            string strComponentImagesDir = mstrAppDataDir + "\\Components\\Component Images Encrypted" + "\\" + strComponentImageDir;
            string strComponentObjectsDir = mstrAppDataDir + "\\Components\\Component Objects Encrypted" + "\\" + strComponentImageDir;

            // Add mode reads images from the plain tree and edit mode from the encrypted tree.
            // Object files come from the encrypted objects tree in either mode.
            if (mintMakeComponentAddEditMode == 0) // add mode
            {
                strComponentImagesDir = mstrAppDataDir + "\\Components\\Component Images" + "\\" + strComponentImageDir;
                strComponentObjectsDir = mstrAppDataDir + "\\Components\\Component Objects Encrypted" + "\\" + strComponentImageDir;
            }
            else if (mintMakeComponentAddEditMode == 1) // edit mode
            {
                strComponentImagesDir = mstrAppDataDir + "\\Components\\Component Images Encrypted" + "\\" + strComponentImageDir;
                strComponentObjectsDir = mstrAppDataDir + "\\Components\\Component Objects Encrypted" + "\\" + strComponentImageDir;
            }

            string strImageFileSpec = "";



            // In copy-from mode strImageFileSpec points at the double-clicked image. It only
            // decides whether loading goes ahead and, when no object file exists, which image is
            // shown.
            if (mintCopyFromMode == 1)
            {
                strImageFileSpec = strComponentImagesDir + "\\" + strComponentImageFileName;

                // The name comes from the remembered loaded image, not the clicked one, so the
                // copied data ends up under the loaded component's name.
                txtComponentName.Text = Path.GetFileNameWithoutExtension(strCopyFrom);
            }
            else
            {
                txtComponentName.Text = Path.GetFileNameWithoutExtension(txtComponentImageFileName.Text);

                // mstrObjectComponentImageFileSpec[0] stores the path relative to the images root.
                // For example, root\Components\Component Images\ICs\LM358.png becomes
                // ICs\LM358.png.
                if (mintMakeComponentAddEditMode == 0) // add mode
                {
                    strImageFileSpec = strComponentImagesDir + "\\" + strComponentImageFileName;
                    mstrObjectComponentImageFileSpec[0] = strImageFileSpec.Replace(mstrAppDataDir + "\\Components\\Component Images" + "\\", ""); // this should cause the loaded Component and it's Components Object File(s) hiding for when when the save happens, it saves to the Add spot, instead of replacing the Edit iteration
                }
                else if (mintMakeComponentAddEditMode == 1) // edit mode
                {
                    strImageFileSpec = strComponentImagesDir + "\\" + strComponentImageFileName;
                    mstrObjectComponentImageFileSpec[0] = strImageFileSpec.Replace(mstrAppDataDir + "\\Components\\Component Images Encrypted" + "\\", ""); // this should cause the loaded Component and it's Components Object File(s) hiding for when when the save happens, it saves to the Add spot, instead of replacing the Edit iteration
                }
            }




            // Nothing is loaded when the image file is missing; copy-from mode is still reset at
            // the end.
            if (File.Exists(strImageFileSpec))
            {
                string strComponentImageFileSpecTemp = strImageFileSpec.Replace(mstrAppDataDir + "\\Components\\Component Images Encrypted" + "\\", "");
                Array.Clear(mstrComponentPinDescArray, 0, mstrComponentPinDescArray.Length - 1);

                // Clearing first drops the previous component's holes and drawing before new data
                // is loaded.
                btnClear.PerformClick();
                mintComponentPinHoleCount = 0;
                string strComponent_File_Spec = strComponentObjectsDir + "\\" + txtComponentName.Text + ".txt";
                string strComponentObjectFileSpec = "";
                if (mintCopyFromMode == 1)
                {
                    strComponentObjectFileSpec = strComponentObjectsDir + "\\" + Path.GetFileNameWithoutExtension(strComponentImageFileName) + ".enc";
                }
                else
                {
                    strComponentObjectFileSpec = strComponentObjectsDir + "\\" + Path.GetFileNameWithoutExtension(strComponentImageFileName) + ".enc";
                }


                // An existing object file supplies the saved position, size and drill holes;
                // otherwise the bare image is shown at its original size.
                if (File.Exists(strComponentObjectFileSpec))
                {
                    LoadComponentIntoEditor(strComponentObjectFileSpec);
                    DrawBoardFromAddingNewBoard(0, 0, 0);
                }
                else
                {
                    // mintIgnore is raised only while the rotation combo is reset to its first
                    // entry, then lowered at once.
                    mintIgnore = 1;
                    mintLastRotationIndex = 0;
                    mintLastDrillHoleMatrixHoleIndex = -1;
                    cboImageRotation.SelectedIndex = 0;
                    mintIgnore = 0;
                    mintDrawMode = 1;

                    // Add-mode images are read as plain bitmaps and edit-mode images must be
                    // decrypted first.
                    if (mintMakeComponentAddEditMode == 0) // add mode
                    {
                        mimgComponentImage = LoadBitmapUnlocked(strImageFileSpec);
                    }
                    else if (mintMakeComponentAddEditMode == 1) // edit mode
                    {
                        mimgComponentImage = DecryptEncryptedImageFile(strImageFileSpec);
                    }

                    // Both the original and the current size start at the image's real pixel size,
                    // and the position boxes start at 0,0.
                    mintOriginalImageWidth = mimgComponentImage.Width;
                    mintOriginalImageHeight = mimgComponentImage.Height;
                    mintComponentImageWidth = mimgComponentImage.Width;
                    mintComponentImageHeight = mimgComponentImage.Height;

                    txtImageXPosition.Text = "0";
                    txtImageYPosition.Text = "0";
                    txtNewImageWidth.Text = mimgComponentImage.Width.ToString();
                    txtNewImageHeight.Text = mimgComponentImage.Height.ToString();

                    mintRotateImage = 1;

                    DrawBoardFromAddingNewBoard(1, 0, 0);

                }
            }


            // Copy-from is single-use: it is switched off after every double-click, whether or not
            // anything was loaded.
            btnCopyFrom.BackColor = SystemColors.Control;
            mintCopyFromMode = 0;
        }

        /// <summary>
        /// Opens the image folder that matches the current level's object folder in the shell, by
        /// swapping "Objects" for "Images" in the path.
        /// </summary>
        private void btnOpenComponentImageFilesDirectory2_Click(object sender, EventArgs e)
        {
            mstrComponentImagesDir = GetObjectDirOfComponentLevel();
            // Replace changes every occurrence of "Objects" in the path, not only the folder name.
            mstrComponentImagesDir = mstrComponentImagesDir.Replace("Objects", "Images");

            Process process = new Process(); // Configure the process using the StartInfo properties.
            process.EnableRaisingEvents = false;

            // Starting a process on a directory path lets the shell open it in a file window.
            process.StartInfo.FileName = mstrComponentImagesDir;
            process.StartInfo.Arguments = null;

            process.Start();
        }

        /// <summary>
        /// The menu opens image processing as a modal dialog and disposes it on close; the button
        /// further down opens a modeless window instead.
        /// </summary>
        private void imageProcessingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmImageProcessing frmImageProcessing;

            frmImageProcessing = new frmImageProcessing();
            frmImageProcessing.ShowDialog();
            frmImageProcessing.Dispose();
        }

        private void btnImageProcessing_Click(object sender, EventArgs e)
        {
            frmImageProcessing frmImageProcessing;

            frmImageProcessing = new frmImageProcessing();
            frmImageProcessing.Show();
        }

        /// <summary>
        /// Writes an .ico file that wraps a PNG encoding of the image in a single-image icon
        /// container.
        /// </summary>
        public void ConvertToIco(Image img, string file, int size)
        {
            Icon icon;
            using (var msImg = new MemoryStream())
            using (var msIco = new MemoryStream())
            {
                img.Save(msImg, ImageFormat.Png);

                // The header is 6 bytes and the one directory entry is 16, so the PNG data begins
                // at offset 22, the value written into the entry.
                using (var bw = new BinaryWriter(msIco))
                {
                    bw.Write((short)0);           //0-1 reserved
                    bw.Write((short)1);           //2-3 image type, 1 = icon, 2 = cursor
                    bw.Write((short)1);           //4-5 number of images
                    // Width and height are single bytes. In the default unchecked context a size
                    // of 256 truncates to 0, which the icon format reads as 256; a size of 16
                    // stays 16.
                    bw.Write((byte)size); //6 image width
                    bw.Write((byte)size); //7 image height
                    bw.Write((byte)0);            //8 number of colors
                    bw.Write((byte)0);            //9 reserved
                    bw.Write((short)0);           //10-11 color planes
                    bw.Write((short)32);          //12-13 bits per pixel
                    bw.Write((int)msImg.Length);  //14-17 size of image data
                    bw.Write(22);                 //18-21 offset of image data
                    bw.Write(msImg.ToArray());    // write image data
                    bw.Flush();
                    // Rewinds so the Icon constructor reads the container from its first byte.
                    bw.Seek(0, SeekOrigin.Begin);
                    icon = new Icon(msIco);
                }
            }

            using (var fs = new FileStream(file, FileMode.Create, FileAccess.Write))
                icon.Save(fs);
        }

        private void makeHeaderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmMakeHeaders frmMakeHeaders;

            frmMakeHeaders = new frmMakeHeaders();
            frmMakeHeaders.ShowDialog();
            frmMakeHeaders.Dispose();
        }

        /// <summary>
        /// Saves with the PNG encoder, passing a quality parameter. Values outside 0 to 100 throw
        /// before anything is written.
        /// </summary>
        public static void SaveImageToPngFileWithQualityLevel(string path, Image img, int quality)
        {
            if (quality < 0 || quality > 100)
                throw new ArgumentOutOfRangeException("quality must be between 0 and 100.");

            // Encoder parameter for image quality 
            EncoderParameter qualityParam = new EncoderParameter(Encoder.Quality, quality);
            // Looks the encoder up by MIME type; GetEncoderInfo returns null when none matches.
            ImageCodecInfo pngCodec = GetEncoderInfo("image/png");

            EncoderParameters encoderParams = new EncoderParameters(1);
            encoderParams.Param[0] = qualityParam;

            img.Save(path, pngCodec, encoderParams);
        }

        /// <summary>
        /// Same as the PNG saver but with the JPEG encoder; the 0 to 100 check comes before the
        /// encoder lookup.
        /// </summary>
        public static void SaveImageToJpgFileWithQualityLevel(string path, Image img, int quality)
        {
            if (quality < 0 || quality > 100)
                throw new ArgumentOutOfRangeException("quality must be between 0 and 100.");

            // Encoder parameter for image quality 
            EncoderParameter qualityParam = new EncoderParameter(Encoder.Quality, quality);
            // Jpeg image codec
            ImageCodecInfo jpegCodec = GetEncoderInfo("image/jpeg");

            EncoderParameters encoderParams = new EncoderParameters(1);
            encoderParams.Param[0] = qualityParam;

            img.Save(path, jpegCodec, encoderParams);
        }

        /// <summary>
        /// Linear scan of the installed GDI+ encoders; the first one with an exactly equal MIME
        /// string wins.
        /// </summary>
        private static ImageCodecInfo GetEncoderInfo(string mimeType)
        {
            ImageCodecInfo[] encoders = ImageCodecInfo.GetImageEncoders();
            for (int j = 0; j < encoders.Length; ++j)
            {
                if (encoders[j].MimeType == mimeType)
                    return encoders[j];
            }
            return null;
        }

        /// <summary>
        /// Mirrors the folder tree under the encrypted component images directory of the
        /// PCBMakerRead app data into the plain "Component Images" tree, creating only folders. No
        /// files are copied.
        /// </summary>
        private void CreateAllDirsForImagesInPCBMakerRead()
        {
            string strComponent_Image_Types_Dir = mstrPCBMakerReadAppDataDir + "\\Components\\Component Images Encrypted";

            if (Directory.Exists(strComponent_Image_Types_Dir) == true)
            {
                string[] strComponentTypeDirs = System.IO.Directory.GetDirectories(strComponent_Image_Types_Dir);

                for (int i = 0; i < strComponentTypeDirs.Length; i++)
                {
                    if (strComponentTypeDirs[i] != "" && strComponentTypeDirs[i] != null)
                    {
                        string strComponentTypeDir = Path.GetFileNameWithoutExtension(strComponentTypeDirs[i]);
                        // Top-level type folders are recreated by their last path segment directly
                        // under the plain images root.
                        MkDir(mstrPCBMakerReadAppDataDir + "\\Components\\Component Images" + "\\" + strComponentTypeDir); // create folder if it doesn't already exist
                        string strComponentTypePath = strComponent_Image_Types_Dir + "\\" + strComponentTypeDir;
                        if (Directory.Exists(strComponentTypePath) == true)
                        {
                            // AllDirectories returns every nested folder at any depth, so one pass
                            // covers the whole subtree below a type.
                            string[] strComponentTypeSubDirs = Directory.GetDirectories(strComponentTypePath, "*", SearchOption.AllDirectories);
                            if (strComponentTypeSubDirs.Length > 0)
                            {
                                for (int j = 0; j < strComponentTypeSubDirs.Length; j++)
                                {
                                    if (strComponentTypeSubDirs[j] != "" && strComponentTypeSubDirs[j] != null)
                                    {
                                        string strComponentSubDir = Path.GetFileNameWithoutExtension(strComponentTypeSubDirs[j]);
                                        // Each nested path is mapped by deleting " Encrypted"
                                        // wherever it appears. For example, ...\Component Images
                                        // Encrypted\ICs\Op Amps becomes ...\Component
                                        // Images\ICs\Op Amps.
                                        MkDir(strComponentTypeSubDirs[j].Replace(" Encrypted", "")); // create folder if it doesn't already exist
                                    }
                                }
                            }


                        }

                    }

                }
            }
        }

        /// <summary>
        /// Opens web searches for one component name, using URL templates read from a file. A line
        /// in brackets starts a section, a line starting with "//" is skipped, and COMPONENT_NAME
        /// in a template is replaced by the name.
        /// </summary>
        private void btnComponentSearchOnInternet_Click(object sender, EventArgs e)
        {


            // When mintDevMachine is non-zero and the visible main search button was clicked, the
            // button saves a screenshot of the form's size instead of searching, then returns.
            if (mintDevMachine != 0)
            {
                if (((Control)sender).Name == "btnComponentSearchOnInternet")
                {
                    if (btnComponentSearchOnInternet.Visible == true)
                    {
                        // Capture the form's area of the screen and put it in a form-sized image

                        Bitmap bmpWholeScreenScreenShot = new Bitmap(this.Width, this.Height, PixelFormat.Format32bppPArgb);
                        Graphics g = Graphics.FromImage(bmpWholeScreenScreenShot);
                        Size s = new Size(this.Width, this.Height);
                        g.CopyFromScreen(this.ClientRectangle.X, this.ClientRectangle.Y, 0, 0, s, CopyPixelOperation.SourceCopy);
                        // Picks the next unused ScreenShot file name in the screenshots directory,
                        // with a "-" separator and a .png extension.
                        mstrScreenShotFileSpec = mstrScreenShotsDir + "\\" + GetNextFileNameAvailable(mstrScreenShotsDir, "ScreenShot", ".png", "-");

                        Image imgFromFile = bmpWholeScreenScreenShot;

                        // Written through the JPEG saver at quality 50.
                        SaveImageToJpgFileWithQualityLevel(mstrScreenShotFileSpec, imgFromFile, 50);

                        return;
                    }
                }
            }


            // The URL file is read on every click, so edits to it apply without restarting.
            string[] strFileLines = System.IO.File.ReadAllLines(mstrInternetSearchURLsFileSpec);

            // At most 20 URLs can be collected.
            string[] strInternetSearchURLs = new string[20];

            string strComponentName2 = "";

            // The name source depends on the visible panel: the selected image file in the resize
            // panel, the selected list entry while adding components, or otherwise the selected or
            // last-added placed component.
            if (pnlComponentReSize.Visible == true)
            {
                if (lstComponentImageFiles.SelectedIndex == -1)
                {
                    MessageBox.Show("Select a Component first.");
                    return;
                }
                else
                {
                    string strComponentName = lstComponentImageFiles.Items[lstComponentImageFiles.SelectedIndex].ToString();
                    // Drops a four-character extension, e.g. "LM358.png" becomes "LM358".
                    strComponentName2 = strComponentName.Substring(0, strComponentName.Length - 4);
                }

            }
            else if (pnlComponents.Visible == true && mintAddComponentMode == 1)
            {
                if (lstComponentLevel[mintCurrentComponentLevel].SelectedIndex == -1)
                {
                    MessageBox.Show("Select a Component first.");
                    return;
                }
                else
                {
                    int intLastComponentIndex = lstComponentLevel[mintCurrentComponentLevel].SelectedIndex;
                    strComponentName2 = lstComponentLevel[mintCurrentComponentLevel].Items[intLastComponentIndex].ToString();
                }
            }
            else
            {
                // With exactly one selected component its name is used; with several the user is
                // asked to pick one; with none the most recently added component is used, if any.
                GetAllSelectedObjectsOfThisType(5);

                if (mintSelectedObjectsOfATypeCount == 1)
                {
                    int intObjectIndex = mintObjectsOfAType[0];
                    strComponentName2 = mstrObjectComponentName[intObjectIndex];
                }
                else
                {
                    if (mintSelectedObjectsOfATypeCount > 1)
                    {
                        MessageBox.Show("Select a single Component first");
                        return;
                    }
                    else if (mintSelectedObjectsOfATypeCount == 0)
                    {
                        int intLastComponentIndex = GetLastComponentAddedObjectIndex();
                        if (intLastComponentIndex == -1)
                        {
                            MessageBox.Show("Select a Component first");
                            return;
                        }
                        strComponentName2 = mstrObjectComponentName[intLastComponentIndex];
                    }
                    else if (pnlComponents.Visible == true)
                    {
                        int intLastComponentIndex = lstComponentLevel[mintCurrentComponentLevel].SelectedIndex;

                    }
                }

            }

            // An empty name leaves nothing to search.
            if (strComponentName2 != "")
            {
                int j = 0;


                Button button = (Button)sender;
                if (button != null)
                {
                    if (button.Name == "btnComponentSearchOnInternet")
                    {
                        // The main search button collects every usable line from every section.
                        for (int i = 0; i < strFileLines.Length; i++)
                        {
                            // Skips empty lines, section headers and "//" comment lines.
                            if (strFileLines[i].Length > 0 && strFileLines[i].Substring(0, 1) != "[" && !strFileLines[i].StartsWith("//"))
                            {
                                strInternetSearchURLs[j] = strFileLines[i] + "\r\n";
                                j++;
                            }
                        }
                    }
                    else
                    {

                        string strInternetSearchType = "";
                        int intFound = 0;
                        for (int i = 0; i < strFileLines.Length; i++)
                        {


                            if (intFound == 0)
                            {



                                // Other buttons collect only the section whose header matches the
                                // button: DataSheet, Pin Out, Schematic, Shopping or Video.
                                if (strFileLines[i].StartsWith("["))
                                {
                                    // Strips the brackets, e.g. "[Pin Out]" becomes "Pin Out".
                                    strInternetSearchType = strFileLines[i].Substring(1, strFileLines[i].Length - 2);
                                    if (strInternetSearchType == "DataSheet" && button.Name == "btnDataSheet")
                                    {
                                        intFound = 1;
                                    }
                                    else if (strInternetSearchType == "Pin Out" && button.Name == "btnPinOut")
                                    {
                                        intFound = 1;
                                    }
                                    else if (strInternetSearchType == "Schematic" && button.Name == "btnSchematic")
                                    {
                                        intFound = 1;
                                    }
                                    else if (strInternetSearchType == "Shopping" && button.Name == "btnShopping")
                                    {
                                        intFound = 1;
                                    }
                                    else if (strInternetSearchType == "Video" && button.Name == "btnVideo")
                                    {
                                        intFound = 1;
                                    }
                                }
                            }
                            else if (intFound == 1)
                            {
                                // The next header ends the matched section.
                                if (strFileLines[i].StartsWith("["))
                                {
                                    break;
                                }

                                if (strFileLines[i].Length > 0 && !strFileLines[i].StartsWith("//"))
                                {
                                    strInternetSearchURLs[j] = strFileLines[i] + "\r\n";
                                    j++;
                                }
                            }

                        }
                    }
                }

                // The first URL opens through the shell in the default browser. Each later one is
                // typed into a new tab with keystrokes sent to whichever window has focus.
                Process process = new Process(); // Configure the process using the StartInfo properties.
                process.EnableRaisingEvents = false;

                process.StartInfo.FileName = "";
                process.StartInfo.Arguments = "";
                // strInternetSearchURLs[0] is assumed to exist; each stored URL still carries a
                // trailing CRLF from collection.
                string strURL = strInternetSearchURLs[0].Replace("COMPONENT_NAME", strComponentName2);
                process.StartInfo.FileName = strURL;

                process.Start();
                // Gives the browser time to open and take focus before any keystrokes are sent.
                wait(1500);
                for (int i = 1; i < j; i++)
                {
                    // Ctrl+T, then Shift+End, then the URL and Enter, with short pauses between
                    // them so the browser keeps up.
                    SendKeys.SendWait("^(t)");
                    wait(460);
                    SendKeys.SendWait("+{END}");
                    wait(460);
                    strURL = strInternetSearchURLs[i].Replace("COMPONENT_NAME", strComponentName2);
                    // Characters SendKeys treats as commands are wrapped in braces so they are
                    // typed literally, e.g. "a+b" becomes "a{+}b".
                    SendKeys.SendWait(Regex.Replace(strURL, @"[+^%~(){}\[\]]", "{$0}"));
                    wait(250);
                    SendKeys.SendWait("{ENTER}");
                    wait(250);
                }
            }
        }

        /// <summary>
        /// Builds and shows a modal prompt with one text box. value is overwritten with the box's
        /// text even when Cancel is chosen, so callers must check the returned DialogResult.
        /// </summary>
        public static DialogResult InputBox(string title, string promptText, ref string value)
        {
            Form form = new Form();
            Label label = new Label();
            TextBox textBox = new TextBox();
            Button buttonOk = new Button();
            Button buttonCancel = new Button();

            form.Text = title;
            label.Text = promptText;
            textBox.Text = value;

            buttonOk.Text = "OK";
            buttonCancel.Text = "Cancel";
            buttonOk.DialogResult = DialogResult.OK;
            buttonCancel.DialogResult = DialogResult.Cancel;

            label.SetBounds(9, 20, 372, 13);
            textBox.SetBounds(12, 36, 372, 20);
            buttonOk.SetBounds(228, 72, 75, 23);
            buttonCancel.SetBounds(309, 72, 75, 23);

            label.AutoSize = true;
            textBox.Anchor = textBox.Anchor | AnchorStyles.Right;
            buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            form.Size = new Size(396, 107);
            form.ClientSize = new Size(396, 107);
            form.Controls.AddRange(new Control[] { label, textBox, buttonOk, buttonCancel });
            // Widens the dialog for long prompts, never below 300 pixels: a label ending at x 400
            // gives a width of 410.
            form.ClientSize = new Size(Math.Max(300, label.Right + 10), form.ClientSize.Height);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            form.AcceptButton = buttonOk;
            form.CancelButton = buttonCancel;

            DialogResult dialogResult = form.ShowDialog();
            // Read after the dialog closes; the form itself is not disposed here.
            value = textBox.Text;
            return dialogResult;
        }

        /// <summary>
        /// Downloads a file over FTP in binary passive mode, copying 2048-byte chunks until Read
        /// returns 0. Every error is written to the console and swallowed, so callers get no signal
        /// of failure.
        /// </summary>
        private static void DownloadFileFromFTP(string strFileSpec, string strURL)
        {
            try
            {
                string userName = "YOUR_FTP_USER";
                string password = "YOUR_FTP_PASSWORD";
                int bytes = 1024 * 2;

                FtpWebRequest reqFTP;

                reqFTP = (FtpWebRequest)FtpWebRequest.Create(strURL);
                reqFTP.Credentials = new NetworkCredential(userName, password);
                reqFTP.UseBinary = true;
                reqFTP.UsePassive = true;
                reqFTP.KeepAlive = true;
                reqFTP.Method = WebRequestMethods.Ftp.DownloadFile;
                FtpWebResponse response = (FtpWebResponse)reqFTP.GetResponse();
                Stream responseStream = response.GetResponseStream();
                // FileMode.Create overwrites an existing local file, and the response is opened
                // before that file is created.
                FileStream writeStream = new FileStream(strFileSpec, FileMode.Create);
                Byte[] buffer = new Byte[bytes];

                int bytesRead = responseStream.Read(buffer, 0, bytes);

                // A failure in the middle of copying is logged here, so the Close calls below
                // still run and the file stays partly written.
                try
                {
                    while (bytesRead > 0)
                    {
                        writeStream.Write(buffer, 0, bytesRead);
                        bytesRead = responseStream.Read(buffer, 0, bytes);
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                }

                writeStream.Close();
                responseStream.Close();
                response.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }

        }

        /// <summary>
        /// Uploads a whole local file over FTP in one write. A missing file or any exception makes
        /// it return silently.
        /// </summary>
        private static void UploadFileToFTP(string strFileSpec, string ftpurl)
        {
            if (File.Exists(strFileSpec) == false)
            {
                return;
            }


            try
            {
                string userName = "YOUR_FTP_USER";
                string password = "YOUR_FTP_PASSWORD";

                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(ftpurl);
                request.Credentials = new NetworkCredential(userName, password);
                request.KeepAlive = true;
                request.UseBinary = true;
                request.Method = WebRequestMethods.Ftp.UploadFile;
                // The file is read fully into memory, so its size is bounded by one byte array.
                FileStream stream = File.OpenRead(strFileSpec);
                byte[] buffer = new byte[stream.Length];
                stream.Read(buffer, 0, buffer.Length);
                stream.Close();
                Stream reqStream = request.GetRequestStream();
                reqStream.Write(buffer, 0, buffer.Length);
                reqStream.Close();
            }
            catch (Exception)
            {
                return;
            }

        }

        /// <summary>
        /// Asks Windows to activate the process's main window through SetForegroundWindow.
        /// </summary>
        private void BringToFront(Process pTemp)
        {
            SetForegroundWindow(pTemp.MainWindowHandle);
        }

        /// <summary>
        /// Opens the about page in the default browser and clears mstrTempGCodeFileSpec.
        /// </summary>
        private void aboutPCBMakerToGCodeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string strURL = "http://draredex.example/software/pcbmaker/default.asp";
            mstrTempGCodeFileSpec = "";

            Process process = new Process(); // Configure the process using the StartInfo properties.
            process.EnableRaisingEvents = false;

            process.StartInfo.FileName = "";
            process.StartInfo.Arguments = "";
            process.StartInfo.FileName = strURL;



            process.Start();
        }

        private void camoticsGCodeViewerSoftwareWebsiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string strURL = "http://camotics.org/download.html";
            mstrTempGCodeFileSpec = "";

            Process process = new Process(); // Configure the process using the StartInfo properties.
            process.EnableRaisingEvents = false;

            process.StartInfo.FileName = "";
            process.StartInfo.Arguments = "";
            process.StartInfo.FileName = strURL;



            process.Start();
        }

        /// <summary>
        /// First step of a move: turns on multi-select in the image list so several components can
        /// be marked.
        /// </summary>
        private void btnMoveMode_Click(object sender, EventArgs e)
        {
            if (mintMoveMode == 0)
            {
                mintMoveMode = 1;
                btnMoveMode.BackColor = Color.Red;
                lstComponentImageFiles.SelectionMode = SelectionMode.MultiExtended;
            }
            else
            {

                lstComponentImageFiles.SelectionMode = SelectionMode.One;
                mintMoveMode = 0;
                btnMoveMode.BackColor = SystemColors.Control;
            }
        }

        /// <summary>
        /// Second step: records the selected image paths, their matching .txt object paths and the
        /// source image folder in form fields. Clicking again cancels it.
        /// </summary>
        private void btnMoveTo_Click(object sender, EventArgs e)
        {
            if (mintMoveToMode == 0)
            {
                mintSelectedComponentImagesToMoveCount = lstComponentImageFiles.SelectedItems.Count;

                string strComponentObjectsDir = GetObjectDirOfComponentLevelFromcboObjectType();
                string strComponentImagesDir = GetImageDirOfComponentLevelFromcboObjectType();
                mstrMoveComponentImagesCopyFromDir = strComponentImagesDir;

                // Assumes the selection fits mstrSelectedComponentImagesToMove and
                // mstrSelectedComponentObjectsToMove.
                for (int i = 0; i < lstComponentImageFiles.SelectedItems.Count; i++)
                {
                    mstrSelectedComponentImagesToMove[i] = strComponentImagesDir + "\\" + lstComponentImageFiles.SelectedItems[i].ToString();
                    string strComponentName = lstComponentImageFiles.SelectedItems[i].ToString();
                    // Object file names are image names with their four-character extension
                    // replaced by ".txt", e.g. "LM358.png" becomes "LM358.txt".
                    string strComponentObjectName = strComponentName.Substring(0, strComponentName.Length - 4) + ".txt";
                    mstrSelectedComponentImagesToMove[i] = strComponentImagesDir + "\\" + lstComponentImageFiles.SelectedItems[i].ToString();
                    mstrSelectedComponentObjectsToMove[i] = strComponentObjectsDir + "\\" + strComponentObjectName;
                }

                mintMoveToMode = 1;
                btnMoveTo.BackColor = Color.Red;
            }
            else
            {
                lstComponentImageFiles.SelectionMode = SelectionMode.One;
                mintMoveToMode = 0;
                btnMoveTo.BackColor = SystemColors.Control;
            }
        }

        /// <summary>
        /// Toggles the make-component panel. Opening it hides the other panels, shows the PCB
        /// picture instead of the trace picture, and highlights the add or edit mode button.
        /// </summary>
        private void btnMakeComponent_Click(object sender, EventArgs e)
        {
            mintAddComponentMode = 0;


            if (pnlMakeComponent.Visible == false)
            {
                HideAllPanels();

                pnlMakeComponent.Visible = true;
                pnlMakeComponent.BringToFront();
                pnlGCode.Visible = false;
                txtGCode.Visible = false;
                pnlPCBFiles.Visible = false;
                pnlComponents.Visible = false;


                UnstickAllKeyDowns();

                picPCB.Visible = true;
                picTrace.Visible = false;

                if (mintMakeComponentAddEditMode == 0) // add mode
                {
                    btnMakeComponentAddMode.BackColor = mColorButtonSelectedBackColor;
                    btnMakeComponentEditMode.BackColor = SystemColors.Control;
                }
                else if (mintMakeComponentAddEditMode == 1) // edit mode
                {
                    btnMakeComponentAddMode.BackColor = SystemColors.Control;
                    btnMakeComponentEditMode.BackColor = mColorButtonSelectedBackColor;
                }

            }
            else
            {
                pnlMakeComponent.Visible = false;
                UnstickAllKeyDowns();
            }
        }

        /// <summary>
        /// Last step of a move: moves the recorded images and object files into the folders of
        /// whichever component type is selected when the button is clicked, then rewrites the type
        /// stored in each moved object file.
        /// </summary>
        private void  btnMove_Click(object sender, EventArgs e)
        {
            string strComponentObjectsDir = GetObjectDirOfComponentLevelFromcboObjectType();
            string strComponentImagesDir = GetImageDirOfComponentLevelFromcboObjectType();
            string strListOfFilesMessage = "These Files ...\r\n\r\n";

            for (int i = 0; i < mintSelectedComponentImagesToMoveCount; i++)
            {
                string strComponentFileSpec = mstrSelectedComponentImagesToMove[i];
                // The destination is found by swapping the recorded source folder for the current
                // one inside each full path.
                string strDestinationImageFileSpec = strComponentFileSpec.Replace(mstrMoveComponentImagesCopyFromDir, strComponentImagesDir);

                // Copy with overwrite and then delete acts as a move that replaces any file of the
                // same name at the destination.
                File.Copy(strComponentFileSpec, strDestinationImageFileSpec, true);
                File.Delete(strComponentFileSpec);

                strListOfFilesMessage += strComponentFileSpec + "\r\n";

            }

            strListOfFilesMessage += "\r\n\r\n";
            strListOfFilesMessage += "Have been copied to ...\r\n\r\n";

            // Slots stay null for object files that did not exist, so the rewrite loop skips them.
            string[] strNewFileSpecs = new string[1000];

            for (int i = 0; i < mintSelectedComponentImagesToMoveCount; i++)
            {
                string strComponentFileSpec = mstrSelectedComponentObjectsToMove[i];
                string strComponentFileName = Path.GetFileName(strComponentFileSpec);

                string strDestinationComponentObjectFileSpec = strComponentObjectsDir + "\\" + strComponentFileName;

                if (File.Exists(strComponentFileSpec) == false)
                {
                    continue;
                }

                File.Copy(strComponentFileSpec, strDestinationComponentObjectFileSpec, true);
                File.Delete(strComponentFileSpec);

                strNewFileSpecs[i] = strDestinationComponentObjectFileSpec;

                strListOfFilesMessage += strDestinationComponentObjectFileSpec + "\r\n";

            }

            for (int i = 0; i < mintSelectedComponentImagesToMoveCount; i++)
            {
                if (strNewFileSpecs[i] == null)
                {
                    continue;
                }

                string[] strFileSpecLines = File.ReadAllLines(strNewFileSpecs[i]);
                string strLine = strFileSpecLines[2];

                string strCurrent_cboComponentType = cboComponentType.SelectedItem.ToString();

                // The new type is the combo text as shown, with its forward slashes kept.
                strFileSpecLines[2] = strCurrent_cboComponentType;


                string strComboBoxFileLines = "";
                // Rebuilds the file with CRLF after each line, the last one included.
                for (int j = 0; j < strFileSpecLines.Length; j++)
                {
                    strComboBoxFileLines += strFileSpecLines[j] + "\r\n";
                }
                System.IO.StreamWriter sw = new System.IO.StreamWriter(strNewFileSpecs[i]);
                sw.Write(strComboBoxFileLines); // Write to the file.
                sw.Close();

            }

            if (mintSelectedComponentImagesToMoveCount > 0)
            {
                MessageBox.Show(strListOfFilesMessage);
            }

            // Resets both move steps and reloads the image and component lists so they show the
            // new locations.
            lstComponentImageFiles.SelectionMode = SelectionMode.One;

            mintMoveMode = 0;
            mintMoveToMode = 0;
            btnMoveMode.BackColor = SystemColors.Control;
            btnMoveTo.BackColor = SystemColors.Control;


            LoadComponentImages();
            LoadComponents();
        }

        private void btnRefreshComponentTypes_Click(object sender, EventArgs e)
        {
            LoadComponentTypes();
        }


        /// <summary>
        /// Stops the tooltip timer so it no longer fires while the form closes.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            tmrToolTips.Stop();
        }

        /// <summary>
        /// Deletes the encrypted object file of the selected image under the current type; the
        /// image itself is kept. Only when mintDevMachine is 1 is the plain .txt object file
        /// deleted as well. Each deletion is reported in a message.
        /// </summary>
        private void btnDeleteObjectData_Click(object sender, EventArgs e)
        {
            string strTempFileSpec;
            string strComponentObjectFileName;
            string strEncryptComponentObjectFileName;
            string strComponentImageFilename;
            string strCurrent_cboComponentObject;
            string strComponentImagesDir;
            string strComponentObjectsDir; // working with objects
            string strComponentObjectsEncryptedDir;

            string strComponentName;



            if (lstComponentImageFiles.SelectedIndex == -1)
            {
                MessageBox.Show("Select a Component first.");
                return;
            }

            strComponentImageFilename = lstComponentImageFiles.Items[lstComponentImageFiles.SelectedIndex].ToString();
            strComponentName = Path.GetFileNameWithoutExtension(strComponentImageFilename);
            strComponentObjectFileName = strComponentName + ".txt";
            strEncryptComponentObjectFileName = strComponentName + ".enc";

            strCurrent_cboComponentObject = cboComponentType.Items[cboComponentType.SelectedIndex].ToString().Replace("/", "\\");
            strComponentImagesDir = mstrAppDataDir + "\\Components\\Component Images" + "\\" + strCurrent_cboComponentObject;
            strComponentObjectsDir = mstrAppDataDir + "\\Components\\Component Objects" + "\\" + strCurrent_cboComponentObject; // working with objects
            strComponentObjectsEncryptedDir = mstrAppDataDir + "\\Components\\Component Objects Encrypted" + "\\" + strCurrent_cboComponentObject;

            // The encrypted object shares the image's base name with an .enc extension, e.g.
            // LM358.png maps to LM358.enc.
            strTempFileSpec = strComponentObjectsEncryptedDir + "\\" + strEncryptComponentObjectFileName;


            if (File.Exists(strTempFileSpec) == true)
            {
                File.Delete(strTempFileSpec);

                MessageBox.Show("File Deleted.\r\n\r\n" + strTempFileSpec);
            }

            if (mintDevMachine == 1)
            {
                strComponentImagesDir = mstrAppDataDir + "\\Components\\Component Images" + "\\" + strCurrent_cboComponentObject;
                strComponentObjectsDir = mstrAppDataDir + "\\Components\\Component Objects" + "\\" + strCurrent_cboComponentObject; // working with objects
                strTempFileSpec = strComponentObjectsDir + "\\" + strComponentObjectFileName;

                if (File.Exists(strTempFileSpec) == true)
                {
                    File.Delete(strTempFileSpec);

                    MessageBox.Show("File Deleted.  (DrareDex Dev Machine Only\r\n\r\n" + strTempFileSpec);

                }
            }
        }

        /// <summary>
        /// Hands the selected plain image to the image processor by copying it over
        /// CurrentWork\Image0.png and opening the modeless image processing window. Nothing happens
        /// if the image is missing.
        /// </summary>
        private void btnEditImage_Click(object sender, EventArgs e)
        {
            string strComponentImage_File_Spec2;

            string strComponentName;
            string strComponentImageFileName;

            if (lstComponentImageFiles.SelectedIndex == -1)
            {
                MessageBox.Show("Select a Component first.");
                return;
            }

            strComponentImageFileName = lstComponentImageFiles.Items[lstComponentImageFiles.SelectedIndex].ToString();
            strComponentName = Path.GetFileNameWithoutExtension(strComponentImageFileName).ToString();

            string strComponentObjectFileName = strComponentName + ".txt";

            string strCurrent_cboComponentObject = cboComponentType.Items[cboComponentType.SelectedIndex].ToString().Replace("/", "\\");
            
            string strComponentImagesDir = mstrAppDataDir + "\\Components\\Component Images" + "\\" + strCurrent_cboComponentObject;
            string strComponentObjectsDir = mstrAppDataDir + "\\Components\\Component Objects" + "\\" + strCurrent_cboComponentObject; // working with objects


            mstrCurrentWorkDir = mstrAppDataDir + "\\GUI\\ImageProcessor\\CurrentWork";


            strComponentImage_File_Spec2 = strComponentImagesDir + "\\" + strComponentImageFileName;
            string strCopyFileSpec2 = mstrCurrentWorkDir + "\\Image0.png";


            if (File.Exists(strComponentImage_File_Spec2) == true)
            {

                btnClear.PerformClick();
                // Overwrites any earlier work image, so only one image is passed at a time.
                File.Copy(strComponentImage_File_Spec2, strCopyFileSpec2, true);
                wait(200);
                btnImageProcessing.PerformClick();
            }
        }

        /// <summary>
        /// Loads a numbered PCB backup named after the current PCB file, with the index padded to
        /// three digits.
        /// </summary>
        private void loadLastSavedDrawingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string strFileName = Path.GetFileNameWithoutExtension(mstrPCBFileSpec);

            // For a drawing loaded from an existing file, the backup index is stepped back by one
            // before the name is built.
            if (mintFileLoadedFromExistingFile == 1)
            {
                mintCurrentPCBBackupIndex--;
            }



            string strIndex = mintCurrentPCBBackupIndex.ToString();

            // Pads to three digits: 7 becomes "007", 42 becomes "042", and 123 stays as it is.
            if (strIndex.Length < 2)
            {
                strIndex = "00" + strIndex;
            }
            else if (strIndex.Length < 3)
            {
                strIndex = "0" + strIndex;
            }


            mstrPCBBackupFileSpec = mstrPCBBackupsDir + "\\" + strFileName + "-" + strIndex + ".pcb";
            LoadPCBDrawing(1);
        }

        /// <summary>
        /// Starts a second layer on top of the current one. The current PCB picture is saved as a
        /// BMP named after the PCB, the board is cleared, the name gets " 2nd Layer" appended, and
        /// everything is repathed and redrawn.
        /// </summary>
        private void make2ndLayerPCBBoardOnTopOfCurrentPCBImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mint2ndLayerPCBMode = 1;

            Image img = picPCB.Image;

            string strImageFileName = mstrPCBPicsDir + "\\" + mstrPCBName + ".bmp";

            // Saved before btnClear runs, so the existing layer's picture is kept on disk.
            picPCB.Image.Save(strImageFileName, System.Drawing.Imaging.ImageFormat.Bmp);


            btnClear.PerformClick();
            txtPCBName.Text = mstrPCBName + " 2nd Layer";

            RePathAndReDrawEverything(1, 0, 0);
        }
    }
}
