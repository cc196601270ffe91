/*
 * Builds simple two- or three-pin parts, a plain rectangle or a round capacitor can, and holds
 * SaveMadeComponent, which the potentiometer, resistor and transistor makers also call. Load picks
 * the component type and the settings file from the window title, then refills the text boxes from
 * that file. A click checks the pin count and spacing, draws the body, turns rows and spacing into
 * matrix hole indices, and passes them to SaveMadeComponent. It then shows the bitmap and writes
 * the settings back. SaveMadeComponent draws pads onto the bitmap, then writes the PNG, the text
 * object and their encoded copies under the type's folders.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace PCBMaker
{
    public partial class frmMakeMiscComponents : Form
    {
        /// <summary>
        /// Stays "Misc" unless Load switches it to "Capacitor"; it names the library subfolder and
        /// also picks the capacitor shape in the click handler.
        /// </summary>
        private string mstrComponentType = "Misc";
        private string mstrLastMadeFileSpec = "";

        public frmMakeMiscComponents()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Shared by the component makers. Draws a pad on each pin hole, saves the image as
        /// Components\Component Images\type\name.png and writes Components\Component Objects\type\name.txt
        /// in the line order LoadComponentIntoEditor reads.
        /// </summary>
        public static void SaveMadeComponent(Bitmap bmpComponent, string strComponentType, string strComponentName, int[] aintPinHoles)
        {
            // Draws straight onto the caller's bitmap, so the caller's preview shows the pads too.
            Graphics gComponent = Graphics.FromImage(bmpComponent);
            Image imgGoldMetal4 = Image.FromFile(frmMain.mstrAppDataDir + @"\GUI\Textures\GoldMetal4.jpg");
            SolidBrush brPadRing = new SolidBrush(Color.FromArgb(255, 100, 100, 100));

            // Layout: name, image file, type, rotation, X, Y, width, height and pin count, then
            // one blank line per pin, then the hole count with six lines per hole.
            string strComponentText = strComponentName + "\r\n" + strComponentName + ".png" + "\r\n" + strComponentType + "\r\n";
            strComponentText += "0" + "\r\n" + "0" + "\r\n" + "0" + "\r\n"; //rotation, X, Y
            strComponentText += bmpComponent.Width + "\r\n" + bmpComponent.Height + "\r\n" + aintPinHoles.Length + "\r\n";
            // Built apart from strComponentText so that all the blank pin lines come before the
            // hole block when the two are joined.
            string strHoles = aintPinHoles.Length + "\r\n";

            for (int i = 0; i < aintPinHoles.Length; i++)
            {
                Point pntLocation = frmMain.GetXYLocationPointOfMatrixHole(aintPinHoles[i]);
                // The 17 px ring at offset 4 and the 9 px gold disc at offset 8 both centre in a
                // 25 px cell (4+17+4 = 8+9+8 = 25).
                gComponent.FillEllipse(brPadRing, pntLocation.X + 4, pntLocation.Y + 4, 17, 17);
                gComponent.DrawImage(imgGoldMetal4, pntLocation.X + 8, pntLocation.Y + 8, 9, 9);

                strComponentText += "\r\n"; //pin description
                // Each hole record is its index, "1.0", the pixel X and Y, then 25 and 25.
                strHoles += aintPinHoles[i] + "\r\n" + "1.0" + "\r\n" + pntLocation.X + "\r\n" + pntLocation.Y + "\r\n" + "25" + "\r\n" + "25" + "\r\n";
            }

            // A nested type such as "Transistor/Low Power" becomes the subfolder path
            // Transistor\Low Power.
            string strLibraryPath = strComponentType.Replace("/", "\\");
            string strComponentImagesPath = frmMain.mstrAppDataDir + @"\Components\Component Images\" + strLibraryPath;
            string strComponentObjectsPath = frmMain.mstrAppDataDir + @"\Components\Component Objects\" + strLibraryPath;
            frmMain.MkDir(strComponentImagesPath);
            frmMain.MkDir(strComponentObjectsPath);

            bmpComponent.Save(strComponentImagesPath + "\\" + strComponentName + ".png", ImageFormat.Png);
            // File.WriteAllText replaces any earlier object file of the same type and name.
            File.WriteAllText(strComponentObjectsPath + "\\" + strComponentName + ".txt", strComponentText + strHoles);

            // The encoded twins, which the components panel and the editor's edit mode read.
            frmMain.MkDir(strComponentImagesPath.Replace("Component Images", "Component Images Encrypted"));
            frmMain.MkDir(strComponentObjectsPath.Replace("Component Objects", "Component Objects Encrypted"));
            // Takes the PNG's path, so it has to run after the Save above has written that file.
            frmMain.SaveImageAsEncryptedText(strComponentImagesPath + "\\" + strComponentName + ".png");
            File.WriteAllText(strComponentObjectsPath.Replace("Component Objects", "Component Objects Encrypted") + "\\" + strComponentName + ".enc", frmMain.Ren3ASP(strComponentText + strHoles));

            imgGoldMetal4.Dispose();
            brPadRing.Dispose();
            gComponent.Dispose();
        }

        private void frmMakeMiscComponents_Load(object sender, EventArgs e)
        {
            // "Make Capacitor" opens this window with its title set to "Make Capacitor".
            mstrLastMadeFileSpec = frmMain.mstrLastMiscComponentMadeFileSpec;
            // Needs an exact title match; any other title keeps the Misc type and its settings
            // file.
            if (this.Text == "Make Capacitor")
            {
                mstrComponentType = "Capacitor";
                mstrLastMadeFileSpec = frmMain.mstrLastCapacitorMadeFileSpec;
                this.btnMakeComponent.Text = "Make Capacitor";
            }

            // When there is no settings file, the boxes keep their designer values.
            if (File.Exists(mstrLastMadeFileSpec))
            {
                string[] astrFileList = File.ReadAllLines(mstrLastMadeFileSpec);
                this.txtComponentName.Text = astrFileList[0];
                this.txtNumberOfPins.Text = astrFileList[1];
                this.txtPinSpacing.Text = astrFileList[2];
            }
        }

        private void btnMakeComponent_Click(object sender, EventArgs e)
        {
            // Text that is not a number makes Convert.ToInt32 throw before the range check runs.
            int intNumberOfPins = Convert.ToInt32(this.txtNumberOfPins.Text);
            int intPinSpacing = Convert.ToInt32(this.txtPinSpacing.Text);

            if (intNumberOfPins < 2 || intNumberOfPins > 3 || intPinSpacing < 1)
            {
                MessageBox.Show("A part has 2 or 3 pins, at least 1 matrix hole apart.");
                return;
            }

            // Example: 3 pins at spacing 2 give 5 columns, a 125 px wide image, and pins in
            // columns 0, 2 and 4.
            int intColumns = (intNumberOfPins - 1) * intPinSpacing + 1;
            int intImageWidth = intColumns * 25;
            int intImageHeight = 25;
            int intPinRow = 0;
            if (mstrComponentType == "Capacitor")
            {
                //a round can with the pins in its middle row
                intImageHeight = intImageWidth;
                // Integer division picks the middle row: 5 columns give row 2. With 2 columns (2
                // pins, spacing 1) it gives row 0.
                intPinRow = (intColumns - 1) / 2;
            }

            Bitmap bmpComponent = new Bitmap(intImageWidth, intImageHeight);
            Graphics gComponent = Graphics.FromImage(bmpComponent);
            SolidBrush brBody = new SolidBrush(Color.FromArgb(255, 50, 40, 40));
            if (mstrComponentType == "Capacitor")
            {
                brBody.Color = Color.FromArgb(255, 20, 40, 110);
                // The width and height are reduced by 1 so the ellipse stays inside the bitmap's
                // last pixel row and column.
                gComponent.FillEllipse(brBody, 0, 0, intImageWidth - 1, intImageHeight - 1);
            }
            else
            {
                gComponent.FillRectangle(brBody, 0, 0, intImageWidth, intImageHeight);
            }
            brBody.Dispose();
            gComponent.Dispose();

            int[] aintPinHoles = new int[intNumberOfPins];
            for (int i = 0; i < intNumberOfPins; i++)
            {
                // Hole index = row × matrix column count + column. For row 2 and spacing 2, that
                // is 2·count, 2·count+2 and 2·count+4.
                aintPinHoles[i] = intPinRow * frmMain.mintMatrixHoleColumnCount + i * intPinSpacing;
            }

            // The name is trimmed for the file names, but the settings file below keeps the
            // untrimmed text.
            SaveMadeComponent(bmpComponent, mstrComponentType, this.txtComponentName.Text.Trim(), aintPinHoles);
            this.picNewComponent.Size = bmpComponent.Size;
            this.picNewComponent.Image = bmpComponent;

            // Name, pins and spacing, one per line, read back by frmMakeMiscComponents_Load.
            File.WriteAllText(mstrLastMadeFileSpec, this.txtComponentName.Text + "\r\n" + this.txtNumberOfPins.Text + "\r\n" + this.txtPinSpacing.Text + "\r\n");
        }
    }
}
