/*
 * Hit-tests, selects and moves board objects kept in parallel per-index arrays, where
 * mintObjectType decides how each of the first mintActiveObjectCount entries is treated: traces
 * (0) have two end rectangles and two hole indices, components (1) one drill-hole index, and the
 * rest mainly use one rectangle. Clicks and rubber bands fill mintSelectedObject and set
 * mintSelectedMode. While dragging, MoveSelectedObjects places the selection from mouse-down
 * snapshots; on release SetDownSelectedObjects or SetDownGroupObjects snap the offset to the
 * mRectMatrixHole grid through GetMatrixHoleIndex and apply it once with
 * MoveSelectedObjectsOnMouseUp. Helpers also parse connector trace strings, convert hole indices
 * to rows and columns, and clear sticky modifier keys.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Ionic.Zip;

namespace PCBMaker
{
    public partial class frmMain : Form
    {
        //keyboard key constants in frmMain form
        private const byte VK_CONTROL = 20;

        /// <summary>
        /// private functions declaration
        /// </summary>
        private void GetAllObjectConnectedToThisPoint(int x, int y)
        {
            // Rebuilds mintConnectedObject from scratch with the index of every active object
            // whose hit area contains (x, y); the count and array are reset first so earlier
            // results never leak in. A trace is hit on either end rectangle or, when its ends
            // share an X or a Y, on the strip between them; other types use their rectangle, a
            // fixed box or a text outline.
            Point pClick = new Point(x, y);
            mintConnectedObjectCount = 0;
            Array.Clear(mintConnectedObject, 0, mintConnectedObject.Length);

            for (int i = 0; i < mintActiveObjectCount; i++)
            {
                // End rectangles are tested first, and continue skips the span test once an end
                // has matched, so a trace is listed at most once per call.
                if (mintObjectType[i] == 0)
                {
                    if (mRectObject[i].Contains(pClick))
                    {
                        if (IsThisAlreadyInConnectedObjectArray(i) == false)
                        {
                            mintConnectedObjectCount = mintConnectedObjectCount + 1;
                            mintConnectedObject[mintConnectedObjectCount - 1] = i;
                        }
                        continue;
                    }

                    if (mRectObject2[i].Contains(pClick))
                    {
                        if (IsThisAlreadyInConnectedObjectArray(i) == false)
                        {
                            mintConnectedObjectCount = mintConnectedObjectCount + 1;
                            mintConnectedObject[mintConnectedObjectCount - 1] = i;
                        }
                        continue;
                    }

                    // Vertical trace: the span is the strip below the upper end's rectangle down
                    // to the lower end, as wide as the upper end. E.g. ends (10,10,8,8) and
                    // (10,50,8,8) give (10,18,8,32), taking clicks with y from 18 to 49. Ends with
                    // equal X and Y get no span, and a trace whose X and Y both differ is hit only
                    // on its ends.
                    if (mRectObject[i].X == mRectObject2[i].X)
                    {
                        if (mRectObject[i].Y < mRectObject2[i].Y)
                        {
                            Rectangle rLine = new Rectangle(mRectObject[i].X,
                                mRectObject[i].Y + mRectObject[i].Height, mRectObject[i].Width, mRectObject2[i].Y - (mRectObject[i].Y + mRectObject[i].Height));

                            if (rLine.Contains(pClick))
                            {
                                mintConnectedObjectCount = mintConnectedObjectCount + 1;
                                mintConnectedObject[mintConnectedObjectCount - 1] = i;
                            }
                        }
                        else if (mRectObject[i].Y > mRectObject2[i].Y)
                        {
                            Rectangle rLine = new Rectangle(mRectObject2[i].X,
                                mRectObject2[i].Y + mRectObject2[i].Height, mRectObject2[i].Width, mRectObject[i].Y - (mRectObject2[i].Y + mRectObject2[i].Height));

                            if (rLine.Contains(pClick))
                            {
                                mintConnectedObjectCount = mintConnectedObjectCount + 1;
                                mintConnectedObject[mintConnectedObjectCount - 1] = i;
                            }
                        }
                    }
                    else if (mRectObject[i].Y == mRectObject2[i].Y)
                    {
                        if (mRectObject[i].X < mRectObject2[i].X)
                        {
                            Rectangle rLine = new Rectangle(mRectObject[i].X + mRectObject[i].Width,
                                mRectObject[i].Y, mRectObject2[i].X - (mRectObject[i].X + mRectObject[i].Width), mRectObject2[i].Height);

                            if (rLine.Contains(pClick))
                            {
                                mintConnectedObjectCount = mintConnectedObjectCount + 1;
                                mintConnectedObject[mintConnectedObjectCount - 1] = i;
                            }
                        }
                        else if (mRectObject[i].X > mRectObject2[i].X)
                        {
                            Rectangle rLine = new Rectangle(mRectObject2[i].X + mRectObject2[i].Width,
                                mRectObject2[i].Y, mRectObject[i].X - (mRectObject2[i].X + mRectObject[i].Width), mRectObject2[i].Height);

                            if (rLine.Contains(pClick))
                            {
                                mintConnectedObjectCount = mintConnectedObjectCount + 1;
                                mintConnectedObject[mintConnectedObjectCount - 1] = i;
                            }
                        }
                    }
                }
                else if (mintObjectType[i] == 1) //component
                {
                    if (mRectObject[i].Contains(pClick))
                    {
                        if (IsThisAlreadyInConnectedObjectArray(i) == false)
                        {
                            mintConnectedObjectCount = mintConnectedObjectCount + 1;
                            mintConnectedObject[mintConnectedObjectCount - 1] = i;
                        }
                        continue;
                    }
                }
                else if (mintObjectType[i] == 2) //text
                {
                    if (mRectObject[i].Contains(pClick))
                    {
                        mintConnectedObjectCount = mintConnectedObjectCount + 1;
                        mintConnectedObject[mintConnectedObjectCount - 1] = i;
                    }
                }
                else if (mintObjectType[i] == 3) //graphics
                {
                    // Graphics objects are hit only on a fixed 12-by-12 box at their top-left
                    // corner, whatever their size; at (100,50) it covers x 100 to 111 and y 50 to
                    // 61, since Rectangle.Contains excludes the right and bottom edges.
                    Rectangle rLine = new Rectangle(mRectObject[i].X,
                         mRectObject[i].Y, 12, 12);

                    if (rLine.Contains(pClick))
                    {
                        mintConnectedObjectCount = mintConnectedObjectCount + 1;
                        mintConnectedObject[mintConnectedObjectCount - 1] = i;
                    }
                }
                else if (mintObjectType[i] == 5)
                {
                    // Type 5 likewise uses a fixed 40-by-35 box anchored at its top-left corner,
                    // not its rectangle's size.
                    Rectangle rLine = new Rectangle(mRectObject[i].X,
                        mRectObject[i].Y, 40, 35);

                    if (rLine.Contains(pClick))
                    {
                        mintConnectedObjectCount = mintConnectedObjectCount + 1;
                        mintConnectedObject[mintConnectedObjectCount - 1] = i;
                    }
                } 
                else if (mintObjectType[i] == 7) //inkscape text
                {
                    // The shared pathText is disposed and rebuilt for each type 7 object, so it
                    // only ever holds the text last tested; the hit area is the bounding box of
                    // the glyph outlines placed at mpntLocation, not mRectObject.
                    pathText.Dispose();
                    pathText = new GraphicsPath();
                    string strText = mstrObjectText[i];
                    string fontName = mstrObjectFontName[i];
                    FontFamily fontFamily = mstrObjectFontFamily[i];
                    float fontSize = mfltObjectFontSize[i];
                    Point pntLocation = new Point(mpntLocation[i].X, mpntLocation[i].Y);
                    pathText.AddString(strText, fontFamily, 0, fontSize, pntLocation, StringFormat.GenericTypographic);

                    if (pathText.GetBounds().Contains(pClick))
                    {
                        mintConnectedObjectCount = mintConnectedObjectCount + 1;
                        mintConnectedObject[mintConnectedObjectCount - 1] = i;
                    }
                }
            }
        }

        /// <summary>
        /// Adds to the current selection, without clearing it, every trace, component, text or
        /// graphics object under (x, y); other types are not tested. With Ctrl down an object
        /// already selected is removed instead, while without Ctrl it simply stays selected.
        /// Afterwards mintSelectedMode is 1 if anything is selected, else 0.
        /// </summary>
        private void SelectAllObjectsAtAPoint(int x, int y)
        {
            Point pClick = new Point(x, y);

            for (int i = 0; i < mintActiveObjectCount; i++)
            {
                if (mintObjectType[i] == 0) //is a line
                {
                    // Traces are hit only by the drill hole under their start point, and
                    // components only by the hole at their matrix index; an index of -1 is off
                    // the grid and is never hit.
                    if (mintBegLineMatrixHoleIndex[i] > -1 && mRectMatrixHole[mintBegLineMatrixHoleIndex[i]].Contains(pClick))
                    {
                        if (IsThisASelectedObject(i) == true)
                        {
                            if (mintControlKeyDown == 1)
                            {
                                DeleteObjectFromSelectedObjectsArray(i);
                            }
                            continue;
                        }

                        mintSelectedObjectCount = mintSelectedObjectCount + 1;
                        mintSelectedObject[mintSelectedObjectCount - 1] = i;
                        continue;
                    }
                }
                else if (mintObjectType[i] == 1) //is a drill hole matrix
                {
                    if (mintDrillHoleMatrixIndex[i] > -1 && mRectMatrixHole[mintDrillHoleMatrixIndex[i]].Contains(pClick))
                    {
                        if (IsThisASelectedObject(i) == true)
                        {
                            if (mintControlKeyDown == 1)
                            {
                                DeleteObjectFromSelectedObjectsArray(i);
                            }
                            continue;
                        }

                        mintSelectedObjectCount = mintSelectedObjectCount + 1;
                        mintSelectedObject[mintSelectedObjectCount - 1] = i;
                        continue;
                    }
                }
                else if (mintObjectType[i] == 2)
                {
                    if (mRectObject[i].Contains(pClick))
                    {
                        if (IsThisASelectedObject(i) == true)
                        {
                            if (mintControlKeyDown == 1)
                            {
                                DeleteObjectFromSelectedObjectsArray(i);
                            }
                            continue;
                        }

                        mintSelectedObjectCount = mintSelectedObjectCount + 1;
                        mintSelectedObject[mintSelectedObjectCount - 1] = i;
                        continue;
                    }
                }
                else if (mintObjectType[i] == 3)
                {
                    // dLeft is the distance to the right edge and dDown to the bottom edge. The
                    // object is hit when x is within 3 pixels of its left or right edge, or y
                    // within 3 of its top or bottom edge; for X 100 and Width 50, x from 97 to 103
                    // or 147 to 153 hits at any y.
                    int dLeft = Math.Abs(pClick.X - (mRectObject[i].X + mRectObject[i].Width));
                    int dDown = Math.Abs(pClick.Y - (mRectObject[i].Y + mRectObject[i].Height));

                    if (Math.Abs(pClick.X - mRectObject[i].X) < 4 ||
                        Math.Abs(pClick.Y - mRectObject[i].Y) < 4 ||
                        dLeft < 4 ||
                        dDown < 4)
                    {
                        if (IsThisASelectedObject(i) == true)
                        {
                            if (mintControlKeyDown == 1)
                            {
                                DeleteObjectFromSelectedObjectsArray(i);
                            }
                            continue;
                        }

                        mintSelectedObjectCount = mintSelectedObjectCount + 1;
                        mintSelectedObject[mintSelectedObjectCount - 1] = i;
                        continue;
                    }
                }
            }

            // The mode reflects the whole selection, including objects kept from before this
            // click.
            if (mintSelectedObjectCount > 0)
            {
                mintSelectedMode = 1;
                return;
            }

            mintSelectedMode = 0;
        }

        /// <summary>
        /// Rubber-band selection: without Ctrl the selection is emptied first, with Ctrl hits are
        /// appended. An object is taken only when both its top-left and bottom-right corners lie in
        /// RectSelection; Rectangle.Contains excludes the right and bottom edges, so with selection
        /// (0,0,100,100) an object (90,10,10,10), whose corner is (100,20), is left out. Types 0,
        /// 1, 2, 3, 5, 7 and 8 are tested.
        /// </summary>
        private void SelectedAllObjectsInThisRectangle(Rectangle RectSelection)
        {
            if (mintControlKeyDown == 0)
            {
                mintSelectedObjectCount = 0;
                Array.Clear(mintSelectedObject, 0, mintSelectedObject.Length);
            }

            for (int i = 0; i < mintActiveObjectCount; i++)
            {
                if (mintObjectType[i] == 0) //is a line
                {
                    Point pP1 = new Point();
                    Point pP2 = new Point();

                    // A trace counts as inside only if the top-left corners of both end holes are
                    // inside; an end off the grid (-1) is at its own rectangle.
                    pP1 = mintBegLineMatrixHoleIndex[i] > -1 ? mRectMatrixHole[mintBegLineMatrixHoleIndex[i]].Location : mRectObject[i].Location;
                    pP2 = mintEndLineMatrixHoleIndex[i] > -1 ? mRectMatrixHole[mintEndLineMatrixHoleIndex[i]].Location : mRectObject2[i].Location;

                    if (RectSelection.Contains(pP1) == true && RectSelection.Contains(pP2) == true)
                    {
                        mintSelectedObjectCount = mintSelectedObjectCount + 1;
                        mintSelectedObject[mintSelectedObjectCount - 1] = i;
                    }
                }
                else if (mintObjectType[i] == 1) //is a drillhole matrix
                {
                    Point pP3 = new Point();
                    Point pP4 = new Point();

                    // A component on the grid is measured by its drill hole's rectangle, so both
                    // corners come from the hole, not the component rectangle; off the grid (-1)
                    // its own rectangle is used.
                    if (mintDrillHoleMatrixIndex[i] > -1)
                    {
                        pP3.X = mRectMatrixHole[mintDrillHoleMatrixIndex[i]].X;
                        pP3.Y = mRectMatrixHole[mintDrillHoleMatrixIndex[i]].Y;

                        pP4.X = mRectMatrixHole[mintDrillHoleMatrixIndex[i]].X + mRectMatrixHole[mintDrillHoleMatrixIndex[i]].Width;
                        pP4.Y = mRectMatrixHole[mintDrillHoleMatrixIndex[i]].Y + mRectMatrixHole[mintDrillHoleMatrixIndex[i]].Height;
                    }
                    else
                    {
                        pP3.X = mRectObject[i].X;
                        pP3.Y = mRectObject[i].Y;

                        pP4.X = mRectObject[i].X + mRectObject[i].Width;
                        pP4.Y = mRectObject[i].Y + mRectObject[i].Height;
                    }

                    if (RectSelection.Contains(pP3) == true && RectSelection.Contains(pP4) == true)
                    {
                        mintSelectedObjectCount = mintSelectedObjectCount + 1;
                        mintSelectedObject[mintSelectedObjectCount - 1] = i;
                    }
                }
                else if (mintObjectType[i] == 2 || mintObjectType[i] == 3) //text, graphics
                {
                    Point pP5 = new Point();
                    Point pP6 = new Point();

                    pP5.X = mRectObject[i].X;
                    pP5.Y = mRectObject[i].Y;

                    pP6.X = mRectObject[i].X + mRectObject[i].Width;
                    pP6.Y = mRectObject[i].Y + mRectObject[i].Height;

                    if (RectSelection.Contains(pP5) == true && RectSelection.Contains(pP6) == true)
                    {
                        mintSelectedObjectCount = mintSelectedObjectCount + 1;
                        mintSelectedObject[mintSelectedObjectCount - 1] = i;
                    }
                }
                else if (mintObjectType[i] == 5) //is a finished connector tab back half of it
                {
                    Point pP5 = new Point();
                    Point pP6 = new Point();

                    pP5.X = mRectObject[i].X;
                    pP5.Y = mRectObject[i].Y;

                    pP6.X = mRectObject[i].X + mRectObject[i].Width;
                    pP6.Y = mRectObject[i].Y + mRectObject[i].Height;

                    if (RectSelection.Contains(pP5) == true && RectSelection.Contains(pP6) == true)
                    {
                        mintSelectedObjectCount = mintSelectedObjectCount + 1;
                        mintSelectedObject[mintSelectedObjectCount - 1] = i;
                    }
                }
                else if (mintObjectType[i] == 7) //inkscape text
                {
                    Point pP5 = new Point();
                    Point pP6 = new Point();

                    pP5.X = mRectObject[i].X;
                    pP5.Y = mRectObject[i].Y;

                    pP6.X = mRectObject[i].X + mRectObject[i].Width;
                    pP6.Y = mRectObject[i].Y + mRectObject[i].Height;

                    if (RectSelection.Contains(pP5) == true && RectSelection.Contains(pP6) == true)
                    {
                        mintSelectedObjectCount = mintSelectedObjectCount + 1;
                        mintSelectedObject[mintSelectedObjectCount - 1] = i;
                    }
                }
                else if (mintObjectType[i] == 8) //is a connector tab
                {
                    Point pP5 = new Point();
                    Point pP6 = new Point();

                    pP5.X = mRectObject[i].X;
                    pP5.Y = mRectObject[i].Y;

                    pP6.X = mRectObject[i].X + mRectObject[i].Width;
                    pP6.Y = mRectObject[i].Y + mRectObject[i].Height;

                    if (RectSelection.Contains(pP5) == true && RectSelection.Contains(pP6) == true)
                    {
                        mintSelectedObjectCount = mintSelectedObjectCount + 1;
                        mintSelectedObject[mintSelectedObjectCount - 1] = i;
                    }
                }
            }

            if (mintSelectedObjectCount > 0)
            {
                mintSelectedMode = 1;
                return;
            }

            mintSelectedMode = 0;
        }

        private int GetExistingSubObjectCountPerActiveObjects()
        {
            int k = 0;
            int type = mintObjectType[mintActiveObjectIndex];

            for (int i = 0; i < mintActiveObjectCount; i++)
            {
                if (mintDrawMode != type) continue;
                k = k + 1;
            }

            return k;
        }

        /// <summary>
        /// Claims the next active slot and makes mintActiveObjectIndex the new last index.
        /// mintObjectCount grows only when the active count passes it; otherwise the slot at the
        /// active index is reused. E.g. 3 active of 5 gives index 3 with the count staying 5; 5 of
        /// 5 gives index 5 and a count of 6. Only the group is reset here, to -1; callers fill the
        /// other per-object arrays afterwards.
        /// </summary>
        private void AddNewObject()
        {
            mintActiveObjectCount = mintActiveObjectCount + 1;
            mintActiveObjectIndex = mintActiveObjectCount - 1;

            if (mintActiveObjectCount > mintObjectCount)
            {
                mintObjectCount = mintObjectCount + 1;
                mintObjectIndex = mintObjectCount - 1;
            }
            else
            {
                mintObjectIndex = mintActiveObjectIndex;
            }

            mintObjectGroup[mintObjectIndex] = -1;
        }

        /// <summary>
        /// Live drag: each selected object is placed at its mouse-down position
        /// (mRectObjectMouseDown, mRectObject2MouseDown) plus the total displacement since mouse
        /// down, so repeated calls during one drag don't pile up offsets; those snapshots must be
        /// filled at mouse down. Positions are not snapped to the grid here.
        /// </summary>
        private void MoveSelectedObjects(int intNewXDist, int intNewYDist)
        {
            for (int i = (mintSelectedObjectCount - 1); i >= 0; i--)
            {
                int k = mintSelectedObject[i];

                if (mintObjectType[k] == 0) //is a line
                {
                    mRectObject[k].X = mRectObjectMouseDown[k].X + intNewXDist;
                    mRectObject[k].Y = mRectObjectMouseDown[k].Y + intNewYDist;
                    mRectObject2[k].X = mRectObject2MouseDown[k].X + intNewXDist;
                    mRectObject2[k].Y = mRectObject2MouseDown[k].Y + intNewYDist;

                    // A trace's end holes are looked up again from the moved end rectangles'
                    // top-left corners, so the indices follow the drag and are stored even when
                    // -1.
                    int x1 = mRectObject[k].X;
                    int y1 = mRectObject[k].Y;
                    int linebegind = GetMatrixHoleIndex(x1, y1);
                    mintBegLineMatrixHoleIndex[k] = linebegind;

                    int x2 = mRectObject2[k].X;
                    int y2 = mRectObject2[k].Y;
                    int linendind = GetMatrixHoleIndex(x2, y2);
                    mintEndLineMatrixHoleIndex[k] = linendind;
                }
                else if (mintObjectType[k] == 1) //is a drillhole matrix
                {
                    mRectObject[k].X = mRectObjectMouseDown[k].X + intNewXDist;
                    mRectObject[k].Y = mRectObjectMouseDown[k].Y + intNewYDist;
                }
                else if (mintObjectType[k] == 2 || mintObjectType[k] == 3) //is a text and graphics object
                {
                    mRectObject[k].X = mRectObjectMouseDown[k].X + intNewXDist;
                    mRectObject[k].Y = mRectObjectMouseDown[k].Y + intNewYDist;
                }
                else if (mintObjectType[k] == 5) //is a finished connector tab back half of it
                {
                    mRectObject[k].X = mRectObjectMouseDown[k].X + intNewXDist;
                    mRectObject[k].Y = mRectObjectMouseDown[k].Y + intNewYDist;
                }
                else if (mintObjectType[k] == 7) //inkscape text
                {
                    mRectObject[k].X = mRectObjectMouseDown[k].X + intNewXDist;
                    mRectObject[k].Y = mRectObjectMouseDown[k].Y + intNewYDist;

                    // The text outline is built at mpntLocation, as in the hit test above, so it
                    // is kept on the rectangle's top-left corner.
                    mpntLocation[k].X = mRectObject[k].X;
                    mpntLocation[k].Y = mRectObject[k].Y;
                }
                else if (mintObjectType[k] == 8) //is a connector tab front half of it
                {
                    mRectObject[k].X = mRectObjectMouseDown[k].X + intNewXDist;
                    mRectObject[k].Y = mRectObjectMouseDown[k].Y + intNewYDist;
                }
            }
        }

        /// <summary>
        /// Release-time move: adds the offset to each object's current position, so unlike
        /// MoveSelectedObjects it is cumulative and must be applied once per offset. With
        /// intLoadingComponent 0, traces re-read both end holes and components are re-snapped; any
        /// other value moves traces and components without touching their hole indices.
        /// </summary>
        private void MoveSelectedObjectsOnMouseUp(int intNewXDist, int intNewYDist, int intLoadingComponent)
        {
            for (int i = (mintSelectedObjectCount - 1); i >= 0; i--)
            {
                int k = mintSelectedObject[i];

                if (mintObjectType[k] == 0) //is a line
                {
                    mRectObject[k].X = mRectObject[k].X + intNewXDist;
                    mRectObject[k].Y = mRectObject[k].Y + intNewYDist;
                    mRectObject2[k].X = mRectObject2[k].X + intNewXDist;
                    mRectObject2[k].Y = mRectObject2[k].Y + intNewYDist;

                    if (intLoadingComponent == 0)
                    {
                        int linebegind = GetMatrixHoleIndex(mRectObject[k].X, mRectObject[k].Y);
                        mintBegLineMatrixHoleIndex[k] = linebegind;

                        int linendind = GetMatrixHoleIndex(mRectObject2[k].X, mRectObject2[k].Y);
                        mintEndLineMatrixHoleIndex[k] = linendind;
                    }
                }
                else if (mintObjectType[k] == 1) //is a drillhole matrix
                {
                    mRectObject[k].X = mRectObject[k].X + intNewXDist;
                    mRectObject[k].Y = mRectObject[k].Y + intNewYDist;

                    if (intLoadingComponent == 0)
                    {
                        // The probe is one pixel past the rectangle's center; e.g. (103,57,10,10)
                        // probes (109,63). Only a component already on the grid is re-snapped: its
                        // top-left jumps to the found hole's top-left and its index follows, while
                        // a miss keeps the unsnapped position and old index.
                        int x = mRectObject[k].X + (mRectObject[k].Width / 2) + 1;
                        int y = mRectObject[k].Y + (mRectObject[k].Height / 2) + 1;

                        if (mintDrillHoleMatrixIndex[k] != -1)
                        {
                            int dind = GetMatrixHoleIndex(x, y);

                            if (dind > -1)
                            {
                                mRectObject[k].X = mRectMatrixHole[dind].X;
                                mRectObject[k].Y = mRectMatrixHole[dind].Y;

                                mintDrillHoleMatrixIndex[k] = dind;
                            }
                        }
                    }
                }
                else if (mintObjectType[k] == 2 || mintObjectType[k] == 3) //is a text and graphics object
                {
                    mRectObject[k].X = mRectObject[k].X + intNewXDist;
                    mRectObject[k].Y = mRectObject[k].Y + intNewYDist;
                }
                else if (mintObjectType[k] == 5) //is a finished connector tab
                {
                    mRectObject[k].X = mRectObject[k].X + intNewXDist;
                    mRectObject[k].Y = mRectObject[k].Y + intNewYDist;
                }
                else if (mintObjectType[k] == 7) //inkscape text
                {
                    mRectObject[k].X = mRectObject[k].X + intNewXDist;
                    mRectObject[k].Y = mRectObject[k].Y + intNewYDist;
                    mpntLocation[k].X = mRectObject[k].X;
                    mpntLocation[k].Y = mRectObject[k].Y;
                }
                else if (mintObjectType[k] == 8) //is a connector tab front half of it
                {
                    mRectObject[k].X = mRectObject[k].X + intNewXDist;
                    mRectObject[k].Y = mRectObject[k].Y + intNewYDist;

                    // Both hole indices of a connector tab are set to the single hole found for
                    // its moved position, even when that is -1, regardless of intLoadingComponent.
                    int x = mRectObject[k].X + System.Convert.ToInt32(mRectMatrixHole[i].Width / 2);
                    int y = mRectObject[k].Y + System.Convert.ToInt32(mRectMatrixHole[i].Height / 2);
                    int conind = GetMatrixHoleIndex(x, y);

                    mintBegLineMatrixHoleIndex[k] = conind;
                    mintEndLineMatrixHoleIndex[k] = conind;
                }
            }
        }

        /// <summary>
        /// Parses the connector's trace string, a run of "x, y; " pairs written as
        /// invariant-culture floats, into pConnectorPathPoints shifted by the move distances, then
        /// writes the shifted string back. Splitting on ';' leaves one element after the final
        /// separator, which the loop skips. E.g. "10, 20; 30, 40; " moved by (5,-2) gives (15,18),
        /// (35,38) and "15, 18; 35, 38; ".
        /// </summary>
        private void GetAndSetPolygonOfConnectorTraceWithXYMoveDistances(int intObjectIndex, int intNewXDist,
            int intNewYDist, out PointF[] pConnectorPathPoints)
        {
            int k = intObjectIndex;
            var tracearray = mstrConnectorPinTrace[k].Split(';');
            string[] xyIndividualArrayString = new String[2];
            string tempstr = "";

            // Entries past the parsed points stay (0,0), so the array length is not the point
            // count.
            pConnectorPathPoints = new PointF[1000]; //put 1000-length but no ; is in the end. so, used Length-1 in next for loop

            for (int j = 0; j < (tracearray.Length - 1) ; j++)
            {
                xyIndividualArrayString = tracearray[j].Split(',');
                // Convert.ToSingle accepts the space after each separator; a pair that is not a
                // number throws FormatException.
                PointF ptempF = new PointF(System.Convert.ToSingle(xyIndividualArrayString[0], System.Globalization.CultureInfo.InvariantCulture), System.Convert.ToSingle(xyIndividualArrayString[1], System.Globalization.CultureInfo.InvariantCulture));
                pConnectorPathPoints[j].X = ptempF.X + intNewXDist;
                pConnectorPathPoints[j].Y = ptempF.Y + intNewYDist;

                // The stored trace is rewritten with the moved points, so every call shifts it for
                // good; floats use the invariant culture's format.
                tempstr = tempstr + pConnectorPathPoints[j].X.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pConnectorPathPoints[j].Y.ToString(System.Globalization.CultureInfo.InvariantCulture) + "; ";
            }

            mstrConnectorPinTrace[k] = tempstr;
        }

        /// <summary>
        /// Parses the same "x, y; " format into a fresh 1000-entry array, without shifting the
        /// points or rewriting mstrConnectorPinTrace.
        /// </summary>
        private void GetPolygonOfConnectorTrace(int intObjectIndex, out PointF[] pConnectorPathPoints)
        {
            int k = intObjectIndex;
            var tracearray = mstrConnectorPinTrace[k].Split(';');
            string[] xyIndividualArrayString = new String[2];

            pConnectorPathPoints = new PointF[1000];

            for (int j = 0; j < (tracearray.Length - 1); j++)
            {
                xyIndividualArrayString = tracearray[j].Split(',');
                PointF ptempF = new PointF(System.Convert.ToSingle(xyIndividualArrayString[0], System.Globalization.CultureInfo.InvariantCulture),
                    System.Convert.ToSingle(xyIndividualArrayString[1], System.Globalization.CultureInfo.InvariantCulture));
                pConnectorPathPoints[j].X = ptempF.X;
                pConnectorPathPoints[j].Y = ptempF.Y;
            }
        }

        ///Linearize Move
        ///Keep the drill hole to drill hole dist between the 1st drill hole object of a component at last move dist
        ///Keep the drill hole to drill hole dist between whole component matrix at mouse down and the first drill 
        ///hole object of the component. This is the base drill hole to drill hole move dist.

        private int GetBaseObjectIndex()
        {
            //get base object index
            mintBaseObjectIndexInMoveMode = -1;

            // Picks the move's base object: the first trace or component found walking the
            // selection from its last entry back, kept in mintBaseObjectIndexInMoveMode and
            // returned. Other types are never chosen, and -1 means none was found.
            for (int j = (mintSelectedObjectCount - 1); j >= 0; j--)
            {
                int k = mintSelectedObject[j];
                if (mintObjectType[k] == 0) // is a trace object
                {
                    mintBaseObjectIndexInMoveMode = k;
                    break;
                }
                else if (mintObjectType[k] == 1) // is a component object
                {
                    mintBaseObjectIndexInMoveMode = k;
                    break;
                }
            }

            return mintBaseObjectIndexInMoveMode;
        }

        /// <summary>
        /// Turns a raw drag offset into a whole-hole offset. From the center of the base object's
        /// hole, moved by the raw offset, it finds the hole underneath and returns the difference
        /// between the two holes' top-left corners. E.g. base hole (100,100,8,8) has center
        /// (104,104); raw (+23,+7) lands at (127,111); a hole there at (120,110) gives (+20,+10).
        /// No base object, or a base off the grid, passes the raw offset through; a landing point
        /// off the grid gives (0,0).
        /// </summary>
        private void GetMouseUpHoleToHoleDistancesFromBaseObject(int intBaseObjectIndex, int intInputDistX, int intInputDistY,
            out int intNewXDist, out int intNewYDist)
        {
            intNewXDist = 0;
            intNewYDist = 0;

            if (intBaseObjectIndex == -1)
            {
                ///control value means no object is there,
                ///meaning selected objects are none!
                intNewXDist = intInputDistX;
                intNewYDist = intInputDistY;
                return;
            }

            int j = intBaseObjectIndex;
            int matindex = 0;

            if (mintObjectType[j] == 0)
            {
                matindex = mintBegLineMatrixHoleIndex[j];
            }
            else if (mintObjectType[j] == 1)
            {
                matindex = mintDrillHoleMatrixIndex[j];
            }
            else if (mintObjectType[j] == 8)
            {
                matindex = mintBegLineMatrixHoleIndex[j];
            }

            int baseobjmatrixindex = matindex;

            if (baseobjmatrixindex == -1)
            {
                intNewXDist = intInputDistX;
                intNewYDist = intInputDistY;
                return;
            }

            int x1 = mRectMatrixHole[baseobjmatrixindex].X + (mRectMatrixHole[baseobjmatrixindex].Width / 2) + intInputDistX;
            int y1 = mRectMatrixHole[baseobjmatrixindex].Y + (mRectMatrixHole[baseobjmatrixindex].Height) / 2 + intInputDistY;
            int newbaseobjmatrixindex = GetMatrixHoleIndex(x1, y1);

            if (newbaseobjmatrixindex != -1)
            {
                intNewXDist = mRectMatrixHole[newbaseobjmatrixindex].X - mRectMatrixHole[baseobjmatrixindex].X;
                intNewYDist = mRectMatrixHole[newbaseobjmatrixindex].Y - mRectMatrixHole[baseobjmatrixindex].Y;
            }
        }

        /// <summary>
        /// Snaps the raw drop offset and reports snapped minus raw through intImageDiffX/Y: for the
        /// example above, (20-23, 10-7) = (-3,+3), and (0,0) when there is no base. The selection
        /// is then replaced by the base group's objects from GetAllDrillHoleObjectsOfThisGroup and
        /// GetAllConnectorTabObjectsOfThisGroup, moved once by the snapped offset, and emptied.
        /// </summary>
        private void SetDownGroupObjects(int intBaseObjectIndex, int intDistX, int intDistY,
            ref int intImageDiffX, ref int intImageDiffY, int intLoadingComponent)
        {
            int mvhToHvhDistX;
            int mvhToHvhDistY;

            GetMouseUpHoleToHoleDistancesFromBaseObject(intBaseObjectIndex, intDistX, intDistY,
                out mvhToHvhDistX, out mvhToHvhDistY);

            intImageDiffX = mvhToHvhDistX - intDistX;
            intImageDiffY = mvhToHvhDistY - intDistY;

            if (intBaseObjectIndex == -1)
            {
                return;
            }

            int j = intBaseObjectIndex;

            //move all drillhole objects of same component group in this drag condition
            //get all drill hole object of this group
            int groupid = mintObjectGroup[j];
            // Each helper's result is read from mintObjectsOfAGroup right after its call, so the
            // first batch is copied into the selection before the second call refills the buffer.
            GetAllDrillHoleObjectsOfThisGroup(groupid);

            //select them
            mintSelectedObjectCount = 0;

            for (int k = 0; k < mintObjectsOfAGroupCount; k++)
            {
                int t = mintObjectsOfAGroup[k];

                mintSelectedObjectCount = mintSelectedObjectCount + 1;
                mintSelectedObject[mintSelectedObjectCount - 1] = t;
            }
            ///added later on
            ///get all connect tab object of this group
            GetAllConnectorTabObjectsOfThisGroup(groupid);

            //select them
            for (int k = 0; k < mintObjectsOfAGroupCount; k++)
            {
                int t = mintObjectsOfAGroup[k];

                mintSelectedObjectCount = mintSelectedObjectCount + 1;
                mintSelectedObject[mintSelectedObjectCount - 1] = t;
            }
            ///added later on

            //move them
            MoveSelectedObjectsOnMouseUp(mvhToHvhDistX, mvhToHvhDistY, intLoadingComponent);
            // Only the count is reset; entries left in mintSelectedObject lie beyond the count.
            mintSelectedObjectCount = 0;
        }

        /// <summary>
        /// Snaps a dropped selection by one anchor: the first connector tab (type 8) in the
        /// selection, else the first trace or component. The anchor's hole is found one pixel past
        /// its rectangle's center, and everything selected shifts by hole top-left minus anchor
        /// top-left, so the anchor lands exactly on the hole and the rest keep their relative
        /// placement. E.g. anchor (103,57,10,10) probes (109,63); a hole at (100,60) gives (-3,+3).
        /// Nothing moves without an anchor or when the probe misses the grid.
        /// </summary>
        private void SetDownSelectedObjects(int intAddingComponentToPCB)
        {
            int matindex = -1;
            int k = 0;
            int z = -1;

            ///get a connection tab
            for (int i = 0; i < mintSelectedObjectCount; i++)
            {
                k = mintSelectedObject[i];

                //is a connector tab
                if (mintObjectType[k] == 8)
                {
                    z = k;
                    break;
                }
            }

            if (z == -1)
            {
                ///which is even easier. Otherwise needed finding a line or a drillhole matrix
                // go side by side
                for (int i = 0; i < mintSelectedObjectCount; i++)
                {
                    k = mintSelectedObject[i];

                    //is a line or drill matrix
                    if (mintObjectType[k] == 0 || mintObjectType[k] == 1)
                    {
                        z = mintSelectedObject[i];
                        break;
                    }
                }
            }

            if (z == -1)
            {
                return;
            }

            int x = mRectObject[z].X + ((mRectObject[z].Width) / 2) + 1;
            int y = mRectObject[z].Y + ((mRectObject[z].Height) / 2) + 1;
            matindex = GetMatrixHoleIndex(x, y);

            if (matindex == -1)
            {
                ///this might have been a too high move from the wrapping base layer
                return;
            }

            int dx = mRectMatrixHole[matindex].X - mRectObject[z].X;
            int dy = mRectMatrixHole[matindex].Y - mRectObject[z].Y;
            // intAddingComponentToPCB is passed on as intLoadingComponent, so a nonzero value
            // skips re-reading hole indices for traces and components.
            MoveSelectedObjectsOnMouseUp(dx, dy, intAddingComponentToPCB);
        }

        /// <summary>
        /// Row-major split of a hole index; being static, it reads mintMatrixHoleColumnCount as a
        /// static member. With 25 columns, index 53 gives row 2, column 3. Integer division
        /// truncates toward zero, so -1 gives row 0, column -1, and a zero column count throws
        /// DivideByZeroException.
        /// </summary>
        public static void GetRowAndColumnFromMatrixHoleIndex(int intMatrixHoleIndex, out int intRow, out int intCol)
        {
            intRow = 0;
            intCol = 0;

            intRow = System.Convert.ToInt32(intMatrixHoleIndex / mintMatrixHoleColumnCount);
            intCol = System.Convert.ToInt32(intMatrixHoleIndex % mintMatrixHoleColumnCount);
        }

        /// <summary>
        /// Inverse of GetRowAndColumnFromMatrixHoleIndex: row 2, column 3 with 25 columns gives 53.
        /// No range check is made, so a column at or past the count spills into the next row.
        /// </summary>
        private void GetMatrixHoleIndexRowAndColumnFrom(int intRow, int intCol, out int intMatrixHoleIndex)
        {
            intMatrixHoleIndex = mintMatrixHoleColumnCount * intRow + intCol;
        }

        /// <summary>
        /// Clears the sticky Alt, Ctrl and Shift flags and hides their indicator labels. If Caps
        /// Lock is on, it hides lblCaps and sends a synthetic press and release of the VK_CONTROL
        /// constant's key through keybd_event, the second call adding flag 2, the key-up flag.
        /// </summary>
        private void UnstickAllKeyDowns()
        {
            if (mintAltKeyDown == 1)
            {
                lblAlt.Visible = false;
                mintAltKeyDown = 0;
            }

            if (mintControlKeyDown == 1)
            {
                lblCtrl.Visible = false;
                mintControlKeyDown = 0;

            }

            if (mintShiftKeyDown == 1)
            {
                lblShift.Visible = false;
                mintShiftKeyDown = 0;
            }

            // Is Current Key Locked?
            if (Control.IsKeyLocked(Keys.Capital))
            {
                lblCaps.Visible = false;
                keybd_event(VK_CONTROL, 0x45, 1, (UIntPtr)0); // does the keyup (down then up)
                keybd_event(VK_CONTROL, 0x45, 1 | 2, (UIntPtr)0);

            }
        }

        /// <summary>
        /// Returns 1 when any active connector tab (type 8) has this hole as its begin or end
        /// index, else 0. A tab whose stored index is -1 also matches an argument of -1.
        /// </summary>
        private int IsMatrixHoleIndexAConnectorTab(int intMatrixHoleIndex)
        {
            for (int i = 0; i < mintActiveObjectCount; i++)
            {
                if (mintObjectType[i] == 8) //is a connector tab oject
                {
                    if (mintBegLineMatrixHoleIndex[i] == intMatrixHoleIndex || mintEndLineMatrixHoleIndex[i] == intMatrixHoleIndex)
                    {
                        return 1;
                    }
                }
            }

            return 0;
        }
    }
}
