/*
 * Exercises the main form's side panels through its private fields and named event handlers:
 * per-board notes and code, the board library zip and its import, prompts when nothing is
 * selected, the component reference picture, toolbar tooltips, and the colour adjuster with saved
 * schemes. Each test runs inside Ui.Run, builds a fresh form (usually over a new app-data
 * directory from Ui.NewAppData), calls handlers directly and checks controls, fields and files on
 * disk. Tests that check persistence close the first form and build a second one over the same
 * data directory, so only what reached disk can make the assertions pass.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PCBMaker;
using Xunit;

namespace PCBMaker.Tests
{
    public class SidePanelsTests
    {
        /// <summary>
        /// Typed shortcut over Ui.Get so tests read a form member by its field name and cast it in
        /// one step.
        /// </summary>
        static T Get<T>(frmMain f, string strName) { return Ui.Get<T>(f, strName); }

        /// <summary>
        /// Writes PCBs\Blinker.pcb with the content "board" before the form is built, so the file
        /// is already on disk when the form starts, then sets the current board name to Blinker for
        /// the handlers under test.
        /// </summary>
        static frmMain NewFormWithBoard(string strDataDir)
        {
            Directory.CreateDirectory(Path.Combine(strDataDir, "PCBs"));
            File.WriteAllText(Path.Combine(strDataDir, "PCBs", "Blinker.pcb"), "board");
            frmMain f = Ui.NewMainForm(strDataDir);
            Ui.Set(f, "mstrPCBName", "Blinker");
            return f;
        }

        /// <summary>
        /// Fills slot 0 of the form's parallel object arrays with type 5, a name and an image path,
        /// then sets the active count to 1 so only that slot counts as placed; for "Resistor 10K"
        /// the image path ends in Component Images\Resistor\Resistor 10K.png under the app data
        /// directory.
        /// </summary>
        static void PlaceComponent(frmMain f, string strName)
        {
            Get<int[]>(f, "mintObjectType")[0] = 5;
            Get<string[]>(f, "mstrObjectComponentName")[0] = strName;
            Get<string[]>(f, "mstrObjectComponentImageFileSpec")[0] = frmMain.mstrAppDataDir + "\\Components\\Component Images\\Resistor\\" + strName + ".png";
            Ui.Set(f, "mintActiveObjectCount", 1);
        }

        /// <summary>
        /// Saves notes and code for Blinker, closes the form, then reopens both panels on a new
        /// form over the same data directory; both texts must come back, and the code must be
        /// stored as Code\Blinker\Blinker.ino.
        /// </summary>
        [Fact]
        public void NotesAndCodeTypedForABoardComeBackWhenItIsOpenedAgain()
        {
            Ui.Run(() =>
            {
                string strDataDir = Ui.NewAppData();
                frmMain f = NewFormWithBoard(strDataDir);
                Ui.Click(f, "btnNotes_Click");
                Get<TextBox>(f, "txtNotes").Text = "Use a 5 V supply.";
                Ui.Click(f, "btnSaveNotes_Click");
                Ui.Click(f, "btnCode_Click");
                Get<TextBox>(f, "txtCode").Text = "void setup() {}";
                Ui.Click(f, "btnSaveCode_Click");
                f.Close();

                // A new form instance has no leftover control text, so matching text here can only
                // come from the saved files.
                frmMain again = NewFormWithBoard(strDataDir);
                Ui.Click(again, "btnNotes_Click");
                Ui.Click(again, "btnCode_Click");
                Assert.Equal("Use a 5 V supply.", Get<TextBox>(again, "txtNotes").Text);
                Assert.Equal("void setup() {}", Get<TextBox>(again, "txtCode").Text);
                Assert.True(File.Exists(Path.Combine(strDataDir, "Code", "Blinker", "Blinker.ino")));
                again.Close();
            });
        }

        /// <summary>
        /// The notes file is written next to the board so the library zip must carry both; after
        /// both originals are deleted, importing from the library must restore each with its
        /// original content and put Blinker back in the board list.
        /// </summary>
        [Fact]
        public void AddToLibraryZipsTheBoardAndImportingBringsADeletedBoardBack()
        {
            Ui.Run(() =>
            {
                string strDataDir = Ui.NewAppData();
                frmMain f = NewFormWithBoard(strDataDir);
                // NewFormWithBoard does not create the Notes folder and File.WriteAllText does not
                // create folders, so this write depends on the folder existing once the form is
                // built.
                File.WriteAllText(Path.Combine(strDataDir, "Notes", "Blinker.txt"), "notes");
                ListBox lstPCBFiles = Get<ListBox>(f, "lstPCBFiles");
                lstPCBFiles.SelectedItem = "Blinker";
                Ui.Click(f, "btnAddToLibrary_Click");
                Assert.True(File.Exists(Path.Combine(strDataDir, "Library", "Blinker.zip")));

                File.Delete(Path.Combine(strDataDir, "PCBs", "Blinker.pcb"));
                File.Delete(Path.Combine(strDataDir, "Notes", "Blinker.txt"));
                // Reloading the list after the deletes makes the DoesNotContain check a real
                // precondition, so the later Contains can only pass if the import refreshes the
                // list.
                Ui.Call(f, "LoadPCBFiles");
                Assert.DoesNotContain("Blinker", lstPCBFiles.Items.Cast<string>());
                Ui.Click(f, "btnLibrary_Click");
                Get<ListBox>(f, "lstLibraryFiles").SelectedItem = "Blinker";
                // The double-click is simulated by calling the handler with a left-button event
                // whose click count is 2, at point 0,0.
                Ui.Call(f, "lstLibraryFiles_MouseDoubleClick", f, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));

                // lstPCBFiles is the same list instance captured before the export, so this checks
                // the import refreshed that control.
                Assert.Contains("Blinker", lstPCBFiles.Items.Cast<string>());
                Assert.Equal("board", File.ReadAllText(Path.Combine(strDataDir, "PCBs", "Blinker.pcb")));
                Assert.Equal("notes", File.ReadAllText(Path.Combine(strDataDir, "Notes", "Blinker.txt")));
                f.Close();
            });
        }

        /// <summary>
        /// With no board selected (index -1), Add to Library must show exactly this one message and
        /// nothing else.
        /// </summary>
        [Fact]
        public void AddToLibraryWithoutABoardSelectedAsksForOne()
        {
            Ui.Run(() =>
            {
                frmMain f = Ui.NewMainForm();
                Get<ListBox>(f, "lstPCBFiles").SelectedIndex = -1;
                Assert.Equal(new[] { "Select a PCB File First." }, Ui.AnswerDialogs(() => Ui.Click(f, "btnAddToLibrary_Click")));
                f.Close();
            });
        }

        [Fact]
        public void QuickSearchWithoutAComponentAsksForOne()
        {
            Ui.Run(() =>
            {
                frmMain f = Ui.NewMainForm();
                // No component is placed on a new form; the handler is called with btnPinOut as
                // sender and must raise exactly one prompt.
                Assert.Equal(new[] { "Select a Component first" }, Ui.AnswerDialogs(() => Ui.Call(f, "btnComponentSearchOnInternet_Click", Get<Button>(f, "btnPinOut"), EventArgs.Empty)));
                f.Close();
            });
        }

        [Fact]
        public void ReferencePictureOfThePlacedComponentShows()
        {
            Ui.Run(() =>
            {
                // After placing "Resistor 10K" in slot 0 and making it the current object, the
                // reference button must show the picture box with a 200 by 150 image.
                frmMain f = Ui.NewMainForm();
                PlaceComponent(f, "Resistor 10K");
                Ui.Set(f, "mintObjectIndex", 0);
                Ui.Click(f, "btnReference_Click");
                PictureBox picComponentReference = Get<PictureBox>(f, "picComponentReference");
                Assert.True(picComponentReference.Visible);
                Assert.Equal(new Size(200, 150), picComponentReference.Image.Size);
                f.Close();
            });
        }

        [Fact]
        public void HoveringAToolbarButtonShowsItsTipAndNoneOnceTurnedOffAlsoAfterARestart()
        {
            Ui.Run(() =>
            {
                string strDataDir = Ui.NewAppData();
                frmMain f = Ui.NewMainForm(strDataDir);
                PictureBox picToolTips = Get<PictureBox>(f, "picToolTips");
                // The middle of the "Text" slot of the editing tray that covers the buttons.
                PictureBox picTray = Get<PictureBox[]>(f, "picButtonTray")[3];
                // Moves the real cursor to 9/10 of the tray's width and half its height; a tray
                // 300 by 40 pixels gives tray point (270, 20), converted to screen coordinates.
                Cursor.Position = picTray.PointToScreen(new Point(picTray.Width * 9 / 10, picTray.Height / 2));
                // The tooltip timer is a Windows Forms timer whose Tick is delivered through the
                // message loop, so this two-second loop pumps messages with DoEvents to let it
                // fire.
                DateTime dtmEnd = DateTime.Now.AddSeconds(2);
                while (DateTime.Now < dtmEnd) Application.DoEvents();
                Assert.True(picToolTips.Visible);
                // The tooltip control index is static on frmMain and indexes this form's array of
                // control names.
                Assert.Equal("btnText", Get<string[]>(f, "mstrToolTipControlName")[frmMain.mintToolTipControlIndex]);

                ToolStripMenuItem mnuToolTips = Get<ToolStripMenuItem>(f, "toolTipsOnOffToolStripMenuItem");
                // Turning tips off must hide the current tip at once and stop the timer, not just
                // suppress future tips.
                Ui.Call(f, "toolTipsOnOffToolStripMenuItem_Click", mnuToolTips, EventArgs.Empty);
                Assert.False(picToolTips.Visible);
                Assert.False(Get<Timer>(f, "tmrToolTips").Enabled);
                f.Close();

                frmMain again = Ui.NewMainForm(strDataDir);
                // The new form over the same data directory starts with the timer stopped and the
                // menu item checked, so a checked item means tips are off.
                Assert.False(Get<Timer>(again, "tmrToolTips").Enabled);
                Assert.True(Get<ToolStripMenuItem>(again, "toolTipsOnOffToolStripMenuItem").Checked);
                // Turned back on, the tips show again (and the static switch is left as found).
                Ui.Call(again, "toolTipsOnOffToolStripMenuItem_Click", Get<ToolStripMenuItem>(again, "toolTipsOnOffToolStripMenuItem"), EventArgs.Empty);
                Assert.True(Get<Timer>(again, "tmrToolTips").Enabled);
                again.Close();
            });
        }

        /// <summary>
        /// F12 opens the adjuster; the adjuster picture is split into 21 band columns and two rows,
        /// and a click sets one colour channel from how far down the band it lands. The test checks
        /// the tray image is redrawn, saves the colour as scheme "Mine", changes it, loads it back,
        /// and checks that Load and double-click with no selection change nothing.
        /// </summary>
        [Fact]
        public void ColourAdjusterChangesATraySavesASchemeAndLoadsItBack()
        {
            Ui.Run(() =>
            {
                frmMain f = Ui.NewMainForm();
                Ui.Call(f, "ShowOrHideControlAdjuster_KeyDown", f, new KeyEventArgs(Keys.F12));
                Panel pnlControlAdjuster = Get<Panel>(f, "pnlControlAdjuster");
                PictureBox picControlAdjuster = Get<PictureBox>(f, "picControlAdjuster");
                Assert.True(pnlControlAdjuster.Visible);
                Color[,] mButtonTrayColor = Get<Color[,]>(f, "mButtonTrayColor");
                // new Bitmap copies the tray image, so later drawing into or replacing the tray's
                // image cannot alter this reference.
                Bitmap bmpBefore = new Bitmap(Get<PictureBox[]>(f, "picButtonTray")[0].Image);

                // Red of tray colour 0: first band column of row 1, near the band's bottom.
                int intBandWidth = picControlAdjuster.Width / 21;
                int intRowHeight = picControlAdjuster.Height / 2;
                // y is 2 pixels above the bottom of row 1, so the expected red is (rowHeight - 2)
                // / rowHeight * 255; a row height of 100 gives 249.9, which Convert.ToInt32 rounds
                // to 250.
                Ui.Call(f, "picControlAdjuster_MouseDown", picControlAdjuster, new MouseEventArgs(MouseButtons.Left, 1, intBandWidth / 2, intRowHeight * 2 - 2, 0));
                Assert.Equal(Convert.ToInt32((double)(intRowHeight - 2) / intRowHeight * 255), (int)mButtonTrayColor[0, 0].R);
                Bitmap bmpAfter = (Bitmap)Get<PictureBox[]>(f, "picButtonTray")[0].Image;
                // Compares one pixel row 10 pixels above the bottom of both bitmaps; at least one
                // pixel must differ for the tray to count as redrawn.
                Assert.Contains(Enumerable.Range(0, bmpAfter.Width), x => bmpAfter.GetPixel(x, bmpAfter.Height - 10) != bmpBefore.GetPixel(x, bmpAfter.Height - 10));
                Color colSaved = mButtonTrayColor[0, 0];

                Get<TextBox>(f, "txtColorSchemeName").Text = "Mine";
                Ui.Click(f, "btnSaveColorScheme_Click");
                Assert.True(File.Exists(Path.Combine(frmMain.mstrAppDataDir, "GUI", "ColorSchemes", "Mine.txt")));
                ListBox lstColorSchemes = Get<ListBox>(f, "lstColorSchemes");
                // Saving must also add the scheme to the list and select it, which the Load below
                // relies on.
                Assert.Equal("Mine", lstColorSchemes.SelectedItem);

                // Clicking 2 pixels below the top of row 1 sets a different red, so the following
                // Load has a change to undo.
                Ui.Call(f, "picControlAdjuster_MouseDown", picControlAdjuster, new MouseEventArgs(MouseButtons.Left, 1, intBandWidth / 2, intRowHeight + 2, 0));
                Assert.NotEqual(colSaved, mButtonTrayColor[0, 0]);
                Ui.Click(f, "btnLoadColorScheme_Click");
                Assert.Equal(colSaved, mButtonTrayColor[0, 0]);

                // With no scheme selected, Load and a double-click on the list load nothing.
                Ui.Call(f, "picControlAdjuster_MouseDown", picControlAdjuster, new MouseEventArgs(MouseButtons.Left, 1, intBandWidth / 2, intRowHeight + 2, 0));
                // Clearing the selection after another colour change means any restore of colSaved
                // here would show up as a wrong load.
                lstColorSchemes.SelectedIndex = -1;
                Ui.Click(f, "btnLoadColorScheme_Click");
                Ui.Click(f, "lstColorSchemes_DoubleClick");
                Assert.NotEqual(colSaved, mButtonTrayColor[0, 0]);
                f.Close();
            });
        }
    }
}
