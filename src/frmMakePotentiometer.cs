/*
 * Makes a potentiometer: a square body with a round knob and three pins along the bottom matrix
 * row. The last name and spacing are remembered in a small settings file. The part is saved
 * through frmMakeMiscComponents.SaveMadeComponent.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PCBMaker
{
    public partial class frmMakePotentiometer : Form
    {
        public frmMakePotentiometer()
        {
            this.InitializeComponent();
        }

        private void frmMakePotentiometer_Load(object sender, EventArgs e)
        {
            // When there is no settings file, the boxes keep their designer values.
            if (File.Exists(frmMain.mstrLastPotentiometerMadeFileSpec))
            {
                string[] astrFileList = File.ReadAllLines(frmMain.mstrLastPotentiometerMadeFileSpec);
                this.txtPotentiometerName.Text = astrFileList[0];
                this.txtPinSpacing.Text = astrFileList[1];
            }
        }

        private void btnMakePotentiometer_Click(object sender, EventArgs e)
        {
            int intPinSpacing = Convert.ToInt32(this.txtPinSpacing.Text);
            if (intPinSpacing < 1)
            {
                MessageBox.Show("The pins must be at least 1 matrix hole apart.");
                return;
            }

            //a square body with the knob in it and the three pins along its bottom row
            int intColumns = (intPinSpacing * 2) + 1;
            // Spacing 2 gives 5 columns and a 125 px square. The pins then sit in columns 0, 2 and
            // 4.
            int intImageSize = intColumns * 25;
            Bitmap bmpNewPotentiometer = new Bitmap(intImageSize, intImageSize);
            Graphics gNewPotentiometer = Graphics.FromImage(bmpNewPotentiometer);
            SolidBrush brBody = new SolidBrush(Color.FromArgb(255, 30, 60, 130));
            SolidBrush brKnob = new SolidBrush(Color.FromArgb(255, 220, 220, 220));
            gNewPotentiometer.FillRectangle(brBody, 0, 0, intImageSize, intImageSize);
            // The knob is half the body wide and centred horizontally, then raised 12 px so it
            // stays clear of the pad row along the bottom.
            gNewPotentiometer.FillEllipse(brKnob, intImageSize / 4, intImageSize / 4 - 12, intImageSize / 2, intImageSize / 2);
            gNewPotentiometer.Dispose();
            brBody.Dispose();
            brKnob.Dispose();

            // This is the index of the first hole in the bottom row (row intColumns − 1). The pins
            // are placed at offsets 0, s and 2s from it.
            int intPinRow = (intColumns - 1) * frmMain.mintMatrixHoleColumnCount;
            int[] aintPinHoles = new int[] { intPinRow, intPinRow + intPinSpacing, intPinRow + (intPinSpacing * 2) };

            // The type string also serves as the library folder name, Potentiometer.
            frmMakeMiscComponents.SaveMadeComponent(bmpNewPotentiometer, "Potentiometer", this.txtPotentiometerName.Text.Trim(), aintPinHoles);
            this.picNewPotentiometer.Size = bmpNewPotentiometer.Size;
            this.picNewPotentiometer.Image = bmpNewPotentiometer;

            // Name and pin spacing, one per line, read back by frmMakePotentiometer_Load.
            File.WriteAllText(frmMain.mstrLastPotentiometerMadeFileSpec, this.txtPotentiometerName.Text + "\r\n" + this.txtPinSpacing.Text + "\r\n");
        }
    }
}
