/*
 * Sets up the program at start. It builds the folder and file paths under mstrAppDataDir and fills
 * the lists and combo boxes, some from those folders and some from fixed values. It also loads the
 * saved settings, the tool tips, the program's own fonts and the toolbar trays. SetDirectories
 * must run first, since every loader here reads a path it sets, and it needs mstrAppDataDir and
 * mstrColorSchemeFileName already set. LoadSetupData and SaveSetupData share a four-line file. The
 * saved component type is looked up among cboComponentType's items, so LoadComponentTypes has to
 * fill them before LoadSetupData runs, or that line has no effect.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;

namespace PCBMaker
{
    public partial class frmMain : Form
    {
        private int GetTaskbarHeight()
        {
            // This is the primary screen's height minus its work-area height. With the taskbar on
            // a side edge the two are equal, and the result is 0.
            return Screen.PrimaryScreen.Bounds.Height - Screen.PrimaryScreen.WorkingArea.Height;
        }

        /// <summary>
        /// Every folder and file the program reads, under mstrAppDataDir. The folders are created
        /// where missing.
        /// </summary>
        private void SetDirectories()
        {
            // mstrAppDir and mstrAppRunDir both hold the program's startup folder. Every other
            // path is built on mstrAppDataDir, and several fields are separate copies of the same
            // folder path.
            mstrAppDir = Application.StartupPath;
            mstrAppRunDir = Application.StartupPath;
            mstrProgramDataDir = mstrAppDataDir;
            mstrPCBMakerReadAppDataDir = mstrAppDataDir;
            mstrSettingsDir = mstrAppDataDir + "\\Settings";
            mstrGUIDir = mstrAppDataDir + "\\GUI";
            mstrTextureFilesDir = mstrGUIDir + "\\Textures";
            mstrColorSchemesDir = mstrGUIDir + "\\ColorSchemes";
            mstrColorSchemeFileSpec = mstrColorSchemesDir + "\\" + mstrColorSchemeFileName;
            mstrAppFontsDir = mstrAppDataDir + "\\Fonts";
            mstrLicenseDirectory = mstrAppDataDir + "\\License";
            mstrLicenseFileSpec = mstrLicenseDirectory + "\\License.txt";
            mstrCodeDir = mstrAppDataDir + "\\Code";
            mstrCodeForPCDir = mstrCodeDir;
            mstrNotesDir = mstrAppDataDir + "\\Notes";
            mstrToolTipsDir = mstrAppDataDir + "\\ToolTips";
            mstrToolTipsFileSpec = mstrToolTipsDir + "\\ToolTips.txt";
            mstrPCBsDir = mstrAppDataDir + "\\PCBs";
            mstrPCBBackupsDir = mstrAppDataDir + "\\PCB Backups";
            mstrPCBPicsDir = mstrAppDataDir + "\\PCB Pics";
            mstrLibraryDir = mstrAppDataDir + "\\Library";
            mstrGCodeFilesDirInPCBMaker = mstrAppDataDir + "\\GCode Files";
            mstrPCBMakerReadGCodeFilesDir = mstrGCodeFilesDirInPCBMaker;
            mstrComponentsDir = mstrAppDataDir + "\\Components";
            mstrComponentRefImagesDir = mstrComponentsDir + "\\Component Reference";
            mstrComponentImagesDir = mstrComponentsDir + "\\Component Images";
            mstrScreenShotsDir = mstrAppDataDir + "\\ScreenShots";
            mstrPartsListDir = mstrAppDataDir + "\\Parts Lists";

            // The settings files all sit in the Settings folder. Only folders are created here;
            // each file appears when something writes it.
            mstrSetupDataFileSpec = mstrSettingsDir + "\\SetupData.txt";
            mstrPrinterSettingsFileSpec = mstrSettingsDir + "\\PrinterSettings.txt";
            mstrGCodeSettingsFileSpecForVBitMilling = mstrSettingsDir + "\\GCodeSettingsVBitMilling.txt";
            mstrGCodeSettingsFileSpecForScratchMilling = mstrSettingsDir + "\\GCodeSettingsScratchMilling.txt";
            mstrInternetSearchURLsFileSpec = mstrSettingsDir + "\\InternetSearchURLs.txt";
            mstrLastChipMadeFileSpec = mstrSettingsDir + "\\LastChipMade.txt";
            mstrLastConnectorMadeFileSpec = mstrSettingsDir + "\\LastConnectorMade.txt";
            mstrLastTransistorMadeFileSpec = mstrSettingsDir + "\\LastTransistorMade.txt";
            mstrLastResistorMadeFileSpec = mstrSettingsDir + "\\LastResistorMade.txt";
            mstrLastBIGMOSFETNameMadeFileSpec = mstrSettingsDir + "\\LastBIGMOSFETMade.txt";
            mstrLastHeaderMadeFileSpec = mstrSettingsDir + "\\LastHeaderMade.txt";
            mstrLastCapacitorMadeFileSpec = mstrSettingsDir + "\\LastCapacitorMade.txt";
            mstrLastPotentiometerMadeFileSpec = mstrSettingsDir + "\\LastPotentiometerMade.txt";
            mstrLastMiscComponentMadeFileSpec = mstrSettingsDir + "\\LastMiscComponentMade.txt";
            mstrLastImageProcessingSettingsFileSpec = mstrSettingsDir + "\\LastImageProcessingSettings.txt";
            mstrLastRectanglesFileSpec = mstrSettingsDir + "\\LastRectangles.txt";
            mstrTextToHardCodeFileSpec = mstrSettingsDir + "\\TextToHardCode.txt";
            mstrMorphDataFileSpec = mstrSettingsDir + "\\MorphData.txt";
            mstrPCBCopperTextureFileSpec = mstrTextureFilesDir + "\\Copper.jpg";

            // The GUI and Components folders are not in this list. CreateDirectory makes them
            // anyway, as parents of Textures and Component Reference.
            foreach (string strDir in new string[] { mstrSettingsDir, mstrTextureFilesDir, mstrColorSchemesDir, mstrAppFontsDir,
                mstrLicenseDirectory, mstrCodeDir, mstrNotesDir, mstrToolTipsDir, mstrPCBsDir, mstrPCBBackupsDir, mstrPCBPicsDir,
                mstrLibraryDir, mstrGCodeFilesDirInPCBMaker, mstrComponentRefImagesDir, mstrComponentImagesDir, mstrScreenShotsDir,
                mstrPartsListDir })
            {
                MkDir(strDir);
            }
        }

        /// <summary>
        /// The first tier of the components panel: the component types of the encoded image
        /// library, the folders that lstComponentLevel_MouseDown opens.
        /// </summary>
        private void LoadComponents()
        {
            mintCurrentComponentLevel = 0;
            lstComponentLevel[0].Items.Clear();
            // The folder is spelled out here rather than built from mstrComponentsDir. A missing
            // folder leaves the first tier empty, and the folder names come in whatever order
            // GetDirectories returns, without sorting.
            string strDir = mstrAppDataDir + "\\Components\\Component Images Encrypted";
            if (Directory.Exists(strDir))
            {
                foreach (string strTypeDir in Directory.GetDirectories(strDir))
                {
                    // GetFileName on a folder path gives its last part, the type name.
                    lstComponentLevel[0].Items.Add(Path.GetFileName(strTypeDir));
                }
            }
            lstComponentLevel[0].BringToFront();
        }

        /// <summary>
        /// The component types of the editor: every folder under Component Images, sub-folders
        /// as "Type/Sub", the form the type line of a component file holds.
        /// </summary>
        private void LoadComponentTypes()
        {
            string strRootDir = mstrAppDataDir + "\\Components\\Component Images";
            cboComponentType.Items.Clear();
            if (Directory.Exists(strRootDir))
            {
                AddComponentTypes(strRootDir, "");
            }
            if (cboComponentType.Items.Count > 0)
            {
                cboComponentType.SelectedIndex = 0;
            }
        }

        private void AddComponentTypes(string strDir, string strParentType)
        {
            // The walk is depth-first and sorted at each level. If Capacitors holds Ceramic and
            // Electrolytic and Resistors comes next, the items are "Capacitors",
            // "Capacitors/Ceramic", "Capacitors/Electrolytic", "Resistors".
            string[] strSubDirs = Directory.GetDirectories(strDir);
            Array.Sort(strSubDirs);
            foreach (string strSubDir in strSubDirs)
            {
                string strType = strParentType + Path.GetFileName(strSubDir);
                cboComponentType.Items.Add(strType);
                AddComponentTypes(strSubDir, strType + "/");
            }
        }

        /// <summary>
        /// Settings kept between runs, one value a line: the last PCB name, the milling mode
        /// (0 V-bit, 1 scratch), tool tips off (1) or on (0), the selected component type.
        /// </summary>
        private void LoadSetupData()
        {
            // With no file yet, the fields keep the values they start with.
            if (!File.Exists(mstrSetupDataFileSpec))
            {
                return;
            }
            // The file needs at least four lines: fewer throw IndexOutOfRangeException. A
            // non-number in the second or third line throws FormatException.
            string[] strLines = File.ReadAllLines(mstrSetupDataFileSpec);
            mstrPCBName = strLines[0];
            txtPCBName.Text = mstrPCBName;
            mintScratchMillingGCodeMode = Convert.ToInt32(strLines[1]);
            // A mode other than 0 or 1 leaves both radio buttons unchecked.
            radioVBitMilling.Checked = mintScratchMillingGCodeMode == 0;
            radioScribeTraceScratchMilling.Checked = mintScratchMillingGCodeMode == 1;
            mintTurnOffToolTips = Convert.ToInt32(strLines[2]);
            // A saved type that is no longer in the list leaves the current selection as it is.
            int intTypeIndex = cboComponentType.Items.IndexOf(strLines[3]);
            if (intTypeIndex != -1)
            {
                cboComponentType.SelectedIndex = intTypeIndex;
            }
        }

        private void SaveSetupData()
        {
            string strText = mstrPCBName + "\r\n";
            strText += mintScratchMillingGCodeMode.ToString() + "\r\n";
            strText += mintTurnOffToolTips.ToString() + "\r\n";
            // Lines are written in the order LoadSetupData reads them. With no type selected, the
            // fourth line is empty.
            strText += (cboComponentType.SelectedIndex == -1 ? "" : cboComponentType.SelectedItem.ToString()) + "\r\n";
            // WriteAllText replaces the whole file on each save.
            File.WriteAllText(mstrSetupDataFileSpec, strText);
        }

        /// <summary>
        /// The tool-tip file holds two lines a tip: the control's name, then its text.
        /// </summary>
        private void LoadToolTipText()
        {
            mintToolTipControlCount = 0;
            if (!File.Exists(mstrToolTipsFileSpec))
            {
                return;
            }
            string[] strLines = File.ReadAllLines(mstrToolTipsFileSpec);
            // Lines are read in pairs while both lines of a pair exist, so a final unpaired line
            // is dropped: five lines give two tips.
            for (int i = 0; i + 1 < strLines.Length; i += 2)
            {
                mstrToolTipControlName[mintToolTipControlCount] = strLines[i];
                mstrToolTipText[mintToolTipControlCount] = strLines[i + 1];
                mintToolTipControlCount++;
            }
        }

        private void LoadPCBFiles()
        {
            lstPCBFiles.Items.Clear();
            foreach (string strFile in Directory.GetFiles(mstrPCBsDir, "*.pcb"))
            {
                // Names are stored without ".pcb", the form btnSave_Click searches for after
                // saving.
                lstPCBFiles.Items.Add(Path.GetFileNameWithoutExtension(strFile));
            }
        }

        private void LoadLibraryFiles()
        {
            lstLibraryFiles.Items.Clear();
            foreach (string strFile in Directory.GetFiles(mstrLibraryDir, "*.zip"))
            {
                lstLibraryFiles.Items.Add(Path.GetFileNameWithoutExtension(strFile));
            }
        }

        private void LoadGCodeFileList()
        {
            lstGCodeFiles.Items.Clear();
            foreach (string strFile in Directory.GetFiles(mstrGCodeFilesDirInPCBMaker, "*.ngc"))
            {
                // Unlike the PCB and library lists, G-code entries keep their ".ngc" extension.
                lstGCodeFiles.Items.Add(Path.GetFileName(strFile));
            }
        }

        private void LoadDrillHoleDiameters()
        {
            cboDrillHoleDiameterInMM.Items.Clear();
            cboDrillHoleDiameterInMM.Items.AddRange(new object[] { ".7", ".8", ".9", "1.0", "1.1", "1.2", "1.3", "1.4", "1.5",
                "1.6", "1.7", "1.8", "1.9", "2.0", "2.5", "3.0", "3.5", "4.0", "4.5", "5.0" });
        }

        private void LoadScrewHoleDiameters()
        {
            cboScrewHoleDiameterInMM.Items.Clear();
            cboScrewHoleDiameterInMM.Items.AddRange(new object[] { "1.0", "1.5", "2.0", "2.5", "3.0", "3.5", "4.0", "4.5", "5.0", "6.0" });
        }

        /// <summary>
        /// The index is the cut's shape: 0 box, 1 rounded box, 2 ellipse.
        /// </summary>
        private void LoadPerimeterCutShapes()
        {
            cboPerimeterCutShape.Items.Clear();
            cboPerimeterCutShape.Items.AddRange(new object[] { "Rectangle", "Rounded Rectangle", "Ellipse" });
        }

        /// <summary>
        /// The index is the number of quarter turns that a component file stores.
        /// </summary>
        private void LoadImageRotationModes()
        {
            // mintIgnore is 1 while the items are replaced, so
            // cboImageRotation_SelectedIndexChanged returns at once if clearing the list raises
            // it.
            mintIgnore = 1;
            cboImageRotation.Items.Clear();
            cboImageRotation.Items.AddRange(new object[] { "0", "90", "180", "270" });
            mintIgnore = 0;
        }

        /// <summary>
        /// The processor boards of the component library.
        /// </summary>
        private void LoadProcessors()
        {
            // The count restarts at 0 on each call, so a reload overwrites mstrProcessor from the
            // start. Each name is the file name without ".txt".
            mintProcessorCount = 0;
            string strDir = mstrAppDataDir + "\\Components\\Component Objects\\Processor Board";
            if (!Directory.Exists(strDir))
            {
                return;
            }
            foreach (string strFile in Directory.GetFiles(strDir, "*.txt"))
            {
                mstrProcessor[mintProcessorCount] = Path.GetFileNameWithoutExtension(strFile);
                mintProcessorCount++;
            }
        }

        /// <summary>
        /// The program's own fonts (Fonts folder), offered first in the font list.
        /// </summary>
        private void LoadAppFonts()
        {
            // Every .ttf in the Fonts folder is added. The name count comes from the families, not
            // the files, so two files of one family give one name.
            foreach (string strFile in Directory.GetFiles(mstrAppFontsDir, "*.ttf"))
            {
                mAppFonts.AddFontFile(strFile);
            }
            mintNumberOfAppFonts = mAppFonts.Families.Length;
            for (int i = 0; i < mintNumberOfAppFonts; i++)
            {
                mstrAppFontFamFontNames[i] = mAppFonts.Families[i].Name;
            }
        }

        /// <summary>
        /// 0: the toolbar trays cover the buttons; 1: the trays are hidden and the plain buttons
        /// show. The trays, the texture list and the colour scheme are set up on first use.
        /// </summary>
        private void ShowOrHideHiddenButtons()
        {
            // While picButtonTray[0] is null, this loads the button texts, the texture list and
            // the colour scheme before the trays are shown or hidden.
            if (picButtonTray[0] == null)
            {
                LoadButtonTextArrays();
                // Every file in Textures is taken, whatever its extension, and sorted so list
                // positions follow the names. The folder needs at least one file, because
                // selecting index 0 of an empty list throws.
                mstrarrTextureFileSpecList = Directory.GetFiles(mstrTextureFilesDir);
                Array.Sort(mstrarrTextureFileSpecList);
                mintNumberOfTextures = mstrarrTextureFileSpecList.Length;
                foreach (string strFile in mstrarrTextureFileSpecList)
                {
                    lstTexture.Items.Add(Path.GetFileName(strFile));
                }
                lstTexture.SelectedIndex = 0;
                LoadColorScheme();
            }
            for (int i = 0; i < mintButtonTrayCount; i++)
            {
                // The trays show in mode 0 and are hidden in mode 1, the value the F12 handler
                // sets when it shows the adjuster.
                picButtonTray[i].Visible = mintShowHiddenButtons == 0;
            }
            if (mintShowHiddenButtons == 0)
            {
                DrawAllButtonTrays();
            }
        }

        /// <summary>
        /// The size of a caption as the toolbar trays draw it: the bounds of the text's outline.
        /// </summary>
        private void GetTextSizeFromGraphicsPath(string strText, string strFontName, float fltSize, int intStyle, out float fltWidth, out float fltHeight)
        {
            using (GraphicsPath path = new GraphicsPath())
            using (FontFamily fontFamily = new FontFamily(strFontName))
            {
                // A null caption counts as empty, intStyle is passed as FontStyle bits and fltSize
                // as the em size. The FontFamily constructor throws for a name that is not
                // installed. The bounds cover the glyph outlines only, so they are tighter than
                // TextRenderer.MeasureText, which adds padding.
                path.AddString(strText ?? "", fontFamily, intStyle, fltSize, new Point(0, 0), StringFormat.GenericDefault);
                RectangleF rectBounds = path.GetBounds();
                fltWidth = rectBounds.Width;
                fltHeight = rectBounds.Height;
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        public static void MkDir(string strDir)
        {
            // Creates the folder (and its parents) where it does not exist yet.
            Directory.CreateDirectory(strDir);
        }

        /// <summary>
        /// Choosing a screw-hole size sets the board to adding screw holes of that size.
        /// </summary>
        private void cboScrewHoleDiameterInMM_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Draw mode 2 with the component mode cleared is the state for adding screw holes. The
            // buttons are redrawn so the change shows on the toolbar.
            mintDrawMode = 2;
            mintAddComponentMode = 0;
            ReDrawSelectedAndNonSelectedButtons();
        }

        /// <summary>
        /// Turns the component image in the editor to the chosen rotation; changes made while a
        /// component loads (mintIgnore) or with no image are ignored.
        /// </summary>
        private void cboImageRotation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mintIgnore == 1 || mimgComponentImage == null)
            {
                return;
            }
            mintRotateImage = 1;
            DrawBoardFromAddingNewBoard(0, 0, 0);
        }
    }
}
