/*
 * Tests board drawing on frmMain's picPCB by passing mouse and key events straight to its private
 * handlers, then checking the object arrays, the selection, the backup files and pixels of the
 * drawn bitmap. Holes are addressed by row and column on a grid 76 holes wide, so the hole index
 * is row * 76 + column, and Centre turns a row and column into the pixel at the middle of that
 * hole. The tests cover lines, drill holes, screw holes, perimeter cuts, text, placing and turning
 * a component, rectangle and click selection with Shift and Ctrl, moving, Delete, undo, redo and
 * Clear. PlaceResistorAtHole20_30 is also used by ComponentEditorTests.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PCBMaker;
using Xunit;

namespace PCBMaker.Tests
{
    public class DrawingTests
    {
        static T Get<T>(frmMain f, string strName) { return Ui.Get<T>(f, strName); }
        static void Click(frmMain f, string strHandler) { Ui.Click(f, strHandler); }
        /// <summary>
        /// Every mouse event is a single left click at p, sent with the form as sender.
        /// </summary>
        static void Mouse(frmMain f, string strHandler, Point p) { Ui.Call(f, strHandler, f, new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0)); }
        static void Key(frmMain f, string strHandler, Keys key) { Ui.Call(f, strHandler, f, new KeyEventArgs(key)); }

        /// <summary>
        /// A press, two moves (to the midpoint, then to the target) and a release at the target.
        /// </summary>
        static void Drag(frmMain f, Point pFrom, Point pTo)
        {
            Mouse(f, "picPCB_MouseDown", pFrom);
            Mouse(f, "picPCB_MouseMove", new Point((pFrom.X + pTo.X) / 2, (pFrom.Y + pTo.Y) / 2));
            Mouse(f, "picPCB_MouseMove", pTo);
            Mouse(f, "picPCB_MouseUp", pTo);
        }

        static Point Centre(frmMain f, int intRow, int intColumn)
        {
            // Row 2, column 8 is hole 2 * 76 + 8 = 160; the centre uses integer halves of the
            // width and height, so it rounds down.
            Rectangle r = Get<Rectangle[]>(f, "mRectMatrixHole")[intRow * 76 + intColumn];
            return new Point(r.X + r.Width / 2, r.Y + r.Height / 2);
        }

        static int Pixel(frmMain f, int x, int y) { return ((Bitmap)Get<PictureBox>(f, "picPCB").Image).GetPixel(x, y).ToArgb(); }
        static int Count(frmMain f) { return Get<int>(f, "mintActiveObjectCount"); }

        [Fact]
        public void TwoConnectedLinesSnapToTheirHoles_APressOffTheGridDrawsNothing()
        {
            Ui.Run(() =>
            {
                frmMain f = Ui.NewMainForm();
                Click(f, "btnAddLinesMode_Click");
                // The press starts 5 pixels right of and 4 above the centre of hole (2,2), yet the
                // line begins at hole 154, as asserted below.
                Drag(f, new Point(Centre(f, 2, 2).X + 5, Centre(f, 2, 2).Y - 4), Centre(f, 2, 8));
                Drag(f, Centre(f, 2, 8), Centre(f, 7, 8));
                // (1915,930) is treated as off the grid: the object count stays at 2.
                Drag(f, new Point(1915, 930), Centre(f, 7, 8));

                Assert.Equal(2, Count(f));
                Assert.Equal(new[] { 2 * 76 + 2, 2 * 76 + 8 }, Get<int[]>(f, "mintBegLineMatrixHoleIndex").Take(2));
                Assert.Equal(new[] { 2 * 76 + 8, 7 * 76 + 8 }, Get<int[]>(f, "mintEndLineMatrixHoleIndex").Take(2));
                // mRectObject2 holds the end hole rectangle of each line; the second line ends on
                // hole (7,8).
                Assert.Equal(Get<Rectangle[]>(f, "mRectMatrixHole")[7 * 76 + 8], Get<Rectangle[]>(f, "mRectObject2")[1]);
                // Column 5 lies on the first line between columns 2 and 8, so that pixel is red.
                Assert.Equal(Color.Red.ToArgb(), Pixel(f, Centre(f, 2, 5).X, Centre(f, 2, 5).Y));
                Assert.Equal("2", Get<Label>(f, "lblObjectCount").Text);
                // Each line drawn is backed up; the press off the grid changed nothing.
                Assert.Equal(2, System.IO.Directory.GetFiles(Get<string>(f, "mstrPCBBackupsDir"), "*.pcb").Length);
                f.Close();
            });
        }

        [Fact]
        public void DrillHolesTakeTheChosenDiameter_ASecondOnTheSameHoleIsRefused()
        {
            Ui.Run(() =>
            {
                frmMain f = Ui.NewMainForm();
                Click(f, "btnAddDrillHolesMode_Click");
                // Column 6 is pressed twice; the second press is refused, leaving three holes.
                foreach (int intColumn in new[] { 4, 5, 6, 6 })
                {
                    Mouse(f, "picPCB_MouseDown", Centre(f, 3, intColumn));
                }

                Assert.Equal(3, Count(f));
                Assert.Equal(new[] { 1, 1, 1 }, Get<int[]>(f, "mintObjectType").Take(3));
                // The third hole is at 3 * 76 + 6 = 234.
                Assert.Equal(3 * 76 + 6, Get<int[]>(f, "mintDrillHoleMatrixIndex")[2]);
                // Holes made with the mouse take a diameter of 0.9.
                Assert.Equal(0.9, Get<double[]>(f, "mdblDrillHoleSize")[0]);
                Point p = Centre(f, 3, 4);
                // Five pixels left of the centre is red while the centre is white.
                Assert.Equal(Color.Red.ToArgb(), Pixel(f, p.X - 5, p.Y));
                Assert.Equal(Color.White.ToArgb(), Pixel(f, p.X, p.Y));
                f.Close();
            });
        }

        [Fact]
        public void ScrewHoleRoundedCutAndTextAreDrawnWhereTheMouseWas()
        {
            Ui.Run(() =>
            {
                frmMain f = Ui.NewMainForm();
                Click(f, "btnAddScrewHolesMode_Click");
                Mouse(f, "picPCB_MouseDown", new Point(600, 400));
                Click(f, "btnAddPerimeterCutsMode_Click");
                // The drag runs from lower right to upper left; the stored rectangle still starts
                // at (100,100), 800 wide and 500 high.
                Drag(f, new Point(900, 600), new Point(100, 100));
                Click(f, "btnText_Click");
                Assert.True(Get<Panel>(f, "pnlText").Visible);
                Get<TextBox>(f, "txtTextToAdd").Text = "PCB";
                Drag(f, new Point(1200, 200), new Point(1300, 260));

                Rectangle[] rObject = Get<Rectangle[]>(f, "mRectObject");
                // Types 2, 3 and 7 are the screw hole, the cut and the text, in the order they
                // were made.
                Assert.Equal(new[] { 2, 3, 7 }, Get<int[]>(f, "mintObjectType").Take(3));
                // 3.5 mm at 0.1016 mm a pixel.
                Assert.Equal(new Rectangle(600 - 17, 400 - 17, 34, 34), rObject[0]);
                Assert.Equal(new Rectangle(100, 100, 800, 500), rObject[1]);
                Assert.Equal(1, Get<int[]>(f, "mintPerimeterMillingCutTypeIndex")[1]);
                // The text was dragged 260 - 200 = 60 pixels high, and its font size is 0.65 of
                // that, 39.
                Assert.Equal(60 * 0.65f, Get<float[]>(f, "mfltObjectFontSize")[2]);
                Assert.Equal(new Point(1200, 200), Get<Point[]>(f, "mpntLocation")[2]);
                Assert.Equal(new Point(1200, 200), rObject[2].Location);
                // (584,400) is one pixel inside the screw hole's left edge, drawn blue.
                Assert.Equal(Color.Blue.ToArgb(), Pixel(f, 600 - 17 + 1, 400));
                Assert.Equal(Color.Blue.ToArgb(), Pixel(f, 500, 100));
                // The middle of the cut's top edge is blue but its corner (100,100) is not.
                Assert.NotEqual(Color.Blue.ToArgb(), Pixel(f, 100, 100));
                Bitmap bmp = (Bitmap)Get<PictureBox>(f, "picPCB").Image;
                // Some pixel of the 100 by 60 area dragged for the text is DodgerBlue.
                Assert.Contains(Color.DodgerBlue.ToArgb(), Enumerable.Range(1200, 100).SelectMany(x => Enumerable.Range(200, 60).Select(y => bmp.GetPixel(x, y).ToArgb())));
                f.Close();
            });
        }

        // Components panel: Resistor, then "Resistor 10K" (or the part named), placed with a click on the hole of column 20, row 30.
        internal static void PlaceResistorAtHole20_30(frmMain f, string strName = "Resistor 10K")
        {
            Click(f, "btnComponents_Click");
            // The part name is chosen in level 1 only after the type's MouseDown on level 0, and
            // the board is clicked last, on hole 20 * 76 + 30 = 1550.
            ListBox[] lstLevel = Get<ListBox[]>(f, "lstComponentLevel");
            lstLevel[0].SelectedItem = "Resistor";
            Mouse(f, "lstComponentLevel_MouseDown", Point.Empty);
            lstLevel[1].SelectedItem = strName;
            Mouse(f, "lstComponentLevel_MouseDown", Point.Empty);
            Mouse(f, "picPCB_MouseDown", Centre(f, 20, 30));
        }

        [Fact]
        public void AComponentFromThePanelIsPlacedAsOneGroupOnTheClickedHoleAndTurns()
        {
            Ui.Run(() =>
            {
                frmMain f = Ui.NewMainForm();
                PlaceResistorAtHole20_30(f);

                // Type 5, the component image, comes first, then its two pin holes.
                Assert.Equal(new[] { 5, 1, 1 }, Get<int[]>(f, "mintObjectType").Take(3));
                Assert.Equal(3, Get<int[]>(f, "mintObjectGroup").Take(3).Count(g => g == 0));
                // The pins go on holes 1550 and 1553, three columns apart.
                Assert.Equal(new[] { 20 * 76 + 30, 20 * 76 + 33 }, Get<int[]>(f, "mintDrillHoleMatrixIndex").Skip(1).Take(2));
                Rectangle rHole = Get<Rectangle[]>(f, "mRectMatrixHole")[20 * 76 + 30];
                // The image box starts at the clicked hole's top-left corner, 100 by 25.
                Assert.Equal(new Rectangle(rHole.X, rHole.Y, 100, 25), Get<Rectangle[]>(f, "mRectObject")[0]);
                Assert.Equal("Resistor 10K", Get<string[]>(f, "mstrObjectComponentName")[0]);
                // Without repeat mode the board goes back to select mode.
                Assert.Equal(77, Get<int>(f, "mintDrawMode"));
                // A pixel inside the image differs from the PapayaWhip board colour, so the image
                // was drawn.
                Assert.NotEqual(Color.PapayaWhip.ToArgb(), Pixel(f, rHole.X + 60, rHole.Y + 12));

                Ui.Call(f, "btnRotateComponentObject_Click", null, EventArgs.Empty);
                Assert.Equal(1, Get<int[]>(f, "mintObjectComponentRotation")[0]);
                // After one turn the box is 25 by 100, its size swapped.
                Assert.Equal(new Size(25, 100), Get<Rectangle[]>(f, "mRectObject")[0].Size);
                // The second pin moves from three columns right to three rows down: 23 * 76 + 30 =
                // 1778.
                Assert.Equal(new[] { 20 * 76 + 30, 23 * 76 + 30 }, Get<int[]>(f, "mintDrillHoleMatrixIndex").Skip(1).Take(2));
                f.Close();
            });
        }

        [Fact]
        public void ARectangleSelectsTwoObjectsThatMoveAndSnap_DeleteUndoRedoAndClear()
        {
            Ui.Run(() =>
            {
                frmMain f = Ui.NewMainForm();
                // A name is set so the test can check that Clear keeps it.
                Ui.Set(f, "mstrPCBName", "Kept");
                Click(f, "btnAddDrillHolesMode_Click");
                Mouse(f, "picPCB_MouseDown", Centre(f, 4, 4));
                Mouse(f, "picPCB_MouseDown", Centre(f, 4, 6));
                Mouse(f, "picPCB_MouseDown", Centre(f, 12, 12));
                Click(f, "btnSelectMode_Click");
                // The rectangle from (80,80) to (200,140) takes in the holes at (4,4) and (4,6)
                // but not (12,12).
                Drag(f, new Point(80, 80), new Point(200, 140));
                Assert.Equal(2, Get<int>(f, "mintSelectedObjectCount"));

                // Dragged by 2 holes and a bit; the mouse-up snaps both back onto holes.
                Point p = Centre(f, 4, 4);
                Drag(f, p, new Point(p.X + 53, p.Y + 58));
                // Both selected holes move two rows and two columns, to 462 and 470; the hole at
                // 924 stays.
                Assert.Equal(new[] { 6 * 76 + 6, 6 * 76 + 8, 12 * 76 + 12 }, Get<int[]>(f, "mintDrillHoleMatrixIndex").Take(3));
                Assert.Equal(Get<Rectangle[]>(f, "mRectMatrixHole")[6 * 76 + 8], Get<Rectangle[]>(f, "mRectObject")[1]);
                // The moved hole at (6,6) is drawn orange 6 pixels left of its centre.
                Assert.Equal(Color.Orange.ToArgb(), Pixel(f, Centre(f, 6, 6).X - 6, Centre(f, 6, 6).Y));

                // Delete removes both selected holes, and the one left moves down to slot 0.
                Key(f, "frmMain_KeyDown", Keys.Delete);
                Assert.Equal(1, Count(f));
                Assert.Equal(12 * 76 + 12, Get<int[]>(f, "mintDrillHoleMatrixIndex")[0]);
                // Where the moved hole was, only the PapayaWhip board shows.
                Assert.Equal(Color.PapayaWhip.ToArgb(), Pixel(f, Centre(f, 6, 6).X - 6, Centre(f, 6, 6).Y));

                Click(f, "btnUndo_Click");
                Assert.Equal(0, Count(f));
                Assert.Equal(Color.PapayaWhip.ToArgb(), Pixel(f, Centre(f, 12, 12).X - 6, Centre(f, 12, 12).Y));
                Click(f, "btnUndo_Click");
                Assert.Equal(0, Count(f));
                // Redo brings back one hole, drawn red again at (12,12).
                Click(f, "btnRedo_Click");
                Assert.Equal(1, Count(f));
                Assert.Equal(Color.Red.ToArgb(), Pixel(f, Centre(f, 12, 12).X - 6, Centre(f, 12, 12).Y));

                Ui.Set(f, "mint2ndLayerPCBMode", 0);
                Click(f, "btnClear_Click");
                // Redo after Clear brings nothing back: the count and its label stay 0 and the
                // name is kept.
                Click(f, "btnRedo_Click");
                Assert.Equal(0, Count(f));
                Assert.Equal("Kept", Get<string>(f, "mstrPCBName"));
                Assert.Equal("0", Get<Label>(f, "lblObjectCount").Text);
                f.Close();
            });
        }

        [Fact]
        public void ShiftSelectsOneObjectOfAGroup_CtrlAddsAndTogglesOff()
        {
            Ui.Run(() =>
            {
                frmMain f = Ui.NewMainForm();
                // The resistor gives objects 0 to 2 in one group, and the hole at (5,5) becomes
                // object 3.
                PlaceResistorAtHole20_30(f);
                Click(f, "btnAddDrillHolesMode_Click");
                Mouse(f, "picPCB_MouseDown", Centre(f, 5, 5));
                Click(f, "btnSelectMode_Click");

                // A plain click on a pin of the group selects all three of its objects.
                Mouse(f, "picPCB_MouseDown", Centre(f, 20, 33));
                Mouse(f, "picPCB_MouseUp", Centre(f, 20, 33));
                Assert.Equal(3, Get<int>(f, "mintSelectedObjectCount"));

                // A click on empty board at (1500,800) clears the selection.
                Mouse(f, "picPCB_MouseDown", new Point(1500, 800));
                Mouse(f, "picPCB_MouseUp", new Point(1500, 800));
                Assert.Equal(0, Get<int>(f, "mintSelectedObjectCount"));
                Key(f, "frmMain_KeyDown", Keys.ShiftKey);
                Assert.True(Get<Label>(f, "lblShift").Visible);
                // With Shift held, the same click selects only that pin, object 2.
                Mouse(f, "picPCB_MouseDown", Centre(f, 20, 33));
                Mouse(f, "picPCB_MouseUp", Centre(f, 20, 33));
                Key(f, "frmMain_KeyUp", Keys.ShiftKey);
                Assert.False(Get<Label>(f, "lblShift").Visible);
                Assert.Equal(new[] { 2 }, Get<int[]>(f, "mintSelectedObject").Take(Get<int>(f, "mintSelectedObjectCount")));

                Key(f, "frmMain_KeyDown", Keys.ControlKey);
                Assert.True(Get<Label>(f, "lblCtrl").Visible);
                // With Ctrl held, a click adds object 3 to the selection, and clicking object 2
                // again takes it off, leaving object 3.
                Mouse(f, "picPCB_MouseDown", Centre(f, 5, 5));
                Mouse(f, "picPCB_MouseUp", Centre(f, 5, 5));
                Assert.Equal(new[] { 2, 3 }, Get<int[]>(f, "mintSelectedObject").Take(Get<int>(f, "mintSelectedObjectCount")));
                Mouse(f, "picPCB_MouseDown", Centre(f, 20, 33));
                Mouse(f, "picPCB_MouseUp", Centre(f, 20, 33));
                Key(f, "frmMain_KeyUp", Keys.ControlKey);
                Assert.Equal(new[] { 3 }, Get<int[]>(f, "mintSelectedObject").Take(Get<int>(f, "mintSelectedObjectCount")));

                TextBox txtList = Get<TextBox>(f, "txtObjectListInfo");
                Click(f, "btnShowObjectList_Click");
                Assert.True(txtList.Visible);
                // The list names the hole by its grid index, 5 * 76 + 5 = 385; a second click
                // hides the list.
                Assert.Contains("Drill Hole " + (5 * 76 + 5), txtList.Text);
                Click(f, "btnShowObjectList_Click");
                Assert.False(txtList.Visible);
                f.Close();
            });
        }
    }
}
