/*
 * Generates a pin-row component for a PCB layout from a name, pin count, pin spacing and drill
 * size. It draws a top-side picture and a bottom copper view, saves the picture, and writes a
 * component object text file of drill holes, grid tabs and copper outlines. The Load handler fills
 * the combo boxes and restores the inputs last used from
 * frmMain.mstrLastBIGMOSFETNameMadeFileSpec, and the button handler writes them back there for the
 * next session. Geometry works in pixels at 10 per millimetre, with the pad overlay snapped to a
 * 25 px matrix.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Management;
using System.Windows.Forms;
using Ionic.Zip;
using System.Diagnostics;

namespace PCBMaker
{
    /// <summary>
    /// Form whose Load handler must run before the button handler, since the combo boxes it fills
    /// are read when the component is made.
    /// </summary>
    public class frmMakeBigMOSFETS : Form
    {
         public frmMakeBigMOSFETS()
        {
            InitializeComponent();
        }

        /// <summary>
        /// One outline path per pin, rebuilt on every click; because it is indexed by pin number, a
        /// pin count above 300 throws IndexOutOfRangeException.
        /// </summary>
        GraphicsPath[] gpConnectorPinTrace = new GraphicsPath[300];

        /// <summary>
        /// Used by the label-sizing loop to re-measure the name each time the font grows.
        /// </summary>
        public SizeF GetSizeOfText(Graphics g, string strText, Font f)
        {
            return (g.MeasureString(strText, f));
        }

        /// <summary>
        /// Redraws the whole source image scaled into a new bitmap of the given size, keeping the
        /// source DPI; TileFlipXY mirrors edge pixels during bicubic sampling so the borders do not
        /// fade toward transparent.
        /// </summary>
        public static System.Drawing.Bitmap ResizeImage(System.Drawing.Image image, int width, int height)
        {
            var destRect = new System.Drawing.Rectangle(System.Convert.ToSByte(0), System.Convert.ToSByte(0), width, height);
            var destImage = new System.Drawing.Bitmap(width, height);

            destImage.SetResolution(image.HorizontalResolution, image.VerticalResolution);

            using (var graphics = System.Drawing.Graphics.FromImage(destImage))
            {
                graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
                graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

                using (var wrapMode = new System.Drawing.Imaging.ImageAttributes())
                {
                    wrapMode.SetWrapMode(System.Drawing.Drawing2D.WrapMode.TileFlipXY);
                    graphics.DrawImage(image, destRect, 0, 0, image.Width, image.Height, System.Drawing.GraphicsUnit.Pixel, wrapMode);
                }
            }
            return destImage;
        }

        ///   
        ///  Load the resources when the form is initially loaded.
        /// 
        private void frmMakeConnectors_Load(object sender, EventArgs e)
        {
            // Must run before the settings restore below, which selects a drill size by index into
            // this list.
            LoadDrillHoleDiameters();

            cboBIGMOSFETType.Items.Add("Screw Terminal Connector");
            cboBIGMOSFETType.Items.Add("General Connector");
            cboBIGMOSFETType.SelectedIndex = 0;

            cboPinSpacing.Items.Add("2.5");
            cboPinSpacing.Items.Add("3.33");
            cboPinSpacing.Items.Add("5.0");
            cboPinSpacing.SelectedIndex = 0;

            // Restores the five saved inputs in the order the button handler writes them; a file
            // with fewer lines throws IndexOutOfRangeException, and non-numeric or out-of-range
            // index lines throw from Convert or SelectedIndex.
            if ((File.Exists(frmMain.mstrLastBIGMOSFETNameMadeFileSpec) == true))
            {
                string[] lines = System.IO.File.ReadAllLines(frmMain.mstrLastBIGMOSFETNameMadeFileSpec);

                txtBIGMOSFETName.Text = lines[0].ToString();
                cboBIGMOSFETType.SelectedIndex = Convert.ToInt32(lines[1]);
                txtTotalNumberOfPins.Text = lines[2].ToString();
                cboDrillHoleDiameterInMM.SelectedIndex = Convert.ToInt32(lines[3]);
                cboPinSpacing.Text = lines[4].ToString();
            }
        }

        /// <summary>
        /// The order of entries matters because the settings file stores the selected position, not
        /// the text, so reordering changes which size a saved session restores.
        /// </summary>
        public void LoadDrillHoleDiameters()
        {
            cboDrillHoleDiameterInMM.Items.Add(".7");
            cboDrillHoleDiameterInMM.Items.Add(".8");
            cboDrillHoleDiameterInMM.Items.Add(".9");
            cboDrillHoleDiameterInMM.Items.Add("1.0");
            cboDrillHoleDiameterInMM.Items.Add("1.1");
            cboDrillHoleDiameterInMM.Items.Add("1.2");
            cboDrillHoleDiameterInMM.Items.Add("1.3");
            cboDrillHoleDiameterInMM.Items.Add("1.4");
            cboDrillHoleDiameterInMM.Items.Add("1.5");
            cboDrillHoleDiameterInMM.Items.Add("1.6");
            cboDrillHoleDiameterInMM.Items.Add("1.7");
            cboDrillHoleDiameterInMM.Items.Add("1.8");
            cboDrillHoleDiameterInMM.Items.Add("1.9");
            cboDrillHoleDiameterInMM.Items.Add("2.5");
            cboDrillHoleDiameterInMM.Items.Add("3.0");
            cboDrillHoleDiameterInMM.Items.Add("3.5");
            cboDrillHoleDiameterInMM.Items.Add("4.0");
            cboDrillHoleDiameterInMM.Items.Add("4.5");
            cboDrillHoleDiameterInMM.Items.Add("5.0");
            cboDrillHoleDiameterInMM.Items.Add("2.0");
            cboDrillHoleDiameterInMM.Items.Add("2.0");
            cboDrillHoleDiameterInMM.Items.Add("2.0");
            cboDrillHoleDiameterInMM.Items.Add("2.0");
            cboDrillHoleDiameterInMM.Items.Add("2.0");
            cboDrillHoleDiameterInMM.Items.Add("1.2");
            cboDrillHoleDiameterInMM.Items.Add("6.0");
            cboDrillHoleDiameterInMM.Items.Add("6.5");
            cboDrillHoleDiameterInMM.Items.Add("7.0");
            cboDrillHoleDiameterInMM.Items.Add("7.5");
            cboDrillHoleDiameterInMM.Items.Add("8.0");
            cboDrillHoleDiameterInMM.Items.Add("8.5");
            cboDrillHoleDiameterInMM.Items.Add("9.0");
            cboDrillHoleDiameterInMM.Items.Add("9.5");
            cboDrillHoleDiameterInMM.Items.Add("10");
            cboDrillHoleDiameterInMM.Items.Add("11");
            cboDrillHoleDiameterInMM.Items.Add("12");
        }
        private void btnCopperView_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Formats the RGB channels as two-digit hex, ignoring alpha: Color.FromArgb(255, 16, 0)
        /// gives "#FF1000".
        /// </summary>
        private static string HexConverter(Color c)
        {
            return "#" + c.R.ToString("X2") + c.G.ToString("X2") + c.B.ToString("X2");
        }
        /// <summary>
        /// Same channels in decimal, alpha ignored: FromArgb(255, 16, 0) gives "RGB(255,16,0)".
        /// </summary>
        private static string RGBConverter(Color c)
        {
            return "RGB(" + c.R.ToString() + "," + c.G.ToString() + "," + c.B.ToString() + ")";
        }

        private void btnMakeBIGMOSFET_Click(object sender, EventArgs e)
        {

            float fltPinCenterSpacing = Convert.ToSingle(cboPinSpacing.Text.Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture);
            int intPinBaseSpacingWidth = 25; //2.5mm
            int intPinBaseSpacingHeight = 25; // this is the base height
            // Non-integer text throws FormatException; zero pins gives zero width, and the Bitmap
            // constructor below then throws ArgumentException.
            int intTotalCountRequested = Convert.ToInt32(Convert.ToInt32(txtTotalNumberOfPins.Text));
            // Spacing in mm times 10 gives pixels: 2.5 gives 25, and 3.33 gives 33.3, which
            // Convert.ToInt32 rounds to 33. The spacing text is read with ',' or '.' as its decimal mark.
            float fltPinCenterSpacingInMS = fltPinCenterSpacing * 10;
            int intTracePitchWidth = Convert.ToInt32(fltPinCenterSpacingInMS);
            int intTracePitchHeight = Convert.ToInt32(fltPinCenterSpacingInMS);


            // Width is pins times pitch, rounded: 6 pins at 3.33 mm gives 6 × 33.3 = 199.8, so
            // 200.
            int intWidth = Convert.ToInt32((intTotalCountRequested * fltPinCenterSpacingInMS));
            int intTabHeight = intPinBaseSpacingHeight; //this is the additional extra height from the fundation height to make room for tabs to whatever pin termination you desire
            // Beyond six pins the tab area grows 5 px per extra pin: 8 pins gives 25 + 2 × 5 = 35.
            if (intTotalCountRequested > 6)
            {
                intTabHeight = intPinBaseSpacingHeight + (intTotalCountRequested - 6) * 5;
            }


            // Height stacks the trace pitch, the tab area and one pad row: 6 pins at 2.5 mm gives
            // 25 + 25 + 25 = 75.
            int intHeight = intTracePitchHeight + intTabHeight + intPinBaseSpacingHeight;
            picConnector.Width = intWidth;
            picConnector.Height = intHeight;
            picCopperView.Width = intWidth + 4;
            picCopperView.Height = intHeight;

            Bitmap bmp888 = new Bitmap(intWidth, intHeight);
            Bitmap bmpCopperView = new Bitmap(intWidth + 2, intHeight);
            // FromFile throws FileNotFoundException if the texture is missing; the texture is
            // stretched over the whole copper view.
            System.Drawing.Image imagePCBCopperTexture = System.Drawing.Image.FromFile(frmMain.mstrPCBCopperTextureFileSpec);

            Graphics g888 = Graphics.FromImage(bmp888);
            Graphics g999 = Graphics.FromImage(bmpCopperView);
            g999.Clear(System.Drawing.Color.Black); //black out 2 skinny 1 pixel borders on ether side
            g999.DrawImage(imagePCBCopperTexture, 0, 0, picCopperView.Width, picCopperView.Height);

            SolidBrush brushBackground = new SolidBrush(System.Drawing.Color.PapayaWhip);

            g888.FillRectangle(brushBackground, 0, 0, intWidth, intHeight);


            Color cpad = Color.FromArgb(255, 107, 142, 35);
            Color cpad2 = Color.FromArgb(255, 87, 122, 25);
            Color cpad3 = Color.FromArgb(255, 67, 95, 20);

            SolidBrush brush0 = new SolidBrush(cpad);
            Pen padpen = new Pen(cpad2, 3);
            Pen padpen2 = new Pen(cpad3, 3);
            Color cp = Color.FromArgb(255, 30, 30, 30);
            Pen tracepen = new Pen(cp, 1);
            SolidBrush brushtraces = new SolidBrush(cp);
            SolidBrush BorderBackground = new SolidBrush(Color.FromArgb(255, 50, 40, 40));
            // Everything below the top 11 px gets the dark body colour; the steel texture then
            // covers the top 14 px, overlapping it by 3 px.
            g888.FillRectangle(BorderBackground, 0, 11, picCopperView.Width, picCopperView.Height);
            Bitmap bmp004 = (Bitmap)System.Drawing.Image.FromFile(frmMain.mstrAppDataDir + @"\GUI\Textures\StainlessSteel1.jpg");
            Bitmap bitMoondust = new Bitmap(picCopperView.Width, 14);
            Graphics.FromImage(bitMoondust).DrawImage(bmp004, 0, 0);
            g888.DrawImage(bmp004, 0, 0, picCopperView.Width, 14);
            bmp004.Dispose();

            GraphicsPath gp888 = new GraphicsPath();
            gp888.StartFigure();
            gp888.AddLine(0, 0, intWidth, 0);
            gp888.AddLine(intWidth, 0, intWidth, intTracePitchHeight);
            // Top of the pad row: trace pitch plus tab area, 50 for 6 pins at 2.5 mm.
            int intPad_Y = intTracePitchHeight + intTabHeight;
            // How far the pad row sits past a 25 px grid line: 8 pins at 2.5 mm gives 60 % 25 =
            // 10, which the pad overlay later offsets by 25 − 10 = 15 so it lands on 75.
            int intTraceOverlayAdjustHeight2 = (intPad_Y) % intPinBaseSpacingHeight;
            int intTraceOverlayAdjustHeight3 = 0;

            int intConnectorWidth = intPinBaseSpacingWidth * intTotalCountRequested;
            // Pads use a fixed 25 px pitch whatever the chosen spacing, centred in the image: 6
            // pins at 3.33 mm gives 100 − 75 = 25.
            int intConnectorX = System.Convert.ToInt32(intWidth / 2) - System.Convert.ToInt32((intConnectorWidth / 2)); //x position at center
            int intTraceOverlayAdjustWidth = intConnectorX % intPinBaseSpacingWidth;
            int intTraceOverlayAdjustWidth2 = 0;


            SolidBrush brushBlack = new SolidBrush(System.Drawing.Color.Black);
            SolidBrush brushmole = new SolidBrush(System.Drawing.Color.DarkGray);
            SolidBrush brushmole2 = new SolidBrush(System.Drawing.Color.LightGray);
            SolidBrush brushmole4 = new SolidBrush(System.Drawing.Color.FromArgb(255, 220, 220, 220));
            Pen pen555 = new Pen(brushmole4, 3);
            RectangleF rect;
            rect = new RectangleF(0, 0, (intTotalCountRequested * fltPinCenterSpacing), 6);


            for (int ii = 0; ii < intTotalCountRequested; ii++)
            {
                // Marks each pin centre with a 3 px square; Convert.ToInt32 rounds half-pitch to
                // even, so 12.5 becomes 12 and 16.65 becomes 17.
                int I = Convert.ToInt32(fltPinCenterSpacingInMS / 2);
                rect = new Rectangle(I + Convert.ToInt32(ii * fltPinCenterSpacingInMS), I - 1, 3, 3);
                g888.FillRectangle(brushmole4, rect);
            }

            for (int jj = 0; jj < intTotalCountRequested; jj++)
            {
                // Outlines each 25 px pad box along the pad row, shifted 1 px right and down.
                Rectangle rect888 = new Rectangle(intConnectorX + 1 + System.Convert.ToInt32(jj * intPinBaseSpacingWidth), intPad_Y + 1, intPinBaseSpacingWidth, intPinBaseSpacingHeight);

                g888.DrawRectangle(padpen2, rect888);

            }

            int intCopperWidth = intTracePitchWidth + 1;
            int intCopperHeight = intTracePitchHeight + 1;
            int intBoxSize = intPinBaseSpacingHeight + 1;
            string[] strTabs = new string[1000];

            // Each pin outline is a closed funnel: up the left side of its pad box, diagonally to
            // its copper column, up to the top edge, across the column, back down, diagonally to
            // the pad box's right side and along its bottom. Columns start at i × pitch while pad
            // boxes start at intConnectorX + i × 25, so the diagonals absorb the pitch difference.
            for (int i = 0; i < intTotalCountRequested; i++)
            {
                gpConnectorPinTrace[i] = new GraphicsPath();

                int intConnectorLeftMostTraceX2 = Convert.ToInt32(i * fltPinCenterSpacing * 10);
                int intConnectorPinX2 = intConnectorLeftMostTraceX2 + intCopperWidth;
                int intConnectorPinY2 = intCopperHeight;
                int intConnectorPinY3 = intPad_Y;
                int intConnectorPinX3 = intConnectorX + System.Convert.ToInt32(i * intPinBaseSpacingWidth);
                int intConnectorPinX33 = intConnectorPinX3 + intBoxSize;
                int intConnectorPinY33 = intConnectorPinY3 + intBoxSize;
                gpConnectorPinTrace[i].AddLine(intConnectorPinX3, intConnectorPinY33, intConnectorPinX3, intConnectorPinY3);
                gpConnectorPinTrace[i].AddLine(intConnectorPinX3, intConnectorPinY3, intConnectorLeftMostTraceX2, intConnectorPinY2);

                gpConnectorPinTrace[i].AddLine(intConnectorLeftMostTraceX2, intConnectorPinY2, intConnectorLeftMostTraceX2, 0);
                gpConnectorPinTrace[i].AddLine(intConnectorLeftMostTraceX2, 0, intConnectorLeftMostTraceX2 + intCopperWidth, 0);
                gpConnectorPinTrace[i].AddLine(intConnectorLeftMostTraceX2 + intCopperWidth, 0, intConnectorLeftMostTraceX2 + intCopperWidth, intConnectorPinY2);

                // intConnectorPinX2 equals the column's right edge, so this segment continues from
                // where the previous one ended.
                gpConnectorPinTrace[i].AddLine(intConnectorPinX2, intConnectorPinY2, intConnectorPinX33, intConnectorPinY3);
                gpConnectorPinTrace[i].AddLine(intConnectorPinX33, intConnectorPinY3, intConnectorPinX33, intConnectorPinY33);
                gpConnectorPinTrace[i].AddLine(intConnectorPinX33, intConnectorPinY33, intConnectorPinX3, intConnectorPinY33);

                // Only this unshifted outline is drawn on the copper view; the grid-shifted copy
                // built below goes to the file.
                g999.DrawPath(tracepen, gpConnectorPinTrace[i]);

                ///solder pad matrix overlay stuff
                if (intTraceOverlayAdjustHeight2 > 0)
                {
                    intTraceOverlayAdjustHeight3 = intPinBaseSpacingHeight - intTraceOverlayAdjustHeight2;
                }
                // The pad overlay reuses the funnel shape shifted down by the grid offset, so its
                // top sits at that offset instead of 0, for example y = 15 for 8 pins at 2.5 mm.
                int intPinY3 = intConnectorPinY3 + intTraceOverlayAdjustHeight3 + 1;
                int intPinY333 = intConnectorPinY33 + intTraceOverlayAdjustHeight3;
                int intPinY23 = intTraceOverlayAdjustHeight3;
                int intPinY22 = intConnectorPinY2 + intTraceOverlayAdjustHeight3;

                // Same snap horizontally: a connector X of 10 shifts the overlay right by 15. Both
                // offsets depend only on values fixed before the loop, so every pin gets the same
                // shift.
                if (intTraceOverlayAdjustWidth > 0)
                {
                    intTraceOverlayAdjustWidth2 = intPinBaseSpacingHeight - intTraceOverlayAdjustWidth;
                }
                int intPinX3 = intConnectorPinX3 + intTraceOverlayAdjustWidth2 + 1;
                int intPinX333 = intConnectorPinX33 + intTraceOverlayAdjustWidth2;
                int intPinX2 = intConnectorLeftMostTraceX2 + intTraceOverlayAdjustWidth2 + 1;
                int intPinX22 = intConnectorPinX2 + intTraceOverlayAdjustWidth2 + 1;

                GraphicsPath gpComponentPinPad = new GraphicsPath();


                gpComponentPinPad.AddLine(intPinX3, intPinY333, intPinX3, intPinY3);
                gpComponentPinPad.AddLine(intPinX3, intPinY3, intPinX2, intPinY22);
                gpComponentPinPad.AddLine(intPinX2, intPinY22, intPinX2, intPinY23);
                gpComponentPinPad.AddLine(intPinX2, intPinY23, intPinX22, intPinY23);
                gpComponentPinPad.AddLine(intPinX22, intPinY23, intPinX22, intPinY22);
                gpComponentPinPad.AddLine(intPinX22, intPinY22, intPinX333, intPinY3);
                gpComponentPinPad.AddLine(intPinX333, intPinY3, intPinX333, intPinY333);
                gpComponentPinPad.AddLine(intPinX333, intPinY333, intPinX3, intPinY333);

                string strCopperTrace = "";
                // Serialises the overlay as "x, y; " pairs; Trim removes only the final space,
                // leaving a trailing semicolon.
                for (int ss = 0; ss < gpComponentPinPad.PointCount; ss++)
                {
                    strCopperTrace = strCopperTrace + gpComponentPinPad.PathPoints[ss].X.ToString() + ", " + gpComponentPinPad.PathPoints[ss].Y.ToString() + "; ";
                }

                // Kept by pin index for the #Traces section written at the end.
                strTabs[i] = strCopperTrace.Trim();
            }


            // Copper-view drill marks are 9 px circles starting 5 px up and left of each pin
            // centre, the same size whichever drill diameter is chosen.
            int intDrillHoleDiameter = 9;
            for (int ii = 0; ii < intTotalCountRequested; ii++)
            {
                int I = Convert.ToInt32(fltPinCenterSpacingInMS / 2);
                rect = new Rectangle((I - 5) + Convert.ToInt32(ii * fltPinCenterSpacingInMS), I - 5, intDrillHoleDiameter, intDrillHoleDiameter);
                g999.FillEllipse(brushtraces, rect);
            }


            SolidBrush brushComponentLabel = new SolidBrush(Color.White);

            // The name font grows 1 pt at a time from 6 until the text reaches the image width
            // minus 14 or the image height; the loop stops on the first size reaching either
            // bound, and that size is drawn.
            int intComponentDesignatorLabelFontHeight = 6;
            Font fontComponentDesignatorName = new Font("Microsoft Sans Serif", intComponentDesignatorLabelFontHeight);



            string strMOSFETName = txtBIGMOSFETName.Text.ToString().Trim();

            SizeF spaceForMajorText = new SizeF(picConnector.Width, picConnector.Height);
            SizeF measureMajorText = g888.MeasureString(strMOSFETName, fontComponentDesignatorName);
            while ((measureMajorText.Width < (spaceForMajorText.Width - 14)) & (measureMajorText.Height < spaceForMajorText.Height))
            {
                intComponentDesignatorLabelFontHeight += 1;
                fontComponentDesignatorName = new Font("Microsoft Sans Serif", intComponentDesignatorLabelFontHeight);
                measureMajorText = GetSizeOfText(g888, strMOSFETName, fontComponentDesignatorName);
            }
            int intCompNameX = Convert.ToInt32((spaceForMajorText.Width - measureMajorText.Width) / 2);
            // Centred horizontally and placed 2 px below the trace pitch, over the tab area.
            Point pointMajorName = new Point(intCompNameX, intTracePitchHeight + 2);
            g888.DrawString(strMOSFETName.Trim(), fontComponentDesignatorName, brushComponentLabel, pointMajorName);




            string strComponentType = @"Transistor\" + "Big MOSFET";
            // Image and object files are both keyed on the entered name, so making the same name
            // again overwrites them; a missing folder makes the save throw.
            string strImageFilespec = frmMain.mstrComponentImagesDir + @"\" + strComponentType + @"\" + txtBIGMOSFETName.Text.Trim() + ".jpg";
            string strUserCompObjFilespec = frmMain.mstrAppDataDir + @"\Components\Component Objects\" + strComponentType + @"\" + txtBIGMOSFETName.Text + ".txt";


            // Each picture box gets its own clone, so disposing bmp888 below does not invalidate
            // what it displays.
            Bitmap bmp111 = (Bitmap)bmp888.Clone();
            bmp111.Save(strImageFilespec, ImageFormat.Png);
            string strFileName2 = System.IO.Path.GetFileName(strImageFilespec);
            picConnector.Image = (Bitmap)bmp888.Clone();
            picCopperView.Image = (Bitmap)bmpCopperView.Clone();



            bmp111.Dispose();
            bmp888.Dispose();
            bmp111.Dispose();
            g888.Dispose();
            g999.Dispose();
            brushBlack.Dispose();
            brushComponentLabel.Dispose();
            brushmole.Dispose();
            brushmole2.Dispose();
            brush0.Dispose();
            padpen.Dispose();
            padpen2.Dispose();
            tracepen.Dispose();


            // Line order must match what the Load handler reads back: name, type index, pin count,
            // drill index, spacing text.
            string strDrillHoleData = txtBIGMOSFETName.Text + "\r\n";
            strDrillHoleData = strDrillHoleData + cboBIGMOSFETType.SelectedIndex.ToString() + "\r\n";
            strDrillHoleData = strDrillHoleData + txtTotalNumberOfPins.Text + "\r\n";
            strDrillHoleData = strDrillHoleData + cboDrillHoleDiameterInMM.SelectedIndex.ToString() + "\r\n";
            strDrillHoleData = strDrillHoleData + cboPinSpacing.Text + "\r\n";

            StreamWriter swww = new StreamWriter(frmMain.mstrLastBIGMOSFETNameMadeFileSpec);
            swww.WriteLine(strDrillHoleData);
            swww.Close();

            /////comp obj write file stuff start ///////////////////////////////////

            int ihh = 0;
            // Snaps the pad row to the next 25 px line strictly below it: both 50 and 60 become
            // 75.
            int intNewY = (Convert.ToInt32(intPad_Y / 25) + 1) * 25;
            // Rounds the connector X down to the grid, so intXdiff is zero or negative.
            int intNewBoardX = Convert.ToInt32((intConnectorX) / 25) * 25;
            int intXdiff = intNewBoardX - intConnectorX;
            // The differences cancel, so intX equals intConnectorX and intY equals intHeight − 25:
            // 8 pins at 2.5 mm gives intYdiff = 75 − 85 + 25 = 15 and intY = 60.
            int intYdiff = intNewY - intHeight + 25;

            int intX = intNewBoardX - intXdiff;
            int intY = intNewY - intYdiff;
            int intNewX2 = intNewBoardX - intXdiff;
            int intNewY2 = intNewY - intYdiff;

            // Header of the component object file: name, image file name, a fixed "Connector" and
            // "0", the offsets, size and positions, then the pin count.
            strDrillHoleData = "";
            strDrillHoleData += txtBIGMOSFETName.Text + "\r\n";
            strDrillHoleData += strFileName2 + "\r\n";
            strDrillHoleData += "Connector\r\n";
            strDrillHoleData += "0\r\n";
            strDrillHoleData += intXdiff.ToString() + "\r\n";
            strDrillHoleData += intYdiff.ToString() + "\r\n";
            strDrillHoleData += intWidth.ToString() + "\r\n";
            strDrillHoleData += intHeight.ToString() + "\r\n";
            strDrillHoleData += intX.ToString() + "\r\n";
            strDrillHoleData += intY.ToString() + "\r\n";
            strDrillHoleData += intNewX2.ToString() + "\r\n";
            strDrillHoleData += intNewY2.ToString() + "\r\n";

            strDrillHoleData += txtTotalNumberOfPins.Text + "\r\n";

            int intConnectorPins = Convert.ToInt32(txtTotalNumberOfPins.Text);
            // One empty line per pin precedes the repeated pin count.
            for (ihh = 0; ihh < intConnectorPins; ihh++) //drill holes
            {
                strDrillHoleData += "\r\n";
            }

            strDrillHoleData += Convert.ToInt32((intConnectorPins)).ToString() + "\r\n";

            ihh = 0;
            // Six lines per drill hole: −1 in place of a matrix index, the drill diameter text, X
            // at intXdiff plus i pitches, Y at intYdiff, and the pitch twice as the hole box size.
            for (; ihh < intConnectorPins; ihh++)//drill holes
            {
                int tempDrillX = intXdiff + ihh * intTracePitchWidth;
                int tempDrillY = intYdiff;
                int tempPixelCount = -1;

                strDrillHoleData += tempPixelCount.ToString() + "\r\n";
                strDrillHoleData += cboDrillHoleDiameterInMM.Text + "\r\n";
                strDrillHoleData += tempDrillX.ToString() + "\r\n";
                strDrillHoleData += tempDrillY.ToString() + "\r\n";
                strDrillHoleData += intTracePitchWidth.ToString() + "\r\n";
                strDrillHoleData += intTracePitchWidth.ToString() + "\r\n";
            }
            strDrillHoleData += "#TABS\r\n";
            ihh = 0;
            // Each tab gets a matrix index of row × frmMain.mintMatrixHoleColumnCount + column on
            // the 25 px grid: with intNewBoardX 0 and intNewY 75, pin 2 is row 3, column 2.
            for (; ihh < intConnectorPins; ihh++)
            {
                int tempDrillX = intNewBoardX + ihh * 25 + 1;
                int tempDrillY = intNewY + 1;
                int tempPixelX = ((Convert.ToInt32((tempDrillX + 0) / 25)) * 25);
                int tempPixelY = ((Convert.ToInt32((tempDrillY + 0) / 25)) * 25);
                int tempPixelCount2 = tempPixelY / 25;
                int tempPixelCount = (tempPixelCount2 * frmMain.mintMatrixHoleColumnCount) + Convert.ToInt32(tempPixelX / 25);

                strDrillHoleData += tempPixelCount.ToString() + "\r\n";
                strDrillHoleData += cboDrillHoleDiameterInMM.Text + "\r\n";
                strDrillHoleData += tempDrillX.ToString() + "\r\n";
                strDrillHoleData += tempDrillY.ToString() + "\r\n";
                strDrillHoleData += "25\r\n";
                strDrillHoleData += "25\r\n";
            }
            strDrillHoleData += "#Traces\r\n";

            // One serialised overlay line per pin, in pin order, after the #Traces marker.
            for (int iii = 0; iii < intTotalCountRequested; iii++)
            {
                strDrillHoleData += strTabs[iii] + "\r\n";
            }

            // The StreamWriter replaces any existing file of that name.
            System.IO.StreamWriter sw = new System.IO.StreamWriter(strUserCompObjFilespec);

            sw.Write(strDrillHoleData);
            //Close the file
            sw.Close();

        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (!(components == null))
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Top-side preview; the button handler resizes it to the generated image.
        /// </summary>
        internal System.Windows.Forms.PictureBox picConnector;

        internal System.Windows.Forms.Label lblNumberOfPinRowsVertical;
        internal System.Windows.Forms.Label lblTotalNumberOfPins;

        internal System.Windows.Forms.Label label2;
        internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.Label label4;
        /// <summary>
        /// Parsed as an integer on every click and saved as raw text.
        /// </summary>
        internal System.Windows.Forms.TextBox txtTotalNumberOfPins;
        /// <summary>
        /// Its text goes into every hole and tab record, its position into the settings file.
        /// </summary>
        internal System.Windows.Forms.ComboBox cboDrillHoleDiameterInMM;
        internal System.Windows.Forms.Label label6;
        /// <summary>
        /// Only its SelectedIndex is read, for the settings file.
        /// </summary>
        internal System.Windows.Forms.ComboBox cboBIGMOSFETType;
        /// <summary>
        /// Read through Text, so a value typed outside the list is also accepted if it parses as a
        /// number.
        /// </summary>
        internal System.Windows.Forms.ComboBox cboPinSpacing;
        /// <summary>
        /// Bottom copper preview, sized 4 px wider than the top image by the button handler.
        /// </summary>
        internal System.Windows.Forms.PictureBox picCopperView;
        internal System.Windows.Forms.Label label5;
        internal System.Windows.Forms.Label label7;
        internal System.Windows.Forms.Label lblBIGMOSFETName;
        internal System.Windows.Forms.Button btnMakeBIGMOSFET;
        internal System.Windows.Forms.TextBox txtBIGMOSFETName;
        /// <summary>
        /// Wires the Load and Click handlers above; removing those hookups leaves the combo boxes
        /// empty and the button inert.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            picConnector = new System.Windows.Forms.PictureBox();
            lblNumberOfPinRowsVertical = new System.Windows.Forms.Label();
            lblTotalNumberOfPins = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            txtTotalNumberOfPins = new System.Windows.Forms.TextBox();
            cboDrillHoleDiameterInMM = new System.Windows.Forms.ComboBox();
            label6 = new System.Windows.Forms.Label();
            cboBIGMOSFETType = new System.Windows.Forms.ComboBox();
            cboPinSpacing = new System.Windows.Forms.ComboBox();
            picCopperView = new System.Windows.Forms.PictureBox();
            label5 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            lblBIGMOSFETName = new System.Windows.Forms.Label();
            btnMakeBIGMOSFET = new System.Windows.Forms.Button();
            txtBIGMOSFETName = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)picConnector).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picCopperView).BeginInit();
            SuspendLayout();
            //
            //picConnector
            //
            picConnector.Location = new System.Drawing.Point(418, 462);
            picConnector.Name = "picConnector";
            picConnector.Size = new System.Drawing.Size(322, 181);
            picConnector.TabIndex = 17;
            picConnector.TabStop = false;
            //
            //lblNumberOfPinRowsVertical
            //
            lblNumberOfPinRowsVertical.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblNumberOfPinRowsVertical.Location = new System.Drawing.Point(269, 344);
            lblNumberOfPinRowsVertical.Name = "lblNumberOfPinRowsVertical";
            lblNumberOfPinRowsVertical.Size = new System.Drawing.Size(131, 28);
            lblNumberOfPinRowsVertical.TabIndex = 9;
            lblNumberOfPinRowsVertical.Text = "Pin Spacing";
            lblNumberOfPinRowsVertical.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            //lblTotalNumberOfPins
            //
            lblTotalNumberOfPins.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblTotalNumberOfPins.Location = new System.Drawing.Point(212, 193);
            lblTotalNumberOfPins.Name = "lblTotalNumberOfPins";
            lblTotalNumberOfPins.Size = new System.Drawing.Size(188, 49);
            lblTotalNumberOfPins.TabIndex = 10;
            lblTotalNumberOfPins.Text = "Total Number of Pins (even number)";
            lblTotalNumberOfPins.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            //Label2
            //
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label2.Location = new System.Drawing.Point(425, 429);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(67, 18);
            label2.TabIndex = 11;
            label2.Text = "Top Side";
            //
            //Label1
            //
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label1.Location = new System.Drawing.Point(415, 224);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(81, 18);
            label1.TabIndex = 12;
            label1.Text = "Example: 6";
            //
            //Label4
            //
            label4.AutoSize = true;
            label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label4.Location = new System.Drawing.Point(247, 131);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(153, 20);
            label4.TabIndex = 15;
            label4.Text = "BIG MOSFET Type";
            //
            //txtTotalNumberOfPins
            //
            txtTotalNumberOfPins.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtTotalNumberOfPins.Location = new System.Drawing.Point(418, 191);
            txtTotalNumberOfPins.Name = "txtTotalNumberOfPins";
            txtTotalNumberOfPins.Size = new System.Drawing.Size(221, 30);
            txtTotalNumberOfPins.TabIndex = 6;
            //
            //cboDrillHoleDiameterInMM
            //
            cboDrillHoleDiameterInMM.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cboDrillHoleDiameterInMM.FormattingEnabled = true;
            cboDrillHoleDiameterInMM.Location = new System.Drawing.Point(418, 269);
            cboDrillHoleDiameterInMM.Name = "cboDrillHoleDiameterInMM";
            cboDrillHoleDiameterInMM.Size = new System.Drawing.Size(94, 33);
            cboDrillHoleDiameterInMM.TabIndex = 18;
            //
            //Label6
            //
            label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label6.Location = new System.Drawing.Point(239, 271);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(161, 49);
            label6.TabIndex = 10;
            label6.Text = "Drill Hole Size (Diameter in mm)";
            label6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            //cboBIGMOSFETType
            //
            cboBIGMOSFETType.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cboBIGMOSFETType.FormattingEnabled = true;
            cboBIGMOSFETType.Location = new System.Drawing.Point(418, 124);
            cboBIGMOSFETType.Name = "cboBIGMOSFETType";
            cboBIGMOSFETType.Size = new System.Drawing.Size(387, 33);
            cboBIGMOSFETType.TabIndex = 18;
            //
            //cboPinSpacing
            //
            cboPinSpacing.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cboPinSpacing.FormattingEnabled = true;
            cboPinSpacing.Location = new System.Drawing.Point(418, 332);
            cboPinSpacing.Name = "cboPinSpacing";
            cboPinSpacing.Size = new System.Drawing.Size(149, 33);
            cboPinSpacing.TabIndex = 18;
            //
            //picCopperView
            //
            picCopperView.Location = new System.Drawing.Point(761, 462);
            picCopperView.Name = "picCopperView";
            picCopperView.Size = new System.Drawing.Size(354, 181);
            picCopperView.TabIndex = 17;
            picCopperView.TabStop = false;
            //
            //Label5
            //
            label5.AutoSize = true;
            label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label5.Location = new System.Drawing.Point(769, 429);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(145, 18);
            label5.TabIndex = 11;
            label5.Text = "Bottom Copper View";
            //
            //Label7
            //
            label7.AutoSize = true;
            label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label7.Location = new System.Drawing.Point(425, 77);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(470, 18);
            label7.TabIndex = 21;
            label7.Text = "Example: 6 pin Screw Connector - 1.3mm Drill Hole - 3.33mm Centers";
            //
            //lblBIGMOSFETName
            //
            lblBIGMOSFETName.AutoSize = true;
            lblBIGMOSFETName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblBIGMOSFETName.Location = new System.Drawing.Point(239, 53);
            lblBIGMOSFETName.Name = "lblBIGMOSFETName";
            lblBIGMOSFETName.Size = new System.Drawing.Size(161, 20);
            lblBIGMOSFETName.TabIndex = 22;
            lblBIGMOSFETName.Text = "BIG MOSFET Name";
            //
            //btnMakeBIGMOSFET
            //
            btnMakeBIGMOSFET.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnMakeBIGMOSFET.Location = new System.Drawing.Point(936, 42);
            btnMakeBIGMOSFET.Name = "btnMakeBIGMOSFET";
            btnMakeBIGMOSFET.Size = new System.Drawing.Size(214, 37);
            btnMakeBIGMOSFET.TabIndex = 20;
            btnMakeBIGMOSFET.Text = "Make BIG MOSFET";
            btnMakeBIGMOSFET.UseVisualStyleBackColor = true;
            btnMakeBIGMOSFET.Click += new EventHandler(btnMakeBIGMOSFET_Click);
            //
            //txtBIGMOSFETName
            //
            txtBIGMOSFETName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtBIGMOSFETName.Location = new System.Drawing.Point(418, 44);
            txtBIGMOSFETName.Name = "txtBIGMOSFETName";
            txtBIGMOSFETName.Size = new System.Drawing.Size(506, 30);
            txtBIGMOSFETName.TabIndex = 19;
            //
            //frmMakeBigMOSFETS
            //
            AutoScaleDimensions = new System.Drawing.SizeF(8.0f, 16.0f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1307, 753);
            Controls.Add(label7);
            Controls.Add(lblBIGMOSFETName);
            Controls.Add(btnMakeBIGMOSFET);
            Controls.Add(txtBIGMOSFETName);
            Controls.Add(cboBIGMOSFETType);
            Controls.Add(cboPinSpacing);
            Controls.Add(cboDrillHoleDiameterInMM);
            Controls.Add(picCopperView);
            Controls.Add(picConnector);
            Controls.Add(lblNumberOfPinRowsVertical);
            Controls.Add(label6);
            Controls.Add(lblTotalNumberOfPins);
            Controls.Add(label5);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(label4);
            Controls.Add(txtTotalNumberOfPins);
            Name = "frmMakeBigMOSFETS";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Make Big MOSFETS";
            Load += new EventHandler(frmMakeConnectors_Load);
            ((System.ComponentModel.ISupportInitialize)picConnector).EndInit();
            ((System.ComponentModel.ISupportInitialize)picCopperView).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion

    }
}
