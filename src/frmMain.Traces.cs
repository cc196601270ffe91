/*
 * Turns the drawn board into mirrored outline paths for milling, and drives the panel that shows
 * and steps through G-code files. btnGenerateTraces_Click first resets the shared path counters.
 * For each line net not yet gathered, it walks the border in picTrace's image from a seed inside
 * the net's top-left hole, splices in type 8 objects, and stores the path both as drawn and
 * mirrored, ranked by point count. It then adds mirrored outlines for unconnected drill holes,
 * screw holes and perimeter cuts, and draws them all red on black. The other handlers toggle
 * views, open G-code files and move the selection between safe-height Z moves.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PCBMaker
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// The mirror matrix maps x to (mintPCBDrawBoardWidth + mintMatrixHoleWidth) - x and keeps
        /// y. With a width of 1000 and a hole width of 20, x = 100 becomes 920. Applying it twice
        /// gives x back, which the view at the end relies on.
        /// </summary>
        private void btnGenerateTraces_Click(object sender, EventArgs e)
        {
            // Outlines every net of connected lines, then the lonely drill holes, screw holes and
            // perimeter cuts. All are stored mirrored (bottom view) for btnGenerateGCode_Click.
            Matrix mtxFlip = new Matrix(-1, 0, 0, 1, mintPCBDrawBoardWidth + mintMatrixHoleWidth, 0);
            GraphicsPath gpPath;
            Point pntWall;
            // Every count restarts at zero, so each click refills the arrays from index 0. Entries
            // left past the new counts are not read by the drawing loops below.
            mintConnectedLineCollectionCount = 0;
            mintConnectedLineCollectionItemCount = 0;
            mintConnectedLineCollectionFlippedIndexSortedCount = 0;
            mintConnectedLineCollectionFlippedWithNoDuplicatesCount = 0;
            mintpathDrillHoleOutlinesCount = 0;
            mintpathScrewlHolesCount = 0;
            mintpathScrewlHolesOutlinesCount = 0;
            mintpathPerimiterCutsCount = 0;

            for (int t = 0; t < mintActiveObjectCount; t++)
            {
                // Only type 0 objects, whose begin and end matrix holes are read below, start a
                // net. Objects for which IsThisAlreadyInConnectedObjectCollectionArray is true are
                // passed over, so a net is traced once rather than once per line.
                if (mintObjectType[t] != 0 || IsThisAlreadyInConnectedObjectCollectionArray(t))
                {
                    continue;
                }
                // The loop below reads this call's result from mintConnectedLineObject[0] to
                // mintConnectedLineObjectCount - 1.
                GetAllLineObjectsConnectedToObject(t);
                // The trace starts from the top-most, then left-most matrix hole of the net, a
                // corner the border walk closes on.
                int intSeedHole = mintBegLineMatrixHoleIndex[t];
                // Both ends of every line in the net are compared with the seed: a smaller Y wins,
                // and on equal Y a smaller X wins. With hole rectangles at (40,20), (20,20) and
                // (10,60), the seed becomes (20,20).
                for (int i = 0; i < mintConnectedLineObjectCount; i++)
                {
                    int intObject = mintConnectedLineObject[i];
                    // This item list runs on across all nets; it is not restarted per net.
                    mintConnectedLineCollectionItemObjects[mintConnectedLineCollectionItemCount] = intObject;
                    mintConnectedLineCollectionItemCount++;
                    foreach (int intHole in new int[] { mintBegLineMatrixHoleIndex[intObject], mintEndLineMatrixHoleIndex[intObject] })
                    {
                        if (mRectMatrixHole[intHole].Y < mRectMatrixHole[intSeedHole].Y
                            || (mRectMatrixHole[intHole].Y == mRectMatrixHole[intSeedHole].Y && mRectMatrixHole[intHole].X < mRectMatrixHole[intSeedHole].X))
                        {
                            intSeedHole = intHole;
                        }
                    }
                }
                // The seed is the hole's centre by integer division, so X = 100 with width 20
                // gives 110.
                Point pntSeed = new Point(mRectMatrixHole[intSeedHole].X + mintMatrixHoleWidth / 2, mRectMatrixHole[intSeedHole].Y + mintMatrixHoleHeight / 2);
                // A zero result ends the whole click. Nets already stored stay, but the drill,
                // screw and cut outlines and the view are not built on this call.
                if (GetPathOfBorderFromPoint((Bitmap)picTrace.Image, pntSeed, out gpPath, out pntWall) == 0)
                {
                    return;
                }
                // Every type 8 object is tried against every net, and each splice works on the
                // path left by the previous one. An empty result keeps the path unchanged.
                GetAllObjectsOfThisType(8);
                for (int i = 0; i < mintObjectsOfATypeCount; i++)
                {
                    GraphicsPath gpSpliced;
                    int intTab = mintObjectsOfAType[i];
                    SpliceConnectorIntoLineCollectionPath(gpPath, intTab, mstrConnectorPinTrace[intTab], out gpSpliced);
                    if (gpSpliced.PointCount > 0)
                    {
                        gpPath = gpSpliced;
                    }
                }
                // The drawn path and its mirrored copy share this index. The clone keeps Transform
                // from altering the unmirrored path.
                int intCollection = mintConnectedLineCollectionCount;
                gpConnectedLineCollection[intCollection] = gpPath;
                gpConnectedLineCollectionFlipped[intCollection] = (GraphicsPath)gpPath.Clone();
                gpConnectedLineCollectionFlipped[intCollection].Transform(mtxFlip);
                // The new collection index is inserted at the slot chosen from its point count, so
                // the copy at the else branch reads collections in that ranked order.
                int intInsertAt = GetIndexOfWhereToInsert(intCollection, mintConnectedLineCollectionFlippedIndexSortedPathCount, gpPath.PointCount);
                InsertNewRecordAndPushTheRestDown(intCollection, mintConnectedLineCollectionFlippedIndexSortedPathCount, mintConnectedLineCollectionFlippedIndexSortedByBiggestFirst, intInsertAt, intCollection, gpPath.PointCount);
                mintConnectedLineCollectionCount++;
                mintConnectedLineCollectionFlippedIndexSortedCount++;
            }

            // Duplicate removal runs only when the setting is 1 and at least one net exists.
            // Otherwise the mirrored paths are copied across as references in ranked order.
            if (mintRemoveDuplicateLines == 1 && mintConnectedLineCollectionCount > 0)
            {
                TakeOutDuplicates();
            }
            else
            {
                for (int i = 0; i < mintConnectedLineCollectionCount; i++)
                {
                    gpConnectedLineCollectionFlippedWithNoDuplicates[i] = gpConnectedLineCollectionFlipped[mintConnectedLineCollectionFlippedIndexSortedByBiggestFirst[i]];
                }
                mintConnectedLineCollectionFlippedWithNoDuplicatesCount = mintConnectedLineCollectionCount;
            }

            // Drill holes that no line starts, ends or passes over get an outline of their pad.
            GetAllObjectsOfThisType(1);
            for (int i = 0; i < mintObjectsOfATypeCount; i++)
            {
                int intObject = mintObjectsOfAType[i];
                // This overwrites mintConnectedLineObject and its count, which the net loop above
                // also used.
                GetAllLineObjectsConnectedToThisMatrixHole(mintDrillHoleMatrixIndex[intObject]);
                if (mintConnectedLineObjectCount == 0)
                {
                    gpPath = new GraphicsPath();
                    // Corner sizes of 0 and 0 are the values the perimeter cut code passes for a
                    // plain rectangle.
                    AddRoundedRectangle(ref gpPath, mRectObject[intObject].X, mRectObject[intObject].Y, mRectObject[intObject].Right, mRectObject[intObject].Bottom, 0, 0);
                    gpPath.Transform(mtxFlip);
                    pathDrillHoleOutlines[mintpathDrillHoleOutlinesCount] = gpPath;
                    mintpathDrillHoleOutlinesCount++;
                }
            }

            GetAllObjectsOfThisType(2);
            for (int i = 0; i < mintObjectsOfATypeCount; i++)
            {
                int intObject = mintObjectsOfAType[i];
                // Flatten with the matrix both mirrors the ellipse and turns its curves into line
                // segments. The outline is a separate clone of the result.
                pathScrewlHoles[i] = new GraphicsPath();
                pathScrewlHoles[i].AddEllipse(mRectObject[intObject]);
                pathScrewlHoles[i].Flatten(mtxFlip);
                pathScrewlHolesOutlines[i] = (GraphicsPath)pathScrewlHoles[i].Clone();
                // The pre-drill point is the mirrored centre of the hole. With width plus hole
                // width 1020, X = 200 and width 40, the centre 220 becomes 800; Y keeps its
                // centre.
                mintPreDrillX[i] = mintPCBDrawBoardWidth + mintMatrixHoleWidth - (mRectObject[intObject].X + mRectObject[intObject].Width / 2);
                mintPreDrillY[i] = mRectObject[intObject].Y + mRectObject[intObject].Height / 2;
            }
            // Both screw counts equal the type 2 count, with the arrays filled in that type's
            // order.
            mintpathScrewlHolesCount = mintObjectsOfATypeCount;
            mintpathScrewlHolesOutlinesCount = mintObjectsOfATypeCount;

            // Perimeter cut shapes as drawn: 0 rectangle, 1 rounded rectangle, 2 ellipse.
            GetAllObjectsOfThisType(3);
            for (int i = 0; i < mintObjectsOfATypeCount; i++)
            {
                Rectangle rCut = mRectObject[mintObjectsOfAType[i]];
                pathPerimiterCuts[i] = new GraphicsPath();
                if (mintPerimeterMillingCutTypeIndex[mintObjectsOfAType[i]] == 2)
                {
                    pathPerimiterCuts[i].AddEllipse(rCut);
                }
                else
                {
                    // A type index of 0 gives corner size 0, a plain rectangle, and index 1 gives
                    // 20. Index 2 has already gone to the ellipse branch.
                    int intCut = mintPerimeterMillingCutTypeIndex[mintObjectsOfAType[i]] * 20;
                    AddRoundedRectangle(ref pathPerimiterCuts[i], rCut.X, rCut.Y, rCut.Right, rCut.Bottom, intCut, intCut);
                }
                // As with the screw holes, Flatten mirrors the shape and turns its curves into
                // segments.
                pathPerimiterCuts[i].Flatten(mtxFlip);
            }
            mintpathPerimiterCutsCount = mintObjectsOfATypeCount;

            // The view mirrors the paths back, so the outlines lie over the board as drawn.
            Bitmap bmpTraces = new Bitmap(picTrace.Width, picTrace.Height);
            Graphics gTraces = Graphics.FromImage(bmpTraces);
            Pen penRed = new Pen(Color.Red, 1);
            gTraces.Clear(Color.Black);
            // The mirrored paths are drawn through the same matrix, which undoes the mirroring on
            // screen.
            gTraces.Transform = mtxFlip;
            for (int i = 0; i < mintConnectedLineCollectionFlippedWithNoDuplicatesCount; i++)
            {
                gTraces.DrawPath(penRed, gpConnectedLineCollectionFlippedWithNoDuplicates[i]);
            }
            for (int i = 0; i < mintpathDrillHoleOutlinesCount; i++)
            {
                gTraces.DrawPath(penRed, pathDrillHoleOutlines[i]);
            }
            for (int i = 0; i < mintpathScrewlHolesOutlinesCount; i++)
            {
                gTraces.DrawPath(penRed, pathScrewlHolesOutlines[i]);
            }
            for (int i = 0; i < mintpathPerimiterCutsCount; i++)
            {
                gTraces.DrawPath(penRed, pathPerimiterCuts[i]);
            }
            // The Graphics is released before the bitmap is handed on.
            penRed.Dispose();
            gTraces.Dispose();
            ViewRedAndBlackIntermediateTraces(bmpTraces);
        }

        private void btnPCB_Click(object sender, EventArgs e)
        {
            // Only picTrace is brought to the front when shown; picPCB is only made visible.
            if (picTrace.Visible == true)
            {
                picTrace.Visible = false;
                picPCB.Visible = true;
            }
            else
            {
                picTrace.Visible = true;
                picTrace.BringToFront();
                picPCB.Visible = false;
            }
        }

        private void btnGCodeFiles_Click(object sender, EventArgs e)
        {
            if (pnlGCode.Visible == true)
            {
                // A second click on an open panel just hides the panels. Otherwise the others are
                // hidden before this one is shown and its button is highlighted.
                HideAllPanels();
            }
            else
            {
                HideAllPanels();
                pnlGCode.Visible = true;
                pnlGCode.BringToFront();
                btnGCodeFiles.BackColor = mColorButtonSelectedBackColor;
            }
        }

        private void btnRefreshGCodeFiles_Click(object sender, EventArgs e)
        {
            LoadGCodeFileList();
        }

        private void btnOpenGCodeFilesDirectory_Click(object sender, EventArgs e)
        {
            // Starting a directory path opens it in the shell's file browser.
            Process.Start(mstrGCodeFilesDirInPCBMaker);
        }

        private void lstGCodeFiles_DoubleClick(object sender, EventArgs e)
        {
            if (lstGCodeFiles.SelectedIndex == -1)
            {
                return;
            }
            // The chosen name is remembered and joined to the G-code directory with a backslash;
            // the whole file is then loaded into the text box.
            mstrLastGCodeFileOpened = lstGCodeFiles.Items[lstGCodeFiles.SelectedIndex].ToString();
            mstrGCodeFileSpec = mstrGCodeFilesDirInPCBMaker + "\\" + mstrLastGCodeFileOpened;
            txtGCode.Text = File.ReadAllText(mstrGCodeFileSpec);
            txtGCode.Visible = true;
            txtGCode.BringToFront();
        }

        private void btnViewGCodeText_Click(object sender, EventArgs e)
        {
            txtGCode.Visible = !txtGCode.Visible;
            txtGCode.BringToFront();
        }

        private void btnPreviousObject_Click(object sender, EventArgs e)
        {
            // The previous safe-height Z move ("Z Ups"), selected to the end of its line.
            int intCurPos = txtGCode.SelectionStart;
            if (intCurPos > 0)
            {
                // LastIndexOf searches backward from one before the caret, so a Z-up line starting
                // at the caret is not found again. When nothing is found, -1 leaves the selection
                // as it was.
                SelectGCodeLineAt(txtGCode.Text.LastIndexOf(GetZUpText(), intCurPos - 1));
            }
            txtGCode.ScrollToCaret();
            txtGCode.HideSelection = false;
        }

        private void btnNextObject_Click(object sender, EventArgs e)
        {
            int intCurPos = txtGCode.SelectionStart;
            // The length check keeps the start index in range, and starting at intCurPos + 1 skips
            // a match at the caret. The scroll runs only when a match was selected.
            if (intCurPos < txtGCode.Text.Length && SelectGCodeLineAt(txtGCode.Text.IndexOf(GetZUpText(), intCurPos + 1)))
            {
                int intLineNum = txtGCode.GetLineFromCharIndex(txtGCode.SelectionStart);
                SendMessage(txtGCode.Handle, 277u, 6, 0);
                // EM_LINESCROLL scrolls the box vertically by intLineNum lines, the line of the
                // found text.
                SendMessage(txtGCode.Handle, EM_LINESCROLL, 0, intLineNum);
            }
            txtGCode.ScrollToCaret();
            txtGCode.HideSelection = false;
        }

        private string GetZUpText()
        {
            // Invariant culture keeps "." as the decimal mark in any locale, so 2.5 gives "G01
            // Z2.5 F".
            return "G01 Z" + mdblZSafeHeight.ToString(System.Globalization.CultureInfo.InvariantCulture) + " F";
        }

        /// <summary>
        /// Selects the G-code from intLoc to the end of its line; false when intLoc is -1 (not found).
        /// </summary>
        private bool SelectGCodeLineAt(int intLoc)
        {
            if (intLoc == -1)
            {
                return false;
            }
            txtGCode.SelectionStart = intLoc;
            int intLoc2 = txtGCode.Text.IndexOf("\r\n", intLoc);
            // On the last line, with no CRLF after it, only one character is selected.
            txtGCode.SelectionLength = intLoc2 > -1 ? intLoc2 - intLoc : 1;
            return true;
        }

        private void btnGCode3DViewer_Click(object sender, EventArgs e)
        {
            if (lstGCodeFiles.SelectedIndex == -1)
            {
                return;
            }
            // The selected G-code file goes to the shell, which opens .ngc files in CAMotics.
            mstrGCodeFileSpec = mstrGCodeFilesDirInPCBMaker + "\\" + lstGCodeFiles.Items[lstGCodeFiles.SelectedIndex].ToString();
            Process.Start(mstrGCodeFileSpec);
        }
        /// <summary>
        /// The edit-control message sent by btnNextObject_Click.
        /// </summary>
        private const int EM_LINESCROLL = 0x00B6;
        /// <summary>
        /// For (0,0) to (3,4), the length is 5, so dblAmount 1 gives (0.6, 0.8), rounded to 3
        /// decimals. An amount above the length or below zero goes past either end, and a
        /// zero-length segment returns its start point.
        /// </summary>
        private void ShortenLine(double dblX1, double dblY1, double dblX2, double dblY2, double dblAmount, out double dblXNew, out double dblYNew)
        {
            // The point dblAmount along the segment from (X1, Y1) towards (X2, Y2).
            double dblLength = Math.Sqrt((dblX2 - dblX1) * (dblX2 - dblX1) + (dblY2 - dblY1) * (dblY2 - dblY1));
            if (dblLength == 0)
            {
                dblXNew = dblX1;
                dblYNew = dblY1;
                return;
            }
            dblXNew = Math.Round(dblX1 + (dblX2 - dblX1) * dblAmount / dblLength, 3);
            dblYNew = Math.Round(dblY1 + (dblY2 - dblY1) * dblAmount / dblLength, 3);
        }
        public static void wait(int intMilliseconds)
        {
            // A pause that keeps the window painting and answering.
            DateTime dtmEnd = DateTime.Now.AddMilliseconds(intMilliseconds);
            // The loop polls every 10 ms, so the pause can overrun slightly. DoEvents lets other
            // handlers, such as clicks, run during the wait.
            while (DateTime.Now < dtmEnd)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }
    }
}
