/*
 * Drives the image-processing window through its own event handlers, called by name through the Ui
 * helpers, and checks the pixels, sizes, files and fields that result. Most tests build a main
 * window over a new data folder holding one 100 x 80 grey Resistor image with a blue stripe from x
 * = 60, open the processing window on it, act, and then read the current step, the bitmap in
 * mbmpDraw at index mintmbmpDrawIndex. Each operation that makes a step moves that index forward,
 * so Back, Forward and the step counts are checked through it. Each test closes the windows it
 * opened before it returns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PCBMaker;
using Xunit;

namespace PCBMaker.Tests
{
    public class ImageProcessingTests
    {
        /// <summary>
        /// Both colours are built with FromArgb rather than taken as Color.Blue and the like,
        /// because Color equality also compares the known-colour name and GetPixel returns unnamed
        /// colours, so only values built this way compare equal to pixels read back.
        /// </summary>
        static readonly Color colorGrey = Color.FromArgb(255, 100, 100, 100);
        static readonly Color colorBlue = Color.FromArgb(255, 0, 0, 255);

        /// <summary>
        /// The path is rebuilt from the static mstrAppDataDir on every read, so it follows the data
        /// folder in effect when it is called, not the one in effect when the class loaded.
        /// </summary>
        static string ResistorImagesDir { get { return Path.Combine(frmMain.mstrAppDataDir, "Components", "Component Images", "Resistor"); } }

        /// <summary>
        /// Settings files such as LastRectangles.txt and LastImageProcessingSettings.txt are read
        /// from here.
        /// </summary>
        static string SettingsFile(string strName) { return Path.Combine(frmMain.mstrAppDataDir, "Settings", strName); }

        /// <summary>The main window over a data folder whose Resistor images hold Test.png: 100 x 80 grey, blue from x = 60.</summary>
        static frmMain NewMainFormWithTestImage()
        {
            // Test.png is saved before the main window is created over strDataDir, so the file is
            // already on disk when that window first looks at the folder.
            string strDataDir = Ui.NewAppData();
            using (Bitmap bmp = new Bitmap(100, 80))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(colorGrey);
                // The stripe covers x = 60 to 99 (60 + 40 = 100, the width) over the full height,
                // so x = 60 is the first blue column, (70, 10) is blue and (10, 10) is grey.
                g.FillRectangle(Brushes.Blue, 60, 0, 40, 80);
                bmp.Save(Path.Combine(ResistorImagesDir, "Test.png"));
            }
            return Ui.NewMainForm(strDataDir);
        }

        /// <summary>The main window's Image button, then the type and a double-click on Test.png.</summary>
        static frmImageProcessing OpenOnTestImage(frmMain f)
        {
            Ui.Click(f, "btnImageProcessing_Click");
            frmImageProcessing w = Application.OpenForms.OfType<frmImageProcessing>().Last();
            // Setting SelectedItem raises SelectedIndexChanged, which the wiring test shows goes
            // to cboComponentType_SelectedIndexChanged. The list has to hold Test.png before the
            // next selection can take, because a ListBox ignores a SelectedItem it does not
            // contain.
            Ui.Get<ComboBox>(w, "btnSetDirectory").SelectedItem = "Resistor";
            ListBox lst = Ui.Get<ListBox>(w, "lstComponentImageFiles");
            lst.SelectedItem = "Test.png";
            // The handler is called directly with two clicks at (5, 5). It loads the selected
            // file, and the later tests read that file back as step 0.
            Ui.Call(w, "lstComponentImageFiles_MouseDoubleClick", lst, new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));
            return w;
        }

        /// <summary>
        /// Down, one move and up give a selection from the first point to the second. For example,
        /// Drag(w, 20, 20, 80, 60) is stored as x 20, y 20, width 60, height 40.
        /// </summary>
        static void Drag(frmImageProcessing w, int intX1, int intY1, int intX2, int intY2)
        {
            PictureBox pic = Ui.Get<PictureBox>(w, "picDraw");
            Ui.Call(w, "picDraw_MouseDown", pic, new MouseEventArgs(MouseButtons.Left, 1, intX1, intY1, 0));
            Ui.Call(w, "picDraw_MouseMove", pic, new MouseEventArgs(MouseButtons.Left, 0, intX2, intY2, 0));
            Ui.Call(w, "picDraw_MouseUp", pic, new MouseEventArgs(MouseButtons.Left, 0, intX2, intY2, 0));
        }

        /// <summary>
        /// The current step is the array entry at the current index, so after Back it is an earlier
        /// bitmap, not the newest one.
        /// </summary>
        static Bitmap Step(frmImageProcessing w) { return Ui.Get<Bitmap[]>(w, "mbmpDraw")[Ui.Get<int>(w, "mintmbmpDrawIndex")]; }

        static TextBox Txt(frmImageProcessing w, string strName) { return Ui.Get<TextBox>(w, strName); }

        /// <summary>
        /// Component keeps its handlers in a non-public EventHandlerList, and this walks that
        /// list's linked entries through its private fields _head, _handler and _next. If a runtime
        /// names those fields differently, GetField returns null and the walk throws.
        /// </summary>
        static IEnumerable<string> HandlerNames(Component c)
        {
            object list = typeof(Component).GetProperty("Events", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(c);
            object entry = list.GetType().GetField("_head", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(list);
            while (entry != null)
            {
                Delegate d = (Delegate)entry.GetType().GetField("_handler", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(entry);
                // An entry can hold a null handler once all its delegates have been removed, so it
                // is skipped instead of expanded.
                if (d != null)
                {
                    // A multicast delegate is split into its invocation list so that each attached
                    // method is reported by name.
                    foreach (Delegate one in d.GetInvocationList()) yield return one.Method.Name;
                }
                entry = entry.GetType().GetField("_next", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(entry);
            }
        }

        [Fact]
        public void AdminMenuOpensTheWindowWithEveryControlCreatedAndWired()
        {
            Ui.Run(() =>
            {
                frmMain f = Ui.NewMainForm();
                frmImageProcessing w = null;
                // The checks run from a timer tick because the later Ui.Click on the menu item
                // does not return while the window is open. The tick finds the window, checks it
                // and closes it, and only then does the click return. That is why w is non-null at
                // the Assert.NotNull below.
                var timer = new Timer { Interval = 300 };
                timer.Tick += (s, e) =>
                {
                    // The timer polls every 300 ms until the window exists, and it is stopped
                    // first so a failing assert cannot make the same checks run again.
                    w = Application.OpenForms.OfType<frmImageProcessing>().FirstOrDefault();
                    if (w != null)
                    {
                        timer.Stop();
                        Assert.True(w.KeyPreview);
                        Assert.Equal(3, Ui.Get<ComboBox>(w, "cboPerimeterCutShape").Items.Count);
                        Assert.Contains("Resistor", Ui.Get<ComboBox>(w, "btnSetDirectory").Items.Cast<object>().Select(i => i.ToString()));

                        // Only fields declared on frmImageProcessing itself that hold a Control
                        // count, and there must be exactly 154 of them.
                        FieldInfo[] fControls = typeof(frmImageProcessing).GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).Where(fi => typeof(Control).IsAssignableFrom(fi.FieldType)).ToArray();
                        Assert.Equal(154, fControls.Length);
                        var wired = new Dictionary<string, string>();
                        foreach (FieldInfo fi in fControls)
                        {
                            Control c = (Control)fi.GetValue(w);
                            // Each control field must be set and must sit inside this window's
                            // control tree. fi.Name is the failure message, so a failure names the
                            // field.
                            Assert.True(c != null && c.TopLevelControl == w, fi.Name);
                            // wired maps each handler name to the last control field found
                            // carrying it. A handler shared by several controls is kept once,
                            // under whichever control came last.
                            foreach (string strHandler in HandlerNames(c)) wired[strHandler] = fi.Name;
                        }
                        foreach (string strHandler in HandlerNames(w)) wired[strHandler] = "this";

                        // The candidates are instance methods declared on this form whose second
                        // parameter is an EventArgs type; only the second parameter is checked.
                        // The two names listed are left out of the wiring requirement.
                        string[] strHandlers = typeof(frmImageProcessing).GetMethods(BindingFlags.Instance | BindingFlags.NonPublic)
                            .Where(m => m.DeclaringType == typeof(frmImageProcessing) && m.GetParameters().Length == 2 && typeof(EventArgs).IsAssignableFrom(m.GetParameters()[1].ParameterType))
                            .Select(m => m.Name).Except(new[] { "vScrollBarAdjustColor", "btnViewSizePlacer_Click" }).ToArray();
                        // Every remaining candidate must be attached to some control or to the
                        // form.
                        Assert.Empty(strHandlers.Except(wired.Keys));
                        // These pairs pin the controls whose names do not match their handler's
                        // name; for example, the component-type combo is the field named
                        // btnSetDirectory.
                        Assert.Equal("btnSetDirectory", wired["cboComponentType_SelectedIndexChanged"]);
                        Assert.Equal("btnExclude", wired["btnExcludeOutSideThisAreaRect_Click"]);
                        Assert.Equal("btnGreen", wired["btnSetColorToGreen_Click"]);
                        Assert.Equal("vScrollBarOutlineColorDiffThreshold", wired["vScrollBarOutlineThreshold_Scroll"]);
                        Assert.Equal("this", wired["frmImageProcessing_Load"]);
                        w.Close();
                    }
                };
                timer.Start();
                Ui.Click(f, "imageProcessingToolStripMenuItem_Click");
                Assert.NotNull(w);
                f.Close();
            });
        }

        [Fact]
        public void EditImageInTheComponentEditorOpensTheWindowOnThatImage()
        {
            Ui.Run(() =>
            {
                frmMain f = NewMainFormWithTestImage();
                Ui.Click(f, "btnMakeComponentAddMode_Click");
                Ui.Get<ComboBox>(f, "cboComponentType").SelectedItem = "Resistor";
                Ui.Get<ListBox>(f, "lstComponentImageFiles").SelectedItem = "Test.png";
                Ui.Click(f, "btnEditImage_Click");

                frmImageProcessing w = Application.OpenForms.OfType<frmImageProcessing>().Single();
                // picDraw is sized to the loaded image, 100 x 80, and only one step exists after
                // the load.
                Assert.Equal(new Size(100, 80), Ui.Get<PictureBox>(w, "picDraw").Size);
                Assert.Equal(colorBlue, Step(w).GetPixel(70, 10));
                // The unedited original is kept apart from the steps, so it can be read even after
                // steps change the picture.
                Assert.Equal(colorGrey, Ui.Get<Bitmap>(w, "mbmpCurrentOriginal").GetPixel(10, 10));
                Assert.Equal(1, Ui.Get<int>(w, "mintmbmpDrawCount"));
                w.Close();
                f.Close();
            });
        }

        [Fact]
        public void RoundedSelectionShiftsTheRedChannelInsideItOnly()
        {
            Ui.Run(() =>
            {
                frmMain f = NewMainFormWithTestImage();
                frmImageProcessing w = OpenOnTestImage(f);
                Assert.Equal("Test", Txt(w, "txtName").Text);
                // The perimeter shape combo holds three entries, and index 1 is the rounded cut.
                Ui.Get<ComboBox>(w, "cboPerimeterCutShape").SelectedIndex = 1;
                Drag(w, 0, 0, 60, 60);
                Assert.Equal(new Rectangle(0, 0, 60, 60), Ui.Get<Rectangle>(w, "mRect"));
                // The selection is drawn in red on the displayed image, here on its top edge at
                // (30, 0). Those red pixels show only in the display: the Back test finds no red
                // in the step it brings back.
                Assert.Equal(Color.FromArgb(255, 255, 0, 0), ((Bitmap)Ui.Get<PictureBox>(w, "picDraw").Image).GetPixel(30, 0));

                // A red shift of 50 turns grey (100, 100, 100) into (150, 100, 100) inside the
                // selection.
                Txt(w, "txtColorR").Text = "50";
                List<string> strMessages = Ui.AnswerDialogs(() => Ui.Click(w, "btnApplyColorAdjustment_Click"));

                Bitmap bmp = Step(w);
                Assert.Equal(1, Ui.Get<int>(w, "mintmbmpDrawIndex"));
                // (30, 30) lies inside the 60 x 60 selection and changes. (2, 2) lies in a corner
                // cut off by the rounded edge, (30, 70) lies below the selection and (70, 30) lies
                // right of it, so all three stay as they were.
                Assert.Equal(Color.FromArgb(255, 150, 100, 100), bmp.GetPixel(30, 30));
                Assert.Equal(colorGrey, bmp.GetPixel(2, 2));
                Assert.Equal(colorGrey, bmp.GetPixel(30, 70));
                Assert.Equal(colorBlue, bmp.GetPixel(70, 30));
                // The adjustment shows exactly one message, and it reports the count of changed
                // pixels.
                Assert.EndsWith(" Pixels Changed", Assert.Single(strMessages));
                // Step 1 is also written to disk as Image1.png under CurrentWork.
                Assert.True(File.Exists(Path.Combine(frmMain.mstrAppDataDir, "GUI", "ImageProcessor", "CurrentWork", "Image1.png")));
                w.Close();
                f.Close();
            });
        }

        [Fact]
        public void ExcludedSelectionShiftsTheRedChannelOutsideItOnly()
        {
            Ui.Run(() =>
            {
                frmMain f = NewMainFormWithTestImage();
                frmImageProcessing w = OpenOnTestImage(f);
                // With the selection excluded, the shift applies outside the rectangle from 10 to
                // 40: (5, 5) changes and (20, 20) does not.
                Ui.Get<RadioButton>(w, "radioExcludeSelection").Checked = true;
                Drag(w, 10, 10, 40, 40);
                Txt(w, "txtColorR").Text = "50";
                Ui.AnswerDialogs(() => Ui.Click(w, "btnApplyColorAdjustment_Click"));

                Bitmap bmp = Step(w);
                Assert.Equal(Color.FromArgb(255, 150, 100, 100), bmp.GetPixel(5, 5));
                Assert.Equal(colorGrey, bmp.GetPixel(20, 20));
                w.Close();
                f.Close();
            });
        }

        [Fact]
        public void KeyColourPickedOnThePictureIsReplacedWithGreen()
        {
            Ui.Run(() =>
            {
                frmMain f = NewMainFormWithTestImage();
                frmImageProcessing w = OpenOnTestImage(f);
                Ui.Get<RadioButton>(w, "radioAllPixels").Checked = true;
                // Key mode 1 makes the next mouse-down on the picture pick a colour instead of
                // starting a selection, and the pick returns the mode to 0.
                Ui.Click(w, "btnKey_Click");
                Assert.Equal(1, Ui.Get<int>(w, "mintKeyMode"));
                Ui.Call(w, "picDraw_MouseDown", Ui.Get<PictureBox>(w, "picDraw"), new MouseEventArgs(MouseButtons.Left, 1, 70, 10, 0));
                Assert.Equal(colorBlue, Ui.Get<PictureBox>(w, "picKey").BackColor);
                Assert.Equal(0, Ui.Get<int>(w, "mintKeyMode"));

                // Every blue pixel, down to the last one at (99, 79), becomes pure green, while
                // grey pixels stay as they were.
                Ui.Click(w, "btnSetColorToGreen_Click");
                Ui.Click(w, "btnGo_Click");

                Bitmap bmp = Step(w);
                Assert.Equal(Color.FromArgb(255, 0, 255, 0), bmp.GetPixel(70, 10));
                Assert.Equal(Color.FromArgb(255, 0, 255, 0), bmp.GetPixel(99, 79));
                Assert.Equal(colorGrey, bmp.GetPixel(10, 10));
                w.Close();
                f.Close();
            });
        }

        [Fact]
        public void RotateResizeAndStretchMakeNewStepsOfTheirSize()
        {
            Ui.Run(() =>
            {
                frmMain f = NewMainFormWithTestImage();
                frmImageProcessing w = OpenOnTestImage(f);
                Ui.Click(w, "btnRotate_Click");
                Bitmap bmp = Step(w);
                // 90 degrees about the centre of the 128 square (the diagonal): the stripe on the right goes to the bottom.
                Assert.Equal(new Size(128, 128), bmp.Size);
                // Rotating 100 x 80 onto a 128 x 128 canvas leaves corners the image does not
                // cover, and (1, 1) in one of them has alpha 0.
                Assert.Equal(colorBlue, bmp.GetPixel(64, 100));
                Assert.Equal(colorGrey, bmp.GetPixel(64, 40));
                Assert.Equal(0, bmp.GetPixel(1, 1).A);

                // A percent that is not a number, or 0, is refused and adds no step.
                Txt(w, "txtPercent").Text = "abc";
                Assert.Single(Ui.AnswerDialogs(() => Ui.Click(w, "btnResizeImage_Click")));
                Txt(w, "txtStretchWidthPercent").Text = "0";
                Assert.Single(Ui.AnswerDialogs(() => Ui.Click(w, "btnResizeImageStretch_Click")));
                // Both refused operations leave the index at 1, and Assert.Same shows the current
                // step is still the same bitmap object.
                Assert.Equal(1, Ui.Get<int>(w, "mintmbmpDrawIndex"));
                Assert.Same(bmp, Step(w));

                Txt(w, "txtPercent").Text = "50";
                Ui.Click(w, "btnResizeImage_Click");
                // 50 percent of 128 gives 64 x 64, and the stripe now at the bottom still covers
                // (32, 50).
                Assert.Equal(new Size(64, 64), Step(w).Size);
                Assert.Equal(colorBlue, Step(w).GetPixel(32, 50));

                Txt(w, "txtStretchWidthPercent").Text = "150";
                Ui.Click(w, "btnResizeImageStretch_Click");
                // Stretching the width by 150 percent turns 64 into 96 and keeps the height of 64.
                // This is the third step (rotate, resize, stretch), so the label reads 3, and
                // picDraw takes the new size.
                Assert.Equal(new Size(96, 64), Step(w).Size);
                Assert.Equal("3", Ui.Get<Label>(w, "lblIndex").Text);
                Assert.Equal(new Size(96, 64), Ui.Get<PictureBox>(w, "picDraw").Size);

                // Save New writes the current step into the Processed folder under the name typed.
                Txt(w, "txtName").Text = "Test Wide";
                Ui.Click(w, "btnSaveNewColorPic_Click");
                // Disposing the bitmap through using releases the saved file once it has been
                // checked.
                using (Bitmap bmpSaved = new Bitmap(Path.Combine(frmMain.mstrAppDataDir, "GUI", "ImageProcessor", "Processed", "Test Wide.png")))
                {
                    Assert.Equal(new Size(96, 64), bmpSaved.Size);
                }
                w.Close();
                f.Close();
            });
        }

        [Fact]
        public void FlipsMirrorTheImage()
        {
            Ui.Run(() =>
            {
                frmMain f = NewMainFormWithTestImage();
                frmImageProcessing w = OpenOnTestImage(f);
                Ui.Click(w, "btnReverseLeftRight_Click");
                // After the left-right flip the stripe covers x = 0 to 39, so (10, 10) is blue.
                // The up-down flip keeps it blue there and makes the second step.
                Assert.Equal(colorBlue, Step(w).GetPixel(10, 10));
                Assert.Equal(colorGrey, Step(w).GetPixel(90, 10));
                Ui.Click(w, "btnReverseUpDown_Click");
                Assert.Equal(colorBlue, Step(w).GetPixel(10, 10));
                Assert.Equal(2, Ui.Get<int>(w, "mintmbmpDrawIndex"));
                w.Close();
                f.Close();
            });
        }

        [Fact]
        public void BackAndForwardStepThroughTheKeptSteps()
        {
            Ui.Run(() =>
            {
                frmMain f = NewMainFormWithTestImage();
                frmImageProcessing w = OpenOnTestImage(f);
                // Back at step 0 leaves the index at 0; it does not go below the first step.
                Ui.Click(w, "btnGoBack_Click");
                Assert.Equal(0, Ui.Get<int>(w, "mintmbmpDrawIndex"));
                // With the percent box as it opened, the resize gives 50 x 40, half of 100 x 80,
                // as step 1, and the drag then draws a selection on it.
                Ui.Click(w, "btnResizeImage_Click");
                Drag(w, 0, 0, 20, 20);

                Ui.Click(w, "btnGoBack_Click");
                // Going back restores the label, the displayed image and the original to step 0's
                // 100 x 80.
                Assert.Equal("0", Ui.Get<Label>(w, "lblIndex").Text);
                Assert.Equal(new Size(100, 80), Ui.Get<PictureBox>(w, "picDraw").Image.Size);
                Assert.Equal(new Size(100, 80), Ui.Get<Bitmap>(w, "mbmpCurrentOriginal").Size);

                Ui.Click(w, "btnGoForward_Click");
                // The second Forward finds no step beyond 1, so the index stays at 1.
                Ui.Click(w, "btnGoForward_Click");
                Assert.Equal(1, Ui.Get<int>(w, "mintmbmpDrawIndex"));
                Bitmap bmp = (Bitmap)Ui.Get<PictureBox>(w, "picDraw").Image;
                Assert.Equal(new Size(50, 40), bmp.Size);
                // The step comes back without the red selection drawn on it.
                Assert.Equal(colorGrey, bmp.GetPixel(10, 20));
                w.Close();
                f.Close();
            });
        }

        [Fact]
        public void CopyPutsTheCurrentStepIntoTheLibraryUnderTheNewName()
        {
            Ui.Run(() =>
            {
                frmMain f = NewMainFormWithTestImage();
                frmImageProcessing w = OpenOnTestImage(f);
                Ui.Click(w, "btnResizeImage_Click");
                Txt(w, "txtName").Text = "Test Small";
                // Copy writes the current 50 x 40 step into the Resistor images folder as the
                // typed name plus .png and adds that name to the list.
                Ui.Click(w, "btnCopyFile_Click");

                string strFile = Path.Combine(ResistorImagesDir, "Test Small.png");
                using (Bitmap bmp = new Bitmap(strFile))
                {
                    Assert.Equal(new Size(50, 40), bmp.Size);
                }
                Assert.Contains("Test Small.png", Ui.Get<ListBox>(w, "lstComponentImageFiles").Items.Cast<object>().Select(i => i.ToString()));
                w.Close();
                f.Close();
            });
        }

        [Fact]
        public void IncludedExcludedAndKeptAreasAreSavedAndRunBuildsTheResult()
        {
            Ui.Run(() =>
            {
                frmMain f = NewMainFormWithTestImage();
                frmImageProcessing w = OpenOnTestImage(f);
                Drag(w, 20, 20, 80, 60);
                Ui.Click(w, "btnIncludeRect_Click");
                Drag(w, 50, 30, 70, 40);
                Ui.Click(w, "btnExcludeOutSideThisAreaRect_Click");
                Drag(w, 20, 20, 30, 30);
                Ui.Click(w, "btnKeep_Click");
                // Each line reads area type, x, y, width and height: 1 for include, 2 for exclude
                // outside, 3 for keep.
                Assert.Equal(new[] { "1,20,20,60,40", "2,50,30,20,10", "3,20,20,10,10" }, File.ReadAllLines(SettingsFile("LastRectangles.txt")));
                // Only the kept area gets a thumbnail. It is placed in pnlColorAdjuster and shown.
                PictureBox picThumb = Ui.Get<PictureBox[]>(w, "mpicRectArea").Single(p => p != null);
                Assert.Equal(Ui.Get<Panel>(w, "pnlColorAdjuster"), picThumb.Parent);
                Assert.True(picThumb.Visible);

                Ui.Click(w, "btnRun_Click");
                Bitmap bmp = Step(w);
                // (25, 25) is in the kept area and stays grey. (75, 55) is inside the included
                // area but outside the second area, and stays blue. (55, 35) lies in the second
                // area and becomes (0, 128, 0). (5, 5) lies outside the included area and becomes
                // fully transparent.
                Assert.Equal(colorGrey, bmp.GetPixel(25, 25));
                Assert.Equal(colorBlue, bmp.GetPixel(75, 55));
                Assert.Equal(Color.FromArgb(255, 0, 128, 0), bmp.GetPixel(55, 35));
                Assert.Equal(0, bmp.GetPixel(5, 5).A);

                // A green area's thumbnail is kept beside the kept area's, and Clear disposes both.
                Drag(w, 60, 20, 70, 30);
                Ui.Click(w, "btnMakeGreen_Click");
                PictureBox[] picThumbs = Ui.Get<PictureBox[]>(w, "mpicRectArea").Where(p => p != null).ToArray();
                Assert.Equal(2, picThumbs.Length);
                Assert.Contains(picThumb, picThumbs);
                // Clear disposes every thumbnail and leaves the rectangles file empty.
                Ui.Click(w, "btnClearRectangles_Click");
                Assert.All(picThumbs, p => Assert.True(p.IsDisposed));
                Assert.Empty(File.ReadAllLines(SettingsFile("LastRectangles.txt")));
                w.Close();
                f.Close();
            });
        }

        [Fact]
        public void OutlineMarksTheColourEdgeAndRectanglesAreCompared()
        {
            Ui.Run(() =>
            {
                frmMain f = NewMainFormWithTestImage();
                frmImageProcessing w = OpenOnTestImage(f);
                Ui.Click(w, "btnOutline_Click");
                Bitmap bmp = Step(w);
                // The outline marks x = 60, the first blue column, in black and makes pixels on
                // either side white.
                Assert.Equal(Color.FromArgb(255, 0, 0, 0), bmp.GetPixel(60, 40));
                Assert.Equal(Color.FromArgb(255, 255, 255, 255), bmp.GetPixel(30, 40));
                Assert.Equal(Color.FromArgb(255, 255, 255, 255), bmp.GetPixel(80, 40));

                // Going back restores the unoutlined image before the two 10 x 10 areas are set. A
                // is all grey, and B straddles the stripe's edge at x = 60.
                Ui.Click(w, "btnGoBack_Click");
                Drag(w, 20, 20, 30, 30);
                Ui.Click(w, "btnSetRectA_Click");
                Drag(w, 55, 20, 65, 30);
                Ui.Click(w, "btnSetRectB_Click");
                Ui.Click(w, "btnGetExactPixelMatchCount_Click");
                TextBox txtReport = Txt(w, "txtReport");
                Assert.True(txtReport.Visible);
                // B's red outline and its blue half find no match in A; its 4 x 9 grey pixels do.
                Assert.StartsWith("Match Count = \t36\r\nout of A = \t100\r\nout of B = \t100", txtReport.Text);
                w.Close();
                f.Close();
            });
        }

        [Fact]
        public void RefreshAndMorphImagesWithNothingSelectedDoNothing()
        {
            Ui.Run(() =>
            {
                frmMain f = NewMainFormWithTestImage();
                Ui.Click(f, "btnImageProcessing_Click");
                frmImageProcessing w = Application.OpenForms.OfType<frmImageProcessing>().Last();
                // Nothing is selected when the window opens this way, so both the refresh and the
                // morph buttons run with no selection.
                Assert.Equal(-1, Ui.Get<ComboBox>(w, "btnSetDirectory").SelectedIndex);
                Ui.Click(w, "btnRefreshComponentTypes_Click");
                Ui.Get<ComboBox>(w, "btnSetDirectory").SelectedItem = "Resistor";
                Assert.Equal(-1, Ui.Get<ListBox>(w, "lstComponentImageFiles").SelectedIndex);
                Ui.Click(w, "btnSetMorphFromBmp_Click");
                Ui.Click(w, "btnSetMorphToBmp_Click");
                // Both morph file specs stay null; xUnit compares the arrays entry by entry
                // against two nulls.
                Assert.Equal(new string[2], Ui.Get<string[]>(w, "mstrMorphBmpFileSpec"));
                w.Close();
                f.Close();
            });
        }

        [Fact]
        public void MorphBlendsTheFromImageTowardTheToImage()
        {
            Ui.Run(() =>
            {
                frmMain f = NewMainFormWithTestImage();
                frmImageProcessing w = OpenOnTestImage(f);
                using (Bitmap bmpTo = new Bitmap(100, 80))
                using (Graphics g = Graphics.FromImage(bmpTo))
                {
                    g.Clear(Color.FromArgb(255, 200, 0, 0));
                    bmpTo.Save(Path.Combine(ResistorImagesDir, "Red.png"));
                }
                ListBox lst = Ui.Get<ListBox>(w, "lstComponentImageFiles");
                // Red.png was saved after the list was filled, so the refresh is needed for it to
                // appear.
                Ui.Click(w, "btnRefreshComponentTypes_Click");
                lst.SelectedItem = "Test.png";
                Ui.Click(w, "btnSetMorphFromBmp_Click");
                lst.SelectedItem = "Red.png";
                Ui.Click(w, "btnSetMorphToBmp_Click");
                Ui.Click(w, "btnMorph_Click");

                string strFrames = Path.Combine(frmMain.mstrAppDataDir, "GUI", "Video", "MorphedImagesForVideo");
                // The morph writes 60 frames numbered from 000. Frame 0 is the From image. Frame
                // 30 is halfway: grey 100 to red 200 gives 150, and 100 to 0 gives 50 for green
                // and blue.
                Assert.Equal(60, Directory.GetFiles(strFrames, "Morph*.bmp").Length);
                using (Bitmap bmp0 = new Bitmap(Path.Combine(strFrames, "Morph000.bmp")))
                using (Bitmap bmp30 = new Bitmap(Path.Combine(strFrames, "Morph030.bmp")))
                {
                    Assert.Equal(colorGrey, bmp0.GetPixel(10, 10));
                    Assert.Equal(Color.FromArgb(255, 150, 50, 50), bmp30.GetPixel(10, 10));
                }
                w.Close();
                f.Close();
            });
        }

        [Fact]
        public void SettingsAreWrittenAndComeBackWhenTheWindowOpensAgain()
        {
            Ui.Run(() =>
            {
                frmMain f = NewMainFormWithTestImage();
                frmImageProcessing w = OpenOnTestImage(f);
                Ui.Get<ComboBox>(w, "cboPerimeterCutShape").SelectedIndex = 2;
                Ui.Get<RadioButton>(w, "radioExcludeSelection").Checked = true;
                Ui.Click(w, "btnSetColorToTransparent_Click");
                Txt(w, "txtThreshold3Colors").Text = "25";
                Txt(w, "txtPercent").Text = "200";
                Ui.Click(w, "btnResizeImage_Click");
                // Closing the window writes the settings file, and the next window opened from the
                // main window reads it back.
                w.Close();
                Assert.True(File.Exists(SettingsFile("LastImageProcessingSettings.txt")));

                Ui.Click(f, "btnImageProcessing_Click");
                frmImageProcessing w2 = Application.OpenForms.OfType<frmImageProcessing>().Last();
                Assert.NotSame(w, w2);
                Assert.Equal(2, Ui.Get<ComboBox>(w2, "cboPerimeterCutShape").SelectedIndex);
                Assert.True(Ui.Get<RadioButton>(w2, "radioExcludeSelection").Checked);
                // The two selection radios are exclusive, so restoring Exclude clears
                // Include-only.
                Assert.False(Ui.Get<RadioButton>(w2, "radioIncludeSelectionOnly").Checked);
                // The transparent set-to colour comes back with alpha 0.
                Assert.Equal(0, Ui.Get<PictureBox>(w2, "picSetTo").BackColor.A);
                Assert.Equal("25", Txt(w2, "txtThreshold3Colors").Text);
                Assert.Equal("200", Txt(w2, "txtPercent").Text);
                Assert.Equal("Resistor", Ui.Get<ComboBox>(w2, "btnSetDirectory").SelectedItem);
                Assert.Contains("Test.png", Ui.Get<ListBox>(w2, "lstComponentImageFiles").Items.Cast<object>().Select(i => i.ToString()));
                w2.Close();
                f.Close();
            });
        }
    }
}
