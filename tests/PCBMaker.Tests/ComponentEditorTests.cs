/*
 * Tests the component editor of frmMain by calling its private handlers and reading its fields by
 * name through the Ui helper instead of through real input. Most tests start from OpenNewImage,
 * which writes a 40x20 blue PNG into the Resistor images folder and opens it in add mode. They
 * then move, size and turn the image, add pin holes and pin types, and check the text boxes, the
 * state arrays and pixels of the picPCB bitmap. Others check the saved and encoded files, moving
 * an image to another type, the messages shown when nothing is selected, and that Ren3ASP and
 * DeRen3ASP undo each other.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PCBMaker.Tests
{
    public class ComponentEditorTests
    {
        /// <summary>
        /// Left button, one click, at (0,0); passed to handlers whose effect the tests check
        /// without using a position, such as button presses and the list double-click after a
        /// selection is set.
        /// </summary>
        private static readonly MouseEventArgs Press = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);

        /// <summary>
        /// Shorthand for reading the Text of a text box found by name on the form.
        /// </summary>
        private static string Text(frmMain form, string strTextBox)
        {
            return Ui.Get<TextBox>(form, strTextBox).Text;
        }

        // Make Component, add mode, type Resistor, then a new 40x20 blue image double-clicked in the list.
        private static frmMain OpenNewImage()
        {
            frmMain form = Ui.NewMainForm();
            // The file name Test Part.png must match the entry looked up in the list below, and
            // the later checks on Test Part.txt and .enc derive from the same name.
            using (Bitmap bmp = new Bitmap(40, 20))
            {
                // Clear fills every pixel blue, which the pixel checks rely on to tell the image
                // from the board behind it.
                Graphics.FromImage(bmp).Clear(Color.Blue);
                // Written before the editor is opened, so the refresh after choosing Resistor can
                // list the file.
                bmp.Save(Path.Combine(frmMain.mstrAppDataDir, "Components", "Component Images", "Resistor", "Test Part.png"));
            }
            Ui.Click(form, "btnMakeComponent_Click");
            Ui.Click(form, "btnMakeComponentAddMode_Click");
            ComboBox cboType = Ui.Get<ComboBox>(form, "cboComponentType");
            // IndexOf gives -1 if Resistor is not among the types, and setting -1 would leave no
            // type selected.
            cboType.SelectedIndex = cboType.Items.IndexOf("Resistor");
            Ui.Click(form, "btnRefreshComponentImagesFiles_Click");
            ListBox lst = Ui.Get<ListBox>(form, "lstComponentImageFiles");
            lst.SelectedIndex = lst.Items.IndexOf("Test Part.png");
            // The double-click handler opens the selected list entry in the editor.
            Ui.Call(form, "lstComponentImageFiles_MouseDoubleClick", form, Press);
            return form;
        }

        [Fact]
        public void NewComponentIsSavedAndLoadsBackInEditMode()
        {
            Ui.Run(() =>
            {
                frmMain form = OpenNewImage();
                // One press and release moves one step; from 0 the X and Y positions both become
                // 1, as asserted after loading back.
                Ui.Call(form, "btnMovePicRight_MouseDown", form, Press);
                Ui.Call(form, "btnMovePicRight_MouseUp", form, Press);
                Ui.Call(form, "btnMovePicDown_MouseDown", form, Press);
                Ui.Call(form, "btnMovePicDown_MouseUp", form, Press);
                // Index 1 turns the image a quarter, as the pixel and size checks below show:
                // 40x20 becomes 20 across and 40 down.
                Ui.Get<ComboBox>(form, "cboImageRotation").SelectedIndex = 1;
                // Three pin holes on the grid, as the drawing code adds them in drill hole mode.
                Rectangle[] rectHoles = Ui.Get<Rectangle[]>(form, "mRectMatrixHole");
                for (int i = 0; i < 3; i++)
                {
                    // The count is read before AddNewObject so it names the slot that call adds;
                    // after three passes it is 3, as asserted after reloading.
                    int intObject = Ui.Get<int>(form, "mintActiveObjectCount");
                    Ui.Call(form, "AddNewObject");
                    // Type 1 is the drill hole type, the value DrawingTests sees for holes made
                    // with the mouse; holes 0, 1 and 2 of the grid are used.
                    Ui.Get<int[]>(form, "mintObjectType")[intObject] = 1;
                    Ui.Get<int[]>(form, "mintDrillHoleMatrixIndex")[intObject] = i;
                    Ui.Get<Rectangle[]>(form, "mRectObject")[intObject] = rectHoles[i];
                    Ui.Get<double[]>(form, "mdblDrillHoleSize")[intObject] = 1.0;
                }
                // Pin 1 is named in the pin map: its row, then the "Ground" type.
                Ui.Click(form, "btnEnterPinMap_Click");
                Assert.True(Ui.Get<Panel>(form, "pnlComponentPinDesc").Visible);
                // A press at (40,30) picks pin row 1; the Ground type chosen next ends up at index
                // 1 of mstrComponentPinDescArray.
                Ui.Call(form, "picPinDesc_MouseDown", form, new MouseEventArgs(MouseButtons.Left, 1, 40, 30, 0));
                // mstrComponentPinTypeRef and mRectPinDescriptors run in parallel, so the type's
                // index gives its rectangle on the descriptor picture.
                int intGround = System.Array.IndexOf(Ui.Get<string[]>(form, "mstrComponentPinTypeRef"), "Ground");
                Rectangle rectGround = Ui.Get<Rectangle[]>(form, "mRectPinDescriptors")[intGround];
                // The press lands 2 pixels inside the rectangle's top-left corner so it falls
                // within it.
                Ui.Call(form, "picPinDescriptors_MouseDown", form, new MouseEventArgs(MouseButtons.Left, 1, rectGround.X + 2, rectGround.Y + 2, 0));
                Ui.Click(form, "btnHidePinMap_Click");
                Ui.Click(form, "btnSaveComponent_Click");

                string strObjects = Path.Combine(frmMain.mstrAppDataDir, "Components", "Component Objects");
                Assert.True(File.Exists(Path.Combine(strObjects, "Resistor", "Test Part.txt")));
                // Appending " Encrypted" to the plain objects folder gives the folder the encoded
                // twin is checked in.
                Assert.True(File.Exists(Path.Combine(strObjects + " Encrypted", "Resistor", "Test Part.enc")));
                Assert.True(File.Exists(Path.Combine(frmMain.mstrAppDataDir, "Components", "Component Images Encrypted", "Resistor", "Test Part.enc")));

                // Edit mode lists the saved part by its .enc name, so that name is selected rather
                // than the PNG.
                Ui.Click(form, "btnMakeComponentEditMode_Click");
                ListBox lst = Ui.Get<ListBox>(form, "lstComponentImageFiles");
                lst.SelectedIndex = lst.Items.IndexOf("Test Part.enc");
                Ui.Call(form, "lstComponentImageFiles_MouseDoubleClick", form, Press);

                Assert.Equal("Test Part", Text(form, "txtComponentName"));
                Assert.Equal(1, Ui.Get<ComboBox>(form, "cboImageRotation").SelectedIndex);
                // Width and height come back as 40 and 20, as stored, not swapped by the quarter
                // turn.
                Assert.Equal(new[] { "1", "1", "40", "20" }, new[] { Text(form, "txtImageXPosition"), Text(form, "txtImageYPosition"), Text(form, "txtNewImageWidth"), Text(form, "txtNewImageHeight") });
                Assert.Equal(3, Ui.Get<int>(form, "mintActiveObjectCount"));
                Assert.Equal(rectHoles[2], Ui.Get<Rectangle[]>(form, "mRectObject")[2]);
                Assert.Equal("Ground", Ui.Get<string[]>(form, "mstrComponentPinDescArray")[1]);
                // Turned a quarter, the 40x20 image covers 20 across and 40 down from (1,1).
                Bitmap bmp = (Bitmap)Ui.Get<PictureBox>(form, "picPCB").Image;
                // From (1,1) the turned image spans x 1 to 20 and y 1 to 40, so (18,38) is blue;
                // (30,8) lies in the unturned 40x20 area but outside the turned one, so it not
                // being blue proves the turn.
                Assert.Equal(Color.Blue.ToArgb(), bmp.GetPixel(18, 38).ToArgb());
                Assert.NotEqual(Color.Blue.ToArgb(), bmp.GetPixel(30, 8).ToArgb());

                // Placed from the components panel, its image box is turned with the image: 20 across, 40 down.
                DrawingTests.PlaceResistorAtHole20_30(form, "Test Part");
                // Placing adds the image object first and then its three pin holes, so the image
                // is 4 slots below the new count.
                int intImage = Ui.Get<int>(form, "mintActiveObjectCount") - 4;
                Assert.Equal("Test Part", Ui.Get<string[]>(form, "mstrObjectComponentName")[intImage]);
                // The box is 20 by 40, the 40x20 image's size swapped by the saved quarter turn.
                Assert.Equal(new Size(20, 40), Ui.Get<Rectangle[]>(form, "mRectObject")[intImage].Size);
            });
        }

        [Fact]
        public void ToPinRangeCountsOnFromAPinThatHoldsSeveralTypes()
        {
            Ui.Run(() =>
            {
                frmMain form = OpenNewImage();
                // Only type and grid index are set here; the pin map test needs three holes, not
                // their rectangles.
                for (int i = 0; i < 3; i++)
                {
                    int intObject = Ui.Get<int>(form, "mintActiveObjectCount");
                    Ui.Call(form, "AddNewObject");
                    Ui.Get<int[]>(form, "mintObjectType")[intObject] = 1;
                    Ui.Get<int[]>(form, "mintDrillHoleMatrixIndex")[intObject] = i;
                }
                Ui.Click(form, "btnEnterPinMap_Click");
                string[] astrTypes = Ui.Get<string[]>(form, "mstrComponentPinTypeRef");
                Rectangle[] rectTypes = Ui.Get<Rectangle[]>(form, "mRectPinDescriptors");
                // Clicks the descriptor rectangle of the named pin type, 2 pixels inside its
                // corner.
                System.Action<string> actType = strType =>
                {
                    Rectangle r = rectTypes[System.Array.IndexOf(astrTypes, strType)];
                    Ui.Call(form, "picPinDescriptors_MouseDown", form, new MouseEventArgs(MouseButtons.Left, 1, r.X + 2, r.Y + 2, 0));
                };
                MouseEventArgs pressRow1 = new MouseEventArgs(MouseButtons.Left, 1, 40, 30, 0);
                Ui.Call(form, "picPinDesc_MouseDown", form, pressRow1);
                actType("D2");
                Ui.Call(form, "picPinDesc_MouseDown", form, pressRow1);
                // Choosing a second type for the same row adds it after the first with a space,
                // giving "D2 Ground".
                actType("Ground");
                Ui.Call(form, "picPinDesc_MouseDown", form, pressRow1);
                // After To Pin, the type D3 fills pin 2 while pin 1 keeps both its types, as the
                // two asserts below check.
                Ui.Click(form, "btnToPin_Click");
                actType("D3");

                string[] astrPins = Ui.Get<string[]>(form, "mstrComponentPinDescArray");
                Assert.Equal("D2 Ground", astrPins[1]);
                Assert.Equal("D3", astrPins[2]);

                // A press below the last pin leaves the current row as it was.
                Ui.Call(form, "picPinDesc_MouseDown", form, new MouseEventArgs(MouseButtons.Left, 1, 40, 400, 0));
                Assert.Equal(1, Ui.Get<int>(form, "mintComponentPinDescIndex"));
                form.Close();
            });
        }

        [Fact]
        public void MovedImagesWithoutAnObjectFileGoToTheNewType()
        {
            Ui.Run(() =>
            {
                frmMain form = OpenNewImage();
                ListBox lst = Ui.Get<ListBox>(form, "lstComponentImageFiles");
                lst.SelectedIndex = lst.Items.IndexOf("Test Part.png");
                // The image has no object file, only the PNG, so only the image is moved to the
                // type chosen next.
                Ui.Click(form, "btnMoveTo_Click");
                ComboBox cboType = Ui.Get<ComboBox>(form, "cboComponentType");
                cboType.SelectedIndex = cboType.Items.IndexOf("Capacitor");
                // AnswerDialogs answers every message box raised in the action and returns their
                // texts, as the later checks compare.
                Ui.AnswerDialogs(() => Ui.Click(form, "btnMove_Click"));

                string strImages = Path.Combine(frmMain.mstrAppDataDir, "Components", "Component Images");
                Assert.True(File.Exists(Path.Combine(strImages, "Capacitor", "Test Part.png")));
                Assert.False(File.Exists(Path.Combine(strImages, "Resistor", "Test Part.png")));

                // With no entry selected, both buttons stop with the same message, one for each
                // click.
                lst.SelectedIndex = -1;
                Assert.Equal(new[] { "Select a Component first.", "Select a Component first." },
                    Ui.AnswerDialogs(() => { Ui.Click(form, "btnDeleteObjectData_Click"); Ui.Click(form, "btnEditImage_Click"); }));
                form.Close();
            });
        }

        [Fact]
        public void HeldButtonsStepAndBiggerKeepsTheAspectRatio()
        {
            Ui.Run(() =>
            {
                frmMain form = OpenNewImage();
                // The timer drives the repeat while a button is held; press starts it and release
                // stops it.
                Timer tmr = Ui.Get<Timer>(form, "tmrUpdateScreen");

                Ui.Call(form, "btnMovePicLeft_MouseDown", form, Press);
                Assert.True(tmr.Enabled);
                Ui.Call(form, "tmrUpdateScreen_Tick", form, System.EventArgs.Empty);
                Ui.Call(form, "btnMovePicLeft_MouseUp", form, Press);
                Assert.False(tmr.Enabled);
                // The press moves one step and the tick one more, so X goes from 0 to -2.
                Assert.Equal("-2", Text(form, "txtImageXPosition"));

                Ui.Call(form, "btnLargerY_MouseDown", form, Press);
                Ui.Call(form, "btnLargerY_MouseUp", form, Press);
                // LargerY changes only the height: 20 becomes 21 and the width stays 40.
                Assert.Equal("40", Text(form, "txtNewImageWidth"));
                Assert.Equal("21", Text(form, "txtNewImageHeight"));

                Ui.Call(form, "btnMakePicBigger_MouseDown", form, Press);
                Ui.Call(form, "tmrUpdateScreen_Tick", form, System.EventArgs.Empty);
                Ui.Call(form, "btnMakePicBigger_MouseUp", form, Press);
                // Press and one tick step the width twice, 40 to 42; the heights asserted here and
                // after Smaller, 21 for 42 and 20 for 41, are half the width with any half
                // dropped, keeping the image's 2:1 ratio.
                Assert.Equal("42", Text(form, "txtNewImageWidth"));
                Assert.Equal("21", Text(form, "txtNewImageHeight"));

                Ui.Call(form, "btnMakePicSmaller_MouseDown", form, Press);
                Ui.Call(form, "btnMakePicSmaller_MouseUp", form, Press);
                Assert.Equal("41", Text(form, "txtNewImageWidth"));
                Assert.Equal("20", Text(form, "txtNewImageHeight"));
            });
        }

        [Fact]
        public void MatrixHolesTakeThePenColourPicked()
        {
            Ui.Run(() =>
            {
                frmMain form = OpenNewImage();
                // The first hole dot is at (12,12), inside the blue image at (0,0).
                Assert.Equal(Color.Red.ToArgb(), ((Bitmap)Ui.Get<PictureBox>(form, "picPCB").Image).GetPixel(13, 13).ToArgb());
                // Checking the white pen redraws the board with no other call: the dot turns
                // white.
                Ui.Get<RadioButton>(form, "optWhitePen").Checked = true;
                Assert.Equal(Color.White.ToArgb(), ((Bitmap)Ui.Get<PictureBox>(form, "picPCB").Image).GetPixel(13, 13).ToArgb());
                // Pixels of the image away from the dot stay blue, so only the dots take the pen
                // colour.
                Assert.Equal(Color.Blue.ToArgb(), ((Bitmap)Ui.Get<PictureBox>(form, "picPCB").Image).GetPixel(30, 5).ToArgb());
            });
        }

        [Fact]
        public void EncryptAllComponentsRebuildsTheEncodedTwins()
        {
            Ui.Run(() =>
            {
                frmMain form = Ui.NewMainForm();
                string strEncoded = Path.Combine(frmMain.mstrAppDataDir, "Components", "Component Objects Encrypted", "Resistor", "Resistor 10K.enc");
                // Deleting the encoded twin makes the test fail unless the menu command writes it
                // again.
                File.Delete(strEncoded);
                Ui.AnswerDialogs(() => Ui.Click(form, "encryptAllComponentsToolStripMenuItem_Click"));
                string strPlain = File.ReadAllText(Path.Combine(frmMain.mstrAppDataDir, "Components", "Component Objects", "Resistor", "Resistor 10K.txt"));
                // The rebuilt file decodes back to exactly the plain text of the same part.
                Assert.Equal(strPlain, frmMain.DeRen3ASP(File.ReadAllText(strEncoded)));
                // The type list is filled again: Make -> Add lists the first type's images.
                Ui.Click(form, "btnMakeComponent_Click");
                Ui.Click(form, "btnMakeComponentAddMode_Click");
                // Capacitor 100nF.png being listed shows the type list was filled again with
                // Capacitor as the first type.
                Assert.Contains("Capacitor 100nF.png", Ui.Get<ListBox>(form, "lstComponentImageFiles").Items.Cast<string>());
                form.Close();
            });
        }

        [Fact]
        public void OpenFolderWithoutATypeAsksForOne()
        {
            Ui.Run(() =>
            {
                // A library without any component type folder yet.
                string strData = Ui.NewAppData();
                Directory.Delete(Path.Combine(strData, "Components", "Component Images"), true);
                frmMain form = Ui.NewMainForm(strData);
                var texts = Ui.AnswerDialogs(() => Ui.Click(form, "btnOpenComponentImageFilesDirectory_Click"));
                // Exactly one message is shown, and it asks for a type.
                Assert.Equal(new[] { "Select a Component Type first." }, texts);
            });
        }

        [Fact]
        public void Ren3ASPRoundTripsAnyText()
        {
            // Mixes CRLF, a bare LF, the characters | = % and a non-ASCII letter, so the round
            // trip is checked on each of them.
            string strText = "Name\r\nPin|A=5%\n\u00e9";
            string strEncoded = frmMain.Ren3ASP(strText);
            // The plain word must not survive in the encoded text.
            Assert.DoesNotContain("Name", strEncoded);
            Assert.Equal(strText, frmMain.DeRen3ASP(strEncoded));
        }
    }
}
