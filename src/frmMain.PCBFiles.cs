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
        private string GetNextFileNameAvailable(string strDir, string strBaseName, string strExtension, string strSeparator)
        {
            // <base><sep>NNN<ext>, the first number from 001 up that is not in strDir yet.
            int intNumber = 1;
            while (System.IO.File.Exists(strDir + "\\" + strBaseName + strSeparator + intNumber.ToString("000") + strExtension))
            {
                intNumber++;
            }
            return strBaseName + strSeparator + intNumber.ToString("000") + strExtension;
        }
        public static Bitmap LoadBitmapUnlocked(string strFileSpec)
        {
            // A copy in memory, so the file is not kept open (and can be overwritten or deleted).
            using (Bitmap bmpFile = new Bitmap(strFileSpec))
            {
                return new Bitmap(bmpFile);
            }
        }
    }
}
