/*
 * Splits each flipped connected line collection into output paths in
 * gpConnectedLineCollectionFlippedWithNoDuplicates so that track already covered by a larger
 * collection is left out. mintConnectedLineCollectionFlippedWithNoDuplicatesCount counts those
 * paths. Every variant takes collections in the order of
 * mintConnectedLineCollectionFlippedIndexSortedByBiggestFirst and first copies the first
 * collection whole into slot 0. TakeOutDuplicates and TakeOutDuplicates3 paint the current
 * collection red and each earlier collection black over it in an off-screen bitmap, then walk each
 * horizontal or vertical segment with IsRed and turn runs of surviving red pixels into lines.
 * TakeOutDuplicates2 instead trims entries flagged by MarkDuplicates from the ends of a
 * collection.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Management;
using System.Windows.Forms;
using Ionic.Zip;
using Microsoft.Win32;


namespace PCBMaker
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Rasterising variant that uses 1-pixel pens for both colours, so a pixel stays red only
        /// where no earlier collection's 1-pixel line covers it. Its output flag
        /// intNewGraphicsPathMade is set once per collection, not per segment. A run that reaches
        /// the end of one segment and carries on in the next is therefore added to the same output
        /// path, which keeps connected stretches together.
        /// </summary>
        private void TakeOutDuplicates()
        {
            //Version 3 of take out duplicates
            //1)makes a path graph
            //2)looks for intersetcting lines
            //3)takes one segment which is intersecting, draw in red, and raw all other connected linecollections behind - it in black
            //4)go pixel by pixel, when it hits red, hold on to the last pixel point.  When it hits black. create a path connecting the start and stop pixels.  Include the end pixel points
            //5)continue the line collection pixel by pixel, markinging off intersecting segments as you go
            //but if the line collection does interect other segments again, make another line collection draw out all the duplicates that are still left
            //5)when done, the line collectiob is broken into multiple ones with no lines going back to itself


            Bitmap bit1 = new Bitmap(picTrace.Width, picTrace.Height);
            Graphics g = Graphics.FromImage(bit1);
            // rect covers the whole bitmap and is reused to wipe it to black before each
            // collection is drawn.
            Rectangle rect = new Rectangle(0, 0, picTrace.Width, picTrace.Height);

            // A black background means every pixel not painted red reads as not red in IsRed.
            g.FillRectangle(BlackBrush, rect);

            // Both pens are 1 pixel wide, so an earlier collection's black line covers exactly the
            // pixels a matching red line would take. A red pixel survives only where the current
            // collection's track is not shared.
            Pen RedPen = new Pen(Color.Red, 1);
            Pen blackpen = new Pen(Color.Black, 1);


            // Integer endpoints of the segment being walked, overwritten for each segment.
            Point p1 = new Point(0, 0);
            Point p2 = new Point(0, 0);



            //start the first line collection.


            gpConnectedLineCollectionFlippedWithNoDuplicates[0] = new GraphicsPath();

            // The first collection in sorted order is copied whole into slot 0, so it is never cut
            // and later collections are measured against it.
            int intConnectedLineIndex = mintConnectedLineCollectionFlippedIndexSortedByBiggestFirst[0];
            gpConnectedLineCollectionFlippedWithNoDuplicates[0] = (GraphicsPath)gpConnectedLineCollectionFlipped[intConnectedLineIndex].Clone();

            // The count starts at 1, so paths made for later collections go into slot 1 and
            // upward.
            mintConnectedLineCollectionFlippedWithNoDuplicatesCount = 1;

            // Starts at 1 because the first collection in sorted order is already in slot 0. Each
            // pass handles one collection against all those ranked before it.
            for (Int32 i = 1; i < mintConnectedLineCollectionCount; i++)
            {
                Int32 index = mintConnectedLineCollectionFlippedIndexSortedByBiggestFirst[i];
                // Wiping to black first removes the previous pass's red and black lines, so each
                // pass sees only the current collection and the ones before it.
                g.FillRectangle(BlackBrush, rect);

                // The current collection is drawn first, so the black lines drawn next win
                // wherever tracks overlap.
                g.DrawPath(RedPen, gpConnectedLineCollectionFlipped[index]);

                // Every earlier collection in sorted order is drawn, not just the parts already
                // kept in the output, so overlap with any higher-ranked collection blanks the red.
                for (Int32 j = 0; j < i; j++)
                {
                    intConnectedLineIndex = mintConnectedLineCollectionFlippedIndexSortedByBiggestFirst[j];
                    g.DrawPath(blackpen, gpConnectedLineCollectionFlipped[intConnectedLineIndex]);
                }

                // Test mode 1 shows the red and black bitmap and then blocks on an empty message
                // box until it is dismissed, once for each collection.
                if (mintViewPathGenTestMode == 1)
                {
                    ViewRedAndBlackIntermediateTraces(bit1);
                    MessageBox.Show("");
                }

                // A value of 1 means the next closed run starts a new output path, and 0 means it
                // is added to the newest one. It is set here once per collection, so its value
                // carries from one segment to the next.
                Int32 intNewGraphicsPathMade = 1;

                // Walks segments from point k to point k + 1. A path with fewer than two points
                // gives no segments.
                for (Int32 k = 0; k <= gpConnectedLineCollectionFlipped[index].PointCount - 2; k++)
                {
                    // Convert.ToInt32 rounds to the nearest integer with halves going to even, so
                    // 10.5 maps to pixel 10 and 11.5 maps to 12.
                    p1.X = Convert.ToInt32(gpConnectedLineCollectionFlipped[index].PathPoints[k].X);
                    p1.Y = Convert.ToInt32(gpConnectedLineCollectionFlipped[index].PathPoints[k].Y);
                    p2.X = Convert.ToInt32(gpConnectedLineCollectionFlipped[index].PathPoints[k + 1].X);
                    p2.Y = Convert.ToInt32(gpConnectedLineCollectionFlipped[index].PathPoints[k + 1].Y);

                    // GetPixel throws ArgumentOutOfRangeException for a point outside the bitmap,
                    // so a segment that starts off the picture ends the method here.
                    bit1.GetPixel(p1.X, p1.Y);
                    bit1.GetPixel(p1.X, p1.Y);

                    Color RedColor = Color.Red;

                    // Holds -1 while no red run is open, and otherwise the coordinate where the
                    // open run began. It is declared inside the segment loop, so a run never spans
                    // segments; joining across segments comes only from the output flag.
                    Int32 currentIntersectPoint = -1;
                    Int32 currentIntersectState = 0;
                    //0 not started
                    //1 began intersect
                    //2 ended intersect

                    Point IntersectPointBegin = new Point(0, 0);
                    // IntersectPointBegin is the pixel under test, IntersectPointMid is the first
                    // pixel of the open run, and IntersectPointEnd is where the run is closed.
                    Point IntersectPointEnd = new Point(0, 0);
                    Point IntersectPointMid = new Point(0, 0);

                    // Only horizontal or vertical segments are walked pixel by pixel. A segment
                    // whose x and y both change goes to the else branch and is kept whole.
                    if (p1.X == p2.X || p1.Y == p2.Y)
                    {
                        if (p1.X == p2.X)
                        {
                            IntersectPointBegin.X = p1.X;
                            // absoluteDiff is the segment length in pixels, and the loop uses <=,
                            // so both endpoints are tested, absoluteDiff + 1 pixels in all. A
                            // zero-length segment tests one pixel; it can open a run but cannot
                            // close it, since opening and the last-pixel test exclude each other.
                            Int32 absoluteDiff = Math.Abs(p2.Y - p1.Y);
                            if (p1.Y < p2.Y)
                            {
                                // Example: p1 = (10,5) and p2 = (10,12) give absoluteDiff 7, and
                                // the loop tests y = 5 through 12.
                                for (Int32 l = 0; l <= absoluteDiff; l++)
                                {
                                    IntersectPointBegin.Y = p1.Y + l;
                                    // A red pixel is one drawn by the current collection and not
                                    // covered by any earlier one.
                                    if (IsRed(bit1, IntersectPointBegin))
                                    {
                                        // The first red pixel opens a run and is remembered as its
                                        // start in IntersectPointMid.
                                        if (currentIntersectPoint == -1)
                                        {
                                            currentIntersectPoint = IntersectPointBegin.Y;
                                            IntersectPointMid.X = IntersectPointBegin.X;
                                            IntersectPointMid.Y = IntersectPointBegin.Y;
                                            currentIntersectState = 1;
                                        }
                                        else if (l == absoluteDiff)
                                        {
                                            // A run still open on the segment's last pixel is
                                            // closed there and ends at that pixel. A run that only
                                            // opens on the last pixel is not closed, because this
                                            // test is an else of the opening test.
                                            IntersectPointEnd.X = IntersectPointBegin.X;
                                            IntersectPointEnd.Y = IntersectPointBegin.Y;
                                            // Flag 1 creates a path in the next free slot and
                                            // raises the count. Flag 0 adds the line to the newest
                                            // slot, count - 1.
                                            if (intNewGraphicsPathMade == 1)
                                            {
                                                Int32 k1 = mintConnectedLineCollectionFlippedWithNoDuplicatesCount;

                                                gpConnectedLineCollectionFlippedWithNoDuplicates[k1] = new GraphicsPath();
                                                mintConnectedLineCollectionFlippedWithNoDuplicatesCount += 1;

                                                gpConnectedLineCollectionFlippedWithNoDuplicates[k1].AddLine(IntersectPointMid, IntersectPointEnd);
                                                intNewGraphicsPathMade = 0;
                                            }
                                            else
                                            {
                                                Int32 k1 = mintConnectedLineCollectionFlippedWithNoDuplicatesCount - 1;

                                                gpConnectedLineCollectionFlippedWithNoDuplicates[k1].AddLine(IntersectPointMid, IntersectPointEnd);
                                            }

                                            // Only the open-run marker is reset. The flag stays 0,
                                            // so a run that goes on at the start of the next
                                            // segment joins this path.
                                            currentIntersectPoint = -1;

                                        }
                                    }
                                    else
                                    {
                                        // A non-red pixel while a run is open closes the run at
                                        // this first non-red pixel, so the line reaches one pixel
                                        // past the last red one. Example: red at y = 5 to 8 and
                                        // black at y = 9 give the line (10,5)-(10,9).
                                        if (currentIntersectState == 1)
                                        {
                                            currentIntersectState = 2;
                                            IntersectPointEnd.X = IntersectPointBegin.X;
                                            IntersectPointEnd.Y = IntersectPointBegin.Y;
                                            if (intNewGraphicsPathMade == 1)
                                            {
                                                Int32 k1 = mintConnectedLineCollectionFlippedWithNoDuplicatesCount;

                                                gpConnectedLineCollectionFlippedWithNoDuplicates[k1] = new GraphicsPath();
                                                mintConnectedLineCollectionFlippedWithNoDuplicatesCount += 1;

                                                gpConnectedLineCollectionFlippedWithNoDuplicates[k1].AddLine(IntersectPointMid, IntersectPointEnd);
                                                intNewGraphicsPathMade = 0;
                                            }
                                            else
                                            {
                                                Int32 k1 = mintConnectedLineCollectionFlippedWithNoDuplicatesCount - 1;

                                                gpConnectedLineCollectionFlippedWithNoDuplicates[k1].AddLine(IntersectPointMid, IntersectPointEnd);
                                            }

                                            currentIntersectPoint = -1;
                                            // The flag goes back to 1 so the next red run, on this
                                            // segment or a later one, gets its own path.
                                            intNewGraphicsPathMade = 1;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                //p1.Y > p2.Y

                                for (Int32 l = 0; l <= absoluteDiff; l++)
                                {
                                    // The same run tracking, walking upward in y from p1 down to
                                    // p2.
                                    IntersectPointBegin.Y = p1.Y - l;
                                    if (IsRed(bit1, IntersectPointBegin))
                                    {
                                        if (currentIntersectPoint == -1)
                                        {
                                            currentIntersectPoint = IntersectPointBegin.Y;
                                            IntersectPointMid.X = IntersectPointBegin.X;
                                            IntersectPointMid.Y = IntersectPointBegin.Y;
                                            currentIntersectState = 1;
                                        }
                                        else if (l == absoluteDiff)
                                        {
                                            IntersectPointEnd.X = IntersectPointBegin.X;
                                            // At the last pixel of an upward walk the end is taken
                                            // one pixel further on, at y - 1, one pixel beyond p2.
                                            IntersectPointEnd.Y = IntersectPointBegin.Y - 1;

                                            if (intNewGraphicsPathMade == 1)
                                            {
                                                Int32 k1 = mintConnectedLineCollectionFlippedWithNoDuplicatesCount;

                                                gpConnectedLineCollectionFlippedWithNoDuplicates[k1] = new GraphicsPath();
                                                mintConnectedLineCollectionFlippedWithNoDuplicatesCount += 1;

                                                gpConnectedLineCollectionFlippedWithNoDuplicates[k1].AddLine(IntersectPointMid, IntersectPointEnd);
                                                intNewGraphicsPathMade = 0;
                                            }
                                            else
                                            {
                                                Int32 k1 = mintConnectedLineCollectionFlippedWithNoDuplicatesCount - 1;
                                                gpConnectedLineCollectionFlippedWithNoDuplicates[k1].AddLine(IntersectPointMid, IntersectPointEnd);
                                            }

                                            currentIntersectPoint = -1;

                                        }
                                    }
                                    else
                                    {
                                        if (currentIntersectState == 1)
                                        {
                                            currentIntersectState = 2;
                                            IntersectPointEnd.X = IntersectPointBegin.X;
                                            IntersectPointEnd.Y = IntersectPointBegin.Y;

                                            if (intNewGraphicsPathMade == 1)
                                            {
                                                Int32 k1 = mintConnectedLineCollectionFlippedWithNoDuplicatesCount;

                                                gpConnectedLineCollectionFlippedWithNoDuplicates[k1] = new GraphicsPath();
                                                mintConnectedLineCollectionFlippedWithNoDuplicatesCount += 1;

                                                gpConnectedLineCollectionFlippedWithNoDuplicates[k1].AddLine(IntersectPointMid, IntersectPointEnd);
                                                intNewGraphicsPathMade = 0;
                                            }
                                            else
                                            {
                                                Int32 k1 = mintConnectedLineCollectionFlippedWithNoDuplicatesCount - 1;
                                                gpConnectedLineCollectionFlippedWithNoDuplicates[k1].AddLine(IntersectPointMid, IntersectPointEnd);
                                            }

                                            intNewGraphicsPathMade = 1;
                                            currentIntersectPoint = -1;
                                        }
                                    }
                                }
                            }
                        }
                        else if (p1.Y == p2.Y)
                        {
                            // Horizontal segment: y is fixed and x is walked with the same run
                            // tracking.
                            IntersectPointBegin.Y = p1.Y;
                            Int32 absoluteDiff = Math.Abs(p2.X - p1.X);
                            if (p1.X < p2.X)
                            {
                                // Left to right. Example: p1 = (3,7) and p2 = (10,7) give
                                // absoluteDiff 7 and test x = 3 through 10.
                                for (Int32 l = 0; l <= absoluteDiff; l++)
                                {
                                    IntersectPointBegin.X = p1.X + l;
                                    if (IsRed(bit1, IntersectPointBegin))
                                    {
                                        if (currentIntersectPoint == -1)
                                        {
                                            currentIntersectPoint = IntersectPointBegin.X;
                                            IntersectPointMid.X = IntersectPointBegin.X;
                                            IntersectPointMid.Y = IntersectPointBegin.Y;
                                            currentIntersectState = 1;
                                        }
                                        else if (l == absoluteDiff)
                                        {
                                            IntersectPointEnd.X = IntersectPointBegin.X;
                                            IntersectPointEnd.Y = IntersectPointBegin.Y;
                                            if (intNewGraphicsPathMade == 1)
                                            {
                                                Int32 k1 = mintConnectedLineCollectionFlippedWithNoDuplicatesCount;

                                                gpConnectedLineCollectionFlippedWithNoDuplicates[k1] = new GraphicsPath();
                                                mintConnectedLineCollectionFlippedWithNoDuplicatesCount += 1;

                                                gpConnectedLineCollectionFlippedWithNoDuplicates[k1].AddLine(IntersectPointMid, IntersectPointEnd);
                                                intNewGraphicsPathMade = 0;
                                            }
                                            else
                                            {
                                                Int32 k1 = mintConnectedLineCollectionFlippedWithNoDuplicatesCount - 1;
                                                gpConnectedLineCollectionFlippedWithNoDuplicates[k1].AddLine(IntersectPointMid, IntersectPointEnd);
                                            }

                                            currentIntersectPoint = -1;
                                        }
                                    }
                                    else
                                    {
                                        if (currentIntersectState == 1)
                                        {
                                            currentIntersectState = 2;
                                            IntersectPointEnd.Y = IntersectPointBegin.Y;
                                            IntersectPointEnd.X = IntersectPointBegin.X;

                                            if (intNewGraphicsPathMade == 1)
                                            {
                                                Int32 k1 = mintConnectedLineCollectionFlippedWithNoDuplicatesCount;

                                                gpConnectedLineCollectionFlippedWithNoDuplicates[k1] = new GraphicsPath();
                                                mintConnectedLineCollectionFlippedWithNoDuplicatesCount += 1;

                                                gpConnectedLineCollectionFlippedWithNoDuplicates[k1].AddLine(IntersectPointMid, IntersectPointEnd);
                                                intNewGraphicsPathMade = 0;
                                            }
                                            else
                                            {
                                                Int32 k1 = mintConnectedLineCollectionFlippedWithNoDuplicatesCount - 1;
                                                gpConnectedLineCollectionFlippedWithNoDuplicates[k1].AddLine(IntersectPointMid, IntersectPointEnd);
                                            }

                                            intNewGraphicsPathMade = 1;
                                            currentIntersectPoint = -1;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                for (Int32 l = 0; l <= absoluteDiff; l++)
                                {
                                    // Right to left along x, from p1 down to p2.
                                    IntersectPointBegin.X = p1.X - l;
                                    if (IsRed(bit1, IntersectPointBegin))
                                    {
                                        if (currentIntersectPoint == -1)
                                        {
                                            currentIntersectPoint = IntersectPointBegin.X;
                                            IntersectPointMid.X = IntersectPointBegin.X;
                                            IntersectPointMid.Y = IntersectPointBegin.Y;
                                            currentIntersectState = 1;
                                        }

                                        // Here the last-pixel test is a separate if, so a run that
                                        // opens on the final pixel is closed at once as a
                                        // zero-length line from that pixel to itself.
                                        if (l == absoluteDiff)
                                        {
                                            IntersectPointEnd.X = IntersectPointBegin.X;
                                            IntersectPointEnd.Y = IntersectPointBegin.Y;
                                            if (intNewGraphicsPathMade == 1)
                                            {
                                                Int32 k1 = mintConnectedLineCollectionFlippedWithNoDuplicatesCount;

                                                gpConnectedLineCollectionFlippedWithNoDuplicates[k1] = new GraphicsPath();
                                                mintConnectedLineCollectionFlippedWithNoDuplicatesCount += 1;

                                                gpConnectedLineCollectionFlippedWithNoDuplicates[k1].AddLine(IntersectPointMid, IntersectPointEnd);
                                                intNewGraphicsPathMade = 0;
                                            }
                                            else
                                            {
                                                Int32 k1 = mintConnectedLineCollectionFlippedWithNoDuplicatesCount - 1;
                                                gpConnectedLineCollectionFlippedWithNoDuplicates[k1].AddLine(IntersectPointMid, IntersectPointEnd);
                                            }

                                            currentIntersectPoint = -1;

                                        }
                                    }
                                    else
                                    {
                                        if (currentIntersectState == 1)
                                        {
                                            currentIntersectState = 2;
                                            IntersectPointEnd.Y = IntersectPointBegin.Y;
                                            IntersectPointEnd.X = IntersectPointBegin.X;

                                            if (intNewGraphicsPathMade == 1)
                                            {
                                                Int32 k1 = mintConnectedLineCollectionFlippedWithNoDuplicatesCount;

                                                gpConnectedLineCollectionFlippedWithNoDuplicates[k1] = new GraphicsPath();
                                                mintConnectedLineCollectionFlippedWithNoDuplicatesCount += 1;

                                                gpConnectedLineCollectionFlippedWithNoDuplicates[k1].AddLine(IntersectPointMid, IntersectPointEnd);
                                                intNewGraphicsPathMade = 0;
                                            }
                                            else
                                            {
                                                Int32 k1 = mintConnectedLineCollectionFlippedWithNoDuplicatesCount - 1;
                                                gpConnectedLineCollectionFlippedWithNoDuplicates[k1].AddLine(IntersectPointMid, IntersectPointEnd);
                                            }

                                            currentIntersectPoint = -1;

                                            intNewGraphicsPathMade = 1;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        //just a numpty line that doesn't connect to anything else, just make sure there is something in there because there is a clone in earlier code to start it
                        Int32 k1 = mintConnectedLineCollectionFlippedWithNoDuplicatesCount - 1;

                        // A sloped segment is added whole to the newest output slot, count - 1.
                        // Since the count is at least 1, this can be slot 0, the copy of the first
                        // collection. The null test creates the slot if it is empty.
                        if (gpConnectedLineCollectionFlippedWithNoDuplicates[k1] == null)
                        {
                            gpConnectedLineCollectionFlippedWithNoDuplicates[k1] = new GraphicsPath();
                        }
                        gpConnectedLineCollectionFlippedWithNoDuplicates[k1].AddLine(p1, p2);
                    }
                }
            }
        }

        /// <summary>
        /// Rasterising variant with a 3-pixel red pen. Each walk stops one pixel short of p2, and a
        /// run's end is set one pixel back to its last red pixel. Output goes to slot count, the
        /// next free slot, instead of count - 1. The output flag is reset for every segment, so
        /// runs do not carry into the next segment's path through it.
        /// </summary>
        private void TakeOutDuplicates3()
        {
            //Version 3 of take out duplicates
            //1)makes a path graph
            //2)looks for intersetcting lines
            //3)takes one segment which is intersecting, draw in red, and raw all other connected linecollections behind - it in black
            //4)go pixel by pixel, when it hits red, hold on to the last pixel point.  When it hits black. create a path connecting the start and stop pixels.  Include the end pixel points
            //5)continue the line collection pixel by pixel, markinging off intersecting segments as you go
            //but if the line collection does interect other segments again, make another line collection draw out all the duplicates that are still left
            //5)when done, the line collection is broken into multiple ones with no lines going back to itself


            Bitmap bit1 = new Bitmap(picTrace.Width, picTrace.Height);
            Graphics g = Graphics.FromImage(bit1);
            Rectangle rect = new Rectangle(0, 0, picTrace.Width, picTrace.Height);

            g.FillRectangle(BlackBrush, rect);

            // The red pen here is 3 pixels wide, while the earlier black outlines are 1 pixel wide,
            // so red stays showing along the sides of any shared track.
            Pen RedPen = new Pen(Color.Red, 3);


            Point p1 = new Point(0, 0);
            Point p2 = new Point(0, 0);



            //start the first line collection.


            gpConnectedLineCollectionFlippedWithNoDuplicates[0] = new GraphicsPath();

            // As in the other variants, slot 0 gets a copy of the first collection in sorted order
            // and is not cut.
            int intConnectedLineIndex = mintConnectedLineCollectionFlippedIndexSortedByBiggestFirst[0];
            gpConnectedLineCollectionFlippedWithNoDuplicates[0] = (GraphicsPath)gpConnectedLineCollectionFlipped[intConnectedLineIndex].Clone();

            // The count starts at 1, so slot 1 is the first free slot for cut pieces.
            mintConnectedLineCollectionFlippedWithNoDuplicatesCount = 1;

            // Each pass compares one collection against every collection ranked before it.
            for (Int32 i = 1; i < mintConnectedLineCollectionCount; i++)
            {
                Int32 index = mintConnectedLineCollectionFlippedIndexSortedByBiggestFirst[i];
                // Wiping the bitmap removes the previous pass's drawing before this collection is
                // painted.
                g.FillRectangle(BlackBrush, rect);

                // The red line is laid down before the black outlines so that black overwrites it
                // where tracks meet.
                g.DrawPath(RedPen, gpConnectedLineCollectionFlipped[index]);

                for (Int32 j = 0; j < i; j++)
                {
                    intConnectedLineIndex = mintConnectedLineCollectionFlippedIndexSortedByBiggestFirst[j];
                    // Each earlier collection is drawn as a black outline, so only its own track
                    // is painted over.
                    g.DrawPath(Pens.Black, gpConnectedLineCollectionFlipped[intConnectedLineIndex]);
                }



                // The bound here is <= PointCount - 2, so every segment is examined and k + 1
                // stays within the path.
                for (Int32 k = 0; k <= gpConnectedLineCollectionFlipped[index].PointCount - 2; k++)
                {
                    // Coordinates are rounded to whole pixels with Convert.ToInt32, halves to
                    // even, before the walk.
                    p1.X = Convert.ToInt32(gpConnectedLineCollectionFlipped[index].PathPoints[k].X);
                    p1.Y = Convert.ToInt32(gpConnectedLineCollectionFlipped[index].PathPoints[k].Y);
                    p2.X = Convert.ToInt32(gpConnectedLineCollectionFlipped[index].PathPoints[k + 1].X);
                    p2.Y = Convert.ToInt32(gpConnectedLineCollectionFlipped[index].PathPoints[k + 1].Y);

                    // GetPixel throws for a point outside the bitmap, so a segment that starts off
                    // the picture ends the method here.
                    bit1.GetPixel(p1.X, p1.Y);
                    bit1.GetPixel(p1.X, p1.Y);

                    Color RedColor = Color.Red;

                    // Holds -1 while no red run is open, otherwise the coordinate where the run
                    // began. It is reset for each segment.
                    Int32 currentIntersectPoint = -1;
                    Int32 currentIntersectState = 0;
                    //0 not started
                    //1 began intersect
                    //2 ended intersect

                    Point IntersectPointBegin = new Point(0, 0);
                    // IntersectPointMid holds the run's first pixel and IntersectPointEnd its
                    // closing pixel. Both start at (0,0) for each segment.
                    Point IntersectPointEnd = new Point(0, 0);
                    Point IntersectPointMid = new Point(0, 0);

                    // Reset to 1 for each segment, so the first run that closes in a segment looks
                    // for a fresh slot.
                    Int32 intNewGraphicsPathMade = 1;

                    // Only horizontal or vertical segments are walked. A segment whose x and y
                    // both change is added whole in the else branch.
                    if (p1.X == p2.X || p1.Y == p2.Y)
                    {
                        if (p1.X == p2.X)
                        {
                            IntersectPointBegin.X = p1.X;
                            Int32 absoluteDiff = Math.Abs(p2.Y - p1.Y);
                            if (p1.Y < p2.Y)
                            {
                                // The loop uses <, so it tests p1 up to the pixel before p2: p1 =
                                // (10,5) and p2 = (10,12) test y = 5 to 11. A zero-length segment
                                // runs no iterations.
                                for (Int32 l = 0; l < absoluteDiff; l++)
                                {
                                    IntersectPointBegin.Y = p1.Y + l;
                                    // Red means the pixel is drawn by this collection and not
                                    // covered by an earlier one.
                                    if (IsRed(bit1, IntersectPointBegin))
                                    {
                                        // The first red pixel opens a run and becomes its start
                                        // point.
                                        if (currentIntersectPoint == -1)
                                        {
                                            currentIntersectPoint = IntersectPointBegin.Y;
                                            IntersectPointMid.X = IntersectPointBegin.X;
                                            IntersectPointMid.Y = IntersectPointBegin.Y;
                                            currentIntersectState = 1;
                                        }
                                        else if (l == absoluteDiff - 1)
                                        {
                                            // On the last walked pixel an open run is closed with
                                            // its end one pixel back, at y - 1.
                                            IntersectPointEnd.X = IntersectPointBegin.X;
                                            IntersectPointEnd.Y = IntersectPointBegin.Y - 1;
                                            // k1 is the next free slot. A path is created there
                                            // only if the slot is empty, and the count rises only
                                            // if the flag is also 1. If the slot already holds a
                                            // path, the line joins it and the count stays the
                                            // same.
                                            Int32 k1 = mintConnectedLineCollectionFlippedWithNoDuplicatesCount;
                                            if (gpConnectedLineCollectionFlippedWithNoDuplicates[k1] == null)
                                            {
                                                gpConnectedLineCollectionFlippedWithNoDuplicates[k1] = new GraphicsPath();

                                                if (intNewGraphicsPathMade == 1)
                                                {
                                                    mintConnectedLineCollectionFlippedWithNoDuplicatesCount += 1;
                                                    intNewGraphicsPathMade = 0;
                                                }
                                            }

                                            gpConnectedLineCollectionFlippedWithNoDuplicates[k1].AddLine(IntersectPointMid, IntersectPointEnd);

                                            // Clearing the marker lets a later red pixel on this
                                            // segment open a new run.
                                            currentIntersectPoint = -1;
                                        }
                                    }
                                    else
                                    {
                                        if (currentIntersectState == 1)
                                        {
                                            // Setting the flag before the slot test lets each run
                                            // closed by a non-red pixel raise the count and take a
                                            // new slot.
                                            intNewGraphicsPathMade = 1;
                                            currentIntersectState = 2;

                                            IntersectPointEnd.X = IntersectPointBegin.X;
                                            // The end is the last red pixel, one before this one.
                                            // Example: red at y = 5 to 8 and black at y = 9 give
                                            // the line (10,5)-(10,8).
                                            IntersectPointEnd.Y = IntersectPointBegin.Y - 1;

                                            Int32 k1 = mintConnectedLineCollectionFlippedWithNoDuplicatesCount;
                                            if (gpConnectedLineCollectionFlippedWithNoDuplicates[k1] == null)
                                            {
                                                gpConnectedLineCollectionFlippedWithNoDuplicates[k1] = new GraphicsPath();

                                                if (intNewGraphicsPathMade == 1)
                                                {
                                                    mintConnectedLineCollectionFlippedWithNoDuplicatesCount += 1;
                                                    intNewGraphicsPathMade = 0;
                                                }
                                            }

                                            gpConnectedLineCollectionFlippedWithNoDuplicates[k1].AddLine(IntersectPointMid, IntersectPointEnd);

                                            currentIntersectPoint = -1;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                //p1.Y > p2.Y

                                for (Int32 l = 0; l < absoluteDiff; l++)
                                {
                                    // Upward walk in y, from p1 toward p2, stopping one pixel
                                    // short of p2.
                                    IntersectPointBegin.Y = p1.Y - l;
                                    // A red pixel opens a run or extends the open one; a non-red
                                    // pixel closes it.
                                    if (IsRed(bit1, IntersectPointBegin))
                                    {
                                        if (currentIntersectPoint == -1)
                                        {
                                            currentIntersectPoint = IntersectPointBegin.Y;
                                            IntersectPointMid.X = IntersectPointBegin.X;
                                            IntersectPointMid.Y = IntersectPointBegin.Y;
                                            currentIntersectState = 1;
                                        }
                                        else if (l == absoluteDiff - 1)
                                        {
                                            IntersectPointEnd.X = IntersectPointBegin.X;
                                            // One pixel back along an upward walk is y + 1, so the
                                            // end is the last red pixel already passed.
                                            IntersectPointEnd.Y = IntersectPointBegin.Y + 1;
                                            Int32 k1 = mintConnectedLineCollectionFlippedWithNoDuplicatesCount;
                                            if (gpConnectedLineCollectionFlippedWithNoDuplicates[k1] == null)
                                            {
                                                gpConnectedLineCollectionFlippedWithNoDuplicates[k1] = new GraphicsPath();

                                                if (intNewGraphicsPathMade == 1)
                                                {
                                                    mintConnectedLineCollectionFlippedWithNoDuplicatesCount += 1;
                                                    intNewGraphicsPathMade = 0;
                                                }
                                            }

                                            gpConnectedLineCollectionFlippedWithNoDuplicates[k1].AddLine(IntersectPointMid, IntersectPointEnd);

                                            currentIntersectPoint = -1;
                                        }
                                    }
                                    else
                                    {
                                        if (currentIntersectState == 1)
                                        {
                                            intNewGraphicsPathMade = 1;
                                            currentIntersectState = 2;
                                            IntersectPointEnd.X = IntersectPointBegin.X;
                                            // Closed by a non-red pixel; y + 1 is the last red
                                            // pixel of this upward walk.
                                            IntersectPointEnd.Y = IntersectPointBegin.Y + 1;

                                            Int32 k1 = mintConnectedLineCollectionFlippedWithNoDuplicatesCount;
                                            if (gpConnectedLineCollectionFlippedWithNoDuplicates[k1] == null)
                                            {
                                                gpConnectedLineCollectionFlippedWithNoDuplicates[k1] = new GraphicsPath();

                                                if (intNewGraphicsPathMade == 1)
                                                {
                                                    mintConnectedLineCollectionFlippedWithNoDuplicatesCount += 1;
                                                    intNewGraphicsPathMade = 0;
                                                }
                                            }
                                            gpConnectedLineCollectionFlippedWithNoDuplicates[k1].AddLine(IntersectPointMid, IntersectPointEnd);

                                            currentIntersectPoint = -1;
                                        }
                                    }
                                }
                            }
                        }
                        else if (p1.Y == p2.Y)
                        {
                            IntersectPointBegin.Y = p1.Y;
                            Int32 absoluteDiff = Math.Abs(p2.X - p1.X);
                            if (p1.X < p2.X)
                            {
                                // Left to right along x, testing p1.X up to p2.X - 1.
                                for (Int32 l = 0; l < absoluteDiff; l++)
                                {
                                    IntersectPointBegin.X = p1.X + l;
                                    if (IsRed(bit1, IntersectPointBegin))
                                    {
                                        if (currentIntersectPoint == -1)
                                        {
                                            currentIntersectPoint = IntersectPointBegin.X;
                                            IntersectPointMid.X = IntersectPointBegin.X;
                                            IntersectPointMid.Y = IntersectPointBegin.Y;
                                            currentIntersectState = 1;
                                        }
                                        else if (l == absoluteDiff - 1)
                                        {
                                            // One pixel back along a rightward walk is x - 1.
                                            IntersectPointEnd.X = IntersectPointBegin.X - 1;
                                            IntersectPointEnd.Y = IntersectPointBegin.Y;
                                            Int32 k1 = mintConnectedLineCollectionFlippedWithNoDuplicatesCount;
                                            if (gpConnectedLineCollectionFlippedWithNoDuplicates[k1] == null)
                                            {
                                                gpConnectedLineCollectionFlippedWithNoDuplicates[k1] = new GraphicsPath();

                                                if (intNewGraphicsPathMade == 1)
                                                {
                                                    mintConnectedLineCollectionFlippedWithNoDuplicatesCount += 1;
                                                    intNewGraphicsPathMade = 0;
                                                }
                                            }

                                            gpConnectedLineCollectionFlippedWithNoDuplicates[k1].AddLine(IntersectPointMid, IntersectPointEnd);

                                            currentIntersectPoint = -1;
                                        }
                                    }
                                    else
                                    {
                                        // A non-red pixel closes the open run, if there is one.
                                        if (currentIntersectState == 1)
                                        {
                                            // Example: p1 = (3,7) and p2 = (10,7), with red at x =
                                            // 3 to 5 and black at x = 6, give the line
                                            // (3,7)-(5,7).
                                            intNewGraphicsPathMade = 1;
                                            currentIntersectState = 2;
                                            IntersectPointEnd.Y = IntersectPointBegin.Y;
                                            IntersectPointEnd.X = IntersectPointBegin.X - 1;
                                            Int32 k1 = mintConnectedLineCollectionFlippedWithNoDuplicatesCount;
                                            if (gpConnectedLineCollectionFlippedWithNoDuplicates[k1] == null)
                                            {
                                                gpConnectedLineCollectionFlippedWithNoDuplicates[k1] = new GraphicsPath();

                                                if (intNewGraphicsPathMade == 1)
                                                {
                                                    mintConnectedLineCollectionFlippedWithNoDuplicatesCount += 1;
                                                    intNewGraphicsPathMade = 0;
                                                }
                                            }

                                            gpConnectedLineCollectionFlippedWithNoDuplicates[k1].AddLine(IntersectPointMid, IntersectPointEnd);
                                            currentIntersectPoint = -1;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                //p1.X > p2.X
                                for (Int32 l = 0; l < absoluteDiff; l++)
                                {
                                    // Right to left along x, testing p1.X down to p2.X + 1.
                                    IntersectPointBegin.X = p1.X - l;
                                    if (IsRed(bit1, IntersectPointBegin))
                                    {
                                        if (currentIntersectPoint == -1)
                                        {
                                            currentIntersectPoint = IntersectPointBegin.X;
                                            IntersectPointMid.X = IntersectPointBegin.X;
                                            IntersectPointMid.Y = IntersectPointBegin.Y;
                                            currentIntersectState = 1;
                                        }

                                        // A separate if, so a run that opens on the last walked
                                        // pixel is also handled here. When the flag is 1, slot k1
                                        // gets a new path whether or not it was empty, and the
                                        // count rises.
                                        if (l == absoluteDiff - 1)
                                        {
                                            Int32 k1 = mintConnectedLineCollectionFlippedWithNoDuplicatesCount;
                                            if (intNewGraphicsPathMade == 1)
                                            {
                                                gpConnectedLineCollectionFlippedWithNoDuplicates[k1] = new GraphicsPath();
                                                mintConnectedLineCollectionFlippedWithNoDuplicatesCount += 1;
                                                intNewGraphicsPathMade = 0;
                                            }

                                            gpConnectedLineCollectionFlippedWithNoDuplicates[k1].AddLine(IntersectPointMid, IntersectPointEnd);

                                            currentIntersectPoint = -1;
                                        }
                                    }
                                    else if (currentIntersectState == 1)
                                    {
                                        // Closed by a non-red pixel; x + 1 is the last red pixel
                                        // of a leftward walk.
                                        intNewGraphicsPathMade = 1;
                                        currentIntersectState = 2;
                                        IntersectPointEnd.Y = IntersectPointBegin.Y;
                                        IntersectPointEnd.X = IntersectPointBegin.X + 1;
                                        Int32 k1 = mintConnectedLineCollectionFlippedWithNoDuplicatesCount;
                                        if (gpConnectedLineCollectionFlippedWithNoDuplicates[k1] == null)
                                        {
                                            gpConnectedLineCollectionFlippedWithNoDuplicates[k1] = new GraphicsPath();

                                            if (intNewGraphicsPathMade == 1)
                                            {
                                                mintConnectedLineCollectionFlippedWithNoDuplicatesCount += 1;
                                                intNewGraphicsPathMade = 0;
                                            }
                                        }

                                        gpConnectedLineCollectionFlippedWithNoDuplicates[k1].AddLine(IntersectPointMid, IntersectPointEnd);

                                        currentIntersectPoint = -1;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        //just a numpty line that doesn't connect to anything else, just make sure there is something in there because there is a clone in earlier code to start it
                        Int32 k1 = mintConnectedLineCollectionFlippedWithNoDuplicatesCount;
                        // The flag is always 1 here, since it was reset for this segment and no
                        // walk ran. The sloped segment goes whole into slot k1, the next free
                        // slot, which is created if empty. The count is not raised, so later
                        // sloped segments, and runs whose slot test finds this path, keep adding
                        // to it.
                        if (intNewGraphicsPathMade == 1)
                        {
                            if (gpConnectedLineCollectionFlippedWithNoDuplicates[k1] == null)
                            {
                                gpConnectedLineCollectionFlippedWithNoDuplicates[k1] = new GraphicsPath();
                            }
                        }

                        gpConnectedLineCollectionFlippedWithNoDuplicates[k1].AddLine(p1, p2);

                    }
                }
            }
        }

        /// <summary>
        /// Returns true only for a pixel whose alpha, red, green and blue all equal those of
        /// Color.Red, that is opaque pure red. Any blended pixel counts as not red. The components
        /// are compared one by one because Color equality also checks whether a colour is a named
        /// one, so a GetPixel result never equals Color.Red with ==.
        /// </summary>
        private bool IsRed(Bitmap bmp, Point p)
        {
            // GetPixel throws ArgumentOutOfRangeException for a point outside the bitmap.
            Color PixelColor = bmp.GetPixel(p.X, p.Y);
            Color RedColor = Color.Red;

            if (PixelColor.A == RedColor.A && PixelColor.R == RedColor.R && PixelColor.G == RedColor.G && PixelColor.B == RedColor.B)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Non-raster variant. MarkDuplicates(index) fills mintConnectedLineDuplicates, and the
        /// code treats entries equal to 1 as marked. Marked entries are trimmed from the start and
        /// end of each collection, and the remaining point range is rebuilt as line segments in new
        /// output slots. Point coordinates stay as floats, with no rounding.
        /// </summary>
        private void TakeOutDuplicates2()
        {
            //Version 2 of take out duplicates
            //1)makes the path geometry
            //2)first identifys any duplicates
            //3)works through the path geometry line by line, lining up the index to the path point and determins if a duplacte path
            //4)cuts out duplicates

            GraphicsPath[] gpConnectedLineCollectionSegments = new GraphicsPath[4000];

            gpConnectedLineCollectionFlippedWithNoDuplicates[0] = new GraphicsPath();

            int intConnectedLineIndex = mintConnectedLineCollectionFlippedIndexSortedByBiggestFirst[0];
            // Slot 0 is replaced by a copy of the first collection in sorted order, which is kept
            // whole.
            gpConnectedLineCollectionFlippedWithNoDuplicates[0] = (GraphicsPath)gpConnectedLineCollectionFlipped[intConnectedLineIndex].Clone();

            mintConnectedLineCollectionFlippedWithNoDuplicatesCount = 1;

            // Each pass handles one later collection in sorted order.
            for (Int32 i = 1; i < mintConnectedLineCollectionCount; i++)
            {
                Int32 index = mintConnectedLineCollectionFlippedIndexSortedByBiggestFirst[i];
                // A fresh path with an open figure goes into the next free slot. It is replaced
                // below by a copy or by run paths. If the collection yields nothing, the count
                // does not move and the next pass overwrites the slot.
                gpConnectedLineCollectionFlippedWithNoDuplicates[mintConnectedLineCollectionFlippedWithNoDuplicatesCount] = new GraphicsPath();
                gpConnectedLineCollectionFlippedWithNoDuplicates[mintConnectedLineCollectionFlippedWithNoDuplicatesCount].StartFigure();

                // Lower bound for the backward scan from the last point.
                Int32 start = 0;
                Int32 startpoint = -1;
                Int32 stoppoint = -1;
                // Start and stop point indexes of each kept run, with room for 4000 runs.
                Int32[] startpoints = new Int32[4000];
                Int32[] stoppoints = new Int32[4000];

                // Both flag arrays are cleared for each collection so marks from the previous one
                // do not carry over before MarkDuplicates writes this one's marks.
                Array.Clear(mintConnectedLineDuplicates, 0, mintConnectedLineDuplicates.Length);
                Array.Clear(mintConnectedLineSkip, 0, mintConnectedLineSkip.Length);

                MarkDuplicates(index);
                Int32 j2, j3;

                // If the first entry is marked, scan forward for the first unmarked one, which
                // becomes startpoint. If every entry up to PointCount - 2 is marked, startpoint
                // stays -1 and the collection gives no output.
                if (mintConnectedLineDuplicates[0] == 1)
                {
                    for (Int32 j = 0; j <= gpConnectedLineCollectionFlipped[index].PointCount - 2; j++)
                    {
                        if (mintConnectedLineDuplicates[j] == 1)
                        {
                            mintConnectedLineSkip[0] = 1;
                        }
                        else
                        {
                            startpoint = j;
                            break;
                        }
                    }
                }
                else //First line is not a duplicate
                {
                    startpoint = 0;
                }

                if (startpoint != -1) //Line not exluded
                {
                    // If the last point's entry is marked, scan backward, setting skip on each
                    // marked entry, until the first unmarked one, which becomes stoppoint.
                    // Example: 10 points with entries 8 and 9 marked give stoppoint 7.
                    if (mintConnectedLineDuplicates[gpConnectedLineCollectionFlipped[index].PointCount - 1] == 1)
                    {
                        for (Int32 j = gpConnectedLineCollectionFlipped[index].PointCount - 1; j >= start; j--)
                        {
                            if (mintConnectedLineDuplicates[j] == 1)
                            {
                                mintConnectedLineSkip[j] = 1;
                            }
                            else
                            {
                                stoppoint = j;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // Nothing is marked at the end, so the range runs through the last point.
                        stoppoint = gpConnectedLineCollectionFlipped[index].PointCount - 1;
                    }

                    // j3 counts the runs found between startpoint and stoppoint.
                    j3 = 0;
                    if (stoppoint == -1) //first line in collection was not marked so add whole collection
                    {
                        // The whole collection is copied into the next free slot as one piece.
                        gpConnectedLineCollectionFlippedWithNoDuplicates[mintConnectedLineCollectionFlippedWithNoDuplicatesCount] =
                          (GraphicsPath)gpConnectedLineCollectionFlipped[index].Clone();
                        mintConnectedLineCollectionFlippedWithNoDuplicatesCount += 1;
                    }
                    else
                    {
                        // j2 is 1 while a run of unskipped entries is open. A skipped entry after
                        // an open run ends it at the entry before, and a run still open at the end
                        // is closed at stoppoint.
                        j2 = 0;
                        for (Int32 j = startpoint; j <= stoppoint; j++)
                        {
                            if (mintConnectedLineSkip[j] == 0 && j2 == 0)
                            {
                                startpoints[j3] = j;
                                j2 = 1;
                            }
                            else if (mintConnectedLineSkip[j] == 1 && j2 == 1)
                            {
                                stoppoints[j3] = j - 1;
                                j3 += 1;
                                j2 = 0;
                            }
                        }

                        if (j2 == 1)
                        {
                            stoppoints[j3] = stoppoint;
                            j3 += 1;
                        }

                        // Each run becomes its own path in the next free slot.
                        for (Int32 j = 0; j <= j3 - 1; j++)
                        {
                            gpConnectedLineCollectionFlippedWithNoDuplicates[mintConnectedLineCollectionFlippedWithNoDuplicatesCount] = new GraphicsPath();

                            // Points startpoints[j] to stoppoints[j] give stoppoints[j] -
                            // startpoints[j] lines, each from point k to point k + 1. Example: run
                            // 0 to 7 gives 7 lines. A run of one point leaves an empty path that
                            // still takes a slot.
                            for (Int32 k = startpoints[j]; k <= stoppoints[j] - 1; k++)
                            {
                                PointF p1 = new PointF(0, 0);
                                PointF p2 = new PointF(0, 0);
                                PointF p3 = new PointF(0, 0);
                                PointF p4 = new PointF(0, 0);

                                p1.X = gpConnectedLineCollectionFlipped[index].PathPoints[k].X;
                                p1.Y = gpConnectedLineCollectionFlipped[index].PathPoints[k].Y;
                                p2.X = gpConnectedLineCollectionFlipped[index].PathPoints[k + 1].X;
                                p2.Y = gpConnectedLineCollectionFlipped[index].PathPoints[k + 1].Y;

                                gpConnectedLineCollectionFlippedWithNoDuplicates[mintConnectedLineCollectionFlippedWithNoDuplicatesCount].AddLine(p1.X, p1.Y, p2.X, p2.Y);
                            }

                            // The count rises after each run, so the next run or collection gets a
                            // new slot.
                            mintConnectedLineCollectionFlippedWithNoDuplicatesCount++;
                        }
                    }
                }
            }
        }
    }
}
