using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PCBMaker
{
    public partial class frmMakeResistor : Form
    {
        // The missing windows: frmMakeResistor (issue 10)
    }
}
