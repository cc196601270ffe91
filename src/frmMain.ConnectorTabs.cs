/*
 * Reroutes a board outline path around a connector tab's drill hole, and builds a separate outline
 * of a tab joined to part of its hole. PrintConnectorTabSeparatorLines and
 * SpliceConnectorIntoLineCollectionPath run identical steps. Each takes the tab rectangle edge
 * chosen by the tab's rotation, restarts the outline's segments at that edge's end point without
 * the edge, then appends a detour around three sides of the hole rectangle back to that point.
 * GetGraphicsPathOfConnectorTabAndDrillHole draws its own closed inset outline. All three look up
 * shared form state by object index in mRectObject, mintObjectComponentRotation and
 * mintConnectorTabRelatedDrillHoleIndex, whose entry is the hole's index in mRectObject.
 */
#region "usingCollection"
using System.Drawing.Drawing2D;
using System.Windows.Forms;
#endregion

namespace PCBMaker
{
    public partial class frmMain : Form
    {
        #region "Private Function"

        /// <summary>
        /// Returns through gpNewLineCollection a new outline built from gpLineCollection, which is
        /// only read. Corners are matched by exact equality between the path's float points and
        /// integer rectangle values, so the tab edge must lie on whole-number path points. When the
        /// edge end is not on the path, the result is an empty path. Otherwise, for rotations 0 to
        /// 3, the result starts at the edge end point and finishes with the detour back to that
        /// same point.
        /// </summary>
        private void PrintConnectorTabSeparatorLines(GraphicsPath gpLineCollection, int intObjectIndex, out GraphicsPath gpNewLineCollection)
        {
            int intStartX = 0;
            int intStartY = 0;
            int intEndX = 0;
            int intEndY = 0;
            int i;
            int intSeparationLineIndex;
            int intToBeDeletedLineStartIndex;

            i = mintObjectCount;

            i = intObjectIndex;
            // The four branches pick the edge the outline follows along the tab, walking the
            // rectangle clockwise on screen where y grows downward: rotation 0 takes the top edge
            // left to right, 1 the right edge downward, 2 the bottom edge right to left, 3 the
            // left edge upward. Any other value leaves all four coordinates at zero, so the search
            // below looks for the point (0,0) and no detour is added.
            if (mintObjectComponentRotation[i] == 0)
            {
                // Example: a tab at X=100, Y=40, Width=20, Height=10 gives start (100,40) and end
                // (120,40).
                intStartX = mRectObject[i].X;
                intStartY = mRectObject[i].Y;
                intEndX = mRectObject[i].X + mRectObject[i].Width;
                intEndY = mRectObject[i].Y;
            }
            else if (mintObjectComponentRotation[i] == 1)
            {
                // Same tab: start (120,40), end (120,50).
                intStartX = mRectObject[i].X + mRectObject[i].Width;
                intStartY = mRectObject[i].Y;
                intEndX = mRectObject[i].X + mRectObject[i].Width;
                intEndY = mRectObject[i].Y + mRectObject[i].Height;
            }
            else if (mintObjectComponentRotation[i] == 2)
            {
                // Same tab: start (120,50), end (100,50).
                intStartX = mRectObject[i].X + mRectObject[i].Width;
                intStartY = mRectObject[i].Y + mRectObject[i].Height;
                intEndX = mRectObject[i].X;
                intEndY = mRectObject[i].Y + mRectObject[i].Height;
            }
            else if (mintObjectComponentRotation[i] == 3)
            {
                // Same tab: start (100,50), end (100,40).
                intStartX = mRectObject[i].X;
                intStartY = mRectObject[i].Y + mRectObject[i].Height;
                intEndX = mRectObject[i].X;
                intEndY = mRectObject[i].Y;
            }

            intSeparationLineIndex = -1;

            // Create a new graphics path for the new line collection
            gpNewLineCollection = new GraphicsPath();

            // Find the start point index of to  be deleted line segment.
            intToBeDeletedLineStartIndex = -1;
            // Looks for the edge end among every point except the last, so a path whose only copy
            // of that point is its final point counts as not found; if the point repeats, the
            // earliest index is used.
            for (int intIndex = 0; intIndex < gpLineCollection.PointCount - 1; intIndex++)
            {
                if (gpLineCollection.PathPoints[intIndex].X == intEndX && gpLineCollection.PathPoints[intIndex].Y == intEndY)
                {
                    intToBeDeletedLineStartIndex = intIndex;
                    break;
                }
            }
            // The out parameter was already assigned a new path, so this early return hands back
            // an empty path rather than null.
            if (intToBeDeletedLineStartIndex == -1)
            {
                return;
            }

            // Copy last part of line points to new line collection path
            for (int intIndex = intToBeDeletedLineStartIndex; intIndex < gpLineCollection.PointCount - 1; intIndex++)
            {
                // Walks segments from the edge end to the path's final point. A segment running
                // exactly from edge start to edge end is skipped. A segment leaving the edge start
                // toward any other point is copied and ends the walk, where the outline comes back
                // to the tab edge. Every other segment is copied unchanged.
                if (gpLineCollection.PathPoints[intIndex].X == intStartX && gpLineCollection.PathPoints[intIndex].Y == intStartY
                    && gpLineCollection.PathPoints[intIndex + 1].X == intEndX && gpLineCollection.PathPoints[intIndex + 1].Y == intEndY)
                {
                }
                else if (gpLineCollection.PathPoints[intIndex].X == intStartX && gpLineCollection.PathPoints[intIndex].Y == intStartY)
                {
                    gpNewLineCollection.AddLine(gpLineCollection.PathPoints[intIndex].X, gpLineCollection.PathPoints[intIndex].Y,
                        gpLineCollection.PathPoints[intIndex + 1].X, gpLineCollection.PathPoints[intIndex + 1].Y);
                    break;
                }
                else
                {
                    gpNewLineCollection.AddLine(gpLineCollection.PathPoints[intIndex].X, gpLineCollection.PathPoints[intIndex].Y,
                        gpLineCollection.PathPoints[intIndex + 1].X, gpLineCollection.PathPoints[intIndex + 1].Y);
                    if (intSeparationLineIndex == -1)
                    {
                        intSeparationLineIndex = intIndex;
                    }
                }
            }

            // Copy first part of line points to new line collection path
            if (intToBeDeletedLineStartIndex - 1 > 0)
            {
                // Entered only when the edge end sits at index 2 or later. It copies segments 0
                // through index minus 2, so the segment from point index minus 1 into the edge end
                // is never copied; when that point is the edge start, this segment is the tab
                // edge. Example: points P0 to P5 with start P2 and end P3 give index 3; the loop
                // above copies P3-P4 and P4-P5, this one P0-P1 and P1-P2, and AddLine joins P5 to
                // P0 if they differ, so the new path ends at the edge start P2.
                for (int intIndex = 0; intIndex < intToBeDeletedLineStartIndex - 1; intIndex++)
                {
                    // Uses the same drop, copy-and-stop and copy rules as the walk from the edge
                    // end.
                    if (gpLineCollection.PathPoints[intIndex].X == intStartX && gpLineCollection.PathPoints[intIndex].Y == intStartY
                    && gpLineCollection.PathPoints[intIndex + 1].X == intEndX && gpLineCollection.PathPoints[intIndex + 1].Y == intEndY)
                    {
                    }
                    else if (gpLineCollection.PathPoints[intIndex].X == intStartX && gpLineCollection.PathPoints[intIndex].Y == intStartY)
                    {
                        gpNewLineCollection.AddLine(gpLineCollection.PathPoints[intIndex].X, gpLineCollection.PathPoints[intIndex].Y,
                        gpLineCollection.PathPoints[intIndex + 1].X, gpLineCollection.PathPoints[intIndex + 1].Y);
                        break;
                    }
                    else
                    {
                        gpNewLineCollection.AddLine(gpLineCollection.PathPoints[intIndex].X, gpLineCollection.PathPoints[intIndex].Y,
                        gpLineCollection.PathPoints[intIndex + 1].X, gpLineCollection.PathPoints[intIndex + 1].Y);
                        if (intSeparationLineIndex == -1)
                        {
                            intSeparationLineIndex = intIndex;
                        }
                    }
                }
            }

            // Now route our connector path around its drill hole
            if (mintObjectComponentRotation[i] == 0)
            {
                // Insert the drill hole for the connector rectangle
                int intDrillHoleIndex = mintConnectorTabRelatedDrillHoleIndex[i];

                // From the new path's last point, normally the edge start, the detour goes to the
                // hole's bottom-left corner, up its left side, across its top and down its right
                // side, leaving the hole's bottom side open, then back to the tab edge end where
                // the new path began. Example: a hole at X=105, Y=20, Width=10, Height=10 with the
                // example tab adds (105,30), (105,20), (115,20), (115,30), then (120,40).
                intStartX = mRectObject[intDrillHoleIndex].X;
                intStartY = mRectObject[intDrillHoleIndex].Y + mRectObject[intDrillHoleIndex].Height;
                // PointCount - 1 is the newest point. Reading it needs the copy loops to have
                // added at least one segment, and refreshing it before each AddLine keeps the
                // detour a chain of joined segments.
                int intPathIndex = gpNewLineCollection.PointCount - 1;
                gpNewLineCollection.AddLine(gpNewLineCollection.PathPoints[intPathIndex].X, gpNewLineCollection.PathPoints[intPathIndex].Y,
                    intStartX, intStartY);

                intStartX = mRectObject[intDrillHoleIndex].X;
                intStartY = mRectObject[intDrillHoleIndex].Y;
                intPathIndex = gpNewLineCollection.PointCount - 1;
                gpNewLineCollection.AddLine(gpNewLineCollection.PathPoints[intPathIndex].X, gpNewLineCollection.PathPoints[intPathIndex].Y,
                    intStartX, intStartY);

                intStartX = mRectObject[intDrillHoleIndex].X + mRectObject[intDrillHoleIndex].Width;
                intStartY = mRectObject[intDrillHoleIndex].Y;
                intPathIndex = gpNewLineCollection.PointCount - 1;
                gpNewLineCollection.AddLine(gpNewLineCollection.PathPoints[intPathIndex].X, gpNewLineCollection.PathPoints[intPathIndex].Y,
                    intStartX, intStartY);

                intStartX = mRectObject[intDrillHoleIndex].X + mRectObject[intDrillHoleIndex].Width;
                intStartY = mRectObject[intDrillHoleIndex].Y + mRectObject[intDrillHoleIndex].Height;
                intPathIndex = gpNewLineCollection.PointCount - 1;
                gpNewLineCollection.AddLine(gpNewLineCollection.PathPoints[intPathIndex].X, gpNewLineCollection.PathPoints[intPathIndex].Y,
                    intStartX, intStartY);

                // (X+Width, Y) is the end of the top edge, so this segment closes the outline on
                // its first point.
                intStartX = mRectObject[i].X + mRectObject[i].Width;
                intStartY = mRectObject[i].Y;
                intPathIndex = gpNewLineCollection.PointCount - 1;
                gpNewLineCollection.AddLine(gpNewLineCollection.PathPoints[intPathIndex].X, gpNewLineCollection.PathPoints[intPathIndex].Y,
                    intStartX, intStartY);
                // Rotation 0 returns here; rotations 2 and 3 fall through to the method's end,
                // which has the same effect.
                return;
            }
            else if (mintObjectComponentRotation[i] == 1)
            {
                // Insert the drill hole for the connector rectangle
                int intDrillHoleIndex = mintConnectorTabRelatedDrillHoleIndex[i];

                // Rotation 1 detour: the hole's top-left, top-right, bottom-right and bottom-left
                // corners, covering its top, right and bottom sides and leaving the left side
                // open. Example: a hole at X=130, Y=40, Width=10, Height=10 adds (130,40),
                // (140,40), (140,50), (130,50).
                intStartX = mRectObject[intDrillHoleIndex].X;
                intStartY = mRectObject[intDrillHoleIndex].Y;
                int intPathIndex = gpNewLineCollection.PointCount - 1;
                gpNewLineCollection.AddLine(gpNewLineCollection.PathPoints[intPathIndex].X, gpNewLineCollection.PathPoints[intPathIndex].Y,
                    intStartX, intStartY);

                intStartX = mRectObject[intDrillHoleIndex].X + mRectObject[intDrillHoleIndex].Width;
                intStartY = mRectObject[intDrillHoleIndex].Y;
                intPathIndex = gpNewLineCollection.PointCount - 1;
                gpNewLineCollection.AddLine(gpNewLineCollection.PathPoints[intPathIndex].X, gpNewLineCollection.PathPoints[intPathIndex].Y,
                    intStartX, intStartY);

                intStartX = mRectObject[intDrillHoleIndex].X + mRectObject[intDrillHoleIndex].Width;
                intStartY = mRectObject[intDrillHoleIndex].Y + mRectObject[intDrillHoleIndex].Height;
                intPathIndex = gpNewLineCollection.PointCount - 1;
                gpNewLineCollection.AddLine(gpNewLineCollection.PathPoints[intPathIndex].X, gpNewLineCollection.PathPoints[intPathIndex].Y,
                    intStartX, intStartY);

                intStartX = mRectObject[intDrillHoleIndex].X;
                intStartY = mRectObject[intDrillHoleIndex].Y + mRectObject[intDrillHoleIndex].Height;
                intPathIndex = gpNewLineCollection.PointCount - 1;
                gpNewLineCollection.AddLine(gpNewLineCollection.PathPoints[intPathIndex].X, gpNewLineCollection.PathPoints[intPathIndex].Y,
                    intStartX, intStartY);

                // (X+Width, Y+Height) is the end of the right edge and the new path's first point;
                // with the example tab, (120,50).
                intStartX = mRectObject[i].X + mRectObject[i].Width;
                intStartY = mRectObject[i].Y + mRectObject[i].Height;
                intPathIndex = gpNewLineCollection.PointCount - 1;
                gpNewLineCollection.AddLine(gpNewLineCollection.PathPoints[intPathIndex].X, gpNewLineCollection.PathPoints[intPathIndex].Y,
                    intStartX, intStartY);


                return;
            }
            else if (mintObjectComponentRotation[i] == 2)
            {
                // Insert the drill hole for the connector rectangle
                int intDrillHoleIndex = mintConnectorTabRelatedDrillHoleIndex[i];

                // Rotation 2 detour: the hole's top-right, bottom-right, bottom-left and top-left
                // corners, covering its right, bottom and left sides and leaving the top side
                // open.
                intStartX = mRectObject[intDrillHoleIndex].X + mRectObject[intDrillHoleIndex].Width;
                intStartY = mRectObject[intDrillHoleIndex].Y;
                int intPathIndex = gpNewLineCollection.PointCount - 1;
                gpNewLineCollection.AddLine(gpNewLineCollection.PathPoints[intPathIndex].X, gpNewLineCollection.PathPoints[intPathIndex].Y,
                    intStartX, intStartY);

                intStartX = mRectObject[intDrillHoleIndex].X + mRectObject[intDrillHoleIndex].Width;
                intStartY = mRectObject[intDrillHoleIndex].Y + mRectObject[intDrillHoleIndex].Height;
                intPathIndex = gpNewLineCollection.PointCount - 1;
                gpNewLineCollection.AddLine(gpNewLineCollection.PathPoints[intPathIndex].X, gpNewLineCollection.PathPoints[intPathIndex].Y,
                    intStartX, intStartY);

                intStartX = mRectObject[intDrillHoleIndex].X;
                intStartY = mRectObject[intDrillHoleIndex].Y + mRectObject[intDrillHoleIndex].Height;
                intPathIndex = gpNewLineCollection.PointCount - 1;
                gpNewLineCollection.AddLine(gpNewLineCollection.PathPoints[intPathIndex].X, gpNewLineCollection.PathPoints[intPathIndex].Y,
                    intStartX, intStartY);

                intStartX = mRectObject[intDrillHoleIndex].X;
                intStartY = mRectObject[intDrillHoleIndex].Y;
                intPathIndex = gpNewLineCollection.PointCount - 1;
                gpNewLineCollection.AddLine(gpNewLineCollection.PathPoints[intPathIndex].X, gpNewLineCollection.PathPoints[intPathIndex].Y,
                    intStartX, intStartY);


                // (X, Y+Height) ends the bottom edge and is the new path's first point; with the
                // example tab, (100,50).
                intStartX = mRectObject[i].X;
                intStartY = mRectObject[i].Y + mRectObject[i].Height;
                intPathIndex = gpNewLineCollection.PointCount - 1;
                gpNewLineCollection.AddLine(gpNewLineCollection.PathPoints[intPathIndex].X, gpNewLineCollection.PathPoints[intPathIndex].Y,
                    intStartX, intStartY);
            }
            else if (mintObjectComponentRotation[i] == 3)
            {
                // Insert the drill hole for the connector rectangle
                int intDrillHoleIndex = mintConnectorTabRelatedDrillHoleIndex[i];

                // Rotation 3 detour: the hole's bottom-right, bottom-left, top-left and top-right
                // corners, covering its bottom, left and top sides and leaving the right side
                // open.
                intStartX = mRectObject[intDrillHoleIndex].X + mRectObject[intDrillHoleIndex].Width;
                intStartY = mRectObject[intDrillHoleIndex].Y + mRectObject[intDrillHoleIndex].Height;
                int intPathIndex = gpNewLineCollection.PointCount - 1;
                gpNewLineCollection.AddLine(gpNewLineCollection.PathPoints[intPathIndex].X, gpNewLineCollection.PathPoints[intPathIndex].Y,
                    intStartX, intStartY);

                intStartX = mRectObject[intDrillHoleIndex].X;
                intStartY = mRectObject[intDrillHoleIndex].Y + mRectObject[intDrillHoleIndex].Height;
                intPathIndex = gpNewLineCollection.PointCount - 1;
                gpNewLineCollection.AddLine(gpNewLineCollection.PathPoints[intPathIndex].X, gpNewLineCollection.PathPoints[intPathIndex].Y,
                    intStartX, intStartY);

                intStartX = mRectObject[intDrillHoleIndex].X;
                intStartY = mRectObject[intDrillHoleIndex].Y;
                intPathIndex = gpNewLineCollection.PointCount - 1;
                gpNewLineCollection.AddLine(gpNewLineCollection.PathPoints[intPathIndex].X, gpNewLineCollection.PathPoints[intPathIndex].Y,
                    intStartX, intStartY);

                intStartX = mRectObject[intDrillHoleIndex].X + mRectObject[intDrillHoleIndex].Width;
                intStartY = mRectObject[intDrillHoleIndex].Y;
                intPathIndex = gpNewLineCollection.PointCount - 1;
                gpNewLineCollection.AddLine(gpNewLineCollection.PathPoints[intPathIndex].X, gpNewLineCollection.PathPoints[intPathIndex].Y,
                    intStartX, intStartY);

                // (X, Y) ends the left edge and is the new path's first point; with the example
                // tab, (100,40).
                intStartX = mRectObject[i].X;
                intStartY = mRectObject[i].Y;
                intPathIndex = gpNewLineCollection.PointCount - 1;
                gpNewLineCollection.AddLine(gpNewLineCollection.PathPoints[intPathIndex].X, gpNewLineCollection.PathPoints[intPathIndex].Y,
                    intStartX, intStartY);
            }
        }

        /// <summary>
        /// Given the same path and object index, builds the same outline as
        /// PrintConnectorTabSeparatorLines, since the two bodies match step for step.
        /// gpLineCollection is only read, and the result comes back through gpNewLineCollection,
        /// empty when the tab edge end is not on the path.
        /// </summary>
        private void SpliceConnectorIntoLineCollectionPath(GraphicsPath gpLineCollection, int intObjectIndex, string strConnectorPinTrace, out GraphicsPath gpNewLineCollection)
        {
            int intStartX = 0;
            int intStartY = 0;
            int intEndX = 0;
            int intEndY = 0;
            int i;
            int intSeparationLineIndex;
            int intToBeDeletedLineStartIndex;

            i = mintObjectCount;

            i = intObjectIndex;
            // Chooses the traversed tab edge by rotation, clockwise on screen with y downward. Any
            // value outside 0 to 3 leaves the corners at (0,0) and adds no detour later.
            if (mintObjectComponentRotation[i] == 0)
            {
                // Example: a tab at X=0, Y=30, Width=30, Height=12 gives edge (0,30) to (30,30).
                intStartX = mRectObject[i].X;
                intStartY = mRectObject[i].Y;
                intEndX = mRectObject[i].X + mRectObject[i].Width;
                intEndY = mRectObject[i].Y;
            }
            else if (mintObjectComponentRotation[i] == 1)
            {
                // Same tab: (30,30) to (30,42).
                intStartX = mRectObject[i].X + mRectObject[i].Width;
                intStartY = mRectObject[i].Y;
                intEndX = mRectObject[i].X + mRectObject[i].Width;
                intEndY = mRectObject[i].Y + mRectObject[i].Height;
            }
            else if (mintObjectComponentRotation[i] == 2)
            {
                // Same tab: (30,42) to (0,42).
                intStartX = mRectObject[i].X + mRectObject[i].Width;
                intStartY = mRectObject[i].Y + mRectObject[i].Height;
                intEndX = mRectObject[i].X;
                intEndY = mRectObject[i].Y + mRectObject[i].Height;
            }
            else if (mintObjectComponentRotation[i] == 3)
            {
                // Same tab: (0,42) to (0,30).
                intStartX = mRectObject[i].X;
                intStartY = mRectObject[i].Y + mRectObject[i].Height;
                intEndX = mRectObject[i].X;
                intEndY = mRectObject[i].Y;
            }

            intSeparationLineIndex = -1;

            // Create a new graphics path for the new line collection
            gpNewLineCollection = new GraphicsPath();

            // Find the start point index of to  be deleted line segment.
            intToBeDeletedLineStartIndex = -1;
            // Only the earliest matching index before the final point counts; a point found only
            // at the final index is treated as missing.
            for (int intIndex = 0; intIndex < gpLineCollection.PointCount - 1; intIndex++)
            {
                if (gpLineCollection.PathPoints[intIndex].X == intEndX && gpLineCollection.PathPoints[intIndex].Y == intEndY)
                {
                    intToBeDeletedLineStartIndex = intIndex;
                    break;
                }
            }
            // Leaves the caller an empty, non-null path.
            if (intToBeDeletedLineStartIndex == -1)
            {
                return;
            }

            // Copy last part of line points to new line collection path
            for (int intIndex = intToBeDeletedLineStartIndex; intIndex < gpLineCollection.PointCount - 1; intIndex++)
            {
                // Copies from the edge end onward, skipping any segment equal to the tab edge and
                // stopping after the first other segment that starts at the edge start. Example:
                // with points Q0 to Q6, edge start Q4 and end Q5, the search gives 5, so only
                // Q5-Q6 is copied here and Q0-Q1 through Q3-Q4 below.
                if (gpLineCollection.PathPoints[intIndex].X == intStartX && gpLineCollection.PathPoints[intIndex].Y == intStartY
                    && gpLineCollection.PathPoints[intIndex + 1].X == intEndX && gpLineCollection.PathPoints[intIndex + 1].Y == intEndY)
                {
                }
                else if (gpLineCollection.PathPoints[intIndex].X == intStartX && gpLineCollection.PathPoints[intIndex].Y == intStartY)
                {
                    gpNewLineCollection.AddLine(gpLineCollection.PathPoints[intIndex].X, gpLineCollection.PathPoints[intIndex].Y,
                        gpLineCollection.PathPoints[intIndex + 1].X, gpLineCollection.PathPoints[intIndex + 1].Y);
                    break;
                }
                else
                {
                    gpNewLineCollection.AddLine(gpLineCollection.PathPoints[intIndex].X, gpLineCollection.PathPoints[intIndex].Y,
                        gpLineCollection.PathPoints[intIndex + 1].X, gpLineCollection.PathPoints[intIndex + 1].Y);
                    if (intSeparationLineIndex == -1)
                    {
                        intSeparationLineIndex = intIndex;
                    }
                }
            }

            // Copy first part of line points to new line collection path
            if (intToBeDeletedLineStartIndex - 1 > 0)
            {
                // Copies segments 0 through index minus 2 only, so the segment into the edge end
                // is left out. An edge end at index 0 or 1 skips this part and leaves only the
                // walk above.
                for (int intIndex = 0; intIndex < intToBeDeletedLineStartIndex - 1; intIndex++)
                {
                    if (gpLineCollection.PathPoints[intIndex].X == intStartX && gpLineCollection.PathPoints[intIndex].Y == intStartY
                    && gpLineCollection.PathPoints[intIndex + 1].X == intEndX && gpLineCollection.PathPoints[intIndex + 1].Y == intEndY)
                    {
                    }
                    else if (gpLineCollection.PathPoints[intIndex].X == intStartX && gpLineCollection.PathPoints[intIndex].Y == intStartY)
                    {
                        gpNewLineCollection.AddLine(gpLineCollection.PathPoints[intIndex].X, gpLineCollection.PathPoints[intIndex].Y,
                        gpLineCollection.PathPoints[intIndex + 1].X, gpLineCollection.PathPoints[intIndex + 1].Y);
                        break;
                    }
                    else
                    {
                        gpNewLineCollection.AddLine(gpLineCollection.PathPoints[intIndex].X, gpLineCollection.PathPoints[intIndex].Y,
                        gpLineCollection.PathPoints[intIndex + 1].X, gpLineCollection.PathPoints[intIndex + 1].Y);
                        if (intSeparationLineIndex == -1)
                        {
                            intSeparationLineIndex = intIndex;
                        }
                    }
                }
            }

            // Now route our connector path around its drill hole
            if (mintObjectComponentRotation[i] == 0)
            {
                // Insert the drill hole for the connector rectangle
                int intDrillHoleIndex = mintConnectorTabRelatedDrillHoleIndex[i];

                // Rotation 0 starts from the copied path's last point and traces the hole's left,
                // top and right sides, leaving the bottom open. Example: a hole at X=10, Y=10,
                // Width=10, Height=8 adds (10,18), (10,10), (20,10), (20,18), then the tab end
                // (30,30).
                intStartX = mRectObject[intDrillHoleIndex].X;
                intStartY = mRectObject[intDrillHoleIndex].Y + mRectObject[intDrillHoleIndex].Height;
                int intPathIndex = gpNewLineCollection.PointCount - 1;
                gpNewLineCollection.AddLine(gpNewLineCollection.PathPoints[intPathIndex].X, gpNewLineCollection.PathPoints[intPathIndex].Y,
                    intStartX, intStartY);

                intStartX = mRectObject[intDrillHoleIndex].X;
                intStartY = mRectObject[intDrillHoleIndex].Y;
                // Re-reading PointCount - 1 before each AddLine picks up the corner just added.
                intPathIndex = gpNewLineCollection.PointCount - 1;
                gpNewLineCollection.AddLine(gpNewLineCollection.PathPoints[intPathIndex].X, gpNewLineCollection.PathPoints[intPathIndex].Y,
                    intStartX, intStartY);

                intStartX = mRectObject[intDrillHoleIndex].X + mRectObject[intDrillHoleIndex].Width;
                intStartY = mRectObject[intDrillHoleIndex].Y;
                intPathIndex = gpNewLineCollection.PointCount - 1;
                gpNewLineCollection.AddLine(gpNewLineCollection.PathPoints[intPathIndex].X, gpNewLineCollection.PathPoints[intPathIndex].Y,
                    intStartX, intStartY);

                intStartX = mRectObject[intDrillHoleIndex].X + mRectObject[intDrillHoleIndex].Width;
                intStartY = mRectObject[intDrillHoleIndex].Y + mRectObject[intDrillHoleIndex].Height;
                intPathIndex = gpNewLineCollection.PointCount - 1;
                gpNewLineCollection.AddLine(gpNewLineCollection.PathPoints[intPathIndex].X, gpNewLineCollection.PathPoints[intPathIndex].Y,
                    intStartX, intStartY);

                // Closes on the top edge end, (30,30) in the example, which is the new path's
                // first point.
                intStartX = mRectObject[i].X + mRectObject[i].Width;
                intStartY = mRectObject[i].Y;
                intPathIndex = gpNewLineCollection.PointCount - 1;
                gpNewLineCollection.AddLine(gpNewLineCollection.PathPoints[intPathIndex].X, gpNewLineCollection.PathPoints[intPathIndex].Y,
                    intStartX, intStartY);
                // Leaves at once; the later rotation branches would not match anyway.
                return;
            }
            else if (mintObjectComponentRotation[i] == 1)
            {
                // Insert the drill hole for the connector rectangle
                int intDrillHoleIndex = mintConnectorTabRelatedDrillHoleIndex[i];

                // Rotation 1 visits the hole's top-left, top-right, bottom-right and bottom-left
                // corners, so its left side stays open; the example hole adds (10,10), (20,10),
                // (20,18), (10,18).
                intStartX = mRectObject[intDrillHoleIndex].X;
                intStartY = mRectObject[intDrillHoleIndex].Y;
                int intPathIndex = gpNewLineCollection.PointCount - 1;
                gpNewLineCollection.AddLine(gpNewLineCollection.PathPoints[intPathIndex].X, gpNewLineCollection.PathPoints[intPathIndex].Y,
                    intStartX, intStartY);

                intStartX = mRectObject[intDrillHoleIndex].X + mRectObject[intDrillHoleIndex].Width;
                intStartY = mRectObject[intDrillHoleIndex].Y;
                intPathIndex = gpNewLineCollection.PointCount - 1;
                gpNewLineCollection.AddLine(gpNewLineCollection.PathPoints[intPathIndex].X, gpNewLineCollection.PathPoints[intPathIndex].Y,
                    intStartX, intStartY);

                intStartX = mRectObject[intDrillHoleIndex].X + mRectObject[intDrillHoleIndex].Width;
                intStartY = mRectObject[intDrillHoleIndex].Y + mRectObject[intDrillHoleIndex].Height;
                intPathIndex = gpNewLineCollection.PointCount - 1;
                gpNewLineCollection.AddLine(gpNewLineCollection.PathPoints[intPathIndex].X, gpNewLineCollection.PathPoints[intPathIndex].Y,
                    intStartX, intStartY);

                intStartX = mRectObject[intDrillHoleIndex].X;
                intStartY = mRectObject[intDrillHoleIndex].Y + mRectObject[intDrillHoleIndex].Height;
                intPathIndex = gpNewLineCollection.PointCount - 1;
                gpNewLineCollection.AddLine(gpNewLineCollection.PathPoints[intPathIndex].X, gpNewLineCollection.PathPoints[intPathIndex].Y,
                    intStartX, intStartY);

                // Ends at the right edge end, (30,42) for the example tab.
                intStartX = mRectObject[i].X + mRectObject[i].Width;
                intStartY = mRectObject[i].Y + mRectObject[i].Height;
                intPathIndex = gpNewLineCollection.PointCount - 1;
                gpNewLineCollection.AddLine(gpNewLineCollection.PathPoints[intPathIndex].X, gpNewLineCollection.PathPoints[intPathIndex].Y,
                    intStartX, intStartY);


                return;
            }
            else if (mintObjectComponentRotation[i] == 2)
            {
                // Insert the drill hole for the connector rectangle
                int intDrillHoleIndex = mintConnectorTabRelatedDrillHoleIndex[i];

                // Rotation 2 visits the hole's top-right, bottom-right, bottom-left and top-left
                // corners, so its top side stays open; the example hole adds (20,10), (20,18),
                // (10,18), (10,10).
                intStartX = mRectObject[intDrillHoleIndex].X + mRectObject[intDrillHoleIndex].Width;
                intStartY = mRectObject[intDrillHoleIndex].Y;
                int intPathIndex = gpNewLineCollection.PointCount - 1;
                gpNewLineCollection.AddLine(gpNewLineCollection.PathPoints[intPathIndex].X, gpNewLineCollection.PathPoints[intPathIndex].Y,
                    intStartX, intStartY);

                intStartX = mRectObject[intDrillHoleIndex].X + mRectObject[intDrillHoleIndex].Width;
                intStartY = mRectObject[intDrillHoleIndex].Y + mRectObject[intDrillHoleIndex].Height;
                intPathIndex = gpNewLineCollection.PointCount - 1;
                gpNewLineCollection.AddLine(gpNewLineCollection.PathPoints[intPathIndex].X, gpNewLineCollection.PathPoints[intPathIndex].Y,
                    intStartX, intStartY);

                intStartX = mRectObject[intDrillHoleIndex].X;
                intStartY = mRectObject[intDrillHoleIndex].Y + mRectObject[intDrillHoleIndex].Height;
                intPathIndex = gpNewLineCollection.PointCount - 1;
                gpNewLineCollection.AddLine(gpNewLineCollection.PathPoints[intPathIndex].X, gpNewLineCollection.PathPoints[intPathIndex].Y,
                    intStartX, intStartY);

                intStartX = mRectObject[intDrillHoleIndex].X;
                intStartY = mRectObject[intDrillHoleIndex].Y;
                intPathIndex = gpNewLineCollection.PointCount - 1;
                gpNewLineCollection.AddLine(gpNewLineCollection.PathPoints[intPathIndex].X, gpNewLineCollection.PathPoints[intPathIndex].Y,
                    intStartX, intStartY);


                // Ends at the bottom edge end, (0,42) for the example tab.
                intStartX = mRectObject[i].X;
                intStartY = mRectObject[i].Y + mRectObject[i].Height;
                intPathIndex = gpNewLineCollection.PointCount - 1;
                gpNewLineCollection.AddLine(gpNewLineCollection.PathPoints[intPathIndex].X, gpNewLineCollection.PathPoints[intPathIndex].Y,
                    intStartX, intStartY);
            }
            else if (mintObjectComponentRotation[i] == 3)
            {
                // Insert the drill hole for the connector rectangle
                int intDrillHoleIndex = mintConnectorTabRelatedDrillHoleIndex[i];

                // Rotation 3 visits the hole's bottom-right, bottom-left, top-left and top-right
                // corners, so its right side stays open; the example hole adds (20,18), (10,18),
                // (10,10), (20,10).
                intStartX = mRectObject[intDrillHoleIndex].X + mRectObject[intDrillHoleIndex].Width;
                intStartY = mRectObject[intDrillHoleIndex].Y + mRectObject[intDrillHoleIndex].Height;
                int intPathIndex = gpNewLineCollection.PointCount - 1;
                gpNewLineCollection.AddLine(gpNewLineCollection.PathPoints[intPathIndex].X, gpNewLineCollection.PathPoints[intPathIndex].Y,
                    intStartX, intStartY);

                intStartX = mRectObject[intDrillHoleIndex].X;
                intStartY = mRectObject[intDrillHoleIndex].Y + mRectObject[intDrillHoleIndex].Height;
                intPathIndex = gpNewLineCollection.PointCount - 1;
                gpNewLineCollection.AddLine(gpNewLineCollection.PathPoints[intPathIndex].X, gpNewLineCollection.PathPoints[intPathIndex].Y,
                    intStartX, intStartY);

                intStartX = mRectObject[intDrillHoleIndex].X;
                intStartY = mRectObject[intDrillHoleIndex].Y;
                intPathIndex = gpNewLineCollection.PointCount - 1;
                gpNewLineCollection.AddLine(gpNewLineCollection.PathPoints[intPathIndex].X, gpNewLineCollection.PathPoints[intPathIndex].Y,
                    intStartX, intStartY);

                intStartX = mRectObject[intDrillHoleIndex].X + mRectObject[intDrillHoleIndex].Width;
                intStartY = mRectObject[intDrillHoleIndex].Y;
                intPathIndex = gpNewLineCollection.PointCount - 1;
                gpNewLineCollection.AddLine(gpNewLineCollection.PathPoints[intPathIndex].X, gpNewLineCollection.PathPoints[intPathIndex].Y,
                    intStartX, intStartY);

                // Ends at the left edge end, (0,30) for the example tab.
                intStartX = mRectObject[i].X;
                intStartY = mRectObject[i].Y;
                intPathIndex = gpNewLineCollection.PointCount - 1;
                gpNewLineCollection.AddLine(gpNewLineCollection.PathPoints[intPathIndex].X, gpNewLineCollection.PathPoints[intPathIndex].Y,
                    intStartX, intStartY);

            }
        }

        /// <summary>
        /// Returns a new closed outline of object intObjectIndex's tab joined to part of its drill
        /// hole, built from scratch rather than from a board path. Rotations 0 to 3 each add eight
        /// segments whose last one ends on the first point; any other rotation returns an empty
        /// path. The hole is read through mintConnectorTabRelatedDrillHoleIndex, so that entry must
        /// hold a valid mRectObject index.
        /// </summary>
        private void GetGraphicsPathOfConnectorTabAndDrillHole(int intObjectIndex, out GraphicsPath gpConnectorTabAndDrillHole)
        {
            int intStartX = 0;
            int intStartY = 0;
            int intEndX = 0;
            int intEndY = 0;
            int i;
            gpConnectorTabAndDrillHole = new GraphicsPath();
            int intDrillHoleIndex;
            // intOffsetOne pulls the tab's sides in and intOffsetTwo the hole's sides. A tab 20
            // wide leaves a strip 8 wide between its inset sides, and a hole 10 wide leaves 4.
            int intOffsetOne = 6;
            int intOffsetTwo = 3;
            int intDrillHoleRadius;


            i = mintObjectCount;

            i = intObjectIndex;

            intDrillHoleIndex = mintConnectorTabRelatedDrillHoleIndex[i];
            // Half the hole width, rounded down (width 9 gives 4). Rotations 1 and 3 add it along
            // x. Rotations 0 and 2 add it along y, so there it lands on the hole's middle row only
            // when the hole is as tall as it is wide.
            intDrillHoleRadius = mRectObject[intDrillHoleIndex].Width / 2;
            if (mintObjectComponentRotation[i] == 0)
            {
                // Rotation 0 starts on the hole's middle row, walks down the inset hole side,
                // crosses to the tab's top, goes around the tab's inset strip and comes back up
                // through the hole, covering the hole's lower half. Example: tab X=100, Y=40,
                // Width=20, Height=10 with hole X=105, Y=20, Width=10, Height=10 gives (108,25),
                // (108,30), (106,40), (106,50), (114,50), (114,40), (112,30), (112,25), and back
                // to (108,25).
                intStartX = mRectObject[intDrillHoleIndex].X + intOffsetTwo;
                intStartY = mRectObject[intDrillHoleIndex].Y + intDrillHoleRadius;
                intEndX = mRectObject[intDrillHoleIndex].X + intOffsetTwo;
                intEndY = mRectObject[intDrillHoleIndex].Y + mRectObject[intDrillHoleIndex].Height;
                gpConnectorTabAndDrillHole.AddLine(intStartX, intStartY, intEndX, intEndY);

                // Each step starts where the previous segment ended, so the segments chain into
                // one figure.
                intStartX = intEndX;
                intStartY = intEndY;
                intEndX = mRectObject[i].X + intOffsetOne;
                intEndY = mRectObject[i].Y;
                gpConnectorTabAndDrillHole.AddLine(intStartX, intStartY, intEndX, intEndY);

                intStartX = intEndX;
                intStartY = intEndY;
                intEndX = mRectObject[i].X + intOffsetOne;
                intEndY = mRectObject[i].Y + mRectObject[i].Height;
                gpConnectorTabAndDrillHole.AddLine(intStartX, intStartY, intEndX, intEndY);

                intStartX = intEndX;
                intStartY = intEndY;
                intEndX = mRectObject[i].X + mRectObject[i].Width - intOffsetOne;
                intEndY = mRectObject[i].Y + mRectObject[i].Height;
                gpConnectorTabAndDrillHole.AddLine(intStartX, intStartY, intEndX, intEndY);

                intStartX = intEndX;
                intStartY = intEndY;
                intEndX = mRectObject[i].X + mRectObject[i].Width - intOffsetOne;
                intEndY = mRectObject[i].Y;
                gpConnectorTabAndDrillHole.AddLine(intStartX, intStartY, intEndX, intEndY);

                intStartX = intEndX;
                intStartY = intEndY;
                intEndX = mRectObject[intDrillHoleIndex].X + mRectObject[intDrillHoleIndex].Width - intOffsetTwo;
                intEndY = mRectObject[intDrillHoleIndex].Y + mRectObject[intDrillHoleIndex].Height;
                gpConnectorTabAndDrillHole.AddLine(intStartX, intStartY, intEndX, intEndY);

                intStartX = intEndX;
                intStartY = intEndY;
                intEndX = mRectObject[intDrillHoleIndex].X + mRectObject[intDrillHoleIndex].Width - intOffsetTwo;
                intEndY = mRectObject[intDrillHoleIndex].Y + intDrillHoleRadius;
                gpConnectorTabAndDrillHole.AddLine(intStartX, intStartY, intEndX, intEndY);

                intStartX = intEndX;
                intStartY = intEndY;
                intEndX = mRectObject[intDrillHoleIndex].X + intOffsetTwo;
                intEndY = mRectObject[intDrillHoleIndex].Y + intDrillHoleRadius;
                // Closes the outline along the hole's middle row back to the first point.
                gpConnectorTabAndDrillHole.AddLine(intStartX, intStartY, intEndX, intEndY);

            }
            else if (mintObjectComponentRotation[i] == 1)
            {
                // Rotation 1 starts on the tab's inset top line, crosses to the hole's left side
                // and covers its left half, up to X plus the radius. Example: tab X=100, Y=40,
                // Width=10, Height=20 with hole X=115, Y=45, Width=10, Height=10 gives (100,46),
                // (110,46), (115,48), (120,48), (120,52), (115,52), (110,54), (100,54), and back
                // to (100,46).
                intStartX = mRectObject[i].X;
                intStartY = mRectObject[i].Y + intOffsetOne;
                intEndX = mRectObject[i].X + mRectObject[i].Width;
                intEndY = mRectObject[i].Y + intOffsetOne;
                gpConnectorTabAndDrillHole.AddLine(intStartX, intStartY, intEndX, intEndY);

                intStartX = intEndX;
                intStartY = intEndY;
                intEndX = mRectObject[intDrillHoleIndex].X;
                intEndY = mRectObject[intDrillHoleIndex].Y + intOffsetTwo;
                gpConnectorTabAndDrillHole.AddLine(intStartX, intStartY, intEndX, intEndY);

                intStartX = intEndX;
                intStartY = intEndY;
                intEndX = mRectObject[intDrillHoleIndex].X + intDrillHoleRadius;
                intEndY = mRectObject[intDrillHoleIndex].Y + intOffsetTwo;
                gpConnectorTabAndDrillHole.AddLine(intStartX, intStartY, intEndX, intEndY);

                intStartX = intEndX;
                intStartY = intEndY;
                intEndX = mRectObject[intDrillHoleIndex].X + intDrillHoleRadius;
                intEndY = mRectObject[intDrillHoleIndex].Y + mRectObject[intDrillHoleIndex].Height - intOffsetTwo;
                gpConnectorTabAndDrillHole.AddLine(intStartX, intStartY, intEndX, intEndY);

                intStartX = intEndX;
                intStartY = intEndY;
                intEndX = mRectObject[intDrillHoleIndex].X;
                intEndY = mRectObject[intDrillHoleIndex].Y + mRectObject[intDrillHoleIndex].Height - intOffsetTwo;
                gpConnectorTabAndDrillHole.AddLine(intStartX, intStartY, intEndX, intEndY);

                intStartX = intEndX;
                intStartY = intEndY;
                intEndX = mRectObject[i].X + mRectObject[i].Width;
                intEndY = mRectObject[i].Y + mRectObject[i].Height - intOffsetOne;
                gpConnectorTabAndDrillHole.AddLine(intStartX, intStartY, intEndX, intEndY);

                intStartX = intEndX;
                intStartY = intEndY;
                intEndX = mRectObject[i].X;
                intEndY = mRectObject[i].Y + mRectObject[i].Height - intOffsetOne;
                gpConnectorTabAndDrillHole.AddLine(intStartX, intStartY, intEndX, intEndY);

                intStartX = intEndX;
                intStartY = intEndY;
                intEndX = mRectObject[i].X;
                intEndY = mRectObject[i].Y + intOffsetOne;
                // Goes up the tab's left side to the first point, closing the figure.
                gpConnectorTabAndDrillHole.AddLine(intStartX, intStartY, intEndX, intEndY);
            }
            else if (mintObjectComponentRotation[i] == 2)
            {
                // Rotation 2 mirrors rotation 0 top to bottom: it starts on the hole's middle row,
                // goes up to the hole's top edge, joins the tab's bottom and covers the hole's
                // upper half. Example: tab X=100, Y=40, Width=20, Height=10 with hole X=105, Y=60,
                // Width=10, Height=10 gives (108,65), (108,60), (106,50), (106,40), (114,40),
                // (114,50), (112,60), (112,65), and back to (108,65).
                intStartX = mRectObject[intDrillHoleIndex].X + intOffsetTwo;
                intStartY = mRectObject[intDrillHoleIndex].Y + intDrillHoleRadius;
                intEndX = mRectObject[intDrillHoleIndex].X + intOffsetTwo;
                intEndY = mRectObject[intDrillHoleIndex].Y;
                gpConnectorTabAndDrillHole.AddLine(intStartX, intStartY, intEndX, intEndY);

                intStartX = intEndX;
                intStartY = intEndY;
                intEndX = mRectObject[i].X + intOffsetOne;
                intEndY = mRectObject[i].Y + mRectObject[i].Height;
                gpConnectorTabAndDrillHole.AddLine(intStartX, intStartY, intEndX, intEndY);

                intStartX = intEndX;
                intStartY = intEndY;
                intEndX = mRectObject[i].X + intOffsetOne;
                intEndY = mRectObject[i].Y;
                gpConnectorTabAndDrillHole.AddLine(intStartX, intStartY, intEndX, intEndY);

                intStartX = intEndX;
                intStartY = intEndY;
                intEndX = mRectObject[i].X + mRectObject[i].Width - intOffsetOne;
                intEndY = mRectObject[i].Y;
                gpConnectorTabAndDrillHole.AddLine(intStartX, intStartY, intEndX, intEndY);

                intStartX = intEndX;
                intStartY = intEndY;
                intEndX = mRectObject[i].X + mRectObject[i].Width - intOffsetOne;
                intEndY = mRectObject[i].Y + mRectObject[i].Height;
                gpConnectorTabAndDrillHole.AddLine(intStartX, intStartY, intEndX, intEndY);

                intStartX = intEndX;
                intStartY = intEndY;
                intEndX = mRectObject[intDrillHoleIndex].X + mRectObject[intDrillHoleIndex].Width - intOffsetTwo;
                intEndY = mRectObject[intDrillHoleIndex].Y;
                gpConnectorTabAndDrillHole.AddLine(intStartX, intStartY, intEndX, intEndY);

                intStartX = intEndX;
                intStartY = intEndY;
                intEndX = mRectObject[intDrillHoleIndex].X + mRectObject[intDrillHoleIndex].Width - intOffsetTwo;
                intEndY = mRectObject[intDrillHoleIndex].Y + intDrillHoleRadius;
                gpConnectorTabAndDrillHole.AddLine(intStartX, intStartY, intEndX, intEndY);

                intStartX = intEndX;
                intStartY = intEndY;
                intEndX = mRectObject[intDrillHoleIndex].X + intOffsetTwo;
                intEndY = mRectObject[intDrillHoleIndex].Y + intDrillHoleRadius;
                gpConnectorTabAndDrillHole.AddLine(intStartX, intStartY, intEndX, intEndY);
            }
            else if (mintObjectComponentRotation[i] == 3)
            {
                // Rotation 3 gives the mirror shape of rotation 1: after the tab's inset top line,
                // right side and inset bottom line, it joins the hole's right side and covers its
                // right half, from X plus the radius to X plus the width. Example: tab X=100,
                // Y=40, Width=10, Height=20 with hole X=85, Y=45, Width=10, Height=10 gives
                // (100,46), (110,46), (110,54), (100,54), (95,52), (90,52), (90,48), (95,48), and
                // back to (100,46).
                intStartX = mRectObject[i].X;
                intStartY = mRectObject[i].Y + intOffsetOne;
                intEndX = mRectObject[i].X + mRectObject[i].Width;
                intEndY = mRectObject[i].Y + intOffsetOne;
                gpConnectorTabAndDrillHole.AddLine(intStartX, intStartY, intEndX, intEndY);

                intStartX = intEndX;
                intStartY = intEndY;
                intEndX = mRectObject[i].X + mRectObject[i].Width;
                intEndY = mRectObject[i].Y + mRectObject[i].Height - intOffsetOne;
                gpConnectorTabAndDrillHole.AddLine(intStartX, intStartY, intEndX, intEndY);

                intStartX = intEndX;
                intStartY = intEndY;
                intEndX = mRectObject[i].X;
                intEndY = mRectObject[i].Y + mRectObject[i].Height - intOffsetOne;
                gpConnectorTabAndDrillHole.AddLine(intStartX, intStartY, intEndX, intEndY);

                intStartX = intEndX;
                intStartY = intEndY;
                intEndX = mRectObject[intDrillHoleIndex].X + mRectObject[intDrillHoleIndex].Width;
                intEndY = mRectObject[intDrillHoleIndex].Y + mRectObject[intDrillHoleIndex].Height - intOffsetTwo;
                gpConnectorTabAndDrillHole.AddLine(intStartX, intStartY, intEndX, intEndY);

                intStartX = intEndX;
                intStartY = intEndY;
                intEndX = mRectObject[intDrillHoleIndex].X + intDrillHoleRadius;
                intEndY = mRectObject[intDrillHoleIndex].Y + mRectObject[intDrillHoleIndex].Height - intOffsetTwo;
                gpConnectorTabAndDrillHole.AddLine(intStartX, intStartY, intEndX, intEndY);

                intStartX = intEndX;
                intStartY = intEndY;
                intEndX = mRectObject[intDrillHoleIndex].X + intDrillHoleRadius;
                intEndY = mRectObject[intDrillHoleIndex].Y + intOffsetTwo;
                gpConnectorTabAndDrillHole.AddLine(intStartX, intStartY, intEndX, intEndY);

                intStartX = intEndX;
                intStartY = intEndY;
                intEndX = mRectObject[intDrillHoleIndex].X + mRectObject[intDrillHoleIndex].Width;
                intEndY = mRectObject[intDrillHoleIndex].Y + intOffsetTwo;
                gpConnectorTabAndDrillHole.AddLine(intStartX, intStartY, intEndX, intEndY);

                intStartX = intEndX;
                intStartY = intEndY;
                intEndX = mRectObject[i].X;
                intEndY = mRectObject[i].Y + intOffsetOne;
                // Returns to the tab's inset top-left point, closing the figure.
                gpConnectorTabAndDrillHole.AddLine(intStartX, intStartY, intEndX, intEndY);

            }
        }
        #endregion
    }
}
