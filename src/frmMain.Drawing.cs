/*
 * Turns mouse and key input on picPCB into board objects kept in parallel arrays indexed by object
 * number, with mintDrawMode choosing what a press makes: lines between matrix holes, drill holes,
 * screw holes, perimeter cuts, components, text, or a selection to move. MouseDown records the
 * start point and a copy of the board. MouseMove previews lines and rectangles on that copy or
 * moves the selection, and MouseUp commits the object, redraws and saves a backup. Objects below
 * mintActiveObjectCount are live, and undo and redo move that count across the objects kept up to
 * mintObjectCount, with a component's image and holes moving as one group. Components are read
 * from files decoded with DeRen3ASP and placed so that their upper-left hole sits on the clicked
 * hole.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace PCBMaker
{
    public partial class frmMain : Form
    {
        private void picPCB_MouseDown(object sender, MouseEventArgs e)
        {
            // Both corners start at the press, so a click with no drag gives an empty dragged
            // rectangle.
            mintX1 = e.X;
            mintY1 = e.Y;
            mintX2 = e.X;
            mintY2 = e.Y;
            // MouseMove draws each preview on a fresh copy of this snapshot, so every preview
            // replaces the one before it.
            bmppicPCBCopy = new Bitmap(picPCB.Image);

            if (mintDrawMode == 0) // lines start on a hole
            {
                mintBegLineMatrixHoleIndexA = GetMatrixHoleIndex(e.X, e.Y);
                // A press off the grid starts no line, so MouseMove and MouseUp have nothing to
                // preview or commit for it.
                if (mintBegLineMatrixHoleIndexA != -1) mintDrawOn = 1;
            }
            else if (mintDrawMode == 1) // drill hole, one per hole
            {
                int intHole = GetMatrixHoleIndex(e.X, e.Y);
                // A press off the grid, or on a hole that already has a drill hole, adds nothing.
                if (intHole == -1 || IsADrillHoleObjectOnThisMatrixHole(intHole)) return;
                AddNewObject();
                mintObjectType[mintObjectIndex] = 1;
                mintDrillHoleMatrixIndex[mintObjectIndex] = intHole;
                // The drill hole takes the matrix hole's square, so it is centred on that hole.
                mRectObject[mintObjectIndex] = mRectMatrixHole[intHole];
                // A comma decimal becomes a point and is parsed with the invariant culture, so
                // "0,8" and "0.8" both give 0.8 whatever the system culture.
                mdblDrillHoleSize[mintObjectIndex] = Convert.ToDouble(cboDrillHoleDiameterInMM.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                mintObjectComponentRotation[mintObjectIndex] = 0;
                ReDrawPCB();
                BackupPCBAfterChange();
            }
            else if (mintDrawMode == 2) // screw hole centred on the click, 0.1016 mm a pixel
            {
                // If mdblXScale is 0.1016, a 3.2 mm hole is 3.2 / 0.1016 ≈ 31.5 pixels, and
                // Convert.ToInt32 rounds that to 31.
                int intWidth = Convert.ToInt32(Convert.ToDouble(cboScrewHoleDiameterInMM.Text.Replace(',', '.'), CultureInfo.InvariantCulture) / mdblXScale);
                int intHeight = Convert.ToInt32(Convert.ToDouble(cboScrewHoleDiameterInMM.Text.Replace(',', '.'), CultureInfo.InvariantCulture) / mdblYScale);
                AddNewObject();
                mintObjectType[mintObjectIndex] = 2;
                // Half the size is taken off to centre the hole, with integer division rounding
                // down: 31 wide at X 100 starts at 85.
                mRectObject[mintObjectIndex] = new Rectangle(e.X - intWidth / 2, e.Y - intHeight / 2, intWidth, intHeight);
                mintObjectComponentRotation[mintObjectIndex] = 0;
                ReDrawPCB();
                BackupPCBAfterChange();
            }
            else if (mintDrawMode == 3) // perimeter cut is dragged out
            {
                mintDrawOn = 1;
            }
            else if (mintDrawMode == 5 && mintAddComponentMode == 1)
            {
                AddComponentToPCB(e.X, e.Y);
            }
            else if (mintDrawMode == 7 && txtTextToAdd.Text != "") // the text exists during the drag; the redraw previews it
            {
                AddNewObject();
                mintObjectType[mintObjectIndex] = 7;
                mstrObjectText[mintObjectIndex] = txtTextToAdd.Text;
                mstrObjectFontName[mintObjectIndex] = cboFont.Text;
                mstrObjectFontFamily[mintObjectIndex] = new FontFamily(cboFont.Text);
                mfltObjectFontSize[mintObjectIndex] = mfltLastFontSize;
                mpntLocation[mintObjectIndex] = new Point(e.X, e.Y);
                // The rectangle stays zero-sized until MouseUp measures the text.
                mRectObject[mintObjectIndex] = new Rectangle(e.X, e.Y, 0, 0);
                mintObjectComponentRotation[mintObjectIndex] = 0;
                mintDrawOn = 1;
                ReDrawPCB();
            }
            else if (mintDrawMode == 77)
            {
                // A press on the selection moves it; Ctrl toggles, Shift takes one object instead of its group,
                // and a press on nothing starts a selection rectangle.
                if (mintControlKeyDown == 0 && IsThisPointOnASelectedObject(e.X, e.Y))
                {
                    // MouseMove passes the offset from the press point, not from the last move, so
                    // each selected object's rectangles at the press are kept in
                    // mRectObjectMouseDown and mRectObject2MouseDown.
                    mintMovingMode = 1;
                    for (int i = 0; i < mintSelectedObjectCount; i++)
                    {
                        int k = mintSelectedObject[i];
                        mRectObjectMouseDown[k] = mRectObject[k];
                        mRectObject2MouseDown[k] = mRectObject2[k];
                    }
                    // Returning here skips the redraw, since nothing has changed yet.
                    return;
                }
                if (mintControlKeyDown == 1 && IsThisPointOnASelectedObject(e.X, e.Y))
                {
                    SelectAllObjectsAtAPoint(e.X, e.Y);
                }
                else
                {
                    // Without Ctrl a new press replaces the selection; with Ctrl it adds to it.
                    if (mintControlKeyDown == 0) mintSelectedObjectCount = 0;
                    SelectEverytingConnectedToThisPoint(e.X, e.Y);
                    // When nothing is connected at the press point, the drag becomes a selection
                    // rectangle, which MouseUp completes.
                    if (mintConnectedObjectCount == 0) mintSelectedUsingRectangle = 1;
                }
                ReDrawPCB();
            }
        }

        private void picPCB_MouseMove(object sender, MouseEventArgs e)
        {
            // A move in progress takes priority over every draw mode.
            if (mintMovingMode == 1)
            {
                MoveSelectedObjects(e.X - mintX1, e.Y - mintY1);
                ReDrawPCB();
                return;
            }
            // Only an active draw or a selection rectangle has anything to preview.
            if (mintDrawOn == 0 && mintSelectedUsingRectangle == 0) return;
            mintX2 = e.X;
            mintY2 = e.Y;
            // Text is previewed by redrawing the whole board with the text object added at
            // MouseDown, not by an outline.
            if (mintDrawMode == 7)
            {
                ReDrawPCB();
                return;
            }

            // Lines, cuts and the selection rectangle are previewed over a copy of the board.
            Bitmap bmp = new Bitmap(bmppicPCBCopy);
            Graphics gPreview = Graphics.FromImage(bmp);
            Pen myPen = new Pen(Color.Red, 3);
            Rectangle rRect = GetDraggedRectangle();
            if (mintDrawMode == 0)
            {
                // The line runs from the centre of the start hole to the pointer.
                // mintBegLineMatrixHoleIndexA is valid here because mode 0 sets mintDrawOn only
                // for a press on a hole.
                Rectangle rHole = mRectMatrixHole[mintBegLineMatrixHoleIndexA];
                gPreview.DrawLine(myPen, rHole.X + rHole.Width / 2, rHole.Y + rHole.Height / 2, e.X, e.Y);
            }
            else if (mintDrawMode == 3 && cboPerimeterCutShape.SelectedIndex == 2)
            {
                gPreview.DrawEllipse(myPen, rRect);
            }
            else
            {
                gPreview.DrawRectangle(myPen, rRect);
            }
            myPen.Dispose();
            gPreview.Dispose();
            picPCB.Image = bmp;
        }

        private void picPCB_MouseUp(object sender, MouseEventArgs e)
        {
            mintX2 = e.X;
            mintY2 = e.Y;
            // The move ends here; SetDownSelectedObjects handles the moved objects, and the redraw
            // and backup below then run.
            if (mintMovingMode == 1)
            {
                mintMovingMode = 0;
                SetDownSelectedObjects(0);
            }
            else if (mintSelectedUsingRectangle == 1)
            {
                mintSelectedUsingRectangle = 0;
                mRectSelectedArea = GetDraggedRectangle();
                SelectedAllObjectsInThisRectangle(mRectSelectedArea);
                ReDrawPCB();
                // Selecting changes no objects, so it returns before the backup.
                return;
            }
            else if (mintDrawOn == 1)
            {
                mintDrawOn = 0;
                if (mintDrawMode == 0)
                {
                    int intEndHole = GetMatrixHoleIndex(e.X, e.Y);
                    // Releasing off the grid or on the start hole adds no line, and the redraw
                    // below clears the preview.
                    if (intEndHole != -1 && intEndHole != mintBegLineMatrixHoleIndexA)
                    {
                        AddNewObject();
                        mintObjectType[mintObjectIndex] = 0;
                        mintBegLineMatrixHoleIndex[mintObjectIndex] = mintBegLineMatrixHoleIndexA;
                        mintEndLineMatrixHoleIndex[mintObjectIndex] = intEndHole;
                        // The squares of both end holes are stored, the start hole's in
                        // mRectObject and the end hole's in mRectObject2.
                        mRectObject[mintObjectIndex] = mRectMatrixHole[mintBegLineMatrixHoleIndexA];
                        mRectObject2[mintObjectIndex] = mRectMatrixHole[intEndHole];
                        mintObjectComponentRotation[mintObjectIndex] = 0;
                    }
                }
                else if (mintDrawMode == 3)
                {
                    Rectangle rRect = GetDraggedRectangle();
                    // A click with no drag gives a zero-size rectangle, which makes no cut.
                    if (rRect.Width > 0 && rRect.Height > 0)
                    {
                        AddNewObject();
                        mintObjectType[mintObjectIndex] = 3;
                        mRectObject[mintObjectIndex] = rRect;
                        mintPerimeterMillingCutTypeIndex[mintObjectIndex] = cboPerimeterCutShape.SelectedIndex;
                        mintObjectComponentRotation[mintObjectIndex] = 0;
                    }
                }
                else if (mintDrawMode == 7)
                {
                    // The size is the one the preview showed (65 % of the drag height); a click keeps the last size.
                    int i = mintActiveObjectIndex;
                    // A drag of under 4 pixels counts as a click, and so does an upward drag,
                    // whose difference is negative; a 40-pixel drag gives 40 * 0.65 = 26.
                    if (mintY2 - mintY1 >= 4)
                    {
                        mfltLastFontSize = (float)(mintY2 - mintY1) * 0.65f;
                    }
                    mfltObjectFontSize[i] = mfltLastFontSize;
                    float fltWidth, fltHeight;
                    GetTextSizeFromGraphicsPath(mstrObjectText[i], mstrObjectFontName[i], mfltObjectFontSize[i], 0, out fltWidth, out fltHeight);
                    // The top-left corner stays at the press point, and the size is the measured
                    // size of the text.
                    mRectObject[i] = new Rectangle(mintX1, mintY1, Convert.ToInt32(fltWidth), Convert.ToInt32(fltHeight));
                }
            }
            else
            {
                // With no drag or move in progress there is nothing to commit, so no redraw or
                // backup runs.
                return;
            }
            ReDrawPCB();
            BackupPCBAfterChange();
        }

        private void frmMain_MouseDown(object sender, MouseEventArgs e)
        {
            UnstickAllKeyDowns();
        }

        private void btnAddDrillHolesMode_Click(object sender, EventArgs e)
        {
            mintDrawMode = 1; // drill holes
            // Each mode button turns off component adding, so a press in mode 5 places nothing
            // until that mode is set again.
            mintAddComponentMode = 0;
            ReDrawSelectedAndNonSelectedButtons();
        }

        private void btnAddScrewHolesMode_Click(object sender, EventArgs e)
        {
            mintDrawMode = 2; // screw holes
            mintAddComponentMode = 0;
            ReDrawSelectedAndNonSelectedButtons();
        }

        private void btnAddPerimeterCutsMode_Click(object sender, EventArgs e)
        {
            mintDrawMode = 3; // perimeter cuts
            mintAddComponentMode = 0;
            ReDrawSelectedAndNonSelectedButtons();
        }

        private void btnText_Click(object sender, EventArgs e)
        {
            mintDrawMode = 7; // text
            mintAddComponentMode = 0;
            ReDrawSelectedAndNonSelectedButtons();
            // Text mode also shows the panel where the text is entered.
            pnlText.Visible = true;
            pnlText.BringToFront();
        }

        private void btnSelectMode_Click(object sender, EventArgs e)
        {
            mintDrawMode = 77; // select
            mintAddComponentMode = 0;
            ReDrawSelectedAndNonSelectedButtons();
        }

        private void btnUndo_Click(object sender, EventArgs e)
        {
            // Undone objects stay between mintActiveObjectCount and mintObjectCount for redo; a component goes as one group.
            if (mintActiveObjectCount == 0) return;
            // The last live object's group decides how far undo goes, and -1 means ungrouped, so
            // only one object is removed. With groups [-1, 0, 0, 0] and a count of 4, one undo
            // goes back to a count of 1.
            int intGroup = mintObjectGroup[mintActiveObjectCount - 1];
            do
            {
                mintActiveObjectCount--;
            }
            while (intGroup != -1 && mintActiveObjectCount > 0 && mintObjectGroup[mintActiveObjectCount - 1] == intGroup);
            // The active index follows the last live object and becomes -1 once everything is
            // undone.
            mintActiveObjectIndex = mintActiveObjectCount - 1;
            // The selection is dropped because it could name objects that are no longer live.
            mintSelectedObjectCount = 0;
            ReDrawPCB();
            BackupPCBAfterChange();
        }

        private void btnRedo_Click(object sender, EventArgs e)
        {
            // Redo does nothing when every kept object is already live.
            if (mintActiveObjectCount >= mintObjectCount) return;
            // With groups [-1, 0, 0, 0] and a count of 1, one redo brings back all three group-0
            // objects.
            int intGroup = mintObjectGroup[mintActiveObjectCount];
            do
            {
                mintActiveObjectCount++;
            }
            while (intGroup != -1 && mintActiveObjectCount < mintObjectCount && mintObjectGroup[mintActiveObjectCount] == intGroup);
            mintActiveObjectIndex = mintActiveObjectCount - 1;
            mintSelectedObjectCount = 0;
            ReDrawPCB();
            BackupPCBAfterChange();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // The board name and the 2nd layer mode stay, "Make 2nd Layer" clears and draws over the first layer.
            mintActiveObjectCount = 0;
            mintActiveObjectIndex = -1;
            // Resetting mintObjectCount as well leaves nothing to redo.
            mintObjectCount = 0;
            mintObjectIndex = -1;
            mintSelectedObjectCount = 0;
            mintSelectedMode = 0;
            ReDrawPCB();
            BackupPCBAfterChange();
        }

        private void btnShowObjectList_Click(object sender, EventArgs e)
        {
            txtObjectListInfo.Visible = !txtObjectListInfo.Visible;
            txtObjectListInfo.BringToFront();
        }

        private void frmMain_KeyDown(object sender, KeyEventArgs e)
        {
            // Shift, Ctrl and Alt are tracked as 0/1 flags and shown by their labels; Keys.Menu is
            // the Alt key.
            if (e.KeyCode == Keys.ShiftKey)
            {
                mintShiftKeyDown = 1;
                lblShift.Visible = true;
            }
            else if (e.KeyCode == Keys.ControlKey)
            {
                mintControlKeyDown = 1;
                lblCtrl.Visible = true;
            }
            else if (e.KeyCode == Keys.Menu)
            {
                mintAltKeyDown = 1;
                lblAlt.Visible = true;
            }
            else if (e.KeyCode == Keys.Delete && mintSelectedObjectCount > 0)
            {
                // Deleting from the highest index down keeps the lower indexes valid.
                Array.Sort(mintSelectedObject, 0, mintSelectedObjectCount);
                DeleteSelectedObjects();
                ReDrawPCB();
                BackupPCBAfterChange();
            }
            else if (e.KeyCode == Keys.F5)
            {
                // F5 acts as a click on btnViewPCBOrTraces.
                btnViewPCBOrTraces.PerformClick();
            }
        }

        private void frmMain_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ShiftKey)
            {
                mintShiftKeyDown = 0;
                lblShift.Visible = false;
            }
            else if (e.KeyCode == Keys.ControlKey)
            {
                mintControlKeyDown = 0;
                lblCtrl.Visible = false;
            }
            else if (e.KeyCode == Keys.Menu)
            {
                mintAltKeyDown = 0;
                lblAlt.Visible = false;
            }
        }

        private void ReDrawPCB()
        {
            RePathAndReDrawEverything(1, 0, 0);
            // Selected objects are drawn again on top only when something is selected.
            if (mintSelectedObjectCount > 0) RePathAndReDrawSelectedObjects(1);
            picPCB.Refresh();
            // The count shown is of live objects, not including those kept for redo.
            lblObjectCount.Text = mintActiveObjectCount.ToString();
        }

        private void BackupPCBAfterChange()
        {
            // The component editor draws on the board too; only a board drawing is backed up.
            if (pnlMakeComponent.Visible == false) SavePCBBackupFile();
        }

        private Rectangle GetDraggedRectangle()
        {
            // The rectangle is normalised so width and height are never negative, whichever way
            // the drag went: from (50, 80) to (20, 30) gives X 20, Y 30, 30 wide and 50 high.
            return new Rectangle(Math.Min(mintX1, mintX2), Math.Min(mintY1, mintY2), Math.Abs(mintX2 - mintX1), Math.Abs(mintY2 - mintY1));
        }

        private void AddComponentToPCB(int intX, int intY)
        {
            // The chosen component's object file (written by SaveComponent) gives the image and its holes, placed as one group
            // with the upper left hole on the clicked hole.
            ListBox lstBox = lstComponentLevel[mintCurrentComponentLevel];
            // A component must be selected and the press must be on a matrix hole; if the file is
            // missing, nothing is added either.
            if (lstBox.SelectedIndex == -1 || GetMatrixHoleIndex(intX, intY) == -1) return;
            string strName = lstBox.Items[lstBox.SelectedIndex].ToString();
            string strFileSpec = GetObjectDirOfComponentLevel() + "\\" + strName + ".enc";
            if (File.Exists(strFileSpec) == false) return;
            string[] strItemArray = DeRen3ASP(File.ReadAllText(strFileSpec)).Replace("\r", "").Split('\n');

            // The new group number is one above the highest among live objects, so it matches no
            // group on the board: groups 0 and 2 give 3, and only ungrouped objects give 0.
            int intGroup = 0;
            for (int t = 0; t < mintActiveObjectCount; t++)
            {
                if (mintObjectGroup[t] >= intGroup) intGroup = mintObjectGroup[t] + 1;
            }
            // The rotation indexes the four quarter turns that DrawBoard uses, 0 to 3.
            int intRotation = Convert.ToInt32(strItemArray[3]);

            AddNewObject();
            int intImage = mintObjectIndex;
            mintObjectType[intImage] = 5;
            mintObjectGroup[intImage] = intGroup;
            mstrObjectComponentName[intImage] = strName;
            mstrObjectComponentType[intImage] = strItemArray[2];
            mstrObjectComponentImageFileSpec[intImage] = GetImageDirOfComponentLevel() + "\\" + strItemArray[1];
            // A null bitmap makes DrawBoard load and decrypt the image when it is first drawn.
            mBitmapObject[intImage] = null;
            mintObjectComponentRotation[intImage] = intRotation;
            mRectObject[intImage] = new Rectangle(Convert.ToInt32(strItemArray[4]), Convert.ToInt32(strItemArray[5]), Convert.ToInt32(strItemArray[6]), Convert.ToInt32(strItemArray[7]));
            // The stored size is the unturned image's; a quarter turn swaps it, as in the editor and Rotate.
            if (intRotation % 2 == 1) mRectObject[intImage].Size = new Size(mRectObject[intImage].Height, mRectObject[intImage].Width);

            int i = 8;
            int intPinDescCount = Convert.ToInt32(strItemArray[i]); i++;
            int intPinDesc = i;
            i = i + intPinDescCount;
            int intHoleCount = Convert.ToInt32(strItemArray[i]); i++;
            for (int j = 0; j < intHoleCount; j++)
            {
                AddNewObject();
                mintObjectType[mintObjectIndex] = 1;
                mintObjectGroup[mintObjectIndex] = intGroup;
                mintObjectComponentRotation[mintObjectIndex] = intRotation;
                // Holes beyond the description count get an empty description.
                mstrObjectComponentPinDescArray[mintObjectIndex] = j < intPinDescCount ? strItemArray[intPinDesc + j] : "";
                mintDrillHoleMatrixIndex[mintObjectIndex] = Convert.ToInt32(strItemArray[i]); i++;
                mdblDrillHoleSize[mintObjectIndex] = Convert.ToDouble(strItemArray[i]); i++;
                mRectObject[mintObjectIndex] = new Rectangle(Convert.ToInt32(strItemArray[i]), Convert.ToInt32(strItemArray[i + 1]), Convert.ToInt32(strItemArray[i + 2]), Convert.ToInt32(strItemArray[i + 3]));
                i = i + 4;
            }

            // Everything still has its stored coordinates. The shift brings the base rectangle's
            // centre onto the click, and the image is used as the base when the component has no
            // holes. A base centre of (110, 205) and a click at (300, 400) give a shift of (190,
            // 195).
            int intBase = GetComponentsUpperLeftDrillHole(intGroup);
            Rectangle rBase = intBase == -1 ? mRectObject[intImage] : mRectObject[intBase];
            int intDistX = intX - (rBase.X + rBase.Width / 2);
            int intDistY = intY - (rBase.Y + rBase.Height / 2);
            int intImageDiffX = 0;
            int intImageDiffY = 0;
            SetDownGroupObjects(intBase, intDistX, intDistY, ref intImageDiffX, ref intImageDiffY, 0);
            // The image gets the same shift plus whatever SetDownGroupObjects returned in
            // intImageDiffX and intImageDiffY.
            mRectObject[intImage].X = mRectObject[intImage].X + intDistX + intImageDiffX;
            mRectObject[intImage].Y = mRectObject[intImage].Y + intDistY + intImageDiffY;
            mstrLastComponentUsed = strName;

            ReDrawPCB();
            BackupPCBAfterChange();
            // Without repeat mode, a single placement switches back to select mode.
            if (chkRepeatAddMode.Checked == false)
            {
                btnSelectMode.PerformClick();
            }
        }

        private bool IsKeyPushedDown(Keys vKey)
        {
            // GetAsyncKeyState sets bit 0x8000 of its result while the key is down at the moment
            // of the call.
            return (GetAsyncKeyState((int)vKey) & 0x8000) != 0;
        }
        private int GetMatrixHoleIndex(int intX, int intY)
        {
            // The hole whose square holds the point; -1 off the grid.
            for (int i = 0; i < mintMatrixHoleCount; i++)
            {
                // If squares overlap, the hole with the lowest index wins.
                if (mRectMatrixHole[i].Contains(intX, intY)) return i;
            }
            return -1;
        }
        /// <summary>
        /// The row and column of the line's two end holes are compared: the same column gives
        /// vertical (1), the same row horizontal (2), and anything else 3. A line whose ends are
        /// the same hole counts as vertical.
        /// </summary>
        private int IsLineVertical1OrHorizontal2OrDiagonal3(int intObjectIndex)
        {
            int intBegRow, intBegCol, intEndRow, intEndCol;
            GetRowAndColumnFromMatrixHoleIndex(mintBegLineMatrixHoleIndex[intObjectIndex], out intBegRow, out intBegCol);
            GetRowAndColumnFromMatrixHoleIndex(mintEndLineMatrixHoleIndex[intObjectIndex], out intEndRow, out intEndCol);
            if (intBegCol == intEndCol) return 1;
            if (intBegRow == intEndRow) return 2;
            return 3;
        }
        private void AddRoundedRectangle(ref GraphicsPath pathObj, int intX1, int intY1, int intX2, int intY2, int intXCut, int intYCut)
        {
            frmImageProcessing.AddRoundedRectangle(ref pathObj, intX1, intY1, intX2, intY2, intXCut, intYCut);
        }
        private void DrawBoard()
        {
            // The component image of object mintObjectIndex, turned a quarter turn per rotation step, in its rectangle.
            int i = mintObjectIndex;
            // The decrypted image is cached per object, so the file is read only on the first
            // draw. Its path is the plain image path moved to the encrypted folder, with .png
            // replaced by .enc.
            if (mBitmapObject[i] == null)
            {
                mBitmapObject[i] = new Bitmap(DecryptEncryptedImageFile(mstrObjectComponentImageFileSpec[i].Replace("Component Images", "Component Images Encrypted").Replace(".png", ".enc")));
            }
            // A clone is turned, so the cached bitmap stays unturned and the rotation is applied
            // afresh on each draw.
            Bitmap bmp = (Bitmap)mBitmapObject[i].Clone();
            RotateFlipType[] rotations = { RotateFlipType.RotateNoneFlipNone, RotateFlipType.Rotate90FlipNone, RotateFlipType.Rotate180FlipNone, RotateFlipType.Rotate270FlipNone };
            // Rotation n turns the image n quarter turns clockwise; a value outside 0 to 3 throws
            // IndexOutOfRangeException.
            bmp.RotateFlip(rotations[mintObjectComponentRotation[i]]);
            g.DrawImage(bmp, mRectObject[i]);
            bmp.Dispose();
        }
        private int GetLastComponentAddedObjectIndex()
        {
            // The newest component image object (type 5) on the board; -1 when there is none.
            for (int i = mintActiveObjectCount - 1; i >= 0; i--)
            {
                // The search runs from the newest live object backwards, so the first match is the
                // most recent.
                if (mintObjectType[i] == 5) return i;
            }
            return -1;
        }
    }
}
