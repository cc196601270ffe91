using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PCBMaker
{
    public partial class frmMakeTransistor : Form
    {
        // The missing windows: frmMakeTransistor (issue 10)
    }
}
