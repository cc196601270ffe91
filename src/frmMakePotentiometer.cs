using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PCBMaker
{
    public partial class frmMakePotentiometer : Form
    {
        // The missing windows: frmMakePotentiometer (issue 10)
    }
}
