/*
 * Draws one page of a cutting list into a print page event, in two layouts that share the same
 * flow and grid and differ mainly in font sizes and a few text offsets. Each call draws the
 * company name, the date, an optional order header box, a margin stamp and a demo watermark. It
 * then walks the groups and rows of the shared `_theList`, drawing each group header and row whose
 * `Printed` flag is still false and setting that flag once it is drawn. A later call therefore
 * resumes where the previous page stopped. A `PageBreak` flag on a group or a row ends the page:
 * the flag is cleared, `HasMorePages` is set, and `PageCounter` advances by one page per call.
 */
using Microsoft.ApplicationInsights;
using Microsoft.ApplicationInsights.DataContracts;
using NLog;
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Resources;
using System.Windows.Forms;


namespace Optimization
{
   public partial class CuttingOpt : UserControl
   {
      #region Methods

      /// <summary>
      /// Determines how the cutting list is printed. The Size can be selected as landscape or portrait to better suit the paper size.
      /// </summary>
      /// <param name="e"><see cref="PrintPageEventArgs"/> Information about what is to be printed </param>
      private void PrintCutList_v3(PrintPageEventArgs e)
      {
         // Any exception is logged at debug level and swallowed, so the page keeps whatever was
         // drawn before the failure and `HasMorePages` keeps its incoming value.
         try
         {
            // Apply default font style and size
            Font fTextSmall = new Font("Arial", 8);
            // These fonts set the row text size, while the row pitch stays fixed at 25 units.
            // Larger fonts here must still fit in a 25-unit row.
            Font fTextMedium = new Font("Arial", 10);
            Font fTextLarge = new Font("Arial", 11, FontStyle.Regular);
            Font fTextHeader = new Font("Arial", 12, FontStyle.Bold);
            Font fTextTitle = new Font("Arial", 14, FontStyle.Bold);

            // Apply default font brush
            SolidBrush drawBrush = new SolidBrush(Color.Black);


            // Calculate page margins
            float iMarginTop = 80;
            // Page bounds are in hundredths of an inch, so an A4 portrait width of 827 gives a
            // right margin of 767, and landscape (1169) gives 1109.
            float iMarginRight = ((e.PageBounds.Right)) - 60;
            // Only the page number line reads this value, 25 below it. With a height of 1169 that
            // line sits at y 1094.
            float iMarginBottom = (e.PageBounds.Height) - 100;

            // Create Header column starting points
            float[] iColumns = new float[13];
            // Column 0 is fixed at the left, and every other column is measured back from the
            // right margin. The numeric and picture columns keep their widths in both
            // orientations, and only the text column between 0 and 1 grows. With a right margin of
            // 767: [1]=370, [2]=410, [3]=450, [4]=520, [6]=547, [7]=587, [9]=627, [10]=682,
            // [11]=707.
            iColumns[0] = 50;
            iColumns[1] = (iMarginRight - 397);
            iColumns[2] = (iMarginRight - 357);
            iColumns[3] = (iMarginRight - 317);
            iColumns[4] = (iMarginRight - 247);
            iColumns[5] = (iMarginRight - 232);
            iColumns[6] = (iMarginRight - 220);
            iColumns[7] = (iMarginRight - 180);
            iColumns[8] = (iMarginRight - 200);

            iColumns[9] = (iMarginRight - 140);
            iColumns[10] = (iMarginRight - 85);
            iColumns[11] = (iMarginRight - 60);
            iColumns[12] = (iMarginRight - 100);

            // Start first row on top of page
            int iRow = 0;
            // After this point `iRowHeight` is recomputed as iRow*25 without the margin, and every
            // y coordinate adds `iMarginTop` itself.
            float iRowHeight = iRow * 25 + iMarginTop;

            // Initially end the cutting rows
            float iRowTop = 0;
            // Stays 0 until a row is drawn and then tracks the bottom of the last row, so the
            // closing grid lines end there.
            float iRowBottom = 0;

            // Initially don't make a page break
            bool isPageBreak = false;

            // Print Header with company name and date
            e.Graphics.DrawString(_companyName ?? "", fTextTitle, drawBrush, iColumns[0], iMarginTop - 20);

            // Print the date right-aligned on top of page
            string sDate = "Datum: " + DateTime.Now.ToShortDateString();
            // Right-aligns the text by measuring it and starting it at its own width left of the
            // right margin. The page number, stored beam and sign lines use the same method.
            SizeF textSize = e.Graphics.MeasureString(sDate, fTextLarge);
            e.Graphics.DrawString(sDate, fTextLarge, drawBrush, (iMarginRight - textSize.Width), (iMarginTop - 20));

            // Show header if enabled
            if (pageHead.ShowHeader)
            {
               // Pushes header text 5 units below each 25-unit row line, so it sits inside the box
               // drawn below.
               int iOffset = 5;

               // Print Workorder number
               if (pageHead.WorkOrder.HasValue)
               {
                  // Work order and delivery time share the first header line, so both set `iRow`
                  // to 1 rather than incrementing it. Either one or both take exactly one row.
                  e.Graphics.DrawString(pageHead.WorkOrder.Title, fTextLarge, drawBrush, iColumns[0] + 5, (iMarginTop + 0) + iOffset);
                  iRow = 1;
               }

               // Print Delivery date
               if (pageHead.DeliveryTime.HasValue)
               {
                  // The delivery text is placed from the right edge using its own `Length` field
                  // plus a 20-unit gap, not a measured width.
                  e.Graphics.DrawString(pageHead.DeliveryTime.Title, fTextLarge, drawBrush, (iMarginRight - pageHead.DeliveryTime.Length - 20), (iMarginTop + 0) + iOffset);
                  iRow = 1;
               }

               // Print Customer name
               if (pageHead.Customer.HasValue)
               {
                  // Lands on row 0 when neither work order nor delivery time is present, otherwise
                  // on row 1.
                  e.Graphics.DrawString(pageHead.Customer.Title, fTextLarge, drawBrush, iColumns[0] + 5, (iMarginTop + iRow * 25) + iOffset);
                  iRow++;
               }


               // Print workorder description
               if (pageHead.WorkOrderDescription.HasValue)
               {
                  // Description lines are stacked 12 units apart from the current row, not on the
                  // 25-unit grid. `RowsUsed(25)` then advances `iRow` past them.
                  int j = 0;
                  foreach (string s in pageHead.WorkOrderDescription.TextAreaRows)
                  {
                     e.Graphics.DrawString(s, fTextLarge, drawBrush, iColumns[0] + 5, (iMarginTop + iRow * 25) + j * 12);
                     j++;
                  }
               }
               // Sits outside the `HasValue` check, so whatever `RowsUsed` reports counts toward
               // the box height even when the description is not drawn.
               iRow += pageHead.WorkOrderDescription.RowsUsed(25);

               // Draw header rectangle
               e.Graphics.DrawLine(new Pen(Brushes.Gray, 1), iColumns[0], iMarginTop, iMarginRight, iMarginTop);
               e.Graphics.DrawLine(new Pen(Brushes.Gray, 1), iMarginRight, iMarginTop, iMarginRight, (iMarginTop + iRow * 25) + iOffset);
               e.Graphics.DrawLine(new Pen(Brushes.Gray, 1), iColumns[0], (iMarginTop + iRow * 25) + iOffset, iMarginRight, (iMarginTop + iRow * 25) + iOffset);
               e.Graphics.DrawLine(new Pen(Brushes.Gray, 1), iColumns[0], iMarginTop, iColumns[0], (iMarginTop + iRow * 25) + iOffset);
            }
            // Each group adds 2 to `iRow` before its header, so this step-back leaves one row
            // between the header box and the first group. In the example above, `iRow` goes 2 → 1
            // → 3, and the group line lands at 3*25 + 80 - 2 = 153, below the box at 135. Without
            // a header box, `iRow` goes 0 → -1 → 1 and the line lands at 103.
            iRow--;
            SolidBrush drawBrushMicro = new SolidBrush(Color.Gray);
            StringFormat drawFormat = new StringFormat(StringFormatFlags.DirectionVertical);
            // The stamp is drawn rotated, near the left page edge and 130 units above the page
            // bottom. The same vertical format is reused for the portrait watermark.
            e.Graphics.DrawString("Ver: 1.34 2018-11-12 ", _microFont, drawBrushMicro, 15f, e.PageSettings.Bounds.Bottom - 130, drawFormat);

            // The watermark is drawn before the list, so list text and stripes paint over it.
            // Landscape stacks three horizontal copies at y 150/350/550, and portrait spreads
            // three vertical copies at x 110/310/510.
            if (IsDemo)
            {
               if (rbLandscape.Checked)
               {
                  e.Graphics.DrawString("DEMOVERSION", _demoFont, new SolidBrush(Color.LightGray), 150, 150);
                  e.Graphics.DrawString("  DEMOVERSION", _demoFont, new SolidBrush(Color.LightGray), 150, 350);
                  e.Graphics.DrawString("    DEMOVERSION", _demoFont, new SolidBrush(Color.LightGray), 150, 550);
               }
               else
               {
                  e.Graphics.DrawString("    DEMOVERSION", _demoFont, new SolidBrush(Color.LightGray), 110, 150, drawFormat);
                  e.Graphics.DrawString("  DEMOVERSION", _demoFont, new SolidBrush(Color.LightGray), 310, 150, drawFormat);
                  e.Graphics.DrawString("DEMOVERSION", _demoFont, new SolidBrush(Color.LightGray), 510, 150, drawFormat);
               }
            }

            // Loop through all lists in the batch
            foreach (ListGroup list in _theList.TheListGroups)
            {
               // A row-level page break stops the inner loop only, so this check keeps later
               // groups off the current page.
               if (isPageBreak) break;

               // A group's header is drawn once. On a continuation page a partly printed group
               // skips it, and its remaining rows follow directly under the page header.
               if (!list.Printed)
               {
                  // The flag is cleared before breaking so the next call prints the group instead
                  // of breaking again. `Printed` stays false, so the group header opens the next
                  // page.
                  if (list.PageBreak)
                  {
                     list.PageBreak = false;
                     isPageBreak = true;
                     break;
                  }
                  // Start new list after the header
                  iRow += 2;
                  // Each group starts two rows below the previous content, leaving one blank row
                  // between groups.
                  iRowHeight = iRow * 25;

                  // Draw Profile Header
                  e.Graphics.DrawLine(new Pen(Brushes.Black, 2), iColumns[0], (iRowHeight + iMarginTop - 2), iMarginRight, (iRowHeight + iMarginTop - 2));
                  // The group line shows the amount, profile, dimension and quality on the left,
                  // and the stored beam length right-aligned on the same row.
                  e.Graphics.DrawString(list.Amount.ToString() + " st, " + list.Profile + " " + list.Dimension + " " + list.Quality, fTextHeader, drawBrush, iColumns[0], (iRowHeight + iMarginTop + 4));
                  string sProfileDim = "Lagerbalk: " + list.StoredBeam.ToString() + " mm";
                  SizeF textSizeProfile = e.Graphics.MeasureString(sProfileDim, fTextHeader);
                  e.Graphics.DrawString("Lagerbalk: " + list.StoredBeam.ToString() + " mm", fTextHeader, drawBrush, (iMarginRight - textSizeProfile.Width), (iRowHeight + iMarginTop + 4));

                  // Draw Gray Proflile Dimensions Row
                  iRow++;
                  iRowHeight = iRow * 25;
                  e.Graphics.DrawLine(new Pen(Brushes.Gray, 1), iColumns[0], (iRowHeight + iMarginTop - 2), iMarginRight, (iRowHeight + iMarginTop - 2));
                  // The saw width, over-measure and waste values share the row of the gray line.
                  // The charge number field goes in the lower half of the same row, at +15.
                  e.Graphics.DrawString("Sågbredd: " + list.SawWidth.ToString() + " mm, Övermått: " + list.OverMeasure.ToString() + " mm, Spillbit: " + list.WastePart.ToString() + " mm", fTextLarge, drawBrush, iColumns[0], (iRowHeight + iMarginTop - 2));

                  // Print sign row 
                  string sChargeText = "Charge nr.____________________________________________";
                  SizeF textSize2 = e.Graphics.MeasureString(sChargeText, fTextMedium);
                  e.Graphics.DrawString(sChargeText, fTextMedium, drawBrush, (iMarginRight - textSize2.Width), (iRowHeight + iMarginTop + 15));


                  //// Print sign row 
                  iRow++;
                  iRowHeight = iRow * 25;
                  string sSignText = "Tillv.______________________    Sign._____________________";
                  SizeF textSize3 = e.Graphics.MeasureString(sSignText, fTextMedium);
                  e.Graphics.DrawString(sSignText, fTextMedium, drawBrush, (iMarginRight - textSize3.Width), (iRowHeight + iMarginTop + 15));

                  // Print column Titles
                  iRow++;
                  iRowHeight = iRow * 25;
                  // Titles sit at +10 in the small font. Columns 5 and 8 get no title and no grid
                  // line.
                  e.Graphics.DrawString(" Littra / Referens", fTextSmall, drawBrush, iColumns[0], (iRowHeight + iMarginTop + 10));
                  e.Graphics.DrawString(" Antal", fTextSmall, drawBrush, iColumns[1], (iRowHeight + iMarginTop + 10));
                  e.Graphics.DrawString(" Totalt", fTextSmall, drawBrush, iColumns[2], (iRowHeight + iMarginTop + 10));
                  e.Graphics.DrawString(" Längd", fTextSmall, drawBrush, iColumns[3], (iRowHeight + iMarginTop + 10));
                  e.Graphics.DrawString(" K", fTextSmall, drawBrush, iColumns[4], (iRowHeight + iMarginTop + 10));
                  e.Graphics.DrawString(" KMA", fTextSmall, drawBrush, iColumns[6], (iRowHeight + iMarginTop + 10));
                  e.Graphics.DrawString(" KMB", fTextSmall, drawBrush, iColumns[7], (iRowHeight + iMarginTop + 10));


                  // Move start point down for the cutting list
                  iRowTop = iRowHeight + iMarginTop + 25 - 3;
                  e.Graphics.DrawLine(new Pen(Brushes.Gainsboro, 1), iColumns[0], iRowTop, iMarginRight, iRowTop);

                  // Mark list as printed
                  list.Printed = true;
               }

               // The stripe counter restarts for each group, so the first row of every group is
               // shaded.
               int j = 0;
               foreach (ListRow listRow in list.TheListRows)
               {
                  // Rows drawn on earlier pages are skipped, which lets a group's remaining rows
                  // continue on the next page.
                  if (!listRow.Printed)
                  {
                     // The flag is cleared so the next call prints this row. The row stays
                     // unprinted and becomes the first row of the next page, while the grid below
                     // still closes the rows already drawn.
                     if (listRow.PageBreak)
                     {
                        listRow.PageBreak = false;
                        isPageBreak = true;
                        break;
                     }
                     iRow++;
                     iRowHeight = iRow * 25;
                     // Only true on a page that continues a group whose header was printed
                     // earlier. The top then becomes the line just above this first row.
                     if (iRowTop == 0) iRowTop = iRowHeight + iMarginTop - 3;


                     // Draw light blue colored rows above every second row
                     if (j % 2 == 0)
                     {
                        // A 26-wide pen centred 11 below the row line paints a band roughly from
                        // -2 to +24. That covers the row from column 0 to the picture column, with
                        // alpha 180 over AliceBlue.
                        e.Graphics.DrawLine(new Pen(Color.FromArgb(180, Color.AliceBlue), 26), iColumns[0], (iRowHeight + iMarginTop + 11), iColumns[9], (iRowHeight + iMarginTop + 11));
                     }
                     j++;



                     // Print column Data
                     if (!string.IsNullOrEmpty(listRow.Littra) && !string.IsNullOrEmpty(listRow.ExternalData.Trim()))
                     {
                        e.Graphics.DrawString(listRow.Littra + " / " + listRow.ExternalData, fTextLarge, drawBrush, iColumns[0], (iRowHeight + iMarginTop + 5));
                     }
                     else
                     {
                        e.Graphics.DrawString(listRow.Littra + listRow.ExternalData, fTextLarge, drawBrush, iColumns[0], (iRowHeight + iMarginTop + 5));
                     }


                     // Right-aligned so the text ends 5 units before the next column. `PadLeft(3)`
                     // turns an amount of 7 into "  7 st", and the padding spaces are included in
                     // the measured width.
                     string sAmount = listRow.Amount.ToString().PadLeft(3) + " st";
                     SizeF textAmount = e.Graphics.MeasureString(sAmount, fTextLarge);
                     e.Graphics.DrawString(sAmount, fTextLarge, drawBrush, iColumns[2] - textAmount.Width - 5, (iRowHeight + iMarginTop + 5));


                     string sTotal = listRow.Total.ToString().PadLeft(3) + " st";
                     SizeF textTotal = e.Graphics.MeasureString(sTotal, fTextLarge);
                     e.Graphics.DrawString(sTotal, fTextLarge, drawBrush, iColumns[3] - textTotal.Width - 5, (iRowHeight + iMarginTop + 5));


                     // Padded to six characters and right-aligned flush against `iColumns[4]`,
                     // with no 5-unit gap, so the cut type can start just to the right of it.
                     string sLength = listRow.Length.ToString().PadLeft(6) + " mm";
                     SizeF textLength = e.Graphics.MeasureString(sLength, fTextLarge);
                     e.Graphics.DrawString(sLength, fTextLarge, drawBrush, iColumns[4] - textLength.Width, (iRowHeight + iMarginTop + 5));


                     e.Graphics.DrawString(listRow.CutType, fTextLarge, drawBrush, iColumns[4] + 5, (iRowHeight + iMarginTop + 5));

                     // Print angle cuts if any
                     if (listRow.Kma > 0)
                     {
                        e.Graphics.DrawString(listRow.Kma.ToString() + "°", fTextLarge, drawBrush, iColumns[6] + 5, (iRowHeight + iMarginTop + 5));
                     }

                     if (listRow.Kmb > 0)
                     {
                        e.Graphics.DrawString(listRow.Kmb.ToString() + "°", fTextLarge, drawBrush, iColumns[7] + 5, (iRowHeight + iMarginTop + 5));
                     }

                     // Print ListRow pictures
                     e.Graphics.DrawImage(cutAngles.Images[listRow.ImgLeft], iColumns[9] + 2, iRowHeight + iMarginTop);
                     e.Graphics.DrawImage(middlePic.Images[listRow.ImgMiddle], iColumns[10] + 2, iRowHeight + iMarginTop);
                     e.Graphics.DrawImage(cutAngles.Images[listRow.ImgRight], iColumns[11] + 2, iRowHeight + iMarginTop);

                     // Recorded after each drawn row, so after the loop it marks the bottom of the
                     // last row drawn on this page.
                     iRowBottom = iRowHeight + iMarginTop + 25;

                     // Set last, so a row whose drawing threw stays unprinted.
                     listRow.Printed = true;
                  }

               }

               // Vertical grid lines run from the table top to the last row bottom for every group
               // the loop reaches. The two picture columns at 10 and 11 share one cell that runs
               // from column 9 to the right margin.
               e.Graphics.DrawLine(new Pen(Brushes.Gainsboro, 1), iColumns[0], iRowTop, iColumns[0], iRowBottom);
               e.Graphics.DrawLine(new Pen(Brushes.Gainsboro, 1), iColumns[1], iRowTop, iColumns[1], iRowBottom);
               e.Graphics.DrawLine(new Pen(Brushes.Gainsboro, 1), iColumns[2], iRowTop, iColumns[2], iRowBottom);
               e.Graphics.DrawLine(new Pen(Brushes.Gainsboro, 1), iColumns[3], iRowTop, iColumns[3], iRowBottom);
               e.Graphics.DrawLine(new Pen(Brushes.Gainsboro, 1), iColumns[4], iRowTop, iColumns[4], iRowBottom);
               e.Graphics.DrawLine(new Pen(Brushes.Gainsboro, 1), iColumns[6], iRowTop, iColumns[6], iRowBottom);
               e.Graphics.DrawLine(new Pen(Brushes.Gainsboro, 1), iColumns[7], iRowTop, iColumns[7], iRowBottom);
               e.Graphics.DrawLine(new Pen(Brushes.Gainsboro, 1), iColumns[9], iRowTop, iColumns[9], iRowBottom);

               e.Graphics.DrawLine(new Pen(Brushes.Gainsboro, 1), iMarginRight, iRowTop, iMarginRight, iRowBottom);
               // Closes the table with a bottom rule at the last row drawn.
               e.Graphics.DrawLine(new Pen(Brushes.Gainsboro, 1), iColumns[0], iRowBottom, iMarginRight, iRowBottom);
            }// Next profile


            // Print page nr.
            PageCounter++;
            string sPage = "Sida: " + PageCounter.ToString() + " / " + NrOfPages.ToString();
            SizeF textSizePage = e.Graphics.MeasureString(sPage, fTextLarge);
            e.Graphics.DrawString(sPage, fTextLarge, drawBrush, (iMarginRight - textSizePage.Width), (iMarginBottom + 25));


            // When a break stopped the page, `prtPreview.Rows` is set to one more than the pages
            // printed so far, and `HasMorePages` asks for another page event that resumes from the
            // unprinted flags.
            if (isPageBreak)
            {
               prtPreview.Rows = PageCounter + 1;
               e.HasMorePages = true;
            }
            else
            {
               // Reaching here without a break means every remaining group and row fit on this
               // page, so this is the last page.
               e.HasMorePages = false;
            }
         }
         catch (Exception exp)
         {
            // Logged at debug level with only a short tag and not rethrown, so a failing page ends
            // the run silently apart from the log.
            logger.Debug(exp, "2");
         }
      }


      /// <summary>
      /// Determines how the cutting list is printed. The Size can be selected as landscape or portrait to better suit the paper size.
      /// </summary>
      /// <param name="e"><see cref="PrintPageEventArgs"/> Information about what is to be printed </param>
      private void PrintCutList_v2(PrintPageEventArgs e)
      {
         // Follows the same steps as `PrintCutList_v3` with smaller fonts: 6/8/8 bold/10 bold here
         // against 8/10/11/12 bold/14 bold there. The company name uses the header font, and row
         // data uses the 8-point medium font.
         try
         {
            // Apply default font style and size
            Font fTextSmall = new Font("Arial", 6);
            Font fTextMedium = new Font("Arial", 8);
            Font fTextLarge = new Font("Arial", 8, FontStyle.Bold);
            Font fTextHeader = new Font("Arial", 10, FontStyle.Bold);

            // Apply default font brush
            SolidBrush drawBrush = new SolidBrush(Color.Black);


            // Calculate page margins
            float iMarginTop = 80;
            // Margins and columns match `PrintCutList_v3` exactly. Changing one layout's grid
            // without the other makes the two differ in column positions.
            float iMarginRight = ((e.PageBounds.Right)) - 60;
            float iMarginBottom = (e.PageBounds.Height) - 100;

            // Create Header column starting points
            float[] iColumns = new float[13];
            // With a landscape right margin of 1109: [1]=712, [2]=752, [3]=792, [4]=862, [6]=889,
            // [7]=929, [9]=969, [10]=1024, [11]=1049. Only the column 0–1 text area widens.
            iColumns[0] = 50;
            iColumns[1] = (iMarginRight - 397);
            iColumns[2] = (iMarginRight - 357); 
            iColumns[3] = (iMarginRight - 317);
            iColumns[4] = (iMarginRight - 247);
            iColumns[5] = (iMarginRight - 232);
            iColumns[6] = (iMarginRight - 220);
            iColumns[7] = (iMarginRight - 180);
            iColumns[8] = (iMarginRight - 200);

            iColumns[9] = (iMarginRight - 140);
            iColumns[10] = (iMarginRight - 85);
            iColumns[11] = (iMarginRight - 60);
            iColumns[12] = (iMarginRight - 100);

            // Start first row on top of page
            int iRow = 0;
            float iRowHeight = iRow * 25 + iMarginTop;

            // Initially end the cutting rows
            float iRowTop = 0;
            float iRowBottom = 0;

            // Initially don't make a page break
            bool isPageBreak = false;

            // Print Header with company name and date
            e.Graphics.DrawString(_companyName ?? "", fTextHeader, drawBrush, iColumns[0], iMarginTop - 20);

            // Pint the date right-aligned on top of page
            string sDate = "Datum: " + DateTime.Now.ToShortDateString();
            // Here the date uses the 8-point font, against 11 points in the other layout, so its
            // measured width and left edge differ.
            SizeF textSize = e.Graphics.MeasureString(sDate, fTextMedium);
            e.Graphics.DrawString(sDate, fTextMedium, drawBrush, (iMarginRight - textSize.Width), (iMarginTop - 20));

            // Show header if enabled
            if (pageHead.ShowHeader)
            {
               int iOffset = 5;

               // Print Workorder number
               if (pageHead.WorkOrder.HasValue)
               {
                  // The header box uses the same row logic as the other layout: the work order and
                  // delivery time together take one row, the customer takes the next one, and the
                  // description advances `iRow` by `RowsUsed(25)`.
                  e.Graphics.DrawString(pageHead.WorkOrder.Title, fTextMedium, drawBrush, iColumns[0] + 5, (iMarginTop + 0) + iOffset);
                  iRow = 1;
               }

               // Print Delivery date
               if (pageHead.DeliveryTime.HasValue)
               {
                  e.Graphics.DrawString(pageHead.DeliveryTime.Title, fTextMedium, drawBrush, (iMarginRight - pageHead.DeliveryTime.Length - 20), (iMarginTop + 0) + iOffset);
                  iRow = 1;
               }

               // Print Customer name
               if (pageHead.Customer.HasValue)
               {
                  e.Graphics.DrawString(pageHead.Customer.Title, fTextMedium, drawBrush, iColumns[0] + 5, (iMarginTop + iRow * 25) + iOffset);
                  iRow++;
               }


               // Print workorder description
               if (pageHead.WorkOrderDescription.HasValue)
               {
                  int j = 0;
                  foreach (string s in pageHead.WorkOrderDescription.TextAreaRows)
                  {
                     e.Graphics.DrawString(s, fTextMedium, drawBrush, iColumns[0] + 5, (iMarginTop + iRow * 25) + j * 12);
                     j++;
                  }
               }
               // As in the other layout, this runs whether or not the description has a value.
               iRow += pageHead.WorkOrderDescription.RowsUsed(25);

               // Draw header rectangle
               e.Graphics.DrawLine(new Pen(Brushes.Gray, 1), iColumns[0], iMarginTop, iMarginRight, iMarginTop);
               e.Graphics.DrawLine(new Pen(Brushes.Gray, 1), iMarginRight, iMarginTop, iMarginRight, (iMarginTop + iRow * 25) + iOffset);
               e.Graphics.DrawLine(new Pen(Brushes.Gray, 1), iColumns[0], (iMarginTop + iRow * 25) + iOffset, iMarginRight, (iMarginTop + iRow * 25) + iOffset);
               e.Graphics.DrawLine(new Pen(Brushes.Gray, 1), iColumns[0], iMarginTop, iColumns[0], (iMarginTop + iRow * 25) + iOffset);
            }
            // Step back one row so the first group's `iRow += 2` leaves a single blank row below
            // the header box.
            iRow--;
            SolidBrush drawBrushMicro = new SolidBrush(Color.Gray);
            StringFormat drawFormat = new StringFormat(StringFormatFlags.DirectionVertical);
            e.Graphics.DrawString("Ver: 1.34 2018-11-12 ", _microFont, drawBrushMicro, 15f, e.PageSettings.Bounds.Bottom - 130, drawFormat);



            // The watermark positions are identical to the other layout, and it is drawn before
            // the list text.
            if (IsDemo)
            {
               if (rbLandscape.Checked)
               {
                  e.Graphics.DrawString("DEMOVERSION", _demoFont, new SolidBrush(Color.LightGray), 150, 150);
                  e.Graphics.DrawString("  DEMOVERSION", _demoFont, new SolidBrush(Color.LightGray), 150, 350);
                  e.Graphics.DrawString("    DEMOVERSION", _demoFont, new SolidBrush(Color.LightGray), 150, 550);
               }
               else
               {
                  e.Graphics.DrawString("    DEMOVERSION", _demoFont, new SolidBrush(Color.LightGray), 110, 150, drawFormat);
                  e.Graphics.DrawString("  DEMOVERSION", _demoFont, new SolidBrush(Color.LightGray), 310, 150, drawFormat);
                  e.Graphics.DrawString("DEMOVERSION", _demoFont, new SolidBrush(Color.LightGray), 510, 150, drawFormat);
               }
            }

            // Loop through all lists in the batch
            foreach (ListGroup list in _theList.TheListGroups)
            {
               // Stops the outer loop after a row-level break, so no later group starts on this
               // page.
               if (isPageBreak) break;

               if (!list.Printed)
               {
                  // The flag is cleared before breaking and the group is left unprinted, so its
                  // header opens the next page and does not trigger a second break.
                  if (list.PageBreak)
                  {
                     list.PageBreak = false;
                     isPageBreak = true;
                     break;
                  }
                  // Start new list after the header
                  iRow += 2;
                  iRowHeight = iRow * 25;

                  // Draw Profile Header
                  e.Graphics.DrawLine(new Pen(Brushes.Black, 2), iColumns[0], (iRowHeight + iMarginTop - 2), iMarginRight, (iRowHeight + iMarginTop - 2));                  
                  // The group line uses the 8-point bold font here instead of the 12-point header
                  // font.
                  e.Graphics.DrawString(list.Amount.ToString() + " st, " + list.Profile + " " + list.Dimension + " " + list.Quality, fTextLarge, drawBrush, iColumns[0], (iRowHeight + iMarginTop + 4));
                  string sProfileDim = "Lagerbalk: " + list.StoredBeam.ToString() + " mm";
                  SizeF textSizeProfile = e.Graphics.MeasureString(sProfileDim, fTextLarge);
                  e.Graphics.DrawString("Lagerbalk: " + list.StoredBeam.ToString() + " mm", fTextLarge, drawBrush, (iMarginRight - textSizeProfile.Width), (iRowHeight + iMarginTop + 4));

                  // Draw Gray Proflile Dimensions Row
                  iRow++;
                  iRowHeight = iRow * 25;
                  e.Graphics.DrawLine(new Pen(Brushes.Gray, 1), iColumns[0], (iRowHeight + iMarginTop - 2), iMarginRight, (iRowHeight + iMarginTop - 2));                  
                  // The dimensions text is placed 3 below the row line, where the other layout
                  // places it 2 above. The smaller font then sits under the gray rule.
                  e.Graphics.DrawString("Sågbredd: " + list.SawWidth.ToString() + " mm, Övermått: " + list.OverMeasure.ToString() + " mm, Spillbit: " + list.WastePart.ToString() + " mm", fTextMedium, drawBrush, iColumns[0], (iRowHeight + iMarginTop + 3));

                  // Print sign row 
                  string sChargeText = "Charge nr.____________________________________________";
                  // The charge and sign fields use the 6-point font and are right-aligned by their
                  // measured width.
                  SizeF textSize2 = e.Graphics.MeasureString(sChargeText, fTextSmall);
                  e.Graphics.DrawString(sChargeText, fTextSmall, drawBrush, (iMarginRight - textSize2.Width), (iRowHeight + iMarginTop + 15));


                  //// Print sign row 
                  iRow++;
                  iRowHeight = iRow * 25;
                  string sSignText = "Tillv.______________________    Sign._____________________";
                  SizeF textSize3 = e.Graphics.MeasureString(sSignText, fTextSmall);
                  e.Graphics.DrawString(sSignText, fTextSmall, drawBrush, (iMarginRight - textSize3.Width), (iRowHeight + iMarginTop + 15));

                  // Print column Titles
                  iRow++;
                  iRowHeight = iRow * 25;
                  e.Graphics.DrawString(" Littra / Referens", fTextSmall, drawBrush, iColumns[0], (iRowHeight + iMarginTop + 10));
                  e.Graphics.DrawString(" Antal", fTextSmall, drawBrush, iColumns[1], (iRowHeight + iMarginTop + 10));
                  e.Graphics.DrawString(" Totalt", fTextSmall, drawBrush, iColumns[2], (iRowHeight + iMarginTop + 10));
                  e.Graphics.DrawString(" Längd", fTextSmall, drawBrush, iColumns[3], (iRowHeight + iMarginTop + 10));
                  e.Graphics.DrawString(" K", fTextSmall, drawBrush, iColumns[4], (iRowHeight + iMarginTop + 10));
                  e.Graphics.DrawString(" KMA", fTextSmall, drawBrush, iColumns[6], (iRowHeight + iMarginTop + 10));
                  e.Graphics.DrawString(" KMB", fTextSmall, drawBrush, iColumns[7], (iRowHeight + iMarginTop + 10));

                  // Move start point down for the cutting list
                  iRowTop = iRowHeight + iMarginTop + 25 - 3;
                  e.Graphics.DrawLine(new Pen(Brushes.Gainsboro, 1), iColumns[0], iRowTop, iMarginRight, iRowTop);

                  // Mark list as printed
                  list.Printed = true;
               }

               // The stripe parity restarts per group, so each group's first row is shaded.
               int j = 0;
               foreach (ListRow listRow in list.TheListRows)
               {
                  if (!listRow.Printed)
                  {
                     // The row-level break clears the flag and leaves the row unprinted, so it
                     // starts the next page.
                     if (listRow.PageBreak)
                     {
                        listRow.PageBreak = false;
                        isPageBreak = true;
                        break;
                     }
                     iRow++;
                     iRowHeight = iRow * 25;
                     // Sets the table top only when this page continues a group whose header was
                     // printed on an earlier page.
                     if (iRowTop == 0) iRowTop = iRowHeight + iMarginTop - 3;


                     // Draw light blue colored rows above every second row
                     if (j % 2 == 0)
                     {
                        e.Graphics.DrawLine(new Pen(Color.FromArgb(180, Color.AliceBlue), 26), iColumns[0], (iRowHeight + iMarginTop + 11), iColumns[9], (iRowHeight + iMarginTop + 11));
                     }
                     j++;

                     // Print column Data
                     if (!string.IsNullOrEmpty(listRow.Littra) && !string.IsNullOrEmpty(listRow.ExternalData.Trim())) 
                     {
                        e.Graphics.DrawString(listRow.Littra + " / " + listRow.ExternalData, fTextMedium, drawBrush, iColumns[0], (iRowHeight + iMarginTop + 5));
                     }
                     else
                     {
                        e.Graphics.DrawString(listRow.Littra + listRow.ExternalData, fTextMedium, drawBrush, iColumns[0], (iRowHeight + iMarginTop + 5));
                     }


                     string sAmount = listRow.Amount.ToString().PadLeft(3) + " st";
                     SizeF textAmount = e.Graphics.MeasureString(sAmount, fTextMedium);
                     e.Graphics.DrawString(sAmount, fTextMedium, drawBrush, iColumns[2] - textAmount.Width - 5, (iRowHeight + iMarginTop + 5));
                     

                     string sTotal = listRow.Total.ToString().PadLeft(3) + " st";
                     SizeF textTotal = e.Graphics.MeasureString(sTotal, fTextMedium);
                     e.Graphics.DrawString(sTotal, fTextMedium, drawBrush, iColumns[3] - textTotal.Width - 5, (iRowHeight + iMarginTop + 5));
                     

                     string sLength = listRow.Length.ToString().PadLeft(6) + " mm";
                     SizeF textLength = e.Graphics.MeasureString(sLength, fTextMedium);
                     // Unlike the other layout, the length ends 5 units before `iColumns[4]`,
                     // matching the amount and total columns.
                     e.Graphics.DrawString(sLength, fTextMedium, drawBrush, iColumns[4] - textLength.Width - 5, (iRowHeight + iMarginTop + 5));
                     

                     e.Graphics.DrawString(listRow.CutType, fTextMedium, drawBrush, iColumns[4] + 5, (iRowHeight + iMarginTop + 5));

                     // Print angle cuts if any
                     if (listRow.Kma > 0)
                     {
                        e.Graphics.DrawString(listRow.Kma.ToString() + "°", fTextMedium, drawBrush, iColumns[6] + 5, (iRowHeight + iMarginTop + 5));
                     }

                     if (listRow.Kmb > 0)
                     {
                        e.Graphics.DrawString(listRow.Kmb.ToString() + "°", fTextMedium, drawBrush, iColumns[7] + 5, (iRowHeight + iMarginTop + 5));
                     }

                     // Print ListRow pictures
                     e.Graphics.DrawImage(cutAngles.Images[listRow.ImgLeft], iColumns[9] + 2, iRowHeight + iMarginTop);
                     e.Graphics.DrawImage(middlePic.Images[listRow.ImgMiddle], iColumns[10] + 2, iRowHeight + iMarginTop);
                     e.Graphics.DrawImage(cutAngles.Images[listRow.ImgRight], iColumns[11] + 2, iRowHeight + iMarginTop);                    

                     iRowBottom = iRowHeight + iMarginTop + 25;

                     // Set only after every part of the row is drawn, so a failed row is retried
                     // on the next call.
                     listRow.Printed = true;
                  }
               
               }

               // The grid for this group runs from `iRowTop` to `iRowBottom` and uses the same
               // columns as the other layout.
               e.Graphics.DrawLine(new Pen(Brushes.Gainsboro, 1), iColumns[0], iRowTop, iColumns[0], iRowBottom);
               e.Graphics.DrawLine(new Pen(Brushes.Gainsboro, 1), iColumns[1], iRowTop, iColumns[1], iRowBottom);
               e.Graphics.DrawLine(new Pen(Brushes.Gainsboro, 1), iColumns[2], iRowTop, iColumns[2], iRowBottom);
               e.Graphics.DrawLine(new Pen(Brushes.Gainsboro, 1), iColumns[3], iRowTop, iColumns[3], iRowBottom);
               e.Graphics.DrawLine(new Pen(Brushes.Gainsboro, 1), iColumns[4], iRowTop, iColumns[4], iRowBottom);
               e.Graphics.DrawLine(new Pen(Brushes.Gainsboro, 1), iColumns[6], iRowTop, iColumns[6], iRowBottom);
               e.Graphics.DrawLine(new Pen(Brushes.Gainsboro, 1), iColumns[7], iRowTop, iColumns[7], iRowBottom);
               e.Graphics.DrawLine(new Pen(Brushes.Gainsboro, 1), iColumns[9], iRowTop, iColumns[9], iRowBottom);

               e.Graphics.DrawLine(new Pen(Brushes.Gainsboro, 1), iMarginRight, iRowTop, iMarginRight, iRowBottom);
               e.Graphics.DrawLine(new Pen(Brushes.Gainsboro, 1), iColumns[0], iRowBottom, iMarginRight, iRowBottom);
            }// Next profile


            // Print page nr.
            PageCounter++;
            string sPage = "Sida: " + PageCounter.ToString() + " / " + NrOfPages.ToString();
            SizeF textSizePage = e.Graphics.MeasureString(sPage, fTextMedium);
            e.Graphics.DrawString(sPage, fTextMedium, drawBrush, (iMarginRight - textSizePage.Width), (iMarginBottom + 25));
            

            // A pending break asks for another page and sets `prtPreview.Rows` to one past the
            // current count. Otherwise this page ends the document.
            if (isPageBreak)
            {
               prtPreview.Rows = PageCounter + 1;
               e.HasMorePages = true;
            }
            else
            {
               e.HasMorePages = false;
            }
         }
         catch (Exception exp)
         {
            // Exceptions are swallowed after a debug log, leaving a partly drawn page.
            logger.Debug(exp, "2");
         }
      }
      #endregion
   }
}
