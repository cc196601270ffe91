using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PCBMaker
{
    public partial class frmMain : Form
    {
        private void tmrToolTips_Tick(object sender, EventArgs e) { throw new NotImplementedException(); } // Side panels, quick search, tool tips and the toolbar colour adjuster
        private void DrawToolTip(DrawToolTipEventArgs e, object sender) { throw new NotImplementedException(); } // Side panels, quick search, tool tips and the toolbar colour adjuster
    }
}
