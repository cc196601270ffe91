/*
 * Renders the board's objects into bitmaps for two picture boxes; the objects live in parallel
 * arrays indexed by object number (rectangles, type codes, rotations, text data).
 * RePathAndReDrawSolderMask paints a white sheet with a black filled circle for each type 1 object
 * and gives it to picIronOnTransfer, mirroring it horizontally while mintControlKeyDown is 1.
 * RePathAndReDrawEverything picks a target bitmap and draws component boards, then lines, holes,
 * milling cuts, text and connector tabs, then type 1 pads on top; in transfer mode it then rounds
 * two-line trace corners. Both methods draw through the shared field g, reset the shared
 * GraphicsPath fields, widen the mdblDrawingBounds fields and can leave selected objects out.
 */
using System;

namespace PCBMaker
{
public partial class frmMain : System.Windows.Forms.Form
{
    /// <summary>
    /// Path of the image file that both redraw methods open with Image.FromFile on entry. It must
    /// name a readable image before either method runs, or that call throws before anything is
    /// drawn. The full redraw scales this image into each connector tab on screen.
    /// </summary>
    public static string mstrPCBCopperTextureFileSpec;

    /// <summary>
    /// Builds the mask in two passes over objects 0 to mintActiveObjectCount - 1: the first widens
    /// the drawing bounds and the second paints the circles. intExcludeSelectedObjects equal to 1
    /// leaves selected objects out. intDoNotClearGraphics equal to 0 also swaps in a fresh blank
    /// bmppicPCB.
    /// </summary>
    void RePathAndReDrawSolderMask(int intShowComponent, int intExcludeSelectedObjects, int intDoNotClearGraphics)
    {
        // Pens, brushes and the copper texture are created on each call and disposed just before
        // the method returns.
        System.Drawing.Pen penRed1RectAtMatrixPoint = new System.Drawing.Pen(System.Drawing.Color.Red, 3);
        System.Drawing.Pen penBlue4PixelWideLoc1 = new System.Drawing.Pen(System.Drawing.Color.Blue, 4);
        System.Drawing.Pen penBlue1 = new System.Drawing.Pen(System.Drawing.Color.Blue, 8);
        System.Drawing.Pen penBlack2 = new System.Drawing.Pen(System.Drawing.Color.Black, 1);
        System.Drawing.Pen penBlack2PixelWide = new System.Drawing.Pen(System.Drawing.Color.Black, 2);
        System.Drawing.Pen penBlack4PixelWideLines = new System.Drawing.Pen(System.Drawing.Color.Black, 4);
        System.Drawing.Pen penRedLine = new System.Drawing.Pen(System.Drawing.Color.Red, 9);
        System.Drawing.Pen penBlackLine = new System.Drawing.Pen(System.Drawing.Color.Black, 13);
        System.Drawing.Pen penBlue5 = new System.Drawing.Pen(System.Drawing.Color.Blue, 4);
        System.Drawing.SolidBrush sbrushRed = new System.Drawing.SolidBrush(System.Drawing.Color.Red);
        System.Drawing.SolidBrush sbrushWhite = new System.Drawing.SolidBrush(System.Drawing.Color.White);
        System.Drawing.SolidBrush sbrushBlack = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
        System.Drawing.SolidBrush sbrushBlue1 = new System.Drawing.SolidBrush(System.Drawing.Color.DodgerBlue);
        System.Drawing.Pen penSemiTransBrownLine = new System.Drawing.Pen(System.Drawing.Color.FromArgb(255, 30, 30, 30), 8);
        System.Drawing.Bitmap bmpConnectorTab = (System.Drawing.Bitmap)System.Drawing.Image.FromFile(PCBMaker.frmMain.mstrPCBCopperTextureFileSpec);
        // With 0, bmppicPCB is replaced by a new bitmap the size of picPCB, cleared to its
        // background colour; any other value keeps the existing bitmap.
        if (intDoNotClearGraphics == 0)
        {
            bmppicPCB = new System.Drawing.Bitmap(picPCB.Width, picPCB.Height);
            System.Drawing.Graphics.FromImage(bmppicPCB).Clear(picPCB.BackColor);
        }
        // The shared paths are emptied so that figures added by a previous redraw are not drawn
        // again.
        pathMatrixHoles.Reset();
        pathLines.Reset();
        pathRects.Reset();
        pathDrillHoles.Reset();
        pathPerimiterCuts2.Reset();

        picPCB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;

        // Object 100's rectangle is read into locals, so mRectObject needs at least 101 entries or
        // this indexing throws.
        int intObjectIndex = 100;
        int x = mRectObject[intObjectIndex].X;
        int y = mRectObject[intObjectIndex].Y;
        int w = mRectObject[intObjectIndex].Width;
        int h = mRectObject[intObjectIndex].Height;

        // A new mask bitmap is made on each call. It is sized to picPCB rather than
        // picIronOnTransfer and becomes picIronOnTransfer's image at the end.
        System.Drawing.Bitmap bmppicPCBSolderMask = new System.Drawing.Bitmap(picPCB.Width, picPCB.Height);

        // Only when the flag is 1 is g pointed at the mask and the mask painted white. Otherwise g
        // keeps the Graphics it last held, the circles below go there, and the new mask bitmap is
        // left unpainted.
        if (mintGenerateSolderMask == 1)
        {
            g = System.Drawing.Graphics.FromImage(bmppicPCBSolderMask);
            System.Drawing.Rectangle rRect = new System.Drawing.Rectangle(0, 0, bmppicPCBSolderMask.Width, bmppicPCBSolderMask.Height);
            g.FillRectangle(sbrushWhite, rRect);
        }
        // The object list text is only cleared here; this method adds no lines to it.
        txtObjectListInfo.Text = "";
        mstrObjectListInfo = "";
        // First pass: only type 1 objects widen the drawing bounds, using the same mirrored X span
        // that the second pass paints.
        for (int i = 0; i <= mintActiveObjectCount - 1; i++)
        {
            // An object is skipped only when it is selected and intExcludeSelectedObjects is 1;
            // any other flag value includes selected objects.
            if (IsThisASelectedObject(i)!=true || intExcludeSelectedObjects!=1)
            {
                if (mintObjectType[i] == 1)
                {
                    // The X span is mirrored across the transfer width exactly when the pads below
                    // are (Control held). Example: width 800, X 100, Width 25 gives x1 = 675 and
                    // x2 = 700 mirrored, 100 and 125 otherwise.
                    int x1 = mintControlKeyDown == 1 ? picIronOnTransfer.Width - (mRectObject[i].X + mRectObject[i].Width) : mRectObject[i].X;
                    int x2 = mintControlKeyDown == 1 ? picIronOnTransfer.Width - (mRectObject[i].X) : mRectObject[i].X + mRectObject[i].Width;
                    // Bounds are only widened with Min and Max and never reset, so the values the
                    // caller left in them are the starting extent.
                    mdblDrawingBoundsX1 = (double)Math.Min((double)mdblDrawingBoundsX1, (double)(x1));
                    mdblDrawingBoundsY1 = (double)Math.Min((double)mdblDrawingBoundsY1, (double)(mRectObject[i].Y));
                    mdblDrawingBoundsX2 = (double)Math.Max(mdblDrawingBoundsX2, x2);
                    mdblDrawingBoundsY2 = (double)Math.Max(mdblDrawingBoundsY2, (double)(mRectObject[i].Y + mRectObject[i].Height));
                }
            }
        }
        // Second pass: paints the circles once the bounds pass is done, through whatever surface g
        // was given above.
        for (int i = 0; i <= mintActiveObjectCount - 1; i++)
        {
            if (IsThisASelectedObject(i) != true || intExcludeSelectedObjects != 1)
            {
                if (mintObjectType[i] == 1)
                {
                    int DrillHoleMatrixIndex = mintDrillHoleMatrixIndex[i];
                    int intDrillHoleWidth = 0;
                    int intDrillHoleHeight = 0;
                    int intOuterHoleWidth = 0;
                    int intOuterHoleHeight = 0;
                    // The circle is inset 3 pixels on each side of the object rectangle. Example:
                    // X 100, Y 50, Width 25 gives a 19-pixel circle at (103, 53). The height is
                    // also taken from Width, so the mark is a circle.
                    intDrillHoleWidth = (mRectObject[i].X + 3);
                    intDrillHoleHeight = (mRectObject[i].Y + 3);
                    intOuterHoleWidth = intOuterHoleHeight = mRectObject[i].Width - 6;
                    // With Control held, the circle is mirrored across the transfer width as
                    // width - (X + 3) - diameter. Example: 800 - 103 - 19 = 678.
                    if (mintControlKeyDown == 1)
                    {
                        int intDrillHoleWidthFlipped2 = picIronOnTransfer.Width - intDrillHoleWidth - intOuterHoleWidth;
                        System.Drawing.Rectangle rDrillHole = new System.Drawing.Rectangle(intDrillHoleWidthFlipped2, intDrillHoleHeight, intOuterHoleWidth, intOuterHoleHeight);
                        g.FillEllipse(sbrushBlack, rDrillHole);
                    }
                    else
                    {
                        System.Drawing.Rectangle rDrillHole = new System.Drawing.Rectangle(intDrillHoleWidth, intDrillHoleHeight, intOuterHoleWidth, intOuterHoleHeight);
                        g.FillEllipse(sbrushBlack, rDrillHole);
                    }
                }
            }
        }
        // The mask goes on picIronOnTransfer whether or not it was painted. It is not disposed
        // here because the picture box now shows it.
        picIronOnTransfer.Image = bmppicPCBSolderMask;
        penBlue4PixelWideLoc1.Dispose();
        penBlue1.Dispose();
        penBlack2.Dispose();
        penBlack2PixelWide.Dispose();
        penBlack4PixelWideLines.Dispose();
        penRedLine.Dispose();
        penBlackLine.Dispose();
        penRed1RectAtMatrixPoint.Dispose();
        penBlue5.Dispose();
        sbrushRed.Dispose();
        sbrushWhite.Dispose();
        sbrushBlack.Dispose();
        penSemiTransBrownLine.Dispose();
        bmpConnectorTab.Dispose();

        return;
    }
    /// <summary>
    /// Redraws the whole layout. intShowComponent equal to 1 with pnlMakeComponent visible draws
    /// the board being built instead of the placed component boards; the value is also passed to
    /// DrawMatrixHoles. intExcludeSelectedObjects equal to 1 leaves selected objects out of every
    /// pass. intDoNotClearGraphics equal to 0 starts from a fresh bmppicPCB and shows it at the
    /// end, while a nonzero value draws into the existing bitmap without reassigning picPCB.Image.
    /// mintGenerateIronOnTransfer equal to 1 switches the output to black on white for
    /// picIronOnTransfer.
    /// </summary>
    void RePathAndReDrawEverything(int intShowComponent, int intExcludeSelectedObjects, int intDoNotClearGraphics)
    {
        // Pens, brushes and the copper texture are created on each call and disposed near the end
        // of the method.
        System.Drawing.Pen penRed1RectAtMatrixPoint = new System.Drawing.Pen(System.Drawing.Color.Red, 3);
        System.Drawing.Pen penBlue4PixelWideLoc1 = new System.Drawing.Pen(System.Drawing.Color.Blue, 4);
        System.Drawing.Pen penBlue1 = new System.Drawing.Pen(System.Drawing.Color.Blue, 8);
        System.Drawing.Pen penBlack2 = new System.Drawing.Pen(System.Drawing.Color.Black, 1);
        System.Drawing.Pen penBlack2PixelWide = new System.Drawing.Pen(System.Drawing.Color.Black, 2);
        System.Drawing.Pen penBlack4PixelWideLines = new System.Drawing.Pen(System.Drawing.Color.Black, 4);
        System.Drawing.Pen penRedLine = new System.Drawing.Pen(System.Drawing.Color.Red, 9);
        System.Drawing.Pen penBlackLine = new System.Drawing.Pen(System.Drawing.Color.Black, 13);
        System.Drawing.Pen penBlue5 = new System.Drawing.Pen(System.Drawing.Color.Blue, 4);
        System.Drawing.SolidBrush sbrushRed = new System.Drawing.SolidBrush(System.Drawing.Color.Red);
        System.Drawing.SolidBrush sbrushWhite = new System.Drawing.SolidBrush(System.Drawing.Color.White);
        System.Drawing.SolidBrush sbrushBlack = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
        System.Drawing.SolidBrush sbrushBlue1 = new System.Drawing.SolidBrush(System.Drawing.Color.DodgerBlue);
        System.Drawing.Pen penSemiTransBrownLine = new System.Drawing.Pen(System.Drawing.Color.FromArgb(255, 30, 30, 30), 8);
        System.Drawing.Bitmap bmpConnectorTab = (System.Drawing.Bitmap)System.Drawing.Image.FromFile(PCBMaker.frmMain.mstrPCBCopperTextureFileSpec);
        // This is the same reset as in the mask method: with 0, a blank bitmap of picPCB's size
        // and background colour replaces bmppicPCB.
        if (intDoNotClearGraphics==0)
        {
            bmppicPCB = new System.Drawing.Bitmap(picPCB.Width, picPCB.Height);
            System.Drawing.Graphics.FromImage(bmppicPCB).Clear(picPCB.BackColor);
        }
        // The shared paths are emptied so that this redraw adds its figures to empty paths.
        pathMatrixHoles.Reset();
        pathLines.Reset();
        pathRects.Reset();
        pathDrillHoles.Reset();
        pathPerimiterCuts2.Reset();

        picPCB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;

        // This is the same read of object 100, so the array needs at least 101 entries.
        int intObjectIndex = 100;
        int intObjectX = mRectObject[intObjectIndex].X;
        int intObjectY = mRectObject[intObjectIndex].Y;
        int intObjectW = mRectObject[intObjectIndex].Width;
        int intObjectH = mRectObject[intObjectIndex].Height;

        // Matrix holes are drawn only on a clearing screen redraw, before g is chosen below, so
        // none appear on the transfer.
        if (intDoNotClearGraphics == 0 && mintGenerateIronOnTransfer==0)
        {
            DrawMatrixHoles(intShowComponent, 0, 0);
        }

        // This bitmap is created on every call, but it is the drawing surface only in transfer
        // mode.
        System.Drawing.Bitmap bmppicPCBPlusComponent = new System.Drawing.Bitmap(picPCB.Width, picPCB.Height);

        // Transfer mode draws on a plain white sheet, so only the black artwork below ends up on
        // it.
        if (mintGenerateIronOnTransfer == 1)
        {
            g = System.Drawing.Graphics.FromImage(bmppicPCBPlusComponent);
            System.Drawing.Rectangle rRect = new System.Drawing.Rectangle(0, 0, bmppicPCBPlusComponent.Width, bmppicPCBPlusComponent.Height);
            g.FillRectangle(sbrushWhite, rRect);
        }
        else
        {
            // Second-layer mode replaces bmppicPCB with the saved first-layer picture, even when
            // intDoNotClearGraphics is nonzero. Example: mstrPCBName "Amp 2nd Layer" loads
            // mstrPCBPicsDir plus \Amp.bmp.
            if (mint2ndLayerPCBMode == 1)
            {
                string sfname = mstrPCBPicsDir + "\\" + mstrPCBName + ".bmp";
                sfname = sfname.Replace(" 2nd Layer", "");
                bmppicPCB = LoadBitmapUnlocked(sfname);
                System.Drawing.Color colPapayaWhip = System.Drawing.Color.PapayaWhip;
                // PapayaWhip at alpha 185 of 255 covers the first layer with a colour about 73%
                // opaque, so that layer shows faintly under the second-layer objects.
                System.Drawing.SolidBrush sbrush2AdditivePCBPlastic = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(185, colPapayaWhip.R, colPapayaWhip.G, colPapayaWhip.B));
                g = System.Drawing.Graphics.FromImage(bmppicPCB);
                g.FillRectangle(sbrush2AdditivePCBPlastic, 0, 0, bmppicPCB.Width, bmppicPCB.Height);
            }
            else
            {
                // Otherwise objects are drawn straight onto bmppicPCB, either fresh or kept, as
                // decided above.
                g = System.Drawing.Graphics.FromImage(bmppicPCB);
            }

        }
        // While the make-component panel is open and intShowComponent is 1, only the board being
        // built is drawn here, and placed type 5 component boards are skipped.
        if (intShowComponent == 1 && pnlMakeComponent.Visible == true)
        {
            DrawBoardFromAddingNewBoard(0, 0, 0);
        }
        else
        {
            // Component boards are drawn only on screen, before the lines, so the lines below
            // paint over them.
            if (mintGenerateIronOnTransfer == 0)
            {
                // GetAllObjectsOfThisType(5) leaves the matching indexes in mintObjectsOfAType and
                // their number in mintObjectsOfATypeCount, which the loop reads.
                GetAllObjectsOfThisType(5);
                for (int i = 0; i <= mintObjectsOfATypeCount - 1; i++)
                {
                    // DrawBoard takes no arguments; the object to draw is set in mintObjectIndex
                    // just before each call.
                    mintObjectIndex = mintObjectsOfAType[i];
                    if (intExcludeSelectedObjects == 1)
                    {
                        if (IsThisASelectedObject(mintObjectIndex) != true)
                        {
                            DrawBoard();
                        }
                    }
                    else
                    {
                        DrawBoard(); // Draw background components.
                    }
                }
            }
        }
        // The list is rebuilt from empty, one line per object drawn below, and copied to
        // txtObjectListInfo after all passes.
        txtObjectListInfo.Text = "";
        mstrObjectListInfo = "";
        for (int i = 0; i <= mintActiveObjectCount - 1; i++)
        {
            if (IsThisASelectedObject(i) != true || intExcludeSelectedObjects != 1)
            {
                // Components and text are left out here; text adds its own bounds from its glyph
                // path further down.
                if (mintObjectType[i] != 5 && mintObjectType[i] != 7)
                {
                    mdblDrawingBoundsX1 = (double)Math.Min((double)mdblDrawingBoundsX1, (double)(mRectObject[i].X));
                    mdblDrawingBoundsY1 = (double)Math.Min((double)mdblDrawingBoundsY1, (double)(mRectObject[i].Y));
                    mdblDrawingBoundsX2 = (double)Math.Max(mdblDrawingBoundsX2, mRectObject[i].X + mRectObject[i].Width);
                    mdblDrawingBoundsY2 = (double)Math.Max(mdblDrawingBoundsY2, (double)(mRectObject[i].Y + mRectObject[i].Height));
                }
                if (mintObjectType[i] == 0)
                { // Trace Line.
                    int begmatrixindex = mintBegLineMatrixHoleIndex[i];
                    int endmatrixindex = mintEndLineMatrixHoleIndex[i];
                    // The endpoints are the centres of the two end rectangles. Example: X 100,
                    // Width 25 gives 100 + 12 = 112, since Width / 2 is integer division.
                    int x1 = mRectObject[i].X + System.Convert.ToInt32(mRectObject[i].Width / 2);
                    int y1 = mRectObject[i].Y + System.Convert.ToInt32(mRectObject[i].Height / 2);
                    int x2 = mRectObject2[i].X + System.Convert.ToInt32(mRectObject2[i].Width / 2);
                    int y2 = mRectObject2[i].Y + System.Convert.ToInt32(mRectObject2[i].Height / 2);
                    // Extend vertical lines at the corners.
                    if (IsLineVertical1OrHorizontal2OrDiagonal3(i) == 1)
                    {
                        // Vertical lines are lengthened past both centres, by 4 at the upper end
                        // and 5 at the lower end (6 and 7 on the transfer). Example: y1 112, y2
                        // 212 on screen become 108 and 217.
                        int w1 = 4;
                        int w2 = 5;
                        if (mintGenerateIronOnTransfer == 1)
                        {
                            w1 = 6;
                            w2 = 7;
                        }
                        // The upper end is whichever Y is smaller; equal Y values take the else
                        // branch.
                        if (y1 < y2)
                        {
                            y1 = (int)(y1 - w1);
                            y2 = (int)(y2 + w2);
                        }
                        else
                        {
                            y1 = (int)(y1 + w2);
                            y2 = (int)(y2 - w1);
                        }
                    }
                    // These are the top-left corners of the end rectangles, not the centres drawn;
                    // they are used only in the list line.
                    int MatrixLineBegX = mRectObject[i].X;
                    int MatrixLineBegY = mRectObject[i].Y;
                    int MatrixLineEndX = mRectObject2[i].X;
                    int MatrixLineEndY = mRectObject2[i].Y;
                    // Each line is its own closed figure in pathLines, which collects every line
                    // for this redraw.
                    pathLines.StartFigure();
                    pathLines.AddLine(x1, y1, x2, y2);
                    pathLines.CloseFigure();
                    mstrObjectListInfo += "" + i + " Line MatrixIndex=" + begmatrixindex + ", " + MatrixLineBegX + ", " + MatrixLineBegY + ", MatrixIndex = " + endmatrixindex + ", " + MatrixLineEndX + ", " + MatrixLineEndY + ",  Rotation=" + mintObjectComponentRotation[i] + "\r\n";
                    // Screen lines are red and 9 pixels wide; transfer lines are black and 13
                    // pixels wide. Any other mode value draws no line.
                    if (mintGenerateIronOnTransfer == 0)
                    {
                        g.DrawLine(penRedLine, x1, y1, x2, y2);
                    }
                    else if (mintGenerateIronOnTransfer == 1)
                    {
                        g.DrawLine(penBlackLine, x1, y1, x2, y2);
                    }
                }
                else
                if (mintObjectType[i] == 2)
                { // Screw Hole.
                    int holex = mRectObject[i].X;
                    int holey = mRectObject[i].Y;
                    int holew = mRectObject[i].Width;
                    int holeh = mRectObject[i].Height;
                    if (mintGenerateIronOnTransfer == 0)
                    {
                        // Screw holes are only outlined: blue at 4 pixels on screen, black at 2
                        // pixels on the transfer.
                        g.DrawEllipse(penBlue4PixelWideLoc1, mRectObject[i]);
                    }
                    else if (mintGenerateIronOnTransfer == 1)
                    {
                        g.DrawEllipse(penBlack2PixelWide, mRectObject[i]);
                    }
                    mstrObjectListInfo += "" + i + " Screw Drill Hole " + holex + ", " + holey + ", " + holew + ", " + holeh + ", " + " Rotation=" + mintObjectComponentRotation[i] + "\r\n";
                }
                else
                if (mintObjectType[i] == 3)
                { // Milling Hole.
                    int holex = mRectObject[i].X;
                    int holey = mRectObject[i].Y;
                    int holew = mRectObject[i].Width;
                    int holeh = mRectObject[i].Height;
                    // penBlue5 is the fallback; modes 0 and 1 replace it with the same pens the
                    // screw holes use.
                    System.Drawing.Pen pen2 = penBlue5;
                    if (mintGenerateIronOnTransfer == 0)
                    {
                        pen2 = penBlue4PixelWideLoc1;
                    }
                    else if (mintGenerateIronOnTransfer == 1)
                    {
                        pen2 = penBlack2PixelWide;
                    }
                    // The cut shape index selects 0 for a square box, 1 for a rounded box and 2
                    // for an ellipse. Other values draw nothing but still add a list line.
                    if (mintPerimeterMillingCutTypeIndex[i] == 0)
                    { // Box.
                        g.DrawRectangle(pen2, mRectObject[i]);
                    }
                    else if (mintPerimeterMillingCutTypeIndex[i] == 1)
                    { // Rounded corners.
                        int topx = mRectObject[i].X;
                        int topy = mRectObject[i].Y;
                        int bottomx = topx + mRectObject[i].Width;
                        int bottomy = topy + mRectObject[i].Height;
                        // The corner size is passed to AddRoundedRectangle as two 20-pixel curve
                        // lengths.
                        int curvelength1 = 20;
                        int curvelength2 = 20;
                        // pathPerimiterCuts2 is reset once per redraw, not once per object, so
                        // DrawPath here also redraws the rounded cuts added for earlier milling
                        // objects.
                        pathPerimiterCuts2.StartFigure();
                        AddRoundedRectangle(ref pathPerimiterCuts2, topx, topy, bottomx, bottomy, curvelength1, curvelength2);
                        g.DrawPath(pen2, pathPerimiterCuts2);
                    }
                    else if (mintPerimeterMillingCutTypeIndex[i] == 2)
                    { // Ellipse.
                        g.DrawEllipse(pen2, mRectObject[i]);
                    }
                    mstrObjectListInfo += "" + i + " Perimeter Milling Cut " + holex + ", " + holey + ", " + holew + ", " + holeh + ", " + " Rotation=" + mintObjectComponentRotation[i] + "\r\n";
                }
                else
                if (mintObjectType[i] == 5)
                { // Component.
                    int cx = mRectObject[i].X;
                    int cy = mRectObject[i].Y;
                    int cw = mRectObject[i].Width;
                    int ch = mRectObject[i].Height;
                    mstrObjectListInfo += "" + i + " Component " + cx + ", " + cy + ", " + mRectObject[i].Width + ", " + mRectObject[i].Height + ",  Rotation=" + mintObjectComponentRotation[i] + "\r\n";
                } 
                else
                if (mintObjectType[i] == 7)
                {
                    // pathText is rebuilt for each text object, so its bounds below cover only
                    // this object's glyphs.
                    pathText.Dispose();
                    pathText = new System.Drawing.Drawing2D.GraphicsPath();
                    float fltFontSize = 20;
                    // While a text rectangle is being dragged out (draw mode not 77, drawing on,
                    // not moving), the text from txtTextToAdd is placed at the drag start using
                    // the drag height; the object's stored fields are not used in this branch.
                    if (mintDrawMode != 77 && mintDrawOn == 1 && mintMovingMode == 0)
                    { // Draw the size text that is being created.
                        int turtlesize4 = mintY2 - mintY1;
                        // A drag under 4 pixels tall, or one dragged upward (negative height),
                        // returns from the whole redraw. The remaining objects, the pads and the
                        // final image assignment are then skipped for this call.
                        if ((mintY2 - mintY1) < 4)
                        { // Too small, don't show to the user.
                            return;
                        }
                        // The font size is 0.65 of the drag height. Example: a 40-pixel drag gives
                        // 26.
                        fltFontSize = (float)(((float)turtlesize4) * 0.65f);
                        System.Drawing.Point p = new System.Drawing.Point(mintX1, mintY1);
                        // Style 0 is the regular font style.
                        int Style = 0;
                        string fam = txtTextToAdd.Text;
                        System.Drawing.FontFamily fontfamily4 = new System.Drawing.FontFamily(cboFont.Text);
                        pathText.AddString(fam, fontfamily4, Style, fltFontSize, p, System.Drawing.StringFormat.GenericTypographic);
                    }
                    else
                    { // Show the User the actual size of the finished text after it is made.
                        // Finished text uses the family, size, location and string stored for this
                        // object.
                        System.Drawing.FontFamily fontfamily5 = mstrObjectFontFamily[i];
                        fltFontSize = mfltObjectFontSize[i];
                        System.Drawing.Point p = mpntLocation[i];
                        int Style = 0;
                        string fam = mstrObjectText[i];
                        pathText.AddString(fam, fontfamily5, Style, fltFontSize, p, System.Drawing.StringFormat.GenericTypographic);
                    }
                    // GetBounds gives the box of the glyph outline, so the bounds follow the
                    // rendered text rather than mRectObject.
                    mdblDrawingBoundsX1 = (double)Math.Min(mdblDrawingBoundsX1, (double)pathText.GetBounds().X);
                    mdblDrawingBoundsY1 = (double)Math.Min(mdblDrawingBoundsY1, (double)pathText.GetBounds().Y);
                    mdblDrawingBoundsX2 = (double)Math.Max(mdblDrawingBoundsX2, (double)(pathText.GetBounds().X + pathText.GetBounds().Width));
                    mdblDrawingBoundsY2 = (double)Math.Max(mdblDrawingBoundsY2, (double)(pathText.GetBounds().Y + pathText.GetBounds().Height));

                    // Transfer text is solid black; screen text is DodgerBlue with a 1-pixel black
                    // outline.
                    if (mintGenerateIronOnTransfer == 1)
                    {
                        g.FillPath(sbrushBlack, pathText);
                    }
                    else
                    {
                        g.FillPath(sbrushBlue1, pathText);
                        g.DrawPath(penBlack2, pathText);
                    }
                    // fltFontSize holds the preview size while dragging, so the list line then
                    // shows that size, while the location and text come from the stored arrays.
                    mstrObjectListInfo += "" + i + " Text=" + mstrObjectText[i].ToString() + ", " + mpntLocation[i].X + ", " + mpntLocation[i].Y + ", FontName = " + mstrObjectFontName[i] + ", FontSize = " + fltFontSize + ",  Rotation=" + mintObjectComponentRotation[i] + "\r\n";
                }
                else
                if (mintObjectType[i] == 8)
                { // Connector Tab.
                    int begmatrixindex = mintBegLineMatrixHoleIndex[i];
                    if(mintGenerateIronOnTransfer==0)
                    {
                        // On screen, the copper texture is scaled into a 15-pixel square inset 5
                        // pixels. Example: X 100 gives a square from 105 to 120.
                        int LocPadx = mRectObject[i].X + 5;
                        int LocPady = mRectObject[i].Y + 5;
                        int LocPadw = 15;
                        int LocPadh = 15;
                        System.Drawing.Rectangle rLoc = new System.Drawing.Rectangle(LocPadx, LocPady, LocPadw, LocPadh);
                        g.DrawImage(bmpConnectorTab, rLoc);
                        mstrObjectListInfo += "" + i + " Connector Tab MatrixIndex=" + begmatrixindex + ", " + mRectObject[i].X + ", " + mRectObject[i].Y + ", " + mRectObject[i].Width + ", " + mRectObject[i].Height + ",  Rotation=" + mintObjectComponentRotation[i] + "\r\n";
                        // A 3-pixel white dot at offset 11 marks the hole. For X 100 it spans 111
                        // to 114, centred at 112.5, the middle of the 15-pixel square.
                        LocPadx = mRectObject[i].X + 11;
                        LocPady = mRectObject[i].Y + 11;
                        LocPadw = 3;
                        LocPadh = 3;
                        rLoc = new System.Drawing.Rectangle(LocPadx, LocPady, LocPadw, LocPadh);
                        g.FillEllipse(sbrushWhite, rLoc);
                    }
                    else
                    {
                        // You need to make a graphics path for both of these so that they overlap each other.
                        System.Drawing.Drawing2D.GraphicsPath connectortabpath;
                        // On the transfer only the filled path is drawn, and no list line is added
                        // for the tab.
                        GetGraphicsPathOfConnectorTabAndDrillHole(i, out connectortabpath);
                        g.FillPath(sbrushBlack, connectortabpath);
                    }
                }
            }
        }
        // Draw pads for drill / Iron On Transfer holes on top of the traces!
        for (int i = 0; i <= mintActiveObjectCount - 1; i++)
        {
            if (IsThisASelectedObject(i) != true || intExcludeSelectedObjects != 1)
            {
                // Type 1 pads are not handled in the object pass above; they are drawn only here,
                // after every line.
                if (mintObjectType[i] == 1)
                {
                    int DrillHoleMatrixIndex = mintDrillHoleMatrixIndex[i];
                    int intDrillHoleWidth = 0;
                    int intDrillHoleHeight = 0;
                    int intOuterHoleWidth = 0;
                    int intOuterHoleHeight = 0;
                    // The rectangle starts empty, and each branch below rebuilds it before
                    // filling.
                    System.Drawing.Rectangle rDrillHole = new System.Drawing.Rectangle(intDrillHoleWidth, intDrillHoleHeight, intOuterHoleWidth, intOuterHoleHeight);
                    int objectx = mRectObject[i].X;
                    int objecty = mRectObject[i].Y;
                    // A width of exactly 25 uses fixed offsets; any other width is centred from
                    // its own half-width.
                    if (mRectObject[i].Width == 25)
                    {
                        // Red Pad with White inner:
                        
                        if (mintGenerateIronOnTransfer == 1)
                        {
                            // Put the black drill hole pad in.
                            intDrillHoleWidth = (mRectObject[i].X + 2);
                            intDrillHoleHeight = (mRectObject[i].Y + 2);
                            // Transfer, width 25: the black circle is inset 2 with a diameter of
                            // 25 - 4 = 21, so X 100 covers 102 to 123.
                            int w12 = System.Convert.ToInt32(mRectObject[i].Width / 2);
                            int w1 = System.Convert.ToInt32(mRectObject[i].Width);
                            int innerW = w1 - 4;
                            int halfinnerW = System.Convert.ToInt32(innerW / 2);
                            intOuterHoleWidth = innerW;
                            intOuterHoleHeight = innerW;
                            rDrillHole = new System.Drawing.Rectangle(intDrillHoleWidth, intDrillHoleHeight, intOuterHoleWidth, intOuterHoleHeight);
                            g.FillEllipse(sbrushBlack, rDrillHole);
                            // A 5-pixel white centre is cut in. With w12 = 12 and 5 / 2 = 2, it
                            // sits at 110 to 115 for X 100.
                            int w123456 = 5; // inner circle in the outer circle.
                            int halfw123456 = System.Convert.ToInt32(w123456 / 2);
                            intDrillHoleWidth = (mRectObject[i].X + w12 - halfw123456);
                            intDrillHoleHeight = (mRectObject[i].Y + w12 - halfw123456);
                            intOuterHoleWidth = w123456;
                            intOuterHoleHeight = w123456;
                            rDrillHole = new System.Drawing.Rectangle(intDrillHoleWidth, intDrillHoleHeight, intOuterHoleWidth, intOuterHoleHeight);
                            g.FillEllipse(sbrushWhite, rDrillHole);
                        }
                        else
                        {
                            // Screen, width 25: a red 15-pixel pad at X + 5 and a white 5-pixel
                            // centre at X + 10, both centred on X + 12.5.
                            intDrillHoleWidth = (mRectObject[i].X + 5);
                            intDrillHoleHeight = (mRectObject[i].Y + 5);
                            intOuterHoleWidth = 15;
                            intOuterHoleHeight = 15;
                            rDrillHole = new System.Drawing.Rectangle(intDrillHoleWidth, intDrillHoleHeight, intOuterHoleWidth, intOuterHoleHeight);
                            g.FillEllipse(sbrushRed, rDrillHole);
                            int w12 = System.Convert.ToInt32(mRectObject[i].Width / 2);
                            intDrillHoleWidth = (mRectObject[i].X + w12 - 2);
                            intDrillHoleHeight = (mRectObject[i].Y + w12 - 2);
                            intOuterHoleHeight = intOuterHoleWidth = 5;
                            rDrillHole = new System.Drawing.Rectangle(intDrillHoleWidth, intDrillHoleHeight, intOuterHoleWidth, intOuterHoleHeight);
                            g.FillEllipse(sbrushWhite, rDrillHole);
                        }
                    }
                    else
                    {
                        // Do pad for iron on transfer.
                        if (mintGenerateIronOnTransfer == 1)
                        {
                            // Transfer, other widths: a black circle inset 3 with diameter Width -
                            // 6. Example: Width 31 at X 100 covers 103 to 128, centre 115.5.
                            intDrillHoleWidth = (mRectObject[i].X + 3);
                            intDrillHoleHeight = (mRectObject[i].Y + 3);
                            intOuterHoleHeight = intOuterHoleWidth = mRectObject[i].Width - 6;
                            rDrillHole = new System.Drawing.Rectangle(intDrillHoleWidth, intDrillHoleHeight, intOuterHoleWidth, intOuterHoleHeight);
                            g.FillEllipse(sbrushBlack, rDrillHole);
                            int w12 = System.Convert.ToInt32(mRectObject[i].Width / 2);
                            // The 7-pixel white centre goes at X + w12 - 3; for Width 31 at X 100
                            // that is 112 to 119, centre 115.5.
                            int w13 = 7;
                            int halfw13 = System.Convert.ToInt32(w13 / 2);
                            intDrillHoleWidth = (mRectObject[i].X + w12 - halfw13);
                            intDrillHoleHeight = (mRectObject[i].Y + w12 - halfw13);
                            intOuterHoleWidth = w13;
                            intOuterHoleHeight = w13;
                            rDrillHole = new System.Drawing.Rectangle(intDrillHoleWidth, intDrillHoleHeight, intOuterHoleWidth, intOuterHoleHeight);
                            g.FillEllipse(sbrushWhite, rDrillHole);
                        }
                        else
                        {
                            // Screen, other widths: the 15-pixel red pad and the 5-pixel white
                            // centre are placed from half the width. Example: Width 31 at X 100
                            // puts red at 108 to 123 and white at 113 to 118.
                            int w12 = System.Convert.ToInt32(mRectObject[i].Width / 2);
                            intDrillHoleWidth = (mRectObject[i].X + w12 - 7);
                            intDrillHoleHeight = (mRectObject[i].Y + w12 - 7);
                            intOuterHoleWidth = 15;
                            intOuterHoleHeight = 15;
                            rDrillHole = new System.Drawing.Rectangle(intDrillHoleWidth, intDrillHoleHeight, intOuterHoleWidth, intOuterHoleHeight);
                            g.FillEllipse(sbrushRed, rDrillHole);
                            intDrillHoleWidth = (mRectObject[i].X + w12 - 2);
                            intDrillHoleHeight = (mRectObject[i].Y + w12 - 2);
                            intOuterHoleHeight = intOuterHoleWidth = 5;
                            rDrillHole = new System.Drawing.Rectangle(intDrillHoleWidth, intDrillHoleHeight, intOuterHoleWidth, intOuterHoleHeight);
                            g.FillEllipse(sbrushWhite, rDrillHole);
                        }
                    }
                    // One list line is added per drawn pad, including the drill size from
                    // mdblDrillHoleSize.
                    mstrObjectListInfo += "" + i + " Drill Hole " + " MatrixIndex=" + DrillHoleMatrixIndex + ", " + objectx + ", " + objecty + ", " + "DrillHoleSize " + mdblDrillHoleSize[i] + ",  Rotation=" + mintObjectComponentRotation[i] + "\r\n";
                } 
            }
        }
        // Transfer-only pass that replaces the square joint where one vertical and one horizontal
        // line meet at a matrix hole with a quarter-circle arc.
        if (mintGenerateIronOnTransfer == 1)
        { // Draw closed curvy traces.
            int CountOfLinesVertical = 0, CountOfLinesHorizontal = 0;
            // The collected lists hold 4000 entries but the sorted end arrays only 2000, so more
            // than 2000 vertical or horizontal lines overflows them with an index exception.
            int[] arrMatrixBegLocVerticalLines = new int[4000];
            int[] arrMatrixBegLocHorizontalLines = new int[4000];
            int[] arrMatrixBegLocVerticalLinesSwapped = new int[2000];
            int[] arrMatrixEndLocVerticalLinesSwapped = new int[2000];
            int[] arrMatrixBegLocHorizontalLinesSwapped = new int[2000];
            int[] arrMatrixEndLocHorizontalLinesSwapped = new int[2000];
            // All type 0 lines are collected; lines classed as diagonal (code 3) take no part in
            // the rounding.
            GetAllObjectsOfThisType(0);
            for (int i = 0; i <= mintObjectsOfATypeCount - 1; i++)
            {
                int intObjectIndex44 = mintObjectsOfAType[i];
                if (IsLineVertical1OrHorizontal2OrDiagonal3(intObjectIndex44) == 1)
                {
                    arrMatrixBegLocVerticalLines[CountOfLinesVertical] = intObjectIndex44;
                    CountOfLinesVertical++;
                }
                else if (IsLineVertical1OrHorizontal2OrDiagonal3(intObjectIndex44) == 2)
                {
                    arrMatrixBegLocHorizontalLines[CountOfLinesHorizontal] = intObjectIndex44;
                    CountOfLinesHorizontal++;
                }
            }
            // Each vertical line's ends are stored top end first, as matrix hole indexes.
            for (int i = 0; i <= CountOfLinesVertical - 1; i++)
            {
                int intObjectIndex44 = arrMatrixBegLocVerticalLines[i];
                int BegMatrixIndex = mintBegLineMatrixHoleIndex[intObjectIndex44];
                int EndMatrixIndex = mintEndLineMatrixHoleIndex[intObjectIndex44];
                System.Drawing.Point p1 = GetXYLocationPointOfMatrixHole(BegMatrixIndex);
                System.Drawing.Point p2 = GetXYLocationPointOfMatrixHole(EndMatrixIndex);
                // Ends with equal Y match neither branch and leave 0 in both slots.
                if (p1.Y < p2.Y)
                {
                    arrMatrixBegLocVerticalLinesSwapped[i] = BegMatrixIndex;
                    arrMatrixEndLocVerticalLinesSwapped[i] = EndMatrixIndex;
                }
                else if (p1.Y > p2.Y)
                {
                    arrMatrixBegLocVerticalLinesSwapped[i] = EndMatrixIndex;
                    arrMatrixEndLocVerticalLinesSwapped[i] = BegMatrixIndex;
                }
            }
            // Horizontal lines are stored left end first; equal X leaves 0 in both slots.
            for (int i = 0; i <= CountOfLinesHorizontal - 1; i++)
            {
                int intObjectIndex44 = arrMatrixBegLocHorizontalLines[i];
                int BegMatrixIndex = mintBegLineMatrixHoleIndex[intObjectIndex44];
                int EndMatrixIndex = mintEndLineMatrixHoleIndex[intObjectIndex44];
                System.Drawing.Point p1 = GetXYLocationPointOfMatrixHole(BegMatrixIndex);
                System.Drawing.Point p2 = GetXYLocationPointOfMatrixHole(EndMatrixIndex);
                if (p1.X < p2.X)
                {
                    arrMatrixBegLocHorizontalLinesSwapped[i] = BegMatrixIndex;
                    arrMatrixEndLocHorizontalLinesSwapped[i] = EndMatrixIndex;
                }
                else if (p1.X > p2.X)
                {
                    arrMatrixBegLocHorizontalLinesSwapped[i] = EndMatrixIndex;
                    arrMatrixEndLocHorizontalLinesSwapped[i] = BegMatrixIndex;
                }
            }
            // Counts corners left square because three or more lines meet there.
            int intMatrixPointFoundSwapped44 = 0;
            // The first pass looks at the top end of each vertical line, where the vertical runs
            // downward.
            for (int i = 0; i <= CountOfLinesVertical - 1; i++)
            {
                int intObjectIndex44 = arrMatrixBegLocVerticalLines[i];
                int BegMatrixIndex = arrMatrixBegLocVerticalLinesSwapped[i];
                // Holes carrying a drill pad are left alone, since the white fill below would
                // erase the pad drawn earlier.
                if (IsADrillHoleObjectOnThisMatrixHole(BegMatrixIndex) != true)
                {
                    GetAllLineObjectsConnectedToThisMatrixHole(BegMatrixIndex);
                    // mintConnectedLineObjectCount is set by the call above. More than two lines
                    // means a junction, which stays square so that blanking the cell does not cut
                    // the other connections.
                    if (mintConnectedLineObjectCount > 2)
                    {
                        intMatrixPointFoundSwapped44++;
                    }
                    else
                    {
                        // Each horizontal line is compared with this top end, testing its left end
                        // first and then its right end.
                        for (int j = 0; j <= CountOfLinesHorizontal - 1; j++)
                        {
                            int intObjectIndex449 = arrMatrixBegLocHorizontalLines[j];
                            BegMatrixIndex = arrMatrixBegLocVerticalLinesSwapped[i];
                            // Here the horizontal line starts at this hole and runs right while
                            // the vertical runs down, giving a corner that opens down and to the
                            // right.
                            if (arrMatrixBegLocVerticalLinesSwapped[i] == arrMatrixBegLocHorizontalLinesSwapped[j])
                            { // Found a trace that needs to be rounded to the left.
                                int intBegMatrixIndex = arrMatrixBegLocVerticalLinesSwapped[i];
                                System.Drawing.Point centermatrix = GetCenterPointFromMatrixHole(intBegMatrixIndex);
                                System.Drawing.Point p = GetXYLocationPointOfMatrixHole(intBegMatrixIndex);
                                System.Drawing.Rectangle rOld = mRectMatrixHole[intBegMatrixIndex];
                                int w3 = 3;
                                int w2 = w3 * 2;
                                int x = rOld.X + w3;
                                int y = rOld.Y + w3;
                                int w = rOld.Height - w2;
                                int h = rOld.Y - w2;
                                System.Drawing.Rectangle r = new System.Drawing.Rectangle(x, y, w, h);
                                // The matrix hole's rectangle is painted white, removing the
                                // square joint of the two 13-pixel lines there before the arc is
                                // drawn.
                                g.FillRectangle(sbrushWhite, rOld);

                                // The arc box is shifted 12 right and 12 down and grown by 12.
                                // Example: a 25-pixel hole at (200, 300) gives a 37-pixel box at
                                // (212, 312).
                                x = rOld.X + 12;
                                y = rOld.Y + 12;

                                System.Drawing.Rectangle rOld2 = new System.Drawing.Rectangle(x, y, rOld.Width + 12, rOld.Height + 12);
                                // GDI+ angles run clockwise from the positive X axis, so 180 to
                                // 270 is the upper-left quarter. In the example it runs from (212,
                                // 330.5) up to (230.5, 312), joining the vertical below the hole
                                // centre to the horizontal on its right.
                                g.DrawArc(penBlackLine, rOld2, 180, 90);
                            }
                            else if (arrMatrixBegLocVerticalLinesSwapped[i] == arrMatrixEndLocHorizontalLinesSwapped[j])
                            { // Found a trace that needs to be rounded to the right.
                                // Here the horizontal line ends at this hole, coming from the
                                // left, while the vertical runs down.
                                int intBegMatrixIndex = arrMatrixBegLocVerticalLinesSwapped[i];
                                System.Drawing.Point centermatrix = GetCenterPointFromMatrixHole(intBegMatrixIndex);
                                System.Drawing.Point p = GetXYLocationPointOfMatrixHole(intBegMatrixIndex);
                                System.Drawing.Rectangle rOld = mRectMatrixHole[intBegMatrixIndex];
                                int w3 = 3;
                                int w2 = w3 * 2;
                                int x = rOld.X + w3;
                                int y = rOld.Y + w3;
                                int w = rOld.Height - w2;
                                int h = rOld.Y - w2;
                                System.Drawing.Rectangle r = new System.Drawing.Rectangle(x, y, w, h);
                                g.FillRectangle(sbrushWhite, rOld);

                                // The box is shifted 24 left and 12 down; its upper-right quarter,
                                // 270 to 360, runs in the example from (194.5, 312) to (213,
                                // 330.5) inside the box at (176, 312).
                                x = rOld.X - 24;
                                y = rOld.Y + 12;

                                System.Drawing.Rectangle rOld2 = new System.Drawing.Rectangle(x, y, rOld.Width + 12, rOld.Height + 12);
                                g.DrawArc(penBlackLine, rOld2, 270, 90);
                            }
                        }
                    }
                }
            }
            // The second pass does the same for the bottom end of each vertical line, where the
            // vertical runs upward.
            for (int i = 0; i <= CountOfLinesVertical - 1; i++)
            {
                int intObjectIndex44 = arrMatrixBegLocVerticalLines[i];
                int BegMatrixIndex = arrMatrixEndLocVerticalLinesSwapped[i];
                if (IsADrillHoleObjectOnThisMatrixHole(BegMatrixIndex) != true)
                {
                    GetAllLineObjectsConnectedToThisMatrixHole(BegMatrixIndex);
                    if (mintConnectedLineObjectCount > 2)
                    {
                        intMatrixPointFoundSwapped44++;
                    }
                    else
                    {
                        for (int j = 0; j <= CountOfLinesHorizontal - 1; j++)
                        {
                            int intObjectIndex449 = arrMatrixBegLocHorizontalLines[j];
                            BegMatrixIndex = arrMatrixEndLocVerticalLinesSwapped[i];
                            // Here the horizontal line starts at this hole and runs right, so the
                            // corner opens up and to the right.
                            if (arrMatrixEndLocVerticalLinesSwapped[i] == arrMatrixBegLocHorizontalLinesSwapped[j])
                            { // Found a trace that needs to be rounded to the left.
                                int intBegMatrixIndex = arrMatrixEndLocVerticalLinesSwapped[i];
                                System.Drawing.Point centermatrix = GetCenterPointFromMatrixHole(intBegMatrixIndex);
                                System.Drawing.Point p = GetXYLocationPointOfMatrixHole(intBegMatrixIndex);
                                System.Drawing.Rectangle rOld = mRectMatrixHole[intBegMatrixIndex];
                                int w3 = 3;
                                int w2 = w3 * 2;
                                int x = rOld.X + w3;
                                int y = rOld.Y + w3;
                                int w = rOld.Height - w2;
                                int h = rOld.Y - w2;
                                System.Drawing.Rectangle r = new System.Drawing.Rectangle(x, y, w, h);
                                g.FillRectangle(sbrushWhite, rOld);

                                // The box is shifted 12 right and 24 up and drawn from 90 to 180,
                                // the lower-left quarter. Example: box (212, 276), arc from
                                // (230.5, 313) to (212, 294.5).
                                x = rOld.X + 12;
                                y = rOld.Y - 24;

                                System.Drawing.Rectangle rOld2 = new System.Drawing.Rectangle(x, y, rOld.Width + 12, rOld.Height + 12);
                                g.DrawArc(penBlackLine, rOld2, 90, 90);
                            }
                            else if (arrMatrixEndLocVerticalLinesSwapped[i] == arrMatrixEndLocHorizontalLinesSwapped[j])
                            { // Found a trace that needs to be rounded to the right.
                                // Here the horizontal line ends at this hole, coming from the
                                // left, so the corner opens up and to the left.
                                int intBegMatrixIndex = arrMatrixEndLocVerticalLinesSwapped[i];
                                System.Drawing.Point centermatrix = GetCenterPointFromMatrixHole(intBegMatrixIndex);
                                System.Drawing.Point p = GetXYLocationPointOfMatrixHole(intBegMatrixIndex);
                                System.Drawing.Rectangle rOld = mRectMatrixHole[intBegMatrixIndex];
                                int w3 = 3;
                                int w2 = w3 * 2;
                                int x = rOld.X + w3;
                                int y = rOld.Y + w3;
                                int w = rOld.Height - w2;
                                int h = rOld.Y - w2;
                                System.Drawing.Rectangle r = new System.Drawing.Rectangle(x, y, w, h);
                                g.FillRectangle(sbrushWhite, rOld);

                                // The box is shifted 24 left and 24 up and drawn from 0 to 90, the
                                // lower-right quarter. Example: box (176, 276), arc from (213,
                                // 294.5) to (194.5, 313).
                                x = rOld.X - 24;
                                y = rOld.Y - 24;

                                System.Drawing.Rectangle rOld2 = new System.Drawing.Rectangle(x, y, rOld.Width + 12, rOld.Height + 12);
                                g.DrawArc(penBlackLine, rOld2, 0, 90);
                            }
                        }
                    }
                }
            }
        }

        // Finally show the new stuff!
        txtObjectListInfo.Text = mstrObjectListInfo;

        // Transfer output goes to picIronOnTransfer; screen output is assigned to picPCB only
        // after a clearing redraw.
        if (mintGenerateIronOnTransfer == 1)
        {
            picIronOnTransfer.Image = bmppicPCBPlusComponent;
        }
        else
        {
            if(intDoNotClearGraphics==0)
                picPCB.Image = bmppicPCB;
        }
        // The displayed bitmaps are not disposed here because the picture boxes show them.
        penBlue4PixelWideLoc1.Dispose();
        penBlue1.Dispose();
        penBlack2.Dispose();
        penBlack2PixelWide.Dispose();
        penBlack4PixelWideLines.Dispose();
        penRedLine.Dispose();
        penBlackLine.Dispose();
        penRed1RectAtMatrixPoint.Dispose();
        penBlue5.Dispose();
        sbrushRed.Dispose();
        sbrushWhite.Dispose();
        sbrushBlack.Dispose();
        penSemiTransBrownLine.Dispose();
        bmpConnectorTab.Dispose();
        return;
    }
}
}
