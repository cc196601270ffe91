/*
 * Builds a dual-row chip image and its list of pin matrix holes from the entered name, pin count
 * and row spacing. The result is passed to frmMakeMiscComponents.SaveMadeComponent and shown in
 * the picture box. The inputs are written to a file that the Load handler reads back to refill the
 * form.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PCBMaker
{
    public partial class frmMakeICChip : Form
    {
        public frmMakeICChip()
        {
            this.InitializeComponent();
        }

        private void frmMakeICChip_Load(object sender, EventArgs e)
        {
            // DIP packages are 0.3 or 0.6 inch wide, 3 or 6 matrix holes between the pin rows.
            this.cboRowSpacing.Items.Add("3");
            this.cboRowSpacing.Items.Add("6");
            this.cboRowSpacing.SelectedIndex = 0;

            // The file needs at least three lines, as btnMakeICChip_Click writes it.
            if (File.Exists(frmMain.mstrLastChipMadeFileSpec))
            {
                string[] astrFileList = File.ReadAllLines(frmMain.mstrLastChipMadeFileSpec);
                this.txtChipName.Text = astrFileList[0];
                this.txtNumberOfPins.Text = astrFileList[1];
                this.cboRowSpacing.Text = astrFileList[2];
            }
        }

        private void btnMakeICChip_Click(object sender, EventArgs e)
        {
            // Text that is not a whole number throws here, before the check below.
            int intNumberOfPins = Convert.ToInt32(this.txtNumberOfPins.Text);
            int intRowSpacing = Convert.ToInt32(this.cboRowSpacing.Text);

            // For example, 14 pins pass, while 7 or 0 are rejected.
            if (intNumberOfPins < 2 || intNumberOfPins % 2 != 0 || intRowSpacing < 1)
            {
                MessageBox.Show("An IC chip has an even number of pins in two rows at least 1 matrix hole apart.");
                return;
            }

            string strChipName = this.txtChipName.Text.Trim();
            int intPinsPerRow = intNumberOfPins / 2;
            // Each matrix hole is 25 pixels. Fourteen pins with spacing 3 give an image 175 wide
            // and 100 high.
            int intImageWidth = intPinsPerRow * 25;
            int intImageHeight = (intRowSpacing + 1) * 25;

            Bitmap bmpNewChip = new Bitmap(intImageWidth, intImageHeight);
            Graphics gNewChip = Graphics.FromImage(bmpNewChip);
            SolidBrush brChipBody = new SolidBrush(Color.FromArgb(255, 30, 30, 30));
            SolidBrush brNotch = new SolidBrush(Color.FromArgb(255, 70, 70, 70));
            Font fontChipName = new Font("Microsoft Sans Serif", 8);

            //body between the pin rows, with the notch on the pin 1 end
            gNewChip.FillRectangle(brChipBody, 0, 12, intImageWidth, intImageHeight - 24);
            // The notch circle is centred on the left edge, so its left half falls outside the
            // image.
            gNewChip.FillEllipse(brNotch, -8, (intImageHeight / 2) - 8, 16, 16);
            gNewChip.DrawString(strChipName, fontChipName, Brushes.White, 10, (intImageHeight / 2) - 7);

            // Pin 1 is bottom left; the pins count along the bottom row, then back along the top.
            int[] aintPinHoles = new int[intNumberOfPins];
            for (int i = 0; i < intPinsPerRow; i++)
            {
                // Each hole index is row times mintMatrixHoleColumnCount plus column. With 8 pins
                // and spacing 3, pins 0 to 3 are holes 3C to 3C+3, where C is the column count.
                // Pins 7 down to 4 are holes 0 to 3, so pin index 4 sits at the top-right hole 3.
                aintPinHoles[i] = intRowSpacing * frmMain.mintMatrixHoleColumnCount + i;
                aintPinHoles[intNumberOfPins - 1 - i] = i;
            }

            // The drawing objects are released, but the bitmap stays alive for saving and display.
            gNewChip.Dispose();
            brChipBody.Dispose();
            brNotch.Dispose();
            fontChipName.Dispose();

            frmMakeMiscComponents.SaveMadeComponent(bmpNewChip, "IC/DIP", strChipName, aintPinHoles);
            this.picNewICChip.Size = bmpNewChip.Size;
            this.picNewICChip.Image = bmpNewChip;

            // Name, pins and row spacing, one per line, read back by frmMakeICChip_Load.
            File.WriteAllText(frmMain.mstrLastChipMadeFileSpec, this.txtChipName.Text + "\r\n" + this.txtNumberOfPins.Text + "\r\n" + this.cboRowSpacing.Text + "\r\n");
        }
    }
}
