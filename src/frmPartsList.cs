using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PCBMaker
{
    public partial class frmPartsList : Form
    {
        // The missing windows: frmPartsList (issue 10)
    }
}
