/*
 * Saves the board's objects to a "<name>.pcb" text file, lists the saved files and reads one back
 * into the object arrays. SavePCBFile and LoadPCBDrawing share one layout: a count line, then a
 * fixed run of lines for each object. A field added to one must therefore be added at the same
 * place in the other. Saving and opening both end by writing a numbered copy through
 * SavePCBBackupFile, whose number GetNextFileNameAvailable picks and mintCurrentPCBBackupIndex
 * keeps. btnSave_Click sets mstrPCBName and the paths first, because the backup name is built from
 * that name.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace PCBMaker
{
    public partial class frmMain : Form
    {
        private void btnSave_Click(object sender, EventArgs e)
        {
            // A name of only spaces is refused. A name with spaces around it passes and is used as
            // typed, since only the test trims.
            if (txtPCBName.Text.Trim() == "")
            {
                MessageBox.Show("Enter a PCB Name First.");
                return;
            }
            mstrPCBName = txtPCBName.Text;
            mstrPCBFileName = mstrPCBName + ".pcb";
            // For the name Amp this gives the PCBs folder plus "\Amp.pcb". Saving again under the
            // same name writes over that file.
            mstrPCBFileSpec = mstrPCBsDir + @"\" + mstrPCBFileName;
            SavePCBFile(mstrPCBFileSpec);
            // The saved drawing is now an existing file: its first backup is the saved state (as after opening).
            mintFileLoadedFromExistingFile = 1;
            SavePCBBackupFile();
            // The list is reloaded so a new file shows, then selected by name. The list holds
            // names without ".pcb", the same form mstrPCBName has. A name not found gives IndexOf
            // -1, which leaves nothing selected.
            LoadPCBFiles();
            lstPCBFiles.SelectedIndex = lstPCBFiles.Items.IndexOf(mstrPCBName);
            // Keeps this name as the last PCB for the next run.
            SaveSetupData();
        }

        private void lstPCBFiles_Click(object sender, EventArgs e)
        {
            if (lstPCBFiles.SelectedIndex == -1)
            {
                return;
            }
            // Copying the clicked name into the name box makes the next Save write over that file.
            txtPCBName.Text = lstPCBFiles.Items[lstPCBFiles.SelectedIndex].ToString();
        }

        private void btnShowPCBFiles_Click(object sender, EventArgs e)
        {
            // A second click on the button hides the panel. Each opening rereads the folder, so
            // files added from outside the program appear.
            if (pnlPCBFiles.Visible == true)
            {
                HideAllPanels();
            }
            else
            {
                HideAllPanels();
                LoadPCBFiles();
                pnlPCBFiles.Visible = true;
                pnlPCBFiles.BringToFront();
                btnPCBFiles.BackColor = mColorButtonSelectedBackColor;
            }
        }

        private void btnRefreshPCBFileList_Click(object sender, EventArgs e)
        {
            LoadPCBFiles();
        }

        private void btnOpenPCBFilesDirectory_Click(object sender, EventArgs e)
        {
            Process process = new Process();
            process.EnableRaisingEvents = false;
            process.StartInfo.Arguments = null;
            process.StartInfo.FileName = mstrPCBsDir;
            process.Start();
        }

        private void btnOpenPCBPicsDirectory_Click(object sender, EventArgs e)
        {
            Process process = new Process();
            process.EnableRaisingEvents = false;
            process.StartInfo.Arguments = null;
            process.StartInfo.FileName = mstrPCBPicsDir;
            process.Start();
        }

        private void btnSavePic_Click(object sender, EventArgs e)
        {
            // The picture is written to the PCB Pics folder as "<name>.bmp". The name comes from
            // mstrPCBName, not from the text in the name box, so a name typed but never saved is
            // not used.
            picPCB.Image.Save(mstrPCBPicsDir + "\\" + mstrPCBName + ".bmp", ImageFormat.Bmp);
        }

        /// <summary>
        /// Writes the drawing as CRLF text, one value a line, in the order LoadPCBDrawing reads: the object
        /// count, then 28 lines for each object. Numbers use the invariant culture.
        /// </summary>
        private void SavePCBFile(string strFileSpec)
        {
            CultureInfo ci = CultureInfo.InvariantCulture;
            // The whole file is built as one string and written at the end. Its first line is the
            // count LoadPCBDrawing uses to know how many object blocks follow.
            string txt = mintActiveObjectCount.ToString() + "\r\n";
            for (int i = 0; i < mintActiveObjectCount; i++)
            {
                txt += mintObjectType[i].ToString() + "\r\n";
                txt += mintObjectGroup[i].ToString() + "\r\n";
                txt += mRectObject[i].X.ToString() + "\r\n";
                txt += mRectObject[i].Y.ToString() + "\r\n";
                txt += mRectObject[i].Width.ToString() + "\r\n";
                txt += mRectObject[i].Height.ToString() + "\r\n";
                txt += mRectObject2[i].X.ToString() + "\r\n";
                txt += mRectObject2[i].Y.ToString() + "\r\n";
                txt += mRectObject2[i].Width.ToString() + "\r\n";
                txt += mRectObject2[i].Height.ToString() + "\r\n";
                txt += mintBegLineMatrixHoleIndex[i].ToString() + "\r\n";
                txt += mintEndLineMatrixHoleIndex[i].ToString() + "\r\n";
                txt += mintDrillHoleMatrixIndex[i].ToString() + "\r\n";
                // Only the double and the float need the invariant culture. Where a comma is the
                // decimal mark, 1.2 would otherwise be written as "1,2" and fail the invariant
                // parse on reading.
                txt += mdblDrillHoleSize[i].ToString(ci) + "\r\n";
                txt += mintPerimeterMillingCutTypeIndex[i].ToString() + "\r\n";
                // Text fields are written as they are, so they must not contain a line break: one
                // would add a line and shift every later value out of place on reading.
                txt += mstrObjectText[i] + "\r\n";
                txt += mstrObjectFontName[i] + "\r\n";
                txt += mfltObjectFontSize[i].ToString(ci) + "\r\n";
                txt += mpntLocation[i].X.ToString() + "\r\n";
                txt += mpntLocation[i].Y.ToString() + "\r\n";
                txt += mstrObjectComponentName[i] + "\r\n";
                txt += mstrObjectComponentImageFileSpec[i] + "\r\n";
                txt += mstrObjectComponentType[i] + "\r\n";
                txt += mintObjectComponentRotation[i].ToString() + "\r\n";
                txt += mintObjectcboComponentIndex[i].ToString() + "\r\n";
                txt += mintConnectorTabRelatedDrillHoleIndex[i].ToString() + "\r\n";
                txt += mstrConnectorPinTrace[i] + "\r\n";
                txt += mstrObjectComponentPinDescArray[i] + "\r\n";
            }
            StreamWriter sw = new StreamWriter(strFileSpec);
            sw.Write(txt);
            sw.Close();
        }

        /// <summary>
        /// After each change to the drawing: writes "name-NNN.pcb" in the backups folder with the next number and makes it
        /// the current backup, the one "Load Previous Backup of PCB File (Revert)" steps back from.
        /// </summary>
        private void SavePCBBackupFile()
        {
            // With the name Amp, and Amp-001.pcb and Amp-002.pcb already in the backups folder,
            // this yields Amp-003.pcb.
            string strBackupFileName = GetNextFileNameAvailable(mstrPCBBackupsDir, mstrPCBName, ".pcb", "-");
            SavePCBFile(mstrPCBBackupsDir + "\\" + strBackupFileName);
            // The number is what follows the name and its one-character separator: "Amp-003" minus
            // "Amp-" leaves "003", stored as 3. The +1 matches only the single "-" passed above.
            mintCurrentPCBBackupIndex = Convert.ToInt32(Path.GetFileNameWithoutExtension(strBackupFileName).Substring(mstrPCBName.Length + 1));
        }

        /// <summary>
        /// 0 opens mstrPCBFileSpec, 1 the backup mstrPCBBackupFileSpec (revert). Opening re-creates a backup,
        /// the state a later revert comes back to.
        /// </summary>
        private void LoadPCBDrawing(int intMode)
        {
            string strFileSpec = mstrPCBFileSpec;
            if (intMode == 1)
            {
                strFileSpec = mstrPCBBackupFileSpec;
            }
            if (File.Exists(strFileSpec) == false)
            {
                return;
            }
            CultureInfo ci = CultureInfo.InvariantCulture;
            string[] strItemArray = File.ReadAllLines(strFileSpec);
            int i = 0;
            // The counts are reset before anything is parsed. A file that is too short, or holds a
            // non-number, therefore throws (IndexOutOfRange or Format) partway through, with the
            // counts already reset and part of the file loaded.
            mintActiveObjectCount = 0;
            mintObjectCount = 0;
            int intCount = Convert.ToInt32(strItemArray[i]); i++;
            for (int j = 0; j < intCount; j++)
            {
                AddNewObject();
                // Each object goes into the slot that AddNewObject leaves in mintObjectIndex. Its
                // fields are then filled in the order SavePCBFile wrote them, with i moving past
                // every line it uses.
                int k = mintObjectIndex;
                mintObjectType[k] = Convert.ToInt32(strItemArray[i]); i++;
                mintObjectGroup[k] = Convert.ToInt32(strItemArray[i]); i++;
                mRectObject[k] = new Rectangle(Convert.ToInt32(strItemArray[i]), Convert.ToInt32(strItemArray[i + 1]), Convert.ToInt32(strItemArray[i + 2]), Convert.ToInt32(strItemArray[i + 3])); i += 4;
                mRectObject2[k] = new Rectangle(Convert.ToInt32(strItemArray[i]), Convert.ToInt32(strItemArray[i + 1]), Convert.ToInt32(strItemArray[i + 2]), Convert.ToInt32(strItemArray[i + 3])); i += 4;
                mintBegLineMatrixHoleIndex[k] = Convert.ToInt32(strItemArray[i]); i++;
                mintEndLineMatrixHoleIndex[k] = Convert.ToInt32(strItemArray[i]); i++;
                mintDrillHoleMatrixIndex[k] = Convert.ToInt32(strItemArray[i]); i++;
                // The size is read with the invariant culture, matching how it was written.
                mdblDrillHoleSize[k] = Convert.ToDouble(strItemArray[i], ci); i++;
                mintPerimeterMillingCutTypeIndex[k] = Convert.ToInt32(strItemArray[i]); i++;
                mstrObjectText[k] = strItemArray[i]; i++;
                mstrObjectFontName[k] = strItemArray[i]; i++;
                mfltObjectFontSize[k] = Convert.ToSingle(strItemArray[i], ci); i++;
                mpntLocation[k] = new Point(Convert.ToInt32(strItemArray[i]), Convert.ToInt32(strItemArray[i + 1])); i += 2;
                mstrObjectComponentName[k] = strItemArray[i]; i++;
                mstrObjectComponentImageFileSpec[k] = strItemArray[i]; i++;
                mstrObjectComponentType[k] = strItemArray[i]; i++;
                mintObjectComponentRotation[k] = Convert.ToInt32(strItemArray[i]); i++;
                mintObjectcboComponentIndex[k] = Convert.ToInt32(strItemArray[i]); i++;
                mintConnectorTabRelatedDrillHoleIndex[k] = Convert.ToInt32(strItemArray[i]); i++;
                mstrConnectorPinTrace[k] = strItemArray[i]; i++;
                mstrObjectComponentPinDescArray[k] = strItemArray[i]; i++;
                // Fonts are rebuilt here; a component image is rebuilt from its file by DrawBoard in the redraw below.
                mBitmapObject[k] = null;
                // Only type-7 objects get a FontFamily, built from the saved font name. The
                // FontFamily constructor throws if no installed font has that name.
                if (mintObjectType[k] == 7)
                {
                    mstrObjectFontFamily[k] = new FontFamily(mstrObjectFontName[k]);
                }
            }
            // The selection and the connected-line collections are emptied, so nothing from the
            // previous drawing carries into the redraw.
            mintSelectedObjectCount = 0;
            mintSelectedMode = 0;
            mintConnectedLineCollectionCount = 0;
            mintConnectedLineCollectionFlippedWithNoDuplicatesCount = 0;
            RePathAndReDrawEverything(0, 0, 0);
            lblObjectCount.Text = mintActiveObjectCount.ToString();
            // Only opening writes a backup. A revert (mode 1) does not, so stepping back adds no
            // new backup file.
            if (intMode == 0)
            {
                SavePCBBackupFile();
            }
        }

        private string GetNextFileNameAvailable(string strDir, string strBaseName, string strExtension, string strSeparator)
        {
            // <base><sep>NNN<ext>, the first number from 001 up that is not in strDir yet.
            int intNumber = 1;
            // The first free number is used, not one past the highest: with only Amp-002.pcb
            // present, Amp-001.pcb is returned. Past 999 the format gives four digits, for example
            // Amp-1000.pcb.
            while (System.IO.File.Exists(strDir + "\\" + strBaseName + strSeparator + intNumber.ToString("000") + strExtension))
            {
                intNumber++;
            }
            return strBaseName + strSeparator + intNumber.ToString("000") + strExtension;
        }
        public static Bitmap LoadBitmapUnlocked(string strFileSpec)
        {
            // A copy in memory, so the file is not kept open (and can be overwritten or deleted).
            using (Bitmap bmpFile = new Bitmap(strFileSpec))
            {
                // new Bitmap(image) makes a separate copy. The using block then disposes the
                // bitmap tied to the file, which releases the file, and the copy is the caller's
                // to dispose.
                return new Bitmap(bmpFile);
            }
        }
    }
}
