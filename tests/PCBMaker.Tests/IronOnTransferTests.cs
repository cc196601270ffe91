/*
 * Tests the iron-on transfer and solder-mask views of a drawn board, and how they print. Pixels at
 * matrix-hole centres show which parts are black and which white. Printing goes through a
 * PreviewPrintController, so each page becomes a bitmap that InkBounds measures. Other checks
 * cover mirroring when Control is held, the page handler being attached only once, and printer
 * scales surviving a restart.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PCBMaker;
using Xunit;

namespace PCBMaker.Tests
{
    public class IronOnTransferTests
    {
        static object Get(frmMain f, string strName) { return Ui.Get<object>(f, strName); }
        static void Click(frmMain f, string strHandler) { Ui.Click(f, strHandler); }

        static Point Center(frmMain f, int intRow, int intColumn)
        {
            // Holes are stored row by row, so the index is row × column count + column. With C
            // columns, row 2 column 4 is index 2C + 4. The returned point is the centre of that
            // rectangle, using integer halves.
            Rectangle r = ((Rectangle[])Get(f, "mRectMatrixHole"))[intRow * (int)Get(f, "mintMatrixHoleColumnCount") + intColumn];
            return new Point(r.X + r.Width / 2, r.Y + r.Height / 2);
        }

        static int Argb(Image img, Point p) { return ((Bitmap)img).GetPixel(p.X, p.Y).ToArgb(); }

        [Fact]
        public void IronOnTransfer_ShowsTheBoardBlackOnWhiteAndCloseReturnsToTheBoard()
        {
            Ui.Run(() =>
            {
                frmMain f = Ui.NewMainForm();
                TracesTests.DrawBoard(f);
                Click(f, "btnGenerateIronOnTransfer_Click");

                PictureBox picIronOnTransfer = (PictureBox)Get(f, "picIronOnTransfer");
                PictureBox picPCB = (PictureBox)Get(f, "picPCB");
                Assert.True(picIronOnTransfer.Visible);
                Assert.False(picPCB.Visible);
                Assert.True(((Panel)Get(f, "pnlPrintTonerTransfer")).Visible);
                Image img = picIronOnTransfer.Image;
                // In the transfer, holes at (2,4) and (10,5) print black, and holes at (4,4) and
                // (15,20) stay white. The point (500,520) is also black.
                Assert.Equal(Color.Black.ToArgb(), Argb(img, Center(f, 2, 4)));
                Assert.Equal(Color.Black.ToArgb(), Argb(img, Center(f, 10, 5)));
                Assert.Equal(Color.White.ToArgb(), Argb(img, Center(f, 4, 4)));
                Assert.Equal(Color.White.ToArgb(), Argb(img, Center(f, 15, 20)));
                Assert.Equal(Color.Black.ToArgb(), Argb(img, new Point(500, 520)));

                // Closing the transfer brings picPCB back and hides the transfer picture again.
                Click(f, "btnCloseIronOnTransfer_Click");
                Assert.True(picPCB.Visible);
                Assert.False(picIronOnTransfer.Visible);
                f.Close();
            });
        }

        [Fact]
        public void Print_DrawsTheCroppedTransferScaledOncePerClick()
        {
            Ui.Run(() =>
            {
                frmMain f = Ui.NewMainForm();
                TracesTests.DrawBoard(f);
                Click(f, "btnGenerateIronOnTransfer_Click");
                ((TextBox)Get(f, "txtPrinterXScale")).Text = "2";
                ((TextBox)Get(f, "txtPrinterYScale")).Text = "4";
                PrintDocument doc = (PrintDocument)Get(f, "PrintDocument1");
                var recorder = new PreviewPrintController();
                // With a preview controller, a print renders pages into memory. GetPreviewPageInfo
                // then returns the pages from the last print.
                doc.PrintController = recorder;

                Ui.AnswerDialogs(() => Click(f, "btnPrintTonerTransfer_Click"));
                // Print is clicked twice so the check below can tell whether the page handler was
                // attached more than once.
                Ui.AnswerDialogs(() => Click(f, "btnPrintTonerTransfer_Click"));

                // Single demands exactly one page from the last print.
                Bitmap bmpPage = (Bitmap)recorder.GetPreviewPageInfo().Single().Image;
                int intWidth = (int)((double)Get(f, "mdblDrawingBoundsX2") - (double)Get(f, "mdblDrawingBoundsX1"));
                int intHeight = (int)((double)Get(f, "mdblDrawingBoundsY2") - (double)Get(f, "mdblDrawingBoundsY1"));
                Rectangle rInk = InkBounds(bmpPage);
                // The ink starts at (100,100). Its width and height are the drawing bounds divided
                // by the X scale 2 and the Y scale 4, with one pixel of rounding allowed.
                Assert.Equal(100, rInk.X);
                Assert.Equal(100, rInk.Y);
                Assert.InRange(rInk.Width, intWidth / 2 - 1, intWidth / 2 + 1);
                Assert.InRange(rInk.Height, intHeight / 4 - 1, intHeight / 4 + 1);

                // Two clicks leave the page handler on the document once: without it the page is blank.
                doc.PrintPage -= (PrintPageEventHandler)Delegate.CreateDelegate(typeof(PrintPageEventHandler), f,
                    typeof(frmMain).GetMethod("PrintPage", BindingFlags.Instance | BindingFlags.NonPublic));
                // This print runs after one PrintPage subscription is removed. A blank page means
                // two clicks left exactly one subscription. If it were attached twice, a second
                // copy would still draw.
                doc.Print();
                Assert.Equal(Rectangle.Empty, InkBounds((Bitmap)recorder.GetPreviewPageInfo().Single().Image));
                f.Close();
            });
        }

        static Rectangle InkBounds(Bitmap bmp)
        {
            // The starting values are inverted, so the first ink pixel sets all four bounds, and
            // intX2 staying at -1 means nothing was found.
            int intX1 = int.MaxValue, intY1 = int.MaxValue, intX2 = -1, intY2 = -1;
            for (int y = 0; y < bmp.Height; y++)
            {
                for (int x = 0; x < bmp.Width; x++)
                {
                    Color c = bmp.GetPixel(x, y);
                    // A pixel is ink when it is not fully transparent and its red is below 250.
                    // White and near-white paper therefore never count.
                    if (c.A > 0 && c.R < 250)
                    {
                        intX1 = Math.Min(intX1, x); intY1 = Math.Min(intY1, y);
                        intX2 = Math.Max(intX2, x); intY2 = Math.Max(intY2, y);
                    }
                }
            }
            // Right and bottom are made exclusive. A single ink pixel at (100,100) gives X 100, Y
            // 100, width 1 and height 1.
            return intX2 < 0 ? Rectangle.Empty : Rectangle.FromLTRB(intX1, intY1, intX2 + 1, intY2 + 1);
        }

        [Fact]
        public void SolderMask_ShowsABlackCirclePerDrillHoleOnly()
        {
            Ui.Run(() =>
            {
                frmMain f = Ui.NewMainForm();
                TracesTests.DrawBoard(f);
                Click(f, "btnGenerateSolderMask_Click");

                PictureBox picIronOnTransfer = (PictureBox)Get(f, "picIronOnTransfer");
                Assert.True(picIronOnTransfer.Visible);
                Image img = picIronOnTransfer.Image;
                // The mask is the reverse case: drill holes at (10,8) and (15,20) are black. The
                // hole at (2,4) and the point (500,520), both black in the transfer, are white
                // here.
                Assert.Equal(Color.Black.ToArgb(), Argb(img, Center(f, 10, 8)));
                Assert.Equal(Color.Black.ToArgb(), Argb(img, Center(f, 15, 20)));
                Assert.Equal(Color.White.ToArgb(), Argb(img, Center(f, 2, 4)));
                Assert.Equal(Color.White.ToArgb(), Argb(img, new Point(500, 520)));

                // A second click on the same button leaves the mask view and shows picPCB again.
                Click(f, "btnGenerateSolderMask_Click");
                Assert.True(((PictureBox)Get(f, "picPCB")).Visible);
                f.Close();
            });
        }

        [Fact]
        public void SolderMask_PrintsItsPads_MirroredTogetherWithTheMaskWhileControlIsHeld()
        {
            Ui.Run(() =>
            {
                frmMain f = Ui.NewMainForm();
                TracesTests.DrawBoard(f);
                PrintDocument doc = (PrintDocument)Get(f, "PrintDocument1");
                var recorder = new PreviewPrintController();
                doc.PrintController = recorder;
                ((TextBox)Get(f, "txtPrinterXScale")).Text = "1";
                ((TextBox)Get(f, "txtPrinterYScale")).Text = "1";
                // Each call opens the mask, prints it once, and clicks the button again to close
                // the view. It then returns the one page that was printed.
                Func<Bitmap> PrintMask = () =>
                {
                    Click(f, "btnGenerateSolderMask_Click");
                    Ui.AnswerDialogs(() => Click(f, "btnPrintTonerTransfer_Click"));
                    Click(f, "btnGenerateSolderMask_Click");
                    return (Bitmap)recorder.GetPreviewPageInfo().Single().Image;
                };

                // Two pads: one at the top left of the printed strip, one at its bottom right.
                Bitmap bmpPage = PrintMask();
                Rectangle rInk = InkBounds(bmpPage);
                // Both probes sit 9 pixels inside the ink's top corners. Right is exclusive, so
                // Right - 10 is 9 pixels left of the last ink column, matching the left probe.
                Point pTopLeft = new Point(rInk.X + 9, rInk.Y + 9), pTopRight = new Point(rInk.Right - 10, rInk.Y + 9);
                Assert.Equal(Color.Black.ToArgb(), Argb(bmpPage, pTopLeft));
                Assert.Equal(Color.White.ToArgb(), Argb(bmpPage, pTopRight));

                // Control is pressed on the main form; the next print must be mirrored.
                Ui.Call(f, "frmMain_KeyDown", f, new KeyEventArgs(Keys.ControlKey));
                Bitmap bmpMirrored = PrintMask();
                // Mirroring keeps the same ink rectangle but swaps the pads: the top-left becomes
                // white and the top-right black.
                Assert.Equal(rInk, InkBounds(bmpMirrored));
                Assert.Equal(Color.White.ToArgb(), Argb(bmpMirrored, pTopLeft));
                Assert.Equal(Color.Black.ToArgb(), Argb(bmpMirrored, pTopRight));
                f.Close();
            });
        }

        [Fact]
        public void PrintSettings_SavedScalesComeBackAfterARestart()
        {
            Ui.Run(() =>
            {
                frmMain f = Ui.NewMainForm();
                // The data directory is kept so the second form loads the settings file just
                // written.
                string strDataDir = frmMain.mstrAppDataDir;
                ((TextBox)Get(f, "txtPrinterXScale")).Text = "2.6";
                ((TextBox)Get(f, "txtPrinterYScale")).Text = "2.45";
                Click(f, "btnSavePrintSettings_Click");
                f.Close();

                // A new main form built on the same directory stands in for restarting the app.
                frmMain again = Ui.NewMainForm(strDataDir);
                Assert.Equal("2.6", ((TextBox)Get(again, "txtPrinterXScale")).Text);
                // The saved "2.45" is read back as the double field mdblPrinterYScale, not only as
                // text.
                Assert.Equal(2.45, (double)Get(again, "mdblPrinterYScale"));
                again.Close();
            });
        }
    }
}
