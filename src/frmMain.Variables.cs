/*
 * Holds the static state shared by the partial frmMain form: app version and machine name,
 * colour-scheme and file paths, layout and tooltip counters, hole-matrix dimensions, and a flags
 * enum with the Windows thread execution-state values. Every field is static, so all form
 * instances and other classes read and write the same values through the class name.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Management;
using Microsoft.Win32;
using Ionic.Zip;

namespace PCBMaker
{
    public partial class frmMain : Form
    {
        #region Variables

        public static String mstrAppVersion = "1.0";
        /// <summary>
        /// Read once, when the class's static fields are first initialized, so a later change of
        /// computer name is not reflected here.
        /// </summary>
        public static String mstrMachineName = Environment.MachineName;

        public static int mintTurnOffToolTips = 0;

        private static string mstrColorSchemesDir = "";
        private static string mstrColorSchemeName = "Default";
        /// <summary>
        /// Static initializers run in textual order, so this sees "Default" and yields
        /// "Default.txt".
        /// </summary>
        private static string mstrColorSchemeFileName = mstrColorSchemeName + ".txt";
        /// <summary>
        /// Built once from the still-empty directory, giving "\Default.txt"; assigning
        /// mstrColorSchemesDir afterwards leaves this path with the value computed here.
        /// </summary>
        private static string mstrColorSchemeFileSpec = mstrColorSchemesDir + "\\" + mstrColorSchemeFileName;

        private static int mintButtonTrayCount = 6;

        public static int mintControlLeft = 0, mintControlTop = 0;
        public static int mintControlHeight = 0; // typical control height including label; row-to-row vertical distance

        public static Rectangle bmpToolTipRectCopyFromScreen = new Rectangle();

        public static int mintToolTipControlCount = 0;

        public static int mintToolTipControlIndex = 0;

        public static String mstrPartsList = "";
        public static String mstrInternetSearchURLsFileSpec = "";
        public static String mstrPartsListFileSpec = "";
        public static String mstrPartsListDir = "";

        public static int mintDevMachine = 0;
        public static int mintShowHiddenButtons = 0;
        public static int mintShowHiddenQuestionMark = 0;


        public static String mstrLastChipMadeFileSpec = "";
        public static String mstrLastConnectorMadeFileSpec = "";
        public static String mstrLastTransistorMadeFileSpec = "";
        public static String mstrLastResistorMadeFileSpec = "";
        public static String mstrLastBIGMOSFETNameMadeFileSpec = "";
        public static String mstrLastImageProcessingSettingsFileSpec = "";
        public static String mstrLastRectanglesFileSpec = "";
        public static String mstrLastHeaderMadeFileSpec = "";
        public static String mstrTextToHardCodeFileSpec = "";
        public static String mstrLastCapacitorMadeFileSpec = "";
        public static String mstrLastPotentiometerMadeFileSpec = "";
        public static String mstrLastMiscComponentMadeFileSpec = "";
        
        public static String mstrMorphDataFileSpec = "";
        public static String mstrComponentImagesDir = "";

        /// <summary>
        /// The default grid is 36 rows by 76 columns, 2736 holes in all.
        /// </summary>
        public static int mintMatrixHoleRowCount = 36;
        public static int mintMatrixHoleColumnCount = 76;
        public static int mintMatrixHoleWidth = 25;
        public static int mintMatrixHoleHeight = 25;

        #endregion

        #region Color Variables

        /// <summary>
        /// Alpha 255 makes this light red fully opaque.
        /// </summary>
        public static Color mColorButtonHotContinueAddingBackColor = Color.FromArgb(255, 255, 180, 180);

        #endregion

        #region Declare External Functions

        /// <summary>
        /// Flags lets these values be combined with bitwise OR, for example ES_CONTINUOUS |
        /// ES_SYSTEM_REQUIRED gives 0x80000001.
        /// </summary>
        [Flags()]
        public enum EXECUTION_STATE : uint
        {
            ES_AWAYMODE_REQUIRED = 0x00000040,
            ES_CONTINUOUS = 0x80000000,
            ES_DISPLAY_REQUIRED = 0x00000002,
            ES_SYSTEM_REQUIRED = 0x00000001
        }

        #endregion
    }
}
