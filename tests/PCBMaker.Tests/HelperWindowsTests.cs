/*
 * Tests that open each helper window from the main form's menu handler, work its controls, and
 * then check what it wrote under the app data directory. Shared helpers read those outputs back:
 * text files split into lines, single pixels and image sizes. Holes walks the component-object
 * layout to pull out hole indices. Tests that reopen a maker check that it restores the inputs it
 * saved last time. Each test creates its own main form and closes it at the end.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PCBMaker.Tests
{
    /// <summary>
    /// The helper windows, each opened through its menu handler as a user's click opens
    /// it, then driven while it shows.
    /// </summary>
    public class HelperWindowsTests
    {
        private static string Data(string strPath)
        {
            // Paths are joined with a forward slash onto the data directory, so callers pass paths
            // relative to that root such as "GUI/ColorAdjuster/Original/Placeholder.png".
            return frmMain.mstrAppDataDir + "/" + strPath;
        }

        private static string[] Lines(string strPath)
        {
            // Splits only on CRLF, so a file ending in CRLF gives a final empty element, and a
            // file using bare LF stays one line. Callers depend on fixed indices, so they need the
            // CRLF layout.
            return File.ReadAllText(Data(strPath)).Split(new[] { "\r\n" }, StringSplitOptions.None);
        }

        private static Color Pixel(string strPath, int intX, int intY)
        {
            // The bitmap is disposed before the method returns, which releases its hold on the
            // image file. The Color it returns is a value type, so it stays valid afterwards.
            using (var bmp = new Bitmap(Data(strPath)))
            {
                return bmp.GetPixel(intX, intY);
            }
        }

        private static Size ImageSize(string strPath)
        {
            // Disposed like Pixel, so a later test step can still overwrite or delete the file.
            using (var bmp = new Bitmap(Data(strPath)))
            {
                return bmp.Size;
            }
        }

        /// <summary>The hole indices of a component file: after the pin descriptions, six lines per hole.</summary>
        private static int[] Holes(string[] astrLines, int intCountLine)
        {
            // The count line holds the number of pin-description lines that follow, and the hole
            // count comes right after them. For a header with "10" at index 8, intStart is 8 + 1 +
            // 10 = 19.
            int intStart = intCountLine + 1 + Convert.ToInt32(astrLines[intCountLine]);
            // Each hole takes six lines and its index is the first of them. With intStart 19, the
            // holes are read from 20, 26, 32 and so on, and their number comes from astrLines[19].
            return Enumerable.Range(0, Convert.ToInt32(astrLines[intStart])).Select(i => Convert.ToInt32(astrLines[intStart + 1 + i * 6])).ToArray();
        }

        private static void OpenFirstImage(Form dialog, string strList, string strHandler)
        {
            ListBox lst = Ui.Get<ListBox>(dialog, strList);
            // Selects the fixture image by name rather than by position, so the list's sort order
            // does not matter.
            lst.SelectedIndex = lst.Items.IndexOf("Placeholder.png");
            // A left double click at (5,5) with the fixture selected is the event these tests use
            // to load the image into the dialog.
            Ui.Call(dialog, strHandler, lst, new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));
        }

        [Fact]
        public void ColorAdjusterShiftsTheRedAndSavesTheCopy()
        {
            Ui.Run(() =>
            {
                frmMain form = Ui.NewMainForm();
                Color colorClamped = Color.Empty;
                Ui.OpenAndDrive<frmColorAdjuster>(form, "colorAdjusterToolStripMenuItem_Click", dialog =>
                {
                    OpenFirstImage(dialog, "lstOriginalImageFiles", "lstOriginalImageFiles_MouseDoubleClick");
                    VScrollBar sbRed = Ui.Get<VScrollBar>(dialog, "vScrollBar2");
                    // At 300 on the red scrollbar, the expected red rises from the placeholder's
                    // 128 grey to 173, which is 45 higher.
                    sbRed.Value = 300;
                    Ui.Call(dialog, "vScrollBar2_Scroll", sbRed, new ScrollEventArgs(ScrollEventType.ThumbPosition, 300));
                    // This save happens at 300, before the clamp check, so the saved file records
                    // the 173 red and not the later 255.
                    Ui.Get<Button>(dialog, "btnSaveNewColorPic").PerformClick();

                    // The sum is held to 255.
                    sbRed.Value = 512;
                    // Pushed to 512, the red would pass 255, and the preview must hold it at 255
                    // as asserted below.
                    Ui.Call(dialog, "vScrollBar2_Scroll", sbRed, new ScrollEventArgs(ScrollEventType.ThumbPosition, 512));
                    // Reads the unsaved preview bitmap from picNewBmp, since the file on disk
                    // still holds the earlier save.
                    colorClamped = ((Bitmap)Ui.Get<PictureBox>(dialog, "picNewBmp").Image).GetPixel(5, 5);
                });

                Assert.Equal(Color.FromArgb(255, 128 + 45, 128, 128), Pixel("GUI/ColorAdjuster/ColorAdjusted/Placeholder.png", 5, 5));
                // The source image must stay plain grey, so saving only writes the copy in
                // ColorAdjusted.
                Assert.Equal(Color.FromArgb(128, 128, 128), Pixel("GUI/ColorAdjuster/Original/Placeholder.png", 5, 5));
                Assert.Equal(Color.FromArgb(255, 255, 128, 128), colorClamped);
                form.Close();
            });
        }

        [Fact]
        public void ColorAdjusterSavesNothingBeforeAnImageIsOpened()
        {
            Ui.Run(() =>
            {
                frmMain form = Ui.NewMainForm();
                Ui.OpenAndDrive<frmColorAdjuster>(form, "colorAdjusterToolStripMenuItem_Click", dialog =>
                {
                    // An item is selected but never double-clicked, so no image is loaded when
                    // save is pressed.
                    Ui.Get<ListBox>(dialog, "lstOriginalImageFiles").SelectedIndex = 0;
                    Ui.Get<Button>(dialog, "btnSaveNewColorPic").PerformClick();
                });

                // An empty folder shows that save wrote nothing while no image was loaded.
                Assert.Empty(Directory.GetFiles(Data("GUI/ColorAdjuster/ColorAdjusted"), "*.png"));
                form.Close();
            });
        }

        [Fact]
        public void CropCirclesCropsTheDrawnCircleAndSavesIt()
        {
            Ui.Run(() =>
            {
                frmMain form = Ui.NewMainForm();
                Ui.OpenAndDrive<frmCropCircles>(form, "cropCirclesToolStripMenuItem_Click", dialog =>
                {
                    OpenFirstImage(dialog, "lstComponentImageFiles", "lstComponentImageFiles_MouseDoubleClick");
                    PictureBox picDraw = Ui.Get<PictureBox>(dialog, "picDraw");
                    // The three mouse events drag from (10,10) to (110,110), marking a circle 100
                    // pixels across.
                    Ui.Call(dialog, "picOriginalBmp_MouseDown", picDraw, new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
                    Ui.Call(dialog, "picOriginalBmp_MouseMove", picDraw, new MouseEventArgs(MouseButtons.Left, 0, 110, 110, 0));
                    Ui.Call(dialog, "picOriginalBmp_MouseUp", picDraw, new MouseEventArgs(MouseButtons.Left, 1, 110, 110, 0));
                    // The image is cropped first and then saved. The save writes the cropped image
                    // into the Cropped folder.
                    Ui.Get<Button>(dialog, "btnCrop").PerformClick();
                    Ui.Get<Button>(dialog, "btnSaveNewColorPic").PerformClick();
                });

                // A 100 pixel circle at the top left keeps the image; the rest is PapayaWhip.
                string strCropped = "GUI/CropCircles/Cropped/Placeholder.png";
                // (50,50) lies inside the circle drawn from 10 to 110, so it keeps the grey. (3,3)
                // is outside the circle near the corner, and (150,150) is past the drag, so both
                // turn PapayaWhip.
                Assert.Equal(Color.FromArgb(128, 128, 128), Pixel(strCropped, 50, 50));
                Assert.Equal(Color.FromArgb(Color.PapayaWhip.ToArgb()), Pixel(strCropped, 3, 3));
                Assert.Equal(Color.FromArgb(Color.PapayaWhip.ToArgb()), Pixel(strCropped, 150, 150));
                // The saved file keeps the same 200 by 200 size, so cropping masks pixels and does
                // not trim the image.
                Assert.Equal(new Size(200, 200), ImageSize(strCropped));
                form.Close();
            });
        }

        [Fact]
        public void CropCirclesCropsACircleDrawnAwayFromTheCorner()
        {
            Ui.Run(() =>
            {
                frmMain form = Ui.NewMainForm();
                Ui.OpenAndDrive<frmCropCircles>(form, "cropCirclesToolStripMenuItem_Click", dialog =>
                {
                    OpenFirstImage(dialog, "lstComponentImageFiles", "lstComponentImageFiles_MouseDoubleClick");
                    PictureBox picDraw = Ui.Get<PictureBox>(dialog, "picDraw");
                    // The drag runs from (100,100) to (150,150), giving a circle 50 pixels across
                    // centred at (125,125), which is away from the origin.
                    Ui.Call(dialog, "picOriginalBmp_MouseDown", picDraw, new MouseEventArgs(MouseButtons.Left, 1, 100, 100, 0));
                    Ui.Call(dialog, "picOriginalBmp_MouseMove", picDraw, new MouseEventArgs(MouseButtons.Left, 0, 150, 150, 0));
                    Ui.Call(dialog, "picOriginalBmp_MouseUp", picDraw, new MouseEventArgs(MouseButtons.Left, 1, 150, 150, 0));
                    Ui.Get<Button>(dialog, "btnCrop").PerformClick();
                    Ui.Get<Button>(dialog, "btnSaveNewColorPic").PerformClick();
                });

                string strCropped = "GUI/CropCircles/Cropped/Placeholder.png";
                Assert.Equal(Color.FromArgb(128, 128, 128), Pixel(strCropped, 125, 125));
                // (25,25) is far outside the circle, so it must be PapayaWhip. This shows the
                // circle is placed where it was drawn and not at the corner.
                Assert.Equal(Color.FromArgb(Color.PapayaWhip.ToArgb()), Pixel(strCropped, 25, 25));
                form.Close();
            });
        }

        [Fact]
        public void QuickSearchSettingsShowChangeAndSaveTheUrlFile()
        {
            Ui.Run(() =>
            {
                frmMain form = Ui.NewMainForm();
                string strShown = null;
                Ui.OpenAndDrive<frmInternetSearchSettings>(form, "componentQuickSearchSettingsToolStripMenuItem_Click", dialog =>
                {
                    TextBox txt = Ui.Get<TextBox>(dialog, "txtInternetSearchSettings");
                    strShown = txt.Text;
                    // Adds one URL and then two blank lines, so the save must trim the blank
                    // lines.
                    txt.Text = strShown + "\r\nhttps://www.example.com/?q=COMPONENT_NAME\r\n\r\n";
                    Ui.Get<Button>(dialog, "btnSaveInternetSearchSettings").PerformClick();
                });

                // Each search button's section holds a URL that takes the component name.
                string[] astrShown = strShown.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
                // Looks up each section header in the shown text and checks the line right after
                // it for the COMPONENT_NAME token.
                foreach (string strSection in new[] { "[DataSheet]", "[Pin Out]", "[Schematic]", "[Shopping]", "[Video]" })
                {
                    Assert.Contains("COMPONENT_NAME", astrShown[Array.IndexOf(astrShown, strSection) + 1]);
                }
                // Saved with the blank lines at the end trimmed off.
                Assert.Equal(astrShown.Concat(new[] { "https://www.example.com/?q=COMPONENT_NAME" }), File.ReadAllLines(frmMain.mstrInternetSearchURLsFileSpec));
                // File.ReadAllLines drops one trailing newline on its own, so this check is what
                // proves nothing, not even a newline, follows the last URL.
                Assert.EndsWith("COMPONENT_NAME", File.ReadAllText(frmMain.mstrInternetSearchURLsFileSpec));
                form.Close();
            });
        }

        [Fact]
        public void QuickSearchSettingsOpenEmptyWithoutTheUrlFile()
        {
            Ui.Run(() =>
            {
                frmMain form = Ui.NewMainForm();
                // The URL file is deleted after the main form is built, so only the settings
                // dialog faces the missing file.
                File.Delete(frmMain.mstrInternetSearchURLsFileSpec);
                string strShown = null;
                Ui.OpenAndDrive<frmInternetSearchSettings>(form, "componentQuickSearchSettingsToolStripMenuItem_Click", dialog =>
                    strShown = Ui.Get<TextBox>(dialog, "txtInternetSearchSettings").Text);

                // With no file to read, the text box must open empty and not throw.
                Assert.Equal("", strShown);
                form.Close();
            });
        }

        [Fact]
        public void MakeHeaderWritesAFemale2x5HeaderThatTheTypeListOffers()
        {
            Ui.Run(() =>
            {
                frmMain form = Ui.NewMainForm();
                Action<frmMakeHeaders> actMake = dialog =>
                {
                    Ui.Get<TextBox>(dialog, "txtHeaderName").Text = "Test Header";
                    Ui.Get<ComboBox>(dialog, "cboHeaderStyle").Text = "Female";
                    Ui.Get<TextBox>(dialog, "txtNumberOfPinsPerRow").Text = "5";
                    Ui.Get<TextBox>(dialog, "txtNumberOfPinRowsVertical").Text = "2";
                    // Five pins per row and two rows make ten holes. At 25 pixels per hole, that
                    // gives the 125 by 50 image checked below.
                    Ui.Get<Button>(dialog, "btnMakeHeader").PerformClick();
                };
                Ui.OpenAndDrive(form, "makeHeaderToolStripMenuItem_Click", actMake);

                // The width is 5 × 25 and the height is 2 × 25.
                Assert.Equal(new Size(125, 50), ImageSize("Components/Component Images/Connector/Header/Test Header.png"));
                // Black solder mask around each hole.
                Assert.Equal(Color.FromArgb(255, 0, 0, 0), Pixel("Components/Component Images/Connector/Header/Test Header.png", 2, 12));
                string[] astrLines = Lines("Components/Component Objects/Connector/Header/Test Header.txt");
                // The first nine lines are name, image file, type folder, three zeros, width,
                // height and pin count. Holes then reads its count from index 8.
                Assert.Equal(new[] { "Test Header", "Test Header.png", "Connector/Header", "0", "0", "0", "125", "50", "10" }, astrLines.Take(9));
                int intCols = frmMain.mintMatrixHoleColumnCount;
                // The first row takes holes 0 to 4. The second row starts one full matrix row
                // later, so its indices are each offset by the column count.
                Assert.Equal(new[] { 0, 1, 2, 3, 4, intCols, intCols + 1, intCols + 2, intCols + 3, intCols + 4 }, Holes(astrLines, 8));
                // The last-header file keeps the four inputs in the order they were typed: name,
                // style, pins per row, rows.
                Assert.Equal(new[] { "Test Header", "Female", "5", "2" }, File.ReadAllLines(frmMain.mstrLastHeaderMadeFileSpec).Take(4));

                // Opened again, the maker offers the last header's inputs.
                string strStyle = null;
                // Opened a second time without new input, the style box shows "Female". This value
                // comes from the last-header file written above.
                Ui.OpenAndDrive<frmMakeHeaders>(form, "makeHeaderToolStripMenuItem_Click", dialog => strStyle = Ui.Get<ComboBox>(dialog, "cboHeaderStyle").Text);
                Assert.Equal("Female", strStyle);

                // After refreshing, the main form's type list must include the folder the new
                // header was written into.
                Ui.Click(form, "btnRefreshComponentTypes_Click");
                Assert.Contains("Connector/Header", Ui.Get<ComboBox>(form, "cboComponentType").Items.Cast<string>());
                form.Close();
            });
        }

        [Fact]
        public void MakeHeaderDrawsTheFemale90DegreeBodyAboveItsPads()
        {
            Ui.Run(() =>
            {
                frmMain form = Ui.NewMainForm();
                Ui.OpenAndDrive<frmMakeHeaders>(form, "makeHeaderToolStripMenuItem_Click", dialog =>
                {
                    Ui.Get<TextBox>(dialog, "txtHeaderName").Text = "Angled Header";
                    Ui.Get<ComboBox>(dialog, "cboHeaderStyle").Text = "Female 90 Degree";
                    Ui.Get<TextBox>(dialog, "txtNumberOfPinsPerRow").Text = "5";
                    Ui.Get<TextBox>(dialog, "txtNumberOfPinRowsVertical").Text = "2";
                    Ui.Get<Button>(dialog, "btnMakeHeader").PerformClick();
                });

                string strImage = "Components/Component Images/Connector/Header/Angled Header.png";
                // The 90 degree style is 125 pixels tall, not the 50 of a straight two-row header,
                // so the extra rows hold the body above the pads.
                Assert.Equal(new Size(125, 125), ImageSize(strImage));
                Assert.NotEqual(Color.FromArgb(255, 0, 0, 0), Pixel(strImage, 2, 2));
                // The corner (2,2) and the point (5,80) must differ, and neither may be black. So
                // body and pad area are drawn in distinct colours and neither is mask black.
                Assert.NotEqual(Pixel(strImage, 2, 2), Pixel(strImage, 5, 80));
                Assert.NotEqual(Color.FromArgb(255, 0, 0, 0), Pixel(strImage, 5, 80));
                form.Close();
            });
        }

        [Fact]
        public void MakeHeaderRefusesAPinCountThatIsNotANumber()
        {
            Ui.Run(() =>
            {
                frmMain form = Ui.NewMainForm();
                Exception ex = null;
                Ui.OpenAndDrive<frmMakeHeaders>(form, "makeHeaderToolStripMenuItem_Click", dialog =>
                {
                    Ui.Get<TextBox>(dialog, "txtHeaderName").Text = "Bad Header";
                    Ui.Get<ComboBox>(dialog, "cboHeaderStyle").Text = "Male";
                    Ui.Get<TextBox>(dialog, "txtNumberOfPinsPerRow").Text = "five";
                    Ui.Get<TextBox>(dialog, "txtNumberOfPinRowsVertical").Text = "2";
                    // The exception is recorded instead of being left to fail the test, so the
                    // checks below can look at it and at the disk.
                    ex = Record.Exception(() => Ui.Click(dialog, "btnMakeHeader_Click"));
                });

                // The FormatException from the text "five" is expected as the inner exception of
                // what the click raised.
                Assert.IsType<FormatException>(ex.InnerException);
                Assert.False(File.Exists(Data("Components/Component Images/Connector/Header/Bad Header.png")));
                // Neither the image nor the object file may exist, so the bad input stops the
                // maker before it writes anything.
                Assert.False(File.Exists(Data("Components/Component Objects/Connector/Header/Bad Header.txt")));
                form.Close();
            });
        }

        [Fact]
        public void MakeJumperWireWritesAFourHoleWire()
        {
            Ui.Run(() =>
            {
                frmMain form = Ui.NewMainForm();
                Ui.OpenAndDrive<frmMakeJumperWire>(form, "makeJumperWireToolStripMenuItem_Click", dialog =>
                {
                    Ui.Get<TextBox>(dialog, "txtJumperWireName").Text = "Test Wire";
                    Ui.Get<TextBox>(dialog, "txtJumperWireLengthInMatrixHoles").Text = "4";
                    Ui.Get<Button>(dialog, "btnMakeJumperWire").PerformClick();
                });

                // 4 holes of 25 less 6 of padding each side, drawn with the gold texture.
                Assert.Equal(new Size(88, 13), ImageSize("Components/Component Images/Jumper Wire/Test Wire.png"));
                // Full alpha at (1,1) shows the wire's texture reaches the image edge and is not
                // left transparent.
                Assert.Equal(255, Pixel("Components/Component Images/Jumper Wire/Test Wire.png", 1, 1).A);
                string[] astrLines = Lines("Components/Component Objects/Jumper Wire/Test Wire.txt");
                // "6" and "4" sit beside the 88 by 13 size, and "2" is the pin count that Holes
                // reads at index 8.
                Assert.Equal(new[] { "Test Wire", "Test Wire.png", "JumperWire", "0", "6", "4", "88", "13", "2" }, astrLines.Take(9));
                // The two ends: the first hole and the fourth.
                Assert.Equal(new[] { 0, 3 }, Holes(astrLines, 8));
                form.Close();
            });
        }

        [Fact]
        public void MakeBigMOSFETAndMakeConnectorsWriteAThreePinPart()
        {
            Ui.Run(() =>
            {
                frmMain form = Ui.NewMainForm();
                Ui.OpenAndDrive<frmMakeBigMOSFETS>(form, "makeBigMOSFETToolStripMenuItem_Click", dialog =>
                {
                    Ui.Get<TextBox>(dialog, "txtBIGMOSFETName").Text = "Test MOSFET";
                    Ui.Get<TextBox>(dialog, "txtTotalNumberOfPins").Text = "3";
                    Ui.Get<ComboBox>(dialog, "cboDrillHoleDiameterInMM").Text = "1.3";
                    Ui.Get<ComboBox>(dialog, "cboPinSpacing").Text = "5.0";
                    Ui.Get<Button>(dialog, "btnMakeBIGMOSFET").PerformClick();
                });

                string strType = "Components/Component Objects/Transistor/Big MOSFET/";
                // 3 pins at 5 mm give 150 pixels across; pin row, tab area and pad row 100 down.
                Assert.Equal(new Size(150, 100), ImageSize("Components/Component Images/Transistor/Big MOSFET/Test MOSFET.jpg"));
                string[] astrLines = Lines(strType + "Test MOSFET.txt");
                Assert.Equal(new[] { "Test MOSFET", "Test MOSFET.jpg", "Connector", "0" }, astrLines.Take(4));
                Assert.Equal(new[] { "150", "100" }, astrLines.Skip(6).Take(2));
                // Indices 17 and 18 hold "-1" and the chosen 1.3 mm drill diameter.
                Assert.Equal(new[] { "-1", "1.3" }, astrLines.Skip(17).Take(2));
                // Counts the non-empty lines after the "#Traces" marker, which must be three, one
                // per pin.
                Assert.Equal(3, astrLines.SkipWhile(s => s != "#Traces").Skip(1).Count(s => s != ""));

                // Make Connectors opens the same maker with the last part's inputs.
                string strNameShown = null;
                // The connectors menu opens the same maker form, which shows the MOSFET's name
                // because it restores the previous inputs.
                Ui.OpenAndDrive<frmMakeBigMOSFETS>(form, "makeConnectorsToolStripMenuItem_Click", dialog =>
                {
                    strNameShown = Ui.Get<TextBox>(dialog, "txtBIGMOSFETName").Text;
                    Assert.Equal(new[] { "Screw Terminal Connector", "General Connector" }, Ui.Get<ComboBox>(dialog, "cboBIGMOSFETType").Items.Cast<string>());
                    Ui.Get<TextBox>(dialog, "txtBIGMOSFETName").Text = "Screw 3 Pin";
                    Ui.Get<ComboBox>(dialog, "cboPinSpacing").Text = "2.5";
                    // Only the name and spacing change; the other inputs carry over from the
                    // MOSFET.
                    Ui.Get<Button>(dialog, "btnMakeBIGMOSFET").PerformClick();
                });
                Assert.Equal("Test MOSFET", strNameShown);
                Assert.Equal(new[] { "Screw 3 Pin", "Screw 3 Pin.jpg", "Connector", "0" }, Lines(strType + "Screw 3 Pin.txt").Take(4));
                // Three pins at 2.5 mm spacing give 75 pixels across, half the 150 at 5 mm. The
                // object file still goes under Transistor/Big MOSFET.
                Assert.Equal(new Size(75, 75), ImageSize("Components/Component Images/Transistor/Big MOSFET/Screw 3 Pin.jpg"));
                form.Close();
            });
        }
    }
}
