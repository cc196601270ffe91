using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PCBMaker
{
    public partial class frmMain : Form
    {
        private void btnGenerateTraces_Click(object sender, EventArgs e) { throw new NotImplementedException(); } // Traces and G-code: generate isolation traces, view them, generate and browse G-code
        private void btnPCB_Click(object sender, EventArgs e) { throw new NotImplementedException(); } // Traces and G-code: generate isolation traces, view them, generate and browse G-code
        private void btnGCodeFiles_Click(object sender, EventArgs e) { throw new NotImplementedException(); } // Traces and G-code: generate isolation traces, view them, generate and browse G-code
        private void btnRefreshGCodeFiles_Click(object sender, EventArgs e) { throw new NotImplementedException(); } // Traces and G-code: generate isolation traces, view them, generate and browse G-code
        private void btnOpenGCodeFilesDirectory_Click(object sender, EventArgs e) { throw new NotImplementedException(); } // Traces and G-code: generate isolation traces, view them, generate and browse G-code
        private void lstGCodeFiles_DoubleClick(object sender, EventArgs e) { throw new NotImplementedException(); } // Traces and G-code: generate isolation traces, view them, generate and browse G-code
        private void btnViewGCodeText_Click(object sender, EventArgs e) { throw new NotImplementedException(); } // Traces and G-code: generate isolation traces, view them, generate and browse G-code
        private void btnPreviousObject_Click(object sender, EventArgs e) { throw new NotImplementedException(); } // Traces and G-code: generate isolation traces, view them, generate and browse G-code
        private void btnNextObject_Click(object sender, EventArgs e) { throw new NotImplementedException(); } // Traces and G-code: generate isolation traces, view them, generate and browse G-code
        private void btnGCode3DViewer_Click(object sender, EventArgs e) { throw new NotImplementedException(); } // Traces and G-code: generate isolation traces, view them, generate and browse G-code
        private const int EM_LINESCROLL = 0x00B6;
        private void ShortenLine(double dblX1, double dblY1, double dblX2, double dblY2, double dblAmount, out double dblXNew, out double dblYNew) { throw new NotImplementedException(); } // Traces and G-code: generate isolation traces, view them, generate and browse G-code
        public static void wait(int intMilliseconds) { throw new NotImplementedException(); } // Traces and G-code: generate isolation traces, view them, generate and browse G-code
    }
}
