/*
 * Prints the cut list and handles the buttons of the work-order and purchase-list tabs.
 * BuildCutListObject turns the optimization results into groups of beams and rows of pieces in
 * _theList, using the fields _oid, _sbid, _sid and _bid as cursors. PrintCutList_v1 draws that
 * list one page per call, and the Printed and PageBreak flags on groups and rows carry its
 * position from one page to the next. The preview handlers reset these cursors and page counters
 * before a print document is shown. The header handlers copy the text boxes into _ext before
 * UpdateWorkOrder runs, and they switch menuItem3 back on after the purchase refresh has turned it
 * off.
 */
namespace Optimization
{
    using System;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Resources;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using VelmeNix.DB;
    using VelmeNix.SpecObject;
    using VelmeNix;
    using Util;

    /// <summary>
    /// CuttingOpt
    /// </summary>
    public partial class CuttingOpt : UserControl
    {
        /// <summary>
        /// Draws one page of the cut list in _theList and tells the print system whether another
        /// page follows. Each call skips groups and rows already marked Printed and marks what it
        /// draws. It stops at the first unprinted group or row whose PageBreak is set, and clears
        /// that flag so the next call starts there instead of stopping again.
        /// </summary>
        private void PrintCutList_v1(PrintPageEventArgs e)
        {
            int i;
            int linesPerPage;

            try
            {
                var myBrush = new SolidBrush(Color.Black);
                // yPos is the top offset. Header text sits 20 above it, and body lines are placed
                // at linesPerPage*25 plus yPos, so one list line is 25 units high.
                float yPos = 80;

                // Setting rightmost border
                float rightBound = e.PageBounds.Right - 60f;
                // The page number is drawn at this height, 100 units above the page's bottom edge,
                // however many rows were drawn.
                float deviderYPos = e.PageBounds.Height - 100f;

                // Positional array, containing X-positions of collumns 1-13
                var x = new float[13];

                // The integers represents the column spread
                x[0] = 30;
                // Every column but the first is measured back from rightBound, so the table stays
                // against the right margin on any paper width. For example, a right edge of 827
                // gives rightBound 767 and x[1] at 260.
                x[1] = rightBound - 507;
                x[2] = rightBound - 437;
                x[3] = rightBound - 367;
                x[4] = rightBound - 277;
                x[5] = rightBound - 232;
                x[6] = rightBound - 247;
                x[7] = rightBound - 192;
                x[8] = rightBound - 200;
                x[9] = rightBound - 140;
                x[10] = rightBound - 85;
                x[11] = rightBound - 60;
                x[12] = rightBound - 100;

                // Counts the lines the header box uses: two fixed rows, plus one for each line
                // break in the wrapped note below.
                linesPerPage = 2;

                // The first position
                float linePos = linesPerPage * 25 + yPos;

                // End of x-y start and row headers

                var bottomMostBorder = 0f;
                float rowsBottom = 0;
                // Becomes true when a PageBreak flag is met. It stops both loops and decides
                // HasMorePages at the end.
                var deviderIsOn = false;

                // Draw Header
                e.Graphics.DrawString(_companyName ?? "", _headerFont, myBrush, x[0], yPos - 20);
                // The date uses the current culture's short date format.
                e.Graphics.DrawString("Datum: " + DateTime.Now.ToShortDateString(), _defaultFont, myBrush,
                    rightBound - 160, yPos - 20);

                e.Graphics.DrawString("Arbetsorder: " + txtWorkOrder.Text, _defaultFont, myBrush, x[0] + 5,
                    yPos + 20);
                e.Graphics.DrawString("Leveranstid: " + txtDeliverytime.Text, _defaultFont, myBrush, x[6],
                    yPos + 20);
                e.Graphics.DrawString("Kund: " + txtCustomer.Text, _defaultFont, myBrush, x[0] + 5,
                    yPos + 40);

                // End Header

                // 20-12-06 --> Remove /n amd insert llines
                var arabelinen = "Anmärkning: " + txtWorkOrderNote.Text;
                // i2 counts characters since the last line break, and LastSpacePos holds the
                // position just after the most recent space, where a break can go.
                var i2 = 0;
                var LastSpacePos = 0;

                // The wrapping inserts characters into arabelinen while it is being scanned, so
                // the bound is read again on each pass and grows with each break.
                for (i = 0; i < arabelinen.Length - 1; i++)
                {
                    // Save
                    if (arabelinen.Substring(i, 1) == " ")
                        LastSpacePos = i + 1;

                    // A line break typed into the note already starts a new printed line, so it
                    // only adds to linesPerPage and restarts the count.
                    if (arabelinen.Substring(i, 1) == "\n")
                    {
                        linesPerPage++;
                        i2 = 0;
                    }

                    // After 75 characters without a break, a newline is inserted after the last
                    // space. Setting i to that position makes the loop's i++ step past the
                    // inserted '\n', so it is not counted again. If the current line has no
                    // space, the break goes at the current position.
                    if (i2 == 75)
                    {
                        // break one line and insert line feed
                        if (LastSpacePos <= i - i2 + 1)
                            LastSpacePos = i; // No space on this line, break here
                        arabelinen = arabelinen.Insert(LastSpacePos, "\n"); // Break at space
                        i = LastSpacePos;
                        // A note of about 160 characters with spaces gets two inserted breaks, so
                        // linesPerPage goes from 2 to 4.
                        linesPerPage++; // Add line - important
                        i2 = 0;
                    }
                    i2++;
                }
                // DrawString honours the '\n' characters, so the wrapped note prints as several
                // lines starting 60 below yPos.
                e.Graphics.DrawString(arabelinen, _defaultFont, myBrush, x[0] + 5, yPos + 60);
                //---


                // Now box it up to make it look pretty...
                e.Graphics.DrawLine(new Pen(Brushes.Gray, 1), x[0], yPos + 20, x[0], yPos + 45 + linesPerPage*20);
                e.Graphics.DrawLine(new Pen(Brushes.Gray, 1), x[0], yPos + 20, rightBound, yPos + 20);
                // The box bottom is yPos + 45 + linesPerPage*20. With the default 2 lines it sits
                // at 165, and each extra note line lowers it by 20.
                e.Graphics.DrawLine(new Pen(Brushes.Gray, 1), rightBound, yPos + 20, rightBound,
                    yPos + 45 + linesPerPage*20);
                e.Graphics.DrawLine(new Pen(Brushes.Gray, 1), x[0], yPos + 45 + linesPerPage*20, rightBound,
                    yPos + 45 + linesPerPage*20);


                // Integer division trims one line per six, so 8 becomes 7 and anything under 6 is
                // unchanged. The first group header then starts at (linesPerPage + 2) * 25, so
                // with 2 lines it lands at 100 + yPos = 180, below the box bottom at 165.
                linesPerPage = linesPerPage - linesPerPage/6; // To fix carriage return problem


                // _________________________________________ BEGIN PRINT LOOP HERE ____________________________________
                int i1;
                {
                    // WaterMark
                    var grayBrush = new SolidBrush(Color.Gray);

                    // Vertical text flow. The same format also stands the demo labels upright in
                    // portrait mode.
                    var strFmt = new StringFormat(StringFormatFlags.DirectionVertical);
                    // A small gray mark is drawn vertically along the left edge of every page.
                    e.Graphics.DrawString("Ver: 1.22 2017-09-15 ", _microFont, grayBrush, 15,
                        e.PageSettings.Bounds.Bottom - 130, strFmt);
                    // WaterMark

                    if (IsDemo)
                    {
                        // Three light gray labels are drawn before the table so the list prints
                        // over them. Landscape stacks them down the page, and portrait sets them
                        // side by side in vertical flow.
                        if (rbLandscape.Checked)
                        {
                            e.Graphics.DrawString("DEMOVERSION", _demoFont,
                                new SolidBrush(Color.LightGray), 150, 150);
                            e.Graphics.DrawString("DEMOVERSION", _demoFont,
                                new SolidBrush(Color.LightGray), 150, 350);
                            e.Graphics.DrawString("DEMOVERSION", _demoFont,
                                new SolidBrush(Color.LightGray), 150, 550);
                        }
                        else
                        {
                            e.Graphics.DrawString("DEMOVERSION", _demoFont,
                                new SolidBrush(Color.LightGray), 110, 150, strFmt);
                            e.Graphics.DrawString("DEMOVERSION", _demoFont,
                                new SolidBrush(Color.LightGray), 310, 150, strFmt);
                            e.Graphics.DrawString("DEMOVERSION", _demoFont,
                                new SolidBrush(Color.LightGray), 510, 150, strFmt);
                        }
                    }

                    // Groups are scanned from the first on every call. The Printed flags, not a
                    // stored index, decide where drawing resumes.
                    for(i1 = 0; i1 < _theList.TheListGroups.Count; i1++)
                    {
                        // A page break met in the previous group's rows ends the page here, after
                        // that group's column lines were drawn.
                        if(deviderIsOn)
                            break;


                        if(!_theList.TheListGroups[i1].Printed)
                        {
                            // Stopping before the header means a group that begins at a break gets
                            // its full header on the next page. The flag is cleared so the next
                            // call does not stop here again.
                            if(_theList.TheListGroups[i1].PageBreak)
                            {
                                _theList.TheListGroups[i1].PageBreak = false;
                                deviderIsOn = true;
                                break; // New page !
                            }

                            // Two lines are reserved so the header starts 50 units below the
                            // previous content.
                            linesPerPage += 2; // Make room for the group header row..just to stay prudent..
                            linePos = linesPerPage*25;
                            e.Graphics.DrawLine(new Pen(Brushes.Black, 2), x[0], linePos + yPos - 2, rightBound,
                                linePos + yPos - 2);

                            // With Amount 3, the title reads "3 st, " followed by profile,
                            // dimension and quality separated by spaces.
                            e.Graphics.DrawString(
                                _theList.TheListGroups[i1].Amount + " st, "
                                + _theList.TheListGroups[i1].Profile
                                + " " + _theList.TheListGroups[i1].Dimension + " " + _theList.TheListGroups[i1].Quality,
                                _headerFont, myBrush, x[0],
                                linePos + yPos + 2);

                            // The stored beam length is printed at the right of the title line,
                            // next to x[7].
                            e.Graphics.DrawString(
                                "Lagerbalk: " + _theList.TheListGroups[i1].StoredBeam + "mm",
                                _defaultFont, myBrush, x[7] + 20, linePos + yPos + 2);
                            // The pre-increment moves to the next 25-unit line before drawing, and
                            // each later header row advances the same way.
                            linePos = ++linesPerPage*25;

                            e.Graphics.DrawLine(new Pen(Brushes.Gray, 1),
                                x[0], linePos + yPos - 2, rightBound, linePos + yPos - 2);

                            // The second header line shows saw width, over measure and waste piece
                            // in millimetres, copied from the group.
                            e.Graphics.DrawString(
                                "Sågbredd: " + _theList.TheListGroups[i1].SawWidth + "mm"
                                + ", Övermått: " + _theList.TheListGroups[i1].OverMeasure +
                                "mm" + ", Spillbit: " + _theList.TheListGroups[i1].WastePart + "mm",
                                _header2Font, myBrush, x[0], linePos + yPos + 3);


                            e.Graphics.DrawString("Charge nr.",
                                _header2Font, myBrush, x[6], linePos + yPos + 3);

                            // An empty underline is drawn for this field. No value is printed into
                            // it.
                            e.Graphics.DrawLine(new Pen(Brushes.Black, 1),
                                x[9] - 30, linePos + yPos + 20, rightBound, linePos + yPos + 20);

                            linePos = ++linesPerPage*25;
                            e.Graphics.DrawString("Tillv.",
                                _header2Font, myBrush, x[6], linePos + yPos + 3);

                            e.Graphics.DrawString("Sign.",
                                _header2Font, myBrush, x[9] + 20, linePos + yPos + 3);


                            // Underlines for the two fields on this line, also left empty on the
                            // printout.
                            e.Graphics.DrawLine(new Pen(Brushes.Black, 1),
                                x[7] - 10, linePos + yPos + 18, x[9] + 13, linePos + yPos + 18);
                            e.Graphics.DrawLine(new Pen(Brushes.Black, 1),
                                x[10], linePos + yPos + 18, rightBound, linePos + yPos + 18);
                            // The column headers use the same x positions as the row values below,
                            // so moving a column only means changing its x entry.
                            linePos = ++linesPerPage*25;
                            // Print column headers
                            e.Graphics.DrawString(" Littra/Ext Id", _header2Font, myBrush, x[0],
                                linePos + yPos + 3);
                            e.Graphics.DrawString(" Antal", _header2Font, myBrush, x[1],
                                linePos + yPos + 3);
                            e.Graphics.DrawString(" Totalt", _header2Font, myBrush, x[2],
                                linePos + yPos + 3);
                            e.Graphics.DrawString(" Längd", _header2Font, myBrush, x[3],
                                linePos + yPos + 3);
                            e.Graphics.DrawString(" K", _header2Font, myBrush, x[4],
                                linePos + yPos + 3);
                            e.Graphics.DrawString(" KMA", _header2Font, myBrush, x[6],
                                linePos + yPos + 3);
                            e.Graphics.DrawString(" KMB", _header2Font, myBrush, x[7],
                                linePos + yPos + 3);

                            // Marks where the vertical column lines start after the rows. It is
                            // set only when a header is drawn on this page.
                            bottomMostBorder = linePos + yPos + 25 - 3;
                            e.Graphics.DrawLine(new Pen(Brushes.LightGray, 1), x[0],
                                bottomMostBorder, rightBound, bottomMostBorder);
                            // Once the header is marked Printed, a group continued on the next
                            // page shows only its remaining rows there.
                            _theList.TheListGroups[i1].Printed = true;
                        }


                        // Numbers the rows of this group on this page so the background shading
                        // alternates.
                        var iii = 0;
                        foreach(var t in _theList.TheListGroups[i1].TheListRows)
                        {
                            if(!t.Printed)
                            {
                                // Same rule as for groups: clear the flag and end the page. This
                                // row and the rest of the group follow on the next call.
                                if(t.PageBreak)
                                {
                                    t.PageBreak = false;
                                    deviderIsOn = true;
                                    break; // New page !
                                }
                                // Each row takes one 25-unit line.
                                linesPerPage++;
                                linePos = linesPerPage*25;


                                // A pen 25 wide drawn along the row's middle, 11 below its top,
                                // fills the whole row height from x[0] to x[9].
                                if(iii%2 == 0) // Draw gray background if odd row nr
                                    e.Graphics.DrawLine(new Pen((Color.FromArgb(245, 245, 245)), 25),
                                        x[0],
                                        linePos + yPos + 11, x[9], linePos + yPos + 11);

                                iii++;


                                // Normal way
                                if(!string.IsNullOrEmpty(t.Littra) && !string.IsNullOrEmpty(t.ExternalData))
                                    e.Graphics.DrawString(t.Littra + " / " + t.ExternalData, _defaultFont,
                                        myBrush, x[0], linePos + yPos);
                                else
                                    e.Graphics.DrawString(t.Littra + t.ExternalData, _defaultFont,
                                        myBrush, x[0], linePos + yPos);
                                // PadLeft(3) right-aligns counts of up to three digits, so 7
                                // prints as "  7 st". Wider numbers push the text right.
                                e.Graphics.DrawString(t.Amount.ToString().PadLeft(3) + " st", _defaultFont,
                                    myBrush, x[1], linePos + yPos);
                                e.Graphics.DrawString(t.Total.ToString().PadLeft(3) + " st", _defaultFont,
                                    myBrush, x[2], linePos + yPos);
                                // Length is padded to six characters, so 2450 prints as "  2450
                                // mm".
                                e.Graphics.DrawString(t.Length.ToString().PadLeft(6) + " mm",
                                    _defaultFont, myBrush, x[3], linePos + yPos);
                                e.Graphics.DrawString(" " + t.CutType, _defaultFont,
                                    myBrush, x[4], linePos + yPos);
                                // Angles of zero or less leave their cell empty.
                                if(t.Kma > 0)
                                    e.Graphics.DrawString(t.Kma.ToString() + "°", _defaultFont,
                                        myBrush, x[6], linePos + yPos);
                                if(t.Kmb > 0)
                                    e.Graphics.DrawString(t.Kmb.ToString() + "°", _defaultFont,
                                        myBrush, x[7], linePos + yPos);
                                // Each row gets three images from two image lists. Their indexes
                                // were chosen through GetPicIndex in BuildCutListObject.
                                e.Graphics.DrawImage(cutAngles.Images[t.ImgLeft],
                                    x[9], linePos + yPos);
                                e.Graphics.DrawImage(middlePic.Images[t.ImgMiddle],
                                    x[10], linePos + yPos);
                                e.Graphics.DrawImage(cutAngles.Images[t.ImgRight], x[11],
                                    linePos + yPos);

                                // Follows the last drawn row and is where the column lines and the
                                // closing rule end.
                                rowsBottom = linePos + yPos + 25;
                                t.Printed = true;
                            }
                        }
                        // Vertical separators run from the header's underline down to the last
                        // row. The line at x[4] is 2 wide.
                        e.Graphics.DrawLine(new Pen(Brushes.Gainsboro, 1), x[0], bottomMostBorder, x[0],
                            rowsBottom);
                        e.Graphics.DrawLine(new Pen(Brushes.Gainsboro, 1), x[1], bottomMostBorder, x[1],
                            rowsBottom);
                        e.Graphics.DrawLine(new Pen(Brushes.Gainsboro, 1), x[2], bottomMostBorder, x[2],
                            rowsBottom);
                        e.Graphics.DrawLine(new Pen(Brushes.Gainsboro, 1), x[3], bottomMostBorder, x[3],
                            rowsBottom);
                        e.Graphics.DrawLine(new Pen(Brushes.Gainsboro, 2), x[4], bottomMostBorder, x[4],
                            rowsBottom);
                        e.Graphics.DrawLine(new Pen(Brushes.Gainsboro, 1), x[6], bottomMostBorder, x[6],
                            rowsBottom);
                        e.Graphics.DrawLine(new Pen(Brushes.Gainsboro, 1), x[7], bottomMostBorder, x[7],
                            rowsBottom);
                        e.Graphics.DrawLine(new Pen(Brushes.Gainsboro, 1), x[9], bottomMostBorder, x[9],
                            rowsBottom);
                        e.Graphics.DrawLine(new Pen(Brushes.Gainsboro, 1), rightBound, bottomMostBorder,
                            rightBound, rowsBottom);
                        // A closing rule under the last row of the group.
                        e.Graphics.DrawLine(new Pen(Brushes.Gainsboro, 1), x[0],
                            rowsBottom, rightBound,
                            rowsBottom);
                    }
                }
                // PageCounter is not reset in this method, so it keeps counting across calls, and
                // the label shows it against NrOfPages.
                PageCounter++;

                // Draw Page Nr.
                e.Graphics.DrawString("Sida: " + PageCounter + " av " + NrOfPages, _defaultFont,
                    myBrush, x[12], deviderYPos);


                if(deviderIsOn)
                {
                    // Raising Rows gives the preview control room for the page that follows.
                    prtPreview.Rows = PageCounter + 1;
                    // HasMorePages makes the print system request another page, and that call
                    // resumes at the first unprinted group or row.
                    e.HasMorePages = true;
                }
                else
                {
                    e.HasMorePages = false;
                }
            }
            catch(Exception exc)
            {
                // Any failure is only logged. The lines that set HasMorePages are then skipped.
                logger.Debug(exc,"2");
            }
        }

        //--------------------------------------------------------------------------------------------------------------------

        // Preview Cutlist
        private void BtnNextPrevClick(object sender, EventArgs e)
        {
            try
            {
                // BuildCutListObject reads and advances these four cursors as fields, so they are
                // set to zero to build the list again from the first optimization. _pagecnt
                // restarts page counting.
                _oid = 0;
                _sbid = 0;
                _bid = 0;
                _sid = 0;

                _pagecnt = 0;
                // Shows the cut list document in a fixed 600x700 preview window.
                // Mono's preview keeps a print controller that an earlier preview left on the document.
                prtDoc.PrintController = new StandardPrintController();
                prtPreview2.Document = prtDoc;
                prtPreview2.SetDesktopBounds(0, 0, 600, 700);
                // The preview is modal, so this handler returns only after the window is closed.
                prtPreview2.ShowDialog();
            }
            catch(Exception ex)
            {
                logger.Debug(ex);
            }
        }

        //--------------------------------------------------------------------------------------------------------------------

        // Update header information
        private void BtnUpdateClick(object sender, EventArgs e)
        {
            // The four header text boxes are copied into _ext before UpdateWorkOrder runs.
            // menuItem3 is switched back on after BtnUpdatePurchaseClick switched it off.
            _ext.customer = txtCustomer.Text;
            _ext.workorderHeading = txtWorkOrder.Text;
            _ext.workorderRemark = txtWorkOrderNote.Text;
            _ext.deliveryTime = txtDeliverytime.Text;
            UpdateWorkOrder();
            menuItem3.Enabled = true;
        }

        //--------------------------------------------------------------------------------------------------------------------

        // List Header information
        private void BtnListClick(object sender, EventArgs e)
        {
            // ShowWorkOrder runs before UpdateWorkOrder.
            menuItem3.Enabled = true;
            ShowWorkOrder();
            UpdateWorkOrder();
        }

        //--------------------------------------------------------------------------------------------------------------------

        // Update purchase list from cuttinglist...
        private void BtnUpdatePurchaseClick(object sender, EventArgs e)
        {
            // initialize listview item counter
            try
            {
                // The total weight and the purchase list are cleared and _iRow is set to zero, so
                // the pages made for prtDoc2 start again from the first row.
                totalWeight = 0;

                // Clear out existing data
                if(_theSpec.purchaseList != null)
                    _theSpec.purchaseList.Clear();

                _iRow = 0;
                // Starts the preview with a single row of pages.
                prtPreview.Rows = 1;
                // Mono's preview keeps a print controller that an earlier preview left on the document.
                prtDoc2.PrintController = new StandardPrintController();
                prtPreview.Document = prtDoc2;
                prtPreview.InvalidatePreview(); // Mono keeps the old pages when Document is set again.
                prtPreview.Refresh();
                // Shows the tab holding the refreshed preview. menuItem3 stays off until
                // BtnUpdateClick, BtnListClick or MenuItem3Click enables it.
                tabControl1.SelectedTab = tabPage3;
                menuItem3.Enabled = false;
            }
            catch(Exception exc)
            {
                logger.Debug(exc);
            }
        }

        #region EditableListView

        // Editable ListView

        private void LvPurchaseDoubleClick(object sender, EventArgs e)
        {
            // Places the text box editor over the sixth column of the item that
            // LvPurchaseMouseDown last stored.
            string str = "";
            int k = 0, hj = 0;
            try
            {
                // Sums column widths. On reaching index 6, hj holds the left edge of column 5 and
                // k its right edge; with widths of 50 each that gives hj 250, k 300 and an editor
                // 49 wide. With fewer than seven columns the loop ends without choosing a cell,
                // and k is the full width.
                for(var i = 0; i < lvPurchase.Columns.Count; i++)
                {
                    if(i == 6)
                    {
                        _theSelectedCell = i - 1;
                        txtEdit.Show();
                        break;
                    }
                    hj = k;
                    k += lvPurchase.Columns[i].Width;
                }
                // If no item was under the mouse, _lvItem is null, this throws and str stays
                // empty. The second block then throws as well, and the editor is not repositioned.
                str = _lvItem.SubItems[_theSelectedCell].Text;
            }

            catch(Exception ex)
            {
                logger.Debug(ex);
            }
            try
            {
                // The editor is as tall as the item's row.
                txtEdit.Size = new Size(k - hj - 1, _lvItem.Bounds.Bottom - _lvItem.Bounds.Top);
                // Item bounds are relative to the list view, so the list's own Left and Top are
                // added to place the box in the parent.
                txtEdit.Location = new Point(hj + lvPurchase.Left, _lvItem.Bounds.Y + lvPurchase.Top);

                txtEdit.Visible = true;
                txtEdit.BringToFront();
                txtEdit.Text = str;
                // Selecting all the text lets typing replace the old value.
                txtEdit.SelectAll();
                txtEdit.Focus();
            }
            catch(Exception exc)
            {
                logger.Debug(exc);
            }
        }


        private void LvPurchaseMouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // GetItemAt returns null when the press is not on an item, and the double-click
                // handler later meets that null.
                _lvItem = lvPurchase.GetItemAt(e.X, e.Y);
                _xPos = e.X;
                _yPos = e.Y;
            }
            catch(Exception ex)
            {
                logger.Debug(ex);
            }
        }

        //--------------------------------------------------------------------------------------------------------------------

        // Print Purchase List
        private void BtnPrintPurchaseClick(object sender, EventArgs e)
        {
            PrintPurchase();
        }

        //--------------------------------------------------------------------------------------------------------------------

         // Preview Purchase List
        private void BtnPreviewPurchaseClick(object sender, EventArgs e)
        {
            try
            {
                // The same reset as BtnUpdatePurchaseClick, but the pages are shown in the modal
                // preview window instead of the tab.
                if(_theSpec.purchaseList != null)
                    _theSpec.purchaseList.Clear();
                _pagecnt = 0;
                _iRow = 0;
                // Mono's preview keeps a print controller that an earlier preview left on the document.
                prtDoc2.PrintController = new StandardPrintController();
                prtPreview2.Document = prtDoc2;
                prtPreview2.SetDesktopBounds(0, 0, 600, 700);
                prtPreview2.ShowDialog();
            }
            catch(Exception ex)
            {
                logger.Debug(ex);
            }
        }

        #endregion

        //--------------------------------------------------------------------------------------------------------------------

        // Update existing Plate optimization

        private void UpdateccClick(object sender, EventArgs e)
        {
            UpdatePlateCutList();
        }

        /// <summary>
        /// Runs CreatePageHead, BuildCutListObject and InsertBrakepoints_v2 in that order, then
        /// calls TestPrint on the resulting _theList.
        /// </summary>
        private void Button1Click1(object sender, EventArgs e)
        {
            CreatePageHead();
            BuildCutListObject();
            InsertBrakepoints_v2(false);
            _theList.TestPrint();
        }

        //--------------------------------------------------------------------------------------------------------------------

        // Close Work Order tab
        private void MenuItem2Click(object sender, EventArgs e)
        {
            // The three close handlers here are identical: the work order panel is sent back and
            // hidden.
            panelWorkOrder.SendToBack();
            panelWorkOrder.Visible = false;
        }

        //--------------------------------------------------------------------------------------------------------------------

        // Save current optimization
        private void MenuItem4Click(object sender, EventArgs e)
        {
            SaveOptimization();
        }

        //--------------------------------------------------------------------------------------------------------------------

        // Change orientation of printing...user choice
        private void MenuItem3Click(object sender, EventArgs e)
        {
            // Flips between the two orientation radio buttons, then saves the header fields and
            // refreshes the work order, as BtnUpdateClick does.
            if(rbLandscape.Checked)
            {
                rbLandscape.Checked = false;
                rbPortrait.Checked = true;
            }
            else
            {
                rbLandscape.Checked = true;
                rbPortrait.Checked = false;
            }

            _ext.customer = txtCustomer.Text;
            _ext.workorderHeading = txtWorkOrder.Text;
            _ext.workorderRemark = txtWorkOrderNote.Text;
            _ext.deliveryTime = txtDeliverytime.Text;
            UpdateWorkOrder();
            menuItem3.Enabled = true;
        }

        //--------------------------------------------------------------------------------------------------------------------

        // Close Work Order tab
        private void btnBack002_Click(object sender, EventArgs e)
        {
            panelWorkOrder.SendToBack();
            panelWorkOrder.Visible = false;
        }

        //--------------------------------------------------------------------------------------------------------------------

        // Close WorkOrderTab
        private void BtnBack01Click(object sender, EventArgs e)
        {
            panelWorkOrder.SendToBack();
            panelWorkOrder.Visible = false;
        }

        //--------------------------------------------------------------------------------------------------------------------

        private void MenuItem5Click(object sender, EventArgs e)
        {
            // In demo mode, printing the work order is refused with a message box before anything
            // is printed.
            if(IsDemo)
            {
                MessageBox.Show(this, "Utskrifter är inaktiverade i DEMO versionen", "DEMO meddelande",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            PrintWorkOrder();
        }

        private void MenuItem6Click(object sender, EventArgs e)
        {
            // totalWeight is reset before the demo check, so it is cleared even when printing is
            // refused.
            totalWeight = 0;
            if(IsDemo)
            {
                MessageBox.Show(this, "Utskrifter är inaktiverade i DEMO versionen", "DEMO meddelande",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            PrintPurchase();
        }

        private void BtnSaveInqClick(object sender, EventArgs e)
        {
            SaveOptimization();
        }

        /// <summary>
        /// Reads the company name through a DBController opened on _settingsPath. Any exception is
        /// logged and an empty string is returned.
        /// </summary>
        private string GetCompanyName()
        {
            var returnString = "";

            try
            {
                var dbCtrl = new DBController(_settingsPath);
                returnString = dbCtrl.GetStringFromDb("SELECT * FROM Installningar", 1);
            }
            catch(Exception ex)
            {
                logger.Debug(ex);
            }
            return returnString;
        }

        #region help Methods

        /// <summary>
        /// Fills a new _theList from the parallel lists _optimizationBeams, OptimizationWaste,
        /// _optimizationGroups and _optimizationCutRes, all indexed by _oid. Each beam array holds
        /// one beam per row and its pieces along the columns; the last row and column are only read
        /// as neighbours in comparisons, never as the current entry. Consecutive identical beams
        /// merge into one group whose Amount counts them, and consecutive identical pieces merge
        /// into one row. The cursors are fields, so a call starts wherever they stand.
        /// </summary>
        private void BuildCutListObject()
        {
            try
            {
                // Resetting _maxLittLen makes it reflect only the littra lengths of this build.
                _maxLittLen = 0;
                _theList = new CutList();
                int[,] beam = null,
                    waste = null;
                OptimizationData opt;
                CutResultClass cr, crTmp;
                var cutTypeChange = false;
                // lineamount counts identical beams seen so far. lineTotalAmount counts identical
                // neighbouring pieces in the current beam.
                var lineamount = 1;
                var lineTotalAmount = 1;

                _theList.Company = _companyName;
                // The header text is copied into the list so it carries the same header as the
                // screen.
                _theList.Note = txtWorkOrderNote.Text;
                _theList.Customer = txtCustomer.Text;
                _theList.DeliveryTime = txtDeliverytime.Text;
                _theList.WorkOrder = txtWorkOrder.Text;

                while(_oid < _optimizationBeams.Count)
                {
                    beam = (int[,]) _optimizationBeams[_oid];
                    // The lists are untyped. A wrong element type makes these casts throw, and the
                    // general catch reports it.
                    waste = (int[,]) OptimizationWaste[_oid];
                    opt = (OptimizationData) _optimizationGroups[_oid];
                    cr = (CutResultClass) _optimizationCutRes[_oid];

                    // _sbid stops one short of the last row because each step compares row _sbid
                    // with row _sbid + 1.
                    while(_sbid < beam.GetUpperBound(0))
                    {
                        cutTypeChange = false;

                        while(_sid <= beam.GetUpperBound(1))
                        {
                            // The cut result used for this comparison comes from _theSpec, while
                            // the rows below read cr from _optimizationCutRes.
                            crTmp = ((VelmeNix.SpecObject.Optimization) _theSpec.optimizationsArray[_oid]).CutResult;

                            // Any column where this beam and the next differ in length, littra,
                            // cut type or any angle ends the run of identical beams.
                            if(beam[_sbid, _sid] != beam[_sbid + 1, _sid] ||
                                crTmp.GetLittra(_sbid, _sid) != crTmp.GetLittra(_sbid + 1, _sid) ||
                                crTmp.GetCutType(_sbid, _sid) != crTmp.GetCutType(_sbid + 1, _sid) ||
                                crTmp.GetCutAngleB(_sbid, _sid) !=
                                crTmp.GetCutAngleB(_sbid + 1, _sid) ||
                                crTmp.GetCutAngleA(_sbid, _sid) != crTmp.GetCutAngleA(_sbid + 1, _sid) ||
                                crTmp.GetCutAngle(_sbid, _sid) != crTmp.GetCutAngle(_sbid + 1, _sid))
                            {
                                cutTypeChange = true;
                            }

                            _sid++;
                        }
                        _sid = 0;


                        // When the next beam differs, a group is written for the current run. For
                        // example, if beams 0 and 1 are identical and beam 2 differs, step 0
                        // raises lineamount to 2 and step 1 adds a group with Amount 2.
                        if(cutTypeChange)
                        {
                            // Add row Row
                            _theList.AddGroup();
                            _theList.TheCurrentGroup.Amount = lineamount;
                            _theList.TheCurrentGroup.Profile = opt.Profile;
                            _theList.TheCurrentGroup.Dimension = opt.Dimension;
                            _theList.TheCurrentGroup.Quality = opt.Quality;
                            // For example, 6000 in waste column 1 with over measure 10 and saw
                            // width 3 gives 5993.
                            _theList.TheCurrentGroup.StoredBeam = waste[_sbid, 1] - cr.OverMeasure + cr.SawWidth;
                            _theList.TheCurrentGroup.SawWidth = cr.SawWidth;
                            _theList.TheCurrentGroup.OverMeasure = cr.OverMeasure;
                            _theList.TheCurrentGroup.WastePart = waste[_sbid, 0];

                            lineTotalAmount = 1;

                            // Each piece is compared with its right-hand neighbour, so a row is
                            // written at the last piece of each run. Lengths 500, 500, 300, 0 give
                            // a row of 500 with Amount 2 and a row of 300 with Amount 1.
                            while(_bid < beam.GetUpperBound(1))
                            {
                                if(beam[_sbid, _bid] != beam[_sbid, _bid + 1] ||
                                    cr.GetLittra(_sbid, _bid) != cr.GetLittra(_sbid, _bid + 1) ||
                                    cr.GetCutType(_sbid, _bid) != cr.GetCutType(_sbid, _bid + 1) ||
                                    cr.GetCutAngleA(_sbid, _bid) != cr.GetCutAngleA(_sbid, _bid + 1) ||
                                    cr.GetCutAngleB(_sbid, _bid) != cr.GetCutAngleB(_sbid, _bid + 1) ||
                                    cr.GetCutAngle(_sbid, _bid) != cr.GetCutAngle(_sbid, _bid + 1) ||
                                    cr.GetExternalData(_sbid, _bid) != cr.GetExternalData(_sbid, _bid + 1)
                                )
                                {
                                    // Add rows
                                    _theList.TheCurrentGroup.AddRow();
                                    _theList.TheCurrentGroup.TheCurrentRow.Littra = cr.GetLittra(_sbid, _bid);
                                    _theList.TheCurrentGroup.TheCurrentRow.ExternalData =
                                        cr.GetExternalData(_sbid, _bid);

                                    try
                                    {
                                        // A null Littra throws here and is ignored, leaving
                                        // _maxLittLen unchanged.
                                        if(_maxLittLen < _theList.TheCurrentGroup.TheCurrentRow.Littra.Length)
                                            _maxLittLen =
                                                _theList.TheCurrentGroup.TheCurrentRow.Littra.Length;
                                    }
                                    catch(Exception)
                                    {
                                    }

                                    _theList.TheCurrentGroup.TheCurrentRow.Amount = lineTotalAmount;
                                    // Total is pieces per beam times beams in the group, so 2
                                    // pieces on 3 identical beams gives 6.
                                    _theList.TheCurrentGroup.TheCurrentRow.Total = lineTotalAmount*lineamount;
                                    _theList.TheCurrentGroup.TheCurrentRow.Length = beam[_sbid, _bid];
                                    _theList.TheCurrentGroup.TheCurrentRow.Angle =
                                        cr.GetCutAngle(_sbid, _bid);
                                    _theList.TheCurrentGroup.TheCurrentRow.CutType =
                                        cr.GetCutType(_sbid, _bid);

                                    // For any angle value other than "G", A and B go through
                                    // MmTOdegrees with the profile height looked up for this
                                    // profile, dimension and cut type. A height of 0 gives 0 for
                                    // both.
                                    if(cr.GetCutAngle(_sbid, _bid) != "G")
                                    {
                                        // Parsing through ToString throws FormatException on text
                                        // that is not a number, and the first catch reports it.
                                        var tmpA = double.Parse(cr.GetCutAngleA(_sbid, _bid).ToString());
                                        var tmpB = double.Parse(cr.GetCutAngleB(_sbid, _bid).ToString());

                                        var profileHeight = Util.Math.GetHeight(
                                            opt.Profile,
                                            opt.Dimension,
                                            cr.GetCutType(_sbid, _bid),
                                            _theProfileDataSet);

                                        if(profileHeight != 0)
                                        {
                                            _theList.TheCurrentGroup.TheCurrentRow.Kma =
                                                Util.Math.MmTOdegrees(tmpA, profileHeight);
                                            _theList.TheCurrentGroup.TheCurrentRow.Kmb =
                                                Util.Math.MmTOdegrees(tmpB, profileHeight);
                                        }
                                        else
                                        {
                                            _theList.TheCurrentGroup.TheCurrentRow.Kma = 0;
                                            _theList.TheCurrentGroup.TheCurrentRow.Kmb = 0;
                                        }
                                    }
                                    else
                                    {
                                        // For "G", the A and B values are stored as read.
                                        _theList.TheCurrentGroup.TheCurrentRow.Kma =
                                            double.Parse(cr.GetCutAngleA(_sbid, _bid).ToString());
                                        _theList.TheCurrentGroup.TheCurrentRow.Kmb =
                                            double.Parse(cr.GetCutAngleB(_sbid, _bid).ToString());
                                    }

                                    // The three image indexes come from the same cut type, profile
                                    // and dimension, differing only in the side requested.
                                    _theList.TheCurrentGroup.TheCurrentRow.ImgLeft = GetPicIndex(
                                        cr.GetCutType(_sbid, _bid), opt.Profile, "left", opt.Dimension);
                                    _theList.TheCurrentGroup.TheCurrentRow.ImgMiddle = GetPicIndex(
                                        cr.GetCutType(_sbid, _bid), opt.Profile, "middle", opt.Dimension);
                                    _theList.TheCurrentGroup.TheCurrentRow.ImgRight = GetPicIndex(
                                        cr.GetCutType(_sbid, _bid), opt.Profile, "right", opt.Dimension);
                                    // The run count restarts after each written row.
                                    lineTotalAmount = 1;
                                }
                                else
                                {
                                    lineTotalAmount++;
                                }
                                _bid++;
                            }

                            // Both counters restart for the next run of beams.
                            _bid = 0;
                            lineamount = 1;
                        }
                        else if(beam[_sbid, _bid] > 0)
                        {
                            // _bid is 0 here, so this checks the first piece of the current beam.
                            // A beam whose first entry is 0 is not counted.
                            lineamount++;
                        }
                        _sbid++;
                    }
                    // The piece cursor has already been reset, so only the beam cursor is cleared
                    // before the next optimization.
                    _sbid = 0;
                    _oid++;
                }
            }
            catch(FormatException ex)
            {
                MessageBox.Show(this, "Värdet har ett felaktigt format", "Felaktigt format", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                logger.Debug(ex);
            }
            catch(IndexOutOfRangeException iore)
            {
                MessageBox.Show(this, iore.Message + "\n" + iore.StackTrace, "Fel", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                // The cursor values are logged too. They stay where the failure happened, so a
                // later call without a reset continues from there.
                logger.Debug(iore, "oid: " + _oid + " " + _sbid + " " + _sid);
            }
            catch(Exception exc)
            {
                MessageBox.Show(this, exc.Message + "\n" + exc.StackTrace, "Fel", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                logger.Debug(exc);
            }
        }

        /// <summary>
        /// True only for a non-empty string of digits, with commas also allowed anywhere when
        /// allowComma is set. "12,5" passes only with allowComma, and an empty string never passes.
        /// </summary>
        private static bool IsNumerical(string test, bool allowComma)
        {
            Regex myRegEx = null;
            if(allowComma)
                myRegEx = new Regex(@"^[0-9,]+$");
            else
                myRegEx = new Regex(@"^[0-9]+$");
            return myRegEx.IsMatch(test);
        }

        #endregion
    }
}
