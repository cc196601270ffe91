/*
 * Rotates a placed component's objects, edits a paged list of pin descriptions, shows reference
 * pictures for a component, opens tool dialogs and walks a multi-level component browser built
 * from folders on disk. The pin editor's state lives in form fields: mstrComponentPinDescArray
 * holds one text per pin, mintComponentPinDescIndex marks the current row and mintPageIndex picks
 * the page. ReDrawPage sets the page size and the descriptor hit rectangles that the mouse
 * handlers read, so it has to run before those clicks mean anything. The browser keeps one list
 * box per level in lstComponentLevel, and GetObjectDirOfComponentLevel joins each level's chosen
 * text into a folder path.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Management;

namespace PCBMaker
{
    public partial class frmMain : Form
    {
        #region Form Events
        /// <summary>
        /// Chooses the object to rotate. With the make-component panel hidden, it takes the last
        /// added component object when nothing is selected, or else the first selected object,
        /// searching that object's group for a type 5 object if needed. With the panel shown, it
        /// uses index 1. It then finds the group's first type 8 and first type 1 objects, rotates
        /// the image and drill holes, redraws, and saves a backup outside the panel.
        /// </summary>
        private void btnRotateComponentObject_Click(object sender, EventArgs e)
        {
            // -1 means no object was chosen; the check after the branches returns on it.
            int tintObjectIndex = -1;

            if (pnlMakeComponent.Visible == false)
            {
                if (mintSelectedObjectCount == 0)
                {
                    tintObjectIndex = GetLastComponentAddedObjectIndex();
                }
                else if (mintSelectedObjectCount > 0)
                {
                    tintObjectIndex = mintSelectedObject[0]; //Get first selected object
                                                             //Verify it is a image object
                    if (mintObjectType[tintObjectIndex] != 5)
                    {
                        //If the object is not an image go into the group and find an image and select it
                        int intGroup = mintObjectGroup[tintObjectIndex];
                        // The loop below reads mintSelectedObject and mintSelectedObjectCount
                        // after this call, so it scans whatever selection this call leaves behind.
                        SelectedAllObjectsInThisGroup(intGroup, tintObjectIndex);
                        // This flag starts at 0 and is set only when a type 5 object is found, so
                        // the check after the loop returns when none is found.
                        int blnObjectTypeFound = 0;
                        for (int IntSelectedObjectCounter = 0; IntSelectedObjectCounter < mintSelectedObjectCount; IntSelectedObjectCounter++)
                        {
                            int tintSelectedObject = mintSelectedObject[IntSelectedObjectCounter];
                            if (mintObjectType[tintSelectedObject] == 5)
                            {
                                tintObjectIndex = tintSelectedObject;
                                // mintObjectIndex is also updated, so btnReference_Click works on
                                // this same object.
                                mintObjectIndex = tintSelectedObject;
                                blnObjectTypeFound = 1;
                                break;
                            }
                        }
                        if (blnObjectTypeFound != 1)
                        {
                            return;
                        }
                    }
                }
            }
            else
            {
                // In make-component mode the fixed index 1 is used, whatever is selected.
                mintObjectIndex = 1;
                tintObjectIndex = 1;
            }

            if (tintObjectIndex == -1) { return; }
            //Find the drillholes to the left and above the chip image
            //Get the Group the chip image is in
            int intGroup1 = mintObjectGroup[tintObjectIndex];
            int intDrillHoleUpperLeftIndex = GetComponentsUpperLeftDrillHole(intGroup1);
            //Get the base of the tab that connects to the drillhole that is to the upper left of the component image
            int intBaseTabUpperLeftObjectIndex = GetComponentsUpperLeftConnectorTabBaseObjectIndex(intGroup1);

            //Get all the triangle objects (mintObjectType[X] = 8) they are tabs
            GetAllObjectsOfThisGroupAndObjectType(intGroup1, 8);
            // Stays -1 when the group has no type 8 object, and is passed on to
            // RotateDrillHoles90Degrees as -1.
            int intTabUpperLeftVertIndex = -1;
            if (mintObjectsOfAGroupCount > 0)
            {
                intTabUpperLeftVertIndex = mintObjectsOfAGroup[0]; //First tab base object index
            }
            //Get the image object from the group
            GetAllObjectsOfThisGroupAndObjectType(intGroup1, 1);
            // If the group has no type 1 object, rotation is skipped, but the redraw and backup
            // below still run.
            int intImageIndex = -1;
            if (mintObjectsOfAGroupCount > 0)
            {
                intImageIndex = mintObjectsOfAGroup[0];
            }
            if (intImageIndex > -1)
            {
                int intR = intImageIndex;
                int imageX = mRectObject[intR].X;
                int componentX = mRectObject[tintObjectIndex].X;
                int imageY = mRectObject[intR].Y;
                int componentY = mRectObject[tintObjectIndex].Y;
                int intXDiff = 0;
                int intYDiff = 0;

                //if the rotation is flat with the image   
                if (mintObjectComponentRotation[tintObjectIndex] == 0)
                {
                    // The offsets are only measured while the rotation is 0; at any other rotation
                    // both stay 0. For example, an image at (120, 80) and an object at (100, 40)
                    // with height 30 give XDiff 20 and YDiff 80 - 70 = 10. These are the image's
                    // left relative to the object's left, and its top relative to the object's
                    // bottom.
                    intXDiff = mRectObject[intR].X - mRectObject[tintObjectIndex].X;
                    intYDiff = mRectObject[intR].Y - (mRectObject[tintObjectIndex].Y + mRectObject[tintObjectIndex].Height);
                }

                // The image and the drill holes are both rotated for the same group, intGroup1.
                SetComponentImageRotation(intGroup1);
                RotateDrillHoles90Degrees(
                    intGroup1,
                    intTabUpperLeftVertIndex,
                    intImageIndex,
                    intXDiff,
                    intYDiff);
            }
            RePathAndReDrawEverything(0, 0, 0);
            if (pnlMakeComponent.Visible == false)
            {
                // A backup is written only for board edits, not while the make-component panel is
                // open.
                SavePCBBackupFile();
            }
            // Callers that pass a null sender stay in the current mode, and draw mode 77 is also
            // left alone; otherwise select mode is switched back on.
            if(mintDrawMode != 77)
            {
                if (sender!= null) { btnSelectMode.PerformClick(); }
            }
        }

        /// <summary>
        /// Hit-tests the click against mRectPinDescriptors, which ReDrawPage fills, to get a pin
        /// type text. If btnToPin_Click has armed mintToPinMode, it fills a numbered range into the
        /// rows after the current one. Otherwise it adds the type to the current row's description
        /// and moves to the next row.
        /// </summary>
        private void picPinDescriptors_MouseDown(object sender, MouseEventArgs e)
        {
            string strPinType = "";
            Point tPoint = new Point(e.X, e.Y);
            string XCharFontFace = "Times New Roman";
            float XCharFontHeight = 12;
            Font XCharFont = new System.Drawing.Font(XCharFontFace, XCharFontHeight);


            // The first rectangle containing the point wins; ReDrawPage lays the boxes side by
            // side, so they do not overlap.
            for (int i = 0; i < mintComponentPinTypeRefCount; i++)
            {
                if (mRectPinDescriptors[i].Contains(tPoint) == true)
                {
                    strPinType = mstrComponentPinTypeRef[i].Trim();
                    break;
                }
            }
            // A click outside every descriptor does nothing and leaves mintToPinMode as it was.
            if (strPinType == "") { return; }
            int intPinDescIndex = mintComponentPinDescIndex;
            SolidBrush SelectedBrush = new System.Drawing.SolidBrush(Color.FromArgb(240, 240, 255));
            SolidBrush NonSelectedBrush = new System.Drawing.SolidBrush(SystemColors.Window);
            
            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(picPinDesc.Width, picPinDesc.Height);
            // Drawing goes into the bitmap already shown in picPinDesc, so rows that are not
            // repainted keep their text. ReDrawPage must have put a bitmap there first.
            bitmap = (Bitmap)picPinDesc.Image;
            Graphics picBitmap;
            picBitmap = Graphics.FromImage(bitmap);
            if(mintToPinMode == 1)
            {
                // The mode is cleared at once, so each press of btnToPin allows one range.
                mintToPinMode = 0;
                // A one-character type has no number after its letter, so it cannot end a range.
                if(strPinType.Length > 1)
                {
                    // The current row's existing description supplies the start of the range; an
                    // empty row ends the action.
                    string strFromPinNumber = mstrComponentPinDescArray[mintComponentPinDescIndex];
                    if(strFromPinNumber == "" || strFromPinNumber == null)
                    {
                        return;
                    }
                    // Only the first space-separated word is kept, so "D2 PWM" becomes "D2".
                    strFromPinNumber = strFromPinNumber.Trim().Split(' ')[0];
                    string strFromPinType = strFromPinNumber.Substring(0, 1);
                    string strToPintType = strPinType.Substring(0, 1);
                    // Both ends must start with A or D, but the letters may differ. The written
                    // names always use the starting letter, so "A0" to "D3" writes A1, A2 and A3.
                    if((strFromPinType == "A" || strFromPinType == "D") && (strToPintType == "A" || strToPintType == "D"))
                    {
                        // The text after the type letter is parsed as an int, so a range such as
                        // "D2" to "D7" fills the rows after the current one with D3 through D7;
                        // a suffix that is not a plain number forms no range.
                        int intFromPinNumber, intToPinNumber;
                        if (!int.TryParse(strFromPinNumber.Substring(1), out intFromPinNumber) || !int.TryParse(strPinType.Substring(1), out intToPinNumber))
                        {
                            return;
                        }
                        int intPinDescIndex1 = mintComponentPinDescIndex;
                        // If the end number is not above the start number, the loop writes
                        // nothing. mintComponentPinDescIndex is not advanced in this mode.
                        for (int i = intFromPinNumber + 1; i < intToPinNumber + 1; i++)
                        {
                            intPinDescIndex1++;
                            // Any description already stored in those rows is overwritten.
                            mstrComponentPinDescArray[intPinDescIndex1] = strFromPinType + i.ToString();
                            string strPinDesc = mstrComponentPinDescArray[intPinDescIndex1];
                            SizeF linheSize = picPinDesc.CreateGraphics().MeasureString(strPinDesc, XCharFont);
                            int lWidth = Convert.ToInt32(linheSize.Width);
                            int lHeight = Convert.ToInt32(linheSize.Height);
                            int intLeft = 30;
                            // The row's top within the page is the index modulo the rows per page,
                            // times the line height. For example, with 25 rows per page, row 27
                            // and a height of 19, the top is 2 * 19 = 38.
                            int intTop = intPinDescIndex1 % mintNumberOfItemsPerPage * lHeight;
                            // The row is blanked from the description column at x 30 before
                            // drawing, so no old text shows through.
                            picBitmap.FillRectangle(NonSelectedBrush,
                                intLeft,
                                intTop,
                                (int)picPinDesc.Width,
                                (int)lHeight);
                            //Draw new data
                            picBitmap.DrawString(strPinDesc, XCharFont, BlackBrush, (float)intLeft, (float)intTop);
                        }
                        picPinDesc.Image = bitmap;

                    }
                }



            }
            else
            {
                // An empty row takes the type as it is; otherwise the type is appended after a
                // space, so "D5" followed by "PWM" gives "D5 PWM".
                if (mstrComponentPinDescArray[intPinDescIndex] == null || mstrComponentPinDescArray[intPinDescIndex].Trim() == "")
                {
                    mstrComponentPinDescArray[intPinDescIndex] = strPinType;
                }
                else
                {
                    mstrComponentPinDescArray[intPinDescIndex] = mstrComponentPinDescArray[intPinDescIndex] + " " + strPinType;
                }

                string lstr = "Test";
                SizeF lszie = picPinDesc.CreateGraphics().MeasureString(lstr, XCharFont);
                int lindex = 0;
                int lWidth = Convert.ToInt32(lszie.Width);
                int lHeight = Convert.ToInt32(lszie.Height);
                // The rows per page come from the height of "Test" in the same font, which matches
                // how ReDrawPage sets mintNumberOfItemsPerPage.
                int intNumberOfPins = (int)picPinDesc.Height / lHeight;
                //Select Pin Type
                lstr = mstrComponentPinDescArray[intPinDescIndex];
                lszie = picPinDesc.CreateGraphics().MeasureString(lstr, XCharFont);
                lindex = 0;
                lWidth = Convert.ToInt32(lszie.Width);
                lHeight = Convert.ToInt32(lszie.Height);

                //Select Pin Type And Number
                int intLeft = 30;
                int intTop = intPinDescIndex % intNumberOfPins * lHeight;
                // The row is not cleared first, because the new text begins with the text already
                // drawn there.
                picBitmap.DrawString(lstr, XCharFont, BlackBrush, (float)intLeft, (float)intTop);
                picPinDesc.Image = bitmap;
                // Moving to the next row lets successive descriptor clicks fill successive pins.
                mintComponentPinDescIndex = mintComponentPinDescIndex + 1;
            }
            mintToPinMode = 0;

        }

        /// <summary>
        /// Turns the click's Y position into a pin row on the current page, makes that row current,
        /// and moves the highlight from the previously selected row to this one.
        /// </summary>
        private void picPinDesc_MouseDown(object sender, MouseEventArgs e)
        {
            string XCharFontFace = "Times New Roman";
            float XCharFontHeight = 12;
            Font XCharFont = new System.Drawing.Font(XCharFontFace, XCharFontHeight);
            string lstr = "Test";
            SizeF lszie = picPinDesc.CreateGraphics().MeasureString(lstr, XCharFont);
            int lindex = 0;
            int lWidth = Convert.ToInt32(lszie.Width);
            int lHeight = Convert.ToInt32(lszie.Height);
            int intNumberOfPins = (int)picPinDesc.Height / lHeight;
            // For example, with a line height of 19 and a 475-pixel box there are 25 rows. A click
            // at Y 100 on page 2 gives 100 / 19 = 5, plus 25 * 2, which is row 55.
            int intPinDescIndex = (e.Y / lHeight) + (intNumberOfPins * mintPageIndex);

            // Clicks below the last pin are ignored. The check uses the pin count as it stood
            // before the refresh below.
            if (intPinDescIndex > mintComponentPinHoleCount - 1) { return; }
            mintComponentPinDescIndex = intPinDescIndex;

            //Select Pin Number
            lstr = mstrComponentPinDescArray[intPinDescIndex];

            SolidBrush blackBrush = new SolidBrush(Color.Black);
            SolidBrush SelectedBrush = new System.Drawing.SolidBrush(Color.FromArgb(240, 240, 255));
            SolidBrush NonSelectedBrush = new System.Drawing.SolidBrush(SystemColors.Window);

            System.Drawing.Pen blackPen = new Pen(Color.Black, 1);

            //Get a count of the number of pin holes
            GetAllObjectsOfThisType(1);
            int intPinHoleCount = mintComponentPinHoleCount;

            // The pin count is refreshed from the count of type 1 objects that
            // GetAllObjectsOfThisType(1) leaves in mintObjectsOfATypeCount.
            mintComponentPinHoleCount = mintObjectsOfATypeCount;

            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(picPinDesc.Width, picPinDesc.Height);
            bitmap = (Bitmap)picPinDesc.Image;
            Graphics picBitmap;
            picBitmap = Graphics.FromImage(bitmap);

            lindex = 0;
            //Select Pin Type And Number
            int intLeft = 30;
            int intTop = (intPinDescIndex % intNumberOfPins) * lHeight;


            // The previous row is repainted plain before the new one is highlighted, so clicking
            // the same row twice leaves it highlighted.
            int intSelectedTop = (mintLastComponentPinDescIndex % intNumberOfPins) * lHeight;
            string selectedstr = mstrComponentPinDescArray[mintLastComponentPinDescIndex];
            //Deselect Selected

            picBitmap.FillRectangle(NonSelectedBrush,
                intLeft,
                intSelectedTop,
                (int)picPinDesc.Width,
                (int)lHeight);
            //Draw Non Selected data
            picBitmap.DrawString(selectedstr, XCharFont, blackBrush, (float)intLeft, (float)intSelectedTop);

            picBitmap.FillRectangle(SelectedBrush,
                intLeft,
                intTop,
                (int)picPinDesc.Width,
                (int)lHeight);
            //Draw new data
            picBitmap.DrawString(lstr, XCharFont, blackBrush, (float)intLeft, (float)intTop);

            // The row stored here is the one the next click repaints as unselected.
            mintLastComponentPinDescIndex = mintComponentPinDescIndex;

            picPinDesc.Image = bitmap;
        }


        private void btnClosePinDescPanel_Click(object sender, EventArgs e)
        {
            pnlComponentPinDesc.Visible = false;
        }
        /// <summary>
        /// Erases the current row's description, setting its slot to null, and paints that row's
        /// text area with the selection colour, so it still looks selected.
        /// </summary>
        private void btnClearPinDescItem_Click(object sender, EventArgs e)
        {
            string XCharFontFace = "Times New Roman";
            float XCharFontHeight = 12;
            Font XCharFont = new System.Drawing.Font(XCharFontFace, XCharFontHeight);
            string lstr = "Test";
            SizeF lszie = picPinDesc.CreateGraphics().MeasureString(lstr, XCharFont);
            int lindex = 0;
            int lWidth = Convert.ToInt32(lszie.Width);
            int lHeight = Convert.ToInt32(lszie.Height);

            int intPinDescIndex = mintComponentPinDescIndex;
            mstrComponentPinDescArray[intPinDescIndex] = null;
            SolidBrush blackBrush = new SolidBrush(Color.Black);
            SolidBrush SelectedBrush = new System.Drawing.SolidBrush(Color.FromArgb(240, 240, 255));
            SolidBrush NonSelectedBrush = new System.Drawing.SolidBrush(SystemColors.Window);

            System.Drawing.Pen blackPen = new Pen(Color.Black, 1);

            //Get a count of the number of pin holes
            GetAllObjectsOfThisType(1);
            int intPinHoleCount = mintComponentPinHoleCount;

            mintComponentPinHoleCount = mintObjectsOfATypeCount;

            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(picPinDesc.Width, picPinDesc.Height);
            bitmap = (Bitmap)picPinDesc.Image;
            Graphics picBitmap;
            picBitmap = Graphics.FromImage(bitmap);

            lindex = 0;
            //Select Pin Type And Number
            int intLeft = 30;
            int intTop = intPinDescIndex * lHeight;

            //Clear Pin Type and Pin Number
            picBitmap.FillRectangle(SelectedBrush,
                intLeft,
                intTop,
                (int)picPinDesc.Width - intLeft,
                (int)lHeight);

            // Recording the cleared row as the last selection means the next picPinDesc click
            // repaints it as unselected.
            mintLastComponentPinDescIndex = mintComponentPinDescIndex;
            picPinDesc.Image = bitmap;
        }

        /// <summary>
        /// Rebuilds both pictures from scratch. For the current page it draws pin numbers at x 3
        /// and their descriptions at x 30. It then lays out every pin type as a box that flows left
        /// to right and wraps into rows, storing each box's rectangle for hit testing.
        /// </summary>
        private void ReDrawPage()
        {
            SolidBrush blackBrush = new SolidBrush(Color.Black);
            SolidBrush redBrush = new SolidBrush(Color.Red);

            System.Drawing.Pen blackPen = new Pen(Color.Black, 1);

            //Get a count of the number of pin holes
            GetAllObjectsOfThisType(1);
            int intPinHoleCount = mintComponentPinHoleCount;

            // The same refresh as in the mouse handlers: the pin count becomes the number of type
            // 1 objects.
            mintComponentPinHoleCount = mintObjectsOfATypeCount;

            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(picPinDesc.Width,picPinDesc.Height);
            Graphics picBitmap = Graphics.FromImage(bitmap);

            string XCharFontFace = "Times New Roman";
            float XCharFontHeight = 12;
            System.Drawing.Font XCharFont = new System.Drawing.Font(
                                XCharFontFace,
                                XCharFontHeight,
                                        FontStyle.Regular);

            string strPinDescription = "Test";
            SizeF tnameSize = picPinDesc.CreateGraphics().MeasureString(strPinDescription, XCharFont);

            int intIndex = 0;

            int tWidth = Convert.ToInt32(tnameSize.Width);
            int tHeight = Convert.ToInt32(tnameSize.Height);

            // For example, a 475-pixel box with 19-pixel lines holds 25 rows.
            mintNumberOfItemsPerPage = (int)picPinDesc.Height / tHeight;
            // Integer division plus one: 40 pins at 25 per page give 2 pages, 60 give 3, and 0
            // pins still give 1 page.
            mintNumberOfPages = mintComponentPinHoleCount / mintNumberOfItemsPerPage + 1;

            // The row range is first to ceiling, with the ceiling exclusive and clipped to the pin
            // count. On page 1 with 25 rows per page and 40 pins, that is rows 25 to 39.
            int intFor1First = mintPageIndex * mintNumberOfItemsPerPage;
            int intFor2Ceiling;
            if (intFor1First + mintNumberOfItemsPerPage > mintComponentPinHoleCount)
            { intFor2Ceiling = mintComponentPinHoleCount; }
            else { intFor2Ceiling = intFor1First + mintNumberOfItemsPerPage; }

            float XChar1 = 0;
            float YChar1 = 0;

            for (int i = intFor1First; i < intFor2Ceiling; i++)
            {
                strPinDescription = i.ToString();
                tnameSize = picPinDesc.CreateGraphics().MeasureString(strPinDescription, XCharFont);
                tWidth = Convert.ToInt32(tnameSize.Width);
                tHeight = Convert.ToInt32(tnameSize.Height);
                XChar1 = 3;
                // Taking the row modulo the page size puts each page's first row at the top.
                YChar1 = (i % mintNumberOfItemsPerPage) * tHeight;
                picBitmap.DrawString(strPinDescription, XCharFont, blackBrush, XChar1, YChar1);
            }
            for (int i = intFor1First; i < intFor2Ceiling; i++)
            {
                strPinDescription = mstrComponentPinDescArray[i];
                tnameSize = picPinDesc.CreateGraphics().MeasureString(strPinDescription, XCharFont);
                tWidth = Convert.ToInt32(tnameSize.Width);
                tHeight = Convert.ToInt32(tnameSize.Height);
                XChar1 = 30;
                YChar1 = (i % mintNumberOfItemsPerPage) * tHeight;
                picBitmap.DrawString(strPinDescription, XCharFont, blackBrush, XChar1, YChar1);
            }
            picPinDesc.Image = bitmap;

            //Pin Type
            XChar1 = 0;
            YChar1 = 0;

            bitmap = new System.Drawing.Bitmap(picPinDescriptors.Width, picPinDescriptors.Height);
            picBitmap = Graphics.FromImage(bitmap);
            int intRow = 0;
            for (int i = 0;i < mintComponentPinTypeRefCount; i++)
            {
                strPinDescription = mstrComponentPinTypeRef[i];
                tnameSize = picPinDescriptors.CreateGraphics().MeasureString(strPinDescription, XCharFont);
                tWidth = Convert.ToInt32(tnameSize.Width);
                tHeight = Convert.ToInt32(tnameSize.Height);
                // A box moves to a new row when its right edge would come within 10 pixels of the
                // picture's right side. With a width of 200, X at 150 and a box width of 45, 195 >
                // 190, so it wraps.
                if(XChar1 + tWidth > picPinDescriptors.Width - 10)
                {
                    intRow++;
                    XChar1 = 0;
                }
                // The row's Y uses each box's own height; every box uses one font, so rows line
                // up.
                YChar1 = intRow * tHeight;
                redBrush = new System.Drawing.SolidBrush(Color.FromArgb(255, 240, 240));
                picBitmap.FillRectangle(redBrush, XChar1,YChar1, tWidth, tHeight);
                picBitmap.DrawString(strPinDescription, XCharFont, blackBrush, XChar1, YChar1);
                picBitmap.DrawRectangle(blackPen, XChar1, YChar1, tWidth, tHeight);
                // The rectangle is stored at the same index as its text in
                // mstrComponentPinTypeRef, which picPinDescriptors_MouseDown relies on to map a
                // click back to a type.
                mRectPinDescriptors[i] = new Rectangle(Convert.ToInt32(XChar1), Convert.ToInt32(YChar1), tWidth, tHeight);
                XChar1 = XChar1 + tWidth;
            }
            picPinDescriptors.Image = bitmap;
        }


        /// <summary>
        /// The upper bound comes from mintNumberOfPages, which ReDrawPage sets.
        /// </summary>
        private void btnPageDown_Click(object sender, EventArgs e)
        {
            if(mintPageIndex + 1 <= mintNumberOfPages - 1)
            {
                mintPageIndex = mintPageIndex + 1;
                ReDrawPage();
            }
        }

        private void btnPageUp_Click(object sender, EventArgs e)
        {
            // Page 0 is the first page; going up from it does nothing.
            if(mintPageIndex - 1 >= 0)
            {
                mintPageIndex = mintPageIndex - 1;
                ReDrawPage();
            }
        }

        /// <summary>
        /// Arms range mode, which the next click on a pin descriptor uses up.
        /// </summary>
        private void btnToPin_Click(object sender, EventArgs e)
        {
            mintToPinMode = 1;
        }

        private void btnRefreshComponentImagesFiles_Click(object sender, EventArgs e)
        {
            LoadComponentImages();
        }

        /// <summary>
        /// Returns true only for a non-empty string whose every character passes char.IsDigit.
        /// Signs and decimal points fail, so "123" is true, while "-1" and "" are false.
        /// char.IsDigit also accepts Unicode decimal digits outside ASCII.
        /// </summary>
        bool IsNumeric(string s)
        {
            bool isValid = true;
            if (s == string.Empty || s == null)
            {
                isValid = false;
            }
            else
            {
                foreach (char c in s.ToCharArray())
                {
                    isValid = isValid && char.IsDigit(c);
                }
            }
            return isValid;
        }
        /// <summary>
        /// Toggles the reference picture. When opening it for a type 5 object, it searches the
        /// folder that has "Component Images" replaced by "Component Reference" for files whose
        /// full path contains the component name, ignoring case. It then shows the first match at
        /// the panel's top and sizes the box to the image.
        /// </summary>
        private void btnReference_Click(object sender, EventArgs e)
        {
            if (picComponentReference.Visible == false)
            {
                // The count is reset first, so anything other than a type 5 object shows nothing.
                mintComponentReferenceImageFileSpecArrayCount = 0;
                if(mintObjectType[mintObjectIndex] == 5)
                {
                    string[] strFileSpecs = Directory.GetFiles(
                    Path.GetDirectoryName(mstrObjectComponentImageFileSpec[mintObjectIndex]).Replace("Component Images", "Component Reference"));
                    string strFileName = mstrObjectComponentName[mintObjectIndex];
                    for(int i = 0; i < strFileSpecs.Length;i++)
                    {
                        // The match is made against the whole path, so a folder name containing
                        // the component name matches too.
                        if(strFileSpecs[i].IndexOf(strFileName,StringComparison.OrdinalIgnoreCase) >= 0)
                        {
                            mintComponentReferenceImageFileSpecArrayCount = mintComponentReferenceImageFileSpecArrayCount + 1;
                            // The index follows the last slot written; it is set back to 0 before
                            // the first match is shown.
                            mintComponentReferenceImageFileSpecArrayIndex = mintComponentReferenceImageFileSpecArrayCount - 1;
                            mstrComponentReferenceImageFileSpecArray[mintComponentReferenceImageFileSpecArrayIndex] = strFileSpecs[i];
                        }
                    }

                }
                if (mintComponentReferenceImageFileSpecArrayCount > 0)
                {
                    mintComponentReferenceImageFileSpecArrayIndex = 0;
                    string strComponentReferenceImageFileSpec = mstrComponentReferenceImageFileSpecArray[mintComponentReferenceImageFileSpecArrayIndex];
                    if (File.Exists(strComponentReferenceImageFileSpec))
                    {
                        Bitmap bmp = (Bitmap)Image.FromFile(strComponentReferenceImageFileSpec);
                        picComponentReference.Image = (Bitmap)Image.FromFile(strComponentReferenceImageFileSpec);
                        // The box takes the bitmap's own size, so the picture shows at full scale.
                        picComponentReference.Size = bmp.Size;
                        picComponentReference.Top = pnlMakeComponent.Top;
                        picComponentReference.Left = 0;
                        picComponentReference.Visible = true;
                        picComponentReference.BringToFront();
                        // Only this opening step records the shown path; cycling by clicking does
                        // not update it.
                        mstrLastReferenceImageFileSpec = strComponentReferenceImageFileSpec;
                    }
                }
            }
            else { picComponentReference.Visible = false; }
        }

        /// <summary>
        /// Each click steps to the next matched reference file and wraps to the first after the
        /// last, so with 3 files the index runs 0, 1, 2, 0. With no matches, slot 0 is used, and a
        /// path that does not exist shows nothing.
        /// </summary>
        private void picComponentReference_Click(object sender, EventArgs e)
        {
            if (mintComponentReferenceImageFileSpecArrayIndex + 1 > mintComponentReferenceImageFileSpecArrayCount - 1)
            {
                mintComponentReferenceImageFileSpecArrayIndex = 0;
            }
            else { mintComponentReferenceImageFileSpecArrayIndex = mintComponentReferenceImageFileSpecArrayIndex + 1; }

            string strComponentReferenceImageFileSpec = mstrComponentReferenceImageFileSpecArray[mintComponentReferenceImageFileSpecArrayIndex];
            if (File.Exists(strComponentReferenceImageFileSpec))
            {
                Bitmap bmp = (Bitmap)Image.FromFile(strComponentReferenceImageFileSpec);
                picComponentReference.Image = (Bitmap)Image.FromFile(strComponentReferenceImageFileSpec);
                picComponentReference.Size = bmp.Size;
                picComponentReference.Top = pnlMakeComponent.Top;
                picComponentReference.Left = 0;
                picComponentReference.Visible = true;
                picComponentReference.BringToFront();
            }
        }

        /// <summary>
        /// Opens its tool form as a modal dialog centred on its parent; the menu handlers below
        /// follow the same pattern.
        /// </summary>
        private void makeICChipsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmMakeICChip makeICChips = new frmMakeICChip();
            makeICChips.StartPosition = FormStartPosition.CenterParent;
            makeICChips.ShowDialog();
        }

        private void makeConnectorsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmMakeBigMOSFETS makeConnectors = new frmMakeBigMOSFETS();
            makeConnectors.StartPosition = FormStartPosition.CenterParent;
            makeConnectors.ShowDialog();
        }

        private void makeJumperWireToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmMakeJumperWire makeJumperWires = new frmMakeJumperWire();
            makeJumperWires.StartPosition = FormStartPosition.CenterParent;
            makeJumperWires.ShowDialog();
        }

        private void textToHardCodeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmTextToHardCode textToHardCode = new frmTextToHardCode();
            textToHardCode.StartPosition = FormStartPosition.CenterParent;
            textToHardCode.ShowDialog();
        }

        private void componentQuickSearchSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmInternetSearchSettings internetSearchSettings = new frmInternetSearchSettings();
            internetSearchSettings.StartPosition = FormStartPosition.CenterParent;
            internetSearchSettings.ShowDialog();
        }

        /// <summary>
        /// Toggles the components panel. Opening it hides the other panels, turns on add-component
        /// mode with draw mode 5 and shows only the board picture. Closing it turns add mode off
        /// and switches back to select mode.
        /// </summary>
        private void btnComponents_Click(object sender, EventArgs e)
        {
            if (pnlComponents.Visible == false)
            {
                HideAllPanels();
                pnlComponents.Visible = true;
                pnlMakeComponent.Visible = false;
                mintAddComponentMode = 1;
                mintDrawMode = 5;
                ReDrawSelectedAndNonSelectedButtons();
                pnlComponents.BringToFront();
                txtGCode.Visible = false;
                pnlGCode.Visible = false;
                pnlPCBFiles.Visible = false;
                picPCB.Visible = true;
                picTrace.Visible = false;
            }
            else
            {
                HideAllPanels();
                mintAddComponentMode = 0;
                pnlComponents.Visible = false;
                btnSelectMode.PerformClick();
            }
        }

        /// <summary>
        /// One step of the component browser. An empty click leaves add mode, and components mode
        /// is switched on if it is off. If the chosen item has an image folder, the browser goes
        /// down a level and fills the next list, with a fixed list for "Transistor", the files of a
        /// leaf folder, or the subfolders otherwise. If an .enc object file exists instead, the
        /// component is armed for placing.
        /// </summary>
        private void lstComponentLevel_MouseDown(object sender, MouseEventArgs e)
        {
            ListBox lstBox = lstComponentLevel[mintCurrentComponentLevel];
            if (lstBox.SelectedIndex == -1)
            {
                //**** Exit Add Compoent Mode **********
                btnSelectMode.PerformClick(); //For some reason lstComponentLevel loses hoever after you select the add components button so set it here.
                return;
                //**************************************
            }

            if (mintDrawMode != 5) //5 = Components
            {
                if (pnlComponents.Visible == false)
                {
                    btnComponents.PerformClick();
                }
                else
                {
                    mintDrawMode = 5;
                    mintAddComponentMode = 1;
                    ReDrawSelectedAndNonSelectedButtons(); //For some reason lstComponentLevel loses hoever after you select the add components button so set it here.
                }
            }
            string strSelectedItem = lstBox.Items[lstBox.SelectedIndex].ToString();
            if (strSelectedItem.Trim() != "" && mintCurrentComponentLevel < mintComponentLevelCount)
            {
                string strObjectDir = GetObjectDirOfComponentLevel();
                // Replace changes every "Objects" in the path, so ...\Components\Component Objects
                // Encrypted\Resistor becomes ...\Components\Component Images Encrypted\Resistor,
                // with the chosen item then appended.
                string strImageDir = strObjectDir.Replace("Objects", "Images") + "\\" + strSelectedItem;
                string strComponentFileSpec = strObjectDir + "\\" + strSelectedItem  + ".enc";
                if (Directory.Exists(strImageDir))
                {
                    // The choice is stored before the level goes up, so later calls to
                    // GetObjectDirOfComponentLevel include it.
                    mstrSelectedComponentLevelText[mintCurrentComponentLevel] = strSelectedItem;
                    mstrSelectedComponentLevelIndex[mintCurrentComponentLevel] = lstComponentLevel[mintCurrentComponentLevel].SelectedIndex;
                    mintCurrentComponentLevel = mintCurrentComponentLevel + 1;
                    // The next list is cleared and rebuilt on every descent, so it always reflects
                    // the folder just chosen.
                    lstComponentLevel[mintCurrentComponentLevel].Items.Clear();
                    if(strSelectedItem == "Transistor")
                    {
                        lstComponentLevel[mintCurrentComponentLevel].Items.Add("Low Power");
                        lstComponentLevel[mintCurrentComponentLevel].Items.Add("Medium Power");
                        lstComponentLevel[mintCurrentComponentLevel].Items.Add("High Power");
                        lstComponentLevel[mintCurrentComponentLevel].Items.Add("Big MOSFET");
                        lstComponentLevel[mintCurrentComponentLevel].Items.Add("IGBT");
                        lstComponentLevel[mintCurrentComponentLevel].Items.Add("Thyristor");
                        lstComponentLevel[mintCurrentComponentLevel].BringToFront();
                    }
                    else
                    {
                        // A folder with no subfolders is treated as a leaf, and its files are
                        // listed without their extensions.
                        string[] tstrSubImageDirs = Directory.GetDirectories(strImageDir);
                        if (tstrSubImageDirs.Length == 0)
                        {
                            string[] tstrSubImageFiles = Directory.GetFiles(strImageDir);
                            for (int i = 0; i < tstrSubImageFiles.Length; i++)
                            {
                                if (tstrSubImageFiles[i] != "" && tstrSubImageFiles[i] != null)
                                {
                                    string tstrFile = System.IO.Path.GetFileNameWithoutExtension(tstrSubImageFiles[i]);
                                    lstComponentLevel[mintCurrentComponentLevel].Items.Add(tstrFile);
                                }
                            }
                            lstComponentLevel[mintCurrentComponentLevel].BringToFront();
                        }
                        else
                        {
                            for (int i = 0; i < tstrSubImageDirs.Length; i++)
                            {
                                if (tstrSubImageDirs[i] != "" && tstrSubImageDirs[i] != null)
                                {
                                    // GetFileNameWithoutExtension also cuts a folder name at its
                                    // last dot, so "Rev 1.5" would be listed as "Rev 1".
                                    string tstrDir = System.IO.Path.GetFileNameWithoutExtension(tstrSubImageDirs[i]);
                                    lstComponentLevel[mintCurrentComponentLevel].Items.Add(tstrDir);
                                }
                            }
                            lstComponentLevel[mintCurrentComponentLevel].BringToFront();
                        }
                    }
                }
                else if(File.Exists(strComponentFileSpec))
                {
                    // Clearing the selection before the redraw means the new component is not
                    // added to an existing selection.
                    mintAddComponentMode = 1;
                    mintSelectedObjectCount = 0;
                    RePathAndReDrawEverything(1, 0, 0);
                }
            }
        }

        /// <summary>
        /// Joins the chosen texts of levels 0 up to the one before the current level. With
        /// "Resistor" and "Axial" chosen and the current level at 2, this gives
        /// mstrAppDataDir\Components\Component Objects Encrypted\Resistor\Axial. At level 0 it
        /// returns only the base folder.
        /// </summary>
        string GetObjectDirOfComponentLevel()
        {
            string tstrComponentObjectComponentLevel = "";
            for (int i = 0; i < mintCurrentComponentLevel;i++)
            {
                tstrComponentObjectComponentLevel = tstrComponentObjectComponentLevel + "\\" + mstrSelectedComponentLevelText[i];
            }
            tstrComponentObjectComponentLevel = mstrAppDataDir + "\\Components\\Component Objects Encrypted" + tstrComponentObjectComponentLevel;
            return tstrComponentObjectComponentLevel;
        }

        /// <summary>
        /// Builds the same level path as GetObjectDirOfComponentLevel, but under "Component
        /// Images".
        /// </summary>
        string GetImageDirOfComponentLevel()
        {
            string tstrComponentObjectComponentLevel = "";
            for (int i = 0; i < mintCurrentComponentLevel; i++)
            {
                tstrComponentObjectComponentLevel = tstrComponentObjectComponentLevel + "\\" + mstrSelectedComponentLevelText[i];
            }
            tstrComponentObjectComponentLevel = mstrAppDataDir + "\\Components\\Component Images" + tstrComponentObjectComponentLevel;
            return tstrComponentObjectComponentLevel;
        }

        /// <summary>
        /// Turns the combo text into a folder under "Component Objects"; for example
        /// "Transistor/Low Power" becomes ...\Component Objects\Transistor\Low Power.
        /// </summary>
        string GetObjectDirOfComponentLevelFromcboObjectType()
        {
            string tstrComponentObjectComponentLevel = cboComponentType.SelectedItem.ToString();
            string tstrFixedFileName = "";
            string strObjectPathforType = "";
            tstrComponentObjectComponentLevel = tstrComponentObjectComponentLevel.Replace("/", @"\");
            for (int i = 0; i < tstrComponentObjectComponentLevel.Length; i++)
            {
                if (tstrComponentObjectComponentLevel.Substring(i, 1) == "/")
                {
                    tstrFixedFileName = tstrFixedFileName + "\\";
                }
                else
                {
                    tstrFixedFileName = tstrFixedFileName + tstrComponentObjectComponentLevel.Substring(i, 1);
                }
            }

            strObjectPathforType = tstrFixedFileName;

            return mstrAppDataDir + "\\Components\\Component Objects\\" + strObjectPathforType;
        }

        /// <summary>
        /// Builds the same path as GetObjectDirOfComponentLevelFromcboObjectType, but under
        /// "Component Images".
        /// </summary>
        string GetImageDirOfComponentLevelFromcboObjectType()
        {
            string tstrComponentObjectComponentLevel = cboComponentType.SelectedItem.ToString();
            string tstrFixedFileName = "";
            string strObjectPathforType = "";
            tstrComponentObjectComponentLevel = tstrComponentObjectComponentLevel.Replace("/", @"\");
            for (int i = 0; i < tstrComponentObjectComponentLevel.Length; i++)
            {
                if (tstrComponentObjectComponentLevel.Substring(i, 1) == "/")
                {
                    tstrFixedFileName = tstrFixedFileName + "\\";
                }
                else
                {
                    tstrFixedFileName = tstrFixedFileName + tstrComponentObjectComponentLevel.Substring(i, 1);
                }
            }

            strObjectPathforType = tstrFixedFileName;

            return mstrAppDataDir + "\\Components\\Component Images\\" + strObjectPathforType;
        }

        private void btnGoBack_Click(object sender, EventArgs e)
        {
            // Level 0 is the root; going back from it does nothing.
            if (mintCurrentComponentLevel == 0) { return; }
            mintCurrentComponentLevel = mintCurrentComponentLevel - 1;
            // Each level's list keeps its items, so going back shows the earlier choices
            // unchanged.
            lstComponentLevel[mintCurrentComponentLevel].BringToFront();
        }

        /// <summary>
        /// Records the selection at the current level. It moves forward only if a subfolder named
        /// after the item exists, and arms add mode if an .enc file exists instead. It does not
        /// refill the next list, so that list shows whatever it last held.
        /// </summary>
        private void btnGoForward_Click(object sender, EventArgs e)
        {
            if (lstComponentLevel[mintCurrentComponentLevel].Items.Count== 0) { return; }
            ListBox lstBox = lstComponentLevel[mintCurrentComponentLevel];
            if (lstBox.SelectedIndex == -1) { return; }
            string strSelectedItem = lstBox.Items[lstBox.SelectedIndex].ToString();
            if (strSelectedItem.Trim() != "" && mintCurrentComponentLevel < mintComponentLevelCount)
            {
                mstrSelectedComponentLevelIndex[mintCurrentComponentLevel] = lstBox.SelectedIndex;
                mstrSelectedComponentLevelText[mintCurrentComponentLevel] = strSelectedItem;
                string strObjectDir = GetObjectDirOfComponentLevel();
                // Unlike lstComponentLevel_MouseDown, this folder check looks under the object
                // folder, not the image folder.
                string strImagesDir = strObjectDir + "\\" + strSelectedItem;
                string strObjectFileSpec = strObjectDir + "\\" + strSelectedItem + ".enc";
                if (Directory.Exists(strImagesDir))
                {
                    mintCurrentComponentLevel = mintCurrentComponentLevel + 1;
                    lstComponentLevel[mintCurrentComponentLevel].BringToFront();
                }
                else if(File.Exists(strObjectFileSpec))
                {
                    mintAddComponentMode = 1;
                }
            }
        }

        /// <summary>
        /// Lists the file names in the image folder for the chosen type. Add/edit mode 0 uses the
        /// plain "Component Images" folder, and mode 1 or any other value uses the encrypted one.
        /// </summary>
        private void cboComponentType_SelectedIndexChanged(object sender, EventArgs e)
        {
            lstComponentImageFiles.Items.Clear();
            string strObjectPathforType = cboComponentType.Items[cboComponentType.SelectedIndex].ToString().Replace("/", @"\");
            string strImagePathforType = mstrAppDataDir + "\\Components\\Component Images Encrypted\\" + strObjectPathforType;
            if (mintMakeComponentAddEditMode == 0)
            {
                strImagePathforType = mstrAppDataDir + "\\Components\\Component Images\\" + strObjectPathforType;
            }
            else if (mintMakeComponentAddEditMode == 1)
            {
                strImagePathforType = mstrAppDataDir + "\\Components\\Component Images Encrypted\\" + strObjectPathforType;
            }
            if (!Directory.Exists(strImagePathforType))
            {
                // A missing folder is created first, so GetFiles below has a folder to read and
                // returns an empty list for a new type.
                Directory.CreateDirectory(strImagePathforType);
            }
            string[] tCompenentImageFiles = Directory.GetFiles(strImagePathforType);
            for (int i = 0; i < tCompenentImageFiles.Length; i++)
            {
                if (tCompenentImageFiles[i] != "" && tCompenentImageFiles[i] != null)
                {
                    string tstrFile = System.IO.Path.GetFileName(tCompenentImageFiles[i]);
                    lstComponentImageFiles.Items.Add(tstrFile);
                }
            }
            // Setup data is not saved while the form is loading, so filling the combo at startup
            // does not write the settings back.
            if (mintFormLoading == 0)
            {
                SaveSetupData();
            }
        }


        private void btnTestForm_Click(object sender, EventArgs e)
        {
        }
        #endregion
    }

}
