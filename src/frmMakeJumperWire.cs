/*
 * Builds jumper-wire parts for the board layout. From a length in matrix holes, it draws a
 * gold-textured strip, saves it as a PNG under the component images folder, and writes a matching
 * text object record under the component objects folder. The single-wire handler reads both text
 * boxes, so the batch handler fills them in and then fires the single button for each length from
 * 1 to 40. The strip height comes from frmMain.mintMatrixHoleHeight, the pin positions from
 * frmMain.GetXYLocationPointOfMatrixHole, and the folders from frmMain.mstrAppDataDir. Two small
 * helpers for measuring and quoting text sit beside these handlers.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Reflection;

namespace PCBMaker
{
    public partial class frmMakeJumperWire : Form
    {
        public frmMakeJumperWire()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the width and height that strText would take when drawn in font f, in the page
        /// units of g.
        /// </summary>
        public SizeF GetSizeOfText(Graphics g, string strText, Font f)
        {
            return g.MeasureString(strText, f);
        }

        /// <summary>
        /// Copies image into a new bitmap of width by height with bicubic resampling, keeping the
        /// source DPI. The caller owns the returned bitmap and must dispose it.
        /// </summary>
        public static Bitmap ResizeImage(Image image, int width, int height)
        {
            var destRect = new Rectangle(0, 0, width, height);
            var destImage = new Bitmap(width, height);

            destImage.SetResolution(image.HorizontalResolution, image.VerticalResolution);

            using (var graphics = Graphics.FromImage(destImage))
            {
                // SourceCopy replaces destination pixels, alpha included, instead of blending them
                // over the transparent new bitmap.
                graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
                graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

                using (var wrapMode = new ImageAttributes())
                {
                    // TileFlipXY mirrors the source past its edges, so resampling at the border
                    // does not pull in empty pixels as a faint halo.
                    wrapMode.SetWrapMode(System.Drawing.Drawing2D.WrapMode.TileFlipXY);
                    graphics.DrawImage(image, destRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, wrapMode);
                }
            }

            return destImage;
        }

        private void btnMakeJumperWire_Click(object sender, EventArgs e)
        {
            SolidBrush b_statorc = new SolidBrush(Color.FromArgb(0, 255, 255, 255));

            // A length that is not a number throws FormatException here, before any file is
            // written.
            int intNumMatrixColumns = Convert.ToInt32(Convert.ToInt32(txtJumperWireLengthInMatrixHoles.Text));
            int intNumMatrixRows = 1;
            int intXOffset_Jumper_Wire_in_MatrixHoles = 0;
            int intYOffset_Jumper_Wire_in_MatrixHoles = intXOffset_Jumper_Wire_in_MatrixHoles;
            int intWidth = intNumMatrixColumns * 25;
            int intHeight = intNumMatrixRows * 25;
            int intPaddingX = 6;
            int intPaddingY = intPaddingX;
            int intTotalPadding = 6;
            // Six pixels are trimmed from each side, so the image is 25n − 12 wide. For n = 5,
            // intWidth is 125 and the image is 113 wide. n must be at least 1, or the Bitmap
            // constructor rejects the width.
            int intBmpWidth = intWidth - intTotalPadding - intTotalPadding;
            int intBmpHeight = frmMain.mintMatrixHoleHeight - intTotalPadding - intTotalPadding;

            picNewJumperWire.Width = intWidth;

            Bitmap bmpJumper_Wire = new Bitmap(intBmpWidth, intBmpHeight);
            Graphics g_Jumper_Wire = Graphics.FromImage(bmpJumper_Wire);
            Rectangle rJumperWire = new Rectangle(0, 0, intBmpWidth, intBmpHeight);
            SolidBrush b_board = new SolidBrush(Color.FromArgb(255, 50, 40, 40));
            SolidBrush b_outlinec = new SolidBrush(Color.Black);
            SolidBrush b_highlightc = new SolidBrush(Color.DarkGray);

            //Stator Connector Colors
            Color statorc = Color.FromArgb(255, 100, 100, 100);
            Pen stator_highlightcpen = new Pen(statorc, 1.0f);
            SolidBrush b_statorchighlight = new SolidBrush(statorc);
            SolidBrush b_statorcdark = new SolidBrush(Color.FromArgb(255, 70, 70, 70));
            SolidBrush b_statorcdark2 = new SolidBrush(Color.FromArgb(255, 40, 40, 40));
            SolidBrush b_statorcontacthighlight = new SolidBrush(Color.LightGray);
            SolidBrush b_statorcontacthighlight2 = new SolidBrush(Color.FromArgb(255, 220, 220, 220));

            //Stator Contact Metal Color
            Bitmap bmpGoldtex = (Bitmap)Bitmap.FromFile(frmMain.mstrAppDataDir + @"\GUI\Textures\GoldMetal8.png");
            // The texture is stretched over the whole rectangle, and it is the only thing drawn on
            // the strip.
            g_Jumper_Wire.DrawImage(bmpGoldtex, rJumperWire);

            SolidBrush b_white = new SolidBrush(Color.White);
            string u_jumper_wire_name = "Jumper Wire";
            string u_jumper_wire_image_folder = frmMain.mstrAppDataDir + @"\Components\Component Images\" + u_jumper_wire_name;
            string u_jumper_wire_object_file = frmMain.mstrAppDataDir + @"\Components\Component Objects\" + u_jumper_wire_name + @"\" + txtJumperWireName.Text + ".txt";
            string u_jumper_wire_graphics_file_name = txtJumperWireName.Text.Trim() + ".png";
            string u_jumper_wire_graphics_file_path = u_jumper_wire_image_folder + @"\" + txtJumperWireName.Text.Trim() + ".png";

            //Save bitmap image
            bmpJumper_Wire.Save(u_jumper_wire_graphics_file_path);
            // This second save rewrites the same path, this time explicitly as PNG.
            Bitmap bmpCloned = (Bitmap)bmpJumper_Wire.Clone();
            bmpCloned.Save(u_jumper_wire_graphics_file_path, ImageFormat.Png);

            // The picture box gets a clone because bmpJumper_Wire is disposed a few lines below.
            picNewJumperWire.Image = (Image)bmpJumper_Wire.Clone();

            bmpCloned.Dispose();
            bmpGoldtex.Dispose();
            bmpJumper_Wire.Dispose();
            g_Jumper_Wire.Dispose();
            b_outlinec.Dispose();
            b_white.Dispose();
            b_highlightc.Dispose();
            b_statorcontacthighlight.Dispose();

            // Each field goes on its own CRLF-ended line in a fixed order. The recorded offsets
            // come out as 6 for X and 4 for Y.
            string strMatrixRecord = "";
            strMatrixRecord = txtJumperWireName.Text + "\r\n";
            strMatrixRecord += u_jumper_wire_graphics_file_name + "\r\n";
            strMatrixRecord += "JumperWire" + "\r\n";
            strMatrixRecord += "0" + "\r\n"; //Front Mask Index
            strMatrixRecord += (intPaddingX).ToString() + "\r\n"; //X offset
            strMatrixRecord += (intPaddingY - 2).ToString() + "\r\n"; //Y offset
            strMatrixRecord += intBmpWidth.ToString() + "\r\n"; //Width of Image
            strMatrixRecord += intBmpHeight.ToString() + "\r\n"; //Height of Image
            strMatrixRecord += "2" + "\r\n"; //Num Columns

            //Now we have to insert a blank line for each assembly specification we will need.
            //This has to be done before we output the points.
            //We need to make an assembly specification for every single pin!

            for (int i = 0; i < 2; i++)
            {
                strMatrixRecord += "\r\n";
            }

            strMatrixRecord += "2" + "\r\n"; //Num Points

            //We only create two, one for each stator contact centered at the top left corner.
            int intFirstHoleIndex = 0;
            for (int j = 0; j < 2; j++)
            {
                // The two pins land on the first and last hole of the row. For n = 5, j = 0 gives
                // hole 0 and j = 1 gives hole 4. For n = 1, both pins are hole 0.
                int intThisHoleIndex = intFirstHoleIndex + (j * (intNumMatrixColumns - 1));
                Point pHeader_Xoffset = frmMain.GetXYLocationPointOfMatrixHole(intThisHoleIndex);

                // The row offset is 0, so the hole point's Y is recorded unchanged.
                int intThisPinYOffset_in_MatrixHoles_Record = intYOffset_Jumper_Wire_in_MatrixHoles + pHeader_Xoffset.Y;
                strMatrixRecord += intThisHoleIndex.ToString() + "\r\n"; //MatrixHoleIndex 
                strMatrixRecord += "1.0" + "\r\n"; //Piston Size
                strMatrixRecord += pHeader_Xoffset.X.ToString() + "\r\n"; //X Off
                strMatrixRecord += intThisPinYOffset_in_MatrixHoles_Record.ToString() + "\r\n"; //Y Off
                strMatrixRecord += "25" + "\r\n"; //Assembly Hole OD(25 max)
                strMatrixRecord += "25" + "\r\n"; //Assembly Hole ID(23 max)
            }

            // StreamWriter replaces any existing record of the same name. It throws if the Jumper
            // Wire objects folder does not exist.
            System.IO.StreamWriter writer = new System.IO.StreamWriter(u_jumper_wire_object_file);
            writer.Write(strMatrixRecord);
            writer.Close();


        }

        /// <summary>
        /// Returns an empty string for null or blank input. It wraps the path in quotes only when
        /// it has a space and neither starts nor ends with a quote. For example, C:\My Dir becomes
        /// "C:\My Dir", but a path that starts with a quote is left as it is.
        /// </summary>
        public string AddQuotesIfRequired(string path)
        {
            if (string.IsNullOrWhiteSpace(path))
                return string.Empty;

            return path.Contains(" ") && (!path.StartsWith("\"") && !path.EndsWith("\"")) ? "\"" + path + "\"" : path;
        }

        private void frmMakeJumperWire_Load(object sender, EventArgs e)
        {

        }

        private void btnMakeAllJumperWires_Click(object sender, EventArgs e)
        {
            //This makes all of the interconnects in one click
            int intNumInterconnects = 40;
            for (int intPinIndex = 1; intPinIndex <= intNumInterconnects; intPinIndex++)
            {
                // The length must be set before the click, because the handler reads it from this
                // text box. PerformClick runs the handler at once, so n = 3 writes "Jumper Wire
                // 3-Pin.png" and its .txt record before the next pass.
                txtJumperWireLengthInMatrixHoles.Text = intPinIndex.ToString();
                txtJumperWireName.Text = "Jumper Wire " + intPinIndex.ToString() + "-Pin";
                btnMakeJumperWire.PerformClick();
                // Refresh and DoEvents repaint the form, so each strip shows while the loop is
                // still running.
                picNewJumperWire.Refresh();
                Application.DoEvents();
            }
        }
    }
}
