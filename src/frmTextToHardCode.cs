/*
 * Turns pasted text into C# statements that rebuild it in a string variable, and shows them in a
 * read-only box. The source text is kept in the file named by frmMain.mstrTextToHardCodeFileSpec:
 * Load puts it back in the input box when that file exists, and each conversion overwrites it.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace PCBMaker
{
    public partial class frmTextToHardCode : Form
    {
        public frmTextToHardCode()
        {
            this.InitializeComponent();
        }

        private void frmTextToHardCode_Load(object sender, EventArgs e)
        {
            if (File.Exists(frmMain.mstrTextToHardCodeFileSpec))
            {
                this.txtText.Text = File.ReadAllText(frmMain.mstrTextToHardCodeFileSpec);
            }
        }

        /// <summary>
        /// One string-literal line per text line, with backslashes and quotes escaped, so that
        /// strText ends up holding the text with its lines joined by "\r\n".
        /// </summary>
        private void btnMakeHardCode_Click(object sender, EventArgs e)
        {
            if (this.txtText.Text == "")
            {
                MessageBox.Show("Paste the text to hard code first.");
                return;
            }

            string[] astrLines = this.txtText.Lines;
            string strHardCode = "string strText = \"\";\r\n";
            for (int i = 0; i < astrLines.Length; i++)
            {
                // Backslashes are doubled before quotes are escaped; in the other order, the
                // backslash added in front of each quote would be doubled too and the quote would
                // end the literal.
                string strLine = astrLines[i].Replace("\\", "\\\\").Replace("\"", "\\\"");
                // Only lines before the last get a CRLF appended, so for the two lines a and b the
                // output rebuilds a, CRLF, b, with no line break at the end.
                if (i < astrLines.Length - 1)
                {
                    strHardCode += "strText += \"" + strLine + "\" + \"\\r\\n\";\r\n";
                }
                else
                {
                    strHardCode += "strText += \"" + strLine + "\";\r\n";
                }
            }

            this.txtHardCode.Text = strHardCode;
            File.WriteAllText(frmMain.mstrTextToHardCodeFileSpec, this.txtText.Text);
        }
    }
}
