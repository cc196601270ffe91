/*
 * Shows the parts list text that frmMain keeps in its static mstrPartsList in a read-only box when
 * the form loads, and writes that same text to frmMain.mstrPartsListFileSpec on Save, with a
 * message and no file when the list is empty.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace PCBMaker
{
    public partial class frmPartsList : Form
    {
        public frmPartsList()
        {
            this.InitializeComponent();
        }

        private void frmPartsList_Load(object sender, EventArgs e)
        {
            // partsListToolStripMenuItem_Click builds the list, one "count<TAB>name" line per part.
            this.txtPartsList.Text = frmMain.mstrPartsList;
        }

        private void btnSavePartsList_Click(object sender, EventArgs e)
        {
            if (frmMain.mstrPartsList == "")
            {
                MessageBox.Show("There are no components on this board.");
                return;
            }

            File.WriteAllText(frmMain.mstrPartsListFileSpec, frmMain.mstrPartsList);
        }
    }
}
