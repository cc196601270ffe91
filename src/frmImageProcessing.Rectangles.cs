/*
 * Computes colour-channel differences for every pixel in a rectangle of the current image, stores
 * them in form-level arrays indexed by [x, y], and turns those above a threshold into a
 * black-on-white outline image. The scan methods clone mbmpCurrentOriginal into the mbmpDraw slot
 * at mintmbmpDrawIndex, clamp the shared mRect to that bitmap, and fill arrays such as
 * mintTotalAbsDiffColor and mintBigChangeInTotalDiffScoreSetOutlinePoint. btnOutline_Click runs
 * the full-image scan before it reads the outline flags into a new draw slot. Selected areas of
 * types 3 and 4 are kept in mRectArea with PictureBox thumbnails, and GetRectStats rescans each
 * one to collect its channel minima and maxima. Smaller helpers count exact colour matches between
 * rectangles A and B, take medians, test points against a polygon and map scroll bars to colour
 * text boxes.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;

namespace PCBMaker
{
    public partial class frmImageProcessing : Form
    {
        /// <summary>
        /// Makes two passes over the clamped mRect. The first pass compares each pixel with the
        /// pixel to its left and with its own channels, writing the results into the shared
        /// per-pixel arrays. It also widens the minimum and maximum R, G, B and R+G+B kept for area
        /// (intRectAreaType, intRectIndex). The second pass flags a pixel as an outline point when
        /// its neighbour colour change exceeds txtOutlineColorDiffThreshold. Flags are written only
        /// inside the scanned area, so pixels outside it keep whatever values an earlier run left.
        /// </summary>
        private void GetRGGBBRDifferencesOfAllPixels(int intRectAreaType, int intRectIndex)
        {
            int[] intRGB = new int[3];
            int[] intDiffV = new int[3];
            int[] intAbsDiffV = new int[3];

            int intThreshold3Colors = Convert.ToInt32(this.txtThreshold3Colors.Text);
            int intThreshold2Colors = Convert.ToInt32(this.txtThreshold2Colors.Text);
            int intThreshold1Color = Convert.ToInt32(this.txtThreshold1Color.Text);

            int intDiffThreshold = 0;
            int[] intMinRGB3Colors = new int[3];
            int[] intMaxRGB3Colors = new int[3];
            int[] intMinRGB2Colors = new int[3];
            int[] intMaxRGB2Colors = new int[3];
            int[] intMinMax3Colors = new int[3];
            int[] intMinMax2Colors = new int[3];
            int[] intMin3Colors = new int[3];
            int[] intMax3Colors = new int[3];
            int[] intMin2Colors = new int[3];
            int[] intMax2Colors = new int[3];
            int[] intDiff3Colors = new int[3];
            int[] intDiff2Colors = new int[3];
            int[] intThresholdColors = new int[3];
            Color colorHighlight = Color.FromArgb(0, 255, 255, 255);
            Color colorOutline = Color.Green;

            // Shows which draw slot this scan writes into.
            lblIndex.Text = mintmbmpDrawIndex.ToString();

            // Replaces the current draw slot with a fresh copy of the original, so edits drawn on
            // it earlier are gone and every GetPixel below reads unmodified image data.
            mbmpDraw[mintmbmpDrawIndex] = (Bitmap)mbmpCurrentOriginal.Clone();
            Graphics g = Graphics.FromImage(mbmpDraw[mintmbmpDrawIndex]);
            Rectangle DestRectangle = new Rectangle(0, 0, mbmpCurrentOriginal.Width, mbmpCurrentOriginal.Height);
            g.DrawImage(mbmpCurrentOriginal, DestRectangle);

            // Trims the rectangle at the bitmap's right edge. For example, X = 600 and Width = 100
            // on a 640-pixel-wide bitmap gives Width = 40, so the last column scanned is 639.
            if (mRect.X + mRect.Width > mbmpDraw[mintmbmpDrawIndex].Width)
            {
                mRect.Width = mbmpDraw[mintmbmpDrawIndex].Width - mRect.X;
            }

            // Same trim at the bottom edge, so GetPixel is never asked for a row past Height - 1.
            if (mRect.Y + mRect.Height > mbmpDraw[mintmbmpDrawIndex].Height)
            {
                mRect.Height = mbmpDraw[mintmbmpDrawIndex].Height - mRect.Y;
            }

            // The scan loops use this copy, taken after mRect is clamped above. The clamped mRect
            // is also used for the exclusion test.
            Rectangle DiffRectAreaM = new Rectangle(mRect.X, mRect.Y , mRect.Width, mRect.Height);

            for (int y = DiffRectAreaM.Y; y < DiffRectAreaM.Y + DiffRectAreaM.Height; y++)
            {
                // Columns start one past the left edge because every step reads the pixel at x -
                // 1. With X = 0 and Width = 640, x runs from 1 to 639, and GetPixel(x - 1, y)
                // stays inside the bitmap.
                for (int x = DiffRectAreaM.X + 1; x < DiffRectAreaM.X + DiffRectAreaM.Width; x++)
                {
                    if (radioExcludeSelection.Checked && mRect.Contains(x, y))
                    {
                    }
                    else
                    {
                       Color colorTempOriginal = mbmpDraw[mintmbmpDrawIndex].GetPixel(x, y);
                       Color colorTempXminus1Original = mbmpDraw[mintmbmpDrawIndex].GetPixel(x - 1, y);

                        intMin3Colors[0] = 255;
                        intMin3Colors[1] = 255;
                        intMin3Colors[2] = 255;
                        intMax3Colors[0] = 0;
                        intMax3Colors[1] = 0;
                        intMax3Colors[2] = 0;
                        intMin2Colors[0] = 255;
                        intMin2Colors[1] = 255;
                        intMin2Colors[2] = 255;
                        intMax2Colors[0] = -255;
                        intMax2Colors[1] = -255;
                        intMax2Colors[2] = -255;
                        intMin3Colors[0] = Math.Min(colorTempOriginal.R, intMin3Colors[0]);
                        intMin3Colors[1] = Math.Min(colorTempOriginal.G, intMin3Colors[1]);
                        intMin3Colors[2] = Math.Min(colorTempOriginal.B, intMin3Colors[2]);
                        intMax3Colors[0] = Math.Max(colorTempOriginal.R, intMax3Colors[0]);
                        intMax3Colors[1] = Math.Max(colorTempOriginal.G, intMax3Colors[1]);
                        intMax3Colors[2] = Math.Max(colorTempOriginal.B, intMax3Colors[2]);

                        // Slots 1 to 4 hold the running minimum of R, G, B and R+G+B for this
                        // area. Slot 0 is not written here. The array is not reset in this method,
                        // so the values carry over from earlier calls for the same area.
                        mintRectMinColor[intRectAreaType, intRectIndex, 1] = Math.Min(colorTempOriginal.R, mintRectMinColor[intRectAreaType, intRectIndex, 1]);
                        mintRectMinColor[intRectAreaType, intRectIndex, 2] = Math.Min(colorTempOriginal.G, mintRectMinColor[intRectAreaType, intRectIndex, 2]);
                        mintRectMinColor[intRectAreaType, intRectIndex, 3] = Math.Min(colorTempOriginal.B, mintRectMinColor[intRectAreaType, intRectIndex, 3]);
                        // The channel sum ranges from 0 to 765. It is kept in slot 4 alongside the
                        // single channels.
                        mintRectMinColor[intRectAreaType, intRectIndex, 4] = Math.Min(colorTempOriginal.R + colorTempOriginal.G + colorTempOriginal.B, mintRectMinColor[intRectAreaType, intRectIndex, 4]);

                        // Running maxima, in the same slot layout as the minima above.
                        mintRectMaxColor[intRectAreaType, intRectIndex, 1] = Math.Max(colorTempOriginal.R, mintRectMaxColor[intRectAreaType, intRectIndex, 1]);
                        mintRectMaxColor[intRectAreaType, intRectIndex, 2] = Math.Max(colorTempOriginal.G, mintRectMaxColor[intRectAreaType, intRectIndex, 2]);
                        mintRectMaxColor[intRectAreaType, intRectIndex, 3] = Math.Max(colorTempOriginal.B, mintRectMaxColor[intRectAreaType, intRectIndex, 3]);
                        mintRectMaxColor[intRectAreaType, intRectIndex, 4] = Math.Max(colorTempOriginal.R + colorTempOriginal.G + colorTempOriginal.B, mintRectMaxColor[intRectAreaType, intRectIndex, 4]);

                        // The three internal differences always add up to zero. For the pixel
                        // (200, 100, 50) they are 100, 50 and -150. Each lies between -255 and
                        // 255.
                        intDiffV[0] = colorTempOriginal.R - colorTempOriginal.G;
                        intDiffV[1] = colorTempOriginal.G - colorTempOriginal.B;
                        intDiffV[2] = colorTempOriginal.B - colorTempOriginal.R;

                        mintInternalDiffRGGBBR[x, y, 0] = intDiffV[0];
                        mintInternalDiffRGGBBR[x, y, 1] = intDiffV[1];
                        mintInternalDiffRGGBBR[x, y, 2] = intDiffV[2];

                        // The absolute values add up to twice the channel spread (max - min). For
                        // (200, 100, 50) the total is 100 + 50 + 150 = 300, which equals 2 × (200
                        // - 50). That total is what is stored next.
                        mintInternalAbsDiffRGGBBR[x, y, 0] = Math.Abs(intDiffV[0]);
                        mintInternalAbsDiffRGGBBR[x, y, 1] = Math.Abs(intDiffV[1]);
                        mintInternalAbsDiffRGGBBR[x, y, 2] = Math.Abs(intDiffV[2]);

                        int intTotalInternalDiffRGGBBR = mintInternalDiffRGGBBR[x, y, 0] + mintInternalDiffRGGBBR[x, y, 1] + mintInternalDiffRGGBBR[x, y, 2];
                        int intTotalInternalAbsDiffRGGBBR = mintInternalAbsDiffRGGBBR[x, y, 0] + mintInternalAbsDiffRGGBBR[x, y, 1] + mintInternalAbsDiffRGGBBR[x, y, 2];
                        mintTotalInternalAbsDiffRGGBBR[x, y] = intTotalInternalAbsDiffRGGBBR;
                        int intTotalInternalDiffRGGBBR2 = 0;
                        int intTotalExternalDiffRGGBBR2 = 0;

                        // External differences are the change in internal differences from the
                        // left neighbour. Rows are scanned left to right, so the neighbour's
                        // values at x - 1 were written by the previous step in the same row.
                        mintExternalDiffRGGBBR[x, y, 0] = mintInternalDiffRGGBBR[x, y, 0] - mintInternalDiffRGGBBR[x - 1, y, 0];
                        mintExternalDiffRGGBBR[x, y, 1] = mintInternalDiffRGGBBR[x, y, 1] - mintInternalDiffRGGBBR[x - 1, y, 1];
                        mintExternalDiffRGGBBR[x, y, 2] = mintInternalDiffRGGBBR[x, y, 2] - mintInternalDiffRGGBBR[x - 1, y, 2];

                        // The absolute values are subtracted with their sign, so a component can
                        // be negative and the total below can cancel out. Left (10, 20, 30) and
                        // current (5, 25, 30) give -5, 5 and 0, which total 0.
                        mintExternalAbsDiffRGGBBR[x, y, 0] = mintInternalAbsDiffRGGBBR[x, y, 0] - mintInternalAbsDiffRGGBBR[x - 1, y, 0];
                        mintExternalAbsDiffRGGBBR[x, y, 1] = mintInternalAbsDiffRGGBBR[x, y, 1] - mintInternalAbsDiffRGGBBR[x - 1, y, 1];
                        mintExternalAbsDiffRGGBBR[x, y, 2] = mintInternalAbsDiffRGGBBR[x, y, 2] - mintInternalAbsDiffRGGBBR[x - 1, y, 2];
                        intTotalExternalDiffRGGBBR2 = 0;
                        for (int iii = 0; iii < 3; iii++)
                        {
                            intTotalExternalDiffRGGBBR2 +=  mintExternalAbsDiffRGGBBR[x, y, iii];

                        }
                        mintTotalExternalAbsDiffRGGBBR[x, y] = intTotalExternalDiffRGGBBR2;

                        // Signed change of each channel from the left neighbour. mintDiffColor
                        // below stores the same values per pixel.
                        intDiff3Colors[0] = colorTempOriginal.R - colorTempXminus1Original.R;
                        intDiff3Colors[1] = colorTempOriginal.G - colorTempXminus1Original.G;
                        intDiff3Colors[2] = colorTempOriginal.B - colorTempXminus1Original.B;

                        mintDiffColor[x, y, 0] = colorTempOriginal.R - colorTempXminus1Original.R;
                        mintDiffColor[x, y, 1] = colorTempOriginal.G - colorTempXminus1Original.G;
                        mintDiffColor[x, y, 2] = colorTempOriginal.B - colorTempXminus1Original.B;

                        mintAbsDiffColor[x, y, 0] = Math.Abs(colorTempOriginal.R - colorTempXminus1Original.R);
                        mintAbsDiffColor[x, y, 1] = Math.Abs(colorTempOriginal.G - colorTempXminus1Original.G);
                        mintAbsDiffColor[x, y, 2] = Math.Abs(colorTempOriginal.B - colorTempXminus1Original.B);

                        // The sum of absolute channel changes from the left neighbour ranges from
                        // 0 to 765. For (200, 100, 50) next to (190, 110, 50) it is 10 + 10 + 0 =
                        // 20. The second pass tests this value.
                        int intTotalAbsDiffColor = mintAbsDiffColor[x, y, 0] + mintAbsDiffColor[x, y, 1] + mintAbsDiffColor[x, y, 2];
                        mintTotalAbsDiffColor[x, y] = intTotalAbsDiffColor;
                    }
                }
            }
            // The second pass runs only after the first has filled mintTotalAbsDiffColor for the
            // whole area. It covers the same pixels and skips the same ones.
            for (int y = DiffRectAreaM.Y; y < DiffRectAreaM.Y + DiffRectAreaM.Height; y++)
            {
                for (int x = DiffRectAreaM.X + 1; x < DiffRectAreaM.X + DiffRectAreaM.Width; x++)
                {
                    if (radioExcludeSelection.Checked && mRect.Contains(x, y))
                    {
                    }
                    else
                    {
                        // Clears the flag before testing, so an outline point set by an earlier
                        // run is removed when the pixel no longer qualifies.
                        mintBigChangeInTotalDiffScoreSetOutlinePoint[x, y] = 0;

                        // Parsed once per pixel. Convert.ToInt32 throws FormatException on
                        // non-numeric text, so the box must hold an integer before a scan.
                        int intOutlineDeltaTotalThreshold = Convert.ToInt32(this.txtOutlineColorDiffThreshold.Text);
                        int intTotalDiffRGGBBR = mintTotalAbsDiffColor[x, y];

                        // The test is strictly greater than. A total of 20 against a threshold of
                        // 20 is not flagged, while 21 is.
                        if (mintTotalAbsDiffColor[x, y] > intOutlineDeltaTotalThreshold)
                        {
                            mintBigChangeInTotalDiffScoreSetOutlinePoint[x, y] = 1;
                        }

                        int intOutlineExternalDiffThreshold = Convert.ToInt32(this.txtOutlineExternalDiffThreshold.Text);
                        int intTotalAbsExternalDiffRGGBBR = mintTotalExternalAbsDiffRGGBBR[x, y];
                        int intTotalExternalDiffRGGBBR = mintTotalExternalAbsDiffRGGBBR[x, y];

                        int intOutlineInternalDiffThreshold = Convert.ToInt32(this.txtOutlineInternalDiffThreshold.Text);
                        int intTotalAbsInternalDiffRGGBBR = mintTotalInternalAbsDiffRGGBBR[x, y];
                        int intTotalInternalDiffRGGBBR = mintTotalInternalAbsDiffRGGBBR[x, y];
                    }
                }
            }
        }

        /// <summary>
        /// Works like the neighbour scan but compares every pixel with colorInput instead of the
        /// pixel to its left, and stores the result in mintTotalDiffScore. The area comes from the
        /// radio buttons: the whole bitmap, the selection only, or the whole bitmap minus the
        /// selection. The second pass only sets outline flags and never clears them. A pixel
        /// flagged by an earlier run therefore stays flagged even when its new score is below the
        /// threshold.
        /// </summary>
        private void GetRGGBBRDifferencesForColorInRectangle(Color colorInput)
        {
            int[] intRGB = new int[3];
            int[] intDiffV = new int[3];
            int[] intAbsDiffV = new int[3];

            Color colorHighlight = Color.FromArgb(0, 255,255, 255);
            Color colorOutline = Color.Green;

            int intThreshold3Colors = Convert.ToInt32(this.txtThreshold3Colors.Text);
            int intThreshold2Colors = Convert.ToInt32(this.txtThreshold2Colors.Text);
            int intThreshold1Color = Convert.ToInt32(this.txtThreshold1Color.Text);

            int intDiffThreshold = 0;
            int[] intMinRGB3Colors = new int[3];
            int[] intMaxRGB3Colors = new int[3];
            int[] intMinRGB2Colors = new int[3];
            int[] intMaxRGB2Colors = new int[3];
            int[] intMinMax3Colors = new int[3];
            int[] intMinMax2Colors = new int[3];
            int[] intMin3Colors = new int[3];
            int[] intMax3Colors = new int[3];
            int[] intMin2Colors = new int[3];
            int[] intMax2Colors = new int[3];
            int[] intDiff3Colors = new int[3];
            int[] intDiff2Colors = new int[3];
            int[] intThresholdColors = new int[3];

            Color colorKey = colorInput;
            lblIndex.Text = mintmbmpDrawIndex.ToString();

            mbmpDraw[mintmbmpDrawIndex] = (Bitmap)mbmpCurrentOriginal.Clone();
            Graphics g = Graphics.FromImage(mbmpDraw[mintmbmpDrawIndex]);
            Rectangle rectDest = new Rectangle(0, 0, mbmpCurrentOriginal.Width, mbmpCurrentOriginal.Height);
            g.DrawImage(mbmpCurrentOriginal, rectDest);

            if (mRect.X + mRect.Width > mbmpDraw[mintmbmpDrawIndex].Width)
            {
                mRect.Width = mbmpDraw[mintmbmpDrawIndex].Width - mRect.X;
            }

            if (mRect.Y + mRect.Height > mbmpDraw[mintmbmpDrawIndex].Height)
            {
                mRect.Height = mbmpDraw[mintmbmpDrawIndex].Height - mRect.Y;
            }

            // If none of the three radio buttons is checked, the scan covers only this 1×1 area at
            // the origin. Because the column start is forced to 1, no pixel is processed at all.
            Rectangle DiffRectArea = new Rectangle(0, 0, 1, 1);
            // All-pixels mode overwrites the shared mRect with the full bitmap, so the user's
            // selection is lost for anything that reads mRect later.
            if (radioAllPixels.Checked)
            {
                mRect.X = 0;
                mRect.Y = 0;
                mRect.Width = mbmpDraw[mintmbmpDrawIndex].Width;
                mRect.Height = mbmpDraw[mintmbmpDrawIndex].Height;

                DiffRectArea = new Rectangle(mRect.Location, mRect.Size);
            }
            else if (radioIncludeSelectionOnly.Checked)
            {
                DiffRectArea = new Rectangle(mRect.X, mRect.Y, mRect.Width, mRect.Height);
            }
            else if (radioExcludeSelection.Checked)
            {
                DiffRectArea.X = 0;
                DiffRectArea.Y = 0;
                DiffRectArea.Width = mbmpDraw[mintmbmpDrawIndex].Width;
                DiffRectArea.Height = mbmpDraw[mintmbmpDrawIndex].Height;
            }

            for (int y = DiffRectArea.Y; y < DiffRectArea.Y + DiffRectArea.Height; y++)
            {
                // Math.Max keeps x - 1 at 0 or above when the area starts at column 0. An area
                // starting at X = 5 still starts at 5 and reads column 4 as its left neighbour.
                for (int x = Math.Max(DiffRectArea.X, 1); x < DiffRectArea.X + DiffRectArea.Width; x++)
                {
                    if (radioExcludeSelection.Checked && mRect.Contains(x, y))
                    {
                    }
                    else
                    {
                        Color colorTempOriginal = mbmpDraw[mintmbmpDrawIndex].GetPixel(x, y);

                        intMin3Colors[0] = 255;
                        intMin3Colors[1] = 255;
                        intMin3Colors[2] = 255;
                        intMax3Colors[0] = 0;
                        intMax3Colors[1] = 0;
                        intMax3Colors[2] = 0;
                        intMin2Colors[0] = 255;
                        intMin2Colors[1] = 255;
                        intMin2Colors[2] = 255;
                        intMax2Colors[0] = -255;
                        intMax2Colors[1] = -255;
                        intMax2Colors[2] = -255;
                        intMin3Colors[0] = Math.Min(colorTempOriginal.R, intMin3Colors[0]);
                        intMin3Colors[1] = Math.Min(colorTempOriginal.G, intMin3Colors[1]);
                        intMin3Colors[2] = Math.Min(colorTempOriginal.B, intMin3Colors[2]);
                        intMax3Colors[0] = Math.Max(colorTempOriginal.R, intMax3Colors[0]);
                        intMax3Colors[1] = Math.Max(colorTempOriginal.G, intMax3Colors[1]);
                        intMax3Colors[2] = Math.Max(colorTempOriginal.B, intMax3Colors[2]);

                        intDiffV[0] = colorTempOriginal.R - colorTempOriginal.G;
                        intDiffV[1] = colorTempOriginal.G - colorTempOriginal.B;
                        intDiffV[2] = colorTempOriginal.B - colorTempOriginal.R;

                        mintInternalDiffRGGBBR[x, y, 0] = intDiffV[0];
                        mintInternalDiffRGGBBR[x, y, 1] = intDiffV[1];
                        mintInternalDiffRGGBBR[x, y, 2] = intDiffV[2];

                        mintInternalAbsDiffRGGBBR[x, y, 0] = Math.Abs(intDiffV[0]);
                        mintInternalAbsDiffRGGBBR[x, y, 1] = Math.Abs(intDiffV[1]);
                        mintInternalAbsDiffRGGBBR[x, y, 2] = Math.Abs(intDiffV[2]);

                        mintExternalDiffRGGBBR[x, y, 0] = mintInternalDiffRGGBBR[x, y, 0] - mintInternalDiffRGGBBR[x - 1, y, 0];
                        mintExternalDiffRGGBBR[x, y, 1] = mintInternalDiffRGGBBR[x, y, 1] - mintInternalDiffRGGBBR[x - 1, y, 1];
                        mintExternalDiffRGGBBR[x, y, 2] = mintInternalDiffRGGBBR[x, y, 2] - mintInternalDiffRGGBBR[x - 1, y, 2];

                        mintExternalAbsDiffRGGBBR[x, y, 0] = mintInternalAbsDiffRGGBBR[x, y, 0] - mintInternalAbsDiffRGGBBR[x - 1, y, 0];
                        mintExternalAbsDiffRGGBBR[x, y, 1] = mintInternalAbsDiffRGGBBR[x, y, 1] - mintInternalAbsDiffRGGBBR[x - 1, y, 1];
                        mintExternalAbsDiffRGGBBR[x, y, 2] = mintInternalAbsDiffRGGBBR[x, y, 2] - mintInternalAbsDiffRGGBBR[x - 1, y, 2];
                        int intTotalExternalDiffRGGBBR2 = 0;
                        for (int iii = 0; iii < 3; iii++)
                        {
                            intTotalExternalDiffRGGBBR2 += mintExternalAbsDiffRGGBBR[x, y, iii];

                        }
                        mintTotalExternalAbsDiffRGGBBR[x, y] = intTotalExternalDiffRGGBBR2;

                        // Signed distance of each channel from the key colour. A pixel (120, 80,
                        // 40) against the key (100, 100, 100) gives 20, -20 and -60, so its total
                        // score is 100.
                        intDiff3Colors[0] = colorTempOriginal.R - colorKey.R;
                        intDiff3Colors[1] = colorTempOriginal.G - colorKey.G;
                        intDiff3Colors[2] = colorTempOriginal.B - colorKey.B;

                        mintDiffColor[x, y, 0] = colorTempOriginal.R - colorKey.R;
                        mintDiffColor[x, y, 1] = colorTempOriginal.G - colorKey.G;
                        mintDiffColor[x, y, 2] = colorTempOriginal.B - colorKey.B;

                        mintAbsDiffColor[x, y, 0] = Math.Abs(colorTempOriginal.R - colorKey.R);
                        mintAbsDiffColor[x, y, 1] = Math.Abs(colorTempOriginal.G - colorKey.G);
                        mintAbsDiffColor[x, y, 2] = Math.Abs(colorTempOriginal.B - colorKey.B);

                        int intTotalDiffScore = mintAbsDiffColor[x, y, 0] + mintAbsDiffColor[x, y, 1] + mintAbsDiffColor[x, y, 2];
                        mintTotalDiffScore[x, y] = intTotalDiffScore;
                    }
                }
            }

            // This pass starts at X + 1, not Math.Max(X, 1). For an area starting at X = 0 the two
            // passes agree. For X > 0 the first column is scored but never tested.
            for (int y = DiffRectArea.Y; y < DiffRectArea.Y + DiffRectArea.Height; y++)
            {
                for (int x = DiffRectArea.X + 1; x < DiffRectArea.X + DiffRectArea.Width; x++)
                {
                    if (radioExcludeSelection.Checked && mRect.Contains(x, y))
                    {
                    }
                    else
                    {
                        int intDiffThresholdForOutline = Convert.ToInt32(this.txtOutlineColorDiffThreshold.Text);

                        // Only sets the flag. A score at or below the threshold leaves any earlier
                        // value in place.
                        if (mintTotalDiffScore[x, y] > intDiffThresholdForOutline)
                        {
                            mintBigChangeInTotalDiffScoreSetOutlinePoint[x, y] = 1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uses the background colour of picKey as the key colour for the comparison.
        /// </summary>
        private void btnGetRGGBBRDifferences_Click(object sender, EventArgs e)
        {
            GetRGGBBRDifferencesForColorInRectangle(picKey.BackColor);
        }


        public static double GetMedian(int[] intSource)
        {
            // Validate parameters.
            if (intSource == null || intSource.Length == 0)
                throw new System.Exception("Median of empty array not defined.");

            //Clone the array so existing array is not updated
            int[] arrayClone = (int[])intSource.Clone();

            // Sort the array.
            System.Array.Sort(arrayClone);

            // Get the median.
            int size = arrayClone.Length;
            // For {5, 1, 3}, sorting gives {1, 3, 5}, size 3 and mid 1, so the median is 3. For
            // {4, 1, 3, 2}, sorting gives {1, 2, 3, 4} and mid 2, so the median is the average of
            // indices 2 and 1: (3 + 2) / 2 = 2.5.
            int mid = size / 2;

            if (size % 2 != 0)
                return (double)arrayClone[mid];

            // Each value is cast to double before adding, so the sum cannot overflow int and the
            // halving is not integer division. 3 and 2 give 2.5, not 2.
            return ((double)arrayClone[mid] + (double)arrayClone[mid - 1]) / 2;
        }

        /// <summary>
        /// Same median rule for doubles. Array.Sort places NaN before every other value, so NaN
        /// entries pull the median toward the low end of the array.
        /// </summary>
        public static double GetMedianDouble(double[] sourceNumbers)
        {
            // Validate parameters.
            if (sourceNumbers == null || sourceNumbers.Length == 0)
                throw new System.Exception("Median of empty array not defined.");

            //Clone the array so existing array is not updated
            double[] arrayClone = (double[])sourceNumbers.Clone();

            // Sort the array.
            System.Array.Sort(arrayClone);

            // Get the median.
            int size = arrayClone.Length;
            int mid = size / 2;

            if (size % 2 != 0)
                return (double)arrayClone[mid];

            return ((double)arrayClone[mid] + (double)arrayClone[mid - 1]) / 2;
        }


        /// <summary>
        /// Toggles the report box. When shown, it is brought to the front so other controls do not
        /// cover it.
        /// </summary>
        private void btnShowReport_Click(object sender, EventArgs e)
        {
            if (txtReport.Visible == false)
            {
                txtReport.Visible = true;
                txtReport.BringToFront();
            }
            else
            {
                txtReport.Visible = false;
            }
        }

        /// <summary>
        /// Counts the pixels of rectangle B whose exact ARGB value occurs anywhere in rectangle A.
        /// The search for a B pixel stops at its first match, so each B pixel adds at most one and
        /// the count never exceeds B's area. Every B pixel can scan all of A, so two 100×100
        /// rectangles can take up to 100 million GetPixel comparisons. Both rectangles must lie
        /// inside the current draw bitmap, because GetPixel throws ArgumentOutOfRangeException
        /// outside it.
        /// </summary>
        private void btnGetExactPixelMatchCount_Click(object sender, EventArgs e)
        {
            mintMatchCount = 0;
            int intFlagForSkipToNextX = 0;
            Color colorKey;
            for (int y = mRectB.Y; y < mRectB.Y + mRectB.Height; y++)
            {
                for (int x = mRectB.X; x < mRectB.X + mRectB.Width; x++)
                {
                    colorKey = mbmpDraw[mintmbmpDrawIndex].GetPixel(x, y);


                    for (int y2 = mRectA.Y; y2 < mRectA.Y + mRectA.Height; y2++)
                    {
                        for (int x2 = mRectA.X; x2 < mRectA.X + mRectA.Width; x2++)
                        {
                            Color colorTempOriginal = mbmpDraw[mintmbmpDrawIndex].GetPixel(x2, y2);

                            // All four channels must be equal, alpha included. A pixel matches on
                            // value alone, whatever the Color object's name state.
                            if (colorTempOriginal.A == colorKey.A && colorTempOriginal.R == colorKey.R && colorTempOriginal.G == colorKey.G && colorTempOriginal.B == colorKey.B)
                            {
                                mintMatchCount++;
                                intFlagForSkipToNextX = 1;
                                break;
                            }
                        }
                        // The inner break leaves only the x2 loop. This flag carries the match out
                        // of the y2 loop, then resets so the next B pixel starts clean.
                        if (intFlagForSkipToNextX == 1)
                        {
                            intFlagForSkipToNextX = 0;
                            break;
                        }
                    }

                }

            }

            // The report lists the match count next to both areas. For example, 40 matches out of
            // B = 100 means 40 of B's pixels have a colour that also appears in A.
            int intTempArea1 = mRectA.Width * mRectA.Height;
            int intTempArea2 = mRectB.Width * mRectB.Height;

            String strReport = "Match Count = \t" + mintMatchCount.ToString() + "\r\n" + "out of A = \t" + intTempArea1.ToString() + "\r\n" + "out of B = \t" + intTempArea2.ToString() + "\r\n";
            txtReport.Text = strReport;
            txtReport.Visible = true;
            txtReport.BringToFront();
        }

        /// <summary>
        /// Saves the current selection as rectangle B for btnGetExactPixelMatchCount_Click.
        /// </summary>
        private void btnSetRectB_Click(object sender, EventArgs e)
        {
            mRectB.X = mRect.X;
            mRectB.Y = mRect.Y;
            mRectB.Width = mRect.Width;
            mRectB.Height = mRect.Height;
        }

        /// <summary>
        /// Saves the current selection as rectangle A, the area searched for each pixel of B.
        /// </summary>
        private void btnSetRectA_Click(object sender, EventArgs e)
        {
            mRectA.X = mRect.X;
            mRectA.Y = mRect.Y;
            mRectA.Width = mRect.Width;
            mRectA.Height = mRect.Height;
        }

        /// <summary>
        /// Appends the current selection as a new area of type 4 and shows a thumbnail crop of it
        /// in a column under the buttons. The count is raised first, so count - 1 is the new slot.
        /// mintAreaType, mRectArea and mpicRectArea must have room for it. The thumbnail's Top uses
        /// mintRectAreaSelectedCount as read after GetSelectedRectanges(4), so that call must come
        /// before the thumbnail is positioned.
        /// </summary>
        private void btnMakeGreen_Click(object sender, EventArgs e)
        {
            mintRectAreaCount++;
            mintRectAreaIndex = mintRectAreaCount - 1;

            int intLocalIndex = mintRectAreaIndex;

            mintAreaType[intLocalIndex] = 4;
            mRectArea[intLocalIndex].X = mRect.X;
            mRectArea[intLocalIndex].Y = mRect.Y;
            mRectArea[intLocalIndex].Width = mRect.Width;
            mRectArea[intLocalIndex].Height = mRect.Height;

            // The thumbnail column starts 5 pixels below btnKeep and lines up with btnMakeGreen's
            // left edge. Each thumbnail is the size of btnKeep.
            int intListTop = this.btnKeep.Top + this.btnKeep.Height + 5;
            int intListLeft = this.btnMakeGreen.Left;
            int intListWidth = this.btnKeep.Width;
            int intListHeight = this.btnKeep.Height;
            int vSpace = 3;


            GetSelectedRectanges(4);
            // The thumbnail slot is the overall area index, so each type's thumbnails keep their
            // own slots. Its place in the list is its position among the areas of this type.
            int intFlagTypeColorOrNoFill = intLocalIndex;

            mpicRectArea[intFlagTypeColorOrNoFill] = new System.Windows.Forms.PictureBox();
            // The box is added to the form, then setting Parent moves it into pnlColorAdjuster, so
            // its Left and Top are relative to that panel.
            this.Controls.Add(mpicRectArea[intFlagTypeColorOrNoFill]);
            mpicRectArea[intFlagTypeColorOrNoFill].Parent = this.pnlColorAdjuster;
            mpicRectArea[intFlagTypeColorOrNoFill].Left = intListLeft;
            // Thumbnails stack downward by the button height plus 3 pixels each. For example, with
            // a 23 pixel button the third thumbnail of a type sits 52 pixels below the first.
            mpicRectArea[intFlagTypeColorOrNoFill].Top = intListTop + (this.btnKeep.Height + vSpace) * (mintRectAreaSelectedCount - 1);
            mpicRectArea[intFlagTypeColorOrNoFill].Width = intListWidth;
            mpicRectArea[intFlagTypeColorOrNoFill].Height = intListHeight;
            // The thumbnail is a 32-bit ARGB crop of the original image. Bitmap.Clone throws
            // OutOfMemoryException if the area lies outside the bitmap, so the selection must fit
            // inside the image.
            mpicRectArea[intFlagTypeColorOrNoFill].Image = mbmpCurrentOriginal.Clone(mRectArea[intLocalIndex], System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            mpicRectArea[intFlagTypeColorOrNoFill].Visible = true;
            mpicRectArea[intFlagTypeColorOrNoFill].BringToFront();


            // The area list is saved after every addition.
            SaveRectangles();
        }

        /// <summary>
        /// Same as the type 4 handler, except the area is stored as type 3 and its thumbnail column
        /// lines up with btnKeep.
        /// </summary>
        private void btnKeep_Click(object sender, EventArgs e)
        {
            mintRectAreaCount++;
            mintRectAreaIndex = mintRectAreaCount - 1;

            int intLocalIndex = mintRectAreaIndex;

            mintAreaType[intLocalIndex] = 3;
            mRectArea[intLocalIndex].X = mRect.X;
            mRectArea[intLocalIndex].Y = mRect.Y;
            mRectArea[intLocalIndex].Width = mRect.Width;
            mRectArea[intLocalIndex].Height = mRect.Height;

            int intListTop = this.btnKeep.Top + this.btnKeep.Height + 5;
            int intListLeft = this.btnKeep.Left;
            int intListWidth = this.btnKeep.Width;
            int intListHeight = this.btnKeep.Height;
            int vSpace = 3;


            GetSelectedRectanges(3);
            int intFlagTypeColorOrNoFill = intLocalIndex;

            mpicRectArea[intFlagTypeColorOrNoFill] = new System.Windows.Forms.PictureBox();
            this.Controls.Add(mpicRectArea[intFlagTypeColorOrNoFill]);
            mpicRectArea[intFlagTypeColorOrNoFill].Parent = this.pnlColorAdjuster;
            mpicRectArea[intFlagTypeColorOrNoFill].Left = intListLeft;
            mpicRectArea[intFlagTypeColorOrNoFill].Top = intListTop + (this.btnKeep.Height + vSpace) * (mintRectAreaSelectedCount - 1);
            mpicRectArea[intFlagTypeColorOrNoFill].Width = intListWidth;
            mpicRectArea[intFlagTypeColorOrNoFill].Height = intListHeight;
            // The crop rectangle here is read at intLocalIndex, as in the type 4 handler.
            mpicRectArea[intFlagTypeColorOrNoFill].Image = mbmpCurrentOriginal.Clone(mRectArea[intLocalIndex], System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            mpicRectArea[intFlagTypeColorOrNoFill].Visible = true;
            mpicRectArea[intFlagTypeColorOrNoFill].BringToFront();

            SaveRectangles();
        }

        /// <summary>
        /// Disposes the thumbnails of every type 3 and type 4 area, which also removes them from
        /// the panel, then empties the list. The entries in mRectArea and mintAreaType are not
        /// cleared. With the count at 0, loops bounded by mintRectAreaCount no longer reach them,
        /// and the next addition overwrites slot 0.
        /// </summary>
        private void btnClearRectangles_Click(object sender, EventArgs e)
        {
            int intFlagTypeColorOrNoFill = 3;
            GetSelectedRectanges(intFlagTypeColorOrNoFill);
            for (int i = 0; i < mintRectAreaSelectedCount; i++)
            {
                mpicRectArea[mintRectAreaSelected[i]].Dispose();
            }
            intFlagTypeColorOrNoFill = 4;
            GetSelectedRectanges(intFlagTypeColorOrNoFill);
            for (int i = 0; i < mintRectAreaSelectedCount; i++)
            {
                mpicRectArea[mintRectAreaSelected[i]].Dispose();
            }


            mintRectAreaCount = 0;
            // An index of -1 means there is no current area. The next addition raises the count to
            // 1 and the index to 0.
            mintRectAreaIndex = mintRectAreaCount - 1;

            SaveRectangles();
        }

        private void CopyRect(Rectangle RectCopyFrom, Rectangle RectCopyTo)
        {
            RectCopyTo.X = RectCopyFrom.X;
            RectCopyTo.Y = RectCopyFrom.Y;
            RectCopyTo.Width = RectCopyFrom.Width;
            RectCopyTo.Height = RectCopyFrom.Height;
        }


        /// <summary>
        /// Rescans every type 3 area, then every type 4 area, loading each into the shared mRect
        /// and running the neighbour scan with that type and index. Each scan widens the min/max
        /// colours stored for that area. When this returns, mRect holds the last area scanned and
        /// the current draw slot holds a fresh copy of the original.
        /// </summary>
        private void GetRectStats()
        {
            int intFlagTypeColorOrNoFill = 3;
            GetSelectedRectanges(intFlagTypeColorOrNoFill);
            for (int i = 0; i < mintRectAreaSelectedCount; i++)
            {
                int intRectNoToCheck = mintRectAreaSelected[i];
                mRect.X = mRectArea[intRectNoToCheck].X;
                mRect.Y = mRectArea[intRectNoToCheck].Y;
                mRect.Width = mRectArea[intRectNoToCheck].Width;
                mRect.Height = mRectArea[intRectNoToCheck].Height;
                GetRGGBBRDifferencesOfAllPixels(intFlagTypeColorOrNoFill, intRectNoToCheck);
            }
            intFlagTypeColorOrNoFill = 4;
            GetSelectedRectanges(intFlagTypeColorOrNoFill);
            for (int i = 0; i < mintRectAreaSelectedCount; i++)
            {
                int intRectNoToCheck = mintRectAreaSelected[i];
                mRect.X = mRectArea[intRectNoToCheck].X;
                mRect.Y = mRectArea[intRectNoToCheck].Y;
                mRect.Width = mRectArea[intRectNoToCheck].Width;
                mRect.Height = mRectArea[intRectNoToCheck].Height;
                GetRGGBBRDifferencesOfAllPixels(intFlagTypeColorOrNoFill, intRectNoToCheck);
            }

        }


        /// <summary>
        /// Adds to mintMatchCount, which is not reset here, once for each row of each area that
        /// contains the colour cX. The break leaves only the x loop. An area with the colour in
        /// three of its rows therefore adds 3, however many times the colour appears in each row.
        /// </summary>
        private void KeepColor(Color cX)
        {
            for (int i = 0; i < mintRectAreaCount; i++)
            {
                for (int y = mRectArea[i].Y; y < mRectArea[i].Y + mRectArea[i].Height; y++)
                {
                    for (int x = mRectArea[i].X; x < mRectArea[i].X + mRectArea[i].Width; x++)
                    {
                            Color colorKey = mbmpDraw[mintmbmpDrawIndex].GetPixel(x, y);

                            if (cX.A == colorKey.A && cX.R == colorKey.R && cX.G == colorKey.G && cX.B == colorKey.B)
                            {
                                mintMatchCount++;
                                break;
                            }
                        }

                }

            }
        }


        /// <summary>
        /// Builds an outline image. It scans the whole original with the neighbour scan, opens a
        /// new draw slot filled with white, and paints black every pixel flagged as an outline
        /// point. The new slot becomes the displayed image. The previous slot keeps its copy of the
        /// original.
        /// </summary>
        private void btnOutline_Click(object sender, EventArgs e)
        {

            mbmpDraw[mintmbmpDrawIndex] = (Bitmap)mbmpCurrentOriginal.Clone();
            mRect.X = 0;
            mRect.Y = 0;
            mRect.Width = mbmpDraw[mintmbmpDrawIndex].Width;
            mRect.Height = mbmpDraw[mintmbmpDrawIndex].Height;

            // Type 0 and index 0 receive the min/max colour statistics of this full-image scan.
            GetRGGBBRDifferencesOfAllPixels(0,0);

            mbmpDraw[mintmbmpDrawIndex] = (Bitmap)mbmpCurrentOriginal.Clone();

            // Moves to a new slot at the end of the list. mbmpDraw must have room for one more
            // bitmap.
            mintmbmpDrawCount++;
            mintmbmpDrawIndex = mintmbmpDrawCount - 1;

            mbmpDraw[mintmbmpDrawIndex] = (Bitmap)mbmpCurrentOriginal.Clone();

            mRectB.X = 0;
            mRectB.Y = 0;
            mRectB.Width = mbmpDraw[mintmbmpDrawIndex].Width;
            mRectB.Height = mbmpDraw[mintmbmpDrawIndex].Height;
            // The white fill covers the copied image, so only the flagged pixels show dark.
            SolidBrush brush = new SolidBrush(Color.White);
            Graphics graphics = Graphics.FromImage(mbmpDraw[mintmbmpDrawIndex]);
            graphics.FillRectangle(brush, mRectB);
            mintMatchCount = 0;

            // Row-major pass over columns 1 and beyond. The column-major pass below also covers
            // column 0 from row 1, so together they paint the flagged pixels of both ranges.
            // Pixels in both ranges are simply set black twice.
            for (int y = mRectB.Y; y < mRectB.Y + mRectB.Height; y++)
            {
                for (int x = mRectB.X + 1; x < mRectB.X + mRectB.Width; x++)
                {
                    if (mintBigChangeInTotalDiffScoreSetOutlinePoint[x, y] == 1)
                    {
                        mbmpDraw[mintmbmpDrawIndex].SetPixel(x, y, Color.Black);
                    }
                }
            }

            for (int x = mRectB.X; x < mRectB.X + mRectB.Width; x++)
            {
                for (int y = mRectB.Y + 1; y < mRectB.Y + mRectB.Height; y++)
                {
                    if (mintBigChangeInTotalDiffScoreSetOutlinePoint[x, y] == 1)
                    {
                        mbmpDraw[mintmbmpDrawIndex].SetPixel(x, y, Color.Black);
                    }
                }
            }
            // The picture box gets its own copy, so later writes to this slot do not change what
            // is on screen.
            picDraw.Image = mbmpDraw[mintmbmpDrawIndex].Clone() as System.Drawing.Image;
            SaveLastImageProcessingSettings();

            lblIndex.Text = mintmbmpDrawIndex.ToString();
        }

        /// <summary>
        /// Shared scroll handler. It turns the bar's value into 255 - Value, so a value of 55 shows
        /// 200. It picks the colour box from the digit right after "vScrollBar" in the control's
        /// name: 1 is A, 2 is R, 3 is G and 4 is B. A name without a digit there makes
        /// Convert.ToInt32 throw, and a digit outside 1 to 4 changes nothing.
        /// </summary>
        private void vScrollBarAdjustColor(object sender, EventArgs e)
        {
            ScrollBar temp = (ScrollBar)sender;
            int intV = temp.Value - 255;
            intV *= -1;
            int[] intMinMax = new int[4];
            int[] intMinMaxActual = new int[4];
            String strNameNumber = temp.Name.Substring("vScrollBar".Length, 1);
            int intOrdinal = Convert.ToInt32(strNameNumber);
            if(intOrdinal == 1)
            {
                this.txtColorA.Text = intV.ToString();
            }
            if (intOrdinal == 2)
            {
                this.txtColorR.Text = intV.ToString();
            }
            if (intOrdinal == 3)
            {
                this.txtColorG.Text = intV.ToString();
            }
            if (intOrdinal == 4)
            {
                this.txtColorB.Text = intV.ToString();
            }
        }
        /// <summary>
        /// The four scroll handlers all forward to the shared handler, which tells the bars apart
        /// by name.
        /// </summary>
        private void vScrollBar1_Scroll(object sender, ScrollEventArgs e)
        {
            vScrollBarAdjustColor(sender, e);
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

        /// <summary>
        /// Ray-casting test: every polygon edge that crosses the point's height to the left of the
        /// point flips the result, so an odd number of crossings means the point is inside. The
        /// square (0,0), (10,0), (10,10), (0,10) with point (5,5) is crossed only by the closing
        /// edge at x = 0, so the result is true. An empty array returns false. Points exactly on an
        /// edge may fall either way.
        /// </summary>
        public static bool IsPointInPolygon4(PointF[] polygon, PointF testPoint)
        {
            bool result = false;
            // j starts at the last vertex, so the first edge tested is the closing edge from the
            // last vertex back to the first.
            int j = polygon.Count() - 1;
            for (int i = 0; i < polygon.Count(); i++)
            {
                // One end must lie strictly below the point's height and the other at or above it.
                // A vertex exactly at that height is then counted for only one of its two edges.
                // Horizontal edges never pass, so the division below never divides by zero.
                if (polygon[i].Y < testPoint.Y && polygon[j].Y >= testPoint.Y || polygon[j].Y < testPoint.Y && polygon[i].Y >= testPoint.Y)
                {
                    // Linear interpolation gives the edge's x at the point's height. The crossing
                    // counts only when it lies left of the point.
                    if (polygon[i].X + (testPoint.Y - polygon[i].Y) / (polygon[j].Y - polygon[i].Y) * (polygon[j].X - polygon[i].X) < testPoint.X)
                    {
                        result = !result;
                    }
                }
                j = i;
            }
            return result;
        }
    }
}
