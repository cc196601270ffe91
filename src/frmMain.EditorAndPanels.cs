/*
 * Loads a saved component, stored as one value per line, into the component editor's text boxes,
 * combo boxes and shared object arrays, and writes the editor state back out as a plain .txt file
 * and a Ren3ASP-transformed .enc file. Both loaders and SaveComponent need cboComponentType to
 * have a selection, because it names the image and object folders under mstrAppDataDir. The load
 * methods also need lstComponentImageFiles to have a selection when mintCopyFromMode is not 1.
 * Drill holes come back as type 1 objects, which is the type SaveComponent collects. The rest of
 * the file keeps the mode buttons and panels in step with mintDrawMode, and edits the
 * connected-line GraphicsPath collections used when tracing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;    // print stuff

namespace PCBMaker
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Static and built by plain string joining: it goes four folders up from the executable's
        /// folder into AppData, and Windows resolves the ".." parts only when a file is opened.
        /// Every component path in this file starts from here.
        /// </summary>
        public static string mstrAppDataDir = System.Windows.Forms.Application.StartupPath + "\\..\\..\\..\\..\\AppData";


        /// <summary>
        /// Reads a component file in the line order SaveComponent writes: name, image file name,
        /// type, rotation index, X, Y, width, height, pin description count, the descriptions, hole
        /// count, then six lines per hole. Nothing happens if the file is missing. A short file
        /// throws IndexOutOfRangeException, and a non-numeric field throws FormatException.
        /// </summary>
        private void LoadComponentIntoEditor(string strComponentObjectEncryptedFileSpec)
        {                       
            int i = 0;
            Brush brsDebugBrush = new SolidBrush(Color.Red);
            string strImageFilePath = "";
            UnstickAllKeyDowns();

            // When the file does not exist the method returns with the editor left unchanged.
            if (File.Exists(strComponentObjectEncryptedFileSpec) == true)
            {

                string strComponentObject = DeRen3ASP(File.ReadAllText(strComponentObjectEncryptedFileSpec));
                // SaveComponent ends each line with \r\n, so splitting on \n alone leaves a
                // trailing \r on every item, and the loop below strips it.
                string[] strItemArray = strComponentObject.Split('\n');

                //replace any stray CR's from notepad use
                for (int j = 0; j < strItemArray.Length; j++)
                {
                    strItemArray[j] = strItemArray[j].Replace("\r", "");
                }

                // In copy mode the name and image file name lines are skipped and the text boxes
                // keep what the user already has, so the image path at the copy branch below is
                // built from the current text box, not from the file.
                if (mintCopyFromMode == 1)       // if copying then just get past the first two lines for we will generate a new name and filename.
                {
                    i += 2;
                    //don't set component type box for copy from, because we can have new components with component types that do not exist in the database.
                }
                else
                {
                    txtComponentName.Text = strItemArray[i]; i++;
                    txtComponentImageFileName.Text = strItemArray[i]; i++;
                    //fix the filename here, because "SaveComponent()" will pull the name for SaveComponentImgAsEncryptedText() from the textbox because it adds the file extension from type
                    txtComponentImageFileName.Text = txtComponentImageFileName.Text.Replace(".jpg", ".png");
                }

                //load the image from the saved file
                string type = cboComponentType.Items[cboComponentType.SelectedIndex].ToString().Replace("/", "\\");
                //load image from encrypted folder, so we don't have to decrypt it to open the program in the first place.
                string solderMaskDir = mstrAppDataDir + "\\Components\\Component Images Encrypted\\" + type;


                if (mintCopyFromMode == 1)  //copyFrom
                {
                    strImageFilePath = solderMaskDir + "\\" + txtComponentImageFileName.Text;
                    // A name stored as "part.png" becomes "part.enc" in the encrypted image
                    // folder.
                    strImageFilePath = strImageFilePath.Replace(".png", ".enc");  //encrypted image file extentions are .enc
                }
                else
                {
                    // Outside copy mode the image name comes from the list box selection, not from
                    // the file, so the selected list entry must match the component being loaded.
                    strImageFilePath = solderMaskDir + "\\" + lstComponentImageFiles.Items[lstComponentImageFiles.SelectedIndex].ToString();
                    strImageFilePath = strImageFilePath.Replace(".png", ".enc");  //encrypted image file extentions are .enc
                }

                //Load the pic
                if (mintMakeComponentAddEditMode == 0)    // 0 == add, 1 == edit
                {
                    // In add mode the image is read as a .png from the same type folder without
                    // the " Encrypted" suffix, named after txtComponentName.Text. In copy mode
                    // that name is whatever the text box already held.
                    string decryptedDir = solderMaskDir.Replace(" Encrypted", "");
                    string strImageFilepath = decryptedDir + "\\" + txtComponentName.Text + ".png";
                    mimgComponentImage = LoadBitmapUnlocked(strImageFilepath);
                }
                else
                {
                    // In edit mode the .enc image built above goes through
                    // DecryptEncryptedImageFile.
                    mimgComponentImage = DecryptEncryptedImageFile(strImageFilePath);
                }


                //load the rest of the saved component
                i++; // skip the component type line.
                // Setting SelectedIndex below raises SelectedIndexChanged. mintIgnore stays at 1
                // only for that assignment and is put back to 0 straight after.
                mintIgnore = 1;
                mintLastRotationIndex = 0;
                string strTemp = strItemArray[i];
                // The combo holds four items, "0" to "270", so the stored index must be 0 to 3 or
                // the assignment throws ArgumentOutOfRangeException.
                cboImageRotation.SelectedIndex = Convert.ToInt32(strItemArray[i]);
                i++;
                mintIgnore = 0;
                cboImageRotation.Text = cboImageRotation.Items[cboImageRotation.SelectedIndex].ToString();
                txtImageXPosition.Text = strItemArray[i]; i++;    // these are redundant and can be calculated from the following two lines of data.
                txtImageYPosition.Text = strItemArray[i]; i++;    // these are redundant and can be calculated from the following two lines of data.
                txtNewImageWidth.Text = strItemArray[i]; i++;     // used to change size of image 
                txtNewImageHeight.Text = strItemArray[i]; i++;
                // The stored size is also kept as the original size, so later resizing in the
                // editor is measured against what was saved.
                mintOriginalImageWidth = Convert.ToInt32(txtNewImageWidth.Text);
                mintOriginalImageHeight = Convert.ToInt32(txtNewImageHeight.Text);

                // mRectLastMakeComponent mirrors the four text boxes. Each value goes through
                // Convert.ToInt32 again, so a text box holding a non-integer throws here.
                mRectLastMakeComponent.X = Convert.ToInt32(txtImageXPosition.Text);
                mRectLastMakeComponent.Y = Convert.ToInt32(txtImageYPosition.Text);
                mRectLastMakeComponent.Width = Convert.ToInt32(txtNewImageWidth.Text);
                mRectLastMakeComponent.Height = Convert.ToInt32(txtNewImageHeight.Text);                 
                mintRotateImage = 1;
                mintLastDrillHoleMatrixHoleIndex = -1;

                mintDrawMode = 1;   // place cross hairs where transfirmer center point is.

                mintComponentPinDescCount = 0;
                // The pin description count comes first and decides how many of the following
                // lines are read as descriptions. After that comes the hole count, so a wrong
                // count shifts every later field.
                mintComponentPinDescCount = Convert.ToInt32(strItemArray[i]); i++;
                for (int j = 0; j < mintComponentPinDescCount; j++)
                {
                    // Descriptions are stored from index 0 upward. The array must already be
                    // allocated large enough for the count read above.
                    mstrComponentPinDescArray[j] = strItemArray[i].Trim(); i++;
                }

                int intCount = Convert.ToInt32(strItemArray[i]); i++;

                for (int j = 0; j < intCount; j++)
                {
                    // The code reads mintObjectIndex right after AddNewObject as the slot of the
                    // object just added, so this pairing must stay in this order.
                    AddNewObject();
                    int newIndex = mintObjectIndex;

                    // Type 1 is the type SaveComponent collects with GetAllObjectsOfThisType(1),
                    // so holes loaded here are written back on the next save.
                    mintObjectType[newIndex] = 1;
                    mintDrillHoleMatrixIndex[newIndex] = Convert.ToInt32(strItemArray[i]); i++;
                    mdblDrillHoleSize[newIndex] = Convert.ToDouble(strItemArray[i]); i++;
                    mRectObject[newIndex].X = Convert.ToInt32(strItemArray[i]); i++;
                    mRectObject[newIndex].Y = Convert.ToInt32(strItemArray[i]); i++;
                    mRectObject[newIndex].Width = Convert.ToInt32(strItemArray[i]); i++;
                    mRectObject[newIndex].Height = Convert.ToInt32(strItemArray[i]); i++;
                    // Loaded holes start unrotated. Their rectangles are used exactly as they were
                    // saved.
                    mintObjectComponentRotation[newIndex] = 0;
                }

            }

        }
        /// <summary>
        /// Reads the same line format as LoadComponentIntoEditor, with these differences: the copy
        /// path keeps the file name's extension, all loading past the image depends on the image
        /// file existing, and the type line picks the cboComponentType item whose text matches it
        /// exactly.
        /// </summary>
        private void LoadComponentIntoEditorOld(string strComponentObjectEncryptedFileSpec)
        {
            int i = 0;
            Brush brsDebugBrush = new SolidBrush(Color.Red);
            string strImageFilePath = "";
            UnstickAllKeyDowns();

            if (File.Exists(strComponentObjectEncryptedFileSpec) == true)
            {

                string strComponentObject = DeRen3ASP(File.ReadAllText(strComponentObjectEncryptedFileSpec));
                string[] strItemArray = strComponentObject.Split('\n');

                //replace any stray CR's from notepad use
                for (int j = 0; j < strItemArray.Length; j++)
                {
                    strItemArray[j] = strItemArray[j].Replace("\r", "");
                }

                if (mintCopyFromMode == 1)       // if copying then just get past the first two lines for we will generate a new name and filename.
                {
                    i += 2;
                    //don't set component type box for copy from, because we can have new components with component types that do not exist in the database.
                }
                else
                {
                    txtComponentName.Text = strItemArray[i]; i++;
                    txtComponentImageFileName.Text = strItemArray[i]; i++;
                    //fix the filename here, because "SaveComponent()" will pull the name for SaveComponentImgAsEncryptedText() from the textbox because it adds the file extension from type
                    txtComponentImageFileName.Text = txtComponentImageFileName.Text.Replace(".jpg", ".png");
                }

            //load the image from the saved file
            string type = cboComponentType.Items[cboComponentType.SelectedIndex].ToString().Replace("/", "\\");
            //load image from encrypted folder, so we don't have to decrypt it to open the program in the first place.
            string solderMaskDir = mstrAppDataDir + "\\Components\\Component Images Encrypted\\" + type;


            if (mintCopyFromMode == 1)  //copyFrom
            {
                // In copy mode the text box file name is used without swapping .png for .enc.
                strImageFilePath = solderMaskDir + "\\" + txtComponentImageFileName.Text;
            }
            else
            {
                strImageFilePath = solderMaskDir + "\\" + lstComponentImageFiles.Items[lstComponentImageFiles.SelectedIndex].ToString();
                strImageFilePath = strImageFilePath.Replace(".png", ".enc"); 
            }

                //Load the pic
                if (File.Exists(strImageFilePath) == true)
                {
                    mimgComponentImage = DecryptEncryptedImageFile(strImageFilePath);

                    for (int j = 0; j < cboComponentType.Items.Count; j++)
                    {
                        // i moves past the type line only when an item matches. If none matches,
                        // the next read takes the type text as the rotation index, and
                        // Convert.ToInt32 throws unless that text is numeric.
                        if (strItemArray[i] == cboComponentType.Items[j].ToString())
                        {
                            cboComponentType.SelectedIndex = j; i++;
                            break;
                        }
                    }

                    //load the rest of the saved component
                    mintIgnore = 1;
                    // Rotation, position, size, pin descriptions and holes below are read the same
                    // way, and in the same order, as in LoadComponentIntoEditor.
                    mintLastRotationIndex = 0;
                    string strTemp = strItemArray[i];
                    cboImageRotation.SelectedIndex = Convert.ToInt32(strItemArray[i]);
                    i++;
                    mintIgnore = 0;
                    cboImageRotation.Text = cboImageRotation.Items[cboImageRotation.SelectedIndex].ToString();
                    txtImageXPosition.Text = strItemArray[i]; i++;    // these are redundant and can be calculated from the following two lines of data.
                    txtImageYPosition.Text = strItemArray[i]; i++;    // these are redundant and can be calculated from the following two lines of data.
                    txtNewImageWidth.Text = strItemArray[i]; i++;     // used to change size of image 
                    txtNewImageHeight.Text = strItemArray[i]; i++;
                    mintOriginalImageWidth = Convert.ToInt32(txtNewImageWidth.Text);
                    mintOriginalImageHeight = Convert.ToInt32(txtNewImageHeight.Text);

                    mRectLastMakeComponent.X = Convert.ToInt32(txtImageXPosition.Text);
                    mRectLastMakeComponent.Y = Convert.ToInt32(txtImageYPosition.Text);
                    mRectLastMakeComponent.Width = Convert.ToInt32(txtNewImageWidth.Text);
                    mRectLastMakeComponent.Height = Convert.ToInt32(txtNewImageHeight.Text);                 
                    mintRotateImage = 1;
                    mintLastDrillHoleMatrixHoleIndex = -1;

                    mintDrawMode = 1;   // place cross hairs where transfirmer center point is.

                    mintComponentPinDescCount = 0;
                    mintComponentPinDescCount = Convert.ToInt32(strItemArray[i]); i++;
                    for (int j = 0; j < mintComponentPinDescCount; j++)
                    {
                        mstrComponentPinDescArray[j] = strItemArray[i].Trim(); i++;
                    }

                    int intCount = Convert.ToInt32(strItemArray[i]); i++;

                    for (int j = 0; j < intCount; j++)
                    {
                        AddNewObject();
                        int newIndex = mintObjectIndex;

                        mintObjectType[newIndex] = 1;
                        mintDrillHoleMatrixIndex[newIndex] = Convert.ToInt32(strItemArray[i]); i++;
                        mdblDrillHoleSize[newIndex] = Convert.ToDouble(strItemArray[i]); i++;
                        mRectObject[newIndex].X = Convert.ToInt32(strItemArray[i]); i++;
                        mRectObject[newIndex].Y = Convert.ToInt32(strItemArray[i]); i++;
                        mRectObject[newIndex].Width = Convert.ToInt32(strItemArray[i]); i++;
                        mRectObject[newIndex].Height = Convert.ToInt32(strItemArray[i]); i++;
                        mintObjectComponentRotation[newIndex] = 0;
                    }


                }
            }
        }
        /// <summary>
        /// Writes the editor state in the line order the load methods read. It first makes sure the
        /// plain and encrypted image and object folders exist for the selected type. It then writes
        /// the .txt, the image when in add mode, and the .enc copy, and reloads the file and
        /// component lists only when the .txt did not exist before.
        /// </summary>
        private void SaveComponent()
        {
            //image directories
            //===================
            string type = cboComponentType.Items[cboComponentType.SelectedIndex].ToString().Replace("/", "\\");

            //image directories
            string solderMaskDir = mstrAppDataDir + "\\Components\\Component Images\\" + type;
            // Four folders are made: the image and object folders for the type, each in a plain
            // and an " Encrypted" form.
            MkDir(solderMaskDir);
            MkDir(solderMaskDir.Replace("Component Images", "Component Images Encrypted"));
            //component directories
            string compDir = mstrAppDataDir + "\\Components\\Component Objects\\" + type;
            MkDir(compDir);
            MkDir(compDir.Replace("Component Objects", "Component Objects Encrypted"));
            //===============================

            //save component
            string saveCompSpec = compDir + "\\" + txtComponentName.Text + ".txt";


            // create the .txt file

            mintComponentCount++;
            // The count goes up on every call and the index points at the last slot.
            mintComponentIndex = mintComponentCount - 1;
            int tempIndex = mintComponentIndex;

            // Each value ends with \r\n. The loaders split on \n and strip the \r, so this pairing
            // keeps the lines aligned.
            string txt = txtComponentName.Text + "\r\n";
            txt += (txtComponentImageFileName.Text + "\r\n");
            txt += cboComponentType.Items[cboComponentType.SelectedIndex].ToString() + "\r\n";
            txt += cboImageRotation.SelectedIndex.ToString() + "\r\n";
            // Position and size go through Convert.ToInt32 first, so a text box holding "12.5" or
            // an empty string throws FormatException before anything is written.
            txt += Convert.ToInt32(txtImageXPosition.Text).ToString() + "\r\n";
            txt += Convert.ToInt32(txtImageYPosition.Text).ToString() + "\r\n";
            txt += Convert.ToInt32(txtNewImageWidth.Text).ToString() + "\r\n";
            txt += Convert.ToInt32(txtNewImageHeight.Text).ToString() + "\r\n";
            GetAllObjectsOfThisType(1);
            // The number of pin description lines equals the number of type 1 objects. For
            // example, four holes write four description lines even if fewer descriptions were
            // ever set.
            mintComponentPinHoleCount = mintObjectsOfATypeCount;
            txt += mintComponentPinHoleCount.ToString() + "\r\n";

            for (int i = 0; i < mintComponentPinHoleCount; i++)
            {
                // A description slot that was never set is written as an empty line, so the line
                // count still matches the hole count.
                if (mstrComponentPinDescArray[i] == null)
                {
                    txt += "" + "\r\n";
                }
                else
                {
                    txt += (mstrComponentPinDescArray[i].ToString().Trim() + "\r\n");
                }
            }
            // The hole list is queried again and its count written, so the loader reads the hole
            // count after the descriptions.
            GetAllObjectsOfThisType(1);
            txt += mintObjectsOfATypeCount.ToString() + "\r\n";
            for (int i = 0; i < mintObjectsOfATypeCount; i++)
            {
                // mintObjectsOfAType holds object indexes, and each hole writes six lines: matrix
                // index, size, X, Y, width, height.
                tempIndex = mintObjectsOfAType[i];
                txt += mintDrillHoleMatrixIndex[tempIndex].ToString() + "\r\n";
                txt += mdblDrillHoleSize[tempIndex].ToString() + "\r\n";
                txt += mRectObject[tempIndex].X.ToString() + "\r\n";
                txt += mRectObject[tempIndex].Y.ToString() + "\r\n";
                txt += mRectObject[tempIndex].Width.ToString() + "\r\n";
                txt += mRectObject[tempIndex].Height.ToString() + "\r\n";
            }

            // This is checked before the write, because after the write the file always exists.
            int intRePullCompLists = 0;
            if (File.Exists(saveCompSpec) == false)
            {
                intRePullCompLists = 1;
            }

                // The StreamWriter overwrites any existing .txt of the same component name.
                StreamWriter sw = new StreamWriter(saveCompSpec);
            sw.Write(txt);
            sw.Close();


            //save image
            //=====================
            string imageFilepath = solderMaskDir + "\\" + txtComponentImageFileName.Text;

            // get image if in add mode only
            if (mintMakeComponentAddEditMode == 0)    // 0 == add, 1 == edit
            {
                // Only add mode writes an image. The name is forced to .png so
                // SaveImageAsEncryptedText gets the plain image path.
                imageFilepath = imageFilepath.Replace(".enc", ".png");
                SaveImageAsEncryptedText(imageFilepath);
            }

            //encrypt and save the object
            //============================
            string encryptCompSpec = saveCompSpec.Replace("Component Objects", "Component Objects Encrypted").Replace(".txt", ".enc");

            // The .enc object file holds Ren3ASP of the same text written to the .txt, and the
            // loaders pass it through DeRen3ASP.
            string encEntropy = Ren3ASP(txt);
            StreamWriter swEncObj = new StreamWriter(encryptCompSpec);
            swEncObj.Write(encEntropy);
            swEncObj.Close();
            swEncObj.Dispose();


            // repull lists if a new component was made
            if (intRePullCompLists == 1)
            {
                // The lists are reloaded only for a new component name, so an overwrite leaves
                // them as they are.
                LoadPCBFiles();
                LoadComponents();
            }
        }

        private void btnDrawMatrixHoles_Click(object sender, EventArgs e)
        {
           

        }

        /// <summary>
        /// Puts all seven mode buttons back to the system colour, then highlights the one for
        /// mintDrawMode: 0 lines, 1 drill holes, 2 screw holes, 3 perimeter cuts, 5 components, 7
        /// text, 77 select. Any other value leaves none highlighted.
        /// </summary>
        private void ReDrawSelectedAndNonSelectedButtons()
        {
            btnAddLinesMode.BackColor = SystemColors.Control;
            btnAddDrillHolesMode.BackColor = SystemColors.Control;
            btnAddScrewHolesMode.BackColor = SystemColors.Control;
            btnAddPerimeterCutsMode.BackColor = SystemColors.Control;
            btnComponents.BackColor = SystemColors.Control;
            btnText.BackColor = SystemColors.Control;
            btnSelectMode.BackColor = SystemColors.Control;


            if (mintDrawMode == 0)
            {
                btnAddLinesMode.BackColor = mColorButtonSelectedBackColor;
            }
            else if (mintDrawMode == 1)
            {
                btnAddDrillHolesMode.BackColor = mColorButtonSelectedBackColor;
            }
            else if (mintDrawMode == 2)
            {
                btnAddScrewHolesMode.BackColor = mColorButtonSelectedBackColor;
            }
            else if (mintDrawMode == 3)
            {
                btnAddPerimeterCutsMode.BackColor = mColorButtonSelectedBackColor;
            }
            else if (mintDrawMode == 5)
            {
                btnComponents.BackColor = mColorButtonSelectedBackColor;
            }
            else if (mintDrawMode == 7)
            {
                btnText.BackColor = mColorButtonSelectedBackColor;
            }
            else if (mintDrawMode == 77)
            {
                btnSelectMode.BackColor = mColorButtonSelectedBackColor;
            }

            // The text panel stays visible only in mode 7.
            if (mintDrawMode != 7) { pnlText.Visible = false; }

            // Leaving select mode drops any selection and redraws, so selected objects are not
            // left highlighted in another mode.
            if ((mintDrawMode != 77) && (mintSelectedObjectCount > 0))
            {
                mintSelectedObjectCount = 0;
                RePathAndReDrawEverything(1, 0, 0); //don't save screen location here.  only with mouse up.
            }
        }

        /// <summary>
        /// Hides each open panel and puts its toggle button back to the system colour. Hiding the
        /// iron-on transfer picture also hides the toner print panel. The solder mask flag and the
        /// G code text box are reset whether or not a panel was open.
        /// </summary>
        private void HideAllPanels()
        {
            if (pnlCode.Visible == true) { pnlCode.Visible = false; btnCode.BackColor = SystemColors.Control; }
            if (pnlNotes.Visible == true) { pnlNotes.Visible = false; btnNotes.BackColor = SystemColors.Control; }
            if (pnlLibrary.Visible == true) { pnlLibrary.Visible = false; btnLibrary.BackColor = SystemColors.Control; }
            if (pnlPCBFiles.Visible == true) { pnlPCBFiles.Visible = false; btnPCBFiles.BackColor = SystemColors.Control; }
            if (pnlGCode.Visible == true) { pnlGCode.Visible = false; btnGCodeFiles.BackColor = SystemColors.Control; }
            if (pnlComponents.Visible == true) { pnlComponents.Visible = false; btnComponents.BackColor = SystemColors.Control; }
            if (pnlGCode.Visible == true) { pnlGCode.Visible = false; btnGCodeFiles.BackColor = SystemColors.Control; }
            if (pnlMakeComponent.Visible == true) { pnlMakeComponent.Visible = false; btnMakeComponent.BackColor = SystemColors.Control; }
            if (pnlGCodeSettings.Visible == true) { pnlGCodeSettings.Visible = false; btnGCodeSettings.BackColor = SystemColors.Control; }
            if (picIronOnTransfer.Visible == true) { picIronOnTransfer.Visible = false; pnlPrintTonerTransfer.Visible = false; }
            mintShowingSolderMask = 0;
            txtGCode.Visible = false;
        }

        /// <summary>
        /// Switches to line drawing and add mode, then refreshes the button highlights and clears
        /// any selection through ReDrawSelectedAndNonSelectedButtons.
        /// </summary>
        private void btnAddLinesMode_Click(object sender, EventArgs e)
        {
            mintDrawMode = 0; // lines
            mintAddComponentMode = 0;  // add mode
            ReDrawSelectedAndNonSelectedButtons();
        }

        /// <summary>
        /// Returns the first index whose value is smaller than the item, which keeps an array in
        /// descending order with ties placed after equal values. For [9,7,4] and item 7: 7&gt;9
        /// fails, 7&gt;7 fails, 7&gt;4 holds, so it returns 2. An item smaller than every value
        /// returns RecordCount, so it is appended.
        /// </summary>
        private int GetIndexOfWhereToInsert(int RecordCount, int[] TheArray, int intItemToCompare)
        {
            for (int i = 0; i < RecordCount; i++)
            {                
                if (intItemToCompare > TheArray[i]) { return i; }
            }
            return RecordCount;
        }
        /// <summary>
        /// Moves entries from the end down to the insert index one slot higher in both parallel
        /// arrays, then writes the new pair. Going backwards means no entry is overwritten before
        /// it is moved. Both arrays need room for RecordCount+1 entries, and the caller must raise
        /// its own count.
        /// </summary>
        private void InsertNewRecordAndPushTheRestDown(int RecordCount, int[] TheArray, int[] ObjectID, int intIndexOfWhereToInsert, int intConnectedLineIndex, int ValueToInsert)
        {
            // For [9,7,4], RecordCount 3, index 2 and value 7: slot 3 takes 4, then slot 2 takes
            // 7, giving [9,7,7,4].
            for (int i = RecordCount-1; i >= intIndexOfWhereToInsert; i--)
            {
                TheArray[i+1] = TheArray[i];
                ObjectID[i+1] = ObjectID[i];
            }
            TheArray[intIndexOfWhereToInsert] = ValueToInsert;
            ObjectID[intIndexOfWhereToInsert] = intConnectedLineIndex;
        }

        /// <summary>
        /// Returns 1 if any segment between consecutive points of any path in the no-duplicates
        /// collection has both ends within 1 unit on each axis of p1 and p2, in either direction,
        /// and returns 0 otherwise. For example, p1 (10,10) and p2 (20,10) match a stored segment
        /// from (20.5,10) to (10,9.2) through the reversed test.
        /// </summary>
        int LookInArrayOfGraphicsPathToSeeIfLineAlreadyExists(PointF p1, PointF p2)
        {
            PointF gp1 = new PointF(0, 0);
            PointF gp2 = new PointF(0, 0);
          
            for (int GraphicsPathIndex = 0; GraphicsPathIndex < mintConnectedLineCollectionFlippedWithNoDuplicatesCount; GraphicsPathIndex++)
            {
                // A path with fewer than two points has no segments and never matches.
                for (int IndexOfGrpPathArrayIndex = 0; IndexOfGrpPathArrayIndex < gpConnectedLineCollectionFlippedWithNoDuplicates[GraphicsPathIndex].PointCount - 1; IndexOfGrpPathArrayIndex++)
                {                   
                    gp1.X = gpConnectedLineCollectionFlippedWithNoDuplicates[GraphicsPathIndex].PathPoints[IndexOfGrpPathArrayIndex].X;
                    gp1.Y = gpConnectedLineCollectionFlippedWithNoDuplicates[GraphicsPathIndex].PathPoints[IndexOfGrpPathArrayIndex].Y;
                    gp2.X = gpConnectedLineCollectionFlippedWithNoDuplicates[GraphicsPathIndex].PathPoints[IndexOfGrpPathArrayIndex + 1].X;
                    gp2.Y = gpConnectedLineCollectionFlippedWithNoDuplicates[GraphicsPathIndex].PathPoints[IndexOfGrpPathArrayIndex + 1].Y;


                    if ((Math.Abs(p1.X - gp1.X) <= 1 && Math.Abs(p1.Y - gp1.Y) <= 1 && Math.Abs(p2.X - gp2.X) <= 1 && Math.Abs(p2.Y - gp2.Y) <= 1) ||
                       (Math.Abs(p1.X - gp2.X) <= 1 && Math.Abs(p1.Y - gp2.Y) <= 1 && Math.Abs(p2.X - gp1.X) <= 1 && Math.Abs(p2.Y - gp1.Y) <= 1))
                    {
                        return 1;
                    }
                }
            }

            return 0;

        }

        /// <summary>
        /// Rebuilds path gpIndex of gpConnectedLineCollectionFlipped without the segments from
        /// intBegIndex to intEndIndex, then swaps in a clone of the result. intTryAgain is set to 1
        /// only when the cut starts at point 0.
        /// </summary>
        private void RemovePointsFromTo(int gpIndex, int intBegIndex, int intEndIndex, out int intTryAgain)
        {
            GraphicsPath GrpPath2 = new GraphicsPath();
            GraphicsPath gpFromStep = new GraphicsPath();

            intTryAgain = 0;
            int gpValue = gpIndex;
            int PointCount = 0;

            PointF gp1 = new PointF(0, 0);
            PointF gp2 = new PointF(0, 0);                        
            PointF gp3 = new PointF(0, 0);
            PointF gp4 = new PointF(0, 0);

            GrpPath2.StartFigure();

            // The cut starts at the first point, so segments from intEndIndex to the last point
            // are kept and then reversed. For six points with end 3, segments 3-4 and 4-5 remain.
            if (intBegIndex == 0 && intEndIndex > 0)
            {
                for (int i = intEndIndex; i < (gpConnectedLineCollectionFlipped[gpValue].PointCount - 1); i++)
                {
                    gp1.X = gpConnectedLineCollectionFlipped[gpValue].PathPoints[i].X;
                    gp1.Y = gpConnectedLineCollectionFlipped[gpValue].PathPoints[i].Y;
                    gp2.X = gpConnectedLineCollectionFlipped[gpValue].PathPoints[i + 1].X;
                    gp2.Y = gpConnectedLineCollectionFlipped[gpValue].PathPoints[i + 1].Y;

                    GrpPath2.AddLine(gp1, gp2);
                }
                GrpPath2.CloseFigure();
                GrpPath2.Reverse();
                intTryAgain = 1;
            }
            else if (intBegIndex > 0 && intEndIndex == (gpConnectedLineCollectionFlipped[gpValue].PointCount - 1))
            {
                // The cut runs to the last point, so segments from point 0 up to intBegIndex are
                // kept.
                for (int i = 0; i < intBegIndex; i++)
                {
                    gp1.X = gpConnectedLineCollectionFlipped[gpValue].PathPoints[i].X;
                    gp1.Y = gpConnectedLineCollectionFlipped[gpValue].PathPoints[i].Y;
                    gp2.X = gpConnectedLineCollectionFlipped[gpValue].PathPoints[i + 1].X;
                    gp2.Y = gpConnectedLineCollectionFlipped[gpValue].PathPoints[i + 1].Y;

                    GrpPath2.AddLine(gp1, gp2);
                }
            }
            else
            {
                PointCount = gpConnectedLineCollectionFlipped[gpValue].PointCount;
                gp1.X = gpConnectedLineCollectionFlipped[gpValue].PathPoints[0].X;
                gp1.Y = gpConnectedLineCollectionFlipped[gpValue].PathPoints[0].Y;

                gp2.X = gpConnectedLineCollectionFlipped[gpValue].PathPoints[PointCount - 1].X;
                gp2.Y = gpConnectedLineCollectionFlipped[gpValue].PathPoints[PointCount - 1].Y;
                // A path whose first and last points are equal is treated as a loop. The kept part
                // runs from intEndIndex to the end and then wraps from point 0 to intBegIndex, so
                // it stays one connected run.
                if (gp1.X == gp2.X && gp1.Y == gp2.Y)       // if closed loop
                {
                    for (int i = intEndIndex; i < (gpConnectedLineCollectionFlipped[gpValue].PointCount - 1); i++)
                    {
                        gp1.X = gpConnectedLineCollectionFlipped[gpValue].PathPoints[i].X;
                        gp1.Y = gpConnectedLineCollectionFlipped[gpValue].PathPoints[i].Y;
                        gp2.X = gpConnectedLineCollectionFlipped[gpValue].PathPoints[i + 1].X;
                        gp2.Y = gpConnectedLineCollectionFlipped[gpValue].PathPoints[i + 1].Y;

                        GrpPath2.AddLine(gp1, gp2);
                    }
                    for (int i = 0; i < intBegIndex; i++)
                    {
                        gp1.X = gpConnectedLineCollectionFlipped[gpValue].PathPoints[i].X;
                        gp1.Y = gpConnectedLineCollectionFlipped[gpValue].PathPoints[i].Y;
                        gp2.X = gpConnectedLineCollectionFlipped[gpValue].PathPoints[i + 1].X;
                        gp2.Y = gpConnectedLineCollectionFlipped[gpValue].PathPoints[i + 1].Y;

                        GrpPath2.AddLine(gp1, gp2);
                    }
                }
                else                                        // else not closed loop, don't remove any points 
                {
                    PointCount = gpConnectedLineCollectionFlipped[gpValue].PointCount;
                    for (int i = 0; i < (PointCount - 1); i++)
                    {
                        gp1.X = gpConnectedLineCollectionFlipped[gpValue].PathPoints[i].X;
                        gp1.Y = gpConnectedLineCollectionFlipped[gpValue].PathPoints[i].Y;
                        gp2.X = gpConnectedLineCollectionFlipped[gpValue].PathPoints[i + 1].X;
                        gp2.Y = gpConnectedLineCollectionFlipped[gpValue].PathPoints[i + 1].Y;

                        GrpPath2.AddLine(gp1, gp2);
                    }

                }

            }
            // Every branch closes the figure before the path is replaced.
            GrpPath2.CloseFigure();

            // The old path is reset, then its slot is pointed at a clone of the rebuilt path.
            gpConnectedLineCollectionFlipped[gpValue].Reset();
            gpConnectedLineCollectionFlipped[gpValue] = (GraphicsPath)GrpPath2.Clone();
            PointCount = gpConnectedLineCollectionFlipped[gpValue].PointCount;
          
        }

        /// <summary>
        /// For each segment of flipped path ArrayIndex that already appears in the no-duplicates
        /// collection, sets both of its point indexes to 1 in mintConnectedLineDuplicates. Adjacent
        /// segments share a point, so one match also marks its neighbour's shared end. Entries are
        /// only set, never cleared, so any earlier values stay.
        /// </summary>
        void MarkDuplicates(int ArrayIndex)
        {
            int IndexForConnectedLineCollection = ArrayIndex;

            for (int IndexOfGrpPathArrayIndex = 0; IndexOfGrpPathArrayIndex < gpConnectedLineCollectionFlipped[IndexForConnectedLineCollection].PointCount - 1; IndexOfGrpPathArrayIndex++)
            {
                PointF gp1 = new PointF(0, 0);
                PointF gp2 = new PointF(0, 0);              
                PointF gp3 = new PointF(0, 0);
                PointF gp4 = new PointF(0, 0);

                gp1.X = gpConnectedLineCollectionFlipped[IndexForConnectedLineCollection].PathPoints[IndexOfGrpPathArrayIndex].X;
                gp1.Y = gpConnectedLineCollectionFlipped[IndexForConnectedLineCollection].PathPoints[IndexOfGrpPathArrayIndex].Y;
                gp2.X = gpConnectedLineCollectionFlipped[IndexForConnectedLineCollection].PathPoints[IndexOfGrpPathArrayIndex + 1].X;
                gp2.Y = gpConnectedLineCollectionFlipped[IndexForConnectedLineCollection].PathPoints[IndexOfGrpPathArrayIndex + 1].Y;

                if (LookInArrayOfGraphicsPathToSeeIfLineAlreadyExists(gp1, gp2) == 1)
                {
                    mintConnectedLineDuplicates[IndexOfGrpPathArrayIndex] = 1;
                    mintConnectedLineDuplicates[IndexOfGrpPathArrayIndex + 1] = 1;
                }

            }

        }

        /// <summary>
        /// Shows the given bitmap in picTrace in front of the other controls and hides picPCB.
        /// Nothing here makes picPCB visible again.
        /// </summary>
        private void ViewRedAndBlackIntermediateTraces(Bitmap bmpLineTrace)
        {
            picTrace.Image = (Image)bmpLineTrace;
            picTrace.Visible = true;
            picTrace.BringToFront();
            picPCB.Visible = false;
           
        }
    }
}
