using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PCBMaker
{
    public partial class frmMain : Form
    {
        private void tmrToolTips_Tick(object sender, EventArgs e)
        {
            // Shows the tip of the control under the pointer in picToolTips, or hides it.
            Point ptCursor = Cursor.Position;
            for (int i = 0; i < mintToolTipControlCount; i++)
            {
                Control[] arrCtrl = Controls.Find(mstrToolTipControlName[i], true);
                if (arrCtrl.Length > 0 && arrCtrl[0].Visible && arrCtrl[0].RectangleToScreen(arrCtrl[0].ClientRectangle).Contains(ptCursor))
                {
                    mintToolTipControlIndex = i;
                    Size sizText = TextRenderer.MeasureText(mstrToolTipText[i], new Font("Arial", 13F));
                    picToolTips.Size = new Size(sizText.Width + 40, sizText.Height + 36);
                    Point pt = PointToClient(ptCursor);
                    picToolTips.Location = new Point(Math.Min(pt.X + 10, ClientSize.Width - picToolTips.Width), pt.Y + 20);
                    picToolTips.Visible = true;
                    picToolTips.BringToFront();
                    picToolTips.Invalidate();
                    return;
                }
            }
            picToolTips.Visible = false;
        }
        private void DrawToolTip(DrawToolTipEventArgs e, object sender)
        {
            e.DrawBackground();
            e.DrawBorder();
            TextRenderer.DrawText(e.Graphics, e.ToolTipText, toolTipFont, e.Bounds, SystemColors.InfoText, toolTipFlags);
        }
    }
}
