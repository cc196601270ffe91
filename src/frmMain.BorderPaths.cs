/*
 * Traces the edge of a red pixel region in a bitmap into a GraphicsPath, and redraws the currently
 * selected board objects as orange highlights. Each of the three tracing methods accepts only a
 * start pixel that is opaque pure red and returns 0 for any other colour. The first two walk to
 * the region's upper-left edge, then follow the outline clockwise and add one segment at each
 * change of direction. The pixel-by-pixel variant adds a one-pixel segment for every boundary
 * step. RePathAndReDrawSelectedObjects reads the form's parallel per-object arrays for each
 * selected index, draws a highlight chosen by object type, and rebuilds the object list text.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Management;
using System.Windows.Forms;
using Ionic.Zip;

#endregion

namespace PCBMaker
{
    // ===========================================================================

    public partial class frmMain : System.Windows.Forms.Form
    {
        // -----------------------------------------------------------------------------

        private int GetPathOfBorderFromPoint(Bitmap bmp, System.Drawing.Point p, out GraphicsPath gp, out System.Drawing.Point PointOfFirstTimeToHitWall)
        {
            // Returns 0 when the start pixel is not red or the time check trips, and 1 when the
            // outline closes or the walk dead-ends. gp receives the segments.
            // PointOfFirstTimeToHitWall stays (0,0) because nothing in this method assigns it
            // again.
            PointOfFirstTimeToHitWall = new System.Drawing.Point(0, 0);
            gp = new GraphicsPath();
            GraphicsPath gp2 = new GraphicsPath();
            System.Drawing.Point p2 = new System.Drawing.Point(0, 0);
            System.Drawing.Point[] pntsPixelNeighbors = new System.Drawing.Point[50000];
            System.Drawing.Point pntLast = new System.Drawing.Point();
            System.Drawing.Point pntLastPixel = new System.Drawing.Point();
            // The start pixel is read without a bounds check, so p must lie inside the bitmap;
            // GetPixel throws ArgumentOutOfRangeException for coordinates outside it.
            Color PixelColor = bmp.GetPixel(p.X, p.Y);
            Color BoundaryColor = Color.Red;

            // The segment log goes into a TextBox created here and given lstPCBFiles's position
            // and size. It is a local of this call, so its text is lost when the method returns.
            TextBox txtDebugConsole = new TextBox();
            txtDebugConsole.Left = lstPCBFiles.Left;
            txtDebugConsole.Top = lstPCBFiles.Top;
            txtDebugConsole.Width = lstPCBFiles.Width;
            txtDebugConsole.Height = lstPCBFiles.Height;
            txtDebugConsole.Visible = true;
            txtDebugConsole.BringToFront();

            // Boundary means exactly Color.Red, ARGB (255, 255, 0, 0). A pixel off by even one
            // channel fails this test, and the method returns 0 with an empty gp.
            if ((PixelColor.A != BoundaryColor.A) || (PixelColor.R != BoundaryColor.R) || (PixelColor.G != BoundaryColor.G) || (PixelColor.B != BoundaryColor.B))
            {
                return 0;
            }

            // dtmBeg1 and dtmEnd1 are form members, not locals, so the timing start is shared
            // state that is set only after the colour check passes.
            dtmBeg1 = System.DateTime.Now;

            while ((PixelColor.A == BoundaryColor.A) &&
                (PixelColor.R == BoundaryColor.R) &&
                (PixelColor.G == BoundaryColor.G) &&
                (PixelColor.B == BoundaryColor.B))
            {
                // Walking left until the first non-red pixel and then stepping back leaves p on
                // the leftmost red pixel of the start row. If the red run reaches column 0, the
                // probe at x = -1 makes GetPixel throw.
                p.X = p.X - 1;
                PixelColor = bmp.GetPixel(p.X, p.Y);
            }
            p.X = p.X + 1;
            PixelColor = bmp.GetPixel(p.X, p.Y);

            while ((PixelColor.A == BoundaryColor.A) &&
                (PixelColor.R == BoundaryColor.R) &&
                (PixelColor.G == BoundaryColor.G) &&
                (PixelColor.B == BoundaryColor.B))
            {
                // The same walk upward puts p on the topmost red pixel of that column, so the
                // pixel above the start is never red. The trace therefore begins heading right
                // (state 0) along a top edge.
                p.Y = p.Y - 1;
                PixelColor = bmp.GetPixel(p.X, p.Y);
            }
            p.Y = p.Y + 1;
            // pntLast is the start of the segment being built. pntLastPixel stays at the start
            // point, and the trace ends when a turn or a rightward step lands exactly on it.
            pntLast.X = p.X;
            pntLast.Y = p.Y;
            pntLastPixel.X = p.X;
            pntLastPixel.Y = p.Y;
            // The traced segments are appended to this one figure and CloseFigure is not called
            // here, so closure comes from the last segment ending on the start pixel.
            gp.StartFigure();

            System.Drawing.Point pntStartLoc = new System.Drawing.Point();
            pntStartLoc.X = p.X;
            pntStartLoc.Y = p.Y;
            // mintHitCount is the heading: 0 right, 1 down, 2 left, 3 up. Each state first tries
            // the counterclockwise turn toward the outside, then goes straight, then tries the
            // clockwise turn. This keeps the non-red side on the walker's left and carries it
            // clockwise around the region on screen.
            int mintHitCount = 0;
            System.Drawing.Color[] colPixelCheckColors = new System.Drawing.Color[10];

            string strMsg = "";
            // strMsg collects the starting point and then one line per loop pass for every visited
            // pixel, so it grows with the outline length. It stays local to the method.
            strMsg = "Starting Point: (" + p.X.ToString() + ", " + p.Y.ToString() + ")\r\n";

            while(true)
            {
                strMsg = strMsg + "(" + p.X.ToString() + ", " + p.Y.ToString() + ")\r\n";

                dtmEnd1 = System.DateTime.Now;
                TimeSpan t = dtmEnd1 - dtmBeg1;
                // The test reads TimeSpan.Seconds, the seconds component of the span, and compares
                // it with 5. When it trips, the user gets a message box and the method returns 0,
                // with gp holding whatever segments were already added.
                if(t.Seconds > 5)
                {
                    System.Windows.Forms.MessageBox.Show("Unable to Generate Traces. Try hitting the Undo button until the traces can be generated.");
                    return 0;
                }

                // Worked example for a 3x3 red square at x 10..12, y 20..22, started from (11,21).
                // The walks move p to (10,20). State 0 steps right to (12,20), finds nothing red
                // up or right, adds (10,20)-(12,20) and turns down. State 1 adds (12,20)-(12,22)
                // and state 2 adds (12,22)-(10,22). State 3 climbs to (10,20), turns right there,
                // adds (10,22)-(10,20) and returns 1 because p equals the start.
                if (mintHitCount == 0)
                {
                    // A red pixel above means the outline bends outward. The run ending at p
                    // becomes a segment, the heading changes to up (3) and p moves onto that
                    // pixel.
                    PixelColor = bmp.GetPixel(p.X, p.Y - 1);
                    if ((PixelColor.A == BoundaryColor.A) &&
                        (PixelColor.R == BoundaryColor.R) &&
                        (PixelColor.G == BoundaryColor.G) &&
                        (PixelColor.B == BoundaryColor.B))
                    {
                        gp.AddLine(pntLast.X, pntLast.Y, p.X, p.Y);
                        txtDebugConsole.Text = txtDebugConsole.Text + pntLast.X.ToString() + ", " + pntLast.Y.ToString() + ", " + p.X.ToString() + ", " + p.Y.ToString() + "\r\n";
                        // Closing happens when a turn falls on the start pixel, or when a straight
                        // run to the right reaches it.
                        if ((pntLastPixel.X == p.X) && (pntLastPixel.Y == p.Y))
                        {
                            return 1;
                        }
                        // After a turn the corner becomes the start of the next segment, so a
                        // straight run of any length ends up as a single line.
                        pntLast.X = p.X;
                        pntLast.Y = p.Y;
                        p.Y = p.Y - 1;
                        mintHitCount = 3;
                        continue;
                    }
                    else
                    {
                        // No bend upward, so the run continues right while the next pixel is red.
                        // No segment is added for a straight step unless it reaches the start pixel.
                        PixelColor = bmp.GetPixel(p.X + 1, p.Y);
                        if ((PixelColor.A == BoundaryColor.A) &&
                            (PixelColor.R == BoundaryColor.R) &&
                            (PixelColor.G == BoundaryColor.G) &&
                            (PixelColor.B == BoundaryColor.B))
                        {
                            p.X = p.X + 1;
                            if ((pntLastPixel.X == p.X) && (pntLastPixel.Y == p.Y))
                            {
                                gp.AddLine(pntLast.X, pntLast.Y, p.X, p.Y);
                                return 1;
                            }
                        }
                        else
                        {
                            // Nothing red up or right leaves only the clockwise turn downward. The
                            // segment up to this corner is recorded before the heading changes to
                            // 1.
                            PixelColor = bmp.GetPixel(p.X, p.Y + 1);
                            if ((PixelColor.A == BoundaryColor.A) &&
                                (PixelColor.R == BoundaryColor.R) &&
                                (PixelColor.G == BoundaryColor.G) &&
                                (PixelColor.B == BoundaryColor.B))
                            {
                                double dblDistance3 = GetDistance(pntLast.X, pntLast.Y, p.X, p.Y);
                                gp.AddLine(pntLast.X, pntLast.Y, p.X, p.Y);
                                txtDebugConsole.Text = txtDebugConsole.Text + pntLast.X.ToString() + ", " + pntLast.Y.ToString() + ", " + p.X.ToString() + ", " + p.Y.ToString() + "\r\n";
                                if ((pntLastPixel.X == p.X) && (pntLastPixel.Y == p.Y))
                                {
                                    return 1;
                                }

                                pntLast.X = p.X;
                                pntLast.Y = p.Y;
                                p.Y = p.Y + 1;
                                mintHitCount = 1;
                                continue;
                            }
                            else
                            {
                                // No red pixel up, right or down ends the walk. The break falls
                                // through to the final return 1, leaving gp as an open chain of
                                // segments.
                                break;
                            }
                        }
                    }
                }
                else if (mintHitCount == 1)
                {
                    // Heading down (state 1): a red pixel to the right is the outward turn, so the
                    // vertical run ends here and the heading becomes right (0).
                    PixelColor = bmp.GetPixel(p.X + 1, p.Y);
                    if ((PixelColor.A == BoundaryColor.A) &&
                        (PixelColor.R == BoundaryColor.R) &&
                        (PixelColor.G == BoundaryColor.G) &&
                        (PixelColor.B == BoundaryColor.B))
                    {
                        double dblDistance3 = GetDistance(pntLast.X, pntLast.Y, p.X, p.Y);
                        gp.AddLine(pntLast.X, pntLast.Y, p.X, p.Y);
                        txtDebugConsole.Text = txtDebugConsole.Text + pntLast.X.ToString() + ", " + pntLast.Y.ToString() + ", " + p.X.ToString() + ", " + p.Y.ToString() + "\r\n";
                        if ((pntLastPixel.X == p.X) && (pntLastPixel.Y == p.Y))
                        {
                            return 1;
                        }
                        pntLast.X = p.X;
                        pntLast.Y = p.Y;
                        p.X = p.X + 1;
                        mintHitCount = 0;
                        continue;
                    }
                    else
                    {
                        // Otherwise the walk continues straight down without adding a segment.
                        // Only when down is also blocked does it try the clockwise turn to the
                        // left.
                        PixelColor = bmp.GetPixel(p.X, p.Y + 1);
                        if ((PixelColor.A == BoundaryColor.A) &&
                            (PixelColor.R == BoundaryColor.R) &&
                            (PixelColor.G == BoundaryColor.G) &&
                            (PixelColor.B == BoundaryColor.B))
                        {
                            p.Y = p.Y + 1;
                        }
                        else
                        {
                            // Blocked right and below: turning left (2) closes off the downward
                            // run as a segment.
                            PixelColor = bmp.GetPixel(p.X - 1, p.Y);
                            if ((PixelColor.A == BoundaryColor.A) &&
                                (PixelColor.R == BoundaryColor.R) &&
                                (PixelColor.G == BoundaryColor.G) &&
                                (PixelColor.B == BoundaryColor.B))
                            {
                                double dblDistance3 = GetDistance(pntLast.X, pntLast.Y, p.X, p.Y);
                                gp.AddLine(pntLast.X, pntLast.Y, p.X, p.Y);
                                txtDebugConsole.Text = txtDebugConsole.Text + pntLast.X.ToString() + ", " + pntLast.Y.ToString() + ", " + p.X.ToString() + ", " + p.Y.ToString() + "\r\n";
                                if ((pntLastPixel.X == p.X) && (pntLastPixel.Y == p.Y))
                                {
                                    return 1;
                                }
                                pntLast.X = p.X;
                                pntLast.Y = p.Y;
                                p.X = p.X - 1;
                                mintHitCount = 2;
                                continue;
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                }
                else if (mintHitCount == 2)
                {
                    // Heading left (state 2): the pixel below is the outward side and is tried
                    // before continuing left.
                    PixelColor = bmp.GetPixel(p.X, p.Y + 1);
                    if ((PixelColor.A == BoundaryColor.A) &&
                        (PixelColor.R == BoundaryColor.R) &&
                        (PixelColor.G == BoundaryColor.G) &&
                        (PixelColor.B == BoundaryColor.B))
                    {
                        double dblDistance3 = GetDistance(pntLast.X, pntLast.Y, p.X, p.Y);
                        gp.AddLine(pntLast.X, pntLast.Y, p.X, p.Y);
                        txtDebugConsole.Text = txtDebugConsole.Text + pntLast.X.ToString() + ", " + pntLast.Y.ToString() + ", " + p.X.ToString() + ", " + p.Y.ToString() + "\r\n";
                        if ((pntLastPixel.X == p.X) && (pntLastPixel.Y == p.Y))
                        {
                            return 1;
                        }
                        pntLast.X = p.X;
                        pntLast.Y = p.Y;
                        p.Y = p.Y + 1;
                        mintHitCount = 1;
                        continue;
                    }
                    else
                    {
                        PixelColor = bmp.GetPixel(p.X - 1, p.Y);
                        if ((PixelColor.A == BoundaryColor.A) &&
                            (PixelColor.R == BoundaryColor.R) &&
                            (PixelColor.G == BoundaryColor.G) &&
                            (PixelColor.B == BoundaryColor.B))
                        {
                            // A straight step left adds no segment and is not compared with the
                            // start pixel.
                            p.X = p.X - 1;
                        }
                        else
                        {
                            // Blocked below and to the left: the walk turns up (3), which leads it
                            // back along the left side toward the start.
                            PixelColor = bmp.GetPixel(p.X, p.Y - 1);
                            if ((PixelColor.A == BoundaryColor.A) &&
                                (PixelColor.R == BoundaryColor.R) &&
                                (PixelColor.G == BoundaryColor.G) &&
                                (PixelColor.B == BoundaryColor.B))
                            {
                                double dblDistance3 = GetDistance(pntLast.X, pntLast.Y, p.X, p.Y);
                                gp.AddLine(pntLast.X, pntLast.Y, p.X, p.Y);
                                txtDebugConsole.Text = txtDebugConsole.Text + pntLast.X.ToString() + ", " + pntLast.Y.ToString() + ", " + p.X.ToString() + ", " + p.Y.ToString() + "\r\n";
                                if ((pntLastPixel.X == p.X) && (pntLastPixel.Y == p.Y))
                                {
                                    return 1;
                                }
                                pntLast.X = p.X;
                                pntLast.Y = p.Y;
                                p.Y = p.Y - 1;
                                mintHitCount = 3;
                                continue;
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                }
                else if (mintHitCount == 3)
                {
                    // Heading up (state 3): left is the outward side, and turning there switches
                    // the heading to left (2).
                    PixelColor = bmp.GetPixel(p.X - 1, p.Y);
                    if ((PixelColor.A == BoundaryColor.A) &&
                        (PixelColor.R == BoundaryColor.R) &&
                        (PixelColor.G == BoundaryColor.G) &&
                        (PixelColor.B == BoundaryColor.B))
                    {
                        double dblDistance3 = GetDistance(pntLast.X, pntLast.Y, p.X, p.Y);
                        gp.AddLine(pntLast.X, pntLast.Y, p.X, p.Y);
                        txtDebugConsole.Text = txtDebugConsole.Text + pntLast.X.ToString() + ", " + pntLast.Y.ToString() + ", " + p.X.ToString() + ", " + p.Y.ToString() + "\r\n";
                        if ((pntLastPixel.X == p.X) && (pntLastPixel.Y == p.Y))
                        {
                            return 1;
                        }
                        pntLast.X = p.X;
                        pntLast.Y = p.Y;
                        p.X = p.X - 1;
                        mintHitCount = 2;
                        continue;
                    }
                    else
                    {
                        // A straight step up is not compared with the start pixel, so closure on
                        // the left edge happens at the next turn onto the start pixel.
                        PixelColor = bmp.GetPixel(p.X, p.Y - 1);
                        if ((PixelColor.A == BoundaryColor.A) &&
                        (PixelColor.R == BoundaryColor.R) &&
                        (PixelColor.G == BoundaryColor.G) &&
                        (PixelColor.B == BoundaryColor.B))
                        {
                            p.Y = p.Y - 1;
                        }
                        else
                        {
                            // Blocked to the left and above: turning right sets the heading back
                            // to state 0 along the next top edge.
                            PixelColor = bmp.GetPixel(p.X + 1, p.Y);
                            if ((PixelColor.A == BoundaryColor.A) &&
                        (PixelColor.R == BoundaryColor.R) &&
                        (PixelColor.G == BoundaryColor.G) &&
                        (PixelColor.B == BoundaryColor.B))
                            {
                                double dblDistance3 = GetDistance(pntLast.X, pntLast.Y, p.X, p.Y);
                                gp.AddLine(pntLast.X, pntLast.Y, p.X, p.Y);
                                txtDebugConsole.Text = txtDebugConsole.Text + pntLast.X.ToString() + ", " + pntLast.Y.ToString() + ", " + p.X.ToString() + ", " + p.Y.ToString() + "\r\n";
                                if ((pntLastPixel.X == p.X) && (pntLastPixel.Y == p.Y))
                                {
                                    return 1;
                                }
                                pntLast.X = p.X;
                                pntLast.Y = p.Y;
                                p.X = p.X + 1;
                                mintHitCount = 0;
                                continue;
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // The assignments in this loop only ever produce 0 to 3, so these states are
                    // the only ones that keep the walk going.
                    break;
                }
            }

            // Reached only through a break, so a return of 1 does not by itself mean the outline
            // closed.
            return 1;
        }

        // -----------------------------------------------------------------------------

        private int GetPathOfBorderFromPointForRectangles(Bitmap bmp, System.Drawing.Point p, out GraphicsPath gp, out System.Drawing.Point PointOfFirstTimeToHitWall)
        {
            // Follows the same outward walk and four-state trace as GetPathOfBorderFromPoint, but
            // with no time limit. An outline that never turns or steps right onto its start pixel
            // and never dead-ends keeps the loop running.
            PointOfFirstTimeToHitWall = new System.Drawing.Point(0, 0);
            gp = new GraphicsPath();
            GraphicsPath gp2 = new GraphicsPath();
            System.Drawing.Point p2 = new System.Drawing.Point(0, 0);
            System.Drawing.Point[] pntsPixelNeighbors = new System.Drawing.Point[50000];
            System.Drawing.Point pntLast = new System.Drawing.Point();
            System.Drawing.Point pntLastPixel = new System.Drawing.Point();
            Color PixelColor = bmp.GetPixel(p.X, p.Y);
            Color BoundaryColor = Color.Red;

            // Segment ends are logged the same way as in GetPathOfBorderFromPoint. This variant
            // keeps no per-pixel trail and no timer.
            TextBox txtDebugConsole = new TextBox();
            txtDebugConsole.Left = lstPCBFiles.Left;
            txtDebugConsole.Top = lstPCBFiles.Top;
            txtDebugConsole.Width = lstPCBFiles.Width;
            txtDebugConsole.Height = lstPCBFiles.Height;
            txtDebugConsole.Visible = true;
            txtDebugConsole.BringToFront();

            // The empty branch lets only an exact Color.Red start pixel through; any other colour
            // returns 0 before any walking.
            if ((PixelColor.A == BoundaryColor.A) && (PixelColor.R == BoundaryColor.R) && (PixelColor.G == BoundaryColor.G) && (PixelColor.B == BoundaryColor.B))
            {
            }
            else
            {
                return 0;
            }

            // The leftward and then upward walks need a non-red pixel before the bitmap edge in
            // both directions, otherwise GetPixel throws on the out-of-range probe.
            while ((PixelColor.A == BoundaryColor.A) &&
                (PixelColor.R == BoundaryColor.R) &&
                (PixelColor.G == BoundaryColor.G) &&
                (PixelColor.B == BoundaryColor.B))
            {
                p.X = p.X - 1;
                PixelColor = bmp.GetPixel(p.X, p.Y);
            }
            p.X = p.X + 1;
            PixelColor = bmp.GetPixel(p.X, p.Y);

            while ((PixelColor.A == BoundaryColor.A) &&
                (PixelColor.R == BoundaryColor.R) &&
                (PixelColor.G == BoundaryColor.G) &&
                (PixelColor.B == BoundaryColor.B))
            {
                p.Y = p.Y - 1;
                PixelColor = bmp.GetPixel(p.X, p.Y);
            }
            p.Y = p.Y + 1;
            pntLast.X = p.X;
            pntLast.Y = p.Y;
            pntLastPixel.X = p.X;
            pntLastPixel.Y = p.Y;
            gp.StartFigure();

            System.Drawing.Point pntStartLoc = new System.Drawing.Point();
            pntStartLoc.X = p.X;
            pntStartLoc.Y = p.Y;
            int mintHitCount = 0;
            System.Drawing.Color[] colPixelCheckColors = new System.Drawing.Color[10];

            while (true)
            {
                // States mean the same as before (0 right, 1 down, 2 left, 3 up), with the outward
                // turn tried first, then straight, then the clockwise turn.
                if (mintHitCount == 0)
                {
                    PixelColor = bmp.GetPixel(p.X, p.Y - 1);
                    if ((PixelColor.A == BoundaryColor.A) &&
                        (PixelColor.R == BoundaryColor.R) &&
                        (PixelColor.G == BoundaryColor.G) &&
                        (PixelColor.B == BoundaryColor.B))
                    {
                        gp.AddLine(pntLast.X, pntLast.Y, p.X, p.Y);
                        txtDebugConsole.Text = txtDebugConsole.Text + pntLast.X.ToString() + ", " + pntLast.Y.ToString() + ", " + p.X.ToString() + ", " + p.Y.ToString() + "\r\n";
                        if ((pntLastPixel.X == p.X) && (pntLastPixel.Y == p.Y))
                        {
                            return 1;
                        }
                        pntLast.X = p.X;
                        pntLast.Y = p.Y;
                        p.Y = p.Y - 1;
                        mintHitCount = 3;
                        continue;
                    }
                    else
                    {
                        // Along a top edge the walk continues right while the next pixel is red.
                        // This straight step is the only one tested against the start pixel,
                        // because the walk can arrive back at the start pixel along the top row.
                        PixelColor = bmp.GetPixel(p.X + 1, p.Y);
                        if ((PixelColor.A == BoundaryColor.A) &&
                            (PixelColor.R == BoundaryColor.R) &&
                            (PixelColor.G == BoundaryColor.G) &&
                            (PixelColor.B == BoundaryColor.B))
                        {
                            p.X = p.X + 1;
                            if ((pntLastPixel.X == p.X) && (pntLastPixel.Y == p.Y))
                            {
                                gp.AddLine(pntLast.X, pntLast.Y, p.X, p.Y);
                                return 1;
                            }
                        }
                        else
                        {
                            PixelColor = bmp.GetPixel(p.X, p.Y + 1);
                            if ((PixelColor.A == BoundaryColor.A) &&
                                (PixelColor.R == BoundaryColor.R) &&
                                (PixelColor.G == BoundaryColor.G) &&
                                (PixelColor.B == BoundaryColor.B))
                            {
                                double dblDistance3 = GetDistance(pntLast.X, pntLast.Y, p.X, p.Y);
                                gp.AddLine(pntLast.X, pntLast.Y, p.X, p.Y);
                                txtDebugConsole.Text = txtDebugConsole.Text + pntLast.X.ToString() + ", " + pntLast.Y.ToString() + ", " + p.X.ToString() + ", " + p.Y.ToString() + "\r\n";
                                if ((pntLastPixel.X == p.X) && (pntLastPixel.Y == p.Y))
                                {
                                    return 1;
                                }

                                pntLast.X = p.X;
                                pntLast.Y = p.Y;
                                p.Y = p.Y + 1;
                                mintHitCount = 1;
                                continue;
                            }
                            else
                            {
                                // A dead end in any state leaves the loop and returns 1, so
                                // callers cannot tell an open chain from a closed outline by the
                                // return value.
                                break;
                            }
                        }
                    }
                }
                else if (mintHitCount == 1)
                {
                    PixelColor = bmp.GetPixel(p.X + 1, p.Y);
                    if ((PixelColor.A == BoundaryColor.A) &&
                        (PixelColor.R == BoundaryColor.R) &&
                        (PixelColor.G == BoundaryColor.G) &&
                        (PixelColor.B == BoundaryColor.B))
                    {
                        double dblDistance3 = GetDistance(pntLast.X, pntLast.Y, p.X, p.Y);
                        gp.AddLine(pntLast.X, pntLast.Y, p.X, p.Y);
                        txtDebugConsole.Text = txtDebugConsole.Text + pntLast.X.ToString() + ", " + pntLast.Y.ToString() + ", " + p.X.ToString() + ", " + p.Y.ToString() + "\r\n";
                        if ((pntLastPixel.X == p.X) && (pntLastPixel.Y == p.Y))
                        {
                            return 1;
                        }
                        pntLast.X = p.X;
                        pntLast.Y = p.Y;
                        p.X = p.X + 1;
                        mintHitCount = 0;
                        continue;
                    }
                    else
                    {
                        PixelColor = bmp.GetPixel(p.X, p.Y + 1);
                        if ((PixelColor.A == BoundaryColor.A) &&
                            (PixelColor.R == BoundaryColor.R) &&
                            (PixelColor.G == BoundaryColor.G) &&
                            (PixelColor.B == BoundaryColor.B))
                        {
                            p.Y = p.Y + 1;
                        }
                        else
                        {
                            PixelColor = bmp.GetPixel(p.X - 1, p.Y);
                            if ((PixelColor.A == BoundaryColor.A) &&
                                (PixelColor.R == BoundaryColor.R) &&
                                (PixelColor.G == BoundaryColor.G) &&
                                (PixelColor.B == BoundaryColor.B))
                            {
                                double dblDistance3 = GetDistance(pntLast.X, pntLast.Y, p.X, p.Y);
                                gp.AddLine(pntLast.X, pntLast.Y, p.X, p.Y);
                                txtDebugConsole.Text = txtDebugConsole.Text + pntLast.X.ToString() + ", " + pntLast.Y.ToString() + ", " + p.X.ToString() + ", " + p.Y.ToString() + "\r\n";
                                if ((pntLastPixel.X == p.X) && (pntLastPixel.Y == p.Y))
                                {
                                    return 1;
                                }
                                pntLast.X = p.X;
                                pntLast.Y = p.Y;
                                p.X = p.X - 1;
                                mintHitCount = 2;
                                continue;
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                }
                else if (mintHitCount == 2)
                {
                    PixelColor = bmp.GetPixel(p.X, p.Y + 1);
                    if ((PixelColor.A == BoundaryColor.A) &&
                        (PixelColor.R == BoundaryColor.R) &&
                        (PixelColor.G == BoundaryColor.G) &&
                        (PixelColor.B == BoundaryColor.B))
                    {
                        double dblDistance3 = GetDistance(pntLast.X, pntLast.Y, p.X, p.Y);
                        gp.AddLine(pntLast.X, pntLast.Y, p.X, p.Y);
                        txtDebugConsole.Text = txtDebugConsole.Text + pntLast.X.ToString() + ", " + pntLast.Y.ToString() + ", " + p.X.ToString() + ", " + p.Y.ToString() + "\r\n";
                        if ((pntLastPixel.X == p.X) && (pntLastPixel.Y == p.Y))
                        {
                            return 1;
                        }
                        pntLast.X = p.X;
                        pntLast.Y = p.Y;
                        p.Y = p.Y + 1;
                        mintHitCount = 1;
                        continue;
                    }
                    else
                    {
                        PixelColor = bmp.GetPixel(p.X - 1, p.Y);
                        if ((PixelColor.A == BoundaryColor.A) &&
                            (PixelColor.R == BoundaryColor.R) &&
                            (PixelColor.G == BoundaryColor.G) &&
                            (PixelColor.B == BoundaryColor.B))
                        {
                            p.X = p.X - 1;
                        }
                        else
                        {
                            PixelColor = bmp.GetPixel(p.X, p.Y - 1);
                            if ((PixelColor.A == BoundaryColor.A) &&
                                (PixelColor.R == BoundaryColor.R) &&
                                (PixelColor.G == BoundaryColor.G) &&
                                (PixelColor.B == BoundaryColor.B))
                            {
                                double dblDistance3 = GetDistance(pntLast.X, pntLast.Y, p.X, p.Y);
                                gp.AddLine(pntLast.X, pntLast.Y, p.X, p.Y);
                                txtDebugConsole.Text = txtDebugConsole.Text + pntLast.X.ToString() + ", " + pntLast.Y.ToString() + ", " + p.X.ToString() + ", " + p.Y.ToString() + "\r\n";
                                if ((pntLastPixel.X == p.X) && (pntLastPixel.Y == p.Y))
                                {
                                    return 1;
                                }
                                pntLast.X = p.X;
                                pntLast.Y = p.Y;
                                p.Y = p.Y - 1;
                                mintHitCount = 3;
                                continue;
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                }
                else if (mintHitCount == 3)
                {
                    PixelColor = bmp.GetPixel(p.X - 1, p.Y);
                    if ((PixelColor.A == BoundaryColor.A) &&
                        (PixelColor.R == BoundaryColor.R) &&
                        (PixelColor.G == BoundaryColor.G) &&
                        (PixelColor.B == BoundaryColor.B))
                    {
                        double dblDistance3 = GetDistance(pntLast.X, pntLast.Y, p.X, p.Y);
                        gp.AddLine(pntLast.X, pntLast.Y, p.X, p.Y);
                        txtDebugConsole.Text = txtDebugConsole.Text + pntLast.X.ToString() + ", " + pntLast.Y.ToString() + ", " + p.X.ToString() + ", " + p.Y.ToString() + "\r\n";
                        if ((pntLastPixel.X == p.X) && (pntLastPixel.Y == p.Y))
                        {
                            return 1;
                        }
                        pntLast.X = p.X;
                        pntLast.Y = p.Y;
                        p.X = p.X - 1;
                        mintHitCount = 2;
                        continue;
                    }
                    else
                    {
                        PixelColor = bmp.GetPixel(p.X, p.Y - 1);
                        if ((PixelColor.A == BoundaryColor.A) &&
                            (PixelColor.R == BoundaryColor.R) &&
                            (PixelColor.G == BoundaryColor.G) &&
                            (PixelColor.B == BoundaryColor.B))
                        {
                            p.Y = p.Y - 1;
                        }
                        else
                        {
                            PixelColor = bmp.GetPixel(p.X + 1, p.Y);
                            if ((PixelColor.A == BoundaryColor.A) &&
                                (PixelColor.R == BoundaryColor.R) &&
                                (PixelColor.G == BoundaryColor.G) &&
                                (PixelColor.B == BoundaryColor.B))
                            {
                                double dblDistance3 = GetDistance(pntLast.X, pntLast.Y, p.X, p.Y);
                                gp.AddLine(pntLast.X, pntLast.Y, p.X, p.Y);
                                txtDebugConsole.Text = txtDebugConsole.Text + pntLast.X.ToString() + ", " + pntLast.Y.ToString() + ", " + p.X.ToString() + ", " + p.Y.ToString() + "\r\n";
                                if ((pntLastPixel.X == p.X) && (pntLastPixel.Y == p.Y))
                                {
                                    return 1;
                                }
                                pntLast.X = p.X;
                                pntLast.Y = p.Y;
                                p.X = p.X + 1;
                                mintHitCount = 0;
                                continue;
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                }
                else
                {
                    break;
                }
            }

            return 1;
        }

        // -----------------------------------------------------------------------------

        private int GetPathOfBorderFromPointEveryPixel(Bitmap bmp, System.Drawing.Point p, out GraphicsPath gp,  out System.Drawing.Point PointOfFirstTimeToHitWall)
        {
            // Walks one pixel at a time with a heading index (0 right, 1 down, 2 left, 3 up) and
            // adds a segment between consecutive red pixels. The figure is closed when the walk
            // returns to the point where it first hit a wall. The method returns 0 for a non-red
            // start, for a walk that leaves the bitmap, or when a full clockwise sweep happens
            // before any segment exists.
            gp = new GraphicsPath();
            GraphicsPath gp2 = new GraphicsPath();
            gp.StartFigure();
            System.Drawing.Point p2 = new System.Drawing.Point(0, 0);
            System.Drawing.Point[] pntsPixelNeighbors = new System.Drawing.Point[50000];
            // PointOfFirstTimeToHitWall starts at (0,0) and becomes the last red pixel of the
            // first rightward run. It is both the closing target and the value handed back to the
            // caller.
            PointOfFirstTimeToHitWall = new System.Drawing.Point();
            Color PixelColor = bmp.GetPixel(p.X, p.Y);
            Color BoundaryColor = Color.Red;

            // The start pixel is read before the bounds check inside the loop, so p must already
            // be inside the bitmap.
            if ((PixelColor.A != BoundaryColor.A) || (PixelColor.R != BoundaryColor.R) || (PixelColor.G != BoundaryColor.G) || (PixelColor.B != BoundaryColor.B))
            {
                return 0;
            }
            System.Drawing.Point pntLast = new System.Drawing.Point();
            pntLast.X = p.X;
            pntLast.Y = p.Y;
            // IndexInArray is the heading, and mintFirstSet flips from 0 to 1 at the first blocked
            // probe. Until then no segments are added and no turns happen, so the walk simply runs
            // right along the start row.
            int IndexInArray = 0;
            int mintHitCount = 0;
            int mintFirstSet = 0;

            // The first probe is the pixel to the right of the start, since the start itself is
            // already known to be red.
            p.X = p.X + 1;

            while (true)
            {
                // A probe outside the bitmap ends the walk with 0 instead of letting GetPixel
                // throw. gp keeps any segments already added.
                if ((p.X >= 0) && (p.X < bmp.Width) && (p.Y >= 0) && (p.Y < bmp.Height))
                {
                    PixelColor = bmp.GetPixel(p.X, p.Y);
                }
                else
                {
                    return 0;
                }
                // A probe counts as part of the traced region only when it is opaque pure red; any
                // other colour is treated as a wall.
                if (((PixelColor.A == BoundaryColor.A) &&
                    (PixelColor.R == BoundaryColor.R) &&
                    (PixelColor.G == BoundaryColor.G) &&
                    (PixelColor.B == BoundaryColor.B)) ||
                    ((PixelColor.A == 255) &&
                    (PixelColor.R == 255) &&
                    (PixelColor.G == 0) &&
                    (PixelColor.B == 0)))
                {
                    // pntLast is always the previous red pixel and p sits one step from it, so
                    // every segment added here is exactly one pixel long.
                    if (mintFirstSet == 1)
                    {
                        gp.AddLine(pntLast.X, pntLast.Y, p.X, p.Y);
                    }
                    // The comparison comes after AddLine, so the segment into the wall point is
                    // part of the figure before CloseFigure joins it back to the first point.
                    if (p == PointOfFirstTimeToHitWall)
                    {
                        gp.CloseFigure();
                        return 1;
                    }
                    pntLast = p;
                    // Once tracing has begun, every red step turns the heading one step
                    // counterclockwise, with -1 wrapping to 3. The next probe therefore goes
                    // toward the outside first, which makes the walk hug the region's edge.
                    if ((IndexInArray != 0) || (mintFirstSet != 0))
                    {
                        mintHitCount = mintHitCount - 1;
                        IndexInArray = IndexInArray - 1;
                        if(IndexInArray < 0)
                        {
                            IndexInArray = 3;
                        }
                    }
                    if (IndexInArray == 0)
                    {
                        p.X = p.X + 1;
                    }
                    else if (IndexInArray == 1)
                    {
                        p.Y = p.Y + 1;
                    }
                    else if (IndexInArray == 2)
                    {
                        p.X = p.X - 1;
                    }
                    else if (IndexInArray == 3)
                    {
                        p.Y = p.Y - 1;
                    }
                    continue;
                }

                // The probe hit a non-red pixel, so the step is undone and p is back on the last
                // red pixel, which still equals pntLast.
                if (IndexInArray == 0)
                {
                    p.X = p.X - 1;
                }
                else if (IndexInArray == 1)
                {
                    p.Y = p.Y - 1;
                }
                else if (IndexInArray == 2)
                {
                    p.X = p.X + 1;
                }
                else if (IndexInArray == 3)
                {
                    p.Y = p.Y + 1;
                }
                // The first blocked probe fixes the closure point at the end of the initial
                // rightward run.
                if (mintFirstSet == 0)
                {
                    mintFirstSet = 1;
                    PointOfFirstTimeToHitWall.X = p.X;
                    PointOfFirstTimeToHitWall.Y = p.Y;
                }
                // A blocked probe turns the heading one step clockwise and the walk probes again
                // in the new direction from the same red pixel.
                IndexInArray = IndexInArray + 1;
                mintHitCount = mintHitCount + 1;
                if (IndexInArray == 1)
                {
                    p.Y = p.Y + 1;
                }
                else if (IndexInArray == 2)
                {
                    p.X = p.X - 1;
                }
                else if (IndexInArray == 3)
                {
                    p.Y = p.Y - 1;
                }
                else if (IndexInArray == 4)
                {
                    // A heading of 4 means the clockwise turns have wrapped past up. For a lone
                    // red pixel, the probes right, down, left and up all fail before any segment
                    // exists, so the method returns 0 here. Otherwise the heading wraps to right
                    // and the walk continues.
                    if (gp.PointCount == 0)
                    {
                        return 0;
                    }
                    IndexInArray = 0;
                    p.X = p.X + 1;
                }
            }
        }

        // -----------------------------------------------------------------------------

        private static double GetDistance(double x1, double y1, double x2, double y2)
        {
            // Euclidean distance between two points. For example, (0,0) to (3,4) gives x = 3 and y
            // = 4, so the result is sqrt(25) = 5. Swapping the points gives the same value because
            // both differences are squared.
            double x = x2 - x1;
            double y = y2 - y1;
            return Math.Sqrt(x * x + y * y);
        }

        // -----------------------------------------------------------------------------

        private void RePathAndReDrawSelectedObjects(int mintShowComponent)
        {
            // Pens and brushes are created on every call and released after the object loop.
            Pen myPen1 = new Pen(Color.Black, 1.0F);
            Pen myPen2 = new Pen(Color.Black, 4.0F);
            Pen myPen3 = new Pen(Color.Red, 8.0F);
            Pen myPen4 = new Pen(Color.Red, 3.0F);
            Pen myPen5 = new Pen(Color.Orange, 1.0F);
            Pen myPen6 = new Pen(Color.Orange, 4.0F);
            Pen myPen7 = new Pen(Color.Orange, 8.0F);
            Pen myPen8 = new Pen(Color.FromArgb(255, 30, 30, 30), 8.0F);
            // The copper texture is reloaded from mstrPCBCopperTextureFileSpec on every call, and
            // Bitmap.FromFile throws if that file cannot be opened. The image is drawn only for
            // connector tabs and is disposed at the end.
            Bitmap bmp = (Bitmap)Bitmap.FromFile(mstrPCBCopperTextureFileSpec);
            SolidBrush myBrush1 = new SolidBrush(Color.Red);
            SolidBrush myBrush2 = new SolidBrush(Color.Orange);
            SolidBrush myBrush3 = new SolidBrush(Color.White);
            // With Normal size mode the picture box shows its image unscaled from the top-left
            // corner.
            picPCB.SizeMode = PictureBoxSizeMode.Normal;

            // The shared paths are emptied so that only the selected objects handled below are
            // added back. In this method pathLines, pathPerimiterCuts2 and pathText receive new
            // figures, while pathRects and pathDrillHoles stay empty.
            pathLines.Reset();
            pathRects.Reset();
            pathDrillHoles.Reset();
            pathPerimiterCuts2.Reset();
            pathText.Reset();

            // Both the list text field and the textbox are cleared, then the text is rebuilt line
            // by line and written to the textbox once after the loop.
            txtObjectListInfo.Text = "";
            mstrObjectListInfo = "";

            // The first mintSelectedObjectCount entries of mintSelectedObject are object indices.
            // Each j then indexes the parallel per-object arrays such as mintObjectType and
            // mRectObject. Type values with no branch below add nothing to the drawing or to the
            // list.
            for (int i = 0; i < mintSelectedObjectCount; i++)
            {
                int j = mintSelectedObject[i];
                if (mintObjectType[j] == 0)
                {
                    int k = mintObjectCount;

                    int fltBegLineMatrixHoleIndex = mintBegLineMatrixHoleIndex[j];
                    int fltEndLineMatrixHoleIndex = mintEndLineMatrixHoleIndex[j];
                    // A type 0 line joins the centres of mRectObject[j] and mRectObject2[j]. Width
                    // / 2 is integer division before the conversion, so X = 100 with width 25
                    // gives a centre x of 112.
                    int xbeg = mRectObject[j].X + System.Convert.ToInt32(mRectObject[j].Width / 2);
                    int ybeg = mRectObject[j].Y + System.Convert.ToInt32(mRectObject[j].Height / 2);
                    int xend = mRectObject2[j].X + System.Convert.ToInt32(mRectObject2[j].Width / 2);
                    int yend = mRectObject2[j].Y + System.Convert.ToInt32(mRectObject2[j].Height / 2);
                    pathLines.StartFigure();
                    pathLines.AddLine(xbeg, ybeg, xend, yend);
                    pathLines.CloseFigure();
                    mstrObjectListInfo = mstrObjectListInfo + "Object Index: " + j.ToString() + " Line MatrixIndex=" + fltBegLineMatrixHoleIndex.ToString() + ", " + xbeg.ToString() + ", " + ybeg.ToString() + ", MatrixIndex = " + fltEndLineMatrixHoleIndex.ToString() + ", " + xend.ToString() + ", " + yend.ToString() + "\r\n";
                    // The line is drawn 8 pixels wide in orange and is also stored as its own
                    // closed figure in pathLines.
                    g.DrawLine(myPen7, xbeg, ybeg, xend, yend);
                }
                else if (mintObjectType[j] == 1)
                {
                    int cx;
                    int cy;
                    int cWidth;
                    int cHeight;
                    // A 25-wide pad gets its 14x14 orange disk at offset 5, spanning X+5 to X+19
                    // around X+12. Other widths use Width/2 - 7, so width 30 places it from X+8 to
                    // X+22 around X+15. The vertical offset also comes from the width, so the disk
                    // is centred vertically only when width equals height.
                    if (mRectObject[j].Width == 25)
                    {
                        cx = mRectObject[j].X + 5;
                        cy = mRectObject[j].Y + 5;
                        cWidth = 14;
                        cHeight = 14;
                    }
                    else
                    {
                        int pw = System.Convert.ToInt32(mRectObject[j].Width / 2);
                        cx = mRectObject[j].X + pw - 7;
                        cy = mRectObject[j].Y + pw - 7;
                        cWidth = 14;
                        cHeight = 14;
                    }
                    Rectangle rr = new Rectangle(cx, cy, cWidth, cHeight);
                    g.FillEllipse(myBrush2, rr);
                    // The white drill disk is centred on the rectangle with diameter
                    // mdblDrillHoleSize[j]. Convert.ToInt32 rounds halves to even, so a size of 5
                    // gives an offset of 2 and a width of 5, and the disk spans centre-2 to
                    // centre+3.
                    cx = mRectObject[j].X + mRectObject[j].Width / 2 - System.Convert.ToInt32(mdblDrillHoleSize[j] / 2);
                    cy = mRectObject[j].Y + mRectObject[j].Height / 2 - System.Convert.ToInt32(mdblDrillHoleSize[j] / 2);
                    cWidth = System.Convert.ToInt32(mdblDrillHoleSize[j]);
                    cHeight = System.Convert.ToInt32(mdblDrillHoleSize[j]);
                    rr = new Rectangle(cx, cy, cWidth, cHeight);
                    g.FillEllipse(myBrush3, rr);
                    // The list line reports the full object rectangle and its matrix index, not
                    // the disks drawn above.
                    cx = mRectObject[j].X;
                    cy = mRectObject[j].Y;
                    cWidth = mRectObject[j].Width;
                    cHeight = mRectObject[j].Height;
                    int drillHoleMatrixIndex = mintDrillHoleMatrixIndex[j];
                    mstrObjectListInfo = mstrObjectListInfo + "Object Index: " + j.ToString() + " Drill Hole " + drillHoleMatrixIndex.ToString() + ", " + cx.ToString() + ", " + cy.ToString()
                        + ", " + cWidth.ToString() + ", " + cHeight.ToString() + "\r\n";
                }
                else if (mintObjectType[j] == 2) // Screw Drill Hole
                {
                    int cx = mRectObject[j].X;
                    int cy = mRectObject[j].Y;
                    int cWidth = mRectObject[j].Width;
                    int cHeight = mRectObject[j].Height;
                    Rectangle rr = new Rectangle(cx, cy, cWidth, cHeight);
                    // A screw hole is outlined by a 4-pixel orange ellipse filling its whole
                    // rectangle.
                    g.DrawEllipse(myPen6, rr);
                    mstrObjectListInfo = mstrObjectListInfo + "Object Index: " + j.ToString() + " Screw Drill Hole " + cx.ToString() + ", " + cy.ToString() + ", " + cWidth.ToString() + ", " + cHeight.ToString() + "\r\n";
                }
                else if (mintObjectType[j] == 3)
                {
                    int cx = mRectObject[j].X;
                    int cy = mRectObject[j].Y;
                    int cWidth = mRectObject[j].Width;
                    int cHeight = mRectObject[j].Height;
                    Rectangle rr = new Rectangle(cx, cy, cWidth, cHeight);
                    // The cut type index picks the outline: 0 a rectangle, 1 a rounded rectangle
                    // with 20 by 20 corners built in pathPerimiterCuts2, 2 an ellipse. Any other
                    // index draws nothing but is still listed.
                    if (mintPerimeterMillingCutTypeIndex[j] == 0)
                    {
                        g.DrawRectangle(myPen6, rr);
                    }
                    else if(mintPerimeterMillingCutTypeIndex[j] == 1)
                    {
                        int ex = cx + mRectObject[j].Width;
                        int ey = cy + mRectObject[j].Height;
                        int sw = 20;
                        int sh = 20;
                        pathPerimiterCuts2.StartFigure();
                        // AddRoundedRectangle is given the far corner (ex, ey) rather than width
                        // and height. The path is passed by ref and then drawn with the same
                        // 4-pixel orange pen.
                        AddRoundedRectangle(ref pathPerimiterCuts2, cx, cy, ex, ey, sw, sh);
                        g.DrawPath(myPen6, pathPerimiterCuts2);
                    }
                    else if (mintPerimeterMillingCutTypeIndex[j] == 2)
                    {
                        g.DrawEllipse(myPen6, rr);
                    }
                    mstrObjectListInfo = mstrObjectListInfo + "Object Index: " + j.ToString() + " Perimeter Milling Cut " + cx.ToString() + ", " + cy.ToString() + ", " + cWidth.ToString() + ", " + cHeight.ToString() + "\r\n";
                }
                else if (mintObjectType[j] == 5)
                {
                    int cx = mRectObject[j].X;
                    int cy = mRectObject[j].Y;
                    // mintObjectIndex is set to j before DrawBoard runs, so DrawBoard sees this
                    // component as the current object. The highlight box is a fixed 40 by 35
                    // whatever the size of mRectObject[j].
                    mintObjectIndex = j;
                    DrawBoard();
                    int cWidth = 40;
                    int cHeight = 35;
                    Rectangle rr = new Rectangle(cx, cy, cWidth, cHeight);
                    g.DrawRectangle(myPen6, rr);
                    mstrObjectListInfo = mstrObjectListInfo + "Object Index: " + j.ToString() + " Component Image " + cx.ToString() + ", " + cy.ToString() + ", " + cWidth.ToString() + ", " + cHeight.ToString() + "\r\n";
                }
                else if(mintObjectType[j] == 7) // Text
                {
                    // pathText is replaced with a new path for each text object, so after the loop
                    // it holds only the outline of the last selected text. Style 0 is
                    // FontStyle.Regular, and mfltObjectFontSize[j] replaces the default size of
                    // 20.
                    pathText.Dispose();
                    pathText = new GraphicsPath();
                    float emSize = 20;
                    emSize = mfltObjectFontSize[j];
                    Point origin = new Point();
                    origin.X = mpntLocation[j].X;
                    origin.Y = mpntLocation[j].Y;
                    int style = 0;
                    string text2 = mstrObjectText[j];
                    pathText.AddString(text2, mstrObjectFontFamily[j], style, emSize, origin, StringFormat.GenericTypographic);
                    g.DrawPath(myPen5, pathText);
                    mstrObjectListInfo = mstrObjectListInfo + "Object Index: " + j.ToString() + " Text=" + mstrObjectText[j].ToString() + ", " + origin.X.ToString() + ", " + origin.Y.ToString() + ", FontName = " + mstrObjectFontName[j] + ", FontSize = " + emSize.ToString() + "\r\n";
                }
                else if (mintObjectType[j] == 8) // Connector Tab
                {
                    // A connector tab draws the copper texture scaled into a 14x14 square at
                    // offset 5, then a 3x3 white dot at offset 10 on top of it.
                    int drillHoleMatrixIndex = mintDrillHoleMatrixIndex[j];
                    int cx = mRectObject[j].X + 5;
                    int cy = mRectObject[j].Y + 5;
                    int cWidth = 14;
                    int cHeight = 14;
                    Rectangle rr = new Rectangle(cx, cy, cWidth, cHeight);
                    g.DrawImage(bmp, rr);
                    // This list line starts with the bare index and has no "Object Index:" prefix,
                    // unlike the lines for other types.
                    mstrObjectListInfo = mstrObjectListInfo + j.ToString() + " Connector Tab=" + drillHoleMatrixIndex.ToString() + ", " + cx.ToString() + ", " + cy.ToString() + ", " + cWidth.ToString() + ", " + cHeight.ToString() + "\r\n";
                    cx = mRectObject[j].X + 10;
                    cy = mRectObject[j].Y + 10;
                    cWidth = 3;
                    cHeight = 3;
                    rr = new Rectangle(cx, cy, cWidth, cHeight);
                    g.FillEllipse(myBrush3, rr);
                }
            }
            // The accumulated list is pushed to the textbox in one assignment, so the text is
            // written once rather than once per object.
            txtObjectListInfo.Text = mstrObjectListInfo;
            myPen5.Dispose();
            myPen6.Dispose();
            myPen7.Dispose();
            myPen1.Dispose();
            myPen2.Dispose();
            myPen3.Dispose();
            myPen4.Dispose();
            myBrush1.Dispose();
            myBrush3.Dispose();
            myPen8.Dispose();
            bmp.Dispose();
        }
    }

    // ===========================================================================
}
