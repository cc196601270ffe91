using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PCBMaker
{
    public partial class frmTextToHardCode : Form
    {
        // The missing windows: frmTextToHardCode (issue 10)
    }
}
