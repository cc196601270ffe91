/*
 * Edits the text file at frmMain.mstrInternetSearchURLsFileSpec: loading fills the box, Save
 * overwrites the file with the trimmed text and closes, and Cancel closes without writing.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace PCBMaker
{
    public partial class frmInternetSearchSettings : Form
    {
        public frmInternetSearchSettings()
        {
            InitializeComponent();
        }

        private void btnCancelInternetSearchSettings_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnSaveInternetSearchSettings_Click(object sender, EventArgs e)
        {
            StreamWriter objWriter = new StreamWriter(frmMain.mstrInternetSearchURLsFileSpec);
            // Trim drops leading and trailing whitespace, such as blank lines at either end,
            // before writing.
            objWriter.Write(this.txtInternetSearchSettings.Text.Trim());
            objWriter.Close();
            this.Close();
        }

        private void frmInternetSearchSettings_Load(object sender, EventArgs e)
        {
            // With no file the box stays empty; Save then creates the file.
            if (File.Exists(frmMain.mstrInternetSearchURLsFileSpec))
            { 
                this.txtInternetSearchSettings.Text = File.ReadAllText(frmMain.mstrInternetSearchURLsFileSpec);
                // Puts the caret at the start with nothing selected.
                this.txtInternetSearchSettings.SelectionStart = 0;
                this.txtInternetSearchSettings.SelectionLength = 0;
            }
        }
    }
}
