/*
 * Makes a three-pin transistor: a half-round body whose flat edge sits above a row of three
 * adjacent pins. The chosen type becomes a subfolder under Transistor. The last name and type are
 * remembered and restored when the window loads.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PCBMaker
{
    public partial class frmMakeTransistor : Form
    {
        public frmMakeTransistor()
        {
            this.InitializeComponent();
        }

        private void frmMakeTransistor_Load(object sender, EventArgs e)
        {
            // The same classes the components panel lists under Transistor.
            this.cboTransistorType.Items.Add("Low Power");
            this.cboTransistorType.Items.Add("Medium Power");
            this.cboTransistorType.Items.Add("High Power");
            this.cboTransistorType.Items.Add("Big MOSFET");
            this.cboTransistorType.Items.Add("IGBT");
            this.cboTransistorType.Items.Add("Thyristor");
            // Selecting the first item means the type is never blank, even when no settings file
            // exists.
            this.cboTransistorType.SelectedIndex = 0;

            if (File.Exists(frmMain.mstrLastTransistorMadeFileSpec))
            {
                string[] astrFileList = File.ReadAllLines(frmMain.mstrLastTransistorMadeFileSpec);
                this.txtTransistorName.Text = astrFileList[0];
                this.cboTransistorType.Text = astrFileList[1];
            }
        }

        private void btnMakeTransistor_Click(object sender, EventArgs e)
        {
            string strTransistorName = this.txtTransistorName.Text.Trim();
            // Unlike the other makers, this one refuses an empty name before anything is drawn or
            // saved.
            if (strTransistorName == "")
            {
                MessageBox.Show("Enter a Transistor Name first.");
                return;
            }

            //three pins in a row along the flat side of the body
            Bitmap bmpNewTransistor = new Bitmap(75, 50);
            Graphics gNewTransistor = Graphics.FromImage(bmpNewTransistor);
            SolidBrush brBody = new SolidBrush(Color.FromArgb(255, 30, 30, 30));
            // The rectangle is 99 px tall, and the sweep from 180° through 180° keeps only its top
            // half. That leaves a dome filling the 75×50 image with its flat side on the bottom
            // edge.
            gNewTransistor.FillPie(brBody, 0, 0, 74, 99, 180, 180);
            gNewTransistor.Dispose();
            brBody.Dispose();

            int intPinRow = frmMain.mintMatrixHoleColumnCount;
            // The pins go in the second matrix row (index = column count + column), in columns 0,
            // 1 and 2 under the three 25 px image columns.
            int[] aintPinHoles = new int[] { intPinRow, intPinRow + 1, intPinRow + 2 };

            // The "/" is turned into a folder separator by SaveMadeComponent, so the part lands in
            // a folder such as Transistor\Low Power.
            frmMakeMiscComponents.SaveMadeComponent(bmpNewTransistor, "Transistor/" + this.cboTransistorType.Text, strTransistorName, aintPinHoles);
            this.picNewTransistor.Size = bmpNewTransistor.Size;
            this.picNewTransistor.Image = bmpNewTransistor;

            // Name and type, one per line, read back by frmMakeTransistor_Load.
            File.WriteAllText(frmMain.mstrLastTransistorMadeFileSpec, this.txtTransistorName.Text + "\r\n" + this.cboTransistorType.Text + "\r\n");
        }
    }
}
