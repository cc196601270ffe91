/*
 * Event handlers and helpers for an image-processing form that edits one working bitmap,
 * mbmpCurrentOriginal, in steps. Most edits copy the working image into the mbmpDraw history
 * array, advance mintmbmpDrawCount and mintmbmpDrawIndex to a new slot, change that slot, and then
 * make a clone of it the new working image; several also save the slot as Image{index}.png in
 * mstrCurrentWorkDir. The selection rectangle mRect and the shape in pathPerimiterCuts decide
 * which pixels the colour adjustment and colour replacement touch. GetBarWidthDiffArray fills the
 * bar-difference arrays, and btnGetPathFromOutline reads them, so the bar-difference step has to
 * run before the outline step. The remaining handlers rotate the image, toggle panels and modes,
 * and fill the component folder and file lists from the application data directory.
 */
using Ionic.Zlib;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;

namespace PCBMaker
{
	public partial class frmImageProcessing : Form
	{
		/// <summary>
		/// Adds the R, G and B offsets from the text boxes to each chosen pixel and writes the
		/// result into a new history slot. A white mask bitmap gets the selected shape painted
		/// opaque black. The radio buttons then pick which pixels change: all of them, those inside
		/// the shape, or those outside it.
		/// </summary>
		private void btnApplyColorAdjustment_Click(System.Object sender, System.EventArgs e)
		{

			// Scratch space for the adjusted R, G and B of the current pixel, reused for every
			// pixel. Only entries 0 to 2 are written.
			int[] intArray = new[] { 0, 0, 0, 0 };
			int anArray;
			// Corner radii for the rounded-rectangle shape. The size check below rejects
			// selections narrower or shorter than these plus 10, that is 45 pixels.
			int intRoundedCornerX = 35;
			int intRoundedCornerY = 35;


			int intAA;

			Color TransparentColor = Color.FromArgb(254, 0, 0, 0);
			var brWhite = new SolidBrush(Color.Black);
			var brBlack = new SolidBrush(Color.White);
			Pen blackPen;

			blackPen = new Pen(Color.Black);


			// Stores the current working image in the current slot and then appends a new slot.
			// For example, with count 3 and index 2, slot 2 gets the image, count becomes 4 and
			// the edit goes into slot 3.
			mbmpDraw[mintmbmpDrawIndex] = (Bitmap)(mbmpCurrentOriginal.Clone());

			mintmbmpDrawCount += 1;
			mintmbmpDrawIndex = mintmbmpDrawCount - 1;
			mbmpDraw[mintmbmpDrawIndex] = (Bitmap)(mbmpCurrentOriginal.Clone());

			Graphics g = Graphics.FromImage(mbmpDraw[mintmbmpDrawIndex]);

			Rectangle rectfResult;
			rectfResult = new Rectangle(0, 0, mbmpCurrentOriginal.Width, mbmpCurrentOriginal.Height);
			g.DrawImage(mbmpCurrentOriginal, rectfResult);


			// Mask bitmap. It has the same size as the image so that it can be read with the same
			// x and y as the image.
			var BMPBlackerColorSelectionBMP = (Bitmap)mbmpCurrentOriginal.Clone();
			
			Graphics gOrigWhite;
			gOrigWhite = Graphics.FromImage(BMPBlackerColorSelectionBMP);
			// The brush named brBlack paints white, so this clears the whole mask to white before
			// the shape is painted.
			gOrigWhite.FillRectangle(brBlack, rectfResult);


			pathPerimiterCuts = new GraphicsPath();

			// Item 0 of the shape combo is a plain rectangle, item 1 a rounded rectangle and item
			// 2 an ellipse, each fitted to mRect. Any other index leaves the path empty, so
			// nothing on the mask turns black.
			if (cboPerimeterCutShape.SelectedIndex == 0)
			{
				pathPerimiterCuts.AddRectangle(mRect);
			}
			else if (cboPerimeterCutShape.SelectedIndex == 1)
			{
				// Returns before any pixel changes when the selection is under 45 pixels wide or
				// high. The history slot has already been appended at this point.
				if (mRect.Width < intRoundedCornerX + 10 || mRect.Height < intRoundedCornerY + 10)
				{
					return;
				}

				mintX2 = mRect.X + mRect.Width;
				mintY2 = mRect.Y + mRect.Height;

				AddRoundedRectangle(ref pathPerimiterCuts, mRect.X, mRect.Y, mintX2, mintY2, intRoundedCornerX, intRoundedCornerY);

			}
			else if (cboPerimeterCutShape.SelectedIndex == 2)
			{
				pathPerimiterCuts.AddEllipse(mRect);
			}



			// The brush named brWhite paints black. Pixels inside the shape become opaque black
			// (255,0,0,0), which is the value the loop tests.
			gOrigWhite.FillPath(brWhite, pathPerimiterCuts);


			int intCount = 0;

			var rColorChangeRectangle = new Rectangle(0, 0, mbmpDraw[mintmbmpDrawIndex].Width, mbmpDraw[mintmbmpDrawIndex].Height);

			// With All Pixels checked, this also overwrites the shared mRect with the whole image.
			// Later operations that read mRect then see a full-image selection.
			if (radioAllPixels.Checked == true)
			{
				mRect.X = 0;
				mRect.Y = 0;
				mRect.Width = mbmpDraw[mintmbmpDrawIndex].Width;
				mRect.Height = mbmpDraw[mintmbmpDrawIndex].Height;
				rColorChangeRectangle = new Rectangle(mRect.Location, mRect.Size);
			}
			else if (radioIncludeSelectionOnly.Checked == true)
			{
				rColorChangeRectangle = new Rectangle(mRect.X, mRect.Y, mRect.Width, mRect.Height);
			}
			else if (radioExcludeSelection.Checked == true)
			{
				rColorChangeRectangle.X = 0;
				rColorChangeRectangle.Y = 0;
				rColorChangeRectangle.Width = mbmpDraw[mintmbmpDrawIndex].Width;
				rColorChangeRectangle.Height = mbmpDraw[mintmbmpDrawIndex].Height;
			}

			// Loop bounds are inclusive. A rectangle at Y 10 with Height 5 visits rows 10 to 14.
			for (intAA = rColorChangeRectangle.Y; intAA <= rColorChangeRectangle.Y + rColorChangeRectangle.Height - 1; intAA++)
			{
				for (int intBB = rColorChangeRectangle.X; intBB <= rColorChangeRectangle.X + rColorChangeRectangle.Width - 1; intBB++)
				{
					PointF intPixelPoint = new PointF(intBB, intAA);
					Color intBlackerImgColor = BMPBlackerColorSelectionBMP.GetPixel(intBB, intAA);

					var boolProcessPixel = 0;

					// With Exclude Selection checked, pixels inside the shape (black on the mask)
					// are skipped, so only the area outside the shape changes.
					if (radioExcludeSelection.Checked == true && intBlackerImgColor == Color.FromArgb(255, 0, 0, 0))
					{
						boolProcessPixel = 1; // skip this pixel
					}
					if (radioIncludeSelectionOnly.Checked == true && rColorChangeRectangle.Contains(intBB, intAA) == false)
					{
						boolProcessPixel = 1; // skip this pixel
					}
					if (boolProcessPixel == 0)
					{
						// With All Pixels checked, every pixel is adjusted whatever the mask says.
						// With Exclude Selection checked, pixels outside the shape are adjusted.
						// Otherwise only pixels inside the shape are adjusted.
						if (intBlackerImgColor == Color.FromArgb(255, 0, 0, 0) || radioAllPixels.Checked == true || radioExcludeSelection.Checked == true)
						{
							var intCurrentColor = mbmpDraw[mintmbmpDrawIndex].GetPixel(intBB, intAA);
							// The offsets are parsed from the text boxes again for every pixel.
							// Text that is not a whole number makes Convert.ToInt32 throw
							// FormatException.
							intArray[0] = intCurrentColor.R + Convert.ToInt32(txtColorR.Text);
							intArray[1] = intCurrentColor.G + Convert.ToInt32(txtColorG.Text);
							intArray[2] = intCurrentColor.B + Convert.ToInt32(txtColorB.Text);

							// Clamps each channel to 0..255. For example, R 240 with an offset of
							// +30 gives 270, stored as 255, and G 10 with an offset of -20 gives
							// -10, stored as 0.
							for (anArray = 0; anArray <= 2; anArray++)
							{
								if (intArray[anArray] < 0)
								{
									intArray[anArray] = 0;
								}
								if (intArray[anArray] > 255)
								{
									intArray[anArray] = 255;
								}
							}

							// Alpha is always written as 255, so any transparency in a changed
							// pixel is lost.
							mbmpDraw[mintmbmpDrawIndex].SetPixel(intBB, intAA, Color.FromArgb(255, intArray[0], intArray[1], intArray[2]));
							intCount += 1;

						}
					}
				}
			}
			// The file name uses the history index, so slot 3 is saved as Image3.png and
			// overwrites any earlier file for that index.
			string strFileName = mstrCurrentWorkDir + "\\Image" + mintmbmpDrawIndex.ToString() + ".png";

			var bmp = (Bitmap)mbmpDraw[mintmbmpDrawIndex].Clone();
			bmp.Save(strFileName);
			bmp.Dispose();

			// The picture box and the working image each get their own clone, so later edits to
			// the history slot do not change what is shown or used as the next input.
			picDraw.Image = (Bitmap)mbmpDraw[mintmbmpDrawIndex].Clone();

			mbmpCurrentOriginal = (Bitmap)mbmpDraw[mintmbmpDrawIndex].Clone();

			SaveLastImageProcessingSettings();

			// making a new one up date indexlabel

			lblIndex.Text = mintmbmpDrawIndex.ToString();


			BMPBlackerColorSelectionBMP.Dispose();
			blackPen.Dispose();
			brWhite.Dispose();
			brBlack.Dispose();
			// Reports how many pixels passed the region and mask tests, not how many actually
			// changed colour.
			MessageBox.Show(intCount.ToString() + " Pixels Changed");
		}

		private void vScrollBarOutlineThreshold_Scroll(System.Object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			// The scroll bar works in reverse: the text shows Maximum minus Value. With Maximum
			// 100 and Value 20 the text reads 80, so the top of the bar gives the largest
			// threshold.
			var intRValue = vScrollBarOutlineColorDiffThreshold.Maximum - vScrollBarOutlineColorDiffThreshold.Value;
			txtOutlineColorDiffThreshold.Text = Convert.ToString(intRValue);

		}


		private void vScrollBarOutlineInternalDiffThreshold_Scroll(System.Object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			// Same reversal as the outline colour threshold: Maximum minus Value.
			int intRValue = vScrollBarOutlineInternalDiffThreshold.Maximum - vScrollBarOutlineInternalDiffThreshold.Value;
			txtOutlineInternalDiffThreshold.Text = Convert.ToString(intRValue);


		}

		private void vScrollBarOutlineExternalDiffThreshold_Scroll(System.Object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			// Same reversal for the external threshold.
			var intRValue = vScrollBarOutlineExternalDiffThreshold.Maximum - vScrollBarOutlineExternalDiffThreshold.Value;
			txtOutlineExternalDiffThreshold.Text = Convert.ToString(intRValue);


		}

		private void btnExcludeOutSideThisAreaRect_Click(System.Object sender, System.EventArgs e)
		{
			// Appends the current mRect as a new area of type 2, which btnRun paints over in
			// green. SaveRectangles is called afterwards to persist the list.
			mintRectAreaCount = mintRectAreaCount + 1;
			mintRectAreaIndex = mintRectAreaCount - 1;
			int inticntI = mintRectAreaIndex;
			mintAreaType[inticntI] = 2;
			mRectArea[inticntI].X = mRect.X;
			mRectArea[inticntI].Y = mRect.Y;
			mRectArea[inticntI].Width = mRect.Width;
			mRectArea[inticntI].Height = mRect.Height;
			SaveRectangles();
		}

		private void btnIncludeRect_Click(System.Object sender, System.EventArgs e)
		{
			// Appends the current mRect as a new area of type 1, which btnRun copies from the
			// working image.
			mintRectAreaCount = mintRectAreaCount + 1;
			mintRectAreaIndex = mintRectAreaCount - 1;
			int inticntI = mintRectAreaIndex;
			mintAreaType[inticntI] = 1;
			mRectArea[inticntI].X = mRect.X;
			mRectArea[inticntI].Y = mRect.Y;
			mRectArea[inticntI].Width = mRect.Width;
			mRectArea[inticntI].Height = mRect.Height;
			SaveRectangles();
		}

		private void btnRun_Click(System.Object sender, System.EventArgs e)
		{
			// start with a blank image
			// copy the included rectangles onto it, then fill the excluded rectangles

			GetRectStats();

			// Despite its name, this brush is green. It marks the excluded areas.
			var blueBrush = new SolidBrush(Color.Green);

			mbmpDraw[mintmbmpDrawIndex] = (Bitmap)mbmpCurrentOriginal.Clone();
			// A new Bitmap starts fully transparent, so anything not covered by an included area
			// stays transparent in the result.
			mbmpResult = new Bitmap(mbmpCurrentOriginal.Width, mbmpCurrentOriginal.Height);
			g = Graphics.FromImage(mbmpResult);

			// The texture brush tiles the working image from the origin. Filling a rectangle with
			// it therefore copies the image's pixels at the same coordinates.
			TextureBrush tBrush = new TextureBrush(mbmpCurrentOriginal);

			// iterate through each included rectangle
			int intMode;

			intMode = 1;

			// Mode 1 asks for included areas. The loop then reads the area indices left in
			// mintRectAreaSelected, up to mintRectAreaSelectedCount.
			GetSelectedRectanges(intMode);


			for (int intAA = 0; intAA <= mintRectAreaSelectedCount - 1; intAA++)
			{
				int aaaaa = mintRectAreaSelected[intAA];
				g.FillRectangle(tBrush, mRectArea[aaaaa]);

			}
			intMode = 2;

			GetSelectedRectanges(intMode);


			for (int intBB = 0; intBB <= mintRectAreaSelectedCount - 1; intBB++)
			{
				int bbbbb = mintRectAreaSelected[intBB];
				// Excluded areas are painted after included ones, so any overlap ends up green.
				g.FillRectangle(blueBrush, mRectArea[bbbbb]);

			}


			// The new slot holds the composed result. Slot index and count advance the same way as
			// in the colour adjustment.
			mintmbmpDrawCount += 1;
			mintmbmpDrawIndex = mintmbmpDrawCount - 1;

			mbmpDraw[mintmbmpDrawIndex] = (Bitmap)mbmpResult.Clone();
			mbmpCurrentOriginal = (Bitmap)mbmpResult.Clone();
			picDraw.Image = mbmpDraw[mintmbmpDrawIndex].Clone() as Image;

			SaveLastImageProcessingSettings();
			lblIndex.Text = Convert.ToString(mintmbmpDrawIndex);
		}


		private void ConvertSingleArrayIndexToBmpArrayIndex(int intSingleArrayIndex, out int r, out int c)
		{
			mRect.X = 0;
			// Splits a row-major pixel index. With a width of 640, index 1300 gives row 2 and
			// column 20. The method also resets mRect.X to 0.
			int intRow = intSingleArrayIndex / mbmpCurrentOriginal.Width;
			int intCol = intSingleArrayIndex % mbmpCurrentOriginal.Width;
			r = intRow;
			c = intCol;
		}

		/// <summary>
		/// For each pixel at least 60 pixels from the edges along the scan direction, sums R+G+B
		/// over a bar on each side and stores both sums and their difference. Horizontal results go
		/// in the mintHorizontal... arrays indexed [x, y, 3], and vertical results in the
		/// mintVertical... arrays. Application.DoEvents once per row or column keeps the form
		/// repainting during the long scan.
		/// </summary>
		private void GetBarWidthDiffArray()
		{
			mRect.X = 0;
			mRect.Y = 0;
			mRect.Width = mbmpCurrentOriginal.Width;
			mRect.Height = mbmpCurrentOriginal.Height;
			lblMonitor.Text = "HORIZ Bar";
			lblMonitor.Refresh();

			Color icolor;
			int intRowI;
			int intColJ;
			// The horizontal pass visits columns 60 through Width-61, so both bars stay inside the
			// image.
			for (intRowI = mRect.Y; intRowI <= mRect.Y + mRect.Height - 1; intRowI++)
			{
				Application.DoEvents();
				for (intColJ = mRect.X + 60; intColJ < mRect.X + mRect.Width - 60; intColJ++)
				{
					var intBarTotalColor1 = new int[7];
					var intBarTotalColor2 = new int[7];

					int intColJCenteredPosition = intColJ;
					int intColJTestCenteredPosIndex1 = intColJCenteredPosition - 60;
					int intColTestCenteredPosIndex2 = intColJCenteredPosition + 60;

					// Bar A covers 60 pixels: the centre column and the 59 columns to its left.
					// For column 100 that is columns 100 down to 41.
					for (int intColjLeftBar1Index = intColJCenteredPosition; intColjLeftBar1Index > intColJTestCenteredPosIndex1; intColjLeftBar1Index += -1)
					{
						icolor = mbmpDraw[mintmbmpDrawIndex].GetPixel(intColjLeftBar1Index, intRowI);
						intBarTotalColor1[3] = intBarTotalColor1[3] + icolor.R + icolor.G + icolor.B;
					}
					// Bar B covers the 59 columns to the right of the centre, 101 to 159 for
					// column 100. The two bars are not the same length.
					for (int intColJRightBar2Index = intColJCenteredPosition + 1; intColJRightBar2Index < intColTestCenteredPosIndex2; intColJRightBar2Index++)
					{
						icolor = mbmpDraw[mintmbmpDrawIndex].GetPixel(intColJRightBar2Index, intRowI);
						intBarTotalColor2[3] = intBarTotalColor2[3] + icolor.R + icolor.G + icolor.B;
					}

					// now get the diff in sums between bar-1 and bar-2
					int intHighestDiff = 0;
					// Only slot 3 of each seven-entry total is used. It holds the combined R+G+B
					// sum, so this loop runs once.
					for (int icolor0 = 3; icolor0 <= 3; icolor0++)
					{
						mintHorizontalBarColorTotalA[intColJ, intRowI, icolor0] = intBarTotalColor1[icolor0];
						mintHorizontalBarColorTotalB[intColJ, intRowI, icolor0] = intBarTotalColor2[icolor0];
						mintHorizontalABBarDifferences[intColJ, intRowI, icolor0] = intBarTotalColor1[icolor0] - intBarTotalColor2[icolor0];
						intHighestDiff = intHighestDiff + intBarTotalColor1[icolor0] - intBarTotalColor2[icolor0];

					}

					// With one channel slot, the summed difference equals the slot 3 difference
					// stored just above.
					mintHorizontalABBarDifferencesSummed[intColJ, intRowI] = intHighestDiff;
				}
			}
			// each horiz bar is done, next do the vert bar
			lblMonitor.Text = "VERT Bar";
			lblMonitor.Refresh();
			// whole image, using looking diff verically
			// loop though each pixel in the img
			// loop through how ever many pixesl you want in the vertical bar
			// total the sum of that bar, 
			// note the total for the current pixel
			for (int intColIndex = mRect.X; intColIndex <= mRect.X + mRect.Width - 1; intColIndex++)
			{
				Application.DoEvents();
				for (intRowI = mRect.Y + 60; intRowI < mRect.Y + mRect.Height - 60; intRowI++)
				{
					var intBarTotalColor1 = new int[7];
					var intBarTotalColor2 = new int[7];

					int intColJCenteredPosition = intRowI;
					int intColJTestCenteredPosIndex1 = intColJCenteredPosition - 60;
					int intColTestCenteredPosIndex2 = intColJCenteredPosition + 60;

					for (int intColjLeftBar1Index = intColJCenteredPosition; intColjLeftBar1Index > intColJTestCenteredPosIndex1; intColjLeftBar1Index += -1)
					{
						icolor = mbmpDraw[mintmbmpDrawIndex].GetPixel(intColIndex, intColjLeftBar1Index);
						intBarTotalColor1[3] = intBarTotalColor1[3] + icolor.R + icolor.G + icolor.B;
					}
					for (int intColJRightBar2Index = intColJCenteredPosition + 1; intColJRightBar2Index < intColTestCenteredPosIndex2; intColJRightBar2Index++)
					{
						icolor = mbmpDraw[mintmbmpDrawIndex].GetPixel(intColIndex, intColJRightBar2Index);
						intBarTotalColor2[3] = intBarTotalColor2[3] + icolor.R + icolor.G + icolor.B;
					}

					// now get the diff in sums between bar-1 and bar-2
					int intHighestDiff = 0;
					for (int icolor0 = 3; icolor0 <= 3; icolor0++)
					{
						mintVerticalBarColorTotalA[intColIndex, intRowI, icolor0] = intBarTotalColor1[icolor0];
						mintVerticalBarColorTotalB[intColIndex, intRowI, icolor0] = intBarTotalColor2[icolor0];
						mintVerticalABBarDifferences[intColIndex, intRowI, icolor0] = intBarTotalColor1[icolor0] - intBarTotalColor2[icolor0];
						intHighestDiff = intHighestDiff + intBarTotalColor1[icolor0] - intBarTotalColor2[icolor0];
					}
					mintVerticalABBarDifferencesSummed[intColIndex, intRowI] = intHighestDiff;
				}
			}
		}

		/// <summary>
		/// Reads the 3x3 neighbourhood of (x, y) only when x and y are at least 2 and one less than
		/// the last index, so every GetPixel stays inside the bitmap. Black neighbours are marked
		/// in the local intColorCheck grid. The intCount output is set to 1.
		/// </summary>
		private void HowManyPixelsAreConnectedToThisDot(Bitmap bmp, int x, int y, out int intCount)
		{
			int intX;
			int intY;
			var intColorCheck = new int[3, 3];

			// any color if it has been marked for this count yet?
			if (x > 1 && x < bmp.Width - 1 && y > 1 && y < bmp.Height - 1)
			{
				// start at the upper left corner of the current pixel
				for (intY = -1; intY <= 1; intY++)
				{
					for (intX = -1; intX <= 1; intX++)
					{
						int intConnectedPixelX = x + intX;
						int intConnectedPixelY = y + intY;

						Color intColor = bmp.GetPixel(intConnectedPixelX, intConnectedPixelY);
						// check black
						// if it is black it hasn't been marked yet so mark it with a 1 
						if (intColor.R == 0 && intColor.G == 0 && intColor.B == 0)
						{
							intColorCheck[intX + 1, intY + 1] = 1;
						}
					}
				}

			}
			intCount = 1;
		}

		/// <summary>
		/// Marks pixels whose bar difference from GetBarWidthDiffArray exceeds 5000, then builds a
		/// path of line segments through the marked pixels. The path is drawn in black on a white
		/// copy that becomes a new history slot.
		/// </summary>
		private void btnGetPathFromOutline_Click(object sender, System.EventArgs e)
		{
			mRect.X = 0;
			mRect.Y = 0;
			mRect.Width = mbmpCurrentOriginal.Width;
			mRect.Height = mbmpCurrentOriginal.Height;



			gpOutline = new GraphicsPath();


			int intCurrentX = -1;
			int intCurrentY = -1;

			lblMonitor.Text = "HORIZONTAL";

			// below this ABBarDifference don't do anything
			// highlight the ABBarDifferences that are above this threshhold

			mintABBarDiffThreshold = 5000;

			// Only positive differences (bar A brighter than bar B) are marked. For example, a
			// left bar averaging 600 gives 36000 and a right bar averaging 500 gives 29500; the
			// difference of 6500 is over 5000, so the pixel is marked. The flags are only ever set
			// to 1 here, so marks from earlier runs remain.
			for (int intRow = mRect.Y; intRow <= mRect.Y + mRect.Height - 1; intRow++)
			{
				for (int intCol = mRect.X + 60; intCol < mRect.X + mRect.Width - 60; intCol++)
				{

					int intAA = mintHorizontalABBarDifferences[intCol, intRow, 3];
					if (mintHorizontalABBarDifferences[intCol, intRow, 3] > mintABBarDiffThreshold)
					{
						mintBigChangeInBarColorsHorizontal[intCol, intRow] = 1;
					}

				}
			}

			lblMonitor.Text = "Vertical";
			// Vertical marks are stored separately. The path tracing below reads only the
			// horizontal marks.
			for (int intCol = mRect.X; intCol <= mRect.X + mRect.Width - 1; intCol++)
			{
				for (int intRow = mRect.Y + 60; intRow < mRect.Y + mRect.Height - 60; intRow++)
				{
					int intAA = mintVerticalABBarDifferences[intCol, intRow, 3];
					if (mintVerticalABBarDifferences[intCol, intRow, 3] > mintABBarDiffThreshold)
					{
						mintBigChangeInBarColorsVertical[intCol, intRow] = 1;
					}

				}
			}

			// Integer centre of the image. Both traces start from its X column.
			var pCenter = new Point(Convert.ToInt32(mRect.Width / 2), Convert.ToInt32(mRect.Height / 2));

			var intStartX = pCenter.X;
			var intStartY = pCenter.Y;


			// start at center and travel left to find highest bardiff   
			var intCenterX = pCenter.X;
			var intCenterY = pCenter.Y;
			intStartX = pCenter.X;
			intStartY = pCenter.Y;


			// SKIP FIRST 60 PIXELS
			for (int intRow = mRect.Height; intRow >= 0 + 1; intRow += -1)
			{
				// Scanning rows from the bottom up, each row is walked leftward from the centre
				// column. Every unmarked cell becomes the current point. At the first marked cell,
				// a segment is added from the current point to it and the row stops. The current
				// point is then the cell just to its right, or the last cell reached on the
				// previous row.
				for (int intCol = intStartX; intCol >= 60 + 1; intCol += -1)
				{
					// if it is a black pixel .. then draw a line to it
					if (mintBigChangeInBarColorsHorizontal[intCol, intRow] == 1 && intCurrentX > -1 && intCurrentY > -1)
					{
						gpOutline.AddLine(intCurrentX, intCurrentY, intCol, intRow);
						break;
					}
					else
					{
						intCurrentX = intCol;
						intCurrentY = intRow;
					}
				}

			}

			// start at center and travel right to find highest bar diff
			// SKIP FIRST 60 PIXELS
			for (int intRow = 0; intRow <= mRect.Height - 1; intRow++)
			{
				// Same trace, scanning rows from the top down and walking rightward from the
				// centre. The current point carries over from the leftward pass.
				for (int intCol = intStartX; intCol <= mRect.Width + 60 - 1; intCol++)
				{
					// if it is a black pixel .. then draw a line to it
					if (mintBigChangeInBarColorsHorizontal[intCol, intRow] == 1 && intCurrentX > -1 && intCurrentY > -1)
					{
						gpOutline.AddLine(intCurrentX, intCurrentY, intCol, intRow);
						break;
					}
					else
					{
						intCurrentX = intCol;
						intCurrentY = intRow;
					}
				}
			}


			mbmpDraw[mintmbmpDrawIndex] = (Bitmap)mbmpCurrentOriginal.Clone();
			mintmbmpDrawCount += 1;
			mintmbmpDrawIndex = mintmbmpDrawCount - 1;
			lblIndex.Text = mintmbmpDrawIndex.ToString();
			// make a blank background
			mbmpDraw[mintmbmpDrawIndex] = (Bitmap)mbmpCurrentOriginal.Clone();

			var newPen = new Pen(Color.Black, 1);

			g = Graphics.FromImage(mbmpDraw[mintmbmpDrawIndex]);

			// Clears the copied image to white so that only the traced path shows, drawn with the
			// one-pixel black pen.
			g.Clear(Color.White);
			g.DrawPath(newPen, gpOutline);
			picDraw.Image = mbmpDraw[mintmbmpDrawIndex];

			// Here the picture box shows the history slot itself rather than a clone. The working
			// image is still a separate clone.
			mbmpCurrentOriginal = (Bitmap)mbmpDraw[mintmbmpDrawIndex].Clone();

		}

		private void btnGetBarDiff_Click(System.Object sender, System.EventArgs e)
		{

			GetBarWidthDiffArray();

		}

		private void frmImageProcessing_KeyDown(object sender, KeyEventArgs e)
		{
			// Holds 1 while Ctrl or Shift is down and 0 after release. Other handlers read these
			// fields to detect modifier keys.
			if (e.KeyCode == Keys.ControlKey)
			{
				mintControlKeyDown = 1;
			}
			if (e.KeyCode == Keys.ShiftKey)
			{
				mintShiftKeyDown = 1;
			}

		}

		private void frmImageProcessing_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.ControlKey)
			{
				mintControlKeyDown = 0;
			}
			if (e.KeyCode == Keys.ShiftKey)
			{
				mintShiftKeyDown = 0;
			}

		}

		/// <summary>
		/// Rotates about the centre onto a canvas the same size as the source, so corners that turn
		/// outside the original frame are cut off. The centre uses integer division.
		/// </summary>
		private Bitmap RotateImage2(Bitmap bmp, float angle)
		{
			Bitmap rotatedImage = new Bitmap(bmp.Width, bmp.Height);
			rotatedImage.SetResolution(bmp.HorizontalResolution, bmp.VerticalResolution);

			using (Graphics gfx = Graphics.FromImage(rotatedImage))
			{
				// The three transforms move the origin to the centre, rotate, and move it back, so
				// the rotation pivots on the image centre. GDI+ treats positive angles as
				// clockwise on screen.
				gfx.TranslateTransform(bmp.Width / 2, bmp.Height / 2);
				gfx.RotateTransform(angle);
				gfx.TranslateTransform(-bmp.Width / 2, -bmp.Height / 2);
				gfx.DrawImage(bmp, new Point(0, 0));
			}

			return rotatedImage;
		}

		/// <summary>
		/// Rotates onto a square canvas whose side is the image diagonal, so the whole image fits
		/// at any angle.
		/// </summary>
		private Bitmap RotateImage(Bitmap bmp, float angle)
		{
			var h = (float)bmp.Height;
			var w = (float)bmp.Width;
			// For example, a 300 by 400 image has a diagonal of 500, so the canvas is 500 by 500.
			int intDia = Convert.ToInt32(Math.Floor(Math.Sqrt(h * h + w * w)));

			var rotatedImage = new Bitmap(intDia, intDia);
			using (Graphics gfx = Graphics.FromImage(rotatedImage))
			{
				gfx.TranslateTransform(rotatedImage.Width / 2f, rotatedImage.Height / 2f);
				gfx.RotateTransform(angle);
				gfx.TranslateTransform(-rotatedImage.Width / 2f, -rotatedImage.Height / 2f);
				// Centres the source on the canvas. In the 300 by 400 example it is drawn at
				// offset (100, 50).
				gfx.DrawImage(bmp, (intDia - w) / 2f, (intDia - h) / 2f, w, h);
			}
			return rotatedImage;
		}

		private void btnRotate_Click(object sender, EventArgs e)
		{
			// The angle is in degrees. Non-numeric text makes Convert.ToSingle throw before the
			// history changes.
			float intAngle = Convert.ToSingle(txtAngleToRotate.Text);

			Bitmap bmpOrig = (Bitmap)mbmpCurrentOriginal.Clone();

			// Unlike the other edits, this does not first copy the working image into the current
			// slot. It only appends the new slot for the rotated result.
			mintmbmpDrawCount += 1;
			mintmbmpDrawIndex = mintmbmpDrawCount - 1;

			// increase index first
			Bitmap bmpRotate = RotateImage(bmpOrig, intAngle);

			mbmpDraw[mintmbmpDrawIndex] = (Bitmap)bmpRotate.Clone();
			// The picture box is resized to the rotated canvas, which is larger than the source
			// unless the angle is 0.
			picDraw.Width = bmpRotate.Width;
			picDraw.Height = bmpRotate.Height;
			picDraw.Image = mbmpDraw[mintmbmpDrawIndex].Clone() as Image;
			mbmpCurrentOriginal = (Bitmap)mbmpDraw[mintmbmpDrawIndex].Clone();


			string strFileName = mstrCurrentWorkDir + "\\Image" + mintmbmpDrawIndex.ToString() + ".png";
			var bmp = (Bitmap)mbmpDraw[mintmbmpDrawIndex].Clone();
			bmp.Save(strFileName);
			bmp.Dispose();
			bmpOrig.Dispose();


			lblIndex.Text = mintmbmpDrawIndex.ToString();


		}

		private void vScrollBar5_Scroll(System.Object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			// These three scroll bars copy their value directly, without the Maximum-minus-Value
			// reversal used by the outline thresholds.
			txtThresholdRGDiff.Text = vScrollBar5.Value.ToString();
		}

		private void vScrollBar6_Scroll(System.Object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			txtThresholdGBDiff.Text = vScrollBar6.Value.ToString();
		}


		private void vScrollBar7_Scroll(System.Object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			txtThresholdBRDiff.Text = vScrollBar7.Value.ToString();
		}

		/// <summary>
		/// Toggles mintSetToMode between 0 and 1 and highlights the button while the mode is on.
		/// Turning the mode on while the colour adjuster panel is hidden also hides the two other
		/// panels and moves the colour adjuster against the form's right edge.
		/// </summary>
		private void btnSetTo_Click(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.Default;


			if (mintSetToMode == 0)
			{
				mintSetToMode = 1;
				btnSetTo.BackColor = mColorButtonSelectedBackColor;

				if (!pnlColorAdjuster.Visible)
				{
					pnlComponentReSize.Visible = false;
					this.pnlImageFiles.Visible = false;
					pnlColorAdjuster.Left = this.Width - pnlColorAdjuster.Width;
				}

			}
			else
			{
				btnSetTo.BackColor = SystemColors.Control;
				mintSetToMode = 0;
			}


		}

		/// <summary>
		/// Replaces pixels close to the key colour (picKey) with the set-to colour (picSetTo). It
		/// uses the same mask and region logic as the colour adjustment and writes the result into
		/// a new history slot. A pixel matches when each of its R, G and B differs from the key by
		/// less than the three-colour threshold.
		/// </summary>
		private void btnGo_Click(object sender, EventArgs e)
		{

			var intColor1 = new int[3];
			var intColor2 = new int[3];

			int intRoundedCornerX = 35;
			int intRoundedCornerY = 35;

			int intAA;

			var intSelectedPixels = new int[3];

			// All three thresholds are parsed up front, so non-numeric text in any of them throws
			// before any change. The replacement test below reads only the three-colour threshold.
			int intThresholdP3 = Convert.ToInt32(txtThreshold3Colors.Text);
			int intThresholdP2 = Convert.ToInt32(txtThreshold2Colors.Text);
			int intThresholdP1 = Convert.ToInt32(txtThreshold1Color.Text);


			Color TransparentColor = Color.FromArgb(0, 255, 255, 255);
			Color blackColor = Color.Green;

			Color lineColor = picKey.BackColor;


			Color TransparentColor2 = Color.FromArgb(254, 0, 0, 0);
			var brWhite = new SolidBrush(Color.Black);
			var brBlack = new SolidBrush(Color.White);


			// History handling is the same as in the colour adjustment: store the working image,
			// append a slot, and edit the new slot.
			mbmpDraw[mintmbmpDrawIndex] = (Bitmap)mbmpCurrentOriginal.Clone();

			mintmbmpDrawCount += 1;
			mintmbmpDrawIndex = mintmbmpDrawCount - 1;

			lblIndex.Text = mintmbmpDrawIndex.ToString();

			mbmpDraw[mintmbmpDrawIndex] = (Bitmap)mbmpCurrentOriginal.Clone();

			Graphics g = Graphics.FromImage(mbmpDraw[mintmbmpDrawIndex]);

			Rectangle rectfResult;
			rectfResult = new Rectangle(0, 0, mbmpCurrentOriginal.Width, mbmpCurrentOriginal.Height);


			var BMPBlacker = (Bitmap)mbmpCurrentOriginal.Clone();

			Graphics gOrigWhite;
			gOrigWhite = Graphics.FromImage(BMPBlacker);
			// The white-painting brush clears the mask; the black shape is painted on it further
			// down.
			gOrigWhite.FillRectangle(brBlack, rectfResult);


			// Trims mRect so the selection cannot run past the right or bottom edge. GetPixel
			// throws outside the bitmap.
			if (mRect.X + mRect.Width > mbmpDraw[mintmbmpDrawIndex].Width)
			{
				mRect.Width = mbmpDraw[mintmbmpDrawIndex].Width - mRect.X;
			}
			if (mRect.Y + mRect.Height > mbmpDraw[mintmbmpDrawIndex].Height)
			{
				mRect.Height = mbmpDraw[mintmbmpDrawIndex].Height - mRect.Y;
			}
			var rApplyColorAdjust = new Rectangle(0, 0, 1, 1);


			if (radioAllPixels.Checked == true)
			{
				rApplyColorAdjust.X = 0;
				rApplyColorAdjust.Y = 0;
				rApplyColorAdjust.Width = mbmpDraw[mintmbmpDrawIndex].Width;
				rApplyColorAdjust.Height = mbmpDraw[mintmbmpDrawIndex].Height;
			}
			else if (radioIncludeSelectionOnly.Checked == true)
			{
				rApplyColorAdjust = new Rectangle(mRect.X, mRect.Y, mRect.Width, mRect.Height);

			}
			else if (radioExcludeSelection.Checked == true)
			{
				rApplyColorAdjust.X = 0;
				rApplyColorAdjust.Y = 0;
				rApplyColorAdjust.Width = mbmpDraw[mintmbmpDrawIndex].Width;
				rApplyColorAdjust.Height = mbmpDraw[mintmbmpDrawIndex].Height;
			}

			pathPerimiterCuts = new GraphicsPath();

			// With All Pixels checked, the mask shape is the whole image, so every pixel is black
			// on the mask and passes the test below.
			if (radioAllPixels.Checked == true)
			{
				pathPerimiterCuts.AddRectangle(rApplyColorAdjust);
			}
			else if (cboPerimeterCutShape.SelectedIndex == 0)
			{
				pathPerimiterCuts.AddRectangle(mRect);
			}
			else if (cboPerimeterCutShape.SelectedIndex == 1)
			{
				// Returns early for a rounded shape under 45 pixels in either dimension, as in the
				// colour adjustment. The new slot has already been added at this point.
				if (mRect.Width < intRoundedCornerX + 10 || mRect.Height < intRoundedCornerY + 10)
				{
					return;
				}

				mintX2 = mRect.X + mRect.Width;
				mintY2 = mRect.Y + mRect.Height;

				AddRoundedRectangle(ref pathPerimiterCuts, mRect.X, mRect.Y, mintX2, mintY2, intRoundedCornerX, intRoundedCornerY);

			}
			else if (cboPerimeterCutShape.SelectedIndex == 2)
			{
				pathPerimiterCuts.AddEllipse(mRect);
			}



			gOrigWhite.FillPath(brWhite, pathPerimiterCuts);


			// With none of the region radio buttons checked, the scan covers only the single pixel
			// at (0, 0), the rectangle's initial value.
			for (intAA = rApplyColorAdjust.Y; intAA <= rApplyColorAdjust.Y + rApplyColorAdjust.Height - 1; intAA++)
			{
				for (int intBB = rApplyColorAdjust.X; intBB <= rApplyColorAdjust.X + rApplyColorAdjust.Width - 1; intBB++)
				{
					int boolProcessPixel = 0;
					PointF intPixelPoint = new PointF(intBB, intAA);
					Color intBlackerImgColor = BMPBlacker.GetPixel(intBB, intAA);

					// see if it is included 
					if (radioExcludeSelection.Checked == true && intBlackerImgColor == Color.FromArgb(255, 0, 0, 0))
					{
						boolProcessPixel = 1; // skip this pixel
					}
					if (radioIncludeSelectionOnly.Checked == true && rApplyColorAdjust.Contains(intBB, intAA) == false)
					{
						boolProcessPixel = 1; // skip this pixel
					}
					if (boolProcessPixel == 0)
					{
						// As in the colour adjustment, only pixels that are opaque black in the
						// mask are tested, except with Exclude Selection, where pixels outside the
						// shape are tested. Unlike it, All Pixels is handled here by making the
						// mask shape the whole image.
						if (intBlackerImgColor == Color.FromArgb(255, 0, 0, 0) || radioExcludeSelection.Checked == true)
						{
							// Absolute per-channel distances from the key colour.
							Color intCurrentColor = mbmpDraw[mintmbmpDrawIndex].GetPixel(intBB, intAA);

							// now determine the difference between these two
							intColor1[0] = Math.Abs(intCurrentColor.R - lineColor.R);
							intColor1[1] = Math.Abs(intCurrentColor.G - lineColor.G);
							intColor1[2] = Math.Abs(intCurrentColor.B - lineColor.B);


							int intBB2 = 0;

							// Counts how many channels fall under the threshold. The count is
							// cleared again below after every pixel that reaches this test.
							for (int intCC = 0; intCC <= 2; intCC++)
							{
								if (intColor1[intCC] < intThresholdP3)
								{
									intSelectedPixels[0] = intSelectedPixels[0] + 1;
								}
							}
							// All three channels must be close. With key (200,50,50), pixel
							// (205,48,60) and threshold 12, the distances 5, 2 and 10 are all
							// under 12, so the pixel is replaced. With threshold 10, the blue
							// distance of 10 fails.
							if (intSelectedPixels[0] == 3)
							{
								intBB2 = 1;
							}


							if (intBB2 == 1)
							{
								// The replacement keeps the set-to colour's alpha. The transparent
								// button's colour therefore writes fully transparent pixels, which
								// the PNG save keeps.
								mbmpDraw[mintmbmpDrawIndex].SetPixel(intBB, intAA, picSetTo.BackColor);

							}
							intBB2 = 0;

							// next color diff
							for (int intCC = 0; intCC <= 2; intCC++)
							{
								// Clears the channel counts so the next pixel starts from zero.
								intSelectedPixels[0] = 0;
								intSelectedPixels[1] = 0;
								intSelectedPixels[2] = 0;
							}

						}
					}
				}
			}

			// Saved as Image{index}.png in the work directory, the same naming the other edits
			// use.
			string strFileName = mstrCurrentWorkDir + "\\Image" + mintmbmpDrawIndex.ToString() + ".png";
			var bmp = mbmpDraw[mintmbmpDrawIndex].Clone() as Image;
			bmp.Save(strFileName);
			bmp.Dispose();

			picDraw.Image = (Bitmap)mbmpDraw[mintmbmpDrawIndex].Clone();

			mbmpCurrentOriginal = (Bitmap)mbmpDraw[mintmbmpDrawIndex].Clone();

			SaveLastImageProcessingSettings();

			// making a new one up date indexlabel

			lblIndex.Text = mintmbmpDrawIndex.ToString();


			BMPBlacker.Dispose();
			brWhite.Dispose();
			brBlack.Dispose();


		}


		private void btnSetColorToTransparent_Click(object sender, EventArgs e)
		{
			// The second assignment overrides the first. The final colour is white with alpha 0.
			picSetTo.BackColor = Color.Transparent;
			picSetTo.BackColor = Color.FromArgb(0, 255, 255, 255);
		}

		private void btnSetColorToGreen_Click(object sender, EventArgs e)
		{
			// Opaque pure green.
			picSetTo.BackColor = Color.FromArgb(255, 0, 255, 0);
		}

		/// <summary>
		/// Lists the file names in the image folder of the selected component type. It returns
		/// without changing the list when nothing is selected.
		/// </summary>
		private void LoadComponentImages()
		{
			// this will load in the the component images
			if (btnSetDirectory.SelectedIndex == -1)
			{
				return;
			}

			// Entries in the type list use "/" between folder levels, as LoadComponentTypes builds
			// them. They are turned back into "\\" to form a path under Components\Component
			// Images.
			string intComponentTypeChosen = btnSetDirectory.Items[btnSetDirectory.SelectedIndex].ToString();
			intComponentTypeChosen = intComponentTypeChosen.Replace("/", "\\");

			string mStrComponentImageFolderName = frmMain.mstrAppDataDir + "\\Components\\Component Images\\" + intComponentTypeChosen;
			string mStrComponentObjectDataFolderName = frmMain.mstrAppDataDir + "\\Components\\Component Objects\\" + intComponentTypeChosen;

			// Directory.GetFiles throws DirectoryNotFoundException if the folder does not exist.
			// The list is cleared only after this call succeeds.
			string[] fileArray = Directory.GetFiles(mStrComponentImageFolderName, "*.*");

			lstComponentImageFiles.Items.Clear();
			for (int intCnt = 0; intCnt <= fileArray.GetUpperBound(0); intCnt++)
			{
				lstComponentImageFiles.Items.Add(Path.GetFileName(fileArray[intCnt]));
			}
		}

		/// <summary>
		/// Toggles the image file panel. Showing it hides the other two panels, lines its top up
		/// with the resize panel, and places it 15 pixels in from the form's right edge.
		/// </summary>
		private void btnPanelImageFiles_Click(object sender, EventArgs e)
		{

			if (pnlImageFiles.Visible == true)
			{
				pnlImageFiles.Visible = false;
			}
			else if (pnlImageFiles.Visible == false)
			{
				pnlColorAdjuster.Visible = false;
				pnlComponentReSize.Visible = false;
				pnlImageFiles.Top = pnlComponentReSize.Top;
				pnlImageFiles.Left = this.Width - pnlImageFiles.Width - 15;
				pnlImageFiles.Visible = true;
				pnlImageFiles.BringToFront();
			}

		}

		private void cboComponentType_SelectedIndexChanged(object sender, EventArgs e)
		{

			// While mintFormLoading is nonzero the list is left alone, but the settings are still
			// saved at the end.
			if (mintFormLoading == 0)
			{
				mintSetDirectoryEnabled = 0;

				// selecting a new type

				lstComponentImageFiles.Items.Clear();

				string intComponentTypeChosen = btnSetDirectory.Items[btnSetDirectory.SelectedIndex].ToString();
				intComponentTypeChosen = intComponentTypeChosen.Replace("/", "\\");

				int intCount = 0;

				for (int intLenthPos = 0; intLenthPos <= intComponentTypeChosen.Length - 1; intLenthPos += 1)
				{
					var intString = intComponentTypeChosen.Substring(intLenthPos, 1);
					if ((intString == "\\"))
					{
						intCount = intCount + 1;
					}
				}
				// The full folder path is shown in txtName as well as being used for the file
				// listing.
				string strDirectoryPath = frmMain.mstrAppDataDir + "\\Components\\Component Images\\" + intComponentTypeChosen;

				txtName.Text = strDirectoryPath;


				//  check for files
				string[] intFiles = Directory.GetFiles(strDirectoryPath);

				// Only the file name part of each entry is added, so the list shows names without
				// folders.
				for (int intI = 0; intI <= intFiles.Length - 1; intI += 1)
				{
					if ((intFiles[intI] == "") || (intFiles[intI] == null))
					{
					}
					else
					{
						string strfileName = Path.GetFileName(intFiles[intI]);
						lstComponentImageFiles.Items.Add(strfileName);
					}
				}
			}

			SaveLastImageProcessingSettings();

		}

		/// <summary>
		/// Fills the type list with every folder under Components\Component Images. Each top-level
		/// folder appears first, followed by all of its nested subfolders at any depth. If the base
		/// folder is missing, the existing items are left in place.
		/// </summary>
		private void LoadComponentTypes()
		{
			// load in the component design
			string intDirectoryPath = frmMain.mstrAppDataDir + "\\Components\\Component Images";
			if (Directory.Exists(intDirectoryPath))
			{

				btnSetDirectory.Items.Clear();

				string[] intFiles = Directory.GetDirectories(intDirectoryPath);

				for (int intI = 0; intI <= intFiles.Length - 1; intI += 1)
				{
					if ((intFiles[intI] == "") || (intFiles[intI] == null))
					{
					}
					else
					{
						string strfileName = Path.GetFileNameWithoutExtension(intFiles[intI]);

						btnSetDirectory.Items.Add(strfileName);
						string strDirectoryMainPath = intDirectoryPath + "\\" + strfileName;

						if (Directory.Exists(strDirectoryMainPath))
						{
							// AllDirectories returns subfolders at every depth under this
							// top-level folder, not only its direct children.
							string[] strSubDirectoryArray = Directory.GetDirectories(strDirectoryMainPath, "*", SearchOption.AllDirectories);
							// load up the directories
							if (strSubDirectoryArray.Length != 0)
							{
								for (int intII = 0; intII <= strSubDirectoryArray.Length - 1; intII += 1)
								{
									if ((strSubDirectoryArray[intII] == "") || (strSubDirectoryArray[intII] == null))
									{
									}
									else
									{
										// chop the original one off
										var strSubFolderName = (strSubDirectoryArray[intII].Replace(intDirectoryPath, "")).ToString().Replace("\\", "/");
										// chop off the first backslash
										strSubFolderName = strSubFolderName.Substring(1, strSubFolderName.Length - 1);
										// The base path is stripped, separators become "/" and the
										// leading "/" is dropped. For example, ...\Component
										// Images\Resistors\SMD becomes "Resistors/SMD".
										btnSetDirectory.Items.Add(strSubFolderName);

									}
								}

							}

						}

					}

				}

			}
		}
	}
}
