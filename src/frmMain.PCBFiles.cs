using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PCBMaker
{
    public partial class frmMain : Form
    {
        private void btnSave_Click(object sender, EventArgs e) { throw new NotImplementedException(); } // PCB files: save, open, backups and revert, board pictures, 2nd layer
        private void lstPCBFiles_Click(object sender, EventArgs e) { throw new NotImplementedException(); } // PCB files: save, open, backups and revert, board pictures, 2nd layer
        private void btnShowPCBFiles_Click(object sender, EventArgs e) { throw new NotImplementedException(); } // PCB files: save, open, backups and revert, board pictures, 2nd layer
        private void btnRefreshPCBFileList_Click(object sender, EventArgs e) { throw new NotImplementedException(); } // PCB files: save, open, backups and revert, board pictures, 2nd layer
        private void btnOpenPCBFilesDirectory_Click(object sender, EventArgs e) { throw new NotImplementedException(); } // PCB files: save, open, backups and revert, board pictures, 2nd layer
        private void btnOpenPCBPicsDirectory_Click(object sender, EventArgs e) { throw new NotImplementedException(); } // PCB files: save, open, backups and revert, board pictures, 2nd layer
        private void btnSavePic_Click(object sender, EventArgs e) { throw new NotImplementedException(); } // PCB files: save, open, backups and revert, board pictures, 2nd layer
        private void LoadPCBDrawing(int intMode) { throw new NotImplementedException(); } // PCB files: save, open, backups and revert, board pictures, 2nd layer
        private string GetNextFileNameAvailable(string strDir, string strBaseName, string strExtension, string strSeparator) { throw new NotImplementedException(); } // PCB files: save, open, backups and revert, board pictures, 2nd layer
        public static Bitmap LoadBitmapUnlocked(string strFileSpec) { throw new NotImplementedException(); } // PCB files: save, open, backups and revert, board pictures, 2nd layer
    }
}
