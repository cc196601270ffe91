using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PCBMaker
{
    public partial class frmMakeICChip : Form
    {
        // The missing windows: frmMakeICChip (issue 10)
    }
}
