using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PCBMaker
{
    public partial class frmImageProcessing : Form
    {
        private void InitializeComponent() { throw new NotImplementedException(); } // Image Processing window: its designer, its start and its missing members
        private void GetSelectedRectanges(int intAreaType) { throw new NotImplementedException(); } // Image Processing window: its designer, its start and its missing members
        private void SaveRectangles() { throw new NotImplementedException(); } // Image Processing window: its designer, its start and its missing members
        private void SaveLastImageProcessingSettings() { throw new NotImplementedException(); } // Image Processing window: its designer, its start and its missing members
        private void LoadImageFiles(string strDir) { throw new NotImplementedException(); } // Image Processing window: its designer, its start and its missing members
        private void RefreshComponentImageFiles() { throw new NotImplementedException(); } // Image Processing window: its designer, its start and its missing members
        private static Bitmap LoadBitmapUnlocked(string strFileSpec) { return frmMain.LoadBitmapUnlocked(strFileSpec); }
    }
}
