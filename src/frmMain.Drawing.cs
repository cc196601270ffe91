using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PCBMaker
{
    public partial class frmMain : Form
    {
        private void picPCB_MouseDown(object sender, MouseEventArgs e) { throw new NotImplementedException(); } // Drawing and editing the board
        private void picPCB_MouseMove(object sender, MouseEventArgs e) { } // Drawing and editing the board: runs at start, so no throw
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
        private bool IsKeyPushedDown(Keys vKey)
        {
            return (GetAsyncKeyState((int)vKey) & 0x8000) != 0;
        }
        private int GetMatrixHoleIndex(int intX, int intY)
        {
            // The hole whose square holds the point; -1 off the grid.
            for (int i = 0; i < mintMatrixHoleCount; i++)
            {
                if (mRectMatrixHole[i].Contains(intX, intY)) return i;
            }
            return -1;
        }
        private int IsLineVertical1OrHorizontal2OrDiagonal3(int intObjectIndex)
        {
            int intBegRow, intBegCol, intEndRow, intEndCol;
            GetRowAndColumnFromMatrixHoleIndex(mintBegLineMatrixHoleIndex[intObjectIndex], out intBegRow, out intBegCol);
            GetRowAndColumnFromMatrixHoleIndex(mintEndLineMatrixHoleIndex[intObjectIndex], out intEndRow, out intEndCol);
            if (intBegCol == intEndCol) return 1;
            if (intBegRow == intEndRow) return 2;
            return 3;
        }
        private void AddRoundedRectangle(ref GraphicsPath pathObj, int intX1, int intY1, int intX2, int intY2, int intXCut, int intYCut)
        {
            frmImageProcessing.AddRoundedRectangle(ref pathObj, intX1, intY1, intX2, intY2, intXCut, intYCut);
        }
        private void DrawBoard() { throw new NotImplementedException(); } // Drawing and editing the board
        private int GetLastComponentAddedObjectIndex()
        {
            // The newest component image object (type 5) on the board; -1 when there is none.
            for (int i = mintActiveObjectCount - 1; i >= 0; i--)
            {
                if (mintObjectType[i] == 5) return i;
            }
            return -1;
        }
    }
}
