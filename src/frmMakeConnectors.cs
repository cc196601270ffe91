using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PCBMaker
{
    public partial class frmMakeConnectors : Form
    {
        // The helper windows that exist: Make Connectors (issue 9)
    }
}
