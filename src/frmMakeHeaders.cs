/*
 * Draws a pin-header component image from the form's settings and writes the files that describe
 * it. btnMakeHeader_Click reads the pin and row counts and draws each pin as a layered 25-pixel
 * cell on a bitmap in the chosen style. It saves the bitmap as a PNG in the component images
 * folder and shows it in the picture box. It then writes the last-used settings to
 * frmMain.mstrLastHeaderMadeFileSpec, which frmMakeHeaders_Load reads back into the fields, and
 * writes a component objects text file. btnMakeAllHeaders_Click feeds every style and size
 * combination through the same handler, so it relies on Load having filled the style list first.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PCBMaker
{
    public partial class frmMakeHeaders : Form
    {
        public frmMakeHeaders()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Returns the width and height, in the page units of g, that strText would take up when
        /// drawn with font f.
        /// </summary>
        public SizeF GetSizeOfText(Graphics g, string strText, Font f)
        {
            return g.MeasureString(strText, f);
        }

        /// <summary>
        /// Scales the whole of image into a new width x height bitmap. The caller owns the returned
        /// bitmap and must dispose it.
        /// </summary>
        public static Bitmap ResizeImage(Image image, int width, int height)
        {
            var destRect = new Rectangle(0, 0, width, height);
            var destImage = new Bitmap(width, height);

            // Copies the source DPI so the resized bitmap reports the same resolution as the
            // original.
            destImage.SetResolution(image.HorizontalResolution, image.VerticalResolution);

            using (var graphics = Graphics.FromImage(destImage))
            {
                // SourceCopy writes source pixels, alpha included, straight over the new bitmap
                // instead of blending them with its transparent pixels.
                graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
                graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

                using (var wrapMode = new System.Drawing.Imaging.ImageAttributes())
                {
                    // With TileFlipXY, bicubic sampling at the edges reads mirrored pixels rather
                    // than transparent ones, so no faint border forms around the result.
                    wrapMode.SetWrapMode(System.Drawing.Drawing2D.WrapMode.TileFlipXY);
                    graphics.DrawImage(image, destRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, wrapMode);
                }
            }

            return destImage;
        }

        /// <summary>
        /// Each pin gets a 25x25 cell. The result is then saved as a PNG, a last-settings file and
        /// a component objects file. Running it again with the same name overwrites all three.
        /// </summary>
        private void btnMakeHeader_Click(object sender, EventArgs e)
        {
            // Alpha 0 makes this a fully transparent white, used below to clear the bitmap.
            SolidBrush newColor = new SolidBrush(Color.FromArgb(0, 255, 255, 255));
            // Empty or non-numeric text throws FormatException, which is not caught here. A count
            // of zero makes the Bitmap width or height zero, and new Bitmap then throws
            // ArgumentException.
            int intNumberOfPinsPerRow = Convert.ToInt32(Convert.ToInt32(this.txtNumberOfPinsPerRow.Text));

            int intNumberOfPinRowsPerHeaderVertical = Convert.ToInt32(this.txtNumberOfPinRowsVertical.Text);

            // Written twice into the objects file below, as the pin count before the blank lines
            // and before the pad records.
            int intTotalHeaderPinCount = intNumberOfPinRowsPerHeaderVertical * intNumberOfPinsPerRow;


            //move this if we are making a 90 degree header and we need room to display header pin names
            int intOffsetYTop = 0;

            // Each pin takes one 25-pixel cell, the same size as intLandWidth and intLandHeight
            // below. For example, 3 pins per row and 2 rows give a 75 x 50 image.
            int intActualPerimeterWidth = intNumberOfPinsPerRow * 25;
            int intActualPerimeterHeight = intNumberOfPinRowsPerHeaderVertical * 25;

            int intImageWidth = intActualPerimeterWidth;
            int intImageHeight = intActualPerimeterHeight;

            //keep the header with the same width no matter what the settings are
            this.picNewHeader.Width = intActualPerimeterWidth;

            // Matches both "Female 90 Degree" and "Male 90 Degree". It reserves a 75-pixel band
            // above the pins for the side body, so 2 rows give a height of 75 + 50 = 125.
            if (this.cboHeaderStyle.Text.IndexOf("90 Degree") > -1)
            {
                intOffsetYTop = 75;

                intImageHeight = intOffsetYTop + intActualPerimeterHeight;
                this.picNewHeader.Height = intImageHeight;
            }
            else
            {
                //make sure the picture is the height of the header
                this.picNewHeader.Height = intImageHeight;
            }

            // The bitmap and its Graphics are not in using blocks. They are disposed by hand near
            // the end, so an exception before that point leaves them undisposed.
            Bitmap bmpNewHeaderImage = new Bitmap(intImageWidth, intImageHeight);
            Graphics gNewHeader = Graphics.FromImage(bmpNewHeaderImage);

            //erase it
            gNewHeader.FillRectangle(newColor, 0, 0, intImageWidth, intImageHeight);

            //make a header background 
            SolidBrush newHeaderColor = new SolidBrush(Color.FromArgb(255, 50, 40, 40));

            //colors
            SolidBrush brBlackSolidBrush = new SolidBrush(Color.Black);
            SolidBrush brBlackSolidBrush2 = new SolidBrush(Color.DarkGray);

            // This grey colours both the two horizontal lines and the base square of every pin.
            Color colorOuterRing = Color.FromArgb(255, 100, 100, 100);
            Pen penRound = new Pen(colorOuterRing, 1.0f);
            SolidBrush brRoundPadSolidBrush2 = new SolidBrush(colorOuterRing);

            SolidBrush brGray = new SolidBrush(Color.FromArgb(255, 70, 70, 70));
            SolidBrush brGray2 = new SolidBrush(Color.FromArgb(255, 40, 40, 40));
            SolidBrush brSilkScreenBrush = new SolidBrush(Color.LightGray);
            SolidBrush brSolderPasteBrush = new SolidBrush(Color.FromArgb(255, 220, 220, 220));

            //draw the header
            Rectangle rectNewRectangle = new Rectangle(0, 0, intImageWidth, intImageHeight);

            // Image.FromFile throws FileNotFoundException if a texture is missing. It keeps the
            // file locked until the image is disposed below.
            Image imgGoldMetal4 = Image.FromFile(frmMain.mstrAppDataDir + @"\GUI\Textures\GoldMetal4.jpg");
            Image imgGoldMetal3 = Image.FromFile(frmMain.mstrAppDataDir + @"\GUI\Textures\GoldMetal3.jpg");

            //set the header square pad size
            int intLandWidth = 25;
            int intLandHeight = 25;
            // Each pin is drawn as nested squares. The base square is inset 5 pixels into the
            // cell, giving 15x15, and each later layer is one pixel further in: 13x13, then 11x11,
            // then 9x9.
            int intLandOffset = 5;

            // At 0 every layer stays centred in its cell. A larger value would shift all the inner
            // layers, but not the black cell, right and down by that amount.
            int intShadowOffset = 0;

            //draw Y rows
            for (int NumYPins = 0; NumYPins < intNumberOfPinRowsPerHeaderVertical; NumYPins++)
            {
                //draw X pins
                for (int numXPins = 0; numXPins < intNumberOfPinsPerRow; numXPins++)
                {

                    // The cell's y is shifted by intOffsetYTop so the pins sit below the 90-degree
                    // band. For example, pin 2 in row 1 with a 75 offset gives (50, 100, 25, 25).
                    rectNewRectangle = new Rectangle((0 + (numXPins * intLandWidth)), (0 + (NumYPins * intLandHeight) + intOffsetYTop), intLandWidth, intLandHeight);

                    //fill the sold mask
                    gNewHeader.FillRectangle(brBlackSolidBrush, rectNewRectangle);

                    // Exact text comparison, so a typed style that is not one of the four listed
                    // draws only the black cells.
                    if (this.cboHeaderStyle.Text == "Male" || this.cboHeaderStyle.Text == "Male 90 Degree")
                    {
                        //male header
                        //fill the base area
                        rectNewRectangle = new Rectangle((0 + (numXPins * intLandWidth) + intLandOffset + intShadowOffset), (0 + (NumYPins * intLandHeight) + intLandOffset + intShadowOffset + intOffsetYTop), (intLandWidth - (intLandOffset * 2)), (intLandHeight - (intLandOffset * 2)));
                        // Each later, smaller rectangle paints over the centre of the one before,
                        // leaving one-pixel rings of each colour.
                        gNewHeader.FillRectangle(brRoundPadSolidBrush2, rectNewRectangle);

                        //inner area
                        rectNewRectangle = new Rectangle((0 + (numXPins * intLandWidth) + intLandOffset + 1 + intShadowOffset), (0 + (NumYPins * intLandHeight) + intLandOffset + 1 + intShadowOffset + intOffsetYTop), (intLandWidth - ((intLandOffset + 1) * 2)), (intLandHeight - ((intLandOffset + 1) * 2)));
                        gNewHeader.FillRectangle(brGray, rectNewRectangle);

                        //inner area
                        rectNewRectangle = new Rectangle((0 + (numXPins * intLandWidth) + intLandOffset + 2 + intShadowOffset), (0 + (NumYPins * intLandHeight) + intLandOffset + 2 + intShadowOffset + intOffsetYTop), (intLandWidth - ((intLandOffset + 2) * 2)), (intLandHeight - ((intLandOffset + 2) * 2)));
                        gNewHeader.FillRectangle(brGray2, rectNewRectangle);

                        //if this is a 90 degree header, we need to draw the colored section for it
                        if (this.cboHeaderStyle.Text == "Male 90 Degree")
                        {
                            // The body starts 8 pixels into the cell and moves 2 more pixels right
                            // and down per row. For 2 rows and a 125 image height, row 0 gets y 8
                            // and height 125-8-50 = 67, ending at 75 where the pins begin. Row 1
                            // gets y 12 and height 125-10-25 = 90.
                            int intWidthOffset = 8 + (NumYPins * 2);
                            //body
                            rectNewRectangle = new Rectangle((0 + (numXPins * intLandWidth) + 8 + (NumYPins * 2)), (intWidthOffset + (NumYPins * 2)), (intLandWidth - ((intLandOffset + 3) * 2)), (intImageHeight - intWidthOffset - ((intNumberOfPinRowsPerHeaderVertical - (NumYPins)) * intLandHeight)));
                            gNewHeader.DrawImage(imgGoldMetal4, rectNewRectangle);

                            //pin
                            rectNewRectangle = new Rectangle((0 + (numXPins * intLandWidth) + 8 + (NumYPins * 2)), (0 + (NumYPins * intLandHeight) + intOffsetYTop - 2), (intLandWidth - ((intLandOffset + 3) * 2)), 17);
                            // The pin strip uses the body's x and width, starts 2 pixels above the
                            // cell top and is 17 pixels tall.
                            gNewHeader.DrawImage(imgGoldMetal3, rectNewRectangle);
                        }
                        else
                        {
                            //double area
                            rectNewRectangle = new Rectangle((0 + (numXPins * intLandWidth) + intLandOffset + 3 + intShadowOffset), (0 + (NumYPins * intLandHeight) + intLandOffset + 3 + intShadowOffset + intOffsetYTop), intLandWidth - ((intLandOffset + 3) * 2), intLandHeight - ((intLandOffset + 3) * 2));
                            // A straight male pin ends with a 9x9 gold texture square in the
                            // middle of the cell.
                            gNewHeader.DrawImage(imgGoldMetal4, rectNewRectangle);
                        }
                    }
                    else if (this.cboHeaderStyle.Text == "Female" || this.cboHeaderStyle.Text == "Female 90 Degree")
                    {
                        //female header
                        //no 3D for this one
                        //fill the base area
                        rectNewRectangle = new Rectangle((0 + (numXPins * intLandWidth) + intLandOffset + intShadowOffset), (0 + (NumYPins * intLandHeight) + intLandOffset + intShadowOffset + intOffsetYTop), (intLandWidth - (intLandOffset * 2)), (intLandHeight - (intLandOffset * 2)));
                        gNewHeader.FillRectangle(brRoundPadSolidBrush2, rectNewRectangle);

                        //inner area
                        rectNewRectangle = new Rectangle((0 + (numXPins * intLandWidth) + intLandOffset + 1 + intShadowOffset), (0 + (NumYPins * intLandHeight) + intLandOffset + 1 + intShadowOffset + intOffsetYTop), (intLandWidth - ((intLandOffset + 1) * 2)), (intLandHeight - ((intLandOffset + 1) * 2)));
                        gNewHeader.FillRectangle(brGray, rectNewRectangle);

                        //inner area
                        rectNewRectangle = new Rectangle((intLandOffset + 5 + intShadowOffset + (numXPins * intLandWidth)), (0 + (NumYPins * intLandHeight) + intLandOffset + 2 + intShadowOffset + intOffsetYTop), (intLandWidth - ((intLandOffset + 2) * 2)), (intLandHeight - ((intLandOffset + 2) * 2)));
                        gNewHeader.FillRectangle(brGray2, rectNewRectangle);

                        //innerest hole area
                        rectNewRectangle = new Rectangle((intLandOffset + 5 + intShadowOffset + (numXPins * intLandWidth)), (0 + (NumYPins * intLandHeight) + intLandOffset + 3 + intShadowOffset + intOffsetYTop), (intLandWidth - ((intLandOffset + 3) * 2)), (intLandHeight - ((intLandOffset + 3) * 2)));
                        // The innermost black rectangle paints the socket opening over the grey
                        // layers.
                        gNewHeader.FillRectangle(brBlackSolidBrush, rectNewRectangle);

                        //if this is a 90 degree header, we need to draw the colored section for it
                        if (this.cboHeaderStyle.Text == "Female 90 Degree")
                        {
                            //fill this to be something
                            rectNewRectangle = new Rectangle((numXPins * intLandWidth), 0, intLandWidth, intOffsetYTop);
                            // Fills this column's 25-pixel-wide part of the top band with the dark
                            // body colour. The same rectangle is filled again for each row.
                            gNewHeader.FillRectangle(newHeaderColor, rectNewRectangle);
                        }
                    }

                }
            }

            //draw one horizontal line top and bottom

            //front
            gNewHeader.DrawLine(penRound, 0, 0 + intOffsetYTop, intActualPerimeterWidth, 1 + intOffsetYTop);
            // The first line marks the top edge of the pin area. This second line, 24 pixels
            // lower, marks the bottom edge of the first 25-pixel row.
            gNewHeader.DrawLine(penRound, 0, 24 + intOffsetYTop, intActualPerimeterWidth, 24 + intOffsetYTop);

            //silk screen area
            //make a silk screen 
            SolidBrush newSilkScreenColor = new SolidBrush(Color.White);

            string strLibraryPath = "Connector\\Header";
            string strComponentImagesPath = frmMain.mstrAppDataDir + @"\Components\Component Images\" + strLibraryPath;
            // The objects file is named after the header as typed, and its folder must already
            // exist or the StreamWriter below throws DirectoryNotFoundException.
            string strComponentObjecstPath = frmMain.mstrAppDataDir + @"\Components\Component Objects\" + strLibraryPath + @"\" + this.txtHeaderName.Text + ".txt";


            // This name is written into the objects file as the component's image.
            string strRepressentativeImageName = this.txtHeaderName.Text.Trim() + ".png";
            string strNewComponentImageFile = strComponentImagesPath + "\\" + this.txtHeaderName.Text.Trim() + ".png";

            //save file
            bmpNewHeaderImage.Save(strNewComponentImageFile);

            //this puts a lock on the file, cloning it releases the lock.
            //saving it and then opening it, cause the save button to not be active because it thinks that the file hasn't been saved
            Bitmap clone = (Bitmap)bmpNewHeaderImage.Clone();
            // The clone is saved again as an explicit PNG to the same path, overwriting the file
            // written just above.
            clone.Save(strNewComponentImageFile, System.Drawing.Imaging.ImageFormat.Png);

            //save the new image in the pop up window so that you can see it
            this.picNewHeader.Image = (Bitmap)bmpNewHeaderImage.Clone();

            clone.Dispose();

            //Dispose
            imgGoldMetal4.Dispose();
            imgGoldMetal3.Dispose();
            bmpNewHeaderImage.Dispose();
            gNewHeader.Dispose();

            brBlackSolidBrush.Dispose();
            newSilkScreenColor.Dispose();
            brBlackSolidBrush2.Dispose();
            brSilkScreenBrush.Dispose();



            //save Component Objects file
            string strComponentText = "";

            // Four lines: name, style, pins per row and rows. This is the order
            // frmMakeHeaders_Load reads as indices 0 to 3. WriteLine adds one more line break, and
            // Load ignores the resulting empty line.
            strComponentText = this.txtHeaderName.Text + "\r\n";
            strComponentText += this.cboHeaderStyle.Text + "\r\n";
            strComponentText += this.txtNumberOfPinsPerRow.Text + "\r\n";
            strComponentText += this.txtNumberOfPinRowsVertical.Text + "\r\n";

            // The StreamWriter overwrites any earlier settings file.
            StreamWriter swHeader = new StreamWriter(frmMain.mstrLastHeaderMadeFileSpec);
            swHeader.WriteLine(strComponentText);
            swHeader.Close();            

            //save to new proje library for saving the project
            //component main
            strComponentText = this.txtHeaderName.Text + "\r\n";
            strComponentText = strComponentText + strRepressentativeImageName + "\r\n";
            strComponentText += "Connector/Header" + "\r\n";
            strComponentText += "0" + "\r\n"; //ID
            strComponentText += "0" + "\r\n"; //Custom Data
            strComponentText += "0" + "\r\n"; //Metal
            strComponentText += intImageWidth + "\r\n";
            strComponentText += intImageHeight + "\r\n";
            strComponentText += intTotalHeaderPinCount + "\r\n";

            //add the filler for the silkscreeen area
            for (int NumYPins = 0; NumYPins < intNumberOfPinRowsPerHeaderVertical; NumYPins++)
            {
                for (int numXPins = 0; numXPins < intNumberOfPinsPerRow; numXPins++)
                {
                    strComponentText = strComponentText + "\r\n";
                }
            }


            // The pin count is repeated, followed by six lines for each pin.
            strComponentText = strComponentText + intTotalHeaderPinCount + "\r\n";

            //turn on all of the silkscreen pads
            for (int NumYPins = 0; NumYPins < intNumberOfPinRowsPerHeaderVertical; NumYPins++)
            {
                // The pad index is row * mintMatrixHoleColumnCount + pin. For example, with a
                // column count of 60, pin 3 of row 1 gets index 63.
                int intOffsetY = frmMain.mintMatrixHoleColumnCount * NumYPins;
                for (int numXPins = 0; numXPins < intNumberOfPinsPerRow; numXPins++)
                {
                    int intPadArrayIndex = intOffsetY + numXPins;

                    Point pntLocation = frmMain.GetXYLocationPointOfMatrixHole(intPadArrayIndex);

                    // The returned point's Y is shifted by the top band, so 90-degree headers keep
                    // their pads aligned with the drawn pins.
                    int intPanelHolePositionY = intOffsetYTop + pntLocation.Y;

                    strComponentText += intPadArrayIndex.ToString() + "\r\n"; //pad array index
                    strComponentText += "1.0" + "\r\n"; //rotation
                    strComponentText += pntLocation.X + "\r\n";  //pad array position x
                    strComponentText += intPanelHolePositionY + "\r\n";  //pad array position y
                    // Pad width, then pad height on the next line, both 25 to match the drawn
                    // cell.
                    strComponentText += "25" + "\r\n";

                    //silks screen Height
                    strComponentText += "25" + "\r\n"; //pad height
                }
            }

            // Overwrites any existing objects file for this header name.
            StreamWriter swComponentObjects = new StreamWriter(strComponentObjecstPath);
            swComponentObjects.Write(strComponentText);
            swComponentObjects.Close();
        }


        /// <summary>
        /// Wraps a path containing spaces in double quotes. For example, C:\My Dir becomes "C:\My
        /// Dir". A path that starts or ends with a quote is returned unchanged, and a null or blank
        /// path gives an empty string.
        /// </summary>
        public string AddQuotesIfRequired(string path)
        {
            if (string.IsNullOrWhiteSpace(path))
                return string.Empty;

            return path.Contains(" ") && !path.StartsWith("\"") && !path.EndsWith("\"")
                ? "\"" + path + "\""
                : path;
        }

        /// <summary>
        /// Adds the four style strings that btnMakeHeader_Click compares exactly, then restores the
        /// last header's settings. A settings file with fewer than four lines throws
        /// IndexOutOfRangeException.
        /// </summary>
        private void frmMakeHeaders_Load(object sender, EventArgs e)
        {

            this.cboHeaderStyle.Items.Add("Female");
            this.cboHeaderStyle.Items.Add("Male");
            this.cboHeaderStyle.Items.Add("Female 90 Degree");
            this.cboHeaderStyle.Items.Add("Male 90 Degree");

            if (File.Exists(frmMain.mstrLastHeaderMadeFileSpec))
            {
                string[] astrFileList;
                astrFileList = System.IO.File.ReadAllLines(frmMain.mstrLastHeaderMadeFileSpec);
                this.txtHeaderName.Text = astrFileList[0];
                this.cboHeaderStyle.Text = astrFileList[1];
                this.txtNumberOfPinsPerRow.Text = astrFileList[2];
                this.txtNumberOfPinRowsVertical.Text = astrFileList[3];
            }
        }

        /// <summary>
        /// Builds 4 styles x 2 row counts x 40 pin counts = 320 headers. Each one overwrites the
        /// last-settings file, so afterwards the form reopens with "Male 90 Degree Header 2-Row X
        /// 40-Pin".
        /// </summary>
        private void btnMakeAllHeaders_Click(object sender, EventArgs e)
        {
            int intPinCount = 40;
            int intMaxRowCount = 2;

            for (int i = 0; i < cboHeaderStyle.Items.Count; i++)
            {
                // Setting SelectedIndex changes cboHeaderStyle.Text, which the click handler
                // reads.
                this.cboHeaderStyle.SelectedIndex = i;

                for (int i1 = 1; i1 <= intMaxRowCount; i1++)
                {
                    for (int i2 = 1; i2 <= intPinCount; i2++)
                    {
                        this.txtNumberOfPinsPerRow.Text = i2.ToString();
                        this.txtNumberOfPinRowsVertical.Text = i1.ToString();
                        // For example, style 0 with 1 row and 3 pins gives "Female Header 1-Row X
                        // 3-Pin".
                        this.txtHeaderName.Text = cboHeaderStyle.Text + " Header " + i1.ToString() + "-Row X " + i2.ToString() + "-Pin";
                        // PerformClick runs btnMakeHeader_Click synchronously, but only while the
                        // button can be selected.
                        this.btnMakeHeader.PerformClick();
                        this.picNewHeader.Refresh();
                        // DoEvents lets the picture box repaint between headers. It also processes
                        // user input, so other handlers can run in the middle of the loop.
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
            }
        }


    }
}
