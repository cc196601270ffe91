/*
 * Two xUnit tests drive the real frmMain on Ui's message-loop thread. The first checks that the
 * window fills its lists and defaults from a temporary AppData copy and that Exit disposes it. The
 * second changes setup state, closes the window and reopens it over the same data folder to see
 * the state return.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PCBMaker.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensWithItsListsFilled()
        {
            Ui.Run(() =>
            {
                string dataDir = Ui.NewAppData();
                Directory.CreateDirectory(Path.Combine(dataDir, "PCBs"));
                // An empty file is enough, since the file list below is expected to show it by
                // name without its extension.
                File.WriteAllText(Path.Combine(dataDir, "PCBs", "Blinker.pcb"), "");
                frmMain form = Ui.NewMainForm(dataDir);

                Assert.True(form.Visible);
                Assert.Contains("Blinker", Ui.Get<ListBox>(form, "lstPCBFiles").Items.Cast<object>().Select(i => i.ToString()));
                Assert.Contains("Resistor", Ui.Get<ComboBox>(form, "cboComponentType").Items.Cast<object>().Select(i => i.ToString()));
                Assert.Equal(2, Ui.Get<ComboBox>(form, "cboDrillHoleDiameterInMM").SelectedIndex);
                Assert.Equal("16", Ui.Get<ComboBox>(form, "cboFontSize").SelectedItem);
                Assert.True(Ui.Get<PictureBox[]>(form, "picButtonTray")[0].Visible);

                Ui.Get<ToolStripMenuItem>(form, "exitToolStripMenuItem").PerformClick();
                Assert.True(form.IsDisposed);
            });
        }

        [Fact]
        public void SetupDataComesBackAfterARestart()
        {
            Ui.Run(() =>
            {
                frmMain form = Ui.NewMainForm();
                // The copied folder is read back so the second window opens over the same data.
                string dataDir = frmMain.mstrAppDataDir;
                Ui.Get<TextBox>(form, "txtPCBName").Text = "Kept";
                // The field is set as well as the text box, because the restart check reads the
                // field.
                Ui.Set(form, "mstrPCBName", "Kept");
                Ui.Get<ComboBox>(form, "cboComponentType").SelectedItem = "Resistor";
                // The handler is called as a click would call it; after the restart the mode is
                // expected to be 1.
                Ui.Call(form, "radioScribeTraceScratchMilling_Click", form, System.EventArgs.Empty);
                form.Close();

                frmMain again = Ui.NewMainForm(dataDir);
                Assert.Equal("Kept", Ui.Get<string>(again, "mstrPCBName"));
                Assert.Equal(1, Ui.Get<int>(again, "mintScratchMillingGCodeMode"));
                Assert.Equal("Resistor", Ui.Get<ComboBox>(again, "cboComponentType").SelectedItem);
                again.Close();
            });
        }
    }
}
