/*
 * Checks saving and reopening boards, stepping back through backups, a first layer's picture under
 * its 2nd layer, and the numbering of backup files. Objects are added by calling frmMain's
 * AddNewObject and then writing its per-object parallel arrays at the new index. Saving goes
 * through the Save handler with the name in txtPCBName. Opening selects that name in lstPCBFiles
 * and fires its double-click handler. Empty zeroes both object counts between saving and opening,
 * so the counts seen after opening come from the file.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PCBMaker.Tests
{
    public class PCBFilesTests
    {
        // Puts an object on the board the way the drawing code does (AddNewObject, then its arrays).
        private static int Add(frmMain form, int intType, Rectangle rect)
        {
            // The new object takes the count read before AddNewObject as its index, and every
            // array is written at that index.
            int i = Ui.Get<int>(form, "mintActiveObjectCount");
            Ui.Call(form, "AddNewObject");
            Ui.Get<int[]>(form, "mintObjectType")[i] = intType;
            Ui.Get<Rectangle[]>(form, "mRectObject")[i] = rect;
            return i;
        }

        private static void SaveAs(frmMain form, string strName)
        {
            Ui.Get<TextBox>(form, "txtPCBName").Text = strName;
            // The typed name becomes the file PCBs\<name>.pcb.
            Ui.Click(form, "btnSave_Click");
        }

        private static void Open(frmMain form, string strName)
        {
            ListBox lst = Ui.Get<ListBox>(form, "lstPCBFiles");
            // IndexOf gives -1 for a missing name, which only clears the selection.
            lst.SelectedIndex = lst.Items.IndexOf(strName);
            // A left-button double click; the selected item decides which board is loaded.
            Ui.Call(form, "lstPCBFiles_MouseDoubleClick", form, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
        }

        private static void Empty(frmMain form)
        {
            // Only the counts are zeroed; the per-object arrays keep their values.
            Ui.Set(form, "mintActiveObjectCount", 0);
            Ui.Set(form, "mintObjectCount", 0);
        }

        [Fact]
        public void SavedBoardOpensAgainWithEveryObjectType()
        {
            Ui.Run(() =>
            {
                frmMain form = Ui.NewMainForm();
                string strImage = frmMain.mstrAppDataDir + "\\Components\\Component Images\\Resistor\\Resistor 10K.png";
                string strFont = FontFamily.GenericSansSerif.Name;

                // A line (type 0) has two end rectangles, mRectObject and mRectObject2, plus a
                // start and an end matrix hole.
                int intLine = Add(form, 0, new Rectangle(50, 50, 25, 25));
                Ui.Get<Rectangle[]>(form, "mRectObject2")[intLine] = new Rectangle(150, 50, 25, 25);
                Ui.Get<int[]>(form, "mintBegLineMatrixHoleIndex")[intLine] = 2;
                Ui.Get<int[]>(form, "mintEndLineMatrixHoleIndex")[intLine] = 6;
                int intHole = Add(form, 1, new Rectangle(200, 50, 25, 25));
                Ui.Get<int[]>(form, "mintDrillHoleMatrixIndex")[intHole] = 8;
                Ui.Get<double[]>(form, "mdblDrillHoleSize")[intHole] = 1.2;
                Add(form, 2, new Rectangle(300, 100, 40, 40));
                int intCut = Add(form, 3, new Rectangle(20, 20, 500, 300));
                Ui.Get<int[]>(form, "mintPerimeterMillingCutTypeIndex")[intCut] = 2;
                int intText = Add(form, 7, new Rectangle(60, 200, 120, 30));
                Ui.Get<string[]>(form, "mstrObjectText")[intText] = "Test text";
                Ui.Get<string[]>(form, "mstrObjectFontName")[intText] = strFont;
                Ui.Get<FontFamily[]>(form, "mstrObjectFontFamily")[intText] = new FontFamily(strFont);
                Ui.Get<float[]>(form, "mfltObjectFontSize")[intText] = 19.5f;
                Ui.Get<Point[]>(form, "mpntLocation")[intText] = new Point(60, 200);
                // The component (type 5), its pin (a type 1 drill hole) and a connector tab (type
                // 8) share group 0. The tab refers to the pin by its index and stores its trace as
                // "x, y; " pairs.
                int intComponent = Add(form, 5, new Rectangle(250, 150, 60, 25));
                Ui.Get<int[]>(form, "mintObjectGroup")[intComponent] = 0;
                Ui.Get<string[]>(form, "mstrObjectComponentName")[intComponent] = "Resistor 10K";
                Ui.Get<string[]>(form, "mstrObjectComponentImageFileSpec")[intComponent] = strImage;
                Ui.Get<string[]>(form, "mstrObjectComponentType")[intComponent] = "Resistor";
                Ui.Get<int[]>(form, "mintObjectComponentRotation")[intComponent] = 1;
                int intPin = Add(form, 1, new Rectangle(250, 150, 25, 25));
                Ui.Get<int[]>(form, "mintObjectGroup")[intPin] = 0;
                Ui.Get<string[]>(form, "mstrObjectComponentPinDescArray")[intPin] = "Pin 1";
                int intTab = Add(form, 8, new Rectangle(400, 250, 25, 25));
                Ui.Get<int[]>(form, "mintObjectGroup")[intTab] = 0;
                Ui.Get<int[]>(form, "mintConnectorTabRelatedDrillHoleIndex")[intTab] = intPin;
                Ui.Get<string[]>(form, "mstrConnectorPinTrace")[intTab] = "400, 250; 425, 250; 425, 275; ";

                SaveAs(form, "Test Board");
                Assert.True(File.Exists(frmMain.mstrAppDataDir + "\\PCBs\\Test Board.pcb"));
                Assert.Equal("Test Board", Ui.Get<ListBox>(form, "lstPCBFiles").SelectedItem);
                Empty(form);
                Open(form, "Test Board");

                // Eight objects were added, so after opening both the count and its label read 8,
                // and the types come back in the order they were added.
                Assert.Equal(8, Ui.Get<int>(form, "mintActiveObjectCount"));
                Assert.Equal("8", Ui.Get<Label>(form, "lblObjectCount").Text);
                Assert.Equal(new[] { 0, 1, 2, 3, 7, 5, 1, 8 }, Ui.Get<int[]>(form, "mintObjectType").Take(8));
                Assert.Equal(new Rectangle(150, 50, 25, 25), Ui.Get<Rectangle[]>(form, "mRectObject2")[intLine]);
                Assert.Equal(6, Ui.Get<int[]>(form, "mintEndLineMatrixHoleIndex")[intLine]);
                Assert.Equal(8, Ui.Get<int[]>(form, "mintDrillHoleMatrixIndex")[intHole]);
                Assert.Equal(1.2, Ui.Get<double[]>(form, "mdblDrillHoleSize")[intHole]);
                Assert.Equal(new Rectangle(300, 100, 40, 40), Ui.Get<Rectangle[]>(form, "mRectObject")[2]);
                Assert.Equal(2, Ui.Get<int[]>(form, "mintPerimeterMillingCutTypeIndex")[intCut]);
                Assert.Equal("Test text", Ui.Get<string[]>(form, "mstrObjectText")[intText]);
                Assert.Equal(strFont, Ui.Get<FontFamily[]>(form, "mstrObjectFontFamily")[intText].Name);
                Assert.Equal(19.5f, Ui.Get<float[]>(form, "mfltObjectFontSize")[intText]);
                Assert.Equal(new Point(60, 200), Ui.Get<Point[]>(form, "mpntLocation")[intText]);
                Assert.Equal("Resistor 10K", Ui.Get<string[]>(form, "mstrObjectComponentName")[intComponent]);
                Assert.Equal(strImage, Ui.Get<string[]>(form, "mstrObjectComponentImageFileSpec")[intComponent]);
                Assert.Equal(1, Ui.Get<int[]>(form, "mintObjectComponentRotation")[intComponent]);
                // Opening must leave a bitmap for the component, which this test never sets
                // itself.
                Assert.NotNull(Ui.Get<Bitmap[]>(form, "mBitmapObject")[intComponent]);
                Assert.Equal(new[] { 0, 0, 0 }, new[] { intComponent, intPin, intTab }.Select(i => Ui.Get<int[]>(form, "mintObjectGroup")[i]));
                Assert.Equal("Pin 1", Ui.Get<string[]>(form, "mstrObjectComponentPinDescArray")[intPin]);
                Assert.Equal(intPin, Ui.Get<int[]>(form, "mintConnectorTabRelatedDrillHoleIndex")[intTab]);
                Assert.Equal("400, 250; 425, 250; 425, 275; ", Ui.Get<string[]>(form, "mstrConnectorPinTrace")[intTab]);
                form.Close();
            });
        }

        [Fact]
        public void RevertStepsBackOneBackupAtATime()
        {
            Ui.Run(() =>
            {
                frmMain form = Ui.NewMainForm();
                Add(form, 2, new Rectangle(100, 100, 40, 40));
                SaveAs(form, "Test Board");
                Empty(form);
                Open(form, "Test Board");
                // Two changes, each followed by the backup the drawing code writes after a change.
                Add(form, 2, new Rectangle(200, 100, 40, 40));
                Ui.Call(form, "SavePCBBackupFile");
                Add(form, 2, new Rectangle(300, 100, 40, 40));
                Ui.Call(form, "SavePCBBackupFile");

                // Each revert loads the backup before the current one. The first revert gives the
                // two-object board, and the second gives the board as first saved, with its object
                // at 100,100.
                Ui.Click(form, "loadLastSavedDrawingToolStripMenuItem_Click");
                Assert.Equal(2, Ui.Get<int>(form, "mintActiveObjectCount"));
                Ui.Click(form, "loadLastSavedDrawingToolStripMenuItem_Click");
                Assert.Equal(1, Ui.Get<int>(form, "mintActiveObjectCount"));
                Assert.Equal(new Rectangle(100, 100, 40, 40), Ui.Get<Rectangle[]>(form, "mRectObject")[0]);
                // Backups are named with the board name, a hyphen and three digits, and this
                // sequence reaches number 004.
                Assert.True(File.Exists(frmMain.mstrAppDataDir + "\\PCB Backups\\Test Board-004.pcb"));
                form.Close();
            });
        }

        [Fact]
        public void SavingWithAnEmptyNameShowsAMessageAndWritesNothing()
        {
            Ui.Run(() =>
            {
                frmMain form = Ui.NewMainForm();
                Add(form, 2, new Rectangle(100, 100, 40, 40));
                Ui.Get<TextBox>(form, "txtPCBName").Text = "";
                var texts = Ui.AnswerDialogs(() => Ui.Click(form, "btnSave_Click"));

                Assert.Equal(new[] { "Enter a PCB Name First." }, texts);
                // The PCBs folder must still be empty, so nothing is written before the name
                // check.
                Assert.Empty(Directory.GetFiles(frmMain.mstrAppDataDir + "\\PCBs"));
                form.Close();
            });
        }

        [Fact]
        public void OpeningA2ndLayerShowsTheSavedPictureOfTheFirstUnderIt()
        {
            Ui.Run(() =>
            {
                frmMain form = Ui.NewMainForm();
                Add(form, 2, new Rectangle(400, 300, 60, 60));
                // The board is redrawn before the picture is saved, so the picture contains the
                // new object.
                Ui.Call(form, "RePathAndReDrawEverything", 0, 0, 0);
                SaveAs(form, "Layer");
                // The picture is saved under PCB Pics with the board's name and .bmp.
                Ui.Click(form, "btnSavePic_Click");
                Assert.True(File.Exists(frmMain.mstrAppDataDir + "\\PCB Pics\\Layer.bmp"));
                Empty(form);
                // The second name is the first name plus " 2nd Layer", and opening it must draw
                // Layer.bmp beneath.
                SaveAs(form, "Layer 2nd Layer");
                Open(form, "Layer 2nd Layer");

                // The screw hole's blue outline of the first layer, under the 2nd layer's wash.
                Color colOutline = ((Bitmap)Ui.Get<PictureBox>(form, "picPCB").Image).GetPixel(400, 330);
                // Pixel (400, 330) lies on the left edge of the 60 by 60 object at (400, 300),
                // halfway down. Blue exceeding red by more than 20 shows its outline through the
                // wash.
                Assert.True(colOutline.B > colOutline.R + 20);
                form.Close();
            });
        }

        [Fact]
        public void NextFreeFileNameFollowsTheNumberedFiles()
        {
            Ui.Run(() =>
            {
                frmMain form = Ui.NewMainForm();
                string strDir = frmMain.mstrAppDataDir + "\\PCB Backups";
                File.WriteAllText(strDir + "\\Board-001.pcb", "");
                File.WriteAllText(strDir + "\\Board-002.pcb", "");

                // Files 001 and 002 exist, so the next free name is 003; the arguments are folder,
                // base name, extension and separator.
                Assert.Equal("Board-003.pcb", Ui.Call(form, "GetNextFileNameAvailable", strDir, "Board", ".pcb", "-"));
                form.Close();
            });
        }
    }
}
