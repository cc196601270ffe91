using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PCBMaker
{
    public partial class frmMain : Form
    {
        private int GetTaskbarHeight() { throw new NotImplementedException(); }
        private void SetDirectories() { throw new NotImplementedException(); }
        private void LoadComponents() { throw new NotImplementedException(); }
        private void LoadComponentTypes() { throw new NotImplementedException(); }
        private void LoadSetupData() { throw new NotImplementedException(); }
        private void SaveSetupData() { throw new NotImplementedException(); }
        private void LoadToolTipText() { throw new NotImplementedException(); }
        private void LoadPCBFiles() { throw new NotImplementedException(); }
        private void LoadLibraryFiles() { throw new NotImplementedException(); }
        private void LoadGCodeFileList() { throw new NotImplementedException(); }
        private void LoadDrillHoleDiameters() { throw new NotImplementedException(); }
        private void LoadScrewHoleDiameters() { throw new NotImplementedException(); }
        private void LoadPerimeterCutShapes() { throw new NotImplementedException(); }
        private void LoadImageRotationModes() { throw new NotImplementedException(); }
        private void LoadProcessors() { throw new NotImplementedException(); }
        private void LoadAppFonts() { throw new NotImplementedException(); }
        private void ShowOrHideHiddenButtons() { throw new NotImplementedException(); }
        private void GetTextSizeFromGraphicsPath(string strText, string strFontName, float fltSize, int intStyle, out float fltWidth, out float fltHeight) { throw new NotImplementedException(); }
        public static void MkDir(string strDir)
        {
            // Creates the folder (and its parents) where it does not exist yet.
            System.IO.Directory.CreateDirectory(strDir);
        }
        private void cboScrewHoleDiameterInMM_SelectedIndexChanged(object sender, EventArgs e) { throw new NotImplementedException(); }
        private void cboImageRotation_SelectedIndexChanged(object sender, EventArgs e) { throw new NotImplementedException(); }
    }
}
