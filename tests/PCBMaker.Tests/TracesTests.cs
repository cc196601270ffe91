/*
 * Builds a small board straight into the form's object arrays with DrawBoard, then checks what
 * trace generation and G-code output make from it: outline paths mirrored in X, hole and cut
 * counts, licence gating, decimal points under a comma locale, perimeter pass depths and drill
 * ordering. Other tests cover the G-code panel's file list, text view and caret navigation, and a
 * round trip of every G-code setting through save and reload, including refusal of invalid text.
 * Traces are generated before any G-code is requested, and the refusal test does the same so only
 * the licence differs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PCBMaker;
using Xunit;

namespace PCBMaker.Tests
{
    public class TracesTests
    {
        /// <summary>
        /// Untyped wrappers over Ui; callers cast each result to the member's actual type.
        /// </summary>
        static object Get(frmMain f, string strName) { return Ui.Get<object>(f, strName); }
        static void Set(frmMain f, string strName, object value) { Ui.Set(f, strName, value); }
        static object Call(frmMain f, string strName, params object[] args) { return Ui.Call(f, strName, args); }
        static void Click(frmMain f, string strHandler) { Ui.Click(f, strHandler); }

        [Fact]
        public void GenerateTraces_OutlinesEachNetAndFillsThePathArraysTheGCodeReads()
        {
            Ui.Run(() =>
            {
                frmMain f = Ui.NewMainForm();
                DrawBoard(f);
                Click(f, "btnGenerateTraces_Click");

                int intBoardWidth = (int)Get(f, "mintPCBDrawBoardWidth");
                // X is mirrored about board width plus one hole width, so a point at x maps to
                // intMirror - x while y is unchanged.
                int intMirror = intBoardWidth + (int)Get(f, "mintMatrixHoleWidth");
                Rectangle[] rMatrix = (Rectangle[])Get(f, "mRectMatrixHole");
                int intColumns = (int)Get(f, "mintMatrixHoleColumnCount");
                Assert.Equal(2, (int)Get(f, "mintConnectedLineCollectionCount"));
                Assert.Equal(2, (int)Get(f, "mintConnectedLineCollectionFlippedWithNoDuplicatesCount"));
                // Biggest first: the L-shaped net, outlined on its copper's edge pixels and mirrored.
                GraphicsPath gpBiggest = ((GraphicsPath[])Get(f, "gpConnectedLineCollectionFlippedWithNoDuplicates"))[0];
                Rectangle rTopLeft = rMatrix[2 * intColumns + 2];
                Rectangle rBottomRight = rMatrix[6 * intColumns + 6];
                // The L outline has six corners plus a closing point equal to the first, checked
                // two lines below.
                Assert.Equal(7, gpBiggest.PointCount);
                // The outline runs along the copper's edge pixels, hence the Right - 1 and Bottom
                // - 1; with rTopLeft.X 20 and rBottomRight.Right 70, the width is 49 and the left
                // edge is intMirror - 69.
                Assert.Equal(new RectangleF(intMirror - (rBottomRight.Right - 1), rTopLeft.Y, rBottomRight.Right - 1 - rTopLeft.X, rBottomRight.Bottom - 1 - rTopLeft.Y), gpBiggest.GetBounds());
                Assert.Equal(gpBiggest.PathPoints[0], gpBiggest.PathPoints[6]);

                // Only the drill hole no line reaches gets an outline; one screw hole, one perimeter cut.
                Assert.Equal(1, (int)Get(f, "mintpathDrillHoleOutlinesCount"));
                // The 1.2 drill sits at the end of a line and gets no outline; the lonely hole at
                // row 15, column 20 does, and its bounds use the full hole rectangle without the
                // minus one.
                Rectangle rLonely = rMatrix[15 * intColumns + 20];
                Assert.Equal(new RectangleF(intMirror - rLonely.Right, rLonely.Y, rLonely.Width, rLonely.Height), ((GraphicsPath[])Get(f, "pathDrillHoleOutlines"))[0].GetBounds());
                Assert.Equal(1, (int)Get(f, "mintpathScrewlHolesCount"));
                Assert.Equal(1, (int)Get(f, "mintpathScrewlHolesOutlinesCount"));
                Assert.Equal(1, (int)Get(f, "mintpathPerimiterCutsCount"));
                GraphicsPath gpCut = ((GraphicsPath[])Get(f, "pathPerimiterCuts"))[0];
                Assert.Equal(gpCut.PathPoints[0], gpCut.PathPoints[gpCut.PointCount - 1]);
                // The first pre-drill point is the screw hole's centre, 500 + 40 / 2 = 520, with
                // only X mirrored.
                Assert.Equal(intMirror - 520, ((int[])Get(f, "mintPreDrillX"))[0]);
                Assert.Equal(520, ((int[])Get(f, "mintPreDrillY"))[0]);

                // The traces view shows the outlines where the board was drawn; the button toggles back.
                PictureBox picTrace = (PictureBox)Get(f, "picTrace");
                PictureBox picPCB = (PictureBox)Get(f, "picPCB");
                Assert.True(picTrace.Visible);
                Assert.False(picPCB.Visible);
                Bitmap bmpTraces = (Bitmap)picTrace.Image;
                // Checks the four pixels at offsets -1 and 0 around the net's top-left corner,
                // because the outline edge may fall on either side; at least one must be red.
                Assert.Contains(Color.Red.ToArgb(), new[] { -1, 0 }.SelectMany(x => new[] { -1, 0 }.Select(y => bmpTraces.GetPixel(rTopLeft.X + x, rTopLeft.Y + y).ToArgb())));
                Assert.Equal(Color.Black.ToArgb(), bmpTraces.GetPixel(rTopLeft.X + 12, rTopLeft.Y + 12).ToArgb());
                // btnPCB toggles between the board and traces views, so two clicks must return to
                // the traces view.
                Click(f, "btnPCB_Click");
                Assert.True(picPCB.Visible);
                Assert.False(picTrace.Visible);
                Click(f, "btnPCB_Click");
                Assert.True(picTrace.Visible);
                f.Close();
            });
        }

        [Fact]
        public void GenerateGCode_WithLicence_WritesTheNgcFileAndListsIt()
        {
            Ui.Run(() =>
            {
                frmMain f = Ui.NewMainForm();
                DrawBoard(f);
                Click(f, "btnGenerateTraces_Click");
                // The licence level is set directly, and the outlines-only box is cleared and
                // applied so trace G-code is written as well.
                Set(f, "mstrLicenseLevel", "7");
                Set(f, "mstrPCBName", "TwoNets");
                Ui.Get<CheckBox>(f, "chkDoTracesOfOutlinesOfScrewHolesAndPerimiterOnly").Checked = false;
                Click(f, "btnApplyGCodeSettings_Click");
                // A user whose locale writes decimals with a comma still gets dots in the G-code.
                System.Globalization.CultureInfo ciBefore = System.Threading.Thread.CurrentThread.CurrentCulture;
                // Generation runs under de-DE, whose decimal separator is a comma; the finally
                // block restores the original culture so later code on this thread is unaffected.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                try
                {
                    Click(f, "btnGenerateGCode_Click");
                    // The handler must leave the thread culture as it found it.
                    Assert.Equal("de-DE", System.Threading.Thread.CurrentThread.CurrentCulture.Name);
                }
                finally
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = ciBefore;
                }

                string strGCode = File.ReadAllText((string)Get(f, "mstrGCodeFilesDirInPCBMaker") + "\\TwoNets.ngc");
                Assert.DoesNotMatch(@"\d,\d", strGCode);
                // Each pass of the end mill round the perimeter runs one step deeper.
                string strPerimeter = strGCode.Substring(strGCode.IndexOf("(PERIMETER CUTS for MILLING"));
                // From the perimeter header onward, takes each G01 line with a Z word, splits it
                // on spaces and keeps the fourth token as the Z word; there must be six distinct
                // depths.
                Assert.Equal(6, strPerimeter.Split('\n').Where(l => l.StartsWith("G01 X") && l.Contains(" Z")).Select(l => l.Split(' ')[3]).Distinct().Count());
                int intTraces = strGCode.IndexOf("(TRACES)");
                string strTraces = strGCode.Substring(intTraces, strGCode.IndexOf("(LONELY DRILL HOLE") - intTraces);
                // Splitting the traces section on "G01 Z1 " and subtracting one counts occurrences
                // of that text; there must be two, the same as the number of nets DrawBoard
                // builds.
                Assert.Equal(2, strTraces.Split(new[] { "G01 Z1 " }, StringSplitOptions.None).Length - 1);
                Assert.Contains("SCREW HOLE", strGCode);
                int intDrills = strGCode.IndexOf("(DRILL HOLES USING DRILL BIT)");
                Assert.True(intDrills > 0);
                // DrawBoard adds the 1.2 drill before the 0.9 one, yet in the drill section the
                // 0.9 size must come first, so output is not in insertion order.
                Assert.True(strGCode.IndexOf("SIZE 0.9)", intDrills) < strGCode.IndexOf("SIZE 1.2)", intDrills));
                ListBox lstGCodeFiles = (ListBox)Get(f, "lstGCodeFiles");
                // After writing, the new file must be selected in the list and the G-code panel
                // shown.
                Assert.Equal("TwoNets.ngc", lstGCodeFiles.SelectedItem.ToString());
                Assert.True(((Panel)Get(f, "pnlGCode")).Visible);
                f.Close();
            });
        }

        [Fact]
        public void GenerateGCode_WithoutLicence_ShowsTheRefusalAndWritesNothing()
        {
            Ui.Run(() =>
            {
                frmMain f = Ui.NewMainForm();
                DrawBoard(f);
                Click(f, "btnGenerateTraces_Click");
                string strDir = (string)Get(f, "mstrGCodeFilesDirInPCBMaker");
                // Counting files before the attempt lets the check below catch any file written
                // despite the refusal.
                int intFiles = Directory.GetFiles(strDir).Length;

                List<string> strMessages = Ui.AnswerDialogs(() => Click(f, "btnGenerateGCode_Click"));

                Assert.Equal(new[] { "To access this feature, please upgrade your license." }, strMessages);
                Assert.Equal(intFiles, Directory.GetFiles(strDir).Length);
                f.Close();
            });
        }

        [Fact]
        public void GCodePanel_OpensAFileAndTheZUpAndSearchButtonsMoveTheCaret()
        {
            Ui.Run(() =>
            {
                frmMain f = Ui.NewMainForm();
                // The Z-up line is built from the form's own safe height with the same ToString
                // formatting, so the strings match whatever that value is.
                string strZUp = "G01 Z" + ((double)Get(f, "mdblZSafeHeight")).ToString() + " F600";
                // Zero-based lines: 0 G90, 1 (TRACES), 2 Z-up, 3 move, 4 drill header, 5 Z-up, 6
                // move; the caret checks below refer to these numbers.
                string strGCode = "G90\r\n(TRACES)\r\n" + strZUp + "\r\nG01 X1 Y1 F600\r\n(DRILL HOLES USING DRILL BIT)\r\n" + strZUp + "\r\nG01 X2 Y2 F600\r\n";
                File.WriteAllText((string)Get(f, "mstrGCodeFilesDirInPCBMaker") + "\\Panel.ngc", strGCode);

                Click(f, "btnGCodeFiles_Click");
                Assert.True(((Panel)Get(f, "pnlGCode")).Visible);
                // The file was written after the form opened, so the list is refreshed before
                // selecting it.
                Click(f, "btnRefreshGCodeFiles_Click");
                ListBox lstGCodeFiles = (ListBox)Get(f, "lstGCodeFiles");
                lstGCodeFiles.SelectedItem = "Panel.ngc";
                Click(f, "lstGCodeFiles_DoubleClick");
                TextBox txtGCode = (TextBox)Get(f, "txtGCode");
                Assert.Equal(strGCode, txtGCode.Text);
                Assert.True(txtGCode.Visible);

                txtGCode.SelectionStart = 0;
                Click(f, "btnNextObject_Click");
                Assert.Equal(2, LineOfCaret(txtGCode));
                Assert.Equal(strZUp, txtGCode.SelectedText);
                Click(f, "btnNextObject_Click");
                Assert.Equal(5, LineOfCaret(txtGCode));
                Click(f, "btnPreviousObject_Click");
                Assert.Equal(2, LineOfCaret(txtGCode));
                ((ComboBox)Get(f, "cboSearchText")).Text = "DRILL";
                Click(f, "btnSearchGCodeText_Click");
                Assert.Equal(4, LineOfCaret(txtGCode));

                // Both buttons toggle: this one hides the text view, and a second btnGCodeFiles
                // click hides the panel.
                Click(f, "btnViewGCodeText_Click");
                Assert.False(txtGCode.Visible);
                Click(f, "btnGCodeFiles_Click");
                Assert.False(((Panel)Get(f, "pnlGCode")).Visible);
                f.Close();
            });
        }

        [Fact]
        public void GCodePanel_DoubleClickAnd3DViewerWithNoFileSelectedDoNothing()
        {
            Ui.Run(() =>
            {
                frmMain f = Ui.NewMainForm();
                Click(f, "btnGCodeFiles_Click");
                // The panel opens with nothing selected, so the double-click and the 3D viewer
                // below must not open any text.
                Assert.Equal(-1, ((ListBox)Get(f, "lstGCodeFiles")).SelectedIndex);
                Click(f, "lstGCodeFiles_DoubleClick");
                Click(f, "btnGCode3DViewer_Click");
                Assert.False(((TextBox)Get(f, "txtGCode")).Visible);
                f.Close();
            });
        }

        [Fact]
        public void GCodeSettings_SaveAndLoadBackEveryField()
        {
            Ui.Run(() =>
            {
                frmMain f = Ui.NewMainForm();
                string[] strFields = { "mdblZSafeHeight", "mdblZHeightForBitChanges", "mdblZDownHeightForTraces", "mdblZDownHeightForVBitPreDrills",
                    "mdblZDownHeightForDrills", "mdblZInitialDownHeightForPerimeterCuts", "mdblZDownFeedRateTo1mm", "mdblZDrilDownPenetrateFeedRate",
                    "mdblVBitFeedRate", "mdblDrillHoleIsolationTracesFeedRate", "mdblMillingBitFeedRate", "mdblG00FeedRate", "mdblZUpFeedRate",
                    "mintNumberOfExtraPassesTraceMilling", "mdblZDepthPerExtraPassTraceMilling", "mintXandYOffSetEveryOtherPass",
                    "mdblXandYOffSetEveryOtherPass", "mintNumberOfPassesPerimeterMilling", "mdblZDepthPerPassPerimeterMilling", "mdblXScale",
                    "mdblYScale", "mintGenGCodeForDrillHolesOnly", "mintSkipPreDrillsWithVBit", "mintDoTracesOfOutlinesOfScrewHolesAndPerimiterOnly",
                    "mintRemoveDuplicateLines", "mintSaveAllGCodeToOneFile", "mintDoNotStopForBitChangesUnder1mm", "mintAddX0Y0PositionMarker",
                    "mintAddZUpDownToMakeAccelerationWork", "mintSortGCode", "mintSwapXYAxes", "mintRepeaterNumerOfCols", "mintRepeaterNumerOfRows",
                    "mintRepeaterSpaceBetweenCols", "mintRepeaterSpaceBetweenRows" };
                // Choosing V-bit milling first ties the settings saved below to that mode;
                // clicking it again later must restore them.
                Click(f, "radioVBitMilling_Click");
                Click(f, "btnGCodeSettings_Click");
                string[] strTextBoxes = { "txtZSafeHeight", "txtZHeightForBitChanges", "txtZDownHeightForTraces", "txtZDownHeightForVBitPreDrills",
                    "txtZDownHeightForDrills", "txtZInitialDownHeightForPerimeterCuts", "txtZDownFeedRateTo1mm", "txtVBitFeedRate",
                    "txtDrillHoleIsolationTracesFeedRate", "txtZDrilDownPenetrateFeedRate", "txtMillingBitFeedRate", "txtG00FeedRate", "txtZUpFeedRate",
                    "txtNumberOfExtraPassesTraceMilling", "txtZDepthPerExtraPassesTraceMilling", "txtXandYOffSetOnEveryOtherPass",
                    "txtNumberOfPassesPerimeterMilling", "txtZDepthPerPassPerimeterMilling", "txtXScale", "txtYScale", "txtRepeaterNumerOfCols",
                    "txtRepeaterNumerOfRows", "txtRepeaterSpaceBetweenCols", "txtRepeaterSpaceBetweenRows" };
                // Each box gets a different whole number from 2 upward, valid for both decimal and
                // count fields.
                for (int i = 0; i < strTextBoxes.Length; i++)
                {
                    ((TextBox)Get(f, strTextBoxes[i])).Text = (i + 2).ToString();
                }
                foreach (string strCheckBox in new[] { "chkOffSetOnEveryOtherPass", "chkGenGCodeForDrillHolesOnly", "chkSkipPreDrillsWithVBit",
                    "chkDoTracesOfOutlinesOfScrewHolesAndPerimiterOnly", "chkRemoveDuplicateLines", "chkDoNotStopForBitChangesUnder1mm",
                    "chkAddX0Y0PositionMarker", "chkAddZUpDownToMakeAccelerationWork", "chkSortGCode", "chkSwapXYAxes" })
                {
                    ((CheckBox)Get(f, strCheckBox)).Checked = true;
                }
                Click(f, "btnSaveGCodeSettings_Click");
                object[] saved = strFields.Select(x => Get(f, x)).ToArray();
                // A checked box is stored as 1 in its int field.
                Assert.Equal(1, (int)Get(f, "mintAddZUpDownToMakeAccelerationWork"));

                // Resetting to the scribe defaults, applying, and changing
                // mintSaveAllGCodeToOneFile by hand replaces the saved values, so the comparison
                // below only passes if the V-bit click reloads them all.
                Click(f, "btnDefaultScribeScratchMillingSettings_Click");
                Click(f, "btnApplyGCodeSettings_Click");
                Set(f, "mintSaveAllGCodeToOneFile", 0);
                Click(f, "radioVBitMilling_Click");

                for (int i = 0; i < strFields.Length; i++)
                {
                    Assert.True(saved[i].Equals(Get(f, strFields[i])), strFields[i]);
                }

                // Text that is not a number, or a count that is not whole, is refused by Apply
                // and by Save: no setting changes and the file stays as it was.
                string strFile = (string)Get(f, "mstrGCodeSettingsFileSpec");
                // The file text is captured before the invalid input so the check at the end can
                // prove nothing was written.
                string strFileText = File.ReadAllText(strFile);
                ((TextBox)Get(f, "txtZSafeHeight")).Text = "9";
                ((TextBox)Get(f, "txtRepeaterNumerOfCols")).Text = "2.5";
                Assert.Single(Ui.AnswerDialogs(() => Click(f, "btnApplyGCodeSettings_Click")));
                ((TextBox)Get(f, "txtRepeaterNumerOfCols")).Text = "3";
                ((TextBox)Get(f, "txtZUpFeedRate")).Text = "";
                // An empty feed rate makes Save show exactly one message.
                Assert.Single(Ui.AnswerDialogs(() => Click(f, "btnSaveGCodeSettings_Click")));
                for (int i = 0; i < strFields.Length; i++)
                {
                    Assert.True(saved[i].Equals(Get(f, strFields[i])), strFields[i]);
                }
                Assert.Equal(strFileText, File.ReadAllText(strFile));
                f.Close();
            });
        }

        // A board as the mouse code leaves it: two nets of lines (one with a drill hole at its
        // end), a lonely drill hole, a screw hole and a rounded perimeter cut.
        internal static void DrawBoard(frmMain f)
        {
            Rectangle[] rMatrix = (Rectangle[])Get(f, "mRectMatrixHole");
            Rectangle[] rObject = (Rectangle[])Get(f, "mRectObject");
            int[] intType = (int[])Get(f, "mintObjectType");
            int intColumns = (int)Get(f, "mintMatrixHoleColumnCount");
            // Holes are numbered row-major; row 2, column 6 is index 2 * columns + 6.
            Func<int, int, int> Hole = (intRow, intColumn) => intRow * intColumns + intColumn;
            // Each new object is created by AddNewObject, its slot read back from mintObjectIndex,
            // and its type set in that slot.
            Func<int, int> Add = intObjectType =>
            {
                Call(f, "AddNewObject");
                int i = (int)Get(f, "mintObjectIndex");
                intType[i] = intObjectType;
                return i;
            };
            // Lines are type 0: begin and end hole indices are stored, with the begin hole's
            // rectangle in mRectObject and the end hole's in mRectObject2.
            Action<int, int> Line = (intBeg, intEnd) =>
            {
                int i = Add(0);
                ((int[])Get(f, "mintBegLineMatrixHoleIndex"))[i] = intBeg;
                ((int[])Get(f, "mintEndLineMatrixHoleIndex"))[i] = intEnd;
                rObject[i] = rMatrix[intBeg];
                ((Rectangle[])Get(f, "mRectObject2"))[i] = rMatrix[intEnd];
            };
            // Drill holes are type 1 with a matrix index and a size; the 1.2 and 0.9 sizes give
            // the ordering check in the G-code test.
            Action<int, double> Drill = (intHole, dblSize) =>
            {
                int i = Add(1);
                ((int[])Get(f, "mintDrillHoleMatrixIndex"))[i] = intHole;
                ((double[])Get(f, "mdblDrillHoleSize"))[i] = dblSize;
                rObject[i] = rMatrix[intHole];
            };
            Line(Hole(2, 2), Hole(2, 6));
            // This line starts at the hole where the first one ends, which joins the two into one
            // net.
            Line(Hole(2, 6), Hole(6, 6));
            Line(Hole(10, 3), Hole(10, 8));
            // This drill sits on the end hole of the third line, so it gets no lonely-hole
            // outline.
            Drill(Hole(10, 8), 1.2);
            Drill(Hole(15, 20), 0.9);
            // A type 2 object at (500, 500), 40 by 40, gives the screw hole centre of 520 checked
            // in the traces test.
            rObject[Add(2)] = new Rectangle(500, 500, 40, 40);
            int intCut = Add(3);
            // The type 3 cut spans 1000 by 700 from (10, 10), with cut type index 1 stored for
            // this slot.
            rObject[intCut] = new Rectangle(10, 10, 1000, 700);
            ((int[])Get(f, "mintPerimeterMillingCutTypeIndex"))[intCut] = 1;
        }

        static int LineOfCaret(TextBox txt)
        {
            return txt.Text.Substring(0, txt.SelectionStart).Split('\n').Length - 1;
        }
    }
}
