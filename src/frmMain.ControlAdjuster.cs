/*
 * Turns clicks on picture strips laid over toolbar button groups into clicks on those buttons, and
 * runs a panel whose picture is a grid of sliders for the button trays' colours, transparency,
 * gradient angle, texture and bevel colours. LoadButtonTextArrays builds the strips, tags each
 * with its tray index and sets the per-tray button counts that the click handler divides by.
 * Dragging on the slider grid writes into mButtonTrayColor, mBevelColor, mintDegree and
 * mstrGUIControlTextureFileSpec, and each change repaints the trays through RedrawGUIObjects.
 * Colour schemes save those same arrays to a text file, one value per line, and load them back in
 * the same order. While loading, mintLoadingColorScheme is 1, and handlers that would overwrite or
 * save a scheme return early.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;


using System.Runtime.Remoting.Channels;
using System.Windows.Forms;

namespace PCBMaker
{
    public partial class frmMain : Form
    {


        /// <summary>
        /// Finds which equal-width slot of a tray strip was pressed and fires the matching toolbar
        /// button. The slot is the mouse X divided by the strip width over the tray's button count,
        /// so the counts set in LoadButtonTextArrays must match the button groups below.
        /// </summary>
        private void picButtonTray_MouseDown(object sender, MouseEventArgs e)
        {

            Control thisctl = (Control)sender;
            string strName = thisctl.Name;
            // The Tag was set to the tray's creation index in LoadButtonTextArrays, and it selects
            // both the button count and the group of buttons used below.
            int intIndex = Convert.ToInt32(thisctl.Tag);
            int intButtonToolTipWidth = thisctl.Width / mintButtonTrayButtonCount[intIndex];
            // Example: tray 0 is 250 pixels wide with 5 buttons, so each slot is 50 pixels, and a
            // press at X = 120 gives slot 2, which clicks btnSchematic.
            int intClicked = e.X / intButtonToolTipWidth;

            if (intIndex == 0)
            {
                if (intClicked == 0) btnDataSheet.PerformClick();
                if (intClicked == 1) btnPinOut.PerformClick();
                if (intClicked == 2) btnSchematic.PerformClick();
                if (intClicked == 3) btnVideo.PerformClick();
                if (intClicked == 4) btnShopping.PerformClick();
                return;
            }
            else if (intIndex == 1)
            {
                if (intClicked == 0) btnViewPCBOrTraces.PerformClick();
                if (intClicked == 1) btnGenerateTraces.PerformClick();
                if (intClicked == 2) btnGenerateGCode.PerformClick();
                if (intClicked == 3) btnGenerateIronOnTransfer.PerformClick();
                if (intClicked == 4) btnPrintTonerTransfer.PerformClick();
                return;
            }
            else if (intIndex == 2)
            {
                if (intClicked == 0) btnCode.PerformClick();
                if (intClicked == 1) btnNotes.PerformClick();
                if (intClicked == 2) btnLibrary.PerformClick();
                return;
            }
            else if (intIndex == 3)
            {
                if (intClicked == 0) btnAddLinesMode.PerformClick();
                if (intClicked == 1) btnAddDrillHolesMode.PerformClick();
                if (intClicked == 2) btnAddScrewHolesMode.PerformClick();
                if (intClicked == 3) btnAddPerimeterCutsMode.PerformClick();
                if (intClicked == 4) btnText.PerformClick();
                return;
            }
            else if (intIndex == 4)
            {
                if (intClicked == 0) btnRotateComponentObject.PerformClick();
                if (intClicked == 1) btnSelectMode.PerformClick();
                if (intClicked == 2) btnUndo.PerformClick();
                if (intClicked == 3) btnRedo.PerformClick();
                if (intClicked == 4) btnClear.PerformClick();
                return;
            }
            else if (intIndex == 5)
            {
                if (intClicked == 0) btnMakeComponent.PerformClick();
                if (intClicked == 1) btnComponents.PerformClick();
                if (intClicked == 2) btnPCBFiles.PerformClick();
                if (intClicked == 3) btnGCodeFiles.PerformClick();
                return;
            }
        }



        private void LoadButtonTextArrays()
        {

            // The number of slots per tray. These must match how many buttons each strip spans and
            // how many labels are filled in below, because the click and drawing code both divide
            // the strip by this count.
            mintButtonTrayButtonCount[0] = 5;
            mintButtonTrayButtonCount[1] = 4;
            mintButtonTrayButtonCount[2] = 3;
            mintButtonTrayButtonCount[3] = 5;
            mintButtonTrayButtonCount[4] = 5;
            mintButtonTrayButtonCount[5] = 4;


            int i = 0;
            // The loop must create at least six strips, because indices 0 to 5 are positioned
            // right after it. Each strip is added to the form's controls and routes its mouse
            // presses to picButtonTray_MouseDown.
            for (i = 0; i < mintButtonTrayCount; i++)
            {
                picButtonTray[i] = new PictureBox();
                this.Controls.Add(picButtonTray[i]);
                picButtonTray[i].MouseDown += picButtonTray_MouseDown;
                picButtonTray[i].Tag = i;
            }

            i = 0;
            //For Supplemental documents.
            picButtonTray[i].Left = btnDataSheet.Left;
            picButtonTray[i].Top = 0;
            // A strip runs from the left edge of its first button to the right edge of its last,
            // so it covers the whole group. This needs the buttons to be laid out before this
            // method runs.
            picButtonTray[i].Width = btnShopping.Left + btnShopping.Width - btnDataSheet.Left;
            picButtonTray[i].Height = picToolbar.Height;
            // Bringing the strip to the front puts it over the buttons it covers, so it gets the
            // mouse press instead of them.
            picButtonTray[i].BringToFront();

            i = 1;
            //For Testing, Printing and Burning
            picButtonTray[i].Left = btnViewPCBOrTraces.Left;
            picButtonTray[i].Top = 0;
            // Tray 1 ends at btnGenerateIronOnTransfer and has a count of 4, so
            // btnPrintTonerTransfer sits outside the strip.
            picButtonTray[i].Width = btnGenerateIronOnTransfer.Left + btnGenerateIronOnTransfer.Width - btnViewPCBOrTraces.Left;
            picButtonTray[i].Height = picToolbar.Height;
            picButtonTray[i].BringToFront();

            i = 2;
            //For Text and Video
            picButtonTray[i].Left = btnCode.Left;
            picButtonTray[i].Top = 0;
            picButtonTray[i].Width = btnLibrary.Left + btnLibrary.Width - btnCode.Left;
            picButtonTray[i].Height = picToolbar.Height;
            picButtonTray[i].BringToFront();

            i = 3;
            //For PCB Editing
            picButtonTray[i].Left = btnAddLinesMode.Left;
            // Trays 3 to 5 sit at the toolbar's own top, while trays 0 to 2 sit at the top of the
            // form.
            picButtonTray[i].Top = picToolbar.Top;
            picButtonTray[i].Width = btnText.Left + btnText.Width - btnAddLinesMode.Left;
            picButtonTray[i].Height = picToolbar.Height;
            picButtonTray[i].BringToFront();

            i = 4;
            //For PCB Editing
            picButtonTray[i].Left = btnRotateComponentObject.Left;
            picButtonTray[i].Top = picToolbar.Top;
            picButtonTray[i].Width = btnClear.Left + btnClear.Width - btnRotateComponentObject.Left;
            picButtonTray[i].Height = picToolbar.Height;
            picButtonTray[i].BringToFront();

            i = 5;
            picButtonTray[i].Left = btnMakeComponent.Left;
            picButtonTray[i].Top = picToolbar.Top;
            picButtonTray[i].Width = btnGCodeFiles.Left + btnGCodeFiles.Width - btnMakeComponent.Left;
            picButtonTray[i].Height = picToolbar.Height;
            picButtonTray[i].BringToFront();

            // mstrButtonText is indexed by tray, then slot, and each tray gets as many labels as
            // its count above. For example, tray 2 fills slots 0 to 2.
            i = 0;
            mstrButtonText[0, i] = "DS";
            i++;
            mstrButtonText[0, i] = "PO";
            i++;
            mstrButtonText[0, i] = "SC";
            i++;
            mstrButtonText[0, i] = "V";
            i++;
            mstrButtonText[0, i] = "$";
            i++;



            i = 0;
            mstrButtonText[1, i] = "View PCB/Traces (F5)";
            i++;
            mstrButtonText[1, i] = "Generate Traces";
            i++;
            mstrButtonText[1, i] = "Generate GCode";
            i++;
            mstrButtonText[1, i] = "Generate Iron On Transfer";
            i++;

            i = 0;
            mstrButtonText[2, i] = "Code";
            i++;
            mstrButtonText[2, i] = "Notes";
            i++;
            mstrButtonText[2, i] = "Library";
            i++;

            i = 0;
            mstrButtonText[3, i] = "Lines";
            i++;
            mstrButtonText[3, i] = "Drill Holes";
            i++;
            mstrButtonText[3, i] = "Screw Holes";
            i++;
            mstrButtonText[3, i] = "Perimeters";
            i++;
            mstrButtonText[3, i] = "Text";
            i++;

            i = 0;
            mstrButtonText[4, i] = "Rotate";
            i++;
            mstrButtonText[4, i] = "Select";
            i++;
            mstrButtonText[4, i] = "Undo";
            i++;
            mstrButtonText[4, i] = "Redo";
            i++;
            mstrButtonText[4, i] = "Clear";
            i++;

            i = 0;
            mstrButtonText[5, i] = "Make Component";
            i++;
            mstrButtonText[5, i] = "Components";
            i++;
            mstrButtonText[5, i] = "PCB Files";
            i++;
            mstrButtonText[5, i] = "GCode Files";
            i++;


        }
        /// <summary>
        /// Paints the slider grid into a new bitmap and assigns a copy of it to the picture box.
        /// Row 0 has mintNumberOfTopFaders columns and row 1 has mintNumberOfColorBands. The
        /// intColumns argument is overwritten for those rows, so only rows past the second use it.
        /// picControlAdjuster_MouseDown splits the picture with the same row and column counts to
        /// find the slider under the mouse.
        /// </summary>
        private void DrawControlAdjuster(PictureBox picBtnX, int intBorderThickness, int intIndexRow, int intIndexColumn,
            int intRows, int intColumns)
        {

            int i = 1;

            Rectangle btnRectangle = new Rectangle();
            Bitmap bm = new Bitmap(picBtnX.Width, picBtnX.Height);
            System.Drawing.Drawing2D.GraphicsPath x1 = new System.Drawing.Drawing2D.GraphicsPath();
            System.Drawing.Drawing2D.GraphicsPath x2 = new System.Drawing.Drawing2D.GraphicsPath();
            System.Drawing.Drawing2D.GraphicsPath y3 = new System.Drawing.Drawing2D.GraphicsPath();
            System.Drawing.Drawing2D.GraphicsPath x4 = new System.Drawing.Drawing2D.GraphicsPath();
            System.Drawing.Drawing2D.GraphicsPath g = new System.Drawing.Drawing2D.GraphicsPath();
            Point pt1 = new Point();
            Point pt2 = new Point();
            Pen pen1 = new Pen(Color.FromArgb(255, 252, 252, 252));
            Pen pen2 = new Pen(Color.FromArgb(255, 162, 162, 162));
            Pen pen3 = new Pen(Color.FromArgb(255, 132, 132, 132));
            Pen pen4 = new Pen(Color.FromArgb(255, 252, 252, 252));
            int x = 0;
            int width = 0;
            // Each row gets an equal share of the height, with any remainder pixels left
            // unpainted. intRows must be above zero, and each row's column count must be above
            // zero too.
            int height = picBtnX.Height / intRows;
            int y = 0;
            Color c1 = Color.FromArgb(255, 242, 252, 242);
            Color c2 = Color.FromArgb(255, 206, 206, 244);
            Color cRed = Color.FromArgb(255, 140, 0, 0);
            Color cGreen = Color.FromArgb(255, 0, 140, 0);
            Color cBlue = Color.FromArgb(255, 0, 0, 140);
            Color cWhite = Color.FromArgb(255, 206, 206, 244);
            Color cBlack = Color.FromArgb(255, 242, 252, 242);
            Graphics gx = Graphics.FromImage(bm);
            System.Drawing.Drawing2D.LinearGradientBrush brhOrange = new System.Drawing.Drawing2D.LinearGradientBrush(picBtnX.ClientRectangle, c1, c2, 90);

            // Rows after the second keep the column count and colours left over from row 1.
            for (int intI = 0; intI < intRows; intI++)
            {
                if (intI == 0)
                {
                    // Row 0 is drawn as pale faders and row 1 as colour bands. This matches the
                    // row 0 and row 1 meanings in picControlAdjuster_MouseDown.
                    intColumns = mintNumberOfTopFaders;
                }
                else if (intI == 1)
                {
                    intColumns = mintNumberOfColorBands;
                }
                width = picBtnX.Width / intColumns;
                for (int intJ = 0; intJ < intColumns; intJ++)
                {
                    if (intI == 0)
                    {
                        c2 = cWhite;
                        c1 = cBlack;
                    }
                    else if (intI == 1)
                    {
                        // Colour-band columns repeat red, green, blue. This matches the mouse
                        // handler, where slider % 3 picks the R, G or B channel. Example: column 5
                        // gives 5 % 3 = 2, so it is drawn blue and edits a blue channel.
                        int intSelectedColor = intJ % 3;
                        if (intSelectedColor == 0)
                        {
                            c2 = cRed;
                            c1 = cRed;
                        }
                        else if (intSelectedColor == 1)
                        {
                            c2 = cGreen;
                            c1 = cGreen;
                        }
                        else if (intSelectedColor == 2)
                        {
                            c2 = cBlue;
                            c1 = cBlue;
                        }
                    }
                    x = 0;
                    btnRectangle = new Rectangle(intJ * width, intI * height, width, height);

                    // Each cell is painted in three horizontal strips: a gradient over the top
                    // 27%, a solid band of 6%, and a reversed gradient over the rest. Example: a
                    // 100-pixel row gives strips of 27, 6 and 67 pixels.
                    int intFirstBitSize = Convert.ToInt32(height * .27);
                    int intSecondBitSize = Convert.ToInt32(height * .06);
                    btnRectangle = new Rectangle(intJ * width, intI * height, width, intFirstBitSize);
                    Rectangle rectBand = new Rectangle(intJ * width, intI * height + intFirstBitSize, width, intSecondBitSize);
                    Rectangle btnRectangleFirst = new Rectangle(intJ * width, intI * height + intFirstBitSize + intSecondBitSize,
                                                                width, height - intFirstBitSize - intSecondBitSize);
                    brhOrange = new System.Drawing.Drawing2D.LinearGradientBrush(btnRectangle, c1, c2, 90);
                    gx.FillRectangle(brhOrange, btnRectangle);

                    brhOrange = new System.Drawing.Drawing2D.LinearGradientBrush(rectBand, c2, c2, 90);
                    gx.FillRectangle(brhOrange, rectBand);

                    brhOrange = new System.Drawing.Drawing2D.LinearGradientBrush(btnRectangleFirst, c2, c1, 90);
                    gx.FillRectangle(brhOrange, btnRectangleFirst);

                    // x stays 0, so this adds intBorderThickness lines per cell to each edge path.
                    // Each pass i moves the line i pixels inward horizontally and i pixels up. x1
                    // and x2 get the same top-edge lines, y3 gets the left edge and x4 the right
                    // edge, one pixel inside the cell.
                    for (i = 0; i < (intBorderThickness - x); i++)  //approximate half the size of the red bev
                    {
                        pt1.X = intJ * width + i;
                        pt1.Y = intI * height - i;
                        pt2.X = (intJ + 1) * width - i;
                        pt2.Y = intI * height - i;
                        x1.AddLine(pt1, pt2);

                        pt1.X = intJ * width + i;
                        pt1.Y = intI * height - i;
                        pt2.X = (intJ + 1) * width - i;
                        pt2.Y = intI * height - i;
                        x2.AddLine(pt1, pt2);

                        pt1.X = intJ * width + i;
                        pt1.Y = intI * height - i;
                        pt2.X = intJ * width + i;
                        pt2.Y = (intI + 1) * height - i;
                        y3.AddLine(pt1, pt2);

                        pt1.X = (intJ + 1) * width - i - 1;
                        pt1.Y = intI * height - i;
                        pt2.X = (intJ + 1) * width - i - 1;
                        pt2.Y = (intI + 1) * height - i;
                        x4.AddLine(pt1, pt2);
                        x1.CloseFigure();
                        x2.CloseFigure();
                        y3.CloseFigure();
                        x4.CloseFigure();
                    }
                    Font drawFont = new Font("Microsoft Sans Serif", 8);
                }
                // The paths are never reset, so they gather lines from every cell drawn so far.
                // Drawing them after each row therefore draws earlier rows' edges again.
                gx.DrawPath(pen1, x1);
                gx.DrawPath(pen2, x2);
                gx.DrawPath(pen3, y3);
                gx.DrawPath(pen4, x4);
            }
            // A clone is assigned, so the bitmap disposed below is never the one on screen.
            picBtnX.Image = (Bitmap)bm.Clone();
            // Only the clone stays on the picture box, so the working bitmap and the drawing
            // objects can be disposed here.
            bm.Dispose();
            gx.Dispose();
            brhOrange.Dispose();
            x1.Dispose();
            x2.Dispose();
            y3.Dispose();
            x4.Dispose();
            g.Dispose();
            pen1.Dispose();
            pen2.Dispose();
            pen3.Dispose();
            pen4.Dispose();
        }
        /// <summary>
        /// Copies the chosen texture file spec into the GUI object type picked in
        /// lstControlToAdjust, then repaints the trays.
        /// </summary>
        private void lstTexture_SelectedIndexChanged(object sender, EventArgs e)
        {

            // LoadColorScheme sets lstTexture.SelectedIndex while it loads. This early return
            // stops that selection from overwriting the texture it has just read from the file.
            if (mintLoadingColorScheme == 1)
                return;
            int intSelectedIndex = mintSelectedGUIObjectTypeIndex;

            int x = lstTexture.SelectedIndex;
            // The list position is used directly as an index into mstrarrTextureFileSpecList, so
            // lstTexture must list textures in the same order.
            mstrGUIControlTextureFileSpec[intSelectedIndex] = mstrarrTextureFileSpecList[x];
            RedrawGUIObjects(intSelectedIndex);
        }

        /// <summary>
        /// Builds the scheme path as the schemes folder, a backslash, the list item and ".txt",
        /// then loads it. Example: the item "Dark" loads "Dark.txt" from mstrColorSchemesDir.
        /// </summary>
        private void lstColorSchemes_DoubleClick(object sender, EventArgs e)
        {
            if (lstColorSchemes.SelectedIndex == -1)
                return;

            mstrColorSchemeName = lstColorSchemes.Items[lstColorSchemes.SelectedIndex].ToString();
            txtColorSchemeName.Text = mstrColorSchemeName;
            mstrColorSchemeFileName = lstColorSchemes.Items[lstColorSchemes.SelectedIndex].ToString() + ".txt";
            mstrColorSchemeFileSpec = mstrColorSchemesDir + @"\" + mstrColorSchemeFileName;
            LoadColorScheme();
        }

        /// <summary>
        /// A single press only copies the name into the name box and sets the file name. Nothing is
        /// loaded until a double-click or the load button.
        /// </summary>
        private void lstColorSchemes_MouseDown(object sender, MouseEventArgs e)
        {
            if (lstColorSchemes.SelectedIndex == -1)
                return;

            txtColorSchemeName.Text = lstColorSchemes.Items[lstColorSchemes.SelectedIndex].ToString();
            mstrColorSchemeFileName = lstColorSchemes.Items[lstColorSchemes.SelectedIndex].ToString() + ".txt";
        }

        /// <summary>
        /// This index becomes the GUI object type that the sliders edit. Index 6 makes the slider
        /// handler apply a change to types 0 to 5 at once.
        /// </summary>
        private void lstControlToAdjust_SelectedIndexChanged(object sender, EventArgs e)
        {
            mintSelectedGUIObjectTypeIndex = lstControlToAdjust.SelectedIndex;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            pnlControlAdjuster.Visible = false;
        }

        /// <summary>
        /// Writes the current scheme as text, one value per line, to the name in txtColorSchemeName
        /// plus ".txt". It then refreshes the scheme list and saves a screen capture under the same
        /// name. It does nothing while a scheme is loading, so a load cannot write back a half-read
        /// scheme.
        /// </summary>
        private void SaveColorScheme()
        {
            if (mintLoadingColorScheme == 1)
                return;
            // Fixed capacity. The layout uses 1 + 15 lines per control type + 16 lines, so it
            // holds up to 265 control types.
            string[] strarrColors = new string[4000];

            int intCounter = 0;
            int i = 0;
            int j = 0;

            strarrColors[intCounter] = mstrAppVersion;
            intCounter++;





            // Each control type gets its name, texture spec and degree, then its three tray
            // colours as A, R, G, B. That makes 15 lines per type. For example, six types give 1 +
            // 90 + 16 = 107 lines in all.
            for (i = 0; i < mintGUIControlTypesCount; i++)
            {
                strarrColors[intCounter] = Convert.ToString(mstrControlName[i]);
                intCounter++;
                strarrColors[intCounter] = Convert.ToString(mstrGUIControlTextureFileSpec[i]);
                intCounter++;
                strarrColors[intCounter] = Convert.ToString(mintDegree[i]);
                intCounter++;

                for (j = 0; j < 3; j++)
                {
                    strarrColors[intCounter] = Convert.ToString(mButtonTrayColor[i, j].A);
                    intCounter++;
                    strarrColors[intCounter] = Convert.ToString(mButtonTrayColor[i, j].R);
                    intCounter++;
                    strarrColors[intCounter] = Convert.ToString(mButtonTrayColor[i, j].G);
                    intCounter++;
                    strarrColors[intCounter] = Convert.ToString(mButtonTrayColor[i, j].B);
                    intCounter++;
                }
            }

            // The four bevel colours follow, as A, R, G, B each. LoadColorScheme reads them back
            // in exactly this order.
            for (i = 0; i < 4; i++)
            {
                strarrColors[intCounter] = Convert.ToString(mBevelColor[i].A);
                intCounter++;
                strarrColors[intCounter] = Convert.ToString(mBevelColor[i].R);
                intCounter++;
                strarrColors[intCounter] = Convert.ToString(mBevelColor[i].G);
                intCounter++;
                strarrColors[intCounter] = Convert.ToString(mBevelColor[i].B);
                intCounter++;
            }
            mstrColorSchemeName = txtColorSchemeName.Text;
            mstrColorSchemeFileName = mstrColorSchemeName + ".txt";
            mstrColorSchemeFileSpec = mstrColorSchemesDir + @"\" + mstrColorSchemeFileName;

            // StreamWriter with a path replaces any existing file of that name, so saving under an
            // existing scheme name overwrites it.
            TextWriter txtFileToWrite = new StreamWriter(mstrColorSchemeFileSpec);


            for (i = 0; i < intCounter; i++)
            {
                txtFileToWrite.WriteLine(strarrColors[i]);
            }
            txtFileToWrite.Close();
            txtFileToWrite.Dispose();
            // LoadListofColorSchemesIntoListbox only appends, so the list must be cleared first or
            // every name would appear twice.
            lstColorSchemes.Items.Clear();
            LoadListofColorSchemesIntoListbox();

            // The panel is hidden around the capture and shown again afterwards, so the saved .bmp
            // is taken while the panel is not visible.
            pnlControlAdjuster.Visible = false;
            wait(300);
            Bitmap bm = new Bitmap(this.Width, this.Height, System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
            Graphics gx = Graphics.FromImage(bm);
            // Copies a form-sized block of the screen into the bitmap. The bitmap is saved as the
            // scheme name plus ".bmp" in mstrScreenShotsDir.
            gx.CopyFromScreen(this.ClientRectangle.X, this.ClientRectangle.Y, 0, 0,
                new Size(this.Width, this.Height), CopyPixelOperation.SourceCopy);
            mstrScreenShotFileSpec = mstrScreenShotsDir + @"\" + txtColorSchemeName.Text + ".bmp";
            bm.Save(mstrScreenShotFileSpec);
            pnlControlAdjuster.Visible = true;
        }

        /// <summary>
        /// Refuses to save without a name. It then selects the list item whose text equals the name
        /// box, so a newly saved scheme shows as selected.
        /// </summary>
        private void btnSaveColorScheme_Click(object sender, EventArgs e)
        {
            if (txtColorSchemeName.Text == "")
            {
                System.Windows.Forms.MessageBox.Show("Enter a name for the color scheme first.");
            }
            else
            {
                SaveColorScheme();
            }

            // If more than one item matched, the last match would stay selected.
            for (int i = 0; i < lstColorSchemes.Items.Count; i++)
            {
                if (lstColorSchemes.Items[i].ToString() == txtColorSchemeName.Text)
                {
                    lstColorSchemes.SelectedIndex = i;
                }
            }
        }

        /// <summary>
        /// Same path building as the double-click handler, but only runs when a scheme is selected.
        /// </summary>
        private void btnLoadColorScheme_Click(object sender, EventArgs e)
        {
            if (lstColorSchemes.SelectedIndex == -1)
                return;

            mstrColorSchemeName = lstColorSchemes.Items[lstColorSchemes.SelectedIndex].ToString();
            mstrColorSchemeFileName = lstColorSchemes.Items[lstColorSchemes.SelectedIndex].ToString() + ".txt";
            mstrColorSchemeFileSpec = mstrColorSchemesDir + @"\" + mstrColorSchemeFileName;
            LoadColorScheme();
        }

        /// <summary>
        /// Reads a scheme file back into the shared arrays in the exact order SaveColorScheme wrote
        /// them. It then syncs the texture list and repaints all trays. A file with too few lines
        /// throws IndexOutOfRangeException, and a non-numeric value throws FormatException from
        /// Convert.ToInt32.
        /// </summary>
        private void LoadColorScheme()
        {
            int i;
            int j;
            int intCounter = 0;
            string[] strarrColors = new string[6000];

            // A missing file leaves every current setting as it is.
            if (File.Exists(mstrColorSchemeFileSpec))
            {
                // While this is 1, lstTexture_SelectedIndexChanged and SaveColorScheme return at
                // once.
                mintLoadingColorScheme = 1;
                strarrColors = File.ReadAllLines(mstrColorSchemeFileSpec);
                intCounter = 0;
                // The version line is consumed so that the reader lines up with the values after
                // it.
                string strFileVersion = strarrColors[intCounter];
                intCounter++;


                if (intCounter <= strarrColors.Length - 1)
                {

                    // Reads 15 lines per control type: name, texture spec, degree, and three ARGB
                    // colours.
                    for (i = 0; i < mintGUIControlTypesCount; i++)
                    {
                        mstrControlName[i] = strarrColors[intCounter];
                        intCounter++;
                        mstrGUIControlTextureFileSpec[i] = strarrColors[intCounter];
                        intCounter++;
                        mintDegree[i] = Convert.ToInt32(strarrColors[intCounter]);
                        intCounter++;

                        for (j = 0; j < 3; j++)
                        {
                            int intAlpha = Convert.ToInt32(strarrColors[intCounter]);
                            intCounter++;
                            int intRed = Convert.ToInt32(strarrColors[intCounter]);
                            intCounter++;
                            int intGreen = Convert.ToInt32(strarrColors[intCounter]);
                            intCounter++;
                            int intBlue = Convert.ToInt32(strarrColors[intCounter]);
                            intCounter++;
                            mButtonTrayColor[i, j] = Color.FromArgb(intAlpha, intRed, intGreen, intBlue);
                        }
                    }

                    // Then 16 lines for the four bevel colours.
                    for (i = 0; i < 4; i++)
                    {
                        int intAlpha = Convert.ToInt32(strarrColors[intCounter]);
                        intCounter++;
                        int intRed = Convert.ToInt32(strarrColors[intCounter]);
                        intCounter++;
                        int intGreen = Convert.ToInt32(strarrColors[intCounter]);
                        intCounter++;
                        int intBlue = Convert.ToInt32(strarrColors[intCounter]);
                        intCounter++;
                        mBevelColor[i] = Color.FromArgb(intAlpha, intRed, intGreen, intBlue);
                    }

                    // Selects the texture list entry whose text equals the file name of control
                    // type 0's texture spec. The flag set above makes the SelectedIndexChanged
                    // event return without changes.
                    for (i = 0; i < lstTexture.Items.Count; i++)
                    {
                        if (lstTexture.Items[i].ToString() == Path.GetFileName(mstrGUIControlTextureFileSpec[0]))
                        {
                            lstTexture.SelectedIndex = i;
                        }
                    }

                    // Repaints with the loaded values before the flag is cleared, so the handlers
                    // are active again afterwards.
                    DrawAllButtonTrays();
                    mintLoadingColorScheme = 0;

                }
            }
        }

        /// <summary>
        /// Adds every .txt file in the schemes folder to the list, without its extension. It does
        /// not clear the list first, so callers must clear it.
        /// </summary>
        private void LoadListofColorSchemesIntoListbox()
        {
            if (Directory.Exists(mstrColorSchemesDir))
            {
                string schemename = "";
                mstrarrColorSchemes = Directory.GetFiles(mstrColorSchemesDir, "*.txt");

                mintNumberOfColorSchemes = mstrarrColorSchemes.Length;
                for (int i = 0; i < mintNumberOfColorSchemes; i++)
                {
                    // Replace removes every ".txt" in the name, not just the ending. For example,
                    // "my.txtscheme.txt" is listed as "myscheme".
                    schemename = Path.GetFileName(mstrarrColorSchemes[i]).Replace(".txt", "");
                    lstColorSchemes.Items.Add(schemename);
                }
            }
        }
        /// <summary>
        /// Lets the mouse drag across sliders by treating each move as a fresh press.
        /// </summary>
        private void picControlAdjuster_MouseMove(object sender, MouseEventArgs e)
        {



            // The XOR forwards the move when exactly one of two things is true: the control key
            // flag is 1, or the checkbox is checked. With the box checked, moves without Ctrl
            // adjust the sliders and moves with Ctrl do not.
            if (mintControlKeyDown == 1 ^ chkControlKeyDown.Checked)
            {
                picControlAdjuster_MouseDown(sender, e);

                return;
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// Turns a position on the slider grid into a new value. The row and column pick which
        /// setting changes, and the height within the row sets its amount. Row 0 controls alphas,
        /// angle and texture; row 1 controls R, G, B channels. Updates are throttled by mdtmEnd1,
        /// whose delay depends on the Shift and Alt keys.
        /// </summary>
        private void picControlAdjuster_MouseDown(object sender, MouseEventArgs e)
        {

            // The handler runs if no change is marked as in progress, or if the throttle time has
            // passed.
            if ((mintProcessingGUIColorSliderChange == 1 ^ true) || DateTime.Now >= mdtmEnd1)
            {
                mintProcessingGUIColorSliderChange = 1;

                // Delay table: no Shift and no Alt gives 0 ms, Shift with Alt gives 1400, and
                // Shift alone gives 800. No Shift with mintAltKeyDown set gives 800. No Shift with
                // Alt seen pressed but the flag unset keeps the default of 550.
                int mintDelay = 550;
                if (mintShiftKeyDown == 0 && (IsKeyPushedDown(Keys.Menu)) == false)
                {
                    mintDelay = 0;
                }
                else if ((mintShiftKeyDown == 1) && (IsKeyPushedDown(Keys.Menu)))
                {
                    mintDelay = 1400;
                }
                else if (mintShiftKeyDown == 1 && (IsKeyPushedDown(Keys.Menu)) == false)
                {
                    mintDelay = 800;
                }
                else if (mintShiftKeyDown == 0 && mintAltKeyDown == 1)
                {
                    mintDelay = 800;
                }
                


                // A press before mdtmEnd1 does nothing. Otherwise the next allowed time is pushed
                // out by the delay. With a delay of 0, every press and forwarded move is handled.
                if (DateTime.Now >= mdtmEnd1)
                {
                    mdtmEnd1 = DateTime.Now.AddMilliseconds(mintDelay);
                    int intRows = 2;
                    int intColumns = 0;

                    // The grid is split into two equal rows, as in DrawControlAdjuster. Example: a
                    // height of 200 gives 100-pixel rows, so Y = 150 falls in row 1.
                    int c1height = picControlAdjuster.Height / intRows;
                    int mintMouseY = e.Y;
                    if (mintMouseY < 0)
                    {
                        mintMouseY = 0;
                    }
                    if (mintMouseY > picControlAdjuster.Height - 1)
                    {
                        mintMouseY = picControlAdjuster.Height - 1;
                    }

                    // Y is clamped into the picture first, so dragging above or below it still
                    // maps to the top or bottom row.
                    int intColorScheme1 = mintMouseY / c1height;
                    int mintMouseX = e.X;
                    if (mintMouseX < 0)
                    {
                        mintMouseX = 0;
                    }

                    if (intColorScheme1 == 0)
                    {
                        intColumns = mintNumberOfTopFaders;
                    }
                    else if (intColorScheme1 == 1)
                    {
                        intColumns = mintNumberOfColorBands;
                    }

                    // Columns are equal-width, so the slider index is X divided by the column
                    // width. Example: a width of 900 with 9 columns gives 100 pixels each, so X =
                    // 450 selects slider 4.
                    int c1width = Convert.ToInt32(picControlAdjuster.Width / intColumns);
                    int mintSlider = Convert.ToInt32(Math.Truncate((double)mintMouseX / c1width));

                    int intModX = 0;
                    int intActualSlider = 0;
                    int intSliderPos1 = mintSlider * c1width;
                    int intSliderPos2 = (mintSlider + 1) * c1width;
                    int intSelectedTexture = 0;
                    mintLastAdjSliderIndex = mintSlider;
                    int intSelectedIndex = mintSelectedGUIObjectTypeIndex;


                    intModX = mintMouseY % c1height;
                    double dlbPct = 0;
                    int thisPct = 0;
                    // The fraction runs from 0 at the top of the row to just under 1 at its
                    // bottom. Example: Y = 150 in a 100-pixel row gives 50 / 100 = 0.5, and 0.5 ×
                    // 255 gives 128 after Convert.ToInt32 rounds.
                    dlbPct = (double)intModX / (double)c1height;
                    intActualSlider = mintSlider;
                    // Row 0 layout: sliders 0 to 2 set the alpha of the three tray colours, 3 to 6
                    // set the alpha of bevel colours 0 to 3, 7 sets the gradient angle, and 8
                    // picks the texture.
                    if (intColorScheme1 == 0)
                    {
                        if (intActualSlider <= 2)
                        {
                            if (intActualSlider == 2)
                            {
                                // The third tray colour's alpha never goes below 200. A value of
                                // 128 from the middle of the row becomes 200.
                                thisPct = Convert.ToInt32(dlbPct * 255);
                                if (thisPct < 200)
                                {
                                    thisPct = 200;
                                }
                            }
                            else
                            {
                                thisPct = Convert.ToInt32(dlbPct * 255);
                            }

                            // Type index 6 applies the change to all six types. Only a single-type
                            // change shows its ARGB values in txtColorData.
                            if (intSelectedIndex == 6)
                            {
                                //for all of them
                                for (int k = 0; k < 6; k++)
                                {
                                    mButtonTrayColor[k, intActualSlider] = Color.FromArgb(thisPct,
                                        mButtonTrayColor[k, intActualSlider].R, mButtonTrayColor[k, intActualSlider].G,
                                        mButtonTrayColor[k, intActualSlider].B);
                                }
                            }
                            else
                            {
                                mButtonTrayColor[intSelectedIndex, intActualSlider] = Color.FromArgb(thisPct,
                                    mButtonTrayColor[intSelectedIndex, intActualSlider].R, mButtonTrayColor[intSelectedIndex, intActualSlider].G,
                                    mButtonTrayColor[intSelectedIndex, intActualSlider].B);
                                txtColorData.Text = mButtonTrayColor[intSelectedIndex, intActualSlider].A.ToString() + ", " +
                                                        mButtonTrayColor[intSelectedIndex, intActualSlider].R.ToString() + ", " +
                                                        mButtonTrayColor[intSelectedIndex, intActualSlider].G.ToString() + ", " +
                                                        mButtonTrayColor[intSelectedIndex, intActualSlider].B.ToString();
                            }

                        }
                        else if (intActualSlider >= 3 && intActualSlider <= 6)
                        {
                            // Bevel colours are shared by all types, so the selected type does not
                            // matter here. Slider 5, for example, sets the alpha of bevel colour
                            // 2.
                            thisPct = Convert.ToInt32(dlbPct * 255);
                            int intIter = intActualSlider - 3;
                            mBevelColor[intIter] =  Color.FromArgb(thisPct,
                                mBevelColor[intIter].R, mBevelColor[intIter].G,
                                mBevelColor[intIter].B);
                       
                        }
                        else if (intActualSlider == 7)
                        {
                            if (intSelectedIndex == 6)
                            {
                                for (int k = 0; k < 6; k++)
                                {
                                    // The angle scales to 0–360 degrees. A quarter of the way down
                                    // gives 90.
                                    mintDegree[k] = Convert.ToInt32(dlbPct * 360);
                                }
                            }
                            else
                            {
                                mintDegree[intSelectedIndex] = Convert.ToInt32(dlbPct * 360);
                            }
                        }
                        else if (intActualSlider == 8)
                        {
                            // The fraction scales to a texture index from 0 to count − 1. Example:
                            // with 10 textures, 0.5 × 9 = 4.5, which Convert.ToInt32 rounds to the
                            // even number 4.
                            intSelectedTexture = Convert.ToInt32(dlbPct * (mintNumberOfTextures - 1));
                            if (intSelectedIndex == 6)
                            {
                                for (int k = 0; k < 6; k++)
                                {
                                mstrGUIControlTextureFileSpec[k] = mstrarrTextureFileSpecList[intSelectedTexture];
                                }
                            }
                            else
                            {
                                mstrGUIControlTextureFileSpec[intSelectedIndex] = mstrarrTextureFileSpecList[intSelectedTexture];
                            }
                        }
                    }
                    else if (intColorScheme1 == 1)
                    {
                        // In row 1, slider / 3 picks the colour and slider % 3 picks the channel,
                        // 0 = R, 1 = G, 2 = B, matching the red, green and blue bands drawn there.
                        // Example: slider 5 sets the blue of tray colour 1.
                        int intR = Convert.ToInt32(intActualSlider / 3);
                        int intS = Convert.ToInt32(intActualSlider % 3);

                        // Sliders 0 to 8 edit the three tray colours. Only their three channels
                        // change; alpha is kept.
                        if (intActualSlider <= 8)
                        {

                            if (intS == 0)
                            {
                                thisPct = Convert.ToInt32(dlbPct * 255);
                                if (intSelectedIndex == 6)
                                {
                                    for (int k = 0; k < 6; k++)
                                    {
                                        mButtonTrayColor[k, intR] = Color.FromArgb(mButtonTrayColor[k, intR].A,
                                            thisPct, mButtonTrayColor[k, intR].G,
                                            mButtonTrayColor[k, intR].B);
                                    }
                                }
                                else
                                {
                                    mButtonTrayColor[intSelectedIndex, intR] = Color.FromArgb(mButtonTrayColor[intSelectedIndex, intR].A,
                                           thisPct, mButtonTrayColor[intSelectedIndex, intR].G,
                                           mButtonTrayColor[intSelectedIndex, intR].B);
                                }
                            }
                            else if (intS == 1)
                            {
                                thisPct = Convert.ToInt32(dlbPct * 255);
                                
                                if (intSelectedIndex == 6)
                                {
                                    for (int k = 0; k < 6; k++)
                                    {
                                        mButtonTrayColor[k, intR] = Color.FromArgb(mButtonTrayColor[k, intR].A,
                                          mButtonTrayColor[k, intR].R, thisPct,
                                          mButtonTrayColor[k, intR].B);
                                    }
                                }
                                else
                                {
                                    mButtonTrayColor[intSelectedIndex, intR] = Color.FromArgb(mButtonTrayColor[intSelectedIndex, intR].A,
                                      mButtonTrayColor[intSelectedIndex, intR].R, thisPct,
                                      mButtonTrayColor[intSelectedIndex, intR].B);
                                }

                            }
                            else if (intS == 2)
                            {
                                thisPct = Convert.ToInt32(dlbPct * 255);

                                if (intSelectedIndex == 6)
                                {
                                    for (int k = 0; k < 6; k++)
                                    {
                                        mButtonTrayColor[k, intR] = Color.FromArgb(mButtonTrayColor[k, intR].A,
                                          mButtonTrayColor[k, intR].R, mButtonTrayColor[k, intR].G,
                                          thisPct);
                                    }
                                }
                                else
                                {
                                    mButtonTrayColor[intSelectedIndex, intR] = Color.FromArgb(mButtonTrayColor[intSelectedIndex, intR].A,
                                         mButtonTrayColor[intSelectedIndex, intR].R, mButtonTrayColor[intSelectedIndex, intR].G,
                                         thisPct);
                                }

                            }
                            txtColorData.Text = mButtonTrayColor[intSelectedIndex, intR].A.ToString() + ", " +
                                                    mButtonTrayColor[intSelectedIndex, intR].R.ToString() + ", " +
                                                    mButtonTrayColor[intSelectedIndex, intR].G.ToString() + ", " +
                                                    mButtonTrayColor[intSelectedIndex, intR].B.ToString();
                        }//end if/elseif/elseif
                        else if ((intActualSlider >= 9) && (intActualSlider <= 20))
                        {
                            // Sliders 9 to 20 edit the four bevel colours, so 3 is taken off the
                            // colour index. Example: slider 14 gives 14 / 3 = 4, then 4 − 3 = 1
                            // for bevel 1, and 14 % 3 = 2 for blue.
                            intR = intR - 3;

                            if (intS == 0)
                            {
                                thisPct = Convert.ToInt32(dlbPct * 255);
                                mBevelColor[intR] = Color.FromArgb(mBevelColor[intR].A,
                                    thisPct, mBevelColor[intR].G,
                                    mBevelColor[intR].B);
                            }
                            else if (intS == 1)
                            {
                                thisPct = Convert.ToInt32(dlbPct * 255);
                                mBevelColor[intR] = Color.FromArgb(mBevelColor[intR].A,
                                  mBevelColor[intR].R, thisPct,
                                  mBevelColor[intR].B);
                            }
                            else if (intS == 2)
                            {
                                thisPct = Convert.ToInt32(dlbPct * 255);
                                mBevelColor[intR] = Color.FromArgb(mBevelColor[intR].A,
                                  mBevelColor[intR].R, mBevelColor[intR].G,
                                  thisPct);
                            }
                        }

                    }//end if

                    Point pt1 = new Point();
                    Point pt2 = new Point();
                    pt1.X = intSliderPos1;
                    pt1.Y = intModX;
                    pt2.X = intSliderPos2;
                    pt2.Y = intModX;

                    Bitmap bm = (Bitmap)picControlAdjuster.Image;

                    Graphics gx = Graphics.FromImage(bm);
                    Pen p = new Pen(Color.Red, 1);
                    picControlAdjuster.Image = bm;
                    p.Dispose();
                    gx.Dispose();
                    bm = null;



                    // A row of 0 or 1 changed a value, so every tray is repainted to show it.
                    if (intColorScheme1 == 0 || intColorScheme1 == 1)
                    {
                        RedrawGUIObjects(intSelectedIndex);
                    }
                    // Clearing the flag lets the next press through without waiting for the
                    // throttle time.
                    mintProcessingGUIColorSliderChange = 0;
                }
            }
        }
        /// <summary>
        /// Repaints the six tray strips. Each strip gets its own button count from
        /// mintButtonTrayButtonCount, the same count that picButtonTray_MouseDown divides by.
        /// </summary>
        private void RedrawGUIObjects(int intGUIControlTypeIndex)
        {
            //just redraws every single one.
            for (int i = 0; i < 6; i++)
            {
                DrawButtonTray(picButtonTray[i], 7, i, mintButtonTrayButtonCount[i], 0);
            }
        }
        /// <summary>
        /// Sets the tooltip's size from its text measured in toolTipFont, plus 10 pixels of width
        /// and 5 of height, so that the owner-drawn text fits.
        /// </summary>
        private void toolTip1_Popup(object sender, PopupEventArgs e)
        {
            string myText = (sender as ToolTip).GetToolTip(e.AssociatedControl);
            Point pntDraw = new Point(100, 100);
            using (Graphics gfx = e.AssociatedControl.CreateGraphics())
            {
                Size measured = Size.Add(TextRenderer.MeasureText(gfx, myText, toolTipFont, System.Drawing.Size.Empty, TextFormatFlags.Default),
                new Size(10,5));
                e.ToolTipSize = measured;
            }
        }

        /// <summary>
        /// Hands all tooltip painting to DrawToolTip, passing the event data and the tooltip that
        /// raised it.
        /// </summary>
        private void toolTip1_Draw(object sender, DrawToolTipEventArgs e)
        {

            DrawToolTip(e, sender);
        }
    }//End Class
}//End Namespace
