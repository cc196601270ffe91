/*
 * Makes an axial resistor: a lead drawn between two pins in the top matrix row, with a body over
 * its middle. The part is saved through frmMakeMiscComponents.SaveMadeComponent, and the last name
 * and spacing are remembered.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PCBMaker
{
    public partial class frmMakeResistor : Form
    {
        public frmMakeResistor()
        {
            this.InitializeComponent();
        }

        private void frmMakeResistor_Load(object sender, EventArgs e)
        {
            // When there is no settings file, the boxes keep their designer values.
            if (File.Exists(frmMain.mstrLastResistorMadeFileSpec))
            {
                string[] astrFileList = File.ReadAllLines(frmMain.mstrLastResistorMadeFileSpec);
                this.txtResistorName.Text = astrFileList[0];
                this.txtPinSpacing.Text = astrFileList[1];
            }
        }

        private void btnMakeResistor_Click(object sender, EventArgs e)
        {
            int intPinSpacing = Convert.ToInt32(this.txtPinSpacing.Text);
            if (intPinSpacing < 1)
            {
                MessageBox.Show("The pins must be at least 1 matrix hole apart.");
                return;
            }

            // Spacing s spans s+1 hole cells. For s=3 the image is 100 px wide and the pin centres
            // fall at 12 and 87 px.
            int intImageWidth = (intPinSpacing + 1) * 25;
            Bitmap bmpNewResistor = new Bitmap(intImageWidth, 25);
            Graphics gNewResistor = Graphics.FromImage(bmpNewResistor);
            Pen penLead = new Pen(Color.FromArgb(255, 160, 160, 160), 3.0f);
            SolidBrush brBody = new SolidBrush(Color.FromArgb(255, 210, 180, 130));

            //lead from pin to pin, with the body between the pins
            gNewResistor.DrawLine(penLead, 12, 12, intImageWidth - 13, 12);
            // The body runs from 20 px to 20 px short of the right edge. At spacing 1 (50 px) it
            // is only 10 px wide.
            gNewResistor.FillRectangle(brBody, 20, 6, intImageWidth - 40, 13);
            gNewResistor.Dispose();
            penLead.Dispose();
            brBody.Dispose();

            // Holes 0 and s are in the first matrix row, matching the single 25 px row of the
            // image.
            frmMakeMiscComponents.SaveMadeComponent(bmpNewResistor, "Resistor", this.txtResistorName.Text.Trim(), new int[] { 0, intPinSpacing });
            this.picNewResistor.Size = bmpNewResistor.Size;
            this.picNewResistor.Image = bmpNewResistor;

            // Name and pin spacing, one per line, read back by frmMakeResistor_Load.
            File.WriteAllText(frmMain.mstrLastResistorMadeFileSpec, this.txtResistorName.Text + "\r\n" + this.txtPinSpacing.Text + "\r\n");
        }
    }
}
