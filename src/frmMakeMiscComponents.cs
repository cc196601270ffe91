using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PCBMaker
{
    public partial class frmMakeMiscComponents : Form
    {
        // The missing windows: frmMakeMiscComponents (issue 10)
    }
}
