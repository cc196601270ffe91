/*
 * Builds the print and transfer views of the board and paints the form's custom chrome. The
 * iron-on and solder-mask buttons re-render the board into picIronOnTransfer and track its drawn
 * area in the mdblDrawingBounds fields. PrintPage later crops the image to those bounds and scales
 * it by the printer factors, which LoadPrintSettings and btnSavePrintSettings_Click keep in a
 * two-line text file. The tooltip painter copies the screen behind picToolTips and draws a rounded
 * box and text over it. It returns early while mintGenerateIronOnTransfer is 1, during a transfer
 * render. Other handlers toggle tooltip and info modes, extract zip content, delete component
 * images and release resources.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports; //serial port;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Security.Principal;
using Microsoft.Win32;
using System.IO;
using System.Xml.Serialization;
using Ionic.Zip;

namespace PCBMaker
{
    public partial class frmMain : Form
    {
        public void ExtractFiles(string fileName, string outputDirectory)
        {
            // Only entries whose names start with "CSS/" are extracted, and that match is
            // case-sensitive, so "css/a.png" is left in the archive.
            using (ZipFile zip = ZipFile.Read(fileName))
            {
                var images = zip.Entries.Where(e => e.FileName.StartsWith(("CSS/")));
                Directory.CreateDirectory(outputDirectory);
                string basePath = Path.GetFullPath(outputDirectory);
                // The base path ends with a separator so the prefix test below compares whole
                // folder names. Without it, base "C:\out" would also accept a target like
                // "C:\out2\x".
                if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    basePath += Path.DirectorySeparatorChar;
                }
                foreach (ZipEntry image in images)
                {
                    // Combining and then normalising resolves any ".." segments in the entry name.
                    // An entry that resolves outside the output folder fails the prefix check and
                    // is skipped.
                    string targetPath = Path.GetFullPath(Path.Combine(basePath, image.FileName));
                    if (!targetPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }
                    image.Extract(outputDirectory);
                }
            }
        }
        private void btnCopy_Click(object sender, EventArgs e)
        {
            // Clipboard.SetText throws ArgumentNullException when the text is empty, so an empty
            // code box raises an error here.
            Clipboard.SetText(txtCode.Text);
        }
        /// <summary>
        /// Lazily yields every item in a menu's dropdown. Every dropdown entry must be a
        /// ToolStripMenuItem, or the foreach cast throws. Only the item whose text is "Turn Off
        /// Tool Tips" is recursed into: its children are yielded before it, and it is checked as a
        /// side effect of enumeration.
        /// </summary>
        private IEnumerable<ToolStripMenuItem> GetItems(ToolStripMenuItem item)
        {
            foreach (ToolStripMenuItem mnuItem in item.DropDownItems)
            {
                if (mnuItem.Text == "Turn Off Tool Tips")
                {
                    mnuItem.Checked = true;
                    mnuItem.CheckState = CheckState.Checked;
                    foreach (var subItem in GetItems(mnuItem))
                    {
                        yield return subItem;
                    }
                }
                yield return mnuItem;
            }
        }
        private void picToolTips_Paint(object sender, PaintEventArgs e)
        {
            // This skips painting while a transfer render is in progress, so tooltip pixels don't
            // end up in the rendered image.
            if (mintGenerateIronOnTransfer == 1)
            {
                return;
            }
            var font = new Font("Arial", 13F, FontStyle.Regular);
            var fontPoint = new Point(20, 18);
            var fontPoint2 = new Point(21, 19);
            var rectScreen = new Rectangle(0, 0, picToolTips.Width, picToolTips.Height);
            var rectLightEffect = new Rectangle(20, 20, picToolTips.Width - 40, picToolTips.Height - 40);
            var cmaintcolor = Color.FromArgb(255, 0, 0, 33);
            var cmaintColor2 = Color.FromArgb(195, 0, 0, 66);
            var fontbrush = new SolidBrush(cmaintcolor);
            var fontbrush2 = new SolidBrush(cmaintColor2);
            var bmpTooltipBk = new Bitmap(picToolTips.Width, picToolTips.Height);
            var gpuTooltipBk = Graphics.FromImage(bmpTooltipBk);
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            var size = new Size(picToolTips.Width, picToolTips.Height);
            var ptWindow = RectangleToScreen(ClientRectangle);
            // This is the gap between the screen top of the client area and the form's top edge.
            // It is added to the tooltip's client Y to find the screen rows to copy.
            var iWindow_Y = ptWindow.Top - Top;
            var pt = new Point(0, 0);
            var intX = picPCB.Left;
            int intToolTipControlIndex = mintToolTipControlIndex;
            // mstrToolTipControlName and mstrToolTipText are parallel arrays, and both are indexed
            // by mintToolTipControlIndex.
            string strControlName = mstrToolTipControlName[intToolTipControlIndex];
            Control ctrl = new Control();
            // The search is recursive through child containers. When no control matches, the empty
            // Control created above is used instead.
            Control[] arrCtrl = Controls.Find(strControlName, true);
            if (arrCtrl.Length > 0)
            {
                ctrl = arrCtrl[0];
            }

            var ClientRect = ctrl.ClientRectangle;
            var pt_TooltipShadow = new Point(picToolTips.Left + 9, picToolTips.Top + iWindow_Y);
            // The pixels currently on screen behind the tooltip are grabbed and drawn as its
            // background, so the box appears drawn over whatever lies beneath.
            gpuTooltipBk.CopyFromScreen(pt_TooltipShadow, pt, size);
            e.Graphics.DrawImage(bmpTooltipBk, rectScreen);
            var left = 0;
            var top = 0;
            var width = left + picToolTips.Width;
            var height = top + picToolTips.Height;
            var fRWHeight = 20;
            var fRoundedRectHeight = 20;
            // The corner size grows with the tooltip height: below 100 gives 20, below 200 gives
            // 30, below 300 gives 40, and anything else gives 50. For example, a height of 150
            // gives 30.
            if (picToolTips.Height < 100)
            {
                fRWHeight = 20;
                fRoundedRectHeight = 20;
            }
            else if (picToolTips.Height < 200)
            {
                fRWHeight = 30;
                fRoundedRectHeight = 30;
            }
            else if (picToolTips.Height < 300)
            {
                fRWHeight = 40;
                fRoundedRectHeight = 40;
            }
            else if (picToolTips.Height >= 300)
            {
                fRWHeight = 50;
                fRoundedRectHeight = 50;
            }

            var borderPath = new GraphicsPath();
            borderPath.StartFigure();
            AddRoundedRectangle(ref borderPath, left, top, width, height, fRWHeight, fRoundedRectHeight);
            var texture = ((Bitmap)Image.FromFile(mstrAppDataDir + "\\GUI\\Textures\\Texture18.jpg"));
            var TextureBrush = new TextureBrush(texture);
            var cmain = Color.FromArgb(255, 255, 255, 245);
            var cmain2 = Color.Cornsilk;
            var cmain3 = Color.FromArgb(55, 200, 200, 0);
            var cmain4 = Color.FromArgb(55, 200, 200, 200);
            var MyBrush = new LinearGradientBrush(rectScreen, cmain, cmain2, 45F, true);
            e.Graphics.FillPath(MyBrush, borderPath);
            var borderPath2 = new GraphicsPath();
            borderPath2.StartFigure();
            // The border path is 2 pixels smaller than the fill so the 1-pixel pen stays inside
            // the control's bounds.
            AddRoundedRectangle(ref borderPath2, left, top, width - 2, height - 2, fRWHeight, fRoundedRectHeight);
            var mypen = new Pen(Color.FromArgb(255, 138, 30, 30), 1);
            e.Graphics.DrawPath(mypen, borderPath2);
            // The text is drawn twice. The semi-transparent copy goes at (21,19) as a shadow, then
            // the opaque copy goes one pixel up and left on top of it.
            e.Graphics.DrawString(mstrToolTipText[intToolTipControlIndex], font, fontbrush2, fontPoint2);
            e.Graphics.DrawString(mstrToolTipText[intToolTipControlIndex], font, fontbrush, fontPoint);
            borderPath.Dispose();
            texture.Dispose();
            bmpTooltipBk.Dispose();
            gpuTooltipBk.Dispose();
            TextureBrush.Dispose();
            MyBrush.Dispose();
            fontbrush.Dispose();
            fontbrush2.Dispose();
        }
        private void btnGenerateIronOnTransfer_Click(object sender, EventArgs e)
        {
            // The transfer view is built when it is hidden, or when the solder mask is showing in
            // the same picture box. In the second case a click replaces the mask with the transfer
            // instead of closing the view.
            if ((picIronOnTransfer.Visible == false) | (mintShowingSolderMask == 1))
            {
                HideAllPanels();
                // The flag is set to 1 only for the duration of the redraw and reset at the end of
                // this branch. The tooltip painter checks it.
                mintGenerateIronOnTransfer = 1;
                // The bounds are seeded before the redraw. Whatever RePathAndReDrawEverything
                // leaves in them is the rectangle PrintPage crops to.
                mdblDrawingBoundsX1 = 9999; mdblDrawingBoundsY1 = 9999;
                mdblDrawingBoundsX2 = 0; mdblDrawingBoundsY2 = 0;
                RePathAndReDrawEverything(1, 0, 1);
                picTrace.Visible = false;
                picPCB.Visible = false;
                picIronOnTransfer.Visible = true;
                picIronOnTransfer.BringToFront();
                pnlPrintTonerTransfer.Visible = true;
                pnlPrintTonerTransfer.BringToFront();
                mintGenerateIronOnTransfer = 0;
            }
            else if (picIronOnTransfer.Visible == true)
            {
                HideAllPanels();
                picPCB.Visible = true;
                picIronOnTransfer.Visible = false;
                picIronOnTransfer.SendToBack();
                pnlPrintTonerTransfer.Visible = false;
                pnlPrintTonerTransfer.SendToBack();
                mintGenerateIronOnTransfer = 0;
                picToolTips.Visible = false;
                picToolTips.SendToBack();
                picTrace.Visible = false;
            }
        }
        private void btnObjectInfo_Click(System.Object sender, System.EventArgs e)
        {
            // The button's back colour doubles as the toggle state: red means object-info mode is
            // on (mintGetObjectInfoMode = 1).
            if (btnObjectInfo.BackColor == Color.Red)
            {
                btnObjectInfo.BackColor = System.Drawing.SystemColors.Control;
                mintGetObjectInfoMode = 0;
            }
            else
            {
                btnObjectInfo.BackColor = System.Drawing.Color.Red;
                mintGetObjectInfoMode = 1;
            }
        }
        private void btnPrintTonerTransfer_Click(object sender, EventArgs e)
        {
            var whiteBrush = new SolidBrush(Color.White);
            // Removing the handler before adding it keeps exactly one PrintPage subscription,
            // however many times this button is clicked. Otherwise each click would add another
            // handler.
            PrintDocument1.PrintPage -= PrintPage;
            PrintDocument1.PrintPage += PrintPage;
            PrintDialog1.Document = PrintDocument1;
            // Margins are in hundredths of an inch.
            PrintDocument1.DefaultPageSettings.Margins = new Margins(25, 25, 50, 50);
            // The scales are parsed before the dialog opens, so non-numeric text throws a
            // FormatException and nothing is printed.
            mdblPrinterXScale = Convert.ToDouble(txtPrinterXScale.Text);
            mdblPrinterYScale = Convert.ToDouble(txtPrinterYScale.Text);
            if (PrintDialog1.ShowDialog() == DialogResult.OK)
            {
                PrintDocument1.Print();
            }
        }
        private void PrintPage(object o, PrintPageEventArgs e)
        {
            var pt = new Point(100, 100);
            var intX = Convert.ToInt32(mdblDrawingBoundsX1);
            var intY = Convert.ToInt32(mdblDrawingBoundsY1);
            // Width and height are taken from the bounds left by the last transfer or mask render.
            // They must be positive and lie within the image, or Clone throws.
            var intWidth = Convert.ToInt32(mdblDrawingBoundsX2 - mdblDrawingBoundsX1);
            var intHeight = Convert.ToInt32(mdblDrawingBoundsY2 - mdblDrawingBoundsY1);
            var rect = new Rectangle(intX, intY, intWidth, intHeight);
            var croppedBitmap = ((Bitmap)picIronOnTransfer.Image).Clone(rect, PixelFormat.Format24bppRgb);
            var img = croppedBitmap;
            // The pixel size is divided by the printer scales to get the drawn size in page units.
            // For example, 254 px at scale 2.54 gives 100 units, which is one inch in the
            // printer's default 1/100-inch display unit.
            var intwidthmm = Convert.ToInt32(intWidth / mdblPrinterXScale);
            var intheightmm = Convert.ToInt32(intHeight / mdblPrinterYScale);
            e.Graphics.InterpolationMode = InterpolationMode.High;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // The image is placed at a fixed (100,100) on the page, whatever position it had in
            // the source image.
            var DestRect = new Rectangle(100, 100, intwidthmm, intheightmm);
            rect.X = 100;
            rect.Y = 100;
            e.Graphics.DrawImage(img, DestRect);
            img.Dispose();
            croppedBitmap.Dispose();
        }
        /// <summary>
        /// Renders a row of intCount equal-width tabs into a new bitmap and assigns it to picBtnX.
        /// Each tab gets a three-band gradient, bevel lines of intBorderThickness and centred text
        /// taken from mstrButtonText. intCount must be above 0, and lstTexture must have a selected
        /// item, or the method throws.
        /// </summary>
        private void DrawButtonTray(PictureBox picBtnX, int intBorderThickness, int intButtonTrayIndex, int intCount, int intTextIndex)
        {
            int c = 10;
            Rectangle r = new Rectangle();
            Bitmap objbitmap = new Bitmap(picBtnX.Width, picBtnX.Height);
            Graphics g = Graphics.FromImage(objbitmap);
            string texturepath = mstrAppDataDir + "\\GUI\\Textures\\" + lstTexture.Items[lstTexture.SelectedIndex];
            if (File.Exists(texturepath))
            {
                Bitmap texture = (Bitmap)Image.FromFile(texturepath);
                // The texture fills the background first. The full gradient fill a few lines below
                // covers it unless the tray colours are partly transparent.
                TextureBrush brh = new TextureBrush(texture, new Rectangle(0, 0, texture.Width, texture.Height));
                g.FillRectangle(brh, picBtnX.ClientRectangle);
                texture.Dispose();
                brh.Dispose();
            }
            Point p = new Point();
            Point pp = new Point();
            GraphicsPath path = new GraphicsPath();
            GraphicsPath path2 = new GraphicsPath();
            GraphicsPath path3 = new GraphicsPath();
            GraphicsPath path4 = new GraphicsPath();
            Pen mypen = new Pen(mBevelColor[0]);
            Pen mypen2 = new Pen(mBevelColor[1]);
            Pen mypen3 = new Pen(mBevelColor[2]);
            Pen mypen4 = new Pen(mBevelColor[3]);
            int iindex = intButtonTrayIndex;
            LinearGradientBrush MyBrushRect = new LinearGradientBrush(picBtnX.ClientRectangle, mButtonTrayColor[iindex, 0], mButtonTrayColor[iindex, 1], mintDegree[iindex]);
            g.FillRectangle(MyBrushRect, picBtnX.ClientRectangle);
            Font f = new Font("Microsoft Sans Serif", 9F);
            // Integer division leaves any remainder uncovered at the right. For example, a width
            // of 301 split into 3 tabs gives 100 pixels each, with 1 pixel left over.
            var itraywidth = picBtnX.Width / intCount;
            var itraystart = 0;
            var itrayheight = picBtnX.Height;
            for (var index = 0; index < intCount; index++)
            {
                // Each tab has a top band of 20% running from colour 0 to colour 1, a 3% strip of
                // solid colour 1, and the rest running back to colour 0. For a height of 50 this
                // gives 10 and 2 pixels, because Convert.ToInt32 rounds 1.5 to the even value 2.
                var iheight1 = Convert.ToInt32(itrayheight * .2);
                var iheight2 = Convert.ToInt32(itrayheight * 0.03);
                r = new Rectangle(index * itraywidth, 0, itraywidth, iheight1);
                var r2 = new Rectangle(index * itraywidth, iheight1, itraywidth, iheight2);
                var r3 = new Rectangle(index * itraywidth, iheight1 + iheight2, itraywidth, itrayheight - iheight1 - iheight2);
                MyBrushRect = new LinearGradientBrush(r, mButtonTrayColor[iindex, 0], mButtonTrayColor[iindex, 1], 90F);
                g.FillRectangle(MyBrushRect, r);
                MyBrushRect = new LinearGradientBrush(r2, mButtonTrayColor[iindex, 1], mButtonTrayColor[iindex, 1], 90F);
                g.FillRectangle(MyBrushRect, r2);
                MyBrushRect = new LinearGradientBrush(r3, mButtonTrayColor[iindex, 1], mButtonTrayColor[iindex, 0], 90F);
                g.FillRectangle(MyBrushRect, r3);
                c = 0;
                // This adds one line per pixel of thickness, each inset by c from its edge. The
                // four paths hold the top, bottom, left and right edges and take mBevelColor 0 to
                // 3.
                while (c < (intBorderThickness - itraystart))
                {
                    p.X = index * itraywidth + c;
                    p.Y = c;
                    pp.X = (index + 1) * itraywidth - c;
                    pp.Y = c;
                    path.AddLine(p, pp);
                    p.X = index * itraywidth + c;
                    p.Y = picBtnX.Height - c;
                    pp.X = (index + 1) * itraywidth - c;
                    pp.Y = picBtnX.Height - c;
                    path2.AddLine(p, pp);
                    p.X = index * itraywidth + c;
                    p.Y = c;
                    pp.X = index * itraywidth + c;
                    pp.Y = picBtnX.Height - c;
                    path3.AddLine(p, pp);
                    p.X = (index + 1) * itraywidth - c;
                    p.Y = c;
                    pp.X = (index + 1) * itraywidth - c;
                    pp.Y = picBtnX.Height - c;
                    path4.AddLine(p, pp);
                    path.CloseFigure();
                    path2.CloseFigure();
                    path3.CloseFigure();
                    path4.CloseFigure();
                    c += 1;
                }
                MyBrushRect.Dispose();
                // The paths are never reset between tabs, so each DrawPath also redraws the lines
                // of every earlier tab.
                g.DrawPath(mypen, path);
                g.DrawPath(mypen2, path2);
                g.DrawPath(mypen3, path3);
                g.DrawPath(mypen4, path4);
                f = new Font("Microsoft Sans Serif", 11F);
                // The text box starts after the bevel and 6 pixels below the tab top.
                r.X += intBorderThickness;
                r.Y = r.Y + 6;
                r.Height = itrayheight;
                var r1 = r;
                r1.X = r.X + 1;
                r1.Y = r.Y + 5;
                r1.Height = itrayheight;
                var fontbrush = new SolidBrush(mButtonTrayColor[iindex, 2]);
                var strText = mstrButtonText[intButtonTrayIndex, index];
                var roundpath = new GraphicsPath();
                var fontname = "Arial";
                var fsize = f.Size + 4;
                var iStyle = 0;
                var imeasuredWidth = 0F;
                var imeasuredHeight = 0F;
                // The width is measured in Arial at the current size plus 4. That measurement only
                // decides the centring offset.
                GetTextSizeFromGraphicsPath(strText, fontname, fsize, iStyle, out imeasuredWidth, out imeasuredHeight);
                var iText_Width = Convert.ToInt32(imeasuredWidth);
                if (itraywidth > iText_Width)
                {
                    // The text is centred only when it is narrower than the tab. For example, a
                    // tab of 120 with text 60 wide shifts it right by 30, while wider text stays
                    // left-aligned.
                    var ioffset = Convert.ToInt32((itraywidth - iText_Width) / 2);
                    r.X += ioffset;
                }
                g.DrawString(Convert.ToString(strText), f, fontbrush, r, StringFormat.GenericTypographic);
            }
            picBtnX.Image = objbitmap;
            g.Dispose();
            // The bitmap is not disposed because picBtnX now displays it.
            objbitmap = null;
            f.Dispose();
            path.Dispose();
            path2.Dispose();
            path3.Dispose();
            path4.Dispose();
            mypen.Dispose();
            mypen2.Dispose();
        }
        private void LoadPrintSettings()
        {
            if (File.Exists(mstrPrinterSettingsFileSpec))
            {
                string[] arrData = File.ReadAllLines(mstrPrinterSettingsFileSpec);
                txtPrinterXScale.Text = arrData[0];
                txtPrinterYScale.Text = arrData[1];
                mdblPrinterXScale = Convert.ToDouble(txtPrinterXScale.Text);
                mdblPrinterYScale = Convert.ToDouble(txtPrinterYScale.Text);
            }

            // The 2.54 defaults apply only when the file is missing and the text boxes are still
            // empty.
            if (txtPrinterXScale.Text.Trim() == "")
            {
                txtPrinterXScale.Text = "2.54";
                mdblPrinterXScale = 2.54;
            }

            if (txtPrinterYScale.Text.Trim() == "")
            {
                txtPrinterYScale.Text = "2.54";
                mdblPrinterYScale = 2.54;
            }
        }
        private void btnSavePrintSettings_Click(object sender, EventArgs e)
        {
            // Parsing happens before writing, so invalid text throws and the existing settings
            // file is left untouched.
            mdblPrinterXScale = Convert.ToDouble(txtPrinterXScale.Text);
            mdblPrinterYScale = Convert.ToDouble(txtPrinterYScale.Text);
            // The text is written in the two-line layout that LoadPrintSettings reads back. Both
            // sides use the current culture's number format.
            string strTxt = txtPrinterXScale.Text + "\r\n";
            strTxt = strTxt + txtPrinterYScale.Text + "\r\n";
            var FileToSave = new StreamWriter(mstrPrinterSettingsFileSpec);
            FileToSave.Write(strTxt);
            FileToSave.Close();
        }
        private void btnCloseIronOnTransfer_Click(object sender, EventArgs e)
        {
            HideAllPanels();
            picIronOnTransfer.Visible = false;
            picIronOnTransfer.SendToBack();
            picPCB.Visible = true;
            picPCB.BringToFront();
        }
        private void toolTipsOnOffToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The flag flips between 0 and 1, which also stops or starts the tooltip timer. Any
            // other value changes nothing here but is still saved.
            if (mintTurnOffToolTips == 0)
            {
                mintTurnOffToolTips = 1;
                ((ToolStripMenuItem)(sender)).Checked = true;
                ((ToolStripMenuItem)(sender)).CheckState = CheckState.Checked;
                tmrToolTips.Stop();
                picToolTips.Visible = false;
            }
            else if (mintTurnOffToolTips == 1)
            {
                mintTurnOffToolTips = 0;
                ((ToolStripMenuItem)(sender)).Checked = false;
                ((ToolStripMenuItem)(sender)).CheckState = CheckState.Unchecked;
                tmrToolTips.Start();
            }
            // The new state is saved right away so it survives a restart.
            SaveSetupData();
        }
        private void btnGenerateSolderMask_Click(object sender, EventArgs e)
        {
            // The toggle is keyed on mintShowingSolderMask. The mask is rendered into the same
            // picIronOnTransfer box and print panel as the transfer, so the print button prints
            // whichever was rendered last.
            if (mintShowingSolderMask == 0)
            {
                HideAllPanels();
                mintGenerateSolderMask = 1;
                // As with the transfer, the bounds are seeded so the mask redraw sets the area
                // that PrintPage crops to.
                mdblDrawingBoundsX1 = 9999; mdblDrawingBoundsY1 = 9999;
                mdblDrawingBoundsX2 = 0; mdblDrawingBoundsY2 = 0;
                RePathAndReDrawSolderMask(1, 0, 1);
                picTrace.Visible = false;
                picPCB.Visible = false;
                picIronOnTransfer.Visible = true;
                picIronOnTransfer.BringToFront();
                pnlPrintTonerTransfer.Visible = true;
                pnlPrintTonerTransfer.BringToFront();
                mintGenerateSolderMask = 0;
                mintShowingSolderMask = 1;
            }
            else if (mintShowingSolderMask == 1)
            {
                HideAllPanels();
                mintShowingSolderMask = 0;
                picPCB.Visible = true;
                pnlPrintTonerTransfer.Visible = false;
                pnlPrintTonerTransfer.SendToBack();
                picToolTips.Visible = false;
                picToolTips.SendToBack();
                picTrace.Visible = false;
            }
        }
        private void deleteAllImagesInPCBMakerReadDirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int intcount = 0;
            string[] strarr = new string[1000];
            int iImageCountDeleted = 0;
            // Only files directly inside each first-level folder are deleted. When a folder has
            // nested subfolders, the delete pass runs once per subfolder over that same
            // first-level folder, and files inside the subfolders are not touched.
            string strPCBMakerReadDir = @"C:\ProgramData\PCBMakerRead\Components\Component Images";
            if (Directory.Exists(strPCBMakerReadDir))
            {
                var arrfiles = Directory.GetDirectories(strPCBMakerReadDir);
                for (var index = 0; index < arrfiles.Length; index++)
                {
                    if (arrfiles[index] != "" && arrfiles[index] != null)
                    {
                        var strfilename = Path.GetFileNameWithoutExtension(arrfiles[index]);
                        // Folder names are recorded in a fixed array of 1000 slots. A 1001st
                        // folder throws an IndexOutOfRangeException.
                        strarr[intcount] = strfilename;
                        intcount++;
                        var strdir = strPCBMakerReadDir + @"\" + strfilename;
                        if (Directory.Exists(strdir))
                        {
                            var arrsubfolders = Directory.GetDirectories(strdir, "*", SearchOption.AllDirectories);
                            if (arrsubfolders.Length > 0)
                            {
                                for (var i = 0; i < arrsubfolders.Length; i++)
                                {
                                    if (arrsubfolders[i] != "" && arrsubfolders[i] != null)
                                    {
                                        var arrimages = Directory.GetFiles(arrfiles[index]);
                                        foreach (var path in arrimages)
                                        {
                                            System.IO.File.Delete(path);
                                            iImageCountDeleted++;
                                            var strFileNameWithoutPath = Path.GetFileName(path);
                                            // Progress is shown by borrowing txtPCBName for the
                                            // current file name and btnImport for the running
                                            // count. DoEvents lets the form repaint during long
                                            // runs.
                                            txtPCBName.Text = strFileNameWithoutPath;
                                            txtPCBName.Refresh();
                                            btnImport.Text = iImageCountDeleted.ToString();
                                            btnImport.Refresh();
                                            Application.DoEvents();
                                        }
                                    }
                                }
                            }
                            else
                            {
                                var arrimages = Directory.GetFiles(arrfiles[index]);
                                foreach (var path in arrimages)
                                {
                                    System.IO.File.Delete(path);
                                    iImageCountDeleted++;
                                    var strFileNameWithoutPath = Path.GetFileName(path);
                                    txtPCBName.Text = strFileNameWithoutPath;
                                    txtPCBName.Refresh();
                                    btnImport.Text = iImageCountDeleted.ToString();
                                    btnImport.Refresh();
                                    Application.DoEvents();
                                }
                            }
                        }
                    }
                }
            }
        }
        private void btnSaveComponent_Click(object sender, EventArgs e)
        {
            // The component is saved before held keys are released.
            SaveComponent();
            UnstickAllKeyDowns();
        }
        protected override void Dispose(bool disposing)
        {
            // This follows the standard Forms pattern: the designer's components container is
            // disposed only when called from Dispose(), not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
