/*
 * Checks what each component maker writes into the app data folder, what the parts list and the
 * text-to-code window produce, and which inputs they refuse. After each maker's click, ObjectFile
 * splits the part's text file into lines, Holes picks out its hole indices and ImageSize opens its
 * PNG. The refusal tests record the messages that the click shows and check that no file or folder
 * was created. Some tests reopen a window to see that it still holds the last inputs, or read the
 * file that holds the last part a maker made.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.CSharp;
using Xunit;

namespace PCBMaker.Tests
{
    /// <summary>
    /// The component makers, the parts list and Text To Hard Code, each opened through its menu
    /// handler as a user's click opens it, then filled in and clicked while it shows.
    /// </summary>
    public class MakerAndListWindowsTests
    {
        private static List<string> ClickAndAnswer(Form dialog, string strButton)
        {
            // The list that AnswerDialogs returns for the click is used by the callers as the
            // messages that the click showed.
            return Ui.AnswerDialogs(() => Ui.Get<Button>(dialog, strButton).PerformClick());
        }

        private static string[] ObjectFile(string strType, string strName)
        {
            // Splitting only on CRLF, with empty entries kept, makes each index equal the file's
            // line number; a final CRLF leaves one empty entry at the end.
            return File.ReadAllText(frmMain.mstrAppDataDir + "/Components/Component Objects/" + strType + "/" + strName + ".txt").Split(new[] { "\r\n" }, StringSplitOptions.None);
        }

        /// <summary>The hole indices of a component file: after the pin descriptions, six lines per hole.</summary>
        private static int[] Holes(string[] astrLines)
        {
            int intStart = 9 + Convert.ToInt32(astrLines[8]);
            return Enumerable.Range(0, Convert.ToInt32(astrLines[intStart])).Select(i => Convert.ToInt32(astrLines[intStart + 1 + i * 6])).ToArray();
        }

        private static Size ImageSize(string strType, string strName)
        {
            // The bitmap is disposed on leaving, so only its size is kept and the PNG is not held
            // open for later tests.
            using (var bmp = new Bitmap(frmMain.mstrAppDataDir + "/Components/Component Images/" + strType + "/" + strName + ".png"))
            {
                return bmp.Size;
            }
        }

        [Fact]
        public void MakeICChipWritesADipPartAndOffersItsInputsAgain()
        {
            Ui.Run(() =>
            {
                frmMain form = Ui.NewMainForm();
                Ui.OpenAndDrive<frmMakeICChip>(form, "makeICChipsToolStripMenuItem_Click", dialog =>
                {
                    Ui.Get<TextBox>(dialog, "txtChipName").Text = "NE555";
                    Ui.Get<TextBox>(dialog, "txtNumberOfPins").Text = "8";
                    Ui.Get<Button>(dialog, "btnMakeICChip").PerformClick();
                });

                string[] astrLines = ObjectFile("IC/DIP", "NE555");
                // The two 100s in the header equal the 100 by 100 image size asserted below, and
                // the last header line is the pin count.
                Assert.Equal(new[] { "NE555", "NE555.png", "IC/DIP", "0", "0", "0", "100", "100", "8" }, astrLines.Take(9));
                // Eight pins put four on each row. The holes run 3·cols to 3·cols+3 on row 3, then
                // 3, 2, 1, 0 on row 0, and four holes at 25 pixels each give the 100-pixel image.
                int intCols = frmMain.mintMatrixHoleColumnCount;
                // Pin 1 bottom left, counting along the bottom row and back along the top row.
                Assert.Equal(new[] { 3 * intCols, 3 * intCols + 1, 3 * intCols + 2, 3 * intCols + 3, 3, 2, 1, 0 }, Holes(astrLines));
                Assert.Equal(new Size(100, 100), ImageSize("IC/DIP", "NE555"));

                string strName = null;
                // Reopening the maker must show the last chip name typed.
                Ui.OpenAndDrive<frmMakeICChip>(form, "makeICChipsToolStripMenuItem_Click", dialog => strName = Ui.Get<TextBox>(dialog, "txtChipName").Text);
                Assert.Equal("NE555", strName);
                form.Close();
            });
        }

        [Fact]
        public void MakeICChipRefusesAnOddPinCount()
        {
            Ui.Run(() =>
            {
                frmMain form = Ui.NewMainForm();
                List<string> lstMessages = null;
                Ui.OpenAndDrive<frmMakeICChip>(form, "makeICChipsToolStripMenuItem_Click", dialog =>
                {
                    Ui.Get<TextBox>(dialog, "txtChipName").Text = "Odd";
                    Ui.Get<TextBox>(dialog, "txtNumberOfPins").Text = "7";
                    lstMessages = ClickAndAnswer(dialog, "btnMakeICChip");
                });

                // An odd count gets exactly one message, and the maker writes nothing, not even
                // the IC folder.
                Assert.Contains("even number of pins", Assert.Single(lstMessages));
                Assert.False(Directory.Exists(frmMain.mstrAppDataDir + "/Components/Component Objects/IC"));
                form.Close();
            });
        }

        [Fact]
        public void MakeTransistorWritesThreePinsUnderItsClass()
        {
            Ui.Run(() =>
            {
                frmMain form = Ui.NewMainForm();
                Ui.OpenAndDrive<frmMakeTransistor>(form, "makeTransistorToolStripMenuItem_Click", dialog =>
                {
                    Ui.Get<TextBox>(dialog, "txtTransistorName").Text = "2N2222";
                    // The class typed here becomes the subfolder under Transistor and the type
                    // line of the part file.
                    Ui.Get<ComboBox>(dialog, "cboTransistorType").Text = "Medium Power";
                    Ui.Get<Button>(dialog, "btnMakeTransistor").PerformClick();
                });

                string[] astrLines = ObjectFile("Transistor/Medium Power", "2N2222");
                Assert.Equal("Transistor/Medium Power", astrLines[2]);
                int intCols = frmMain.mintMatrixHoleColumnCount;
                // Three pins side by side on row 1: holes cols, cols+1 and cols+2.
                Assert.Equal(new[] { intCols, intCols + 1, intCols + 2 }, Holes(astrLines));
                // The last-made file holds the name and the class, one per line.
                Assert.Equal(new[] { "2N2222", "Medium Power" }, File.ReadAllLines(frmMain.mstrLastTransistorMadeFileSpec));
                form.Close();
            });
        }

        [Fact]
        public void MakeTransistorRefusesAnEmptyName()
        {
            Ui.Run(() =>
            {
                frmMain form = Ui.NewMainForm();
                List<string> lstMessages = null;
                // Nothing is typed, so the click hits the empty-name check.
                Ui.OpenAndDrive<frmMakeTransistor>(form, "makeTransistorToolStripMenuItem_Click", dialog => lstMessages = ClickAndAnswer(dialog, "btnMakeTransistor"));

                Assert.Equal("Enter a Transistor Name first.", Assert.Single(lstMessages));
                Assert.False(Directory.Exists(frmMain.mstrAppDataDir + "/Components/Component Objects/Transistor/Low Power"));
                form.Close();
            });
        }

        [Fact]
        public void MakeResistorPutsItsPinsTheChosenHolesApart()
        {
            Ui.Run(() =>
            {
                frmMain form = Ui.NewMainForm();
                Ui.OpenAndDrive<frmMakeResistor>(form, "makeResistorToolStripMenuItem_Click", dialog =>
                {
                    Ui.Get<TextBox>(dialog, "txtResistorName").Text = "Resistor 220R";
                    Ui.Get<TextBox>(dialog, "txtPinSpacing").Text = "4";
                    Ui.Get<Button>(dialog, "btnMakeResistor").PerformClick();
                });

                // A spacing of 4 puts pin 2 four holes to the right of pin 1. Five holes at 25
                // pixels give the 125 by 25 image.
                Assert.Equal(new[] { 0, 4 }, Holes(ObjectFile("Resistor", "Resistor 220R")));
                Assert.Equal(new Size(125, 25), ImageSize("Resistor", "Resistor 220R"));
                Assert.Equal(new[] { "Resistor 220R", "4" }, File.ReadAllLines(frmMain.mstrLastResistorMadeFileSpec));
                form.Close();
            });
        }

        [Fact]
        public void MakeResistorRefusesPinsLessThanAHoleApart()
        {
            Ui.Run(() =>
            {
                frmMain form = Ui.NewMainForm();
                List<string> lstMessages = null;
                Ui.OpenAndDrive<frmMakeResistor>(form, "makeResistorToolStripMenuItem_Click", dialog =>
                {
                    Ui.Get<TextBox>(dialog, "txtResistorName").Text = "Resistor 0";
                    // Zero is refused; the pins must be at least one hole apart.
                    Ui.Get<TextBox>(dialog, "txtPinSpacing").Text = "0";
                    lstMessages = ClickAndAnswer(dialog, "btnMakeResistor");
                });

                Assert.Equal("The pins must be at least 1 matrix hole apart.", Assert.Single(lstMessages));
                Assert.False(File.Exists(frmMain.mstrAppDataDir + "/Components/Component Objects/Resistor/Resistor 0.txt"));
                form.Close();
            });
        }

        [Fact]
        public void MakePotentiometerPutsThreePinsAlongItsBottomRow()
        {
            Ui.Run(() =>
            {
                frmMain form = Ui.NewMainForm();
                Ui.OpenAndDrive<frmMakePotentiometer>(form, "makePotentiometerToolStripMenuItem_Click", dialog =>
                {
                    Ui.Get<TextBox>(dialog, "txtPotentiometerName").Text = "Pot 10K";
                    Ui.Get<TextBox>(dialog, "txtPinSpacing").Text = "2";
                    Ui.Get<Button>(dialog, "btnMakePotentiometer").PerformClick();
                });

                // A spacing of 2 gives pins at columns 0, 2 and 4 on row 4, the last of five rows,
                // so the image is 5 × 25 = 125 pixels each way.
                int intRow = 4 * frmMain.mintMatrixHoleColumnCount;
                Assert.Equal(new[] { intRow, intRow + 2, intRow + 4 }, Holes(ObjectFile("Potentiometer", "Pot 10K")));
                Assert.Equal(new Size(125, 125), ImageSize("Potentiometer", "Pot 10K"));
                Assert.Equal(new[] { "Pot 10K", "2" }, File.ReadAllLines(frmMain.mstrLastPotentiometerMadeFileSpec));
                form.Close();
            });
        }

        [Fact]
        public void MakePotentiometerRefusesPinsLessThanAHoleApart()
        {
            Ui.Run(() =>
            {
                frmMain form = Ui.NewMainForm();
                List<string> lstMessages = null;
                Ui.OpenAndDrive<frmMakePotentiometer>(form, "makePotentiometerToolStripMenuItem_Click", dialog =>
                {
                    Ui.Get<TextBox>(dialog, "txtPotentiometerName").Text = "Pot 0";
                    Ui.Get<TextBox>(dialog, "txtPinSpacing").Text = "0";
                    lstMessages = ClickAndAnswer(dialog, "btnMakePotentiometer");
                });

                Assert.Equal("The pins must be at least 1 matrix hole apart.", Assert.Single(lstMessages));
                // After the refusal not even the Potentiometer folder exists.
                Assert.False(Directory.Exists(frmMain.mstrAppDataDir + "/Components/Component Objects/Potentiometer"));
                form.Close();
            });
        }

        [Fact]
        public void MakeCapacitorMakesCapacitorsAndMakeMiscComponentsMiscParts()
        {
            Ui.Run(() =>
            {
                frmMain form = Ui.NewMainForm();
                // Both menu items open frmMakeMiscComponents. The handler used decides whether the
                // part goes to Capacitor or to Misc.
                Ui.OpenAndDrive<frmMakeMiscComponents>(form, "makeCapacitorToolStripMenuItem_Click", dialog =>
                {
                    Ui.Get<TextBox>(dialog, "txtComponentName").Text = "Capacitor 10uF";
                    Ui.Get<TextBox>(dialog, "txtNumberOfPins").Text = "2";
                    Ui.Get<TextBox>(dialog, "txtPinSpacing").Text = "2";
                    Ui.Get<Button>(dialog, "btnMakeComponent").PerformClick();
                });
                Ui.OpenAndDrive<frmMakeMiscComponents>(form, "makeMiscComponentsToolStripMenuItem_Click", dialog =>
                {
                    Ui.Get<TextBox>(dialog, "txtComponentName").Text = "Crystal";
                    Ui.Get<TextBox>(dialog, "txtNumberOfPins").Text = "3";
                    Ui.Get<TextBox>(dialog, "txtPinSpacing").Text = "1";
                    Ui.Get<Button>(dialog, "btnMakeComponent").PerformClick();
                });

                // The capacitor is a round can with its pins in the middle row.
                int intCols = frmMain.mintMatrixHoleColumnCount;
                // A spacing of 2 puts the pins at columns 0 and 2 of a three-hole square, and 3 ×
                // 25 gives the 75-pixel image.
                Assert.Equal(new[] { intCols, intCols + 2 }, Holes(ObjectFile("Capacitor", "Capacitor 10uF")));
                Assert.Equal(new Size(75, 75), ImageSize("Capacitor", "Capacitor 10uF"));
                // With spacing 1 the three pins sit in adjacent holes of row 0.
                Assert.Equal(new[] { 0, 1, 2 }, Holes(ObjectFile("Misc", "Crystal")));
                Assert.Equal("Capacitor 10uF", File.ReadAllLines(frmMain.mstrLastCapacitorMadeFileSpec)[0]);
                // The last-made files start with the part name; only that first line is checked.
                Assert.Equal("Crystal", File.ReadAllLines(frmMain.mstrLastMiscComponentMadeFileSpec)[0]);
                form.Close();
            });
        }

        [Fact]
        public void MakeMiscComponentsRefusesFourPins()
        {
            Ui.Run(() =>
            {
                frmMain form = Ui.NewMainForm();
                List<string> lstMessages = null;
                Ui.OpenAndDrive<frmMakeMiscComponents>(form, "makeMiscComponentsToolStripMenuItem_Click", dialog =>
                {
                    Ui.Get<TextBox>(dialog, "txtComponentName").Text = "Four";
                    Ui.Get<TextBox>(dialog, "txtNumberOfPins").Text = "4";
                    Ui.Get<TextBox>(dialog, "txtPinSpacing").Text = "1";
                    lstMessages = ClickAndAnswer(dialog, "btnMakeComponent");
                });

                // Four pins get the range message, and no Misc folder is made.
                Assert.Equal("A part has 2 or 3 pins, at least 1 matrix hole apart.", Assert.Single(lstMessages));
                Assert.False(Directory.Exists(frmMain.mstrAppDataDir + "/Components/Component Objects/Misc"));
                form.Close();
            });
        }

        /// <summary>Puts a component on the board the way placing one does: an object of type 5 with its name and image.</summary>
        private static void PlaceComponent(frmMain form, string strType, string strName)
        {
            Ui.Call(form, "AddNewObject");
            // The index is read back after AddNewObject as the new object's index, and every array
            // below is written at it.
            int intIndex = Ui.Get<int>(form, "mintObjectIndex");
            Ui.Get<int[]>(form, "mintObjectType")[intIndex] = 5;
            Ui.Get<string[]>(form, "mstrObjectComponentName")[intIndex] = strName;
            // This path uses backslashes, unlike the forward-slash paths the helpers above read.
            Ui.Get<string[]>(form, "mstrObjectComponentImageFileSpec")[intIndex] = frmMain.mstrAppDataDir + "\\Components\\Component Images\\" + strType + "\\" + strName + ".png";
        }

        [Fact]
        public void PartsListCountsTheBoardsPartsAndSavesThem()
        {
            Ui.Run(() =>
            {
                frmMain form = Ui.NewMainForm();
                Ui.Get<TextBox>(form, "txtPCBName").Text = "Blinker";
                PlaceComponent(form, "Resistor", "Resistor 10K");
                PlaceComponent(form, "Capacitor", "Capacitor 100nF");
                PlaceComponent(form, "Resistor", "Resistor 10K");

                string strShown = null;
                Ui.OpenAndDrive<frmPartsList>(form, "partsListToolStripMenuItem_Click", dialog =>
                {
                    strShown = Ui.Get<TextBox>(dialog, "txtPartsList").Text;
                    Ui.Get<Button>(dialog, "btnSavePartsList").PerformClick();
                });

                // Equal names are merged into one count, a tab and the name, in order of first
                // appearance, each line ending in CRLF; the two 10K resistors give 2.
                Assert.Equal("2\tResistor 10K\r\n1\tCapacitor 100nF\r\n", strShown);
                // The file is named after txtPCBName and must hold exactly the text that the
                // window showed.
                Assert.Equal(strShown, File.ReadAllText(frmMain.mstrAppDataDir + "/Parts Lists/Blinker.txt"));
                form.Close();
            });
        }

        [Fact]
        public void PartsListOfAnEmptyBoardIsNotSaved()
        {
            Ui.Run(() =>
            {
                frmMain form = Ui.NewMainForm();
                Ui.Get<TextBox>(form, "txtPCBName").Text = "Empty";
                List<string> lstMessages = null;
                // No component was placed, so the save must be refused.
                Ui.OpenAndDrive<frmPartsList>(form, "partsListToolStripMenuItem_Click", dialog => lstMessages = ClickAndAnswer(dialog, "btnSavePartsList"));

                Assert.Equal("There are no components on this board.", Assert.Single(lstMessages));
                Assert.False(File.Exists(frmMain.mstrAppDataDir + "/Parts Lists/Empty.txt"));
                form.Close();
            });
        }

        [Fact]
        public void TextToHardCodeMakesCodeThatHoldsTheSameText()
        {
            Ui.Run(() =>
            {
                frmMain form = Ui.NewMainForm();
                // The text holds quotes, backslashes and a CRLF, which the generated code must all
                // escape.
                string strText = "He said \"hi\"\r\nC:\\PCB Maker\\\"Out\"";
                string strCode = null;
                Ui.OpenAndDrive<frmTextToHardCode>(form, "textToHardCodeToolStripMenuItem_Click", dialog =>
                {
                    Ui.Get<TextBox>(dialog, "txtText").Text = strText;
                    Ui.Get<Button>(dialog, "btnMakeHardCode").PerformClick();
                    strCode = Ui.Get<TextBox>(dialog, "txtHardCode").Text;
                });

                // Two text lines must give three non-empty code lines.
                Assert.Equal(3, strCode.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries).Length);
                // The code is wrapped in a method that returns strText, so it must declare and
                // fill a variable of that name.
                string strSource = "public static class HardCode { public static string Text() { " + strCode + " return strText; } }";
                // CSharpCodeProvider compiles the source in memory; warnings are allowed and
                // errors are not.
                CompilerResults results = new CSharpCodeProvider().CompileAssemblyFromSource(new CompilerParameters { GenerateInMemory = true }, strSource);
                Assert.DoesNotContain(results.Errors.Cast<CompilerError>(), err => !err.IsWarning);
                // The compiled method, called by reflection, must return the exact original text.
                Assert.Equal(strText, results.CompiledAssembly.GetType("HardCode").GetMethod("Text").Invoke(null, null));

                string strKept = null;
                // Reopening the window must show the text that was pasted last.
                Ui.OpenAndDrive<frmTextToHardCode>(form, "textToHardCodeToolStripMenuItem_Click", dialog => strKept = Ui.Get<TextBox>(dialog, "txtText").Text);
                Assert.Equal(strText, strKept);
                form.Close();
            });
        }

        [Fact]
        public void TextToHardCodeAsksForTextFirst()
        {
            Ui.Run(() =>
            {
                frmMain form = Ui.NewMainForm();
                List<string> lstMessages = null;
                string strCode = null;
                Ui.OpenAndDrive<frmTextToHardCode>(form, "textToHardCodeToolStripMenuItem_Click", dialog =>
                {
                    // With the text box empty, the click must show the request and leave the code
                    // box empty.
                    lstMessages = ClickAndAnswer(dialog, "btnMakeHardCode");
                    strCode = Ui.Get<TextBox>(dialog, "txtHardCode").Text;
                });

                Assert.Equal("Paste the text to hard code first.", Assert.Single(lstMessages));
                Assert.Equal("", strCode);
                form.Close();
            });
        }
    }
}
