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

        private void ShowOrHideControlAdjuster_KeyDown(object sender, KeyEventArgs e)
        {
            // F12 switches the hidden buttons on and off: the toolbar colour adjuster, laid out on first use.
            if (e.KeyCode != Keys.F12)
            {
                return;
            }
            if (pnlControlAdjuster.Parent == null)
            {
                pnlControlAdjuster.Controls.AddRange(new Control[] { picControlAdjuster, lstControlToAdjust, lstTexture, lstColorSchemes,
                    txtColorSchemeName, btnSaveColorScheme, btnLoadColorScheme, chkControlKeyDown, txtColorData, btnClose });
                pnlControlAdjuster.SetBounds(200, picToolbar.Top + picToolbar.Height, 1100, 260);
                pnlControlAdjuster.BorderStyle = BorderStyle.FixedSingle;
                pnlControlAdjuster.BackColor = SystemColors.Control;
                picControlAdjuster.SetBounds(10, 10, 840, 200);
                lstControlToAdjust.SetBounds(860, 10, 110, 100);
                lstTexture.SetBounds(980, 10, 110, 100);
                lstColorSchemes.SetBounds(860, 120, 230, 90);
                txtColorSchemeName.SetBounds(10, 222, 200, 26);
                btnSaveColorScheme.SetBounds(220, 220, 110, 28);
                btnLoadColorScheme.SetBounds(340, 220, 110, 28);
                chkControlKeyDown.SetBounds(460, 222, 150, 26);
                txtColorData.SetBounds(620, 222, 150, 26);
                btnClose.SetBounds(980, 220, 110, 28);
                btnSaveColorScheme.Text = "Save Scheme";
                btnLoadColorScheme.Text = "Load Scheme";
                chkControlKeyDown.Text = "Ctrl Key Down";
                btnClose.Text = "Close";
                for (int i = 0; i < mintGUIControlTypesCount; i++)
                {
                    lstControlToAdjust.Items.Add(mstrControlName[i]);
                }
                lstControlToAdjust.Items.Add("All");
                LoadListofColorSchemesIntoListbox();
                picControlAdjuster.MouseDown += picControlAdjuster_MouseDown;
                picControlAdjuster.MouseMove += picControlAdjuster_MouseMove;
                lstControlToAdjust.SelectedIndexChanged += lstControlToAdjust_SelectedIndexChanged;
                lstTexture.SelectedIndexChanged += lstTexture_SelectedIndexChanged;
                lstColorSchemes.MouseDown += lstColorSchemes_MouseDown;
                lstColorSchemes.DoubleClick += lstColorSchemes_DoubleClick;
                btnSaveColorScheme.Click += btnSaveColorScheme_Click;
                btnLoadColorScheme.Click += btnLoadColorScheme_Click;
                btnClose.Click += btnClose_Click;
                lstControlToAdjust.SelectedIndex = 0;
                pnlControlAdjuster.Visible = false;
                Controls.Add(pnlControlAdjuster);
                DrawControlAdjuster(picControlAdjuster, 7, 0, 0, 2, 0);
            }
            mintShowHiddenButtons = pnlControlAdjuster.Visible ? 0 : 1;
            pnlControlAdjuster.Visible = mintShowHiddenButtons == 1;
            pnlControlAdjuster.BringToFront();
        }
    }
}
