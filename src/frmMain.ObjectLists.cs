/*
 * Keeps the board's objects in parallel arrays indexed by object number, and builds lists of
 * matching indices in shared buffers with matching counters: group members, objects of one type,
 * connected lines and the current selection. Callers read a buffer such as mintObjectsOfAGroup or
 * mintConnectedLineObject right after the method that fills it, before any other method resets the
 * same buffer. Deleting an object shifts every later entry of every parallel array down one slot,
 * so stored object indices above it move by one. Connection between line objects is found two
 * ways: by painting traces in red on a scratch bitmap and sampling pixels, or by comparing matrix
 * hole indices and the rectangles at each end of a line.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace PCBMaker
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Rebuilds the hole grid and the table mRectMatrixHole that maps each matrix hole index to
        /// its cell rectangle. When intBlackBackGround is 2 it draws onto the existing bmppicPCB
        /// through the current g, in the colour picked by the option buttons; any other value
        /// starts a new bitmap cleared to picPCB's back colour and draws in black.
        /// </summary>
        private void DrawMatrixHoles(int intWithComponent, int intBlackBackGround, int intAddComponentHolesToObjects)
        {
            Pen myScanLinesBlackPen = new Pen(Color.Black, 3f);
            Pen myScanLinesWhitePen = new Pen(Color.White, 3);
            Pen myBorderPen = new Pen((Color)Color.Black, 4f);
            Pen mySolidBorder = new Pen(Color.Red, 1f);
            Pen mySolidRedPen = new Pen(Color.Red, 3);

            var mySolidRedBrush = new SolidBrush(Color.Red);


            // The hole path is rebuilt from scratch, so old ellipses don't stay in it when the row
            // or column count changes.
            pathMatrixHoles.Reset();

            // With 2 the graphics from an earlier call are reused, so g must already exist and be
            // bound to bmppicPCB.
            if (intBlackBackGround != 2)
            {
                bmppicPCB = new Bitmap(picPCB.Width, picPCB.Height);
                g = Graphics.FromImage(bmppicPCB);
                g.Clear(picPCB.BackColor);
            }

            pathRects = new GraphicsPath();
            mintMatrixHoleCount = 0;

            // Both counters here are always reset, whatever the flag says.
            if (intAddComponentHolesToObjects == 1) mintComponentDrillHoleCount = 0;

            mintComponentDrillHoleCount = 0;

            // Indices are assigned row by row, so a hole's index is row *
            // mintMatrixHoleColumnCount + column, counting from 0.
            for (int y = 0; y < mintMatrixHoleRowCount; y++)
                for (int x = 0; x < mintMatrixHoleColumnCount; x++)
                {
                    // The marker is a 3x3 ellipse at a fixed 12-pixel offset into the cell,
                    // whatever the cell size is.
                    var rect = new Rectangle(12 + x * mintMatrixHoleWidth, 12 + y * mintMatrixHoleWidth, 3, 3);
                    pathMatrixHoles.AddEllipse(rect);

                    // Cells are squares of side mintMatrixHoleWidth, placed 1 pixel in from the
                    // origin. With width 25, column 2 of row 1 gets cell (51,26,25,25), and its
                    // marker sits at (62,37).
                    rect = new Rectangle(1 + x * mintMatrixHoleWidth, 1 + y * mintMatrixHoleWidth, mintMatrixHoleWidth, mintMatrixHoleWidth);
                    mintMatrixHoleCount++;
                    mintMatrixHoleIndex = mintMatrixHoleCount - 1;
                    // mRectMatrixHole must have at least rows * columns slots, or this store
                    // throws.
                    mRectMatrixHole[mintMatrixHoleIndex] = rect;
                }


            // When no option button is checked, the grid is not drawn on the existing image.
            if (intBlackBackGround == 2)
            {
                if (this.optRedPen.Checked)
                    g.DrawPath(mySolidRedPen, pathMatrixHoles);
                else if (optWhitePen.Checked)
                    g.DrawPath(myScanLinesWhitePen, pathMatrixHoles);
                else if (optBlackPen.Checked)
                    g.DrawPath(myScanLinesBlackPen, pathMatrixHoles);
            }
            else
            {
                g.DrawPath(myScanLinesBlackPen, pathMatrixHoles);
            }

            // Showing the bitmap in picPCB and reading it back leaves bmppicPCB pointing at the
            // image that is on screen.
            picPCB.Image = bmppicPCB;
            bmppicPCB = (Bitmap)picPCB.Image;

            myScanLinesBlackPen.Dispose();
            myBorderPen.Dispose();
        }

        /// <summary>
        /// Appends every member of the group to the selection except intObjectIndex, which the
        /// caller has already added. Group -1 adds nothing, because the group lookup returns an
        /// empty list for it.
        /// </summary>
        private void SelectedAllObjectsInThisGroup(int intGroupIndex, int intObjectIndex)
        {
            GetAllObjectsOfThisGroup(intGroupIndex);

            // mintObjectsOfAGroup is filled by the call above, and no other method runs during
            // this loop, so it can't be overwritten.
            for (int t = 0; t < mintObjectsOfAGroupCount; t++)
            {
                int intSelectedObjectIndext = mintObjectsOfAGroup[t];

                if (intSelectedObjectIndext != intObjectIndex)
                {
                    mintSelectedObjectCount = mintSelectedObjectCount + 1;
                    int lintObjectIndex = mintSelectedObjectCount - 1;
                    mintSelectedObject[lintObjectIndex] = intSelectedObjectIndext;
                }
            }
        }

        /// <summary>
        /// Selects every object that GetAllObjectConnectedToThisPoint reports at the stored point
        /// mintX1, mintY1. The x and y arguments are not used for the lookup.
        /// </summary>
        private void SelectEverytingConnectedToThisPoint(int x, int y)
        {
            GetAllObjectConnectedToThisPoint(mintX1, mintY1);

            for (int t = 0; t < mintConnectedObjectCount; t++)
            {
                int intObjectIndex = mintConnectedObject[t];

                // Objects already in the selection are skipped, so clicking the same connection
                // twice doesn't add them again.
                if (IsThisASelectedObject(intObjectIndex) == false)
                {
                    mintSelectedObjectCount = mintSelectedObjectCount + 1;
                    mintSelectedObject[mintSelectedObjectCount - 1] = intObjectIndex;

                    // Without Shift held, the rest of a newly picked object's group is pulled in
                    // too. With Shift held, only the connected object itself is added.
                    if (mintShiftKeyDown == 0)
                    {
                        var lintObjectGroup = mintObjectGroup[intObjectIndex];

                        SelectedAllObjectsInThisGroup(lintObjectGroup, intObjectIndex);
                    }
                }
            }

            // mintSelectedMode mirrors whether anything is selected: 1 when the list is not empty,
            // 0 when it is.
            if (mintSelectedObjectCount > 0)
                mintSelectedMode = 1;
            else
                mintSelectedMode = 0;
        }

        /// <summary>
        /// Linear search over the first mintConnectedLineObjectCount entries. Entries past the
        /// count are ignored even if they still hold old values.
        /// </summary>
        private bool IsObjectAlreadyInConnectedLineObjectArray(int intObjectIndex)
        {
            int lintExist = 0;

            for (int t = 0; t < mintConnectedLineObjectCount; t++)
            {
                if (mintConnectedLineObject[t] == intObjectIndex)
                {
                    lintExist = 1;
                    break;
                }
            }

            return (lintExist == 1);
        }

        /// <summary>
        /// Scans mintConnectedLineCollectionItemObjects up to mintConnectedLineCollectionItemCount,
        /// and returns false when that count is 0.
        /// </summary>
        private bool IsThisAlreadyInConnectedObjectCollectionArray(int intObjectIndex)
        {
            int lintExist = 0;

            for (int t = 0; t < mintConnectedLineCollectionItemCount; t++)
            {
                if (mintConnectedLineCollectionItemObjects[t] == intObjectIndex)
                {
                    lintExist = 1;
                    break;
                }
            }

            return (lintExist == 1);
        }

        /// <summary>
        /// Scans mintConnectedLineObject, but bounds the scan by
        /// mintConnectedLineCollectionItemCount rather than by the connected-line count.
        /// </summary>
        private bool IsThisAlreadyInConnectedObjectArray(int intObjectIndex)
        {
            int lintExist = 0;

            for (int t = 0; t < mintConnectedLineCollectionItemCount; t++)
            {
                if (mintConnectedLineObject[t] == intObjectIndex)
                {
                    lintExist = 1;
                    break;
                }
            }

            return (lintExist == 1);
        }

        /// <summary>
        /// Hit test against each selected object's mRectObject. Rectangle.Contains excludes the
        /// right and bottom edges, so a point exactly on those edges misses.
        /// </summary>
        private bool IsThisPointOnASelectedObject(int x, int y)
        {
            int lintExist = 0;
            for (int t = 0; t < mintSelectedObjectCount; t++)
            {
                int intObjectIndex = mintSelectedObject[t];
                if (mRectObject[intObjectIndex].Contains(x, y))
                {
                    lintExist = 1;
                    break;
                }
            }
            return (lintExist == 1);
        }

        /// <summary>
        /// Returns true as soon as the index is found among the selected entries, and false when
        /// nothing is selected.
        /// </summary>
        private bool IsThisASelectedObject(int intObjectIndex)
        {
            int lintExist = 0;
            for (int t = 0; t < mintSelectedObjectCount; t++)
            {
                if (mintSelectedObject[t] == intObjectIndex)
                {
                    lintExist = 1;
                    break;
                }
            }
            return (lintExist == 1);
        }

        /// <summary>
        /// Removes the first occurrence of the object index from the selection and closes the gap
        /// by shifting the later entries left. If the index isn't selected, only the mode flag is
        /// updated.
        /// </summary>
        private void DeleteObjectFromSelectedObjectsArray(int mintObjectIndex)
        {
            int lintObjectFoundIndex = -1;

            for (int t = 0; t < mintSelectedObjectCount; t++)
            {
                if (mintSelectedObject[t] == mintObjectIndex)
                {
                    lintObjectFoundIndex = t;
                    break;
                }
            }

            if (lintObjectFoundIndex >= 0)
            {
                // With a single entry, dropping the count empties the list and no shift is needed.
                if (mintSelectedObjectCount == 1)
                {
                    mintSelectedObjectCount--;
                }
                else
                {
                    for (int t = lintObjectFoundIndex; t < mintSelectedObjectCount; t++)
                    {
                        mintSelectedObject[t] = mintSelectedObject[t + 1];
                    }
                    mintSelectedObjectCount--;
                }
            }

            if (mintSelectedObjectCount > 0)
                mintSelectedMode = 1;
            else
                mintSelectedMode = 0;
        }

        /// <summary>
        /// Deletes every selected object from the main arrays, walking the selection from its last
        /// entry to its first, then empties the selection.
        /// </summary>
        private void DeleteSelectedObjects()
        {
            for (int t = mintSelectedObjectCount - 1; t >= 0; t--)

            {
                int intObjectIndex = mintSelectedObject[t];
                DeleteObjectFromArray(intObjectIndex);
            }

            mintSelectedObjectCount = 0;
            mintSelectedMode = 0;
        }

        /// <summary>
        /// Removes one object by copying each later slot of every parallel array down one place,
        /// then shrinks both object counters. A new per-object array has to be shifted here as
        /// well, or its entries stop lining up with their objects after a delete.
        /// </summary>
        private void DeleteObjectFromArray(int intObjectindex)
        {
            // When mintObjectCount is 1, no entries are copied and only the counters drop. The old
            // values stay in slot 0 but sit past the active count.
            if (mintObjectCount != 1)
            {
                for (int t = intObjectindex; t < mintActiveObjectCount - 1; t++)
                {
                    mintObjectType[t] = mintObjectType[t + 1];

                    mintBegLineMatrixHoleIndex[t] = mintBegLineMatrixHoleIndex[t + 1];
                    mintEndLineMatrixHoleIndex[t] = mintEndLineMatrixHoleIndex[t + 1];
                    mintDrillHoleMatrixIndex[t] = mintDrillHoleMatrixIndex[t + 1];
                    // This field stores an object index, so references to objects above the
                    // removed one are lowered by one. Removing object 3 turns a stored 5 into 4,
                    // while a stored 2 stays 2.
                    mintConnectorTabRelatedDrillHoleIndex[t] = mintConnectorTabRelatedDrillHoleIndex[t + 1] > intObjectindex ? mintConnectorTabRelatedDrillHoleIndex[t + 1] - 1 : mintConnectorTabRelatedDrillHoleIndex[t + 1];
                    mdblDrillHoleSize[t] = mdblDrillHoleSize[t + 1];

                    // The rectangles are copied field by field, and the result equals copying the
                    // whole struct.
                    mRectObject[t].X = mRectObject[t + 1].X;
                    mRectObject[t].Y = mRectObject[t + 1].Y;
                    mRectObject[t].Width = mRectObject[t + 1].Width;
                    mRectObject[t].Height = mRectObject[t + 1].Height;

                    mRectObject2[t].X = mRectObject2[t + 1].X;
                    mRectObject2[t].Y = mRectObject2[t + 1].Y;
                    mRectObject2[t].Width = mRectObject2[t + 1].Width;
                    mRectObject2[t].Height = mRectObject2[t + 1].Height;

                    mintPerimeterMillingCutTypeIndex[t] = mintPerimeterMillingCutTypeIndex[t + 1];

                    mstrObjectText[t] = mstrObjectText[t + 1];
                    mstrObjectFontFamily[t] = mstrObjectFontFamily[t + 1];
                    mFontFamily[t] = mFontFamily[t + 1];
                    mstrObjectFontName[t] = mstrObjectFontName[t + 1];
                    mfltObjectFontSize[t] = mfltObjectFontSize[t + 1];

                    mpntLocation[t] = mpntLocation[t + 1];

                    mintObjectGroup[t] = mintObjectGroup[t + 1];

                    mRectObjectMouseDown[t] = mRectObjectMouseDown[t + 1];
                    mRectObject2MouseDown[t] = mRectObject2MouseDown[t + 1];

                    mintBasePinToImageDiffX[t] = mintBasePinToImageDiffX[t + 1];
                    mintBasePinToImageDiffY[t] = mintBasePinToImageDiffY[t + 1];

                    mintBasePinTo1stDrillHoleDiffX[t] = mintBasePinTo1stDrillHoleDiffX[t + 1];
                    mintBasePinTo1stDrillHoleDiffY[t] = mintBasePinTo1stDrillHoleDiffY[t + 1];

                    mintObjectcboComponentIndex[t] = mintObjectcboComponentIndex[t + 1];
                    mstrObjectComponentName[t] = mstrObjectComponentName[t + 1];
                    mstrObjectComponentImageFileSpec[t] = mstrObjectComponentImageFileSpec[t + 1];
                    mstrObjectComponentType[t] = mstrObjectComponentType[t + 1];
                    mintObjectComponentRotation[t] = mintObjectComponentRotation[t + 1];
                    mstrObjectComponentPinMatrixHoleArray[t] = mstrObjectComponentPinMatrixHoleArray[t + 1];
                    mstrObjectComponentPinMatrixHoleDestinationArray[t] = mstrObjectComponentPinMatrixHoleDestinationArray[t + 1];

                    mstrObjectComponentPinDescArray[t] = mstrObjectComponentPinDescArray[t + 1];

                    // Only the Bitmap reference moves down, so two slots can refer to the same
                    // bitmap until the last slot falls outside the active count.
                    mBitmapObject[t] = mBitmapObject[t + 1];
                }
            }

            // Every slot at or past the new count is unused. Active and total counts drop
            // together, and both 'index' fields again point at the last object.
            mintActiveObjectCount--;
            mintActiveObjectIndex = mintActiveObjectCount - 1;

            mintObjectCount--;
            mintObjectIndex = mintObjectCount - 1;
        }

        /// <summary>
        /// Fills mintObjectsOfAGroup with the indices of active objects in the group, in ascending
        /// order, and sets mintObjectsOfAGroupCount. The other group lookups share this buffer, so
        /// each call replaces the previous result.
        /// </summary>
        private void GetAllObjectsOfThisGroup(int intObjectGroup)
        {
            mintObjectsOfAGroupCount = 0;

            // -1 marks an object that belongs to no group, so asking for group -1 returns an empty
            // list, not every ungrouped object.
            if (intObjectGroup == -1) return;

            for (int t = 0; t < mintActiveObjectCount; t++)
            {
                if (mintObjectGroup[t] == intObjectGroup)
                {
                    mintObjectsOfAGroupCount++;
                    mintObjectsOfAGroupIndex = mintObjectsOfAGroupCount - 1;
                    mintObjectsOfAGroup[mintObjectsOfAGroupIndex] = t;
                }
            }
        }

        /// <summary>
        /// Same as the group lookup above, but an object must also have the given type to be
        /// listed.
        /// </summary>
        private void GetAllObjectsOfThisGroupAndObjectType(int intObjectGroup, int intObjectType)
        {
            mintObjectsOfAGroupCount = 0;

            if (intObjectGroup == -1) return;

            for (int t = 0; t < mintActiveObjectCount; t++)
            {
                if (mintObjectGroup[t] == intObjectGroup)
                {
                    if (mintObjectType[t] == intObjectType)
                    {
                        mintObjectsOfAGroupCount++;
                        mintObjectsOfAGroupIndex = mintObjectsOfAGroupCount - 1;
                        mintObjectsOfAGroup[mintObjectsOfAGroupIndex] = t;
                    }
                }
            }
        }

        /// <summary>
        /// Lists the type-1 objects whose mdblDrillHoleSize is exactly equal to the argument, in
        /// mintObjectsOfAType. The test is an exact double comparison, so the size must come from
        /// the same stored values, for example from GetAllDrillHoleSizes.
        /// </summary>
        private void GetAllDrillHoleObjectsForThisDrillHoleSize(double dblDrillHoleSize)
        {
            mintObjectsOfATypeCount = 0;

            for (int t = 0; t < mintActiveObjectCount; t++)
            {
                if (mintObjectType[t] == 1)
                {
                    if (mdblDrillHoleSize[t] == dblDrillHoleSize)
                    {
                        mintObjectsOfATypeCount++;
                        mintObjectsOfATypeIndex = mintObjectsOfATypeCount - 1;

                        mintObjectsOfAType[mintObjectsOfATypeIndex] = t;
                    }
                }
            }
        }

        /// <summary>
        /// Lists type-1 objects in mintObjectsOfAGroup. While pnlMakeComponent is visible the
        /// argument is ignored and the ungrouped objects (group -1) are taken instead.
        /// </summary>
        private void GetAllDrillHoleObjectsOfThisGroup(int intObjectGroup)
        {
            mintObjectsOfAGroupCount = 0;

            if (pnlMakeComponent.Visible == true)
            {
                for (int t = 0; t < mintActiveObjectCount; t++)
                {
                    if (mintObjectGroup[t] == -1)
                    {
                        if (mintObjectType[t] == 1)
                        {
                            mintObjectsOfAGroupCount++;
                            mintObjectsOfAGroupIndex = mintObjectsOfAGroupCount - 1;
                            mintObjectsOfAGroup[mintObjectsOfAGroupIndex] = t;
                        }
                    }
                }
            }
            else
            {
                for (int t = 0; t < mintActiveObjectCount; t++)
                {
                    if (mintObjectGroup[t] == intObjectGroup)
                    {
                        if (mintObjectType[t] == 1)
                        {
                            mintObjectsOfAGroupCount++;
                            mintObjectsOfAGroupIndex = mintObjectsOfAGroupCount - 1;
                            mintObjectsOfAGroup[mintObjectsOfAGroupIndex] = t;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same two-mode lookup as the drill-hole version, but for objects of type 8.
        /// </summary>
        private void GetAllConnectorTabObjectsOfThisGroup(int intObjectGroup)
        {
            mintObjectsOfAGroupCount = 0;

            if (pnlMakeComponent.Visible == true)
            {
                for (int t = 0; t < mintActiveObjectCount; t++)
                {
                    if (mintObjectGroup[t] == -1)
                    {
                        if (mintObjectType[t] == 8)
                        {
                            mintObjectsOfAGroupCount++;
                            mintObjectsOfAGroupIndex = mintObjectsOfAGroupCount - 1;
                            mintObjectsOfAGroup[mintObjectsOfAGroupIndex] = t;
                        }
                    }
                }
            }
            else
            {
                for (int t = 0; t < mintActiveObjectCount; t++)
                {
                    if (mintObjectGroup[t] == intObjectGroup)
                    {
                        if (mintObjectType[t] == 8)
                        {
                            mintObjectsOfAGroupCount++;
                            mintObjectsOfAGroupIndex = mintObjectsOfAGroupCount - 1;
                            mintObjectsOfAGroup[mintObjectsOfAGroupIndex] = t;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets mRectWorkPiece to the rectangle of the type-3 object with the largest area, and
        /// falls back to mDefaultRectWorkPiece when there is none. Type-3 objects with zero width
        /// or height are already dropped by GetAllObjectsOfThisType.
        /// </summary>
        private void GetWorkPieceSizeFromLargestPerimeterObject()
        {
            GetAllObjectsOfThisType(3);
            int intRectArea = 0;
            int intWorkPieceObjectIndex = -1;

            for (int t = 0; t < mintObjectsOfATypeCount; t++)
            {
                int lintObjectIndex = mintObjectsOfAType[t];

                // The strict comparison keeps the first of two equal areas. For 100x50 (area 5000)
                // followed by 80x80 (area 6400), the second one wins.
                if (mRectObject[lintObjectIndex].Width * mRectObject[lintObjectIndex].Height > intRectArea)
                {
                    intRectArea = mRectObject[lintObjectIndex].Width * mRectObject[lintObjectIndex].Height;
                    intWorkPieceObjectIndex = lintObjectIndex;
                }
            }

            if (intWorkPieceObjectIndex == -1)
            {
                mRectWorkPiece = mDefaultRectWorkPiece;
                return;
            }
            else
            {
                mRectWorkPiece = mRectObject[intWorkPieceObjectIndex];
            }
        }

        /// <summary>
        /// Returns the distinct positive drill sizes of all type-1 objects, sorted ascending. It
        /// also leaves those objects' indices in mintObjectsOfAType as a side effect.
        /// </summary>
        private void GetAllDrillHoleSizes(out double[] DrillHoleSizes)
        {
            // The compare buffer starts all zeros and only its first entries are filled. Zero
            // therefore turns up as an extra distinct value whenever fewer than 10000 sizes were
            // stored.
            double[] DrillHoleSizesCompare = new double[10000];
            double[] DrillHoleUniqueSizes;

            mintObjectsOfATypeCount = 0;
            for (int t = 0; t < mintActiveObjectCount; t++)
            {
                if (mintObjectType[t] == 1)
                {
                    // Only sizes above zero are stored, so the zero filler is always the smallest
                    // value after sorting.
                    if (mdblDrillHoleSize[t] > 0)
                    {
                        mintObjectsOfATypeCount++;
                        mintObjectsOfATypeIndex = mintObjectsOfATypeCount - 1;
                        mintObjectsOfAType[mintObjectsOfATypeIndex] = t;
                        DrillHoleSizesCompare[mintObjectsOfATypeIndex] = mdblDrillHoleSize[t];
                    }
                }
            }

            // Sizes 0.8, 1.0 and 0.8 leave [0.8, 1.0, 0.8, 0, ...], which becomes [0.8, 1.0, 0]
            // after Distinct and [0, 0.8, 1.0] after sorting.
            DrillHoleUniqueSizes = DrillHoleSizesCompare.Distinct().ToArray();
            Array.Sort(DrillHoleUniqueSizes);

            double[] mdblDrillHoleSizesUnique;
            // The first sorted value, the zero, is dropped, so the example above returns [0.8,
            // 1.0].
            mdblDrillHoleSizesUnique = new double[DrillHoleUniqueSizes.Length - 1];

            for (int t = 1; t < DrillHoleUniqueSizes.Length; t++)
            {
                mdblDrillHoleSizesUnique[t - 1] = DrillHoleUniqueSizes[t];
            }

            DrillHoleSizes = mdblDrillHoleSizesUnique;
        }

        /// <summary>
        /// Collects the selected objects of one type. The indices go into mintObjectsOfAType, the
        /// same buffer GetAllObjectsOfThisType uses, but the count goes into
        /// mintSelectedObjectsOfATypeCount.
        /// </summary>
        private void GetAllSelectedObjectsOfThisType(int intObjectType)
        {
            mintSelectedObjectsOfATypeCount = 0;

            for (int s = 0; s < mintSelectedObjectCount; s++)
            {
                int intObjectIndex = mintSelectedObject[s];

                if (mintObjectType[intObjectIndex] == intObjectType)
                {
                    mintSelectedObjectsOfATypeCount++;
                    mintSelectedObjectsOfATypeIndex = mintSelectedObjectsOfATypeCount - 1;
                    mintObjectsOfAType[mintSelectedObjectsOfATypeIndex] = intObjectIndex;
                }
            }
        }

        /// <summary>
        /// Lists active objects of the given type in ascending index order in mintObjectsOfAType
        /// and sets mintObjectsOfATypeCount.
        /// </summary>
        private void GetAllObjectsOfThisType(int intObjectType)
        {
            mintObjectsOfATypeCount = 0;

            for (int t = 0; t < mintActiveObjectCount; t++)
            {
                if (mintObjectType[t] == intObjectType)
                {
                    // For type 3 only, objects whose width or height is below 1 are skipped, so
                    // degenerate rectangles never take part in area or work-piece searches.
                    if (intObjectType == 3)
                    {
                        if (mRectObject[t].Width < 1 || mRectObject[t].Height < 1)
                        {
                            continue;
                        }
                    }

                    mintObjectsOfATypeCount++;
                    mintObjectsOfATypeIndex = mintObjectsOfATypeCount - 1;

                    mintObjectsOfAType[mintObjectsOfATypeIndex] = t;
                }
            }
        }

        /// <summary>
        /// Converts a matrix hole index to a pixel point near the middle of its cell, using the row
        /// and column from GetRowAndColumnFromMatrixHoleIndex.
        /// </summary>
        Point GetCenterPointFromMatrixHole(int intMatrixHole)
        {
            int intRow;
            int intColumn;

            GetRowAndColumnFromMatrixHoleIndex(intMatrixHole, out intRow, out intColumn);

            int X = intColumn * mintMatrixHoleWidth;
            int Y = intRow * mintMatrixHoleHeight;
            // Integer division rounds down, and the +1 matches the 1-pixel offset of the cells in
            // mRectMatrixHole. With width 25, column 1 gives 25 + 12 + 1 = 38.
            X = X + Convert.ToInt32(mintMatrixHoleWidth / 2) + 1;
            Y = Y + Convert.ToInt32(mintMatrixHoleHeight / 2) + 1;

            return new Point(X, Y);
        }

        /// <summary>
        /// Static counterpart that returns the cell's top-left corner, without the half-cell or
        /// 1-pixel offsets, so its result is 1 pixel up and left of the mRectMatrixHole cell.
        /// </summary>
        public static Point GetXYLocationPointOfMatrixHole(int intMatrixHole)
        {
            int intRow;
            int intColumn;

            GetRowAndColumnFromMatrixHoleIndex(intMatrixHole, out intRow, out intColumn);

            int X = intColumn * mintMatrixHoleWidth;
            int Y = intRow * mintMatrixHoleHeight;

            return new Point(X, Y);
        }

        /// <summary>
        /// Fills the outline stored in mstrConnectorPinTrace for the object in solid red. The
        /// string holds 'x,y' pairs, each ended by ';'. intExtra is not used for this shape.
        /// </summary>
        private void PrintConnectorObjectOnToGraphics(int intObject, ref Graphics g, int intExtra)
        {
            SolidBrush mySolidRedBrush = new SolidBrush(Color.Red);

            // The piece after the last ';' is dropped by the Length - 1 bounds below, so a string
            // without a trailing ';' loses its last point.
            string[] strPoints = mstrConnectorPinTrace[intObject].Split(';');

            Point[] pntArray = new Point[20000];
            for (int t = 0; t < strPoints.Length; t++)
            {
                // Each pass of the outer loop rebuilds the same array from the same pieces, so the
                // result equals a single pass.
                pntArray = new Point[strPoints.Length - 1];
                for (int t1 = 0; t1 < strPoints.Length - 1; t1++)
                {
                    if (strPoints[t1] != "")
                    {
                        // The extra comma guarantees at least two parts, even for a piece like
                        // '5'. Convert.ToInt32 still throws on text that isn't a number.
                        string[] strPointXY = (strPoints[t1] + ",").Split(',');
                        pntArray[t1] = new Point(Convert.ToInt32(strPointXY[0]), Convert.ToInt32(strPointXY[1]));
                    }
                }
            }

            // An empty piece leaves its slot at the default point (0,0), which then becomes a
            // corner of the filled polygon.
            g.FillPolygon(mySolidRedBrush, pntArray);

            mySolidRedBrush.Dispose();
        }

        /// <summary>
        /// Fills the area covered by a line object, from its starting cell to its ending cell, in
        /// solid red, widened by intExtra. The connection search depends on these red pixels: a
        /// line counts as touched where its cells are filled.
        /// </summary>
        private void PrintLineObjectOnToGraphics(int intObject, ref Graphics g, int intExtra)
        {
            SolidBrush mySolidRedBrush = new SolidBrush(Color.Red);

            Color myColor = Color.FromArgb(255, 030, 030, 030);
            Pen myTracePen = new Pen(myColor, 1f);
            SolidBrush mySolidBrush = new SolidBrush(myColor);

            int intMatrixHoleBegin = mintBegLineMatrixHoleIndex[intObject];
            int intMatrixHoleEnd = mintEndLineMatrixHoleIndex[intObject];

            // Cell corners come from mRectMatrixHole, so the grid must have been built first, and
            // both hole indices must be valid indices in it.
            int x1 = mRectMatrixHole[intMatrixHoleBegin].X;
            int y1 = mRectMatrixHole[intMatrixHoleBegin].Y;

            int x2 = mRectMatrixHole[intMatrixHoleEnd].X;
            int y2 = mRectMatrixHole[intMatrixHoleEnd].Y;

            // Lines that run straight up or down or straight across become one rectangle covering
            // both end cells. With 25-pixel cells and ends at (26,26) and (26,101), the fill is
            // (26,26,25,100) when intExtra is 0.
            if (x1 == x2 && y1 < y2)
            {
                Rectangle rect = new Rectangle(x1, y1, mintMatrixHoleWidth + intExtra, y2 - y1 + mintMatrixHoleHeight + intExtra);
                g.FillRectangle(mySolidRedBrush, rect);
            }

            else if (x1 == x2 && y1 > y2)
            {
                Rectangle rect = new Rectangle(x2, y2, mintMatrixHoleWidth + intExtra, y1 - y2 + mintMatrixHoleHeight + intExtra);
                g.FillRectangle(mySolidRedBrush, rect);
            }

            else if (x1 < x2 && y1 == y2)
            {
                Rectangle rect = new Rectangle(x1, y1, x2 - x1 + mintMatrixHoleWidth + intExtra, mintMatrixHoleHeight + intExtra);
                g.FillRectangle(mySolidRedBrush, rect);
            }

            else if (x1 > x2 && y1 == y2)
            {
                Rectangle rect = new Rectangle(x2, y1, x1 - x2 + mintMatrixHoleWidth + intExtra, mintMatrixHoleHeight + intExtra);
                g.FillRectangle(mySolidRedBrush, rect);
            }

            else if (x1 < x2 && y1 < y2)
            {
                // Diagonal lines become a polygon running from the corners of the start cell to
                // the corners of the end cell, so the band between them is filled as well. The
                // four diagonal cases differ only in the order of the corners.
                Point[] points =
                {
                    new Point(x1, y1), new Point(x1, y1 + mintMatrixHoleHeight + intExtra), new Point(x2, y2),
                    new Point(x2, y2 + mintMatrixHoleHeight + intExtra), new Point(x2 + mintMatrixHoleWidth + intExtra, y2 + mintMatrixHoleHeight + intExtra),
                    new Point(x2 + mintMatrixHoleWidth, y2), new Point(x1 + mintMatrixHoleWidth + intExtra, y1 + mintMatrixHoleHeight + intExtra), new Point(x1 + mintMatrixHoleWidth + intExtra, y1), new Point(x1, y1)
                };

                // When both ends are the same cell, none of the branches match and nothing is
                // drawn.
                g.FillPolygon(mySolidRedBrush, points);
            }

            else if (x1 > x2 && y1 < y2)
            {
                Point[] points =
                {
                    new Point(x1, y1), new Point(x1, y1 + mintMatrixHoleHeight + intExtra), new Point(x2, y2),
                    new Point(x2, y2 + mintMatrixHoleHeight + intExtra), new Point(x2 + mintMatrixHoleWidth + intExtra, y2 + mintMatrixHoleHeight + intExtra),
                    new Point(x2 + mintMatrixHoleWidth + intExtra, y2), new Point(x1 + mintMatrixHoleWidth + intExtra, y1 + mintMatrixHoleHeight + intExtra), new Point(x1 + mintMatrixHoleWidth + intExtra, y1), new Point(x1, y1)
                };

                g.FillPolygon(mySolidRedBrush, points);
            }

            else if (x1 < x2 && y1 > y2)
            {
                Point[] points =
                {
                    new Point(x1, y1), new Point(x2, y2 + mintMatrixHoleHeight + intExtra), new Point(x2, y2),
                    new Point(x2 + mintMatrixHoleWidth + intExtra, y2), new Point(x2 + mintMatrixHoleWidth + intExtra, y2 + mintMatrixHoleHeight + intExtra),
                    new Point(x1 + mintMatrixHoleWidth + intExtra, y1), new Point(x1 + mintMatrixHoleWidth + intExtra, y1 + mintMatrixHoleHeight + intExtra), new Point(x1, y1 + mintMatrixHoleHeight + intExtra), new Point(x1, y1)
                };

                g.FillPolygon(mySolidRedBrush, points);
            }

            else if (x1 > x2 && y1 > y2)
            {
                Point[] points =
                {
                    new Point(x2, y2), new Point(x2 + mintMatrixHoleWidth + intExtra, y2), new Point(x2 + mintMatrixHoleWidth + intExtra, y2 + mintMatrixHoleHeight + intExtra),
                    new Point(x1 + mintMatrixHoleWidth + intExtra, y1), new Point(x1 + mintMatrixHoleWidth + intExtra, y1 + mintMatrixHoleHeight + intExtra), new Point(x1, y1 + mintMatrixHoleHeight + intExtra), new Point(x1, y1),
                    new Point(x2, y2 + mintMatrixHoleHeight + intExtra), new Point(x2, y2)
                };

                g.FillPolygon(mySolidRedBrush, points);
            }

            mySolidRedBrush.Dispose();
            myTracePen.Dispose();
            mySolidBrush.Dispose();
        }

        /// <summary>
        /// Finds every type-0 line object joined, directly or through other lines, to intObject. It
        /// paints the lines in red on a black scratch bitmap and grows the set: a line is added
        /// when the centre pixel of its start or end cell is already red. The result is left in
        /// mintConnectedLineObject, and the scratch image is shown in picTrace.
        /// </summary>
        private void GetAllLineObjectsConnectedToObject(int intObject)
        {
            Pen mylineObjectPenObject = new Pen(Color.Blue, 4f);
            Pen mylineObjectPenObject1 = new Pen(Color.Blue, 8);

            Pen myScanLinesBlackPen = new Pen(Color.Black, 1);
            Pen myBorderPen = new Pen((Color)Color.Black, 4f);

            Pen mySolidRedBorder = new Pen(Color.Red, 24f);
            Pen mySolidRedPen = new Pen(Color.Red, 3);

            var mySolidRedBrush = new SolidBrush(Color.Red);
            var mySolidWhiteBrush = new SolidBrush(Color.White);
            var mySolidTestPCBBrush = new SolidBrush(Color.Black);

            Color myColor = Color.FromArgb(255, 030, 030, 030);
            Pen myTracePen = new Pen(myColor, 1f);
            SolidBrush mySolidBrush = new SolidBrush(myColor);

            // The scratch bitmap is sized to picTrace, so every matrix cell centre must lie inside
            // it, or GetPixel throws.
            Bitmap bmppicTemp = new Bitmap(picTrace.Width, picTrace.Height);

            Graphics g1 = null;
            g1 = Graphics.FromImage(bmppicTemp);
            Rectangle myfillRectangle = new Rectangle(0, 0, picTrace.Width, picTrace.Height);
            // A black background makes any red pixel a trace that has already been found.
            g1.FillRectangle(mySolidTestPCBBrush, myfillRectangle);

            mintConnectedLineObjectCount = 0;

            Array.Clear(mintConnectedLineObject, 0, mintConnectedLineObject.Length);

            // The starting object is always the first entry of the list.
            mintConnectedLineObjectCount = mintConnectedLineObjectCount + 1;
            mintConnectedLineObject[mintConnectedLineObjectCount - 1] = intObject;

            int mExtra = 0;

            PrintLineObjectOnToGraphics(intObject, ref g1, mExtra);

            // The test view shows picPCB's current image, not the scratch bitmap.
            if (mintViewPathGenTestMode == 1)
                picPCB.Image = bmppicPCB;

            bool lblnSearchAgain = true;

            // Each pass adds at most one line and then starts over from object 0, because a newly
            // painted line can touch objects that were already passed. The loop ends after a full
            // pass adds nothing.
            while (lblnSearchAgain)
            {
                lblnSearchAgain = false;

                for (int t1 = 0; t1 < mintActiveObjectCount; t1++) //See if this object passes through  all object lines connected
                {
                    // Only line objects not yet collected are tested, which keeps the loop finite:
                    // each object can be added once.
                    if (mintObjectType[t1] == 0 && t1 != intObject && IsObjectAlreadyInConnectedLineObjectArray(t1) == false)
                    {
                        int intMatrixHoleBegin = mintBegLineMatrixHoleIndex[t1];
                        int intMatrixHoleEnd = mintEndLineMatrixHoleIndex[t1];

                        // Samples the middle of each end cell, using the same half-cell offset as
                        // the painted fills.
                        int x1 = mRectMatrixHole[intMatrixHoleBegin].X + Convert.ToInt32(mintMatrixHoleWidth / 2);
                        int y1 = mRectMatrixHole[intMatrixHoleBegin].Y + Convert.ToInt32(mintMatrixHoleHeight / 2);

                        int x2 = mRectMatrixHole[intMatrixHoleEnd].X + Convert.ToInt32(mintMatrixHoleWidth / 2);
                        int y2 = mRectMatrixHole[intMatrixHoleEnd].Y + Convert.ToInt32(mintMatrixHoleHeight / 2);

                        Color Colorx1y1 = bmppicTemp.GetPixel(x1, y1);
                        Color Colorx2y2 = bmppicTemp.GetPixel(x2, y2);

                        // Color.Red is opaque (255, 255, 0, 0), which matches the red the fills
                        // above leave on the bitmap.
                        if (Colorx1y1 == Color.FromArgb(255, 255, 0, 0) || Colorx2y2 == Color.FromArgb(255, 255, 0, 0))
                        {
                            mExtra = 0;
                            // Painting the new line at once extends the red area, so later tests
                            // can connect through it.
                            PrintLineObjectOnToGraphics(t1, ref g1, mExtra);

                            if (mintViewPathGenTestMode == 1)
                            {
                                picPCB.Image = bmppicTemp;

                                MessageBox.Show("n Object = " + t1.ToString());
                            }
                            
                            mintConnectedLineObjectCount = mintConnectedLineObjectCount + 1;
                            mintConnectedLineObject[mintConnectedLineObjectCount - 1] = t1;

                            if (mintObjectType[t1] != 8) lblnSearchAgain = true; //stop at a connector tab

                            // Leaving the scan right after a match makes the next pass start again
                            // at object 0.
                            break;
                        }
                    }
                }
            }

            // picTrace keeps the scratch bitmap, which shows the connected net in red.
            picTrace.Image = bmppicTemp;
        }

        /// <summary>
        /// True when any type-1 object sits on the matrix hole. -1 means no hole and always gives
        /// false.
        /// </summary>
        private bool IsADrillHoleObjectOnThisMatrixHole(int intMatrixHole)
        {
            // Also sets mintConnectedLineObjectCount to 0, so any connected-line list in the
            // buffer reads as empty after this call.
            mintConnectedLineObjectCount = 0;

            if (intMatrixHole == -1) return false;

            for (int t = 0; t < mintActiveObjectCount; t++)
            {
                if (mintObjectType[t] == 1 && mintDrillHoleMatrixIndex[t] == intMatrixHole)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Lists the type-0 line objects that meet a matrix hole: those that start or end there,
        /// and straight lines whose body runs across the hole. The result is in
        /// mintConnectedLineObject, with its count in mintConnectedLineObjectCount.
        /// </summary>
        private void GetAllLineObjectsConnectedToThisMatrixHole(int intMatrixHole)
        {
            mintConnectedLineObjectCount = 0;

            // -1 leaves an empty list. The buffer is cleared only for valid holes.
            if (intMatrixHole == -1) return;

            Array.Clear(mintConnectedLineObject, 0, mintConnectedLineObject.Length);

            for (int t = 0; t < mintActiveObjectCount; t++)
            {
                if (mintObjectType[t] == 0)
                {
                    if (mintBegLineMatrixHoleIndex[t] == intMatrixHole)
                    {
                        if (IsObjectAlreadyInConnectedLineObjectArray(t) == false)
                        {
                            mintConnectedLineObjectCount = mintConnectedLineObjectCount + 1;
                            mintConnectedLineObject[mintConnectedLineObjectCount - 1] = t;
                        }
                    }

                    // A line that does not end on the hole is also checked to see whether it
                    // passes across it.
                    if (mintEndLineMatrixHoleIndex[t] == intMatrixHole)
                    {
                        if (IsObjectAlreadyInConnectedLineObjectArray(t) == false)
                        {
                            mintConnectedLineObjectCount = mintConnectedLineObjectCount + 1;
                            mintConnectedLineObject[mintConnectedLineObjectCount - 1] = t;
                        }
                    }
                    else
                    {
                        // The test point is the cell centre from GetCenterPointFromMatrixHole, so
                        // it must lie inside the strip between the two end rectangles.
                        Point center = GetCenterPointFromMatrixHole(intMatrixHole);

                        // Only lines that run straight up or down or straight across are tested.
                        // Diagonal lines, and lines whose end rectangles share neither X nor Y,
                        // never match here.
                        if (mRectObject[t].X == mRectObject2[t].X)
                        {
                            if (mRectObject[t].Y < mRectObject2[t].Y)
                            {
                                // The strip runs from the bottom of the upper end rectangle to the
                                // top of the lower one. With end rectangles (26,26,25,25) and
                                // (26,101,25,25) it is (26,51,25,50), which contains the centre
                                // (38,63) of the hole at row 2, column 1.
                                Rectangle rect = new Rectangle(mRectObject[t].X, mRectObject[t].Y + mRectObject[t].Height,
                                    mRectObject[t].Width,
                                    mRectObject2[t].Y - (mRectObject[t].Y + mRectObject[t].Height));

                                if (rect.Contains(center))
                                {
                                    mintConnectedLineObjectCount = mintConnectedLineObjectCount + 1;
                                    mintConnectedLineObject[mintConnectedLineObjectCount - 1] = t;
                                }
                            }
                            else if (mRectObject[t].Y > mRectObject2[t].Y)
                            {
                                Rectangle rect = new Rectangle(mRectObject2[t].X,
                                    mRectObject2[t].Y + mRectObject2[t].Height, mRectObject2[t].Width,
                                    mRectObject[t].Y - (mRectObject2[t].Y + mRectObject2[t].Height));

                                if (rect.Contains(center))
                                {
                                    mintConnectedLineObjectCount = mintConnectedLineObjectCount + 1;
                                    mintConnectedLineObject[mintConnectedLineObjectCount - 1] = t;
                                }
                            }
                        }
                        else if (mRectObject[t].Y == mRectObject2[t].Y)
                        {
                            if (mRectObject[t].X < mRectObject2[t].X)
                            {
                                // For a line running across, the strip runs from the right edge of
                                // the left end rectangle to the left edge of the right one, and is
                                // as tall as the end rectangle.
                                Rectangle rect = new Rectangle(mRectObject[t].X + mRectObject[t].Width, mRectObject[t].Y,
                                    mRectObject2[t].X - (mRectObject[t].X + mRectObject[t].Width), mRectObject2[t].Height);

                                if (rect.Contains(center))
                                {
                                    mintConnectedLineObjectCount = mintConnectedLineObjectCount + 1;
                                    mintConnectedLineObject[mintConnectedLineObjectCount - 1] = t;
                                }
                            }
                            else if (mRectObject[t].X > mRectObject2[t].X)
                            {
                                Rectangle rect = new Rectangle(mRectObject2[t].X + mRectObject2[t].Width, mRectObject2[t].Y,
                                    mRectObject[t].X - (mRectObject2[t].X + mRectObject[t].Width), mRectObject2[t].Height);

                                if (rect.Contains(center))
                                {
                                    mintConnectedLineObjectCount = mintConnectedLineObjectCount + 1;
                                    mintConnectedLineObject[mintConnectedLineObjectCount - 1] = t;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
