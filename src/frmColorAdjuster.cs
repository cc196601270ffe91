/*
 * Lets the user pick an image from the application's Original folder, shift its red, green and
 * blue channels by offsets set with vertical scroll bars, and save the result to the ColorAdjusted
 * folder. A double-click in the list loads the picture and a clone of it into two fields.
 * Scrolling then rebuilds the clone pixel by pixel from the untouched original, and saving writes
 * a copy of the clone. Both bitmaps are disposed when the form closes.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Management;
using System.Windows.Forms;

namespace PCBMaker
{
    public partial class frmColorAdjuster : Form
    {
        /// <summary>
        /// Bitmap read from disk and never changed, so every adjustment starts again from these
        /// pixels instead of compounding earlier ones.
        /// </summary>
        private Bitmap mbmpOrginalColorBand;
        /// <summary>
        /// Working copy shown in picNewBmp; it is rewritten on each scroll and is the source of the
        /// saved file.
        /// </summary>
        private Bitmap mbmpNewColorBand;
        Int32[] intColorBandsTop = new Int32[3];
        Int32[] intColorBandLabelTop = new Int32[3];
        string[] strColors = new string[20];
        string mstrLastColorFileSpec = "";
        Int32[] intComboxTop = new Int32[2];
        private int mintFormLoading;
        private int mintWhileSettingColorsAndNameFromValue;
        private int mint5BandMode;
        private int mintToggleOnOff;

        public frmColorAdjuster()
        {
            InitializeComponent();
        }


        private void frmColorAdjuster_Load(object sender, EventArgs e)
        {
            string strFileName;

            mintFormLoading = 1;

            // Only bare file names are listed; the double-click and save handlers rebuild full
            // paths from the selected name.
            foreach (string fileName in Directory.GetFiles(frmMain.mstrAppDataDir + "\\GUI\\ColorAdjuster\\Original\\"))
            {
                strFileName = Path.GetFileName(fileName);
                lstOriginalImageFiles.Items.Add(strFileName);
            }

            // With 255 as the centre, a range starting at 0 gives offsets from -255 upward; the
            // top value a user can reach also depends on the scroll bar's LargeChange.
            vScrollBar1.Minimum = 0;
            vScrollBar1.Maximum = 512;

            vScrollBar2.Minimum = 0;
            vScrollBar2.Maximum = 512;

            vScrollBar3.Minimum = 0;
            vScrollBar3.Maximum = 512;

            vScrollBar4.Minimum = 0;
            vScrollBar4.Maximum = 512;

            mintFormLoading = 0;

            // Every offset starts at zero so the Convert.ToInt32 calls in vScrollBarAdjustColor
            // have numbers to parse.
            txtColorA.Text = "0";
            txtColorR.Text = "0";
            txtColorG.Text = "0";
            txtColorB.Text = "0";
        }


        private void btnSaveNewColorPic_Click(object sender, EventArgs e)
        {
            Bitmap bmpSave;

            // Nothing can be saved until an image has been loaded by double-click.
            if (mbmpNewColorBand == null)
            {
                return;
            }

            string strFileName = lstOriginalImageFiles.Text;
            // The output keeps the selected file's name, so saving again replaces the earlier
            // result.
            string strSave = frmMain.mstrAppDataDir + "\\GUI\\ColorAdjuster\\ColorAdjusted\\" + strFileName;

            bmpSave = (Bitmap)mbmpNewColorBand.Clone();
            bmpSave.Save(strSave);
            bmpSave.Dispose();

        }

        private void vScrollBar1_Scroll(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Turns the moved bar's position into a signed offset and records it in that channel's
        /// text box. It then rebuilds mbmpNewColorBand from the original using the offsets in all
        /// three boxes, so the channel adjustments combine.
        /// </summary>
        private void vScrollBarAdjustColor(object sender, EventArgs e)
        {
            ScrollBar scrollBar = (ScrollBar)sender;
            Int32 intXValue;

            intXValue = scrollBar.Value - 255;

            Int32[] intLastColorAdj = new Int32[3];

            // The digit right after "vScrollBar" in the control's name picks the channel: 2 for
            // red, 3 for green, 4 for blue; any other digit changes no box.
            Int32 intScrollIndex = Convert.ToInt32(scrollBar.Name.Substring("vScrollBar".Length, 1));

            if (intScrollIndex == 2)
            {
                txtColorR.Text = intXValue.ToString();
            }
            else if (intScrollIndex == 3)
            {
                txtColorG.Text = intXValue.ToString();
            }
            else if (intScrollIndex == 4)
            {
                txtColorB.Text = intXValue.ToString();
            }

            // The offset is recorded even with no image loaded, so it applies to the next rebuild.
            if (mbmpOrginalColorBand == null)
            {
                return;
            }

            for (Int32 intY = 0; intY < mbmpOrginalColorBand.Height; intY++)
            {
                for (Int32 intX = 0; intX < mbmpOrginalColorBand.Width; intX++)
                {
                    Color Pixel = mbmpOrginalColorBand.GetPixel(intX, intY);

                    // Example: red 200 with offset 100 gives 300, clamped to 255; red 30 with
                    // offset -50 gives -20, clamped to 0.
                    intLastColorAdj[0] = Pixel.R + Convert.ToInt32(txtColorR.Text);
                    intLastColorAdj[1] = Pixel.G + Convert.ToInt32(txtColorG.Text);
                    intLastColorAdj[2] = Pixel.B + Convert.ToInt32(txtColorB.Text);

                    for (Int32 inti = 0; inti < 3; inti++)
                    {
                        if (intLastColorAdj[inti] < 0)
                        {
                            intLastColorAdj[inti] = 0;
                        }
                        if (intLastColorAdj[inti] > 255)
                        {
                            intLastColorAdj[inti] = 255;
                        }
                    }

                    // Alpha is forced to 255, so the result is fully opaque whatever the source
                    // transparency.
                    mbmpNewColorBand.SetPixel(intX, intY, Color.FromArgb(255, intLastColorAdj[0], intLastColorAdj[1], intLastColorAdj[2]));
                }
            }
            picNewBmp.Image = mbmpNewColorBand;
        }

        private void vScrollBar2_Scroll(object sender, ScrollEventArgs e)
        {
            vScrollBarAdjustColor(sender, e);
        }

        private void vScrollBar3_Scroll(object sender, ScrollEventArgs e)
        {
            vScrollBarAdjustColor(sender, e);
        }

        private void vScrollBar4_Scroll(object sender, EventArgs e)
        {
            vScrollBarAdjustColor(sender, e);
        }

        private void frmColorAdjuster_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (mbmpOrginalColorBand != null)
            {
                mbmpOrginalColorBand.Dispose();
            }
            if (mbmpNewColorBand != null)
            {
                mbmpNewColorBand.Dispose();
            }
        }

        private void lstOriginalImageFiles_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            string strFileName = lstOriginalImageFiles.Text;
            string strFilePath = frmMain.mstrAppDataDir + "\\GUI\\ColorAdjuster\\Original\\" + strFileName;

            if (File.Exists(strFilePath) == true)
            {
                try
                {
                    mbmpOrginalColorBand = (Bitmap)Image.FromFile(strFilePath);
                }
                catch (OutOfMemoryException)
                {
                    MessageBox.Show("This file is not an image that can be opened.");
                    return;
                }
                // Clone gives a separate bitmap, so SetPixel on the copy leaves the original
                // unchanged.
                mbmpNewColorBand = (Bitmap)mbmpOrginalColorBand.Clone();

                picOriginalBmp.Width = mbmpOrginalColorBand.Width;
                picOriginalBmp.Height = mbmpOrginalColorBand.Height;

                picNewBmp.Width = mbmpOrginalColorBand.Width;
                picNewBmp.Height = mbmpOrginalColorBand.Height;

                picOriginalBmp.Image = mbmpOrginalColorBand;
                picNewBmp.Image = mbmpNewColorBand;

                // Centres every bar at zero offset. Setting Value from code does not raise Scroll,
                // so the new picture stays an unaltered copy until a bar is moved, and the text
                // boxes keep their previous offsets.
                vScrollBar1.Value = 255;
                vScrollBar2.Value = 255;
                vScrollBar3.Value = 255;
                vScrollBar4.Value = 255;
            }
        }
    }
}
