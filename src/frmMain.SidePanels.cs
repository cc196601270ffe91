/*
 * Shows help text for the control under the mouse, and opens the hidden colour-adjuster panel. On
 * each timer tick it walks down to the innermost visible control at the pointer, turns a toolbar
 * tray slot into the button that slot stands for, and looks the control's name up in the tip
 * lists. It then sizes and places picToolTips for that tip. F12 builds the adjuster panel once,
 * wires its events, adds it to the form and then toggles it, keeping mintShowHiddenButtons in step
 * with whether it is visible.
 */
using System;
using System.Linq;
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
            Control ctrlUnder = this;
            Control ctrlChild;
            // GetChildAtPoint returns only a direct child, so the loop repeats from each hit until
            // no deeper visible child lies under the point.
            while ((ctrlChild = ctrlUnder.GetChildAtPoint(ctrlUnder.PointToClient(ptCursor), GetChildAtPointSkip.Invisible)) != null)
            {
                ctrlUnder = ctrlChild;
            }
            int intTray = Array.IndexOf(picButtonTray, ctrlUnder);
            if (intTray != -1)
            {
                // A tray slot stands for the button under the tray in left-to-right order, as picButtonTray_MouseDown clicks them.
                Control ctrlTray = ctrlUnder;
                // A button belongs to the tray when a point one pixel in from its left edge, at
                // its vertical middle, falls inside the tray's bounds.
                Button[] arrButtons = Controls.OfType<Button>().Where(b => b.Visible && ctrlTray.Bounds.Contains(b.Left + 1, b.Top + b.Height / 2)).OrderBy(b => b.Left).ToArray();
                // The slot is x divided by (tray width / button count), using integer division. A
                // 300-wide tray with 5 buttons has 60-pixel slots, so x = 130 gives slot 2, the
                // third button from the left.
                int intSlot = ctrlTray.PointToClient(ptCursor).X / (ctrlTray.Width / mintButtonTrayButtonCount[intTray]);
                // A slot beyond the buttons found keeps the tray itself, which is then looked up
                // by its own name.
                ctrlUnder = intSlot < arrButtons.Length ? arrButtons[intSlot] : ctrlTray;
            }
            // Names must match exactly, including case, and only the first mintToolTipControlCount
            // entries are searched.
            int i = Array.IndexOf(mstrToolTipControlName, ctrlUnder.Name, 0, mintToolTipControlCount);
            if (i == -1)
            {
                picToolTips.Visible = false;
                return;
            }
            mintToolTipControlIndex = i;
            Size sizText = TextRenderer.MeasureText(mstrToolTipText[i], new Font("Arial", 13F));
            picToolTips.Size = new Size(sizText.Width + 40, sizText.Height + 36);
            Point pt = PointToClient(ptCursor);
            // Only x is clamped, to keep the box inside the client width. With a width of 1000, a
            // 300-wide tip and the pointer at x 800, x becomes min(810, 700) = 700.
            picToolTips.Location = new Point(Math.Min(pt.X + 10, ClientSize.Width - picToolTips.Width), pt.Y + 20);
            picToolTips.Visible = true;
            picToolTips.BringToFront();
            picToolTips.Invalidate();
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
            // A panel with no parent has never been added to the form, so the layout and event
            // wiring run on the first F12 only. Controls.Add below gives it a parent.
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
                // "All" comes after the mintGUIControlTypesCount type names, so its index equals
                // that count.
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
                // This is set after the handlers are attached, so
                // lstControlToAdjust_SelectedIndexChanged runs for the first entry.
                lstControlToAdjust.SelectedIndex = 0;
                // The panel is hidden here so that the toggle below shows it on this first press.
                pnlControlAdjuster.Visible = false;
                Controls.Add(pnlControlAdjuster);
                DrawControlAdjuster(picControlAdjuster, 7, 0, 0, 2, 0);
            }
            // A visible panel gives 0 and is hidden; a hidden panel gives 1 and is shown.
            mintShowHiddenButtons = pnlControlAdjuster.Visible ? 0 : 1;
            pnlControlAdjuster.Visible = mintShowHiddenButtons == 1;
            pnlControlAdjuster.BringToFront();
        }
    }
}
