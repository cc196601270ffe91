using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PCBMaker
{
    public partial class frmMain : Form
    {
        private void btnMovePicUp_MouseDown(object sender, MouseEventArgs e) { throw new NotImplementedException(); } // Component editor and library: make, edit and save components, pin map, references, move, encode
        private void btnMovePicUp_MouseUp(object sender, MouseEventArgs e) { throw new NotImplementedException(); } // Component editor and library: make, edit and save components, pin map, references, move, encode
        private void btnMovePicDown_MouseDown(object sender, MouseEventArgs e) { throw new NotImplementedException(); } // Component editor and library: make, edit and save components, pin map, references, move, encode
        private void btnMovePicDown_MouseUp(object sender, MouseEventArgs e) { throw new NotImplementedException(); } // Component editor and library: make, edit and save components, pin map, references, move, encode
        private void btnMovePicLeft_MouseDown(object sender, MouseEventArgs e) { throw new NotImplementedException(); } // Component editor and library: make, edit and save components, pin map, references, move, encode
        private void btnMovePicLeft_MouseUp(object sender, MouseEventArgs e) { throw new NotImplementedException(); } // Component editor and library: make, edit and save components, pin map, references, move, encode
        private void btnMovePicRight_MouseDown(object sender, MouseEventArgs e) { throw new NotImplementedException(); } // Component editor and library: make, edit and save components, pin map, references, move, encode
        private void btnMovePicRight_MouseUp(object sender, MouseEventArgs e) { throw new NotImplementedException(); } // Component editor and library: make, edit and save components, pin map, references, move, encode
        private void btnLargerX_MouseDown(object sender, MouseEventArgs e) { throw new NotImplementedException(); } // Component editor and library: make, edit and save components, pin map, references, move, encode
        private void btnLargerX_MouseUp(object sender, MouseEventArgs e) { throw new NotImplementedException(); } // Component editor and library: make, edit and save components, pin map, references, move, encode
        private void btnLargerY_MouseDown(object sender, MouseEventArgs e) { throw new NotImplementedException(); } // Component editor and library: make, edit and save components, pin map, references, move, encode
        private void btnLargerY_MouseUp(object sender, MouseEventArgs e) { throw new NotImplementedException(); } // Component editor and library: make, edit and save components, pin map, references, move, encode
        private void btnSmallerX_MouseDown(object sender, MouseEventArgs e) { throw new NotImplementedException(); } // Component editor and library: make, edit and save components, pin map, references, move, encode
        private void btnSmallerX_MouseUp(object sender, MouseEventArgs e) { throw new NotImplementedException(); } // Component editor and library: make, edit and save components, pin map, references, move, encode
        private void btnSmallerY_MouseDown(object sender, MouseEventArgs e) { throw new NotImplementedException(); } // Component editor and library: make, edit and save components, pin map, references, move, encode
        private void btnSmallerY_MouseUp(object sender, MouseEventArgs e) { throw new NotImplementedException(); } // Component editor and library: make, edit and save components, pin map, references, move, encode
        private void btnMakePicBigger_MouseDown(object sender, MouseEventArgs e) { throw new NotImplementedException(); } // Component editor and library: make, edit and save components, pin map, references, move, encode
        private void btnMakePicBigger_MouseUp(object sender, MouseEventArgs e) { throw new NotImplementedException(); } // Component editor and library: make, edit and save components, pin map, references, move, encode
        private void btnMakePicSmaller_MouseDown(object sender, MouseEventArgs e) { throw new NotImplementedException(); } // Component editor and library: make, edit and save components, pin map, references, move, encode
        private void btnMakePicSmaller_MouseUp(object sender, MouseEventArgs e) { throw new NotImplementedException(); } // Component editor and library: make, edit and save components, pin map, references, move, encode
        private void tmrUpdateScreen_Tick(object sender, EventArgs e) { throw new NotImplementedException(); } // Component editor and library: make, edit and save components, pin map, references, move, encode
        private void optBlackPen_CheckedChanged(object sender, EventArgs e) { throw new NotImplementedException(); } // Component editor and library: make, edit and save components, pin map, references, move, encode
        private void optWhitePen_CheckedChanged(object sender, EventArgs e) { throw new NotImplementedException(); } // Component editor and library: make, edit and save components, pin map, references, move, encode
        private void optRedPen_CheckedChanged(object sender, EventArgs e) { throw new NotImplementedException(); } // Component editor and library: make, edit and save components, pin map, references, move, encode
        private void txtComponentName_TextChanged(object sender, EventArgs e) { throw new NotImplementedException(); } // Component editor and library: make, edit and save components, pin map, references, move, encode
        private void btnCloseAddNewBoard_Click(object sender, EventArgs e) { throw new NotImplementedException(); } // Component editor and library: make, edit and save components, pin map, references, move, encode
        private void btnOpenComponentImageFilesDirectory_Click(object sender, EventArgs e) { throw new NotImplementedException(); } // Component editor and library: make, edit and save components, pin map, references, move, encode
        private void btnEnterPinMap_Click(object sender, EventArgs e) { throw new NotImplementedException(); } // Component editor and library: make, edit and save components, pin map, references, move, encode
        private void btnHidePinMap_Click(object sender, EventArgs e) { throw new NotImplementedException(); } // Component editor and library: make, edit and save components, pin map, references, move, encode
        private void DrawBoardFromAddingNewBoard(int intMode, int intX, int intY) { throw new NotImplementedException(); } // Component editor and library: make, edit and save components, pin map, references, move, encode
        private void LoadComponentImages() { throw new NotImplementedException(); } // Component editor and library: make, edit and save components, pin map, references, move, encode
        public static string Ren3ASP(string strText)
        {
            // Each character as four hex digits of its UTF-16 code, in reverse order: reversible, no key.
            System.Text.StringBuilder sb = new System.Text.StringBuilder(strText.Length * 4);
            for (int i = strText.Length - 1; i >= 0; i--)
            {
                sb.Append(((int)strText[i]).ToString("X4"));
            }
            return sb.ToString();
        }
        public static string DeRen3ASP(string strText)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder(strText.Length / 4);
            for (int i = strText.Length - 4; i >= 0; i -= 4)
            {
                sb.Append((char)Convert.ToInt32(strText.Substring(i, 4), 16));
            }
            return sb.ToString();
        }
    }
}
