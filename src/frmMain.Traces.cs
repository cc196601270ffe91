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
        private void ShortenLine(double dblX1, double dblY1, double dblX2, double dblY2, double dblAmount, out double dblXNew, out double dblYNew)
        {
            // The point dblAmount along the segment from (X1, Y1) towards (X2, Y2).
            double dblLength = Math.Sqrt((dblX2 - dblX1) * (dblX2 - dblX1) + (dblY2 - dblY1) * (dblY2 - dblY1));
            if (dblLength == 0)
            {
                dblXNew = dblX1;
                dblYNew = dblY1;
                return;
            }
            dblXNew = Math.Round(dblX1 + (dblX2 - dblX1) * dblAmount / dblLength, 3);
            dblYNew = Math.Round(dblY1 + (dblY2 - dblY1) * dblAmount / dblLength, 3);
        }
        public static void wait(int intMilliseconds)
        {
            // A pause that keeps the window painting and answering.
            DateTime dtmEnd = DateTime.Now.AddMilliseconds(intMilliseconds);
            while (DateTime.Now < dtmEnd)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }
    }
}
