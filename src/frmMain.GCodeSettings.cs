/*
 * Edits, checks, stores and reloads the G-code settings that frmMain keeps in its m-prefixed
 * fields, and adds moves and search over the G-code text plus menu items that open helper dialogs.
 * Settings move in one cycle. GCodeSettingsAreNumbers checks the form's boxes, Apply copies them
 * into the fields, SaveGCodeSettings writes the fields as "Name = value" lines,
 * LoadGCodeSettingsFromFile reads them back by position, and LoadGUIWithGCodeSettings pushes them
 * to the boxes. mintScratchMillingGCodeMode picks which of two settings files the load uses, and
 * the load stores that choice in mstrGCodeSettingsFileSpec, which SaveGCodeSettings then writes
 * to. Check boxes map to fields holding 1 or 0.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Management;
using System.Windows.Forms;
using Ionic.Zip;


namespace PCBMaker
{
	public partial class frmMain : Form
	{
        /// <summary>
        /// Runs from its own button and also from btnSaveGCodeSettings_Click through PerformClick,
        /// so any change here also changes what Save writes. Nothing reaches disk in this method.
        /// </summary>
        private void btnApplyGCodeSettings_Click(Object sender, EventArgs e)
        {
            // Copies every field from the form into the working settings. Every field is checked
            // first, so text that is not a number in the current culture changes no setting.
            if (!GCodeSettingsAreNumbers())
            {
                return;
            }
            // Because the check has passed, each conversion below reads text that parsing in the
            // same culture already accepted.
            mdblZSafeHeight = Convert.ToDouble(txtZSafeHeight.Text);
            mdblZHeightForBitChanges = Convert.ToDouble(txtZHeightForBitChanges.Text);
            mdblZDownHeightForTraces = Convert.ToDouble(txtZDownHeightForTraces.Text);
            mdblZDownHeightForVBitPreDrills = Convert.ToDouble(txtZDownHeightForVBitPreDrills.Text);
            mdblZDownHeightForDrills = Convert.ToDouble(txtZDownHeightForDrills.Text);
            mdblZInitialDownHeightForPerimeterCuts = Convert.ToDouble(txtZInitialDownHeightForPerimeterCuts.Text);
            mdblZDownFeedRateTo1mm = Convert.ToDouble(txtZDownFeedRateTo1mm.Text);
            mdblVBitFeedRate = Convert.ToDouble(txtVBitFeedRate.Text);
            mdblDrillHoleIsolationTracesFeedRate = Convert.ToDouble(txtDrillHoleIsolationTracesFeedRate.Text);
            mdblZDrilDownPenetrateFeedRate = Convert.ToDouble(txtZDrilDownPenetrateFeedRate.Text);
            mdblMillingBitFeedRate = Convert.ToDouble(txtMillingBitFeedRate.Text);
            mdblG00FeedRate = Convert.ToDouble(txtG00FeedRate.Text);
            mdblZUpFeedRate = Convert.ToDouble(txtZUpFeedRate.Text);
            // Count fields go through Convert.ToInt32, so a value such as "2.5" is refused by the
            // check above, even though the double fields accept it.
            mintNumberOfExtraPassesTraceMilling = Convert.ToInt32(txtNumberOfExtraPassesTraceMilling.Text);
            mdblZDepthPerExtraPassTraceMilling = Convert.ToDouble(txtZDepthPerExtraPassesTraceMilling.Text);
           
            // The offset flag is stored as 1 or 0, while LoadGUIWithGCodeSettings treats any
            // nonzero value as checked.
            if (chkOffSetOnEveryOtherPass.Checked == true)
            {
                mintXandYOffSetEveryOtherPass = 1;
            }
            else
            {
                mintXandYOffSetEveryOtherPass = 0;
            }
            mdblXandYOffSetEveryOtherPass = Convert.ToDouble(txtXandYOffSetOnEveryOtherPass.Text);

            // The perimeter pass count is read as a double, matching the double check it gets in
            // GCodeSettingsAreNumbers, so text such as "6.5" gets through here.
            mintNumberOfPassesPerimeterMilling = Convert.ToDouble(txtNumberOfPassesPerimeterMilling.Text);
            mdblZDepthPerPassPerimeterMilling = Convert.ToDouble(txtZDepthPerPassPerimeterMilling.Text);
            mdblXScale = Convert.ToDouble(txtXScale.Text);
            mdblYScale = Convert.ToDouble(txtYScale.Text);
            // Each check box becomes 1 only when its CheckState is Checked, and 0 otherwise,
            // including the Indeterminate state.
            if (chkGenGCodeForDrillHolesOnly.CheckState == CheckState.Checked)
            {
                mintGenGCodeForDrillHolesOnly = 1;
            }
            else
            {
                mintGenGCodeForDrillHolesOnly = 0;
            }
            if (chkSkipPreDrillsWithVBit.CheckState == CheckState.Checked)
            {
                mintSkipPreDrillsWithVBit = 1;
            }
            else
            {
                mintSkipPreDrillsWithVBit = 0;
            }
            if (chkDoTracesOfOutlinesOfScrewHolesAndPerimiterOnly.CheckState == CheckState.Checked)
            {
                mintDoTracesOfOutlinesOfScrewHolesAndPerimiterOnly = 1;
            }
            else
            {
                mintDoTracesOfOutlinesOfScrewHolesAndPerimiterOnly = 0;
            }
            if (chkRemoveDuplicateLines.CheckState == CheckState.Checked)
            {
                mintRemoveDuplicateLines = 1;
            }
            else
            {
                mintRemoveDuplicateLines = 0;
            }
            // Set to 1 on every Apply, whatever the file held, because no box on the form feeds
            // it; SaveGCodeSettings then writes 1.
            mintSaveAllGCodeToOneFile = 1;
            
            if (chkDoNotStopForBitChangesUnder1mm.CheckState == CheckState.Checked)
            {
                mintDoNotStopForBitChangesUnder1mm = 1;
            }
            else
            {
                mintDoNotStopForBitChangesUnder1mm = 0;
            }
            if (chkAddX0Y0PositionMarker.CheckState == CheckState.Checked)
            {
                mintAddX0Y0PositionMarker = 1;
            }
            else
            {
                mintAddX0Y0PositionMarker = 0;
            }
            if (chkAddZUpDownToMakeAccelerationWork.CheckState == CheckState.Checked)
            {
                mintAddZUpDownToMakeAccelerationWork = 1;
            }
            else
            {
                mintAddZUpDownToMakeAccelerationWork = 0;
            }
            if (chkSortGCode.CheckState == CheckState.Checked)
            {
                mintSortGCode = 1;
            }
            else
            {
                mintSortGCode = 0;
            }
            if (chkSwapXYAxes.CheckState == CheckState.Checked)
            {
                mintSwapXYAxes = 1;
            }
            else
            {
                mintSwapXYAxes = 0;
            }
            // Repeater counts and spacings are whole numbers, so a spacing such as "12.5" is
            // refused by the check before this line runs.
            mintRepeaterNumerOfCols = Convert.ToInt32(txtRepeaterNumerOfCols.Text);
            mintRepeaterNumerOfRows = Convert.ToInt32(txtRepeaterNumerOfRows.Text);
            mintRepeaterSpaceBetweenCols = Convert.ToInt32(txtRepeaterSpaceBetweenCols.Text);
            mintRepeaterSpaceBetweenRows = Convert.ToInt32(txtRepeaterSpaceBetweenRows.Text);
        }

        /// <summary>
        /// True when every settings box holds a number that Apply can read, a whole number for the
        /// counts. Otherwise it says so, puts the caret in the first bad box and returns false.
        /// </summary>
        private bool GCodeSettingsAreNumbers()
        {
            double dblValue;
            int intValue;
            // Boxes in this array are parsed as int and every other box in the loop as double. The
            // array must match the Convert.ToInt32 calls in Apply and LoadGCodeSettingsFromFile,
            // or a box accepted here as a double would throw there.
            TextBox[] txtCounts = { txtNumberOfExtraPassesTraceMilling, txtRepeaterNumerOfCols, txtRepeaterNumerOfRows, txtRepeaterSpaceBetweenCols, txtRepeaterSpaceBetweenRows };
            // Boxes are checked in this order, and the first failing one gets the message and the
            // focus, so later boxes are not checked. Empty or blank text fails both parses.
            foreach (TextBox txt in new TextBox[] { txtZSafeHeight, txtZHeightForBitChanges, txtZDownHeightForTraces, txtZDownHeightForVBitPreDrills,
                txtZDownHeightForDrills, txtZInitialDownHeightForPerimeterCuts, txtZDownFeedRateTo1mm, txtVBitFeedRate, txtDrillHoleIsolationTracesFeedRate,
                txtZDrilDownPenetrateFeedRate, txtMillingBitFeedRate, txtG00FeedRate, txtZUpFeedRate, txtNumberOfExtraPassesTraceMilling,
                txtZDepthPerExtraPassesTraceMilling, txtXandYOffSetOnEveryOtherPass, txtNumberOfPassesPerimeterMilling, txtZDepthPerPassPerimeterMilling,
                txtXScale, txtYScale, txtRepeaterNumerOfCols, txtRepeaterNumerOfRows, txtRepeaterSpaceBetweenCols, txtRepeaterSpaceBetweenRows })
            {
                // Example: "3" passes either branch, while "2.5" passes for txtZSafeHeight but
                // fails for txtRepeaterNumerOfCols. TryParse and Apply's Convert calls both use
                // the current culture, so they read decimal separators the same way.
                if (Array.IndexOf(txtCounts, txt) > -1 ? !int.TryParse(txt.Text, out intValue) : !double.TryParse(txt.Text, out dblValue))
                {
                    MessageBox.Show("Enter a number in each setting, a whole number for the counts.");
                    txt.Focus();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Fills the form with a V-bit preset only. The working fields stay as they are until
        /// Apply, and nothing is saved. Values from Convert.ToString follow the current culture,
        /// while quoted values such as "-0.15" are fixed text.
        /// </summary>
        private void btnDefaultVBitTraceMillingSettings_Click(Object sender, EventArgs e)
        {
            // Only the radio buttons' display changes here; mintScratchMillingGCodeMode is not
            // assigned in this method, so the settings file used by the next save is unchanged.
            radioVBitMilling.Checked = true;
            radioScribeTraceScratchMilling.Checked = false;
            txtZSafeHeight.Text = System.Convert.ToString(3);
            txtZHeightForBitChanges.Text = System.Convert.ToString(25);
            txtZDownHeightForTraces.Text = "-0.15";
            txtZDownHeightForVBitPreDrills.Text = "-0.4";
            txtZDownHeightForDrills.Text = "-2.5";
            txtZInitialDownHeightForPerimeterCuts.Text = "-0.15";
            txtZDownFeedRateTo1mm.Text = System.Convert.ToString(200);
            txtVBitFeedRate.Text = System.Convert.ToString(150);
            txtDrillHoleIsolationTracesFeedRate.Text = System.Convert.ToString(150);
            txtZDrilDownPenetrateFeedRate.Text = System.Convert.ToString(50);
            txtMillingBitFeedRate.Text = System.Convert.ToString(50);
            txtG00FeedRate.Text = System.Convert.ToString(600);
            txtZUpFeedRate.Text = System.Convert.ToString(600);
            txtNumberOfExtraPassesTraceMilling.Text = System.Convert.ToString(0);
            txtZDepthPerExtraPassesTraceMilling.Text = System.Convert.ToString(0);
            chkOffSetOnEveryOtherPass.Checked = false;
            txtXandYOffSetOnEveryOtherPass.Text = System.Convert.ToString(0);
            txtNumberOfPassesPerimeterMilling.Text = System.Convert.ToString(6);
            txtZDepthPerPassPerimeterMilling.Text = ".24";
            txtXScale.Text = ".1016";
            txtYScale.Text = ".1016";
            chkGenGCodeForDrillHolesOnly.Checked = false;
            // Both Checked and CheckState are set; for a two-state box they carry the same state,
            // and Apply reads CheckState.
            chkGenGCodeForDrillHolesOnly.CheckState = CheckState.Unchecked;
            chkSkipPreDrillsWithVBit.Checked = false;
            chkSkipPreDrillsWithVBit.CheckState = CheckState.Unchecked;
            chkDoTracesOfOutlinesOfScrewHolesAndPerimiterOnly.Checked = true;
            chkDoTracesOfOutlinesOfScrewHolesAndPerimiterOnly.CheckState = CheckState.Checked;
            chkRemoveDuplicateLines.Checked = true;
            chkRemoveDuplicateLines.CheckState = CheckState.Checked;
            chkDoNotStopForBitChangesUnder1mm.Checked = true;
            chkDoNotStopForBitChangesUnder1mm.CheckState = CheckState.Checked;
            chkAddX0Y0PositionMarker.Checked = true;
            chkAddX0Y0PositionMarker.CheckState = CheckState.Checked;
            chkAddZUpDownToMakeAccelerationWork.Checked = false;
            chkAddZUpDownToMakeAccelerationWork.CheckState = CheckState.Unchecked;
            chkSortGCode.Checked = true;
            chkSortGCode.CheckState = CheckState.Checked;
            chkSwapXYAxes.Checked = false;
            chkSwapXYAxes.CheckState = CheckState.Unchecked;
            txtRepeaterNumerOfCols.Text = System.Convert.ToString(1);
            txtRepeaterNumerOfRows.Text = System.Convert.ToString(1);
            txtRepeaterSpaceBetweenCols.Text = System.Convert.ToString(12);
            txtRepeaterSpaceBetweenRows.Text = System.Convert.ToString(12);
        }

        /// <summary>
        /// Fills the same boxes as the V-bit preset, but with a shallower trace depth (-0.05
        /// against -0.15), trace feed rates of 600 against 150, two extra trace passes of 0.05
        /// each, a 0.15 offset on every other pass and duplicate removal off.
        /// </summary>
        private void btnDefaultScribeScratchMillingSettings_Click(Object sender, EventArgs e)
        {
            radioVBitMilling.Checked = false;
            radioScribeTraceScratchMilling.Checked = true;

            txtZSafeHeight.Text = System.Convert.ToString(3);
            txtZHeightForBitChanges.Text = System.Convert.ToString(25);
            txtZDownHeightForTraces.Text = "-0.05";
            txtZDownHeightForVBitPreDrills.Text = "-0.4";
            txtZDownHeightForDrills.Text = "-2.5";
            txtZInitialDownHeightForPerimeterCuts.Text = "-0.15";
            txtZDownFeedRateTo1mm.Text = System.Convert.ToString(200);
            txtVBitFeedRate.Text = System.Convert.ToString(600);
            txtDrillHoleIsolationTracesFeedRate.Text = System.Convert.ToString(600);
            txtZDrilDownPenetrateFeedRate.Text = System.Convert.ToString(50);
            txtMillingBitFeedRate.Text = System.Convert.ToString(50);
            txtG00FeedRate.Text = System.Convert.ToString(600);
            txtZUpFeedRate.Text = System.Convert.ToString(600);
            txtNumberOfExtraPassesTraceMilling.Text = System.Convert.ToString(2);
            txtZDepthPerExtraPassesTraceMilling.Text = "0.05";
            chkOffSetOnEveryOtherPass.Checked = true;
            txtXandYOffSetOnEveryOtherPass.Text = "0.15";
            txtNumberOfPassesPerimeterMilling.Text = System.Convert.ToString(6);
            txtZDepthPerPassPerimeterMilling.Text = ".24";
            txtXScale.Text = ".1016";
            txtYScale.Text = ".1016";
            chkGenGCodeForDrillHolesOnly.Checked = false;
            chkGenGCodeForDrillHolesOnly.CheckState = CheckState.Unchecked;
            chkSkipPreDrillsWithVBit.Checked = true;
            chkSkipPreDrillsWithVBit.CheckState = CheckState.Unchecked;
            chkDoTracesOfOutlinesOfScrewHolesAndPerimiterOnly.Checked = true;
            chkDoTracesOfOutlinesOfScrewHolesAndPerimiterOnly.CheckState = CheckState.Checked;
            chkRemoveDuplicateLines.Checked = false;
            chkRemoveDuplicateLines.CheckState = CheckState.Unchecked;
            chkDoNotStopForBitChangesUnder1mm.Checked = true;
            chkDoNotStopForBitChangesUnder1mm.CheckState = CheckState.Checked;
            chkAddX0Y0PositionMarker.Checked = true;
            chkAddX0Y0PositionMarker.CheckState = CheckState.Checked;
            chkAddZUpDownToMakeAccelerationWork.Checked = false;
            chkAddZUpDownToMakeAccelerationWork.CheckState = CheckState.Unchecked;
            chkSortGCode.Checked = true;
            chkSortGCode.CheckState = CheckState.Checked;
            chkSwapXYAxes.Checked = false;
            chkSwapXYAxes.CheckState = CheckState.Unchecked;
            txtRepeaterNumerOfCols.Text = System.Convert.ToString(1);
            txtRepeaterNumerOfRows.Text = System.Convert.ToString(1);
            txtRepeaterSpaceBetweenCols.Text = System.Convert.ToString(12);
            txtRepeaterSpaceBetweenRows.Text = System.Convert.ToString(12);

        }

        /// <summary>
        /// Picks the settings file for the current mode, reads it if it exists, then refreshes the
        /// form. When the file is missing the fields keep their current values and only the form
        /// refresh runs.
        /// </summary>
        private void LoadGCodeSettingsFromFile()
        {
            int i;
            string[] strValues;

            // Holds one value per file line, so a file with more than 100 lines throws
            // IndexOutOfRangeException in the loop below.
            strValues = new string[100];
            // Mode 0 picks the V-bit file and any other value picks the scratch file. The choice
            // stays in mstrGCodeSettingsFileSpec, which is also where SaveGCodeSettings writes.
            if (mintScratchMillingGCodeMode == 0) // vbit mode
            {
                mstrGCodeSettingsFileSpec = mstrGCodeSettingsFileSpecForVBitMilling;
            }
            else // scratch mode
            {
                mstrGCodeSettingsFileSpec = mstrGCodeSettingsFileSpecForScratchMilling;
            }
            
            if (File.Exists(mstrGCodeSettingsFileSpec))
            {
                string[] strFileText = File.ReadAllLines(mstrGCodeSettingsFileSpec);
                for (i = 0; i <= strFileText.Length - 1; i++)
                {
                    // Takes the text after the first " = " on each line. For "XScale = 0.1016",
                    // IndexOf gives 6, so the value starts at 9 and is "0.1016". Each line must
                    // contain " = ", and the name before it is never compared.
                    int intFinalEqualLoc = strFileText[i].IndexOf(" = ", 0);
                    strValues[i] = strFileText[i].Substring(intFinalEqualLoc + 3, strFileText[i].Length - (intFinalEqualLoc + 3));
                }
                // Values are taken by position in the order SaveGCodeSettings writes them, so a
                // new setting must go at the same place in both. If the file has fewer lines, the
                // missing slots are null, and Convert returns 0 for a null string. A value that is
                // not a number throws FormatException before the form is refreshed.
                i = 0;
                mdblZSafeHeight = Convert.ToDouble(strValues[i]);
                i += 1;
                mdblZHeightForBitChanges = Convert.ToDouble(strValues[i]);
                i += 1;
                mdblZDownHeightForTraces = Convert.ToDouble(strValues[i]);
                i += 1;
                mdblZDownHeightForVBitPreDrills = Convert.ToDouble(strValues[i]);
                i += 1;
                mdblZDownHeightForDrills = Convert.ToDouble(strValues[i]);
                i += 1;
                mdblZInitialDownHeightForPerimeterCuts = Convert.ToDouble(strValues[i]);
                i += 1;
                mdblZDownFeedRateTo1mm = Convert.ToDouble(strValues[i]);
                i += 1;
                mdblZDrilDownPenetrateFeedRate = Convert.ToDouble(strValues[i]);
                i += 1;
                mdblVBitFeedRate = Convert.ToDouble(strValues[i]);
                i += 1;
                mdblDrillHoleIsolationTracesFeedRate = Convert.ToDouble(strValues[i]);
                i += 1;
                mdblMillingBitFeedRate = Convert.ToDouble(strValues[i]);
                i += 1;
                mdblG00FeedRate = Convert.ToDouble(strValues[i]);
                i += 1;
                mdblZUpFeedRate = Convert.ToDouble(strValues[i]);
                i += 1;
                mintNumberOfExtraPassesTraceMilling = Convert.ToInt32(strValues[i]);
                i += 1;
                mdblZDepthPerExtraPassTraceMilling = Convert.ToDouble(strValues[i]);
                i += 1;
                mintXandYOffSetEveryOtherPass = Convert.ToInt32(strValues[i]);
                i += 1;
                mdblXandYOffSetEveryOtherPass = Convert.ToDouble(strValues[i]);
                i += 1;
                mintNumberOfPassesPerimeterMilling = Convert.ToDouble(strValues[i]);
                i += 1;
                mdblZDepthPerPassPerimeterMilling = Convert.ToDouble(strValues[i]);
                i += 1;
                mdblXScale = Convert.ToDouble(strValues[i]);
                i += 1;
                mdblYScale = Convert.ToDouble(strValues[i]);
                i += 1;
                mintGenGCodeForDrillHolesOnly = Convert.ToInt32(strValues[i]);
                i += 1;
                mintSkipPreDrillsWithVBit = Convert.ToInt32(strValues[i]);
                i += 1;
                mintDoTracesOfOutlinesOfScrewHolesAndPerimiterOnly = Convert.ToInt32(strValues[i]);
                i += 1;
                mintRemoveDuplicateLines = Convert.ToInt32(strValues[i]);
                i += 1;
                // This value is loaded from the file, but the next Apply sets it back to 1.
                mintSaveAllGCodeToOneFile = Convert.ToInt32(strValues[i]);
                i += 1;
                mintDoNotStopForBitChangesUnder1mm = Convert.ToInt32(strValues[i]);
                i += 1;
                mintAddX0Y0PositionMarker = Convert.ToInt32(strValues[i]);
                i += 1;
                mintAddZUpDownToMakeAccelerationWork = Convert.ToInt32(strValues[i]);
                i += 1;
                mintSortGCode = Convert.ToInt32(strValues[i]);
                i += 1;
                mintSwapXYAxes = Convert.ToInt32(strValues[i]);
                i += 1;
                mintRepeaterNumerOfCols = Convert.ToInt32(strValues[i]);
                i += 1;
                mintRepeaterNumerOfRows = Convert.ToInt32(strValues[i]);
                i += 1;
                mintRepeaterSpaceBetweenCols = Convert.ToInt32(strValues[i]);
                i += 1;
                mintRepeaterSpaceBetweenRows = Convert.ToInt32(strValues[i]);
                i += 1;
                
            }
            // Runs whether or not a file was read, so after a mode change the form always shows
            // the fields held in memory.
            LoadGUIWithGCodeSettings();
        }

        /// <summary>
        /// Writes each field back to its box with ToString in the current culture, the same culture
        /// the check and Apply read with, so the text round-trips. mintSaveAllGCodeToOneFile has no
        /// box and is not shown.
        /// </summary>
        private void LoadGUIWithGCodeSettings()
        {
            txtZSafeHeight.Text = mdblZSafeHeight.ToString();
            txtZHeightForBitChanges.Text = mdblZHeightForBitChanges.ToString();
            txtZDownHeightForTraces.Text = mdblZDownHeightForTraces.ToString();
            txtZDownHeightForVBitPreDrills.Text = mdblZDownHeightForVBitPreDrills.ToString();
            txtZDownHeightForDrills.Text = mdblZDownHeightForDrills.ToString();
            txtZInitialDownHeightForPerimeterCuts.Text = mdblZInitialDownHeightForPerimeterCuts.ToString();
            txtZDownFeedRateTo1mm.Text = mdblZDownFeedRateTo1mm.ToString();
            txtVBitFeedRate.Text = mdblVBitFeedRate.ToString();
            txtDrillHoleIsolationTracesFeedRate.Text = mdblDrillHoleIsolationTracesFeedRate.ToString();
            txtZDrilDownPenetrateFeedRate.Text = mdblZDrilDownPenetrateFeedRate.ToString();
            txtMillingBitFeedRate.Text = mdblMillingBitFeedRate.ToString();
            txtG00FeedRate.Text = mdblG00FeedRate.ToString();
            txtZUpFeedRate.Text = mdblZUpFeedRate.ToString();
            txtNumberOfExtraPassesTraceMilling.Text = mintNumberOfExtraPassesTraceMilling.ToString();
            txtZDepthPerExtraPassesTraceMilling.Text = mdblZDepthPerExtraPassTraceMilling.ToString();
            // The offset flag counts any nonzero value as checked, while the flags below need
            // exactly 1. A file value of 2 would check this box but leave those boxes unchecked.
            if (mintXandYOffSetEveryOtherPass == 0)
            {
                chkOffSetOnEveryOtherPass.Checked = false;
            }
            else
            {
                chkOffSetOnEveryOtherPass.Checked = true;
            }

            txtXandYOffSetOnEveryOtherPass.Text = mdblXandYOffSetEveryOtherPass.ToString();
            txtNumberOfPassesPerimeterMilling.Text = mintNumberOfPassesPerimeterMilling.ToString();
            txtZDepthPerPassPerimeterMilling.Text = mdblZDepthPerPassPerimeterMilling.ToString();
            txtXScale.Text = mdblXScale.ToString();
            txtYScale.Text = mdblYScale.ToString();
            if (mintGenGCodeForDrillHolesOnly == 1)
            {
                chkGenGCodeForDrillHolesOnly.CheckState = CheckState.Checked;
                chkGenGCodeForDrillHolesOnly.Checked = true;
            }
            else
            {
                chkGenGCodeForDrillHolesOnly.CheckState = CheckState.Unchecked;
                chkGenGCodeForDrillHolesOnly.Checked = false;
            }
            if (mintSkipPreDrillsWithVBit == 1)
            {
                chkSkipPreDrillsWithVBit.CheckState = CheckState.Checked;
                chkSkipPreDrillsWithVBit.Checked = true;
            }
            else
            {
                chkSkipPreDrillsWithVBit.CheckState = CheckState.Unchecked;
                chkSkipPreDrillsWithVBit.Checked = false;
            }
            if (mintDoTracesOfOutlinesOfScrewHolesAndPerimiterOnly == 1)
            {
                chkDoTracesOfOutlinesOfScrewHolesAndPerimiterOnly.CheckState = CheckState.Checked;
                chkDoTracesOfOutlinesOfScrewHolesAndPerimiterOnly.Checked = true;
            }
            else
            {
                chkDoTracesOfOutlinesOfScrewHolesAndPerimiterOnly.CheckState = CheckState.Unchecked;
                chkDoTracesOfOutlinesOfScrewHolesAndPerimiterOnly.Checked = false;
            }
            if (mintRemoveDuplicateLines == 1)
            {
                chkRemoveDuplicateLines.CheckState = CheckState.Checked;
                chkRemoveDuplicateLines.Checked = true;
            }
            else
            {
                chkRemoveDuplicateLines.CheckState = CheckState.Unchecked;
                chkRemoveDuplicateLines.Checked = false;
            }
            if (mintAddZUpDownToMakeAccelerationWork == 1)
            {
                chkAddZUpDownToMakeAccelerationWork.CheckState = CheckState.Checked;
                chkAddZUpDownToMakeAccelerationWork.Checked = true;
            }
            else
            {
                chkAddZUpDownToMakeAccelerationWork.CheckState = CheckState.Unchecked;
                chkAddZUpDownToMakeAccelerationWork.Checked = false;
            }

            if (mintDoNotStopForBitChangesUnder1mm == 1)
            {
                chkDoNotStopForBitChangesUnder1mm.CheckState = CheckState.Checked;
                chkDoNotStopForBitChangesUnder1mm.Checked = true;
            }
            else
            {
                chkDoNotStopForBitChangesUnder1mm.CheckState = CheckState.Unchecked;
                chkDoNotStopForBitChangesUnder1mm.Checked = false;
            }
            if (mintAddX0Y0PositionMarker == 1)
            {
                chkAddX0Y0PositionMarker.CheckState = CheckState.Checked;
                chkAddX0Y0PositionMarker.Checked = true;
            }
            else
            {
                chkAddX0Y0PositionMarker.CheckState = CheckState.Unchecked;
                chkAddX0Y0PositionMarker.Checked = false;
            }
            if (mintSortGCode == 1)
            {
                chkSortGCode.CheckState = CheckState.Checked;
                chkSortGCode.Checked = true;
            }
            else
            {
                chkSortGCode.CheckState = CheckState.Unchecked;
                chkSortGCode.Checked = false;
            }
            if (mintSwapXYAxes == 1)
            {
                chkSwapXYAxes.CheckState = CheckState.Checked;
                chkSwapXYAxes.Checked = true;
            }
            else
            {
                chkSwapXYAxes.CheckState = CheckState.Unchecked;
                chkSwapXYAxes.Checked = false;
            }
            txtRepeaterNumerOfCols.Text = mintRepeaterNumerOfCols.ToString();
            txtRepeaterNumerOfRows.Text = mintRepeaterNumerOfRows.ToString();
            txtRepeaterSpaceBetweenCols.Text = mintRepeaterSpaceBetweenCols.ToString();
            txtRepeaterSpaceBetweenRows.Text = mintRepeaterSpaceBetweenRows.ToString();
 
        }

        /// <summary>
        /// Builds the whole file as "Name = value" lines ending in CRLF, and the line order is the
        /// format. It writes the fields, not the form, so Apply must run first for on-screen edits
        /// to reach the file.
        /// </summary>
        private void SaveGCodeSettings()
        {
            string strData = "";
            
            
            strData = strData + "ZSafeHeight = " + mdblZSafeHeight.ToString() + "\r\n";
            strData = strData + "ZHeightForBitChanges = " + mdblZHeightForBitChanges.ToString() + "\r\n";
            strData = strData + "ZDownHeightForTraces = " + mdblZDownHeightForTraces.ToString() + "\r\n";
            strData = strData + "ZDownHeightForVBitPreDrills = " + mdblZDownHeightForVBitPreDrills.ToString() + "\r\n";
            strData = strData + "ZDownHeightForDrills = " + mdblZDownHeightForDrills.ToString() + "\r\n";
            strData = strData + "ZInitialDownHeightForPerimeterCuts = " + mdblZInitialDownHeightForPerimeterCuts.ToString() + "\r\n";
            strData = strData + "ZDownFeedRateTo1mm = " + mdblZDownFeedRateTo1mm.ToString() + "\r\n";
            strData = strData + "ZDrilDownPenetrateFeedRate = " + mdblZDrilDownPenetrateFeedRate.ToString() + "\r\n";
            strData = strData + "VBitFeedRate = " + mdblVBitFeedRate.ToString() + "\r\n";
            strData = strData + "DrillHoleIsolationTracesFeedRate = " + mdblDrillHoleIsolationTracesFeedRate.ToString() + "\r\n";
            strData = strData + "MillingBitFeedRate = " + mdblMillingBitFeedRate.ToString() + "\r\n";
            strData = strData + "G00FeedRate = " + mdblG00FeedRate.ToString() + "\r\n";
            strData = strData + "ZUpFeedRate = " + mdblZUpFeedRate.ToString() + "\r\n";
            // The names written here need not match the field names, because the loader reads by
            // position only.
            strData = strData + "NumberOfPassesTraceMilling = " + mintNumberOfExtraPassesTraceMilling.ToString() + "\r\n";
            strData = strData + "ZDepthPerExtraPassTraceMilling = " + mdblZDepthPerExtraPassTraceMilling.ToString() + "\r\n";
            strData = strData + "DoXandYOffSetOnEveryOtherPass = " + mintXandYOffSetEveryOtherPass.ToString() + "\r\n";
            strData = strData + "XandYOffSetOnEveryOtherPass = " + mdblXandYOffSetEveryOtherPass.ToString() + "\r\n";
            strData = strData + "NumberOfPasses = " + mintNumberOfPassesPerimeterMilling.ToString() + "\r\n";
            strData = strData + "ZDepthPerPass = " + mdblZDepthPerPassPerimeterMilling.ToString() + "\r\n";
            strData = strData + "XScale = " + mdblXScale.ToString() + "\r\n";
            strData = strData + "YScale = " + mdblYScale.ToString() + "\r\n";
            strData = strData + "GenGCodeForDrillHolesOnly = " + mintGenGCodeForDrillHolesOnly.ToString() + "\r\n";
            strData = strData + "SkipPreDrillsWithVBit = " + mintSkipPreDrillsWithVBit.ToString() + "\r\n";
            strData = strData + "DoTracesOfOutlinesOfScrewHolesAndPerimiterOnly = " + mintDoTracesOfOutlinesOfScrewHolesAndPerimiterOnly.ToString() + "\r\n";
            strData = strData + "RemoveDuplicateLines = " + mintRemoveDuplicateLines.ToString() + "\r\n";
            strData = strData + "SaveAllGCodeToOneFile = " + mintSaveAllGCodeToOneFile.ToString() + "\r\n";
            strData = strData + "DoNotStopForBitChangesUnder1mm = " + mintDoNotStopForBitChangesUnder1mm.ToString() + "\r\n";
            strData = strData + "AddX0Y0PositionMarker = " + mintAddX0Y0PositionMarker.ToString() + "\r\n";
            strData = strData + "AddZUpDownToMakeAccelerationWork = " + mintAddZUpDownToMakeAccelerationWork.ToString() + "\r\n";
            strData = strData + "SortGCode = " + mintSortGCode.ToString() + "\r\n";
            strData = strData + "SwapXYAxes = " + mintSwapXYAxes.ToString() + "\r\n";
            strData = strData + "RepeaterNumerOfCols = " + mintRepeaterNumerOfCols.ToString() + "\r\n";
            strData = strData + "RepeaterNumerOfRows = " + mintRepeaterNumerOfRows.ToString() + "\r\n";
            strData = strData + "RepeaterSpaceBetweenCols = " + mintRepeaterSpaceBetweenCols.ToString() + "\r\n";
            strData = strData + "RepeaterSpaceBetweenRows = " + mintRepeaterSpaceBetweenRows.ToString() + "\r\n";

            // StreamWriter given a path creates the file or overwrites it, writing UTF-8, so the
            // previous settings for this mode are replaced in full.
            StreamWriter SW = new StreamWriter(mstrGCodeSettingsFileSpec);
            SW.Write(strData);
            SW.Close();
        }
        
        private void btnSaveGCodeSettings_Click(Object sender, EventArgs e)
        {
            // Applies the form first, so the file gets what is on screen. Text that is not a
            // number stops both, and the file keeps what it holds.
            if (!GCodeSettingsAreNumbers())
            {
                return;
            }
            // PerformClick runs the Apply handler, so the fields are updated from the form before
            // SaveGCodeSettings reads them. Apply repeats the check, which passes again.
            btnApplyGCodeSettings.PerformClick();
            SaveGCodeSettings();
        }

        /// <summary>
        /// Hides the panel only. The fields keep their values, but the edited text stays in the
        /// boxes, so a later Apply would still copy it.
        /// </summary>
        private void btnCancelGCodeSettingsChange_Click(Object sender, EventArgs e)
        {
            pnlGCodeSettings.Visible = false;
        }

        /// <summary>
        /// Toggles the panel. BringToFront puts it above other controls that share its parent when
        /// it is shown.
        /// </summary>
        private void btnGCodeSettings_Click(Object sender, EventArgs e)
        {
            if (pnlGCodeSettings.Visible == false)
            {
                pnlGCodeSettings.Visible = true;
                pnlGCodeSettings.BringToFront();
            }
            else
            {
                pnlGCodeSettings.Visible = false;
            }
        }
        
        /// <summary>
        /// The mode must be set first, because LoadGCodeSettingsFromFile chooses its file from it.
        /// </summary>
        private void radioVBitMilling_Click(Object sender, EventArgs e)
        {
            mintScratchMillingGCodeMode = 0; // vbit mode
            LoadGCodeSettingsFromFile();
            SaveSetupData();
        }

        /// <summary>
        /// Mode 1 makes the load use the scratch settings file. When that file exists, its values
        /// replace the fields and the form, discarding any edits that were not saved.
        /// </summary>
        private void radioScribeTraceScratchMilling_Click(Object sender, EventArgs e)
        {
            mintScratchMillingGCodeMode = 1; // scratch mode
            LoadGCodeSettingsFromFile();
            SaveSetupData();
        }
        
        /// <summary>
        /// Moves the selection back to the nearest "(" before the caret and selects up to the next
        /// ")".
        /// </summary>
        private void btnPreviousSection_Click(Object sender, EventArgs e)
        {
            string strGCode;
            int intCurPos;
            int intLoc;
            int intLoc2;
            string strChar;
            
            strGCode = txtGCode.Text;
            intCurPos = txtGCode.SelectionStart;
            strChar = "";
            intLoc = -1;
            strChar = "(";
            // At caret 0 no search runs, so intLoc stays -1 and only the scroll below happens;
            // this also keeps the LastIndexOf start from being -1.
            if (intCurPos > 0)
            {
                // Starts at the character just before the caret, so a "(" at the caret itself is
                // skipped. Example: with the caret at 50 and "(" at 50 and at 20, the search
                // starts at 49 and finds 20.
                intLoc = strGCode.LastIndexOf(strChar, (intCurPos - 1));
            }
            if (intLoc > -1)
            {
                txtGCode.SelectionStart = intLoc;
                strChar = ")";
                intLoc2 = strGCode.IndexOf(strChar, (intLoc + 1));
                if (intLoc2 > -1)
                {
                    // Selects from "(" up to but not including ")": for "(Drill)" at 20, with ")"
                    // at 26, the length is 6. A "(" with no ")" after it gets a one-character
                    // selection.
                    txtGCode.SelectionLength = intLoc2 - intLoc;
                }
                else
                {
                    txtGCode.SelectionLength = 1;
                }
            }
            txtGCode.ScrollToCaret();
            // With HideSelection false the selection stays visible while focus remains on the
            // button.
            txtGCode.HideSelection = false;
        }
        
	    /// <summary>
	    /// Moves the selection forward to the next "(" after the caret, selects through its ")",
	    /// and scrolls so that line is shown.
	    /// </summary>
	    private void btnNextSection_Click(Object sender, EventArgs e)
        {
            string strGCode;
            int intCurPos;
            int intLoc;
            int intLoc2;
	    	int intLineNum;
            string strChar;

            strGCode = txtGCode.Text;
            intCurPos = txtGCode.SelectionStart;
            strChar = "";
            intLoc = -1;
            strChar = "(";
            // The search starts 15 characters past the caret, so a "(" at the caret or within the
            // next 14 characters is passed over. The guard keeps the start index within the text,
            // since IndexOf throws past the length. Example: caret 100 in a 300-character text
            // searches from 115.
            if (intCurPos + 15 <= strGCode.Length)
            {
                intLoc = strGCode.IndexOf(strChar, (intCurPos + 15));
            }
            if (intLoc > -1)
            {
                txtGCode.SelectionStart = intLoc;
                strChar = ")";
                intLoc2 = strGCode.IndexOf(strChar, intLoc);
                if (intLoc2 > -1)
                {
                    // Unlike the previous-section move, the +1 includes the ")": "(Drill)" at 120
                    // with ")" at 126 gives a length of 7.
                    txtGCode.SelectionLength = intLoc2 - intLoc + 1;
                }
                else
                {
                    txtGCode.SelectionLength = 1;
                }
                // The line index is read before scrolling. After the 277 message, EM_LINESCROLL
                // scrolls the box down by that many lines, and ScrollToCaret below makes sure the
                // selection is in view.
                intLineNum = txtGCode.GetLineFromCharIndex(txtGCode.SelectionStart);
                SendMessage(txtGCode.Handle, 277u, 6, 0);
                SendMessage(txtGCode.Handle, EM_LINESCROLL, 0, intLineNum);
            }
            txtGCode.ScrollToCaret();
            txtGCode.HideSelection = false;
        }
        
        /// <summary>
        /// Finds the next occurrence of cboSearchText's text with string.IndexOf, which compares
        /// with the current culture, and selects from the match to the end of its line.
        /// </summary>
        private void btnSearchGCodeText_Click(Object sender, EventArgs e)
        {
            string strGCode;
            int intCurPos;
            int intLoc;
            int intLoc2;
	        int intLineNum;
            string strChar;

            strGCode = txtGCode.Text;
            intCurPos = txtGCode.SelectionStart;
            strChar = "";
            intLoc = -1;
            strChar = cboSearchText.Text;
            // Skips ahead by the length of the search text, so a match already selected at the
            // caret is not found again. Example: searching "G01" with the caret at 40 starts at
            // 43. Empty search text makes IndexOf return the start index, which selects from the
            // caret.
            if (intCurPos + strChar.Length <= strGCode.Length)
            {
                intLoc = strGCode.IndexOf(strChar, intCurPos + strChar.Length);
            }
            if (intLoc > -1)
            {
                txtGCode.SelectionStart = intLoc;
                strChar = "\r\n";
                intLoc2 = strGCode.IndexOf(strChar, intLoc);
                if (intLoc2 > -1)
                {
                    // Selects from the match up to and including the "\r" of the line break. A
                    // match on the last line, with no "\r\n" after it, gets a one-character
                    // selection.
                    txtGCode.SelectionLength = intLoc2 - intLoc + 1;
                }
                else
                {
                    txtGCode.SelectionLength = 1;
                }
                // Scrolls the same way as btnNextSection_Click so the found line is shown.
                intLineNum = txtGCode.GetLineFromCharIndex(txtGCode.SelectionStart);
                SendMessage(txtGCode.Handle, 277u, 6, 0);
                SendMessage(txtGCode.Handle, EM_LINESCROLL, 0, intLineNum);
            }
            txtGCode.ScrollToCaret();
            txtGCode.HideSelection = false;
        }
        
        /// <summary>
        /// Shows the dialog modally and disposes it once it closes, because a form shown with
        /// ShowDialog is not disposed when it closes.
        /// </summary>
        private void makeTransistorToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            frmMakeTransistor frmMT = new frmMakeTransistor();
            frmMT.ShowDialog();
            frmMT.Dispose();
        }
        
        /// <summary>
        /// The capacitor tool reuses the miscellaneous-components dialog; its caption is the only
        /// thing set before it is shown.
        /// </summary>
        private void makeCapacitorToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            frmMakeMiscComponents frmMMC = new frmMakeMiscComponents();
            frmMMC.Text = "Make Capacitor";
            frmMMC.ShowDialog();
            frmMMC.Dispose();
        }


        private void makeResistorToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            frmMakeResistor frmMR = new frmMakeResistor();
            frmMR.ShowDialog();
            frmMR.Dispose();
        }
        
        private void colorAdjusterToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            frmColorAdjuster frmCF = new frmColorAdjuster();
            frmCF.ShowDialog();
            frmCF.Dispose();
        }

        private void makeBigMOSFETToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            frmMakeBigMOSFETS frmMBMF = new frmMakeBigMOSFETS();
            frmMBMF.ShowDialog();
            frmMBMF.Dispose();
        }
        
    }
    
}
