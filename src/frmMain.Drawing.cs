using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PCBMaker
{
    public partial class frmMain : Form
    {
        private void picPCB_MouseDown(object sender, MouseEventArgs e) { throw new NotImplementedException(); } // Drawing and editing the board
        private void picPCB_MouseMove(object sender, MouseEventArgs e) { throw new NotImplementedException(); } // Drawing and editing the board
        private void picPCB_MouseUp(object sender, MouseEventArgs e) { throw new NotImplementedException(); } // Drawing and editing the board
        private void frmMain_MouseDown(object sender, MouseEventArgs e) { throw new NotImplementedException(); } // Drawing and editing the board
        private void btnAddDrillHolesMode_Click(object sender, EventArgs e) { throw new NotImplementedException(); } // Drawing and editing the board
        private void btnAddScrewHolesMode_Click(object sender, EventArgs e) { throw new NotImplementedException(); } // Drawing and editing the board
        private void btnAddPerimeterCutsMode_Click(object sender, EventArgs e) { throw new NotImplementedException(); } // Drawing and editing the board
        private void btnText_Click(object sender, EventArgs e) { throw new NotImplementedException(); } // Drawing and editing the board
        private void btnSelectMode_Click(object sender, EventArgs e) { throw new NotImplementedException(); } // Drawing and editing the board
        private void btnUndo_Click(object sender, EventArgs e) { throw new NotImplementedException(); } // Drawing and editing the board
        private void btnRedo_Click(object sender, EventArgs e) { throw new NotImplementedException(); } // Drawing and editing the board
        private void btnClear_Click(object sender, EventArgs e) { throw new NotImplementedException(); } // Drawing and editing the board
        private void btnShowObjectList_Click(object sender, EventArgs e) { throw new NotImplementedException(); } // Drawing and editing the board
        private void frmMain_KeyDown(object sender, KeyEventArgs e) { throw new NotImplementedException(); } // Drawing and editing the board
        private void frmMain_KeyUp(object sender, KeyEventArgs e) { throw new NotImplementedException(); } // Drawing and editing the board
        private bool IsKeyPushedDown(Keys vKey) { throw new NotImplementedException(); } // Drawing and editing the board
        private int GetMatrixHoleIndex(int intX, int intY) { throw new NotImplementedException(); } // Drawing and editing the board
        private int IsLineVertical1OrHorizontal2OrDiagonal3(int intObjectIndex) { throw new NotImplementedException(); } // Drawing and editing the board
        private void AddRoundedRectangle(ref GraphicsPath pathObj, int intX1, int intY1, int intX2, int intY2, int intXCut, int intYCut) { throw new NotImplementedException(); } // Drawing and editing the board
        private void DrawBoard() { throw new NotImplementedException(); } // Drawing and editing the board
        private int GetLastComponentAddedObjectIndex() { throw new NotImplementedException(); } // Drawing and editing the board
    }
}
