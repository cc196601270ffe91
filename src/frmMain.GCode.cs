using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Management;
using System.Globalization;

namespace PCBMaker
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Runs the whole export in one go: the license check, the program string built section by
        /// section, re-basing of coordinates, saving and showing the result. Most inputs are form
        /// fields read directly. As side effects the method fills pathTraces and
        /// mintpathTracesCount, replaces pathText, and may set mstrPCBName.
        /// </summary>
        private void btnGenerateGCode_Click(object sender, EventArgs e)
        {
            // Only license levels "7", "6" and "5" continue. Any other value, including null,
            // shows the message and returns before the thread culture is changed, so nothing needs
            // restoring on that path. Level "5" is limited further below: it skips the whole V-bit
            // trace block and the end-mill block, which leaves only the V-bit pre-drills and the
            // drilling.
            if (mstrLicenseLevel != "7" && mstrLicenseLevel != "6" && mstrLicenseLevel != "5")
            {
                MessageBox.Show("To access this feature, please upgrade your license.");
                return;
            }

            string strFileName = "";

            CultureInfo ciPreviousCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;

            int intFirstTime;
            intFirstTime = 1;
            string strGCode = "";
            double dblXLocStart = 0, dblYLocStart = 0, dblXLocFinish = 0, dblYLocFinish = 0;
            string strDrillPenetrationDelay;

            double dblZDownForEMTracesIsolation;

            // The dwell value is written verbatim after "G04 P" following each drill plunge.
            // Because it is a string, it goes into the output exactly as typed, with no culture
            // formatting and no rounding.
            strDrillPenetrationDelay = ".6"; //This is for material that creates dust particles but drill fast.
            string[] strCompleteFileArray;
            string strCompleteFileName;
            string strLine;

            // This is the current cutting depth for the V-bit and scribe sections. The trace loop
            // resets it for each path and deepens it for each extra pass. The later sections (hole
            // outlines, perimeter guides, text) read it without resetting it first, so they cut at
            // whatever value the previous section left. With no extra passes, it holds
            // mdblZDownHeightForTraces, or that value rounded to three decimals once the screw
            // outline loop has run.
            dblZDownForEMTracesIsolation = mdblZDownHeightForTraces;
            GetWorkPieceSizeFromLargestPerimeterObject();

            // G90 selects absolute coordinates, so every X and Y written below is a position
            // rather than a step. The re-basing pass depends on this: subtracting one offset from
            // every coordinate shifts the whole job only because all coordinates are absolute.
            strGCode = "G90\r\n";
            // Everything in this block is cut with the V-bit or scribe bit: net traces, lone drill
            // hole outlines, screw hole outlines, perimeter guide lines and text. The whole block
            // is left out for license level "5" or when mintGenGCodeForDrillHolesOnly is 1.
            if(mstrLicenseLevel != "5" && mintGenGCodeForDrillHolesOnly != 1)
            {
                strGCode = strGCode + "(" + "TRACES" + ")\r\n";
                // Parenthesised lines are G-code comments. The re-basing pass copies any line that
                // starts with "(" unchanged, so these labels must keep the parenthesis as their
                // first character.
                if(mintScratchMillingGCodeMode == 1)
                {
                    strGCode = strGCode + "(CHANGE BIT TO SCRIBE BIT for Traces)\r\n";
                }
                else
                {
                    strGCode = strGCode + "(CHANGE BIT TO V-BIT for Traces)\r\n";
                }


                PointF MyPointF = new PointF();
                PointF pntPoint = new PointF();
                int intArrayRow = 0;

                MyPointF.X = 0;
                MyPointF.Y = 0;
                pntPoint.X = 0;
                pntPoint.Y = 0;

                // Each source path is cloned into pathTraces, so the G-code loop works on copies
                // and mintpathTracesCount matches the source count. pathTraces must already have
                // room for that many entries, or the indexed assignment fails.
                mintpathTracesCount = mintConnectedLineCollectionFlippedWithNoDuplicatesCount;
                for (int iFile = 0; iFile < mintConnectedLineCollectionFlippedWithNoDuplicatesCount; iFile++)
                {
                    pathTraces[iFile] = new GraphicsPath();
                    pathTraces[iFile] = (GraphicsPath)gpConnectedLineCollectionFlippedWithNoDuplicates[iFile].Clone();
                }
                // intArrayRow is used as a flag, not as a row index. After each pass it is 1 when
                // the pass ended on its own first point (a closed path) and 0 otherwise. The
                // closing move after the pass loop tests it.
                intArrayRow = -1;
                for (int iFile = 0; iFile < mintpathTracesCount; iFile++)
                {
                    intArrayRow = -1;
                    // Each path starts again at the base trace depth, because the pass loop of the
                    // previous path left this variable at its deepest pass.
                    dblZDownForEMTracesIsolation = mdblZDownHeightForTraces;
                    if (pathTraces[iFile] != null)
                    {
                        double dblXCurrent = 0;
                        double dblYCurrent = 0;

                        // This entry sequence is used throughout. The tool lifts to
                        // mdblZSafeHeight and travels to the first point with G01 at
                        // mdblG00FeedRate. It then drops to Z1 at mdblZDownFeedRateTo1mm and
                        // plunges to cutting depth at mdblZDrilDownPenetrateFeedRate.
                        strGCode = strGCode + "G01 Z" + mdblZSafeHeight.ToString() 
                            + " F" + mdblZUpFeedRate + "\r\n"; 

                        // This drawing-to-machine transform is used for every point. X is scaled
                        // and rounded to three decimals. Y is subtracted from
                        // mintPCBDrawBoardHeight, because GDI+ Y grows downward, and then scaled.
                        // Example: board height 400, point (50, 100) and both scales 0.1 give X 5
                        // and Y (400 - 100) * 0.1 = 30.
                        dblXLocStart = Math.Round((pathTraces[iFile].PathPoints[0].X) * mdblXScale, 3);
                        dblYLocStart = mintPCBDrawBoardHeight - pathTraces[iFile].PathPoints[0].Y;
                        dblYLocStart = Math.Round(dblYLocStart * mdblYScale, 3);

                        strGCode = strGCode + "G01 X" + dblXLocStart.ToString()
                            + " Y" + dblYLocStart.ToString() + " F" + mdblG00FeedRate + "\r\n";

                        strGCode = strGCode + "G01 Z1" + " F" + mdblZDownFeedRateTo1mm  + "\r\n";
                        strGCode = strGCode + "G01 Z" + mdblZDownHeightForTraces.ToString() + " F" + mdblZDrilDownPenetrateFeedRate + "\r\n";
                        double dblUnitsMoved = 0;
                        // The loop runs mintNumberOfExtraPassesTraceMilling + 1 passes over the
                        // same points. With 2 extra passes there are 3 passes, numbered 0 to 2.
                        for (int intPass = 0; intPass < (mintNumberOfExtraPassesTraceMilling + 1); intPass++)
                        {
                            if(intPass > 0)
                            {
                                // Each extra pass goes deeper by a fixed step from the base depth:
                                // depth = base - pass * step, rounded to three decimals. Example:
                                // base -0.1, step 0.05 and pass 2 give -0.2. Pass 0 keeps the
                                // plunge depth already written.
                                dblZDownForEMTracesIsolation = Math.Round(mdblZDownHeightForTraces - 
                                    intPass * mdblZDepthPerExtraPassTraceMilling,3);
                                strGCode = strGCode + "G01 Z" + dblZDownForEMTracesIsolation.ToString() + " F" + mdblZDrilDownPenetrateFeedRate + "\r\n";
                            } 

                            // From the second pass on, when mintXandYOffSetEveryOtherPass is 1 or
                            // 3, every point is shifted by mdblXandYOffSetEveryOtherPass. The
                            // offset is added to X and subtracted from Y, so later passes run on a
                            // diagonally offset copy of the path. All later passes use the same
                            // offset, and the first pass never gets one.
                            double dblExtraCutDepth = 0;
                            if(intPass >= 1)
                            {
                                if(mintXandYOffSetEveryOtherPass == 1 || mintXandYOffSetEveryOtherPass == 3)
                                {
                                    dblExtraCutDepth = mdblXandYOffSetEveryOtherPass;
                                }
                                else
                                {
                                    dblExtraCutDepth = 0;
                                }
                            }
                            else
                            {
                                dblExtraCutDepth = 0;
                            }

                            int nPoints = pathTraces[iFile].PointCount;
                            // dblXCurrent and dblYCurrent are declared outside the pass loop. At
                            // point 0 of a later pass, the "previous" point is therefore the last
                            // point of the pass before. The first move of that pass runs from the
                            // old end point to the new, possibly offset, start.
                            double dblXLocPrev = 0; 
                            double dblYLocPrev = 0;
                            for (int iTraceLoc = 0; iTraceLoc < nPoints; iTraceLoc++)
                            {
                                dblXLocPrev = dblXCurrent;
                                dblYLocPrev = dblYCurrent;

                                dblXCurrent = Math.Round((pathTraces[iFile].PathPoints[iTraceLoc].X) * mdblXScale, 3);
                                dblXCurrent = Math.Round(dblXCurrent + dblExtraCutDepth, 3);
                                dblYCurrent = mintPCBDrawBoardHeight - pathTraces[iFile].PathPoints[iTraceLoc].Y;
                                dblYCurrent = Math.Round(dblYCurrent * mdblYScale, 3);
                                dblYCurrent = Math.Round(dblYCurrent - dblExtraCutDepth, 3);

                                // The first point of the first pass is skipped, because the plunge
                                // has already put the tool there. On later passes point 0 is
                                // written, which moves the tool to the offset start at the new
                                // depth.
                                if(!(iTraceLoc == 0 && intPass == 0))
                                {
                                    // The segment count is the GetDistance result divided by 25,
                                    // turned into a whole number by Convert.ToInt32. That
                                    // conversion rounds to nearest with ties to even: 60 gives 2.4
                                    // and so 2 segments; 62.5 gives 2.5, also 2; 87.5 gives 3.5
                                    // and so 4.
                                    double dblDistance = GetDistance(dblXLocPrev, dblYLocPrev, dblXCurrent, dblYCurrent);

                                    double dblNumberOfMoves = 0; 
                                    dblNumberOfMoves = Convert.ToInt32(dblDistance / 25);
                                    
                                    // A single move is written when the segment count is 0 or 1,
                                    // or when both X and Y change. Only purely vertical or purely
                                    // horizontal moves reach the splitting branch.
                                    if((dblNumberOfMoves <= 1) || (dblXCurrent != dblXLocPrev && dblYCurrent != dblYLocPrev))
                                    {
                                        strGCode = strGCode + "G01 X" + dblXCurrent.ToString() + " Y" + dblYCurrent.ToString() + " Z" + dblZDownForEMTracesIsolation.ToString() + " F"
                                            + mdblVBitFeedRate + "\r\n";
                                    }
                                    else
                                    {
                                        dblUnitsMoved = 0;
                                        double YUnitsToMove = 0; 
                                        double XUnitsToMove = 0;

                                        // For a vertical move, the step is dY divided by the
                                        // count, rounded to a whole unit. Each intermediate Y is
                                        // the previous Y plus the accumulated steps. The last
                                        // segment writes the exact end point, so the rounded step
                                        // never leaves the tool off target. Example, if
                                        // GetDistance returns 55 for Y 0 to 55: count 2, step
                                        // Convert.ToInt32(27.5) = 28, then moves to Y 28 and Y 55.
                                        if(dblXCurrent == dblXLocPrev)
                                        {
                                            YUnitsToMove = Convert.ToInt32((dblYCurrent - dblYLocPrev)/dblNumberOfMoves);
                                            for (int i = 0; i < dblNumberOfMoves; i++) 
                                            {
                                                dblUnitsMoved = dblUnitsMoved + YUnitsToMove; 
                                                double TmpYUnitsToMove = dblYLocPrev + dblUnitsMoved; 

                                                if(i == dblNumberOfMoves - 1)
                                                {
                                                    strGCode = strGCode + "G01 X" + dblXCurrent.ToString()
                                                    + " Y" + dblYCurrent.ToString() + " Z" 
                                                    + dblZDownForEMTracesIsolation.ToString() + " F" + mdblVBitFeedRate + "\r\n";
                                                } 
                                                else
                                                {
                                                    strGCode = strGCode + "G01 X" + dblXCurrent.ToString()
                                                    + " Y" + TmpYUnitsToMove.ToString() + " Z" 
                                                    + dblZDownForEMTracesIsolation.ToString() 
                                                    + " F" + mdblVBitFeedRate + "\r\n";
                                                }
                                                
                                            }
                                        }
                                        else if(dblYCurrent == dblYLocPrev)
                                        {
                                            XUnitsToMove = Convert.ToInt32((dblXCurrent - dblXLocPrev)/dblNumberOfMoves);
                                            for(int i = 0; i < dblNumberOfMoves; i++)
                                            {
                                                dblUnitsMoved = dblUnitsMoved + XUnitsToMove; 
                                                double TmpXUnitsToMove = dblXLocPrev + dblUnitsMoved; 
                                                TmpXUnitsToMove = Math.Round(TmpXUnitsToMove, 3);

                                                if(i == dblNumberOfMoves - 1)
                                                {
                                                    strGCode = strGCode + "G01 X" + dblXCurrent.ToString()
                                                    + " Y" + dblYCurrent.ToString() + " Z" 
                                                    + dblZDownForEMTracesIsolation.ToString() + " F" + mdblVBitFeedRate + "\r\n";
                                                } 
                                                else
                                                {
                                                    strGCode = strGCode + "G01 X" + TmpXUnitsToMove.ToString()
                                                    + " Y" + dblYCurrent.ToString() + " Z" 
                                                    + dblZDownForEMTracesIsolation.ToString() + " F" + mdblVBitFeedRate + "\r\n";
                                                }
                                            }
                                        }
                                    }

                                    // When mintAddZUpDownToMakeAccelerationWork is 1, each cutting
                                    // move, or each group of split moves, is followed by a lift of
                                    // 0.010 and a return to the same depth at mdblZUpFeedRate.
                                    if(mintAddZUpDownToMakeAccelerationWork == 1)
                                    {
                                        double dblTmpZ = dblZDownForEMTracesIsolation + 0.010;
                                        strGCode = strGCode + "G01 Z" + dblTmpZ.ToString() + " F" + mdblZUpFeedRate + "\r\n";
                                        strGCode = strGCode + "G01 Z" + dblZDownForEMTracesIsolation.ToString() + " F" + mdblZUpFeedRate + "\r\n";
                                    }
                                }

                                // The first point of the pass, including that pass's offset, is
                                // kept as the target for the closed-path test and for the return
                                // move on open paths.
                                if(iTraceLoc == 0)
                                {
                                    dblXLocFinish = dblXCurrent;
                                    dblYLocFinish = dblYCurrent;   
                                }

                                dblXLocStart = dblXCurrent;
                                dblYLocStart = dblYCurrent;
                            }

                            // A pass counts as closed when its last written point equals its first
                            // point exactly. Both points have gone through the same three-decimal
                            // rounding before they are compared.
                            if ((dblXCurrent == dblXLocFinish) && (dblYCurrent == dblYLocFinish))
                            {
                                intArrayRow = 1;
                            }
                            else
                            {
                                // On an open path, the tool is returned between passes but not
                                // after the last pass. It lifts to mdblZSafeHeight, travels back
                                // to this pass's start and drops to Z1, and the next pass's depth
                                // line then plunges. With 1 extra pass, the return happens after
                                // pass 0 only. With no extra passes, this block writes nothing.
                                intArrayRow = 0;
                                if(intPass < (mintNumberOfExtraPassesTraceMilling))
                                {
                                    strGCode = strGCode + "G01 Z" + mdblZSafeHeight.ToString() + " F" + mdblZUpFeedRate + "\r\n";
                                    strGCode = strGCode + "G01 X" + dblXLocFinish.ToString()
                                        + " Y" + dblYLocFinish.ToString() + " F" + mdblG00FeedRate + "\r\n";
                                    strGCode = strGCode + "G01 Z1" + " F" + mdblZDownFeedRateTo1mm + "\r\n";
                                }
                            }
                        }
                        
                        // With no extra passes, a closed path gets one more move at cutting depth.
                        // The target is the point ShortenLine returns for points 0 and 1 with an
                        // amount of 1.5. The path therefore needs at least two points. This move
                        // is written with mdblG00FeedRate, not with the V-bit feed.
                        if(
                            (mintNumberOfExtraPassesTraceMilling == 0) && intArrayRow == 1)
                        {

                            double dblXLoc, dblYLoc, dblXLoc2, dblYLoc2;
                            double dblXLocNew, dblYLocNew;
                            double dblSubstractAmount;

                            dblXLoc = Math.Round((pathTraces[iFile].PathPoints[0].X) * mdblXScale, 3); 
                            dblYLoc = mintPCBDrawBoardHeight - pathTraces[iFile].PathPoints[0].Y;
                            dblYLoc = Math.Round(dblYLoc * mdblYScale, 3);

                            dblXLoc2 = Math.Round((pathTraces[iFile].PathPoints[1].X) * mdblXScale, 3);
                            dblYLoc2 = mintPCBDrawBoardHeight - pathTraces[iFile].PathPoints[1].Y;
                            dblYLoc2 = Math.Round(dblYLoc2 * mdblYScale, 3);

                            dblXLocNew = 0;
                            dblYLocNew = 0; 
                            dblSubstractAmount = 1.5;

                            ShortenLine(dblXLoc, dblYLoc, dblXLoc2, dblYLoc2, dblSubstractAmount, out dblXLocNew, out dblYLocNew);

                            strGCode = strGCode + "G01 X" + dblXLocNew.ToString()
                                + " Y" + dblYLocNew.ToString() + " Z" + dblZDownForEMTracesIsolation.ToString() 
                                + " F" + mdblG00FeedRate + "\r\n";
                            // The lift here is 0.001, not the 0.010 used after the ordinary trace
                            // moves.
                            if(mintAddZUpDownToMakeAccelerationWork == 1)
                            {
                                double dblTmpZ = dblZDownForEMTracesIsolation + 0.001;
                                strGCode = strGCode + "G01 Z" + dblTmpZ.ToString() + " F" + mdblZUpFeedRate + "\r\n";
                                strGCode = strGCode + "G01 Z" + dblZDownForEMTracesIsolation.ToString() + " F" + mdblZUpFeedRate + "\r\n";
                            }
                        }
                    }
                }

                // Setting the flag to 1 makes the closing move after each lone drill hole outline
                // unconditional whenever there are no extra passes. This section never clears the
                // flag.
                intArrayRow = 1;
                if (mintpathDrillHoleOutlinesCount > 0)
                {
                    if(mintScratchMillingGCodeMode == 1)
                    {
                        strGCode = strGCode + "(LONELY DRILL HOLE ISOLATION TRACES USING SCRIBE BIT)\r\n";
                    }
                    else
                    {
                        strGCode = strGCode + "(LONELY DRILL HOLE ISOLATION TRACES USING V-BIT)\r\n";
                    }

                    int nPoints = 0;
                    // Each lone drill hole outline is entered like a trace (lift, travel, Z1,
                    // plunge), but the travel uses mdblDrillHoleIsolationTracesFeedRate. The tool
                    // starts on point 0, so every pass cuts from point 1 to the last point.
                    for (int intFileLocLonelyDrillHoleOutLines = 0; intFileLocLonelyDrillHoleOutLines < mintpathDrillHoleOutlinesCount; intFileLocLonelyDrillHoleOutLines++)
                    {
                        strGCode = strGCode + "G01 Z" + mdblZSafeHeight.ToString()
                                    + " F" + mdblZUpFeedRate + "\r\n"; 

                        dblXLocStart = pathDrillHoleOutlines[intFileLocLonelyDrillHoleOutLines].PathPoints[0].X;
                        dblYLocStart = pathDrillHoleOutlines[intFileLocLonelyDrillHoleOutLines].PathPoints[0].Y;
                        dblXLocStart = Math.Round((dblXLocStart * mdblXScale), 3);
                        dblYLocStart = mintPCBDrawBoardHeight - dblYLocStart;
                        dblYLocStart = Math.Round(dblYLocStart * mdblYScale, 3);

                        strGCode = strGCode + "G01 X" + dblXLocStart.ToString() + " Y" + dblYLocStart.ToString() 
                            + " F" + mdblDrillHoleIsolationTracesFeedRate + "\r\n";
                        strGCode = strGCode + "G01 Z1 F" + mdblZDownFeedRateTo1mm + "\r\n";
                        strGCode = strGCode + "G01 Z" + mdblZDownHeightForTraces.ToString() + " F" + mdblZDrilDownPenetrateFeedRate + "\r\n";

                        for (int intPass = 0; intPass < (mintNumberOfExtraPassesTraceMilling + 1); intPass++)
                        {
                            if (intPass > 0)
                            {
                                // The extra-pass depth is the base minus pass times step, here
                                // without rounding. Pass 0 writes no depth line, and its moves
                                // carry dblZDownForEMTracesIsolation as it stands when the outline
                                // starts.
                                dblZDownForEMTracesIsolation = mdblZDownHeightForTraces - intPass * mdblZDepthPerExtraPassTraceMilling;
                                strGCode = strGCode + "G01 Z" + dblZDownForEMTracesIsolation.ToString() + " F" + mdblZDrilDownPenetrateFeedRate + "\r\n";
                            }

                            double dblExtraCutDepth = 0;
                            // Unlike the traces, only pass 1 is offset here, and only in mode 1.
                            // Mode 3 and passes after the first extra pass run without an offset.
                            if(intPass == 1 && mintXandYOffSetEveryOtherPass == 1)
                            {
                                dblExtraCutDepth = mdblXandYOffSetEveryOtherPass;
                            }
                            else
                            {
                                dblExtraCutDepth = 0;
                            }

                            nPoints = pathDrillHoleOutlines[intFileLocLonelyDrillHoleOutLines].PointCount;
                            for (int intPointLocLonelyDrillHoleOutLines = 1; 
                                intPointLocLonelyDrillHoleOutLines < nPoints; 
                                intPointLocLonelyDrillHoleOutLines++)
                            {
                                // Same transform as the traces, with the pass offset added to X
                                // and subtracted from Y after rounding.
                                dblXLocStart = Math.Round((pathDrillHoleOutlines[intFileLocLonelyDrillHoleOutLines].PathPoints[intPointLocLonelyDrillHoleOutLines].X) * mdblXScale, 3);
                                dblXLocStart = Math.Round(dblXLocStart + dblExtraCutDepth, 3);
                                dblYLocStart = mintPCBDrawBoardHeight - pathDrillHoleOutlines[intFileLocLonelyDrillHoleOutLines].PathPoints[intPointLocLonelyDrillHoleOutLines].Y;
                                dblYLocStart = Math.Round(dblYLocStart * mdblYScale, 3) ;
                                dblYLocStart = Math.Round(dblYLocStart - dblExtraCutDepth, 3);

                                if(!(intPointLocLonelyDrillHoleOutLines == 0 && intPass == 0))
                                {
                                    strGCode = strGCode + "G01 X" + dblXLocStart + " Y" + dblYLocStart + " Z" + dblZDownForEMTracesIsolation.ToString() 
                                        + " F" + mdblDrillHoleIsolationTracesFeedRate + "\r\n";
                                }
                            }
                        }

                        // With no extra passes, one final move at cutting depth goes to point 1
                        // again, the first point cut in the loop. It uses the drill hole isolation
                        // feed rate.
                        if(
                            (mintNumberOfExtraPassesTraceMilling == 0) && intArrayRow == 1)
                        {
                            double dblXLoc, dblYLoc;
                            dblXLoc = pathDrillHoleOutlines[intFileLocLonelyDrillHoleOutLines].PathPoints[1].X;
                            dblXLoc = Math.Round((dblXLoc) * mdblXScale, 3);
                            dblXLoc = Math.Round(dblXLoc, 3);
                            dblYLoc = mintPCBDrawBoardHeight - pathDrillHoleOutlines[intFileLocLonelyDrillHoleOutLines].PathPoints[1].Y;
                            dblYLoc = Math.Round(dblYLoc * mdblYScale, 3);
                            dblYLoc = Math.Round(dblYLoc, 3);
                            strGCode = strGCode + "G01 X" + dblXLoc.ToString()
                                + " Y" + dblYLoc.ToString() + " Z" + dblZDownForEMTracesIsolation.ToString() 
                                + " F" + mdblDrillHoleIsolationTracesFeedRate + "\r\n";
                            if(mintAddZUpDownToMakeAccelerationWork == 1)
                            {
                                double dblTmpZ = dblZDownForEMTracesIsolation + 0.001;
                                strGCode = strGCode + "G01 Z" + dblTmpZ.ToString() + " F" + mdblZUpFeedRate + "\r\n";
                                strGCode = strGCode + "G01 Z" + dblZDownForEMTracesIsolation.ToString() + " F" + mdblZUpFeedRate + "\r\n";
                            }

                        }
                    }
                }

                // For screw hole outlines, the tool lifts once per outline. Then, for each pass,
                // it travels to point 0 with that pass's offset and plunges straight to that
                // pass's depth, with no stop at Z1. The travel line carries no Z, so from the
                // second pass on it is made at the depth reached in the pass before.
                if (mintpathScrewlHolesOutlinesCount > 0)
                {
                    if(mintScratchMillingGCodeMode == 1)
                    {
                        strGCode = strGCode + "(SCREW HOLE ISOLATION OUTLINE TRACES USING SCRIBE BIT)\r\n";
                    }
                    else
                    {
                        strGCode = strGCode + "(SCREW HOLE ISOLATION OUTLINETRACES USING V-BIT)\r\n";
                    }

                    for (int intFileLocScrewlOutlines = 0; intFileLocScrewlOutlines < mintpathScrewlHolesOutlinesCount; intFileLocScrewlOutlines++)
                    {
                        double dblTmpX, dblTmpY;
                        double dblExtraCutDepth;

                        strGCode = strGCode + "G01 Z" + mdblZSafeHeight.ToString()
                                    + " F" + mdblZUpFeedRate + "\r\n";

                        for (int intPass = 0; intPass < (mintNumberOfExtraPassesTraceMilling + 1); intPass++)
                        {

                            // As with the drill hole outlines, only pass 1 in mode 1 gets the X/Y
                            // offset.
                            if(intPass == 1 && mintXandYOffSetEveryOtherPass == 1)
                            {
                                dblExtraCutDepth = mdblXandYOffSetEveryOtherPass;
                            }
                            else
                            {
                                dblExtraCutDepth = 0;
                            }

                            dblTmpX = pathScrewlHolesOutlines[intFileLocScrewlOutlines].PathPoints[0].X;
                            dblTmpY = mintPCBDrawBoardHeight - pathScrewlHolesOutlines[intFileLocScrewlOutlines].PathPoints[0].Y;
                            dblTmpX = Math.Round(dblTmpX * mdblXScale, 3);
                            dblTmpX = Math.Round(dblTmpX + dblExtraCutDepth, 3);
                            dblTmpY = Math.Round(dblTmpY * mdblYScale, 3);
                            dblTmpY = Math.Round(dblTmpY - dblExtraCutDepth, 3);
                            strGCode = strGCode + "G01 X" + dblTmpX.ToString()
                                + " Y" + dblTmpY.ToString() + " F" + mdblG00FeedRate + "\r\n";

                            // The pass depth is rounded to three decimals: base - step * pass.
                            // Pass 0 therefore cuts at the base depth itself.
                            dblZDownForEMTracesIsolation = Math.Round((mdblZDownHeightForTraces - mdblZDepthPerExtraPassTraceMilling * intPass), 3);
                            strGCode = strGCode + "G01 Z" + dblZDownForEMTracesIsolation.ToString() + " F" + mdblZDrilDownPenetrateFeedRate + "\r\n";

                            int nPoints = 0; nPoints = pathScrewlHolesOutlines[intFileLocScrewlOutlines].PointCount;
                            // All points are written, including point 0 on later passes, except
                            // point 0 of the first pass, where the tool already sits after the
                            // plunge. Cutting moves use mdblDrillHoleIsolationTracesFeedRate.
                            for (int intPointLocScrewlOutlines = 0; intPointLocScrewlOutlines < nPoints; intPointLocScrewlOutlines++)
                            {
                                dblTmpX = pathScrewlHolesOutlines[intFileLocScrewlOutlines].PathPoints[intPointLocScrewlOutlines].X;
                                dblTmpY = mintPCBDrawBoardHeight - pathScrewlHolesOutlines[intFileLocScrewlOutlines].PathPoints[intPointLocScrewlOutlines].Y;
                                dblTmpX = Math.Round(dblTmpX * mdblXScale, 3);
                                dblTmpX = Math.Round(dblTmpX + dblExtraCutDepth, 3);
                                dblTmpY = Math.Round(dblTmpY * mdblYScale, 3);
                                dblTmpY = Math.Round(dblTmpY - dblExtraCutDepth, 3);

                                if(!(intPointLocScrewlOutlines == 0 && intPass == 0))
                                {
                                    strGCode = strGCode + "G01 X" + dblTmpX.ToString()
                                        + " Y" + dblTmpY.ToString() + " Z" + dblZDownForEMTracesIsolation.ToString() 
                                        + " F" + mdblDrillHoleIsolationTracesFeedRate + "\r\n";

                                    if(mintAddZUpDownToMakeAccelerationWork == 1)
                                    {
                                        double dblTmpZ = dblZDownForEMTracesIsolation + 0.010;
                                        strGCode = strGCode + "G01 Z" + dblTmpZ.ToString() + " F" + mdblZUpFeedRate + "\r\n";
                                        strGCode = strGCode + "G01 Z" + dblZDownForEMTracesIsolation.ToString() + " F" + mdblZUpFeedRate + "\r\n";
                                    }
                                }
                            }
                        }
                    }
                }

                // Perimeter guide lines are scribed only in outline-only mode, and only if there
                // are perimeter paths. In the other mode the perimeter is milled through with the
                // end mill in the later section.
                if(mintDoTracesOfOutlinesOfScrewHolesAndPerimiterOnly == 1 && mintpathPerimiterCutsCount > 0)
                {
                    if(mintScratchMillingGCodeMode == 1)
                    {
                        strGCode = strGCode + "(PERIMETER OUTLINE TRACES USING A SCRIBE BIT FOR USE AS GUIDES FOR CUTTING PERIMETER WITH A BAND SAW)\r\n";
                    }
                    else
                    {
                        strGCode = strGCode + "(PERIMETER OUTLINE TRACES USING A V-BIT FOR USE AS GUIDES FOR CUTTING PERIMETER WITH A BAND SAW)\r\n";
                    }

                    for (int i = 0; i < mintpathPerimiterCutsCount; i++)
                    {
                        double dblExtraCutDepthPerimeterCuts; 
                        strGCode = strGCode + "G01 Z" + mdblZSafeHeight.ToString()
                            + " F" + mdblZUpFeedRate + "\r\n";
                        dblXLocStart = Math.Round((pathPerimiterCuts[i].PathPoints[0].X) * mdblXScale, 3);
                        dblYLocStart = mintPCBDrawBoardHeight - pathPerimiterCuts[i].PathPoints[0].Y;
                        dblYLocStart = Math.Round(dblYLocStart * mdblYScale, 3);

                        strGCode = strGCode + "G01 X" + dblXLocStart.ToString()
                            + " Y" + dblYLocStart.ToString() + " F" + mdblG00FeedRate + "\r\n";

                        strGCode = strGCode + "G01 Z1" + " F" + mdblZDownFeedRateTo1mm + "\r\n";
                        strGCode = strGCode + "G01 Z" + mdblZDownHeightForTraces.ToString() + " F" + mdblZDrilDownPenetrateFeedRate + "\r\n";

                        // The path is entered at point 0, so each pass cuts from point 1 to the
                        // last point. Only pass 1 in mode 1 is offset.
                        int nPoints = 0; nPoints = pathPerimiterCuts[i].PointCount; 
                        for (int intPass = 0; intPass < (mintNumberOfExtraPassesTraceMilling + 1); intPass++)
                        {
                            if(intPass == 1 && mintXandYOffSetEveryOtherPass == 1)
                            {
                                dblExtraCutDepthPerimeterCuts = mdblXandYOffSetEveryOtherPass;
                            }
                            else
                            {
                                dblExtraCutDepthPerimeterCuts = 0;
                            }
                            for (int intPointLocPerimeterCuts = 1; intPointLocPerimeterCuts < nPoints; intPointLocPerimeterCuts++)
                            {
                                dblXLocStart = Math.Round((pathPerimiterCuts[i].PathPoints[intPointLocPerimeterCuts].X) * mdblXScale, 3);
                                dblYLocStart = mintPCBDrawBoardHeight - pathPerimiterCuts[i].PathPoints[intPointLocPerimeterCuts].Y;
                                dblYLocStart = Math.Round(dblYLocStart * mdblYScale, 3);

                                dblXLocStart = Math.Round(dblXLocStart + dblExtraCutDepthPerimeterCuts, 3);
                                dblYLocStart = Math.Round(dblYLocStart - dblExtraCutDepthPerimeterCuts, 3);

                                if(!(intPointLocPerimeterCuts == 0 && intPass == 0))
                                {
                                    // The Z word is dblZDownForEMTracesIsolation as it stands when
                                    // this section starts. It is not changed here, so every pass's
                                    // moves carry the same depth.
                                    strGCode = strGCode + "G01 X" + dblXLocStart.ToString() 
                                        + " Y" + dblYLocStart.ToString() + " Z"
                                        + dblZDownForEMTracesIsolation.ToString() + " F" + mdblVBitFeedRate + "\r\n";
                                    if(mintAddZUpDownToMakeAccelerationWork == 1)
                                    {
                                        double dblTmpZ = dblZDownForEMTracesIsolation + 0.010;
                                        strGCode = strGCode + "G01 Z" + dblTmpZ.ToString() + " F" + mdblZUpFeedRate + "\r\n";
                                        strGCode = strGCode + "G01 Z" + dblZDownForEMTracesIsolation.ToString() + " F" + mdblZUpFeedRate + "\r\n";
                                    }
                                }
                                
                            }
                            // A depth line from the perimeter-milling settings is written after
                            // pass p only while p is below extra passes - 1. Example with 3 extra
                            // passes (4 passes): lines at initial - step after pass 0 and initial
                            // - 2 * step after pass 1, and none after passes 2 and 3. With 0 or 1
                            // extra passes, no such line is written.
                            if(intPass < (mintNumberOfExtraPassesTraceMilling - 1))
                            {
                                double dblDepth = mdblZInitialDownHeightForPerimeterCuts + (-1) * mdblZDepthPerPassPerimeterMilling * (intPass + 1);
                                strGCode = strGCode + "G01 Z" + dblDepth.ToString()
                                    + " F" + mdblZDrilDownPenetrateFeedRate + "\r\n";

                            }
                            
                        }
                    }
                }

                // Engrave the text objects, mirrored for the bottom view
                GetAllObjectsOfThisType(7);
                // pathText is a form field. After the loop it holds the path of the last text
                // object engraved, or an empty path when there is none.
                pathText = new GraphicsPath();
                for (int intTextArrayLoc = 0; intTextArrayLoc < mintObjectsOfATypeCount; intTextArrayLoc++)
                {
                    // mintObjectsOfAType and mintObjectsOfATypeCount are read right after the
                    // type-7 call above, so no other GetAllObjectsOfThisType call may come between
                    // them. Each entry indexes the per-object font, location, size and text
                    // arrays.
                    int intPointer = mintObjectsOfAType[intTextArrayLoc];
                    FontFamily ffTextFont = mstrObjectFontFamily[intPointer];
                    Point pntTextLocation = mpntLocation[intPointer];
                    float fltFontSize = Convert.ToSingle(mfltObjectFontSize[intPointer]);

                    // The text is first laid out at the origin only to measure its width.
                    // AddString gets style 0 (FontStyle.Regular) and the font size as the em size
                    // in path units.
                    GraphicsPath gpTextMeasure = new GraphicsPath();
                    Point pntOrigin = new Point(0, 0);
                    gpTextMeasure.AddString(mstrObjectText[intPointer], ffTextFont, 0, fltFontSize, pntOrigin, StringFormat.GenericTypographic);
                    int intTextWidth = Convert.ToInt32(gpTextMeasure.GetBounds().Width);
                    // The text's X position is mirrored across the board width, with
                    // mintMatrixHoleWidth added and the measured width taken off. Example: board
                    // width 500, X 100, mintMatrixHoleWidth 10 and text width 80 give 500 - 100 +
                    // 10 - 80 = 330. Only the placement changes; the glyphs are added as usual.
                    pntTextLocation.X = mintPCBDrawBoardWidth - pntTextLocation.X + mintMatrixHoleWidth - intTextWidth;

                    pathText = new GraphicsPath();
                    pathText.StartFigure();
                    pathText.AddString(mstrObjectText[intPointer], ffTextFont, 0, fltFontSize, pntTextLocation, StringFormat.GenericTypographic);
                    pathText.CloseFigure();

                    double dblFigureStartX = 0;
                    double dblFigureStartY = 0;
                    // The text gets the same number of passes as the traces. Only pass 1 in mode 1
                    // is offset.
                    for (int intPass = 0; intPass < (mintNumberOfExtraPassesTraceMilling + 1); intPass++)
                    {
                        double dblExtraCutDepthText = 0;
                        if(intPass == 1 && mintXandYOffSetEveryOtherPass == 1)
                        {
                            dblExtraCutDepthText = mdblXandYOffSetEveryOtherPass;
                        }
                        else
                        {
                            dblExtraCutDepthText = 0;
                        }

                        for (int intPointLocText = 0; intPointLocText < pathText.PointCount; intPointLocText++)
                        {
                            // A Start point begins a new glyph figure. The previous figure is
                            // closed by travelling back to its first point; that line has no Z
                            // word, so the tool is still at cutting depth. The tool then lifts,
                            // travels to the new figure and plunges via Z1. The point goes through
                            // the trace transform plus the pass offset.
                            if (pathText.PathTypes[intPointLocText] == (byte)PathPointType.Start)
                            {
                                if (intPointLocText > 0)
                                {
                                    strGCode = strGCode + "G01 X" + dblFigureStartX.ToString()
                                        + " Y" + dblFigureStartY.ToString() + " F" + mdblG00FeedRate + "\r\n";
                                }
                                strGCode = strGCode + "G01 Z" + mdblZSafeHeight.ToString()
                                    + " F" + mdblZUpFeedRate + "\r\n";

                                dblXLocStart = pathText.PathPoints[intPointLocText].X;
                                dblYLocStart = mintPCBDrawBoardHeight - pathText.PathPoints[intPointLocText].Y;
                                dblXLocStart = Math.Round(dblXLocStart * mdblXScale, 3);
                                dblYLocStart = Math.Round(dblYLocStart * mdblYScale, 3);
                                dblXLocStart = Math.Round(dblXLocStart + dblExtraCutDepthText, 3);
                                dblYLocStart = Math.Round(dblYLocStart - dblExtraCutDepthText, 3);
                                dblFigureStartX = dblXLocStart;
                                dblFigureStartY = dblYLocStart;

                                strGCode = strGCode + "G01 X" + dblXLocStart.ToString()
                                    + " Y" + dblYLocStart.ToString() + " F" + mdblG00FeedRate + "\r\n";
                                strGCode = strGCode + "G01 Z1" + " F" + mdblZDownFeedRateTo1mm + "\r\n";
                                strGCode = strGCode + "G01 Z" + mdblZDownHeightForTraces.ToString() + " F" + mdblZDrilDownPenetrateFeedRate + "\r\n";
                            }
                            else
                            {
                                // Every non-start point, whatever its PathPointType, becomes one
                                // straight G01 cutting move at dblZDownForEMTracesIsolation and
                                // mdblVBitFeedRate.
                                dblXLocStart = pathText.PathPoints[intPointLocText].X;
                                dblYLocStart = mintPCBDrawBoardHeight - pathText.PathPoints[intPointLocText].Y;
                                dblXLocStart = Math.Round(dblXLocStart * mdblXScale, 3);
                                dblYLocStart = Math.Round(dblYLocStart * mdblYScale, 3);
                                dblXLocStart = Math.Round(dblXLocStart + dblExtraCutDepthText, 3);
                                dblYLocStart = Math.Round(dblYLocStart - dblExtraCutDepthText, 3);

                                strGCode = strGCode + "G01 X" + dblXLocStart.ToString()
                                    + " Y" + dblYLocStart.ToString() + " Z" + dblZDownForEMTracesIsolation.ToString()
                                    + " F" + mdblVBitFeedRate + "\r\n";
                            }
                        }
                        // After the last figure of a pass, the tool travels back to that figure's
                        // start to close it. The next pass lifts at its own first Start point.
                        strGCode = strGCode + "G01 X" + dblFigureStartX.ToString()
                            + " Y" + dblFigureStartY.ToString() + " F" + mdblG00FeedRate + "\r\n";
                    }
                }
            }

            // Scratch mode lifts to bit-change height right after the trace block, even when that
            // block was skipped. This comes before the V-bit pre-drills and their M00 stop.
            if(mintScratchMillingGCodeMode == 1)
            {
                strGCode = strGCode + "G01 Z" + mdblZHeightForBitChanges.ToString()
                    + " F" + mdblZUpFeedRate + "\r\n";
            }
            
            // V-bit pre-drills are written only when mintSkipPreDrillsWithVBit is 0.
            if (mintSkipPreDrillsWithVBit == 0)
            {
                //Create Pre-Drill Holes
                strGCode = strGCode + "(PRE-DRILLS USING A V-BIT)\r\n";

                // In scratch mode the job stops with M00 for a bit change. The "(MessageBox ...)"
                // line is an ordinary parenthesised comment line here, and the re-basing pass
                // copies it unchanged.
                if(mintScratchMillingGCodeMode == 1)
                {
                    strGCode = strGCode + "(MessageBox CHANGE BIT TO VBIT and then TURN ON SPINDLE)\r\n";
                    strGCode = strGCode + "M00\r\n";
                }

                // Pre-drills use half the pass offset, rounded to three decimals. For example,
                // 0.25 gives 0.125, which is added to X and subtracted from Y. Only mode 1 enables
                // it; mode 3 does not.
                double dblExtraCutDepth = 0;
                if(mintXandYOffSetEveryOtherPass == 1)
                {
                    dblExtraCutDepth = Math.Round(mdblXandYOffSetEveryOtherPass / 2, 3);
                }
                else
                {
                    dblExtraCutDepth = 0;
                }

                GetAllObjectsOfThisType(1);
                for (int intRectangleArrayLoc = 0; intRectangleArrayLoc < mintObjectsOfATypeCount; intRectangleArrayLoc++)
                {
                    int intPointer = mintObjectsOfAType[intRectangleArrayLoc];
                    strGCode = strGCode + "G01 Z" + mdblZSafeHeight.ToString() + " F" + mdblZUpFeedRate + "\r\n";

                    // X is mirrored because the board is machined from the bottom view
                    dblXLocStart = mintPCBDrawBoardWidth - (mRectObject[intPointer].X + mRectObject[intPointer].Width / 2 + 1) - mRectObject[intPointer].Width + mintMatrixHoleWidth;
                    // Together with the line above, X works out to board width - X - Width/2 - 1 +
                    // mintMatrixHoleWidth, the mirrored centre of the rectangle. Example: board
                    // width 500, X 100, Width 20 and mintMatrixHoleWidth 10 give 500 - 111 - 20 +
                    // 10 = 379, then + 20 = 399.
                    dblXLocStart = dblXLocStart + mRectObject[intPointer].Width;
                    dblXLocStart = Math.Round(dblXLocStart * mdblXScale, 3);
                    // Y is the rectangle centre flipped against the board height. For example,
                    // height 400, Y 50 and Height 20 give 400 - (50 + 10 + 1) = 339 before
                    // scaling.
                    dblYLocStart = mintPCBDrawBoardHeight - (mRectObject[intPointer].Y + mRectObject[intPointer].Height / 2 + 1);
                    dblYLocStart = Math.Round(dblYLocStart * mdblYScale, 3);
                    dblXLocStart = Math.Round(dblXLocStart + dblExtraCutDepth, 3); 
                    dblYLocStart = Math.Round(dblYLocStart - dblExtraCutDepth, 3);


                    strGCode = strGCode + "G01 X" + dblXLocStart.ToString() + " Y" + dblYLocStart.ToString()
                        + " F" + mdblG00FeedRate + "\r\n";
                    // Each pre-drill is a Z1 approach followed by a plunge to
                    // mdblZDownHeightForVBitPreDrills. The lift comes at the start of the next
                    // hole, and after the last hole the bit-change lift follows.
                    strGCode = strGCode + "G01 Z1" + " F" + mdblZDownFeedRateTo1mm + "\r\n";
                    strGCode = strGCode + "G01 Z" + mdblZDownHeightForVBitPreDrills.ToString() 
                        + " F" + mdblZDrilDownPenetrateFeedRate + "\r\n";
                }

                // In outline-only mode the screw holes also get V-bit pre-drills. Their positions
                // come from mintPreDrillX and mintPreDrillY, indexed by loop position and not
                // mirrored: X = preDrillX + 3 and Y = board height - preDrillY + 3. Example:
                // height 400 and pre-drill (120, 100) give X 123 and Y 303 before scaling.
                if(mintDoTracesOfOutlinesOfScrewHolesAndPerimiterOnly == 1)
                {

                    GetAllObjectsOfThisType(2);
                    for (int intScrewHoleArrayLoc = 0; intScrewHoleArrayLoc < mintObjectsOfATypeCount; intScrewHoleArrayLoc++)
                    {
                        int intPointer = mintObjectsOfAType[intScrewHoleArrayLoc];
                        strGCode = strGCode + "G01 Z" + mdblZSafeHeight.ToString() + " F" + mdblZUpFeedRate + "\r\n";
                        dblXLocStart = mintPreDrillX[intScrewHoleArrayLoc] + 3;
                        dblXLocStart = Math.Round(dblXLocStart * mdblXScale, 3);
                        dblYLocStart = mintPCBDrawBoardHeight - mintPreDrillY[intScrewHoleArrayLoc] + 3;
                        dblYLocStart = Math.Round(dblYLocStart * mdblYScale, 3);
                        dblXLocStart = Math.Round(dblXLocStart + dblExtraCutDepth, 3);
                        dblYLocStart = Math.Round(dblYLocStart - dblExtraCutDepth, 3);

                        strGCode = strGCode + "G01 X" + dblXLocStart.ToString() + " Y" + dblYLocStart.ToString()
                            + " F" + mdblG00FeedRate + "\r\n";
                        strGCode = strGCode + "G01 Z1" + " F" + mdblZDownFeedRateTo1mm + "\r\n";
                        strGCode = strGCode + "G01 Z" + mdblZDownHeightForVBitPreDrills.ToString() 
                            + " F" + mdblZDrilDownPenetrateFeedRate + "\r\n";
                    }
                }

                // The V-bit is lifted to bit-change height before drilling. When pre-drills are
                // skipped, the lift is added only outside scratch mode, because scratch mode has
                // already lifted after the trace block.
                strGCode = strGCode + "G01 Z" + mdblZHeightForBitChanges.ToString()
                    + " F" + mdblZUpFeedRate + "\r\n";
            }
            else if(mintSkipPreDrillsWithVBit == 1 && mintScratchMillingGCodeMode == 0)
            {
                strGCode = strGCode + "G01 Z" + mdblZHeightForBitChanges.ToString()
                    + " F" + mdblZUpFeedRate + "\r\n";
            }

            
            GetAllObjectsOfThisType(1);
            // Drilling runs only when there is at least one type-1 object. It goes through each
            // non-zero entry of the size list in order, and the hole loop reads mintObjectsOfAType
            // right after GetAllDrillHoleObjectsForThisDrillHoleSize for that size.
            if (mintObjectsOfATypeCount > 0)
            {
                double[] dblDrillHoleSizes;
                GetAllDrillHoleSizes(out dblDrillHoleSizes);
                if (intFirstTime == 1)
                {
                    strGCode = strGCode + "(DRILL HOLES USING DRILL BIT)\r\n";
                }
                for (int intFileLocDrill = 0; intFileLocDrill < dblDrillHoleSizes.Length; intFileLocDrill++)
                {
                    if (dblDrillHoleSizes[intFileLocDrill] != 0)
                    {
                        // The size at index 0 always gets an M00 stop. Later sizes stop too,
                        // unless mintDoNotStopForBitChangesUnder1mm is 1 and the size is 1 or
                        // less; such a size only gets a comment line. Example with the flag on:
                        // 0.8 is drilled without stopping, while 1.2 stops. A zero at index 0 is
                        // skipped together with its stop.
                        if(intFileLocDrill == 0)
                        {
                            strGCode = strGCode + "(MessageBox CHANGE BIT TO DRILL BIT SIZE " + dblDrillHoleSizes[intFileLocDrill].ToString() + ")\r\n";
                            strGCode = strGCode + "M00\r\n";
                        }
                        else
                        {
                            if(mintDoNotStopForBitChangesUnder1mm == 0)
                            {
                                strGCode = strGCode + "(MessageBox CHANGE BIT TO DRILL BIT SIZE " + dblDrillHoleSizes[intFileLocDrill].ToString() + ")\r\n";
                                strGCode = strGCode + "M00\r\n";
                            }
                            else
                            {
                                if(dblDrillHoleSizes[intFileLocDrill] > 1)
                                {
                                    strGCode = strGCode + "(MessageBox CHANGE BIT TO DRILL BIT SIZE " + dblDrillHoleSizes[intFileLocDrill].ToString() + ")\r\n";
                                    strGCode = strGCode + "M00\r\n";
                                }
                                else
                                {
                                    strGCode = strGCode + "(DRILL HOLE SIZE " + dblDrillHoleSizes[intFileLocDrill].ToString() + ")\r\n";
                                }
                            }
                        }

                        // Drills use the same half offset as the pre-drills, so a drill and its
                        // V-bit pre-drill get the same shift.
                        double dblExtraCutDepth = 0;
                        if(mintXandYOffSetEveryOtherPass == 1)
                        {
                            dblExtraCutDepth = Math.Round(mdblXandYOffSetEveryOtherPass / 2, 3);
                        }
                        else
                        {
                            dblExtraCutDepth = 0;
                        }

                        GetAllDrillHoleObjectsForThisDrillHoleSize(dblDrillHoleSizes[intFileLocDrill]);
                        for (int intRectangleArrayLoc = 0; intRectangleArrayLoc < mintObjectsOfATypeCount; intRectangleArrayLoc++)
                        {
                            int intPointer = mintObjectsOfAType[intRectangleArrayLoc];
                            strGCode = strGCode + "G01 Z" + mdblZSafeHeight.ToString()
                                + " F" + mdblZUpFeedRate + "\r\n";

                            // This is the same mirrored rectangle centre as the pre-drills,
                            // written as one expression, so each drill position matches its
                            // pre-drill position.
                            dblXLocStart = mintPCBDrawBoardWidth - (mRectObject[intPointer].X + mRectObject[intPointer].Width / 2 + 1) - mRectObject[intPointer].Width + mintMatrixHoleWidth + mRectObject[intPointer].Width;
                            dblXLocStart = Math.Round(dblXLocStart * mdblXScale, 3);
                            dblYLocStart = mintPCBDrawBoardHeight - (mRectObject[intPointer].Y + mRectObject[intPointer].Height / 2 + 1);
                            dblYLocStart = Math.Round(dblYLocStart * mdblYScale, 3);


                            dblXLocStart = Math.Round(dblXLocStart + dblExtraCutDepth, 3);
                            dblYLocStart = Math.Round(dblYLocStart - dblExtraCutDepth, 3);

                            strGCode = strGCode + "G01 X" + dblXLocStart.ToString() + " Y" + dblYLocStart.ToString()
                                + " F" + mdblG00FeedRate + "\r\n";
                            strGCode = strGCode + "G01 Z1" + " F" + mdblZDownFeedRateTo1mm + "\r\n";
                            strGCode = strGCode + "G01 Z" + mdblZDownHeightForDrills.ToString()
                                + " F" + mdblZDrilDownPenetrateFeedRate + "\r\n";
                            // Each hole ends with a G04 dwell at the bottom. The lift comes at the
                            // start of the next hole.
                            strGCode = strGCode + "G04 P" + strDrillPenetrationDelay + "\r\n";
                        }

                        // After each size, the tool lifts to bit-change height. The exception is a
                        // size of 1 or less with the flag on, where the tool stays put and the
                        // next size follows without a stop.
                        if(mintDoNotStopForBitChangesUnder1mm == 0)
                        {
                            strGCode = strGCode + "G01 Z" + mdblZHeightForBitChanges.ToString()
                                + " F" + mdblZUpFeedRate + "\r\n";
                        }
                        else
                        {
                            if(dblDrillHoleSizes[intFileLocDrill] > 1)
                            {
                                strGCode = strGCode + "G01 Z" + mdblZHeightForBitChanges.ToString()
                                    + " F" + mdblZUpFeedRate + "\r\n";
                            }
                        }
                    }
                }
            }

            // End-mill milling of the screw holes and the perimeter is left out for license level
            // "5".
            if(mstrLicenseLevel != "5")
            {

                // Screw holes are milled out with the end mill only outside outline-only mode; in
                // that mode their outlines were scribed instead.
                if(mintDoTracesOfOutlinesOfScrewHolesAndPerimiterOnly == 0 && mintpathScrewlHolesCount > 0)
                {
                    if (intFirstTime == 1)
                    {
                        strGCode = strGCode + "(CHANGE BIT TO END MILL BIT)\r\n";
                        strGCode = strGCode + "(SCREW HOLES for MILLING using END MILL, IN A MULTI-PASS MILLING)\r\n";
                    }
                    strGCode = strGCode + "(MessageBox CHANGE BIT TO END MILL BIT for milling Screw Holes)\r\n";
                    // M00 stops the program for the bit change, and G90 is written again right
                    // after it.
                    strGCode = strGCode + "M00\r\n";

                    strGCode = strGCode + "G90" + "\r\n";
                    
                    for (int intFileLocScrewlHolesForMilling = 0; intFileLocScrewlHolesForMilling < mintpathScrewlHolesCount; intFileLocScrewlHolesForMilling++)
                    {

                        strGCode = strGCode + "G01 Z" + mdblZSafeHeight.ToString()
                            + " F" + mdblZUpFeedRate + "\r\n";

                        dblXLocStart = Math.Round((pathScrewlHoles[intFileLocScrewlHolesForMilling].PathPoints[0].X) * mdblXScale, 3);
                        dblYLocStart = mintPCBDrawBoardHeight - pathScrewlHoles[intFileLocScrewlHolesForMilling].PathPoints[0].Y;

                        dblYLocStart = Math.Round(dblYLocStart * mdblYScale, 3);

                        strGCode = strGCode + "G01 X" + dblXLocStart.ToString() + " Y" + dblYLocStart.ToString()
                            + " F" + mdblMillingBitFeedRate + "\r\n";
                        strGCode = strGCode + "G01 Z1" + " F" + mdblZDownFeedRateTo1mm + "\r\n";
                        // The plunge goes to mdblZInitialDownHeightForPerimeterCuts, the same
                        // starting depth that the passes below are stepped from.
                        strGCode = strGCode + "G01 Z" + mdblZInitialDownHeightForPerimeterCuts.ToString() + " F" + mdblZDrilDownPenetrateFeedRate + "\r\n";

                        double dblDepth = mdblZInitialDownHeightForPerimeterCuts;

                        int nPoints = 0; nPoints = pathScrewlHoles[intFileLocScrewlHolesForMilling].PointCount;
                        // The outer loop counts passes, mintNumberOfPassesPerimeterMilling of
                        // them. Each pass runs points 1 to the last at the current depth, and then
                        // a Z line steps down to initial - step * (pass + 1). Example: initial
                        // -0.5, step 0.4 and 3 passes cut at -0.5, -0.9 and -1.3, and a Z -1.7
                        // line follows the last pass. With 0 passes, only the plunge is written.
                        for (int intPointLocScrewHolesForMilling = 0; intPointLocScrewHolesForMilling < mintNumberOfPassesPerimeterMilling; intPointLocScrewHolesForMilling++)
                        {
                            for (int intPointLocScrewHolesForMilling2 = 1; intPointLocScrewHolesForMilling2 < nPoints; intPointLocScrewHolesForMilling2++)
                            {
                                dblXLocStart = Math.Round((pathScrewlHoles[intFileLocScrewlHolesForMilling].PathPoints[intPointLocScrewHolesForMilling2].X) * mdblXScale, 3);
                                dblYLocStart = mintPCBDrawBoardHeight - pathScrewlHoles[intFileLocScrewlHolesForMilling].PathPoints[intPointLocScrewHolesForMilling2].Y;
                                dblYLocStart = Math.Round(dblYLocStart * mdblYScale, 3);

                                strGCode = strGCode + "G01 X" + dblXLocStart.ToString() + " Y" + dblYLocStart.ToString() + " Z" + dblDepth.ToString() + " F"
                                    + mdblMillingBitFeedRate + "\r\n";
                            }
                            dblDepth = mdblZInitialDownHeightForPerimeterCuts + ((-1) * mdblZDepthPerPassPerimeterMilling * (intPointLocScrewHolesForMilling + 1));
                            strGCode = strGCode + "G01 Z" + dblDepth.ToString() + " F" + mdblZDrilDownPenetrateFeedRate + "\r\n";
                            
                        }
                    }
                }

                if(mintDoTracesOfOutlinesOfScrewHolesAndPerimiterOnly == 0)
                {

                    if (mintpathPerimiterCutsCount > 0)
                    {
                        // No bit-change stop is written in this section. Its cutting moves use
                        // mdblVBitFeedRate, while the screw hole milling above uses
                        // mdblMillingBitFeedRate.
                        strGCode = strGCode + "(PERIMETER CUTS for MILLING using END MILL, IN A MULTI-PASS MILLING)\r\n";

                        for (int intFileLocPerimeterCutsForMilling = 0; intFileLocPerimeterCutsForMilling < mintpathPerimiterCutsCount; intFileLocPerimeterCutsForMilling++)
                        {
                            strGCode = strGCode + "G01 Z" + mdblZSafeHeight.ToString()
                                + " F" + mdblZUpFeedRate + "\r\n";

                            dblXLocStart = Math.Round((pathPerimiterCuts[intFileLocPerimeterCutsForMilling].PathPoints[0].X) * mdblXScale, 3); 
                            dblYLocStart = mintPCBDrawBoardHeight - pathPerimiterCuts[intFileLocPerimeterCutsForMilling].PathPoints[0].Y;
                            dblYLocStart = Math.Round(dblYLocStart * mdblYScale, 3);
                            
                            strGCode = strGCode + "G01 X" + dblXLocStart.ToString() + " Y" + dblYLocStart.ToString()
                                + " F" + mdblG00FeedRate + "\r\n";
                            strGCode = strGCode + "G01 Z1" + " F" + mdblZDownFeedRateTo1mm + "\r\n";
                            // The perimeter plunge goes to the trace depth. The moves inside the
                            // loop carry the current pass depth, and the stepped depth is
                            // written between passes.
                            strGCode = strGCode + "G01 Z" + mdblZDownHeightForTraces.ToString() + " F" + mdblZDrilDownPenetrateFeedRate + "\r\n";

                            int nPoints = 0; nPoints = pathPerimiterCuts[intFileLocPerimeterCutsForMilling].PointCount;
                            // Example: trace depth -0.1, initial -0.5, step 0.4 and 2 passes give
                            // pass 0 at -0.1, then Z -0.9, pass 1 at -0.9, then Z -1.3.
                            double dblDepth = mdblZDownHeightForTraces;
                            for (int intPointLocPerimeterCutsForMilling = 0; intPointLocPerimeterCutsForMilling < mintNumberOfPassesPerimeterMilling; intPointLocPerimeterCutsForMilling++)
                            {
                                for (int intPointLocPerimeterCutsForMilling2 = 1; intPointLocPerimeterCutsForMilling2 < nPoints; intPointLocPerimeterCutsForMilling2++)
                                {
                                    dblXLocStart = Math.Round((pathPerimiterCuts[intFileLocPerimeterCutsForMilling].PathPoints[intPointLocPerimeterCutsForMilling2].X) * mdblXScale, 3);
                                    dblYLocStart = mintPCBDrawBoardHeight - pathPerimiterCuts[intFileLocPerimeterCutsForMilling].PathPoints[intPointLocPerimeterCutsForMilling2].Y;
                                    dblYLocStart = Math.Round(dblYLocStart * mdblYScale, 3);

                                    strGCode = strGCode + "G01 X" + dblXLocStart.ToString() + " Y" + dblYLocStart.ToString() + " Z"
                                        + dblDepth.ToString() + " F" + mdblVBitFeedRate + "\r\n";
                                }
                                dblDepth = mdblZInitialDownHeightForPerimeterCuts + ((-1) * mdblZDepthPerPassPerimeterMilling * (intPointLocPerimeterCutsForMilling + 1));
                                strGCode = strGCode + "G01 Z" + dblDepth.ToString() + " F" + mdblZDrilDownPenetrateFeedRate + "\r\n";
                            }
                        }  
                    }
                }
            }
            
            if(mintDoTracesOfOutlinesOfScrewHolesAndPerimiterOnly == 0)
            {
                // Outside outline-only mode, the tool lifts to bit-change height after the
                // end-mill work when outlines or perimeter paths exist. The lift that follows is
                // unconditional, so the program always ends at that height.
                if(mintpathScrewlHolesOutlinesCount > 0 || mintpathPerimiterCutsCount > 0)
                {
                    strGCode = strGCode + "G01 Z" + mdblZHeightForBitChanges.ToString()
                        + " F" + mdblZUpFeedRate + "\r\n";
                }
            }



            strGCode = strGCode + "G01 Z" + mdblZHeightForBitChanges.ToString()
                + " F" + mdblZUpFeedRate + "\r\n";

            // When there is no PCB name, the base "New" is passed to GetNextFileNameAvailable for
            // the G-code folder, and the result becomes mstrPCBName. The field keeps that name, so
            // later exports reuse it.
            if(mstrPCBName == "")
            {
                mstrPCBName = "New";

                mstrPCBName = GetNextFileNameAvailable(mstrGCodeFilesDirInPCBMaker, 
                    mstrPCBName, "", "-");
            }

            // The program first goes to a "<name>NotAt0.ngc" file in the G-code folder, joined
            // with a backslash. It is read back as lines and deleted below.
            strCompleteFileName = mstrGCodeFilesDirInPCBMaker + "\\" + 
            mstrPCBName + "NotAt0" + ".ngc";

            StreamWriter swGCode = new StreamWriter(strCompleteFileName);
            // WriteLine adds one more line break at the end of the text. Empty lines are dropped
            // when the text is rebuilt, so that extra break does not reach the output.
            swGCode.WriteLine(strGCode);
            swGCode.Close();
            wait(100);

            // Find min x value and min y value in the generated GCode
            double dblMinX = 99999999;
            double dblMinY = 99999999;
            double dblOffSetY;
            double dblX;
            double dblY;
            if (File.Exists(strCompleteFileName))
            {
                strGCode = "";
                // All lines are read into memory before the file is deleted. strGCode was cleared
                // just above and is rebuilt from these lines.
                strCompleteFileArray = File.ReadAllLines(strCompleteFileName);
                File.Delete(strCompleteFileName);

                for (int j = 0; j < strCompleteFileArray.Length; j++)
                {
                    strLine = strCompleteFileArray[j];
                    // Empty lines and lines starting with "(" are skipped. The number after the
                    // first "X" runs to the next space or to the end of the line. In "G01 X12.5 Y3
                    // F300", X is at index 4 and the next space at 9, so "12.5" is parsed with the
                    // invariant culture.
                    if(strLine != "" && strLine.Substring(0, 1) != "(")
                    {
                        int intIndex = strLine.IndexOf("X", 0);
                        if (intIndex > -1)
                        {
                            int intSpacePos = strLine.IndexOf(" ", intIndex + 1);
                            if (intSpacePos == -1)
                            {
                                intSpacePos = strLine.Length;
                            }
                            dblX = Convert.ToDouble(strLine.Substring(intIndex + 1, intSpacePos - (intIndex + 1)));
                            if (dblX < dblMinX) { dblMinX = dblX; }
                        }
                        intIndex = strLine.IndexOf("Y", 0);
                        if (intIndex > -1)
                        {
                            int intSpacePos = strLine.IndexOf(" ", intIndex + 1);
                            if (intSpacePos == -1)
                            {
                                intSpacePos = strLine.Length;
                            }
                            dblY = Convert.ToDouble(strLine.Substring(intIndex + 1, intSpacePos - (intIndex + 1)));
                            if (dblY < dblMinY) { dblMinY = dblY; }
                        }
                    }
                }
                

                // Loop through each line in the array and modify the X and Y values to be relative to the minimum values.
                double dblWidthOfX0Y0Marker=0;
                // When the marker is on and the smallest X is below 2.54, dblMinX is lowered by
                // 2.54, and every X then has dblMinX - 2.54 subtracted. Example: min X 1.0 becomes
                // -1.54, the shift is -4.08, and X 1.0 is written as 5.08. With min X 10, the
                // shift is 7.46 and X 10 becomes 2.54. With the marker off, the smallest X becomes
                // 0.
                if (mintAddX0Y0PositionMarker == 1) // This is set to true, if the marker is needed.  
                {
                    dblWidthOfX0Y0Marker = 2.54; // 0.1 inch in mm

                    if (dblMinX < dblWidthOfX0Y0Marker)
                    {
                        dblMinX = dblMinX - dblWidthOfX0Y0Marker;
                    }
                }
                // Y gets no extra margin, so the smallest Y becomes 0. For example, with min Y
                // 12.3, a Y of 20 becomes 7.7.
                dblOffSetY = 0;




                for (int j = 0; j < strCompleteFileArray.Length; j++)
                {
                    strLine = strCompleteFileArray[j];
                    if (strLine != "")
                    {
                        dblX = 0;
                        dblY = 0;
                        if (strLine.Substring(0, 1) != "(")
                        {
                            int intIndex = strLine.IndexOf("X", 0);
                            if (intIndex > -1)
                            {
                                int intSpacePos = strLine.IndexOf(" ", intIndex + 1);
                                if (intSpacePos == -1)
                                {
                                    intSpacePos = strLine.Length;
                                }

                                dblX = Math.Round((Convert.ToDouble(strLine.Substring(intIndex + 1, intSpacePos - (intIndex + 1))) - (dblMinX - dblWidthOfX0Y0Marker)), 3);
                                // The number's text is replaced in place, and everything from the
                                // following space on is kept. The Y search then runs on the
                                // rewritten line. The new X text holds only digits, a sign and a
                                // point, so the first "Y" is still the Y word.
                                strLine = strLine.Substring(0, intIndex + 1) + dblX.ToString() + strLine.Substring(intSpacePos, strLine.Length - intSpacePos);
                            }
                            intIndex = strLine.IndexOf("Y", 0);
                            if (intIndex > -1)
                            {
                                int intSpacePos = strLine.IndexOf(" ", intIndex + 1);
                                if (intSpacePos == -1)
                                {
                                    intSpacePos = strLine.Length;
                                }

                                dblY = Math.Round((Convert.ToDouble(strLine.Substring(intIndex + 1, intSpacePos - (intIndex + 1))) - (dblMinY - dblOffSetY)), 3);
                                strLine = strLine.Substring(0, intIndex + 1) + dblY.ToString() + strLine.Substring(intSpacePos, strLine.Length - intSpacePos);
                            }

                            // Empty lines are dropped, and all other lines are joined again with
                            // \r\n.
                            strGCode = strGCode + strLine + "\r\n";
                        }
                        else
                        {
                            strGCode = strGCode + strLine + "\r\n";
                        }
                    }
                }

                // The marker block is prepended after re-basing, so its X0 Y0 is not shifted. The
                // tool lifts, goes to the origin, drops to Z1, plunges to -0.4 and lifts again at
                // the new zero point.
                if (mintAddX0Y0PositionMarker == 1)
                {
                    string strMarkerGCode = "G90\r\n";
                    strMarkerGCode = strMarkerGCode + "G01 Z" + mdblZSafeHeight.ToString() + " F" + mdblZUpFeedRate + "\r\n";
                    strMarkerGCode = strMarkerGCode + "G01 X0 Y0 F" + mdblG00FeedRate + "\r\n";
                    strMarkerGCode = strMarkerGCode + "G01 Z1" + " F" + mdblZDownFeedRateTo1mm + "\r\n";
                    strMarkerGCode = strMarkerGCode + "G01 Z-.4" + " F" + mdblZDrilDownPenetrateFeedRate + "\r\n";
                    strMarkerGCode = strMarkerGCode + "G01Z" + mdblZSafeHeight.ToString() + " F" + mdblZUpFeedRate + "\r\n";
                    strGCode = strMarkerGCode + strGCode;
                }

                if (mintSaveAllGCodeToOneFile == 1)
                {

                    // The program is written as "<name>.ngc" in the G-code folder; StreamWriter
                    // replaces any existing file of that name. It is also copied to
                    // mstrGCodeFilesDirInNewRADCNC when that folder exists, and then shown in
                    // txtGCode.
                    strCompleteFileName = mstrGCodeFilesDirInPCBMaker + "\\" + mstrPCBName + ".ngc";
                    swGCode = new StreamWriter(strCompleteFileName);
                    swGCode.WriteLine(strGCode);
                    swGCode.Close();
                    wait(100);

                    if (Directory.Exists(mstrGCodeFilesDirInNewRADCNC))
                    {
                        strCompleteFileName = mstrGCodeFilesDirInNewRADCNC + "\\" + mstrPCBName + ".ngc";
                        swGCode = new StreamWriter(strCompleteFileName);
                        swGCode.WriteLine(strGCode);
                        swGCode.Close();
                    }

                    wait(100);
                    txtGCode.Text = strGCode;

                }
            }

            // The thread culture is put back before the UI work. Everything that formats or parses
            // numbers in this method has run by this point.
            System.Threading.Thread.CurrentThread.CurrentCulture = ciPreviousCulture;

            // The G-code panel replaces the others, and the file list is reloaded so that the new
            // file can be selected in it.
            HideAllPanels();
            pnlGCode.Visible = true;
            pnlGCode.BringToFront();
            pnlPCBFiles.Visible = false;
            LoadGCodeFileList();

       
            if (mintSaveAllGCodeToOneFile == 1)
            {
                // Selects the first list entry whose text equals the PCB name plus ".ngc". If none
                // matches, the selection is not changed here.
                for (int intFile = 0; intFile < lstGCodeFiles.Items.Count; intFile++)
                {
                    if (mstrPCBName + ".ngc" == lstGCodeFiles.Items[intFile].ToString())
                    {
                        lstGCodeFiles.SelectedIndex = intFile;
                        break;
                    }

                }
            }
            else if(mintSaveAllGCodeToOneFile == 0)
            {
                for (int intFile = 0; intFile < lstGCodeFiles.Items.Count; intFile++)
                {
                    if (strFileName + ".ngc" == lstGCodeFiles.Items[intFile].ToString())
                    {
                        lstGCodeFiles.SelectedIndex = intFile;
                        break;
                    }

                }
            }
        }
    }
}
