/*
 * Draws one printed page of the cost summary for the current spec object into the
 * PrintPageEventArgs it receives, and keeps drawing further pages for as long as it sets
 * HasMorePages. The sections run in fixed order: page header, steel material rows, steel totals,
 * own profiles, machine costs, cutting, fabrication, mounting, painting, miscellaneous costs and
 * the grand total. Progress is held in instance fields (per-section done flags, row, group and
 * item counters, _printedRows and _pagecount), so each call resumes where the previous page
 * stopped. A section draws only while the page has row room and no page break is pending, and most
 * later sections also wait until the material rows are done. Several sections add their sum into
 * the running _costValue.
 */
using System;
using System.ComponentModel.Design;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;


using ICSharpCode.SharpZipLib.Zip;

using Microsoft.ApplicationInsights;

using NLog;
using ObreTraFileControl;
using Sorter;
using Util;

using Button = System.Windows.Forms.Button;
using ComboBox = System.Windows.Forms.ComboBox;
using TextBox = System.Windows.Forms.TextBox;
using Timer = System.Timers.Timer;
using Convert = Util.Parse;

namespace Spec
{
	/// <summary>
	///     Summary description SpecControl.
	/// </summary>
	public partial class SpecControl : UserControl
	{
        /// <summary>
        /// Renders a single page and returns nothing; its results are the drawing on ev.Graphics
        /// and the ev.HasMorePages flag at the end. _printedRows counts rows used on the current
        /// page and is tested against section limits of 37, 35, 33 or 50. Hitting a limit sets
        /// _morepages, which the closing block turns into HasMorePages true, a zeroed row count and
        /// a higher page number. The flags and counters only move forward here, so a new print run
        /// starts from whatever state they were left in.
        /// </summary>
        private void PrintKostnadssammandrag(PrintPageEventArgs ev)
        {
            // Running vertical pen position. Every page starts at 120, just below the header rule
            // drawn at y 100, and each section pushes it down by its own fixed step after drawing.
            float yPos = 120;
            // Holds the whole-metre count for kr/m steel rows; it keeps the previous row's value
            // across rows of the same page.
            int count = 0;
            // files and prisArray are used as parallel arrays. The painting section finds a paint
            // name's index in files and then reads that paint's price at the same index in
            // prisArray, so both arrays must list the paints in the same order.
            String[] files = _theSpecObject.GetPaintingSet();
            float[] prisArray = _theSpecObject.GetpaintKrKg();
            
            // One 1-pixel black pen is used for every rule and underline on the page.
            Pen pen = new Pen(Color.Black, 1);
            
            StringFormat textformat;

            // In demo mode three vertical watermark strings are drawn first, at x 150, 350 and
            // 550, so all later text is painted on top of them. textformat is only assigned and
            // used inside this branch.
            if (IsDemo)
            {
                textformat = new StringFormat(
                StringFormatFlags.DirectionVertical);
                ev.Graphics.DrawString("DEMOVERSION", _demoFont, new SolidBrush(Color.LightGray)
                , 150, 150, textformat);
                ev.Graphics.DrawString("DEMOVERSION", _demoFont, new SolidBrush(Color.LightGray)
                , 350, 150, textformat);
                ev.Graphics.DrawString("DEMOVERSION", _demoFont, new SolidBrush(Color.LightGray)
                , 550, 150, textformat);
            }
            // Page number from _pagecount, placed 100 units in from the right edge and 40 up from
            // the bottom of the page bounds. _pagecount only grows in the closing block when
            // another page is requested.
            ev.Graphics.DrawString("Sida " + _pagecount, _docFont, Brushes.Black
                , ev.PageSettings.Bounds.Right - 100, ev.PageSettings.Bounds.Bottom - 40);
            // Full-width rule at y 100 separating the header from the body; yPos starts at 120,
            // below this rule.
            ev.Graphics.DrawLine(pen, 0, 100, 826, 100);

            #region Company and filename

            // The header block is drawn on every page, not just the first: today's date at the top
            // right, then company, object name, description and file path down the left side.
            ev.Graphics.DrawString(DateTime.Now.ToShortDateString(), _docFont, Brushes.Black, 700, 10);
            ev.Graphics.DrawString(_theSpecObject.CompanyName, _headFont, Brushes.Black, 30, 10);
            ev.Graphics.DrawString("Objekt:", _headFont, Brushes.Black, 30, 40);
            ev.Graphics.DrawString(_theSpecObject.ObjectName, _docFont, Brushes.Black, 120, 40);
            ev.Graphics.DrawString("Beskrivning: ", _headFont, Brushes.Black, 30, 60);
            ev.Graphics.DrawString(_theSpecObject.ObjectInfo, _docFont, Brushes.Black, 160, 60);
            ev.Graphics.DrawString("Fil: ", _headFont, Brushes.Black, 30, 80);
            ev.Graphics.DrawString(_path, _docFont, Brushes.Black, 95, 80);

            #endregion

            #region Material
            // The steel heading and its underline are drawn only while material rows remain, so
            // they repeat on every page that carries steel rows and disappear once
            // _allMaterialPrinted is set.
            if (_allMaterialPrinted == false)
            {
                ev.Graphics.DrawString(@"Stålmaterial", _headFont, Brushes.Black, 30, 120);
                ev.Graphics.DrawLine(pen,30,138,640,138);
            }
            
            // The outer loop ends on the row limit or on completion. _thingGroupCounter is only
            // advanced in the same step that sets _allMaterialPrinted, so once all rows are
            // printed the second half of the condition stops the loop.
            while (_thingGroupCounter != _theSpecObject.CountThingGroups && _allMaterialPrinted == false)
            {
                // Rows in this loop grow by one at a time, so the count meets exactly 37 and
                // Equals ends the page here with _morepages set.
                if (_printedRows.Equals(37))
                {
                    _morepages = true;
                    break;
                }
                
                // When _rowListCounter equals _rowLists every steel row has been drawn: material
                // is marked done and the page-break flag cleared. continue re-tests the loop
                // condition, which now fails because _allMaterialPrinted is true.
                if (_rowListCounter == _rowLists)
                {
                    _thingGroupCounter++;
                    _allMaterialPrinted = true;
                    _morepages = false;
                    continue;
                    
                }
                
                // The two result tables are read fresh on every pass. From how they are printed:
                // summary column 0 is the profile text, column 1 an amount text and column 2 a
                // dimension text; sumAry column 0 is printed as kg, column 6 as the unit price and
                // column 7 as the row amount.
                String[,] summary = _theSpecObject.ResultStrings;
                float[,] sumAry = _theSpecObject.ResultFloats;

                
                // Runs while _rowListCounter is at most the row count of summary (upper bound plus
                // one); in practice the _rowLists test below is what ends it, and _rowListCounter
                // persists so the next page resumes at the next unprinted row.
                while (_rowListCounter <= (summary.GetUpperBound(0) + 1))
                {
                    // Same 37-row page limit as the outer loop; after this break the outer loop's
                    // own check at the top also sees 37 and leaves.
                    if (_printedRows.Equals(37))
                    {
                        _morepages = true;
                        break;
                    }
                    
                    // Completion inside the inner loop: break returns to the outer loop, whose
                    // condition then fails because _allMaterialPrinted is now true.
                    if (_rowListCounter == _rowLists)
                    {
                        _thingGroupCounter++;
                        _allMaterialPrinted = true;
                        _morepages = false;
                        break;
                    }
                    
                    // yPos advances before drawing, so the first row sits one heading height plus
                    // 5 below the heading at 120.
                    yPos += _headFont.GetHeight() + 5;
                    // The price unit comes from the SteelPriceKrm flag, so every row on the page
                    // uses the same branch; the string is also appended after the unit price.
                    String typeOfCost = (_theSpecObject.SteelPriceKrm == true) ? "kr/m" : "kr/kg";
                    if(typeOfCost == "kr/m")
                    {
                        // kr/m layout: profile, unit price, dimension, whole metres with "m á",
                        // unit price with unit, and the row amount from column 7.
                        ev.Graphics.DrawString(summary[_rowListCounter, 0], _docFont, Brushes.Black, 30, yPos);
                        ev.Graphics.DrawString(string.Format("{0:N2}",
                            sumAry[_rowListCounter, 6]).PadLeft(10, ' '), _docFont, Brushes.Black, 230, yPos);
                        ev.Graphics.DrawString(summary[_rowListCounter, 2].PadLeft(10, ' '),
                        _docFont, Brushes.Black, 310, yPos);
                        if (!string.IsNullOrWhiteSpace(sumAry[_rowListCounter, 2].ToString()))
                        {
                            // The (int) cast binds before the division, so the float is truncated
                            // and then integer-divided by 1000: a value of 6500 gives 6 and 6999
                            // also gives 6; anything under 1000 gives 0.
                            count = ((int)sumAry[_rowListCounter, 2] / 1000);
                        }

                        // The metre count is padded to two characters so one- and two-digit counts
                        // line up before "m á".
                        ev.Graphics.DrawString(count.ToString().PadLeft(2, ' ') + "m á ", _docFont, Brushes.Black, 440, yPos);
                        ev.Graphics.DrawString(string.Format("{0:N2}",
                            sumAry[_rowListCounter, 6]).PadLeft(10, ' ') + typeOfCost, _docFont, Brushes.Black, 520, yPos);
                        // Row cost is whole metres times unit price, for example 6 × 85.5 = 513;
                        // that product feeds _costValues, while the amount column on the page
                        // shows column 7 instead.
                        _costValue = (int)sumAry[_rowListCounter, 2] / 1000;
                        _costValue *= sumAry[_rowListCounter, 6];
                        ev.Graphics.DrawString(string.Format("{0:N0}",
                            sumAry[_rowListCounter, 7]).PadLeft(11, ' '), _docFont, Brushes.Black, 658, yPos);
                        _costValues += _costValue;
                        // Weight from column 0 is accumulated whatever the price unit, because the
                        // closing kilo-price line divides by _weightSteelkg.
                        _weightSteelkg += sumAry[_rowListCounter, 0];
                    }
                    else
                    {
                        if(typeOfCost == "kr/kg")
                        {
                            // kr/kg layout: profile, amount text, dimension, weight with "kg á",
                            // unit price with unit and the row amount from column 7.
                            ev.Graphics.DrawString(summary[_rowListCounter, 0], _docFont, Brushes.Black, 30, yPos);
                            #region KC-profil edge during amount
                            // Rows whose profile text is exactly "KC" get their amount text at x
                            // 145 instead of 210; every other profile uses 210.
                            if (summary[_rowListCounter, 0] == "KC")
                            {
                                // The {0:N2} format has no effect on a string argument, so the
                                // amount text is drawn exactly as stored in summary column 1.
                                ev.Graphics.DrawString(string.Format("{0:N2}",
                                    summary[_rowListCounter, 1]), _docFont, Brushes.Black, 145, yPos);
                            }
                            else
                            {
                                ev.Graphics.DrawString(string.Format("{0:N2}",
                                    summary[_rowListCounter, 1]), _docFont, Brushes.Black, 210, yPos);
                            }
                            #endregion
                            #region Adjustments to dimensions if its too long
                            // Dimension text longer than 12 characters is cut to its first 12 and
                            // trimmed, and drawn at x 350 instead of 340; for example "HEA 200
                            // S355J2" (14 characters) prints as "HEA 200 S355".
                            if (summary[_rowListCounter, 2].Length > 12)
                            {
                                String sizeTooLong = summary[_rowListCounter, 2];
                                sizeTooLong = sizeTooLong.Substring(0, 12).Trim();
                                ev.Graphics.DrawString(sizeTooLong, _docFont, Brushes.Black, 350, yPos);
                            }
                            else
                            {
                                ev.Graphics.DrawString(summary[_rowListCounter, 2], _docFont, Brushes.Black, 340, yPos);
                            }
                            #endregion
                            // Weight from column 0 is shown with two decimals, right-padded to 10
                            // characters, followed by " kg á ".
                            ev.Graphics.DrawString(string.Format("{0:N2}",
                            sumAry[_rowListCounter, 0]).PadLeft(10, ' ') + " kg á ", _docFont, Brushes.Black, 430, yPos);
                            ev.Graphics.DrawString(string.Format("{0:N2}",
                            sumAry[_rowListCounter, 6]).PadLeft(10, ' ') + " " + typeOfCost, _docFont, Brushes.Black, 520, yPos);
                            ev.Graphics.DrawString(string.Format("{0:N0}",
                                sumAry[_rowListCounter, 7]).ToString().PadLeft(11, ' '), _docFont, Brushes.Black, 658, yPos);
                            // Row cost is weight times unit price, for example 120 kg × 14.5 kr/kg
                            // = 1740, added to the section sum in _costValues.
                            _costValues += sumAry[_rowListCounter, 0] * sumAry[_rowListCounter, 6];
                            _weightSteelkg += sumAry[_rowListCounter, 0];
                        }
                            
                        
                    }

                    // The row index and the page row count advance together after each drawn row;
                    // only _printedRows is reset when a new page starts.
                    _rowListCounter++;
                    _printedRows++;
                    
                }
            }

            #endregion
            #region Total cost for steel material
            // One body-font line plus 5 of space separates the last steel row from the totals
            // block.
            yPos += _docFont.GetHeight() + 5;

            // The steel totals block runs once: it needs the material rows finished, room on the
            // page, no pending break, and _velmeNixPrinted still false, which is set at the end of
            // the block.
            if (_printedRows < 37 && _allMaterialPrinted && _velmeNixPrinted == false && !_morepages)
            {
                #region discount to summary if there is one

                // A positive Discount adds a line with the percentage (Discount converted to text
                // and parsed back) and the value of result slot 0 in the amount column, both at
                // the current yPos.
                if (_theSpecObject.Discount > 0)
                {
                    ev.Graphics.DrawString("Orderrabatt", _docFont, Brushes.Black, 30, yPos);
                    ev.Graphics.DrawString(string.Format("{0:N0}",
                            Convert.StringToFloat(_theSpecObject.Discount.ToString())).PadLeft(13, ' ') + "%",
                        _docFont, Brushes.Black, 50, yPos);
                    ev.Graphics.DrawString(string.Format("{0:N0}",
                            Convert.StringToFloat(_theSpecObject.GetTheResult(0))).PadLeft(11, ' '), _docFont, Brushes.Black,
                        658, yPos);
                }
                #endregion
                #region Kontroll av utfall på spill dimension
                // Result slot 7 is compared as text with "0"; any other text is parsed and drawn
                // 20 below, on the line labelled "Spill".
                if (_theSpecObject.GetTheResult(7) != "0")
                {
                    ev.Graphics.DrawString(string.Format("{0:N0}",
                            Convert.StringToFloat(_theSpecObject.GetTheResult(7))).PadLeft(11, ' '),
                            _docFont, Brushes.Black, 658, yPos + 20);
                    ev.Graphics.DrawString("Spill",
                        _docFont, Brushes.Black, 30, yPos + 20);
                }
                #endregion
                // _tempval is seeded from hour-cost slot 2 and becomes the markup base: it later
                // gains result slot 6 when that is non-empty, and result slot 0. _tempAdd is given
                // the same starting value.
                _tempval = Convert.StringToFloat(_theSpecObject.GetTheHourCostAry(2));
                _tempAdd = _tempval;
                ev.Graphics.DrawString("Fraktkostnad", _docFont, Brushes.Black, 30, yPos + 40);
                // The freight line takes one row; the amount for it is drawn after the try block
                // below.
                _printedRows++;

                #region Check if packeinstruction is null
                // _costValue is built from hour-cost slot 2, plus result slot 6 when that slot
                // holds non-empty text; null and empty both give hour-cost slot 2 alone. A parse
                // failure is logged and drawing continues with whatever was set.
                try
                {
                    if (_theSpecObject.GetTheResult(6) == null)
                    {
                        _costValue = 0;
                        _costValue += Convert.StringToFloat(_theSpecObject.GetTheHourCostAry(2)) + 0;
                    }
                    else
                    {
                        _costValue = 0;
                        if (_theSpecObject.GetTheResult(6) == "")
                        {
                            _costValue = Convert.StringToFloat(_theSpecObject.GetTheHourCostAry(2));
                        }
                        else
                        {
                            _costValue = Convert.StringToFloat(_theSpecObject.GetTheHourCostAry(2)) +
                         Convert.StringToFloat(_theSpecObject.GetTheResult(6));

                            // Only a non-empty slot 6 is added into the markup base; null or empty
                            // leaves _tempval at the hour-cost value.
                            _tempval += Convert.StringToFloat(_theSpecObject.GetTheResult(6));
                        }


                    }
                }
                catch (Exception ex)
                {
                    _theLogger.Debug(ex, "Materials, 1299", true);
                }
                #endregion
                // The freight amount column shows a padded "0" when result slot 6 is empty text,
                // otherwise slot 6 parsed and formatted with no decimals.
                ev.Graphics.DrawString(_theSpecObject.GetTheResult(6) == ""
                    ? "0".PadLeft(10, ' ')
                    : string.Format("{0:N0}",
                        Convert.StringToFloat(_theSpecObject.GetTheResult(6))).PadLeft(11, ' '),
                    _docFont, Brushes.Black, 658, yPos + 40);


                // A non-zero grossistPrice adds a bold line at the current yPos with that price in
                // the amount column and takes one row.
                if (_theSpecObject.grossistPrice != 0)
                {
                    ev.Graphics.DrawString("Pris från grossist:", _headFont, Brushes.Black, 30, yPos);
                    ev.Graphics.DrawString(string.Format("{0:N0}", _theSpecObject.grossistPrice).PadLeft(11, ' '),
                        _headFont, Brushes.Black, 658, yPos);
                    _printedRows++;
                    _costValues = _theSpecObject.grossistPrice;
                }

                // Completes the markup base by adding result slot 0; for example 500 (hour cost) +
                // 200 (slot 6) + 10000 (slot 0) = 10700.
                _tempval += Convert.StringToFloat(_theSpecObject.GetTheResult(0));
                // The markup label and percentage text appear only for a non-zero
                // priceIncrease[0], but the row is counted either way.
                if (_theSpecObject.priceIncrease[0] != 0)
                {
                    ev.Graphics.DrawString("Påslag", _docFont, Brushes.Black, 30, yPos + 60);
                    ev.Graphics.DrawString(_theSpecObject.priceIncrease[0] + "% av " + string.Format("{0:N0}",
                                               _tempval) + " kr", _docFont, Brushes.Black, 330, yPos + 60);

                }
                _printedRows++;
                #region Summation
                try
                {

                    // The base moves into _costValues and _tempval is replaced by the markup
                    // amount, priceIncrease[0] / 100 times the base; failures are logged and the
                    // old values stay.
                    _costValues = _tempval;
                    _tempval = (_theSpecObject.priceIncrease[0] / 100) * _tempval;

                }
                catch (Exception ex)
                {
                    _theLogger.Debug(ex, "Summary 1337", true);
                }
                #endregion
                // The markup amount is drawn in the amount column even when it is zero.
                ev.Graphics.DrawString(string.Format("{0:N0}", _tempval).PadLeft(11, ' '), _docFont, Brushes.Black,
                    658, yPos + 60);
                ev.Graphics.DrawString("Summa", _docFont, Brushes.Black, 600, yPos + 90);
                ev.Graphics.DrawLine(pen, 660, yPos + 80, 750, yPos + 80);
                // The section sum is markup plus base, drawn bold at yPos + 90 under a rule at
                // yPos + 80.
                _costValue = _tempval + _costValues;
                ev.Graphics.DrawString(string.Format("{0:N0}", _costValue).PadLeft(11, ' '), _headFont, Brushes.Black,
                    658, yPos + 90);
                _printedRows++;
                // Advances 130 past the totals block so the next section starts below the sum.
                yPos += 40 + 90;

                // Marks the block done and clears the scratch fields; because _costValue is zeroed
                // here, the running total that later sections add to starts from zero.
                _velmeNixPrinted = true;
                _costValue = 0;
                _tempval = 0;
                _tempAdd = 0;

            }
            #endregion

            #region Own material
            // The own-profile section needs at least one thing group, no finished flag, room on
            // the page and no pending break.
            if (!_ownProductsPrinted && _printedRows < 37 && !_morepages && _theSpecObject.CountThingGroups >= 1)
            {
                #region Check if group is empty and jump to next one
                // A first group named "*" is stepped over when more than one group exists; with a
                // single group it is kept.
                if (_theSpecObject.getThingGroup(_ownGroupCounter).GroupName == "*" && _theSpecObject.CountThingGroups > 1)
                {
                    _ownGroupCounter++;
                }
                // Skips groups without own products. If the counter reaches CountThingGroups it is
                // stepped back one and the section marked done, so later getThingGroup calls stay
                // in range; with three empty groups the counter goes 0, 1, 2, 3 and ends at 2.
                while (_theSpecObject.getThingGroup(_ownGroupCounter).theOwns.Count == 0)
                {
                    _ownGroupCounter++;
                    if (_ownGroupCounter == _theSpecObject.CountThingGroups)
                    {
                        _ownGroupCounter--;
                        _ownProductsPrinted = true;
                        break;
                    }
                }
                #endregion
                // Only a group that really holds own products is printed; otherwise the else
                // branch at the end marks the section done.
                if (_theSpecObject.getThingGroup(_ownGroupCounter).theOwns.Count != 0)
                {
                    if (_printedRows < 37 && _allMaterialPrinted == true && _ownProductsPrinted == false && !_morepages)
                    {

                        // Two layouts follow. At the top of a fresh page (_printedRows of 0) the
                        // loop allows up to 50 rows; after earlier content on the same page it
                        // stops once rows exceed 37.
                        if (_printedRows == 0)
                        {
                            ev.Graphics.DrawString("Egna profiler", _headFont, Brushes.Black, 30, yPos);
                            ev.Graphics.DrawLine(pen, 30, yPos + 18, 640, yPos + 18);
                            // Walks groups from _ownGroupCounter and items from
                            // _tmpOwnProductsCounter; both persist in fields, so a page break
                            // resumes at the next unprinted item.
                            while (_ownGroupCounter != _theSpecObject.CountThingGroups)
                            {
                                // Over 50 rows on a fresh page ends the page; the check runs
                                // before the next group's items are drawn.
                                if (_printedRows > 50)
                                {
                                    _morepages = true;
                                    break;
                                }
                                while (_theSpecObject.getThingGroup(_ownGroupCounter).theOwns.Count != _tmpOwnProductsCounter)
                                {
                                    // An item whose length text is exactly "0" is priced "kr/st";
                                    // any other length text, including empty, is priced "kr/kg".
                                    String typeOfCost = _theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).length == "0" ? "kr/st" : "kr/kg";
                                    if (_theSpecObject.getThingGroup(_ownGroupCounter).theOwns.Count != 0)
                                    {
                                        if (typeOfCost == "kr/st")
                                        {
                                            // kr/st layout: note in the heading font at yPos + 20,
                                            // then profile and dimension, quality, weight, amount
                                            // with "st á", unit price and row price at yPos + 40,
                                            // and a markup line at yPos + 65.
                                            ev.Graphics.DrawString(_theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).note,
                                                       _headFont, Brushes.Black, 30, yPos + 20);
                                            ev.Graphics.DrawString(
                                                _theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).profile + " " +
                                                _theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).dimension, _docFont, Brushes.Black
                                                , 30, yPos + 40);
                                            ev.Graphics.DrawString(
                                                _theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).quality, _docFont, Brushes.Black, 210
                                                , yPos + 40);
                                            ev.Graphics.DrawString(
                                                String.Format("{0:N0}", Convert.StringToFloat(_theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).weight)) + " kg", _docFont, Brushes.Black,
                                                380, yPos + 40);
                                            if (_theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).length != "0")
                                            {
                                                ev.Graphics.DrawString(
                                                  _theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).length.PadLeft(10, ' '), _docFont, Brushes.Black, 350, yPos + 40);
                                                ev.Graphics.DrawString(" mm ", _docFont, Brushes.Black, 375, yPos + 40);
                                            }

                                            // The amount text is padded to 10 characters so "st á"
                                            // lines up before the unit price column at x 520.
                                            ev.Graphics.DrawString(
                                                _theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).amount.PadLeft(10, ' ') + " st á", _docFont, Brushes.Black,
                                                420, yPos + 40);
                                            ev.Graphics.DrawString(String.Format("{0:N0}", _theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).unitPrice).PadLeft(10, ' ') + typeOfCost, _docFont,
                                                Brushes.Black, 520, yPos + 40);
                                            ev.Graphics.DrawString(String.Format("{0:N0}", _theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).rowPrice).PadLeft(10, ' '), _docFont, Brushes.Black,
                                                658,
                                                yPos + 40);
                                            ev.Graphics.DrawString("Påslag", _docFont, Brushes.Black, 30, yPos + 65);
                                            // Markup percent is rowAddition / rowPrice × 100,
                                            // computed in float; when both are zero the percent is
                                            // forced to 0 instead of dividing 0 by 0. For example
                                            // 150 / 1000 = 0.15, shown as 15.0 % of 1000.
                                            if (_theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).rowAddition == 0 &&
                                                _theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).rowPrice == 0)
                                            {
                                                _tempval = 0;
                                                _tempAdd = 0;
                                            }
                                            else
                                            {
                                                _tempval = (float)_theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).rowAddition /
                                                (float)_theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).rowPrice;

                                            }
                                            _tempval *= 100;
                                            _tempAdd += _tempval;
                                            // _costValue accumulates rowPrice plus rowAddition for
                                            // every item, across pages, and is printed as the
                                            // section sum once all groups are done.
                                            _costValue = _costValue +
                                                         _theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).rowPrice +
                                                         _theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).rowAddition;
                                            ev.Graphics.DrawString(String.Format("{0:N1}", _tempval) + " % av " + String.Format("{0:N0}", _theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).rowPrice) + " kr ", _docFont, Brushes.Black, 330,
                                               yPos + 65);
                                            ev.Graphics.DrawString(String.Format("{0:N0}", _theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).rowAddition).PadLeft(10, ' '), _docFont, Brushes.Black,
                                                658, yPos + 65);

                                            // Each item block takes one body-font height plus 60
                                            // vertically and counts as 5 rows against the page
                                            // limit.
                                            yPos += _docFont.GetHeight() + 60;
                                            _printedRows += 5;
                                        }
                                        else
                                        {
                                            // kr/kg layout differs from kr/st: the amount is shown
                                            // with "st" at x 280, the weight carries "kg á", and
                                            // the weight is added to _weightSteelkg.
                                            ev.Graphics.DrawString(_theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).note,
                                                       _headFont, Brushes.Black, 30, yPos + 20);
                                            ev.Graphics.DrawString(
                                                _theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).profile + " " +
                                                _theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).dimension, _docFont, Brushes.Black
                                                , 30, yPos + 40);
                                            ev.Graphics.DrawString(
                                                _theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).quality, _docFont, Brushes.Black, 210
                                                , yPos + 40);
                                            ev.Graphics.DrawString(
                                                _theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).amount + " st", _docFont, Brushes.Black,
                                                280, yPos + 40);
                                            if (_theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).length != "0")
                                            {
                                                ev.Graphics.DrawString(
                                                    _theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).length.PadLeft(10, ' '), _docFont, Brushes.Black,
                                                    300, yPos + 40);
                                                ev.Graphics.DrawString(" mm ", _docFont, Brushes.Black, 375, yPos + 40);
                                            }
                                            ev.Graphics.DrawString(String.Format("{0:N0}", Convert.StringToFloat(_theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).weight)).PadLeft(10, ' ') + " kg á ", _docFont, Brushes.Black,
                                                420, yPos + 40);

                                            ev.Graphics.DrawString(String.Format("{0:N0}", _theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).unitPrice).PadLeft(10, ' ') + typeOfCost, _docFont,
                                                Brushes.Black, 520, yPos + 40);
                                            ev.Graphics.DrawString(String.Format("{0:N0}", _theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).rowPrice).PadLeft(10, ' '), _docFont, Brushes.Black,
                                                658,
                                                yPos + 40);

                                            // Own kr/kg items join the steel weight, so they raise
                                            // the divisor of the closing kilo-price line.
                                            _weightSteelkg += Convert.StringToFloat(_theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).weight);

                                            ev.Graphics.DrawString("Påslag", _headFont, Brushes.Black, 30, yPos + 65);
                                            if (_theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).rowAddition == 0 &&
                                                _theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).rowPrice == 0)
                                            {
                                                _tempval = 0;
                                                _tempAdd = 0;
                                            }
                                            else
                                            {
                                                _tempval = (float)_theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).rowAddition /
                                                (float)_theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).rowPrice;
                                            }
                                            _tempval *= 100;
                                            _tempAdd += _tempval;
                                            _costValue = _costValue +
                                                         _theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).rowPrice +
                                                         _theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).rowAddition;
                                            ev.Graphics.DrawString(String.Format("{0:N1}", _tempval) + " % av " + String.Format("{0:N0}", _theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).rowPrice) + " kr ", _docFont, Brushes.Black, 330,
                                               yPos + 65);
                                            ev.Graphics.DrawString(String.Format("{0:N0}", _theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).rowAddition).PadLeft(10, ' '), _docFont, Brushes.Black,
                                                658, yPos + 65);
                                            yPos += _docFont.GetHeight() + 60;
                                            _printedRows += 5;
                                        }
                                    }
                                    // The item index advances after every item; a row count over
                                    // 50 breaks out of the item loop, and the group loop's own
                                    // check then ends the page.
                                    _tmpOwnProductsCounter++;
                                    if (_printedRows > 50)
                                    {
                                        _morepages = true;
                                        break;
                                    }
                                }

                                // When the current group's items are all drawn, the next group
                                // starts at item 0; after the last group the page-break flag is
                                // cleared and the loop left.
                                if (_theSpecObject.getThingGroup(_ownGroupCounter).theOwns.Count == _tmpOwnProductsCounter)
                                {
                                    _ownGroupCounter++;
                                    _tmpOwnProductsCounter = 0;
                                    if (_ownGroupCounter == _theSpecObject.CountThingGroups)
                                    {
                                        _morepages = false;
                                        break;
                                    }
                                }
                            }
                            // The sum is drawn only when the section finished on this page: yPos
                            // is pulled up 40 and the sum drawn at +95, so the net gap below the
                            // last item is 55.
                            if (_morepages == false)
                            {
                                yPos -= 40;
                                ev.Graphics.DrawString("Summa", _docFont, Brushes.Black, 600, yPos + 95);
                                ev.Graphics.DrawLine(pen, 660, yPos + 85, 750, yPos + 85);
                                ev.Graphics.DrawString(string.Format("{0:N0}", _costValue).PadLeft(10, ' '),
                                    _headFont, Brushes.Black, 658, yPos + 95);
                                _printedRows++;
                                // Marks the section done and moves 135 down from the adjusted
                                // position for the next section.
                                _ownProductsPrinted = true;
                                yPos += 40 + 95;
                            }
                        }
                        else
                        {
                            // Continuation layout for a page that already holds other content:
                            // same item blocks, but rows over 37 end the page.
                            ev.Graphics.DrawString("Egna profiler", _headFont, Brushes.Black, 30, yPos);
                            ev.Graphics.DrawLine(pen, 30, yPos + 18, 640, yPos + 18);
                            while (_ownGroupCounter != _theSpecObject.CountThingGroups)
                            {
                                // Over 37 rows ends the page here, a lower limit than the 50 used
                                // at the top of a fresh page.
                                if (_printedRows > 37)
                                {
                                    _morepages = true;
                                    break;
                                }
                                while (_theSpecObject.getThingGroup(_ownGroupCounter).theOwns.Count != _tmpOwnProductsCounter)
                                {
                                    String typeOfCost = _theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).length == "0" ? "kr/st" : "kr/kg";
                                    if (_theSpecObject.getThingGroup(_ownGroupCounter).theOwns.Count != 0)
                                    {
                                        if (typeOfCost == "kr/st")
                                        {
                                            ev.Graphics.DrawString(_theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).note,
                                                       _headFont, Brushes.Black, 30, yPos + 20);
                                            ev.Graphics.DrawString(
                                                _theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).profile + " " +
                                                _theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).dimension, _docFont, Brushes.Black
                                                , 30, yPos + 40);
                                            ev.Graphics.DrawString(
                                                _theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).quality, _docFont, Brushes.Black, 210
                                                , yPos + 40);
                                            ev.Graphics.DrawString(
                                                String.Format("{0:N0}", Convert.StringToFloat(_theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).weight)) + " kg", _docFont, Brushes.Black,
                                                380, yPos + 40);
                                            if (_theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).length != "0")
                                            {
                                                ev.Graphics.DrawString(
                                                  _theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).length.PadLeft(10, ' '), _docFont, Brushes.Black, 350, yPos + 40);
                                                ev.Graphics.DrawString(" mm ", _docFont, Brushes.Black, 375, yPos + 40);
                                            }

                                            ev.Graphics.DrawString(
                                                _theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).amount.PadLeft(10, ' ') + " st á", _docFont, Brushes.Black,
                                                420, yPos + 40);
                                            ev.Graphics.DrawString(String.Format("{0:N0}", _theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).unitPrice).PadLeft(10, ' ') + typeOfCost, _docFont,
                                                Brushes.Black, 520, yPos + 40);
                                            ev.Graphics.DrawString(String.Format("{0:N0}", _theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).rowPrice).PadLeft(10, ' '), _docFont, Brushes.Black,
                                                658,
                                                yPos + 40);
                                            ev.Graphics.DrawString("Påslag", _headFont, Brushes.Black, 30, yPos + 65);
                                            if (_theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).rowAddition == 0 &&
                                                _theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).rowPrice == 0)
                                            {
                                                _tempval = 0;
                                                _tempAdd = 0;
                                            }
                                            else
                                            {
                                                _tempval = (float)_theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).rowAddition /
                                                (float)_theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).rowPrice;
                                            }
                                            _tempval *= 100;
                                            _tempAdd += _tempval;
                                            _costValue = _costValue +
                                                         _theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).rowPrice +
                                                         _theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).rowAddition;
                                            ev.Graphics.DrawString(String.Format("{0:N1}", _tempval) + " % av " + String.Format("{0:N0}", _theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).rowPrice) + " kr ", _docFont, Brushes.Black, 330,
                                                yPos + 65);
                                            ev.Graphics.DrawString(String.Format("{0:N0}", _theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).rowAddition).PadLeft(10, ' '), _docFont, Brushes.Black,
                                                658, yPos + 65);
                                            yPos += _docFont.GetHeight() + 60;
                                            _printedRows += 5;
                                        }
                                        else
                                        {
                                            ev.Graphics.DrawString(_theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).note,
                                                       _headFont, Brushes.Black, 30, yPos + 20);
                                            ev.Graphics.DrawString(
                                                _theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).profile + " " +
                                                _theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).dimension, _docFont, Brushes.Black
                                                , 30, yPos + 40);
                                            ev.Graphics.DrawString(
                                                _theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).quality, _docFont, Brushes.Black, 210
                                                , yPos + 40);
                                            // In this layout the kr/kg amount is drawn at x 295,
                                            // and the length text carries " mm" itself at x 300.
                                            ev.Graphics.DrawString(
                                                _theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).amount + " st", _docFont, Brushes.Black,
                                                295, yPos + 40);
                                            if (_theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).length != "0")
                                            {
                                                ev.Graphics.DrawString(
                                                    _theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).length.PadLeft(10, ' ') + " mm", _docFont, Brushes.Black,
                                                    300, yPos + 40);
                                            }
                                            ev.Graphics.DrawString(String.Format("{0:N0}", Convert.StringToFloat(_theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).weight)).PadLeft(10, ' ') + " kg á ", _docFont, Brushes.Black,
                                                420, yPos + 40);

                                            ev.Graphics.DrawString(String.Format("{0:N0}", _theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).unitPrice).PadLeft(10, ' ') + typeOfCost, _docFont,
                                                Brushes.Black, 520, yPos + 40);
                                            ev.Graphics.DrawString(String.Format("{0:N0}", _theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).rowPrice).PadLeft(10, ' '), _docFont, Brushes.Black,
                                                658,
                                                yPos + 40);

                                            _weightSteelkg += Convert.StringToFloat(_theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).weight);

                                            ev.Graphics.DrawString("Påslag", _headFont, Brushes.Black, 30, yPos + 65);
                                            if (_theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).rowAddition == 0 &&
                                                _theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).rowPrice == 0)
                                            {
                                                _tempval = 0;
                                                _tempAdd = 0;
                                            }
                                            else
                                            {
                                                _tempval = (float)_theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).rowAddition /
                                                (float)_theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).rowPrice;
                                            }
                                            _tempval *= 100;
                                            _tempAdd += _tempval;
                                            _costValue = _costValue +
                                                         _theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).rowPrice +
                                                         _theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).rowAddition;
                                            ev.Graphics.DrawString(String.Format("{0:N1}", _tempval) + " % av " + String.Format("{0:N0}", _theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).rowPrice) + " kr ", _docFont, Brushes.Black, 330,
                                                yPos + 65);
                                            ev.Graphics.DrawString(String.Format("{0:N0}", _theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).rowAddition).PadLeft(10, ' '), _docFont, Brushes.Black,
                                                658, yPos + 65);
                                            yPos += _docFont.GetHeight() + 60;
                                            _printedRows += 5;
                                        }
                                    }
                                    _tmpOwnProductsCounter++;
                                    if (_printedRows > 37)
                                    {
                                        _morepages = true;
                                        break;
                                    }
                                }

                                // Same group hand-off as the fresh-page layout: reset the item
                                // index, advance the group, and clear the break flag after the
                                // last group.
                                if (_theSpecObject.getThingGroup(_ownGroupCounter).theOwns.Count == _tmpOwnProductsCounter)
                                {
                                    _ownGroupCounter++;
                                    _tmpOwnProductsCounter = 0;
                                    if (_ownGroupCounter == _theSpecObject.CountThingGroups)
                                    {
                                        _morepages = false;
                                        break;
                                    }
                                }
                            }
                            // As above, the sum appears only when every group finished on this
                            // page.
                            if (_morepages == false)
                            {
                                yPos -= 40;
                                ev.Graphics.DrawString("Summa", _docFont, Brushes.Black, 600, yPos + 95);
                                ev.Graphics.DrawLine(pen, 660, yPos + 85, 750, yPos + 85);
                                ev.Graphics.DrawString(string.Format("{0:N0}", _costValue).PadLeft(10, ' '),
                                    _headFont, Brushes.Black, 658, yPos + 95);
                                _printedRows++;
                                _ownProductsPrinted = true;
                                yPos += 40 + 95;
                            }
                        }
                    }
                }
                else
                {
                    // No group holds own products, so the section is marked done and any break
                    // flag cleared.
                    _ownProductsPrinted = true;
                    _morepages = false;
                }
            }
            #endregion

            #region Machine costs
            // With no machines the whole section is skipped and marked done in the else branch.
            if (_theSpecObject.CountMachines != 0)
            {
                // Machines allow up to 37 rows inclusive and need material done, no finished flag
                // and no pending break.
                if (_printedRows <= 37 && _allMaterialPrinted == true && _machineCostCalcPrinted == false && !_morepages)
                {

                    // The fresh-page and continuation branches draw the same layout; both zero
                    // _costValues when the section starts on a page.
                    if (_printedRows == 0)
                    {
                        ev.Graphics.DrawString("Maskinkostnader", _headFont, Brushes.Black, 30,
                            yPos);
                        ev.Graphics.DrawLine(pen, 30, yPos + 18, 640, yPos + 18);
                        _costValues = 0;

                        // A leading group named "*" that has no machines is stepped over before
                        // the loop.
                        if (_theSpecObject.getThingGroup(_machineGroupCounter).GroupName == "*" && _theSpecObject.getThingGroup(_machineGroupCounter).theMachines.Count == 0)
                        {
                            _machineGroupCounter++;
                        }

                        // _machineCounter counts machines over all groups and decides when the
                        // section ends, while _tmpMachineCounter indexes within the current group;
                        // both persist across pages.
                        while (_machineCounter != _theSpecObject.CountMachines)
                        {

                            // 37 or more rows ends the page before the next machine is drawn.
                            if (_printedRows >= 37)
                            {
                                _morepages = true;
                                break;
                            }

                            // When the current group is exhausted, move to the next one and skip
                            // every following group that has no machines.
                            if (_theSpecObject.getThingGroup(_machineGroupCounter).theMachines.Count == _tmpMachineCounter)
                            {
                                _machineGroupCounter++;
                                _tmpMachineCounter = 0;
                                // Steps past every empty group; it relies on a later group holding
                                // machines, which holds while _machineCounter is below
                                // CountMachines.
                                while (_theSpecObject.getThingGroup(_machineGroupCounter).theMachines.Count == 0)
                                {
                                    _machineGroupCounter++;
                                }

                            }
                            if (_theSpecObject.getThingGroup(_machineGroupCounter).theMachines.Count != 0)
                            {
                                // Each machine takes four lines: name and notes at yPos + 20,
                                // amount and machine time at +40, setup at +60 and running setup
                                // at +80.
                                ev.Graphics.DrawString(_theSpecObject.getThingGroup(_machineGroupCounter).getMachine(_tmpMachineCounter).machineName,
                                   _headFont, Brushes.Black, 30,
        yPos + 20);
                                ev.Graphics.DrawString(_theSpecObject.getThingGroup(_machineGroupCounter).getMachine(_tmpMachineCounter).notes,
                                   _headFont, Brushes.Black, 150,
        yPos + 20);
                                ev.Graphics.DrawString("Antal ", _docFont, Brushes.Black, 30, yPos + 40);
                                ev.Graphics.DrawString(_theSpecObject.getThingGroup(_machineGroupCounter).getMachine(_tmpMachineCounter).amount.ToString(), _docFont,
                                    Brushes.Black, 80, yPos + 40);

                                // Each machine adds 4 rows: one here and one after each of the
                                // three cost lines.
                                _printedRows++;
                                ev.Graphics.DrawString("Maskintid ", _docFont, Brushes.Black, 150, yPos + 40);
                                ev.Graphics.DrawString(_theSpecObject.getThingGroup(_machineGroupCounter).getMachine(_tmpMachineCounter).machineTime + " min á " +
                                    String.Format("{0:N2}", _theSpecObject.getThingGroup(_machineGroupCounter).getMachine(_tmpMachineCounter).hourCostPrice) + " kr/timma", _docFont, Brushes.Black, 330,
                                    yPos +
                                    40);
                                // Machine time amount is the per-unit cost times the machine
                                // amount, for example mCost 250 × amount 4 = 1000; the two setup
                                // lines use the same pattern.
                                ev.Graphics.DrawString(String.Format("{0:N0}", _theSpecObject.getThingGroup(_machineGroupCounter).getMachine(_tmpMachineCounter).mCost *
                                    _theSpecObject.getThingGroup(_machineGroupCounter).getMachine(_tmpMachineCounter).amount).PadLeft(10, ' '), _docFont, Brushes.Black, 658,
                                    yPos +
                                    40);

                                _printedRows++;
                                ev.Graphics.DrawString("Ställtid", _docFont, Brushes.Black, 150, yPos + 60);
                                ev.Graphics.DrawString(_theSpecObject.getThingGroup(_machineGroupCounter).getMachine(_tmpMachineCounter).putTime1 + " min á " +
                                     String.Format("{0:N2}", _theSpecObject.getThingGroup(_machineGroupCounter).getMachine(_tmpMachineCounter).hourPutCost1Price) + " kr/timma", _docFont, Brushes.Black, 330,
                                    yPos +
                                    60);
                                ev.Graphics.DrawString(String.Format("{0:N0}", _theSpecObject.getThingGroup(_machineGroupCounter).getMachine(_tmpMachineCounter).mPutCost1 *
                                    _theSpecObject.getThingGroup(_machineGroupCounter).getMachine(_tmpMachineCounter).amount).PadLeft(10, ' '), _docFont, Brushes.Black, 658,
                                    yPos +
                                    60);

                                _printedRows++;
                                ev.Graphics.DrawString("Ställtid drift", _docFont, Brushes.Black, 150, yPos + 80);
                                ev.Graphics.DrawString(_theSpecObject.getThingGroup(_machineGroupCounter).getMachine(_tmpMachineCounter).putTime2 + " min á " +
                                     String.Format("{0:N2}", _theSpecObject.getThingGroup(_machineGroupCounter).getMachine(_tmpMachineCounter).hourPutCost2Price) + " kr/timma", _docFont, Brushes.Black, 330,
                                    yPos +
                                    80);
                                ev.Graphics.DrawString(String.Format("{0:N0}", _theSpecObject.getThingGroup(_machineGroupCounter).getMachine(_tmpMachineCounter).mPutCost2 *
                                    _theSpecObject.getThingGroup(_machineGroupCounter).getMachine(_tmpMachineCounter).amount).PadLeft(10, ' '), _docFont, Brushes.Black, 658,
                                    yPos +
                                    80);

                                _printedRows++;
                                _costValues += _theSpecObject.getThingGroup(_machineGroupCounter).getMachine(_tmpMachineCounter).mPutCost2 +
                                               _theSpecObject.getThingGroup(_machineGroupCounter).getMachine(_tmpMachineCounter).mPutCost1 +
                                               _theSpecObject.getThingGroup(_machineGroupCounter).getMachine(_tmpMachineCounter).mCost;
                                // Each machine block moves yPos down one body-font height plus 65.
                                yPos += _docFont.GetHeight() + 65;
                            }
                            // Both counters advance after each machine, so the group-exhaustion
                            // check at the loop top sees the item index equal the group's count.
                            _tmpMachineCounter++;
                            _machineCounter++;
                        }
                        // Pulls yPos up 50 so the sum at +110 lands 60 below where the next
                        // machine would start.
                        yPos -= 50;
                        // Once every machine is drawn, the section sum is taken from result slot
                        // 1, replacing the accumulated _costValues, and added into _costValue.
                        if (_theSpecObject.CountMachines == _machineCounter && _theSpecObject.CountMachines != 0)
                        {
                            ev.Graphics.DrawString("Summa", _docFont, Brushes.Black, 600, yPos + 110);
                            ev.Graphics.DrawLine(pen, 660, yPos + 100, 750, yPos + 100);
                            try
                            {
                                _costValues = Convert.StringToFloat(_theSpecObject.GetTheResult(1));
                            }
                            catch (Exception ex)
                            {
                                _theLogger.Debug(ex, "Machine costs 1779", true);
                            }
                            ev.Graphics.DrawString(string.Format("{0:N0}", _costValues).PadLeft(10, ' '),
                                _headFont, Brushes.Black,
                                658, yPos + 110);
                            _printedRows++;
                            _costValue += _costValues;
                            _machineCostCalcPrinted = true;

                        }
                        else if (!_morepages)
                        {
                            // Otherwise, if no break is pending, only the sum label and rule are
                            // drawn without an amount, and the section is marked done.
                            ev.Graphics.DrawString("Summa", _docFont, Brushes.Black, 600, yPos + 110);
                            ev.Graphics.DrawLine(pen, 660, yPos + 100, 750, yPos + 100);
                            _printedRows++;
                            _machineCostCalcPrinted = true;

                        }
                        // Moves 140 down past the sum for the next section.
                        yPos += 40 + 100;
                    }
                    else
                    {
                        ev.Graphics.DrawString("Maskinkostnader", _headFont, Brushes.Black, 30,
                            yPos);
                        ev.Graphics.DrawLine(pen, 30, yPos + 18, 640, yPos + 18);
                        _costValues = 0;

                        if (_theSpecObject.getThingGroup(_machineGroupCounter).GroupName == "*" && _theSpecObject.getThingGroup(_machineGroupCounter).theMachines.Count == 0)
                        {
                            _machineGroupCounter++;
                        }

                        while (_machineCounter != _theSpecObject.CountMachines)
                        {

                            if (_printedRows >= 37)
                            {
                                _morepages = true;
                                break;
                            }
                            if (_theSpecObject.getThingGroup(_machineGroupCounter).theMachines.Count == _tmpMachineCounter)
                            {
                                _machineGroupCounter++;
                                _tmpMachineCounter = 0;
                                while (_theSpecObject.getThingGroup(_machineGroupCounter).theMachines.Count == 0)
                                {
                                    _machineGroupCounter++;
                                }

                            }

                            if (_theSpecObject.getThingGroup(_machineGroupCounter).theMachines.Count != 0)
                            {
                                ev.Graphics.DrawString(_theSpecObject.getThingGroup(_machineGroupCounter).getMachine(_tmpMachineCounter).machineName,
                                   _headFont, Brushes.Black, 30,
        yPos + 20);
                                ev.Graphics.DrawString(_theSpecObject.getThingGroup(_machineGroupCounter).getMachine(_tmpMachineCounter).notes,
                                   _headFont, Brushes.Black, 150,
        yPos + 20);
                                ev.Graphics.DrawString("Antal ", _docFont, Brushes.Black, 30, yPos + 40);
                                ev.Graphics.DrawString(_theSpecObject.getThingGroup(_machineGroupCounter).getMachine(_tmpMachineCounter).amount.ToString(), _docFont,
                                    Brushes.Black, 80, yPos + 40);

                                _printedRows++;
                                ev.Graphics.DrawString("Maskintid ", _docFont, Brushes.Black, 150, yPos + 40);
                                ev.Graphics.DrawString(_theSpecObject.getThingGroup(_machineGroupCounter).getMachine(_tmpMachineCounter).machineTime + " min á " +
                                    String.Format("{0:N2}", _theSpecObject.getThingGroup(_machineGroupCounter).getMachine(_tmpMachineCounter).hourCostPrice) + " kr/timma", _docFont, Brushes.Black, 330,
                                    yPos +
                                    40);
                                ev.Graphics.DrawString(String.Format("{0:N0}", _theSpecObject.getThingGroup(_machineGroupCounter).getMachine(_tmpMachineCounter).mCost *
                                    _theSpecObject.getThingGroup(_machineGroupCounter).getMachine(_tmpMachineCounter).amount).PadLeft(10, ' '), _docFont, Brushes.Black, 658,
                                    yPos +
                                    40);

                                _printedRows++;
                                ev.Graphics.DrawString("Ställtid", _docFont, Brushes.Black, 150, yPos + 60);
                                ev.Graphics.DrawString(_theSpecObject.getThingGroup(_machineGroupCounter).getMachine(_tmpMachineCounter).putTime1 + " min á " +
                                    String.Format("{0:N2}", _theSpecObject.getThingGroup(_machineGroupCounter).getMachine(_tmpMachineCounter).hourPutCost1Price) + " kr/timma", _docFont, Brushes.Black, 330,
                                    yPos +
                                    60);
                                ev.Graphics.DrawString(String.Format("{0:N0}", _theSpecObject.getThingGroup(_machineGroupCounter).getMachine(_tmpMachineCounter).mPutCost1 *
                                    _theSpecObject.getThingGroup(_machineGroupCounter).getMachine(_tmpMachineCounter).amount).PadLeft(10, ' '), _docFont, Brushes.Black, 658,
                                    yPos +
                                    60);

                                _printedRows++;
                                ev.Graphics.DrawString("Ställtid drift", _docFont, Brushes.Black, 150, yPos + 80);
                                ev.Graphics.DrawString(_theSpecObject.getThingGroup(_machineGroupCounter).getMachine(_tmpMachineCounter).putTime2 + " min á " +
                                    String.Format("{0:N2}", _theSpecObject.getThingGroup(_machineGroupCounter).getMachine(_tmpMachineCounter).hourPutCost2Price) + " kr/timma", _docFont, Brushes.Black, 330,
                                    yPos +
                                    80);
                                ev.Graphics.DrawString(String.Format("{0:N0}", _theSpecObject.getThingGroup(_machineGroupCounter).getMachine(_tmpMachineCounter).mPutCost2 *
                                    _theSpecObject.getThingGroup(_machineGroupCounter).getMachine(_tmpMachineCounter).amount).PadLeft(10, ' '), _docFont, Brushes.Black, 658,
                                    yPos +
                                    80);

                                _printedRows++;
                                _costValues += _theSpecObject.getThingGroup(_machineGroupCounter).getMachine(_tmpMachineCounter).mPutCost2 +
                                               _theSpecObject.getThingGroup(_machineGroupCounter).getMachine(_tmpMachineCounter).mPutCost1 +
                                               _theSpecObject.getThingGroup(_machineGroupCounter).getMachine(_tmpMachineCounter).mCost;
                                yPos += _docFont.GetHeight() + 65;
                            }
                            _tmpMachineCounter++;
                            _machineCounter++;
                        }
                        yPos -= 50;
                        if (_theSpecObject.CountMachines == _machineCounter && _theSpecObject.CountMachines != 0)
                        {
                            ev.Graphics.DrawString("Summa", _docFont, Brushes.Black, 600, yPos + 110);
                            ev.Graphics.DrawLine(pen, 660, yPos + 100, 750, yPos + 100);
                            try
                            {
                                _costValues = Convert.StringToFloat(_theSpecObject.GetTheResult(1));
                            }
                            catch (Exception ex)
                            {
                                _theLogger.Debug(ex, "Machine Costs 1876", true);
                            }
                            ev.Graphics.DrawString(string.Format("{0:N0}", _costValues).PadLeft(10, ' '),
                                _headFont, Brushes.Black,
                                658, yPos + 110);
                            _printedRows++;
                            _costValue += _costValues;
                            _machineCostCalcPrinted = true;

                        }
                        else if (!_morepages)
                        {
                            ev.Graphics.DrawString("Summa", _docFont, Brushes.Black, 600, yPos + 110);
                            ev.Graphics.DrawLine(pen, 660, yPos + 100, 750, yPos + 100);
                            _printedRows++;
                            _machineCostCalcPrinted = true;

                        }
                        yPos += 40 + 100;
                    }
                }

            }
            else
            {
                _machineCostCalcPrinted = true;
            }

            #endregion
            #region Cutting calculation

            // The cutting section is skipped when processing slots 0, 1 and 2 all start with "0";
            // for example "0,00" starts with "0" and counts as empty.
            if (_theSpecObject.GetTheProcessingAry(0).StartsWith("0") && _theSpecObject.GetTheProcessingAry(1).StartsWith("0") &&
                _theSpecObject.GetTheProcessingAry(2).StartsWith("0"))
            {
                _cuttingCalcPrinted = true;
            }
            // Cutting needs fewer than 35 rows, material done, no finished flag and no pending
            // break.
            if (_printedRows < 35 && _allMaterialPrinted == true && _cuttingCalcPrinted == false && !_morepages)
            {

                if (_printedRows == 0)
                {
                    ev.Graphics.DrawString("Kapning", _headFont, Brushes.Black, 30, yPos);
                    ev.Graphics.DrawLine(pen, 30, yPos + 18, 640, yPos + 18);
                    // Each line sums three processing slots: "Rakkapning" is 0 + 6 + 3,
                    // "Snedkapning" 1 + 7 + 4, "Övrig bearbetning" 2 + 8 + 5. This branch hides a
                    // line when its first slot is exactly "0,00"; the continuation branch compares
                    // with "0".
                    if (_theSpecObject.GetTheProcessingAry(0).ToString() != "0,00")
                    {
                        ev.Graphics.DrawString("Rakkapning", _docFont, Brushes.Black, 30, yPos + 20);
                        ev.Graphics.DrawString(string.Format("{0:N0}",
                            Convert.StringToFloat(_theSpecObject.GetTheProcessingAry(0)) +
                            Convert.StringToFloat(_theSpecObject.GetTheProcessingAry(6)) +
                            Convert.StringToFloat(_theSpecObject.GetTheProcessingAry(3))).PadLeft(10, ' '), _docFont, Brushes.Black,
                            658, yPos + 20);


                    }
                    if (_theSpecObject.GetTheProcessingAry(1) != "0,00")
                    {
                        ev.Graphics.DrawString("Snedkapning", _docFont, Brushes.Black, 30, yPos + 40);
                        ev.Graphics.DrawString(string.Format("{0:N0}",
                            Convert.StringToFloat(_theSpecObject.GetTheProcessingAry(1)) +
                            Convert.StringToFloat(_theSpecObject.GetTheProcessingAry(7)) +
                            Convert.StringToFloat(_theSpecObject.GetTheProcessingAry(4))).PadLeft(10, ' '), _docFont, Brushes.Black,
                            658, yPos + 40);


                    }
                    if (_theSpecObject.GetTheProcessingAry(2) != "0,00")
                    {
                        ev.Graphics.DrawString("Övrig bearbetning", _docFont, Brushes.Black, 30, yPos + 60);
                        ev.Graphics.DrawString(string.Format("{0:N0}",
                            Convert.StringToFloat(_theSpecObject.GetTheProcessingAry(2)) +
                            Convert.StringToFloat(_theSpecObject.GetTheProcessingAry(8)) +
                            Convert.StringToFloat(_theSpecObject.GetTheProcessingAry(5))).PadLeft(10, ' '), _docFont, Brushes.Black,
                            658, yPos + 60);


                    }

                    ev.Graphics.DrawString("Påslag", _docFont, Brushes.Black, 30, yPos + 80);
                    // The markup base is result slot 2; a null slot prints and counts as 0.
                    _tempstr = _theSpecObject.GetTheResult(2);
                    if (_tempstr == null)
                    {
                        _costValues = 0;
                        ev.Graphics.DrawString(_theSpecObject.priceIncrease[1] + " % av " +
                            String.Format("{0:N2}", _costValues) + " kr", _docFont, Brushes.Black, 330,
                            yPos + 80);

                    }
                    else
                    {
                        ev.Graphics.DrawString(_theSpecObject.priceIncrease[1] + " % av " +
                            String.Format("{0:N2}", _theSpecObject.GetTheResult(2)) + " kr", _docFont, Brushes.Black, 330,
                            yPos + 80);

                    }
  
                    // The markup amount is priceIncrease[1] / 100 times the base from result slot
                    // 2; it is also added into _tempAdd. A failed parse is logged.
                    _tempval = _theSpecObject.priceIncrease[1] / 100;
                    _tempstr = _theSpecObject.GetTheResult(2);
                    #region Summation
                    try
                    {
                        if (_tempstr == null)
                        {
                            _costValues = 0;
                            _tempval *= _costValues;
                            _tempAdd = _tempval + _tempAdd;
                        }
                        else
                        {
                            _costValues = Convert.StringToFloat(_tempstr);
                            _tempval *= _costValues;
                            _tempAdd = _tempval + _tempAdd;
                        }
                    }
                    catch (Exception ex)
                    {
                        _theLogger.Debug(ex, "Cutting costs, 1976", true);
                    }
                    #endregion
                    ev.Graphics.DrawString(string.Format("{0:N0}",
                        _tempval).PadLeft(10, ' '), _docFont, Brushes.Black, 658, yPos + 80);

                    ev.Graphics.DrawString("Summa", _docFont, Brushes.Black, 600, yPos + 110);
                    ev.Graphics.DrawLine(pen, 660, yPos + 100, 750, yPos + 100);
                    // The section sum is base plus markup, drawn bold at yPos + 110 and added to
                    // the running _costValue.
                    _costValues = _tempval + _costValues;
                    ev.Graphics.DrawString(string.Format("{0:N0}", _costValues).PadLeft(10, ' '),
                        _headFont, Brushes.Black, 658, yPos + 110);
                    _costValue = _costValues + _costValue;

                    yPos += 40 + 110;
                    _cuttingCalcPrinted = true;

                    // The cutting block counts as 9 rows and moves yPos down 150.
                    _printedRows += 9;
                }
                else
                {
                    // Continuation branch: zeroes _costValues first and wraps the markup and sum
                    // in one try, so a parse failure skips the markup amount and sum lines but the
                    // section is still marked done.
                    _costValues = 0;
                    ev.Graphics.DrawString("Kapning", _headFont, Brushes.Black, 30, yPos);
                    ev.Graphics.DrawLine(pen, 30, yPos + 18, 640, yPos + 18);
                    // Here a line is hidden only when its first processing slot is exactly "0",
                    // unlike the "0,00" test of the fresh-page branch.
                    if (_theSpecObject.GetTheProcessingAry(0).ToString() != "0")
                    {
                        ev.Graphics.DrawString("Rakkapning", _docFont, Brushes.Black, 30, yPos + 20);
                        ev.Graphics.DrawString(string.Format("{0:N0}",
                            Convert.StringToFloat(_theSpecObject.GetTheProcessingAry(0)) +
                            Convert.StringToFloat(_theSpecObject.GetTheProcessingAry(6)) +
                            Convert.StringToFloat(_theSpecObject.GetTheProcessingAry(3))).PadLeft(10, ' '), _docFont, Brushes.Black,
                            658, yPos + 20);


                    }
                    if (_theSpecObject.GetTheProcessingAry(1) != "0")
                    {
                        ev.Graphics.DrawString("Snedkapning", _docFont, Brushes.Black, 30, yPos + 40);
                        ev.Graphics.DrawString(string.Format("{0:N0}",
                            Convert.StringToFloat(_theSpecObject.GetTheProcessingAry(1)) +
                            Convert.StringToFloat(_theSpecObject.GetTheProcessingAry(7)) +
                            Convert.StringToFloat(_theSpecObject.GetTheProcessingAry(4))).PadLeft(10, ' '), _docFont, Brushes.Black,
                            658, yPos + 40);


                    }
                    if (_theSpecObject.GetTheProcessingAry(2) != "0")
                    {
                        ev.Graphics.DrawString("Övrig bearbetning", _docFont, Brushes.Black, 30, yPos + 60);
                        ev.Graphics.DrawString(string.Format("{0:N0}",
                            Convert.StringToFloat(_theSpecObject.GetTheProcessingAry(2)) +
                            Convert.StringToFloat(_theSpecObject.GetTheProcessingAry(8)) +
                            Convert.StringToFloat(_theSpecObject.GetTheProcessingAry(5))).PadLeft(10, ' '), _docFont, Brushes.Black,
                            658, yPos + 60);


                    }

                    ev.Graphics.DrawString("Påslag", _docFont, Brushes.Black, 30, yPos + 80);
                    _tempstr = _theSpecObject.GetTheResult(2);
                    if (_tempstr == null)
                    {
                        _costValues = 0;
                        ev.Graphics.DrawString(_theSpecObject.priceIncrease[1] + " % av " +
                            String.Format("{0:N2}", _costValues) + " kr", _docFont, Brushes.Black, 330,
                            yPos + 80);

                    }
                    else
                    {
                        ev.Graphics.DrawString(_theSpecObject.priceIncrease[1] + " % av " +
                            String.Format("{0:N2}", _theSpecObject.GetTheResult(2)) + " kr", _docFont, Brushes.Black, 330,
                            yPos + 80);

                    }

                    _tempval = _theSpecObject.priceIncrease[1] / 100;
                    _tempstr = _theSpecObject.GetTheResult(2);
                    #region Summation
                    try
                    {
                        if (_tempstr == null)
                        {
                            _costValues = 0;
                            _tempval *= _costValues;
                            _tempAdd = _tempval + _tempAdd;
                        }
                        else
                        {
                            _costValues = Convert.StringToFloat(_tempstr);
                            _tempval *= _costValues;
                            _tempAdd = _tempval + _tempAdd;
                        }
                        ev.Graphics.DrawString(string.Format("{0:N0}",
                            _tempval).PadLeft(10, ' '), _docFont, Brushes.Black, 658, yPos + 80);

                        ev.Graphics.DrawString("Summa", _docFont, Brushes.Black, 600, yPos + 110);
                        ev.Graphics.DrawLine(pen, 660, yPos + 100, 750, yPos + 100);
                        _costValues = _tempval + _costValues;
                        ev.Graphics.DrawString(string.Format("{0:N0}", _costValues).PadLeft(10, ' '),
                            _headFont, Brushes.Black, 658, yPos + 110);
                        _costValue = _costValues + _costValue;
                    }
                    catch (Exception ex)
                    {
                        _theLogger.Debug(ex, "Cutting costs, 2061", true);
                    }
                    #endregion
                    yPos += 40 + 110;
                    _cuttingCalcPrinted = true;

                    _printedRows += 9;
                }


            }
            else
            {
                _cuttingCalcPrinted = true;
            }
            #endregion
            #region Fabrication cost
            // Fabrication is skipped when result slot 4 is the text "0".
            if (_theSpecObject.GetTheResult(4) != "0")
            {
                // Needs fewer than 35 rows, material done, no finished flag and no pending break.
                if (_printedRows < 35 && _allMaterialPrinted && _fabricationCalcPrinted == false && !_morepages)
                {

                    if (_printedRows == 0)
                    {
                        ev.Graphics.DrawString("Tillverkningskostnad", _headFont, Brushes.Black, 30, yPos);
                        ev.Graphics.DrawLine(pen, 30, yPos + 18, 640, yPos + 18);
                        ev.Graphics.DrawString("Verkstadstid", _docFont, Brushes.Black, 30, yPos + 20);
                        // Shows hours from hour-cost slot 0 with two decimals and the hourly rate
                        // from hour-cost slot 3 as stored; the amount column shows result slot 4.
                        ev.Graphics.DrawString(
                            String.Format("{0:N2}", Convert.StringToFloat(_theSpecObject.GetTheHourCostAry(0))) + " timmar á " +
                            _theSpecObject.GetTheHourCostAry(3) + " kr/timma", _docFont, Brushes.Black, 330, yPos + 20);

                        ev.Graphics.DrawString(string.Format("{0:N0}",
                            Convert.StringToFloat(_theSpecObject.GetTheResult(4))).PadLeft(10, ' '), _docFont, Brushes.Black,
                            658, yPos + 20);

                        // The markup line appears only for a non-zero priceIncrease[3]; the markup
                        // amount is still computed and added into the sum.
                        if (_theSpecObject.priceIncrease[3] != 0)
                        {
                            ev.Graphics.DrawString("Påslag", _docFont, Brushes.Black, 30, yPos + 40);
                            ev.Graphics.DrawString(_theSpecObject.priceIncrease[3] + " % av " +
                                String.Format("{0:N2}", _theSpecObject.GetTheResult(4)) + " kr", _docFont, Brushes.Black, 330,
                                yPos + 40);


                        }
                        // Markup is priceIncrease[3] / 100 times result slot 4, with a null slot
                        // treated as "0".
                        _tempval = _theSpecObject.priceIncrease[3] / 100;
                        _tempstr = _theSpecObject.GetTheResult(4);
                        if (_tempstr == null)
                        {
                            _tempstr = "0";
                        }
                        #region Summation
                        try
                        {
                            _costValues = Convert.StringToFloat(_tempstr);
                            _tempval *= _costValues;
                            _tempAdd = _tempval + _tempAdd;
                            if (_theSpecObject.priceIncrease[3] != 0)
                            {
                                ev.Graphics.DrawString(string.Format("{0:N0}",
                            _tempval).PadLeft(10, ' '), _docFont, Brushes.Black, 658, yPos + 40);
                            }
                            ev.Graphics.DrawString("Summa", _docFont, Brushes.Black, 600, yPos + 90);
                            ev.Graphics.DrawLine(pen, 660, yPos + 80, 750, yPos + 80);
                            // Sum is base plus markup, drawn at yPos + 90, and added to
                            // _costValue.
                            _costValues = _tempval + _costValues;
                            ev.Graphics.DrawString(string.Format("{0:N0}", _costValues).PadLeft(10, ' '),
                                _headFont, Brushes.Black, 658, yPos + 90);
                            _costValue = _costValues + _costValue;
                        }
                        catch (Exception ex)
                        {
                            _theLogger.Debug(ex, "Mounting, 2133", true);
                        }
                        #endregion
                        yPos += 40 + 90;
                        _fabricationCalcPrinted = true;

                        // The fresh-page layout counts 8 rows and advances 130; the continuation
                        // layout counts 5 and advances 110.
                        _printedRows += 8;
                    }
                    else
                    {
                        // Continuation layout: hours and rate are split over two strings at x 330
                        // and 475, and the sum sits higher, at yPos + 70.
                        ev.Graphics.DrawString("Tillverkningskostnad", _headFont, Brushes.Black, 30, yPos);
                        ev.Graphics.DrawLine(pen, 30, yPos + 18, 640, yPos + 18);
                        ev.Graphics.DrawString("Verkstadstid", _docFont, Brushes.Black, 30, yPos + 20);
                        ev.Graphics.DrawString(
                            String.Format("{0:N2}", Convert.StringToFloat(_theSpecObject.GetTheHourCostAry(0))) + " timmar á ",
                            _docFont, Brushes.Black, 330, yPos + 20);
                        ev.Graphics.DrawString(" " + _theSpecObject.GetTheHourCostAry(3) + " kr/timma ", _docFont,
                            Brushes.Black, 475, yPos + 20);

                        ev.Graphics.DrawString(string.Format("{0:N0}",
                            Convert.StringToFloat(_theSpecObject.GetTheResult(4))).PadLeft(10, ' '), _docFont, Brushes.Black,
                            658, yPos + 20);

                        if (_theSpecObject.priceIncrease[3] != 0)
                        {
                            ev.Graphics.DrawString("Påslag", _docFont, Brushes.Black, 30, yPos + 40);
                            ev.Graphics.DrawString(_theSpecObject.priceIncrease[3] + " % av " +
                                String.Format("{0:N2}", _theSpecObject.GetTheResult(4)) + " kr", _docFont, Brushes.Black, 330,
                                yPos + 40);


                        }
                        _tempval = _theSpecObject.priceIncrease[3] / 100;
                        _tempstr = _theSpecObject.GetTheResult(4);
                        #region Summation
                        // Only the parse and markup are guarded here; the sum below is drawn even
                        // if they fail.
                        try
                        {
                            if (_tempstr == null)
                            {
                                _tempstr = "0";
                            }
                            _costValues = Convert.StringToFloat(_tempstr);
                            _tempval *= _costValues;
                            _tempAdd = _tempval + _tempAdd;
                        }
                        catch (Exception ex)
                        {
                            _theLogger.Debug(ex, "Processing cost 2179", true);
                        }
                        #endregion
                        if (_theSpecObject.priceIncrease[3] != 0)
                        {
                            ev.Graphics.DrawString(string.Format("{0:N0}",
                            _tempval).PadLeft(10, ' '), _docFont, Brushes.Black, 658, yPos + 40);
                        }

                        ev.Graphics.DrawString("Summa", _docFont, Brushes.Black, 600, yPos + 70);
                        ev.Graphics.DrawLine(pen, 660, yPos + 60, 750, yPos + 60);
                        _costValues = _tempval + _costValues;
                        ev.Graphics.DrawString(string.Format("{0:N0}", _costValues).PadLeft(10, ' '),
                            _headFont, Brushes.Black, 658, yPos + 70);
                        _costValue = _costValues + _costValue;
                        yPos += 40 + 70;
                        _fabricationCalcPrinted = true;

                        _printedRows += 5;
                    }
                }

            }
            else
            {
                _fabricationCalcPrinted = true;
            }
            #endregion
            #region Mounting cost
            // Mounting is skipped when result slot 5 is the text "0".
            if (_theSpecObject.GetTheResult(5) != "0")
            {
                if (_printedRows < 35 && _allMaterialPrinted && _montageCalcPrinted == false && !_morepages)
                {

                    if (_printedRows == 0)
                    {
                        // At the top of a fresh page the heading is moved down one extra body-font
                        // line plus 5.
                        yPos += _docFont.GetHeight() + 5;
                        ev.Graphics.DrawString("Montage", _headFont, Brushes.Black, 30, yPos);
                        ev.Graphics.DrawLine(pen, 30, yPos + 18, 640, yPos + 18);
                        ev.Graphics.DrawString("Montagetid", _docFont, Brushes.Black, 30, yPos + 20);
                        // Hours from hour-cost slot 1 and rate from hour-cost slot 4; the amount
                        // column shows result slot 5.
                        ev.Graphics.DrawString(
                            string.Format("{0:N2}",
                                Convert.StringToFloat(_theSpecObject.GetTheHourCostAry(1))) + " timmar á",
                            _docFont, Brushes.Black, 330, yPos + 20);
                        ev.Graphics.DrawString(" " + _theSpecObject.GetTheHourCostAry(4) + " kr/timma", _docFont,
                            Brushes.Black, 460, yPos + 20);


                        ev.Graphics.DrawString(string.Format("{0:N0}",
                            Convert.StringToFloat(_theSpecObject.GetTheResult(5))).PadLeft(10, ' '), _docFont, Brushes.Black,
                            658, yPos + 20);
                        // Unlike fabrication, the mounting markup line is always drawn, even when
                        // priceIncrease[4] is zero.
                        ev.Graphics.DrawString("Påslag", _docFont, Brushes.Black, 30, yPos + 40);
                        ev.Graphics.DrawString(_theSpecObject.priceIncrease[4] + "% av " +
                            String.Format("{0:N2}", _theSpecObject.GetTheResult(5)) + " kr", _docFont, Brushes.Black, 330,
                            yPos + 40);

                        // Markup is priceIncrease[4] / 100 times result slot 5, with null treated
                        // as "0"; the sum is base plus markup, added to _costValue.
                        _tempval = _theSpecObject.priceIncrease[4] / 100;
                        _tempstr = _theSpecObject.GetTheResult(5);
                        if (_tempstr == null)
                        {
                            _tempstr = "0";
                        }
                        #region Summation
                        try
                        {
                            _costValues = Convert.StringToFloat(_tempstr);
                            _tempval *= _costValues;
                            _tempAdd = _tempval + _tempAdd;
                        }
                        catch (Exception ex)
                        {
                            _theLogger.Debug(ex, "Mounting cost 2250", true);
                        }
                        #endregion
                        ev.Graphics.DrawString(string.Format("{0:N0}",
                            _tempval).PadLeft(10, ' '), _docFont, Brushes.Black, 658, yPos + 40);

                        ev.Graphics.DrawString("Summa", _docFont, Brushes.Black, 600, yPos + 70);
                        ev.Graphics.DrawLine(pen, 660, yPos + 60, 750, yPos + 60);
                        _costValues = _tempval + _costValues;
                        ev.Graphics.DrawString(string.Format("{0:N0}", _costValues).PadLeft(10, ' '),
                            _headFont, Brushes.Black, 658, yPos + 60 + 10);
                        _costValue = _costValues + _costValue;
                        yPos += 40 + 70;
                        // Both mounting layouts count 8 rows and advance 110.
                        _printedRows += 8;
                        _montageCalcPrinted = true;
                    }
                    else
                    {
                        ev.Graphics.DrawString("Montage", _headFont, Brushes.Black, 30, yPos);
                        ev.Graphics.DrawLine(pen, 30, yPos + 18, 640, yPos + 18);
                        ev.Graphics.DrawString("Montagetid", _docFont, Brushes.Black, 30, yPos + 20);
                        ev.Graphics.DrawString(
                            String.Format("{0:N2}", Convert.StringToFloat(_theSpecObject.GetTheHourCostAry(1))) + " timmar á ",
                            _docFont, Brushes.Black, 330, yPos + 20);
                        ev.Graphics.DrawString(" " + _theSpecObject.GetTheHourCostAry(4) + " kr/timma", _docFont,
                            Brushes.Black, 460, yPos + 20);


                        ev.Graphics.DrawString(string.Format("{0:N0}",
                            Convert.StringToFloat(_theSpecObject.GetTheResult(5))).PadLeft(10, ' '), _docFont, Brushes.Black,
                            658, yPos + 20);

                        ev.Graphics.DrawString("Påslag", _docFont, Brushes.Black, 30, yPos + 40);
                        ev.Graphics.DrawString(_theSpecObject.priceIncrease[4] + "% av " +
                            String.Format("{0:N2}", _theSpecObject.GetTheResult(5)) + " kr", _docFont, Brushes.Black, 330,
                            yPos + 40);

                        _tempval = _theSpecObject.priceIncrease[4] / 100;
                        _tempstr = _theSpecObject.GetTheResult(5);
                        if (_tempstr == null)
                        {
                            _tempstr = "0";
                        }
                        #region Summation
                        try
                        {
                            _costValues = Convert.StringToFloat(_tempstr);
                            _tempval *= _costValues;
                            _tempAdd = _tempval + _tempAdd;
                        }
                        catch (Exception ex)
                        {
                            _theLogger.Debug(ex, "Mounting cost, 2303", true);
                        }
                        #endregion
                        ev.Graphics.DrawString(string.Format("{0:N0}",
                            _tempval).PadLeft(10, ' '), _docFont, Brushes.Black, 658, yPos + 40);

                        ev.Graphics.DrawString("Summa", _docFont, Brushes.Black, 600, yPos + 70);
                        ev.Graphics.DrawLine(pen, 660, yPos + 60, 750, yPos + 60);
                        _costValues = _tempval + _costValues;
                        ev.Graphics.DrawString(string.Format("{0:N0}", _costValues).PadLeft(10, ' '),
                            _headFont, Brushes.Black, 658, yPos + 60 + 10);
                        _costValue = _costValues + _costValue;
                        yPos += 40 + 70;
                        _printedRows += 8;
                        _montageCalcPrinted = true;
                    }
                }
            }
            else
            {
                _montageCalcPrinted = true;
            }
            #endregion

            #region Painting cost
            // Painting is drawn only when result slot 3 parses to more than zero.
            if (Convert.StringToFloat(_theSpecObject.GetTheResult(3)) > 0)
            {
                // Needs fewer than 35 rows, material done, no finished flag and no pending break.
                if (_printedRows < 35 && _allMaterialPrinted && _paintingCalcPrinted == false && !_morepages)
                {

                    if (_printedRows == 0)
                    {
                        ev.Graphics.DrawString("Målning", _headFont, Brushes.Black, 30, yPos);
                        ev.Graphics.DrawLine(pen, 30, yPos + 18, 640, yPos + 18);
                        // On a fresh page the paint sum is zeroed only when no paint row has been
                        // drawn yet, so a painting list that spills over pages keeps summing; the
                        // continuation branch always zeroes it.
                        if (_paintCounter == 0)
                        {
                            _costValues = 0;
                        }


                        // Length is the total element count of the two-dimensional grid, so zero
                        // means no rows at all.
                        if (_theSpecObject.paintGridContents.Length != 0)
                        {
                            // Walks grid rows from _paintCounter, which persists across pages.
                            while (_paintCounter != _theSpecObject.paintGridContents.GetLength(0))
                            {

                                // Rows in this loop grow by one, so the count meets exactly 35 and
                                // ends the page.
                                if (_printedRows.Equals(35))
                                {
                                    _morepages = true;
                                    break;
                                }
                                // Skips rows whose columns 1 and 3 are both null, stopping at the
                                // last row so the index stays in range.
                                while (_theSpecObject.paintGridContents[_paintCounter, 1] == null && _theSpecObject.paintGridContents[_paintCounter, 3] == null)
                                {
                                    if (_paintCounter == _theSpecObject.paintGridContents.GetUpperBound(0))
                                    {
                                        break;
                                    }

                                    _paintCounter++;
                                }

                                if (_paintCounter == _theSpecObject.paintGridContents.GetLength(0))
                                {
                                    break;
                                }

                                // A row is drawn only when it has a paint name in column 0 and a
                                // value in column 1.
                                if (_theSpecObject.paintGridContents[_paintCounter, 0] != null && _theSpecObject.paintGridContents[_paintCounter, 1] != null)
                                {
                                    ev.Graphics.DrawString(_theSpecObject.paintGridContents[_paintCounter, 0], _docFont, Brushes.Black, 30, yPos + 20);
                                    int i = 0;
                                    // Finds the index of the row's paint name in files; prisArray
                                    // is then read at that same index for the price.
                                    for (; files[i] != _theSpecObject.paintGridContents[_paintCounter, 0]; i++)
                                    {

                                    }

                                    try
                                    {
                                        // A paint name starting with "*" is priced per kg from
                                        // column 2; any other is priced per m² from column 1. For
                                        // example 12.5 m² × 80 kr/m² = 1000.
                                        if (_theSpecObject.paintGridContents[_paintCounter, 0].StartsWith("*"))
                                        {
                                            ev.Graphics.DrawString(String.Format("{0:N2}", _theSpecObject.paintGridContents[_paintCounter, 2]) + " kg á ", _docFont, Brushes.Black, 330,
                                        yPos + 20);
                                            ev.Graphics.DrawString(prisArray[i] + " kr/kg", _docFont, Brushes.Black, 460, yPos + 20);
                                            _paintCost = prisArray[i] *
                                                        Convert.StringToFloat(_theSpecObject.paintGridContents[_paintCounter,
                                                            2]);
                                            ev.Graphics.DrawString(string.Format("{0:N0}", _paintCost).PadLeft(10, ' '), _docFont, Brushes.Black,
                                            658, yPos + 20);
                                            _costValues = _paintCost + _costValues;

                                        }
                                        else
                                        {
                                            ev.Graphics.DrawString(string.Format("{0:N2}",
                                            Convert.StringToFloat(_theSpecObject.paintGridContents[_paintCounter, 1])) + " m²", _docFont, Brushes.Black, 330,
                                           yPos + 20);
                                            ev.Graphics.DrawString(prisArray[i] + " kr/m²", _docFont, Brushes.Black, 460, yPos + 20);
                                            _paintCost = prisArray[i] *
                                                        Convert.StringToFloat(_theSpecObject.paintGridContents[_paintCounter,
                                                            1]);
                                            ev.Graphics.DrawString(string.Format("{0:N0}", _paintCost).PadLeft(10, ' '), _docFont, Brushes.Black,
                                            658, yPos + 20);
                                            _costValues = _paintCost + _costValues;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        _theLogger.Debug(ex, "Painting, 2401", true);
                                    }

                                }
                                // yPos moves one heading height plus 5 for every grid row visited,
                                // whether or not it was drawn.
                                yPos += _headFont.GetHeight() + 5;
                                if (_paintCounter == _theSpecObject.paintGridContents.GetLength(0))
                                {
                                    break;
                                }
                                // _paintTreatment mirrors _paintCounter after each row, and every
                                // row visited counts against the 35-row limit.
                                _paintCounter++;
                                _paintTreatment = _paintCounter;
                                _printedRows++;
                            }
                        }
                        // Pulls yPos up 20 before the labour, discount and markup lines at fixed
                        // offsets.
                        yPos -= 20;
                        if (!_morepages)
                        {
                            // A labour line appears unless hour-cost slot 7 is exactly "0,00"; it
                            // shows hours, the rate from hour-cost slot 5 and PaintTotalHourCost.
                            if (_theSpecObject.GetTheHourCostAry(7) != "0,00")
                            {
                                ev.Graphics.DrawString("Arbetskostnad", _docFont, Brushes.Black, 30, yPos + 40);
                                ev.Graphics.DrawString(
                                    String.Format("{0:N2}", Convert.StringToFloat(_theSpecObject.GetTheHourCostAry(7))) + " timmar á",
                                    _docFont, Brushes.Black, 330, yPos + 40);
                                ev.Graphics.DrawString(_theSpecObject.GetTheHourCostAry(5) + " kr/timma ", _docFont,
                                    Brushes.Black, 460, yPos + 40);
                                ev.Graphics.DrawString(String.Format("{0:N0}", _theSpecObject.PaintTotalHourCost).PadLeft(10, ' '), _docFont, Brushes.Black,
                                658, yPos + 40);

                                _printedRows++;

                            }
                            #region Målningsrabatt
                            try
                            {
                                // A painting discount is drawn only when PaintDiscount is positive.
                                // The percentage is taken of the paint material sum before labour is
                                // added.
                                if (_theSpecObject.PaintDiscount > 0)
                                {
                                    ev.Graphics.DrawString("Målningsrabatt ", _docFont, Brushes.Black, 30, yPos + 60);
                                    ev.Graphics.DrawString(_theSpecObject.PaintDiscount + " % av " +
                                                           String.Format("{0:N2}", _costValues) + " kr", _docFont,
                                        Brushes.Black, 330, yPos + 60);
                                    // The discount amount is _costValues times PaintDiscount /
                                    // 100; anything below 0.001 is clamped to zero.
                                    _tempPaintDiscount = _costValues * (_theSpecObject.PaintDiscount / 100);

                                    if (_tempPaintDiscount < 0.001)
                                    {
                                        _tempPaintDiscount = 0;

                                    }
                                    ev.Graphics.DrawString(String.Format("{0:N0}", _tempPaintDiscount).PadLeft(10, ' '), _docFont,
                                    Brushes.Black, 658, yPos + 60);
                                }
                                else
                                {
                                    _tempPaintDiscount = 0;
                                    // With no discount the lines below move up 20 to fill the
                                    // discount's place.
                                    yPos -= 20;
                                }

                            }
                            catch (Exception ex)
                            {
                                _theLogger.Debug(ex, "Painting discount, 2455", true);
                            }
                            #endregion
                            // Labour is added and the discount subtracted before the markup, so the
                            // markup applies to materials minus discount plus labour.
                            _costValues += _theSpecObject.PaintTotalHourCost - _tempPaintDiscount;
                            ev.Graphics.DrawString("Påslag", _docFont, Brushes.Black, 30, yPos + 80);
                            // The markup base shown is the paint sum after labour and discount
                            // have been applied.
                            ev.Graphics.DrawString(_theSpecObject.priceIncrease[2] + " % av " +
                                String.Format("{0:N2}", _costValues) + " kr", _docFont, Brushes.Black, 330,
                                yPos + 80);
                            // Markup is priceIncrease[2] / 100 times that base; it is also added
                            // into _tempAdd.
                            _tempval = _theSpecObject.priceIncrease[2] / 100;

                            try
                            {
                                _tempval *= _costValues;
                                _tempAdd = _tempval + _tempAdd;
                            }
                            catch (Exception ex)
                            {
                                _theLogger.Debug(ex, "Paint add 2474", true);
                            }

                            ev.Graphics.DrawString(string.Format("{0:N0}", _tempval).PadLeft(10, ' '),
                                _docFont, Brushes.Black, 658, yPos + 80);
                            // The painting sum adds the markup.
                            _costValues = _costValues + _tempval;

                            ev.Graphics.DrawString("Summa", _docFont, Brushes.Black, 600, yPos + 110);
                            ev.Graphics.DrawLine(pen, 660, yPos + 100, 750, yPos + 100);
                            ev.Graphics.DrawString(string.Format("{0:N0}", _costValues).PadLeft(10, ' '),
                                _headFont, Brushes.Black, 658, yPos + 110);
                            // The painting sum is added into the running _costValue.
                            _costValue = _costValues + _costValue;
                            // 8 rows are counted only when files has a non-null entry at the index
                            // _paintCounter has reached.
                            if (files.Length > _paintCounter && files[_paintCounter] != null)
                            {
                                _printedRows += 8;
                            }

                            yPos += 40 + 110;

                            // Marks painting done and moves 150 down for the next section.
                            _paintingCalcPrinted = true;
                        }

                    }
                    else
                    {
                        #region Målningskostnader
                        // Continuation layout: same rows, but the paint sum always restarts at
                        // zero and each row's lookup and drawing sit inside one try.
                        ev.Graphics.DrawString("Målning", _headFont, Brushes.Black, 30, yPos);
                        ev.Graphics.DrawLine(pen, 30, yPos + 18, 640, yPos + 18);
                        _costValues = 0;
                        if (_theSpecObject.paintGridContents.Length != 0)
                        {
                            while (_paintCounter != _theSpecObject.paintGridContents.GetLength(0))
                            {
                                if (_printedRows.Equals(35))
                                {
                                    _morepages = true;
                                    break;
                                }
                                while (_theSpecObject.paintGridContents[_paintCounter, 1] == null && _theSpecObject.paintGridContents[_paintCounter, 3] == null)
                                {


                                    if (_paintCounter == _theSpecObject.paintGridContents.GetUpperBound(0))
                                    {
                                        break;
                                    }

                                    _paintCounter++;
                                }

                                #region Treatment of the arrays

                                try
                                {
                                    if (_paintCounter == _theSpecObject.paintGridContents.GetLength(0))
                                    {
                                        break;
                                    }
                                    if (_theSpecObject.paintGridContents[_paintCounter, 0] != null && _theSpecObject.paintGridContents[_paintCounter, 1] != null)
                                    {
                                        ev.Graphics.DrawString(_theSpecObject.paintGridContents[_paintCounter, 0], _docFont, Brushes.Black, 30, yPos + 20);
                                        int i = 0;
                                        // Same name-to-index search as above; here a failure is
                                        // logged and the row skipped.
                                        for (; files[i] != _theSpecObject.paintGridContents[_paintCounter, 0]; i++)
                                        {

                                        }

                                        if (_theSpecObject.paintGridContents[_paintCounter, 0].StartsWith("*"))
                                        {
                                            ev.Graphics.DrawString(String.Format("{0:N2}", _theSpecObject.paintGridContents[_paintCounter, 2]) + " kg á ", _docFont, Brushes.Black, 330,
                                                yPos + 20);
                                            ev.Graphics.DrawString(prisArray[i] + " kr/kg", _docFont, Brushes.Black, 460, yPos + 20);
                                            _paintCost = prisArray[i] *
                                                        Convert.StringToFloat(_theSpecObject.paintGridContents[_paintCounter,
                                                            2]);
                                            ev.Graphics.DrawString(string.Format("{0:N0}", _paintCost).PadLeft(10, ' '), _docFont, Brushes.Black,
                                                658, yPos + 20);
                                            _costValues = _paintCost + _costValues;

                                        }
                                        else
                                        {
                                            ev.Graphics.DrawString(string.Format("{0:N2}",
                                                    Convert.StringToFloat(_theSpecObject.paintGridContents[_paintCounter,
                                                        1])) + " m²", _docFont, Brushes.Black, 330,
                                                yPos + 20);
                                            ev.Graphics.DrawString(prisArray[i] + " kr/m²", _docFont, Brushes.Black, 460, yPos + 20);
                                            _paintCost = prisArray[i] *
                                                        Convert.StringToFloat(_theSpecObject.paintGridContents[_paintCounter,
                                                            1]);
                                            ev.Graphics.DrawString(string.Format("{0:N0}", _paintCost).PadLeft(10, ' '),
                                                _docFont, Brushes.Black,
                                                658, yPos + 20);
                                            _costValues = _paintCost + _costValues;
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    _theLogger.Debug(ex, "Painting system, 2563", true);
                                }
                                #endregion
                                yPos += _headFont.GetHeight() + 5;
                                if (_paintCounter == _theSpecObject.paintGridContents.GetLength(0))
                                {
                                    break;
                                }
                                _paintCounter++;
                                _paintTreatment = _paintCounter;
                                _printedRows++;
                            }
                        }
                        yPos -= 20;
                        if (!_morepages)
                        {
                            if (_theSpecObject.GetTheHourCostAry(7) != "0,00")
                            {
                                ev.Graphics.DrawString("Arbetskostnad", _docFont, Brushes.Black, 30, yPos + 40);
                                ev.Graphics.DrawString(
                                    String.Format("{0:N2}", Convert.StringToFloat(_theSpecObject.GetTheHourCostAry(7))) + " timmar á",
                                    _docFont, Brushes.Black, 330, yPos + 40);
                                ev.Graphics.DrawString(_theSpecObject.GetTheHourCostAry(5) + " kr/timma ", _docFont,
                                    Brushes.Black, 460, yPos + 40);
                                ev.Graphics.DrawString(String.Format("{0:N0}", _theSpecObject.PaintTotalHourCost).PadLeft(10, ' '), _docFont, Brushes.Black,
                                    658, yPos + 40);
                                _printedRows++;

                            }
                            // Same discount handling as the fresh-page layout, clamping amounts
                            // below 0.001 to zero.
                            if (_theSpecObject.PaintDiscount > 0)
                            {
                                ev.Graphics.DrawString("Målningsrabatt ", _docFont, Brushes.Black, 30, yPos + 60);
                                ev.Graphics.DrawString(_theSpecObject.PaintDiscount + " % av " +
                                                       String.Format("{0:N2}", _costValues) + " kr", _docFont,
                                    Brushes.Black, 330, yPos + 60);
                                #region Summation
                                try
                                {
                                    _tempPaintDiscount = _costValues * (_theSpecObject.PaintDiscount / 100);

                                    if (_tempPaintDiscount < 0.001)
                                    {
                                        _tempPaintDiscount = 0;

                                    }
                                    ev.Graphics.DrawString(String.Format("{0:N0}", _tempPaintDiscount).PadLeft(10, ' '), _docFont,
                                    Brushes.Black, 658, yPos + 60);
                                }
                                catch (Exception ex)
                                {
                                    _theLogger.Debug(ex, "Painting discount, 2609", true);
                                }
                                #endregion
                            }
                            else
                            {
                                _tempPaintDiscount = 0;
                                yPos -= 20;
                            }
                            // Labour is added and the discount subtracted before the markup, so
                            // the markup applies to materials minus discount plus labour.
                            _costValues += _theSpecObject.PaintTotalHourCost - _tempPaintDiscount;
                            ev.Graphics.DrawString("Påslag", _docFont, Brushes.Black, 30, yPos + 80);
                            ev.Graphics.DrawString(_theSpecObject.priceIncrease[2] + " % av " +
                                String.Format("{0:N2}", _costValues) + " kr", _docFont, Brushes.Black, 330,
                                yPos + 80);
                            _tempval = _theSpecObject.priceIncrease[2] / 100;
                            #region Summation
                            try
                            {
                                _tempval *= _costValues;
                                _tempAdd = _tempval + _tempAdd;
                            }
                            catch (Exception ex)
                            {
                                _theLogger.Debug(ex, "Paint cost 2633", true);
                            }
                            #endregion
                            ev.Graphics.DrawString(string.Format("{0:N0}", _tempval).PadLeft(10, ' '),
                                _docFont, Brushes.Black, 658, yPos + 80);
                            // The painting sum adds the markup and is then added into _costValue.
                            _costValues = _costValues + _tempval;

                            ev.Graphics.DrawString("Summa", _docFont, Brushes.Black, 600, yPos + 110);
                            ev.Graphics.DrawLine(pen, 660, yPos + 100, 750, yPos + 100);
                            ev.Graphics.DrawString(string.Format("{0:N0}", _costValues).PadLeft(10, ' '),
                                _headFont, Brushes.Black, 658, yPos + 110);
                            _costValue = _costValues + _costValue;
                            // 8 rows are counted only when files reaches _paintCounter with a
                            // non-null entry.
                            if (files.Length > _paintCounter)
                            {
                                if (files[_paintCounter] != null)
                                {
                                    _printedRows += 8;
                                }
                            }
                            _paintingCalcPrinted = true;
                            yPos += 40 + 110;
                        }
                        #endregion
                    }
                }
            }
            else
            {
                _paintingCalcPrinted = true;
            }
            #endregion
            #region Miscellaneous cost
            // Finds the first misc index where either the cost value or the activity time is
            // non-zero; if indexes 0 to 13 are all zero the section is marked done and i2 is left
            // at 14.
            int i2 = 0;
            // The loop advances only while both values are zero; at index 3 with cost 0 and time 2
            // the inner test breaks and i2 stays 3.
            while (_theSpecObject.miscCostVal[i2] == 0 || _theSpecObject.miscActivityTime[i2] == 0)
            {
                if (_theSpecObject.miscCostVal[i2] != 0 || _theSpecObject.miscActivityTime[i2] != 0)
                {
                    break;
                }
                i2++;
                if (i2 == 14)
                {
                    _miscCostPrinted = true;
                    break;
                }
            }
            // The section runs only when the found index has a cost or time, and it is not yet
            // done.
            if ((_theSpecObject.miscActivityTime[i2] != 0 ||
            (_theSpecObject.miscCostVal[i2] != 0)) && _miscCostPrinted == false)
            {

                // Misc needs at most 37 rows; the continuation branch needs fewer than 33.
                if (_printedRows <= 37 && _miscCostPrinted == false)
                {
                    if (_printedRows == 0)
                    {
                        // The heading is skipped when _miscPrinted is set, which the continuation
                        // branch does after its fixed-cost list.
                        if (!_miscPrinted)
                        {
                            ev.Graphics.DrawString("Övriga kostnader", _headFont, Brushes.Black, 30, yPos);
                            ev.Graphics.DrawLine(pen, 30, yPos + 15, 640, yPos + 15);
                        }

                        _tempval = 0;
                        try
                        {
                            if (_miscPrinted == false)
                            {
                                // Fixed-cost rows run to index 14 inclusive, so the misc arrays
                                // must hold at least 15 entries; _aryCounter persists across
                                // pages.
                                while (_aryCounter <= 14)
                                {
                                    // Reaching exactly 37 rows stops the fixed-cost list; this
                                    // loop does not set _morepages.
                                    if (_printedRows.Equals(37))
                                    {
                                        break;
                                    }
                                    // A cost value is compared as text, so only a value that
                                    // prints as "0" is skipped.
                                    if (_theSpecObject.miscCostVal[_aryCounter] + "" != "0")
                                    {
                                        ev.Graphics.DrawString(String.Format("{0:N0}", _theSpecObject.miscCostTxt[_aryCounter]), _docFont, Brushes.Black, 30,
                                            yPos + 20);
                                        ev.Graphics.DrawString(String.Format("{0:N0}", _theSpecObject.miscCostVal[_aryCounter]).PadLeft(10, ' '), _docFont,
                                            Brushes.Black, 658, yPos + 20);
                                        // Misc values are counted as whole numbers.
                                        _tempval = _tempval + (int)_theSpecObject.miscCostVal[_aryCounter];
                                        yPos += _docFont.GetHeight() + 5;
                                        _aryCounter++;

                                        _printedRows++;
                                    }
                                    else
                                    {
                                        _aryCounter++;
                                    }
                                }

                            }

                            // The running amount is cleared and yPos pulled up 20 before the
                            // activity list.
                            _tempval = 0;
                            yPos -= 20;
                            // Skips activities whose value prints as "0", stopping at the last
                            // index.
                            while (_theSpecObject.miscActivityVal[_compareArrayCounter] + "" == "0")
                            {
                                if (_theSpecObject.miscActivityVal.Length.Equals(_compareArrayCounter + 1))
                                {
                                    break;
                                }

                                _compareArrayCounter++;

                            }
                            // Activities print while the text is non-empty, the value is not "0"
                            // and the time does not print as "0.0".
                            while (_theSpecObject.miscActivityTxt[_compareArrayCounter] != "" &&
                                _theSpecObject.miscActivityVal[_compareArrayCounter] + "" != "0" &&
                                _theSpecObject.miscActivityTime[_compareArrayCounter] + "" != "0.0")
                            {
                                #region Calculations

                                // Index 14 ends the activity list.
                                if (_compareArrayCounter == 14)
                                {
                                    break;
                                }

                                // Exactly 37 rows ends the page with a break pending.
                                if (_printedRows.Equals(37))
                                {
                                    _morepages = true;
                                    break;
                                }

                                // A zero time skips the activity without drawing.
                                if (_theSpecObject.miscActivityTime[_compareArrayCounter] == 0)
                                {
                                    _compareArrayCounter++;
                                }
                                else
                                {
                                    ev.Graphics.DrawString(_theSpecObject.miscActivityTxt[_compareArrayCounter], _docFont, Brushes.Black, 30,
                                        yPos + 40);
                                    // Shows time and value as stored, joined with " st * " and "
                                    // kr".
                                    String amountStrings = _theSpecObject.miscActivityTime[_compareArrayCounter] + " st * " +
                                                            _theSpecObject.miscActivityVal[_compareArrayCounter] + " kr";
                                    ev.Graphics.DrawString(amountStrings,
                                        _docFont, Brushes.Black, 330, yPos + 40);
                                    // Amount is time times value, for example 3 × 150 = 450.
                                    ev.Graphics.DrawString(String.Format("{0:N0}",
                                        (_theSpecObject.miscActivityTime[_compareArrayCounter] *
                                         _theSpecObject.miscActivityVal[_compareArrayCounter])).PadLeft(10, ' '),
                                        _docFont, Brushes.Black, 658, yPos + 40);

                                    _tempval = _tempval + _theSpecObject.miscActivityTime[_compareArrayCounter] *
                                               _theSpecObject.miscActivityVal[_compareArrayCounter];

                                    yPos += _docFont.GetHeight() + 5;
                                    // The fixed cost at the same index is also added, truncated to
                                    // a whole number.
                                    _tempval += (int)_theSpecObject.miscCostVal[_compareArrayCounter];
                                    _compareArrayCounter++;
                                    _printedRows++;
                                }
                                // Skips following zero-value activities, stopping at 14.
                                while (_theSpecObject.miscActivityVal[_compareArrayCounter] + "" == "0")
                                {
                                    _compareArrayCounter++;
                                    if (_compareArrayCounter == 14)
                                    {
                                        break;
                                    }

                                }
                                #endregion
                            }
                            #region Sum Total
                            // When no break is pending, the markup line uses priceIncrease[5] with
                            // result slot 8 as the base and addition slot 8 as the amount.
                            if (_morepages == false)
                            {
                                yPos -= 20;
                                ev.Graphics.DrawString("Påslag", _docFont, Brushes.Black, 30, yPos + 60);
                                ev.Graphics.DrawString(_theSpecObject.priceIncrease[5] + " % av " +
                                    String.Format("{0:N0}",
                                        Convert.StringToFloat(_theSpecObject.GetTheResult(8))) + " kr", _docFont, Brushes.Black,
                                    330, yPos + 60);
                                ev.Graphics.DrawString(string.Format("{0:N0}", _theSpecObject.GetTheResultAddition(8)).PadLeft(10, ' '), _docFont,
                                    Brushes.Black,
                                    658, yPos + 60);

                            }
                        }
                        catch (Exception ex)
                        {
                            _theLogger.Debug(ex, "Misc cost, 2795", true);
                        }
                        #endregion
                        if (_morepages == false)
                        {
                            // The section sum shown is result slot 8 plus addition slot 8, and
                            // only when result slot 8 is not "0".
                            _tempval = _tempval + Convert.StringToFloat(_theSpecObject.GetTheResultAddition(8));
                            ev.Graphics.DrawString("Summa", _docFont, Brushes.Black, 600, yPos + 90);
                            ev.Graphics.DrawLine(pen, 660, yPos + 80, 750, yPos + 80);
                            if (_theSpecObject.GetTheResult(8) + "" != "0")
                            {
                                ev.Graphics.DrawString(String.Format("{0:N0}", Convert.StringToFloat(_theSpecObject.GetTheResult(8)) + Convert.StringToFloat(_theSpecObject.GetTheResultAddition(8))).PadLeft(10, ' '),
                                    _headFont, Brushes.Black,
                                    658, yPos + 90);

                            }

                            _tempval = _tempval + _costValues;
                            _costValue = _costValues + _costValue;
                            yPos += 40 + 90;
                            // Marks misc done and moves 130 down.
                            _miscCostPrinted = true;
                        }

                    }
                    else if (_printedRows < 33 && _miscCostPrinted == false)
                    {
                        // Continuation layout: restarts the fixed-cost list at index 0, stops at
                        // 33 rows with a break pending and also skips rows with empty text.
                        ev.Graphics.DrawString("Övriga kostnader", _headFont, Brushes.Black, 30, yPos);
                        ev.Graphics.DrawLine(pen, 30, yPos + 15, 640, yPos + 15);
                        _aryCounter = 0;

                        _tempval = 0;
                        try
                        {
                            while (_aryCounter <= 14)
                            {
                                if (_printedRows.Equals(33))
                                {
                                    _morepages = true;
                                    break;
                                }
                                if (_theSpecObject.miscCostVal[_aryCounter] + "" != "0")
                                {
                                    if (_theSpecObject.miscCostTxt[_aryCounter] + "" != "")
                                    {
                                        ev.Graphics.DrawString(String.Format("{0:N0}", _theSpecObject.miscCostTxt[_aryCounter]), _docFont, Brushes.Black, 30,
                                            yPos + 20);
                                        ev.Graphics.DrawString(String.Format("{0:N0}", _theSpecObject.miscCostVal[_aryCounter]).PadLeft(10, ' '), _docFont,
                                            Brushes.Black, 658, yPos + 20);
                                        _tempval = _tempval + (int)_theSpecObject.miscCostVal[_aryCounter];

                                        yPos += _docFont.GetHeight() + 5;
                                        _aryCounter++;

                                        _printedRows++;
                                    }
                                    else
                                    {
                                        _aryCounter++;
                                    }
                                }
                                else
                                {
                                    _aryCounter++;
                                }

                                // Reaching index 14 sets _miscPrinted, so the heading and
                                // fixed-cost list are not drawn again.
                                if (_aryCounter == 14)
                                {
                                    _miscPrinted = true;

                                }
                            }

                            _tempval = 0;
                            yPos -= 20;
                            while (_theSpecObject.miscActivityVal[_compareArrayCounter] + "" == "0")
                            {
                                if (_theSpecObject.miscActivityVal.Length.Equals(_compareArrayCounter + 1))
                                {
                                    break;
                                }

                                _compareArrayCounter++;

                            }
                            while (_theSpecObject.miscActivityTxt[_compareArrayCounter] != "" &&
                                _theSpecObject.miscActivityVal[_compareArrayCounter] + "" != "0" &&
                                _theSpecObject.miscActivityTime[_compareArrayCounter] + "" != "0.0")
                            {
                                #region Calculations

                                if (_compareArrayCounter == 14)
                                {
                                    break;
                                }

                                if (_printedRows.Equals(33))
                                {
                                    _morepages = true;
                                    break;
                                }

                                if (_theSpecObject.miscActivityTime[_compareArrayCounter] == 0)
                                {
                                    _compareArrayCounter++;
                                }
                                else
                                {
                                    ev.Graphics.DrawString(_theSpecObject.miscActivityTxt[_compareArrayCounter], _docFont, Brushes.Black, 30,
                                        yPos + 40);
                                    ev.Graphics.DrawString(_theSpecObject.miscActivityTime[_compareArrayCounter] + " st á " +
                                                           _theSpecObject.miscActivityVal[_compareArrayCounter] + " kr",
                                        _docFont, Brushes.Black, 330, yPos + 40);
                                    ev.Graphics.DrawString(String.Format("{0:N0}",
                                        (_theSpecObject.miscActivityTime[_compareArrayCounter] *
                                         _theSpecObject.miscActivityVal[_compareArrayCounter])).PadLeft(10, ' '), _docFont,
                                        Brushes.Black, 658, yPos + 40);

                                    _tempval = _tempval + _theSpecObject.miscActivityTime[_compareArrayCounter] *
                                               _theSpecObject.miscActivityVal[_compareArrayCounter];


                                    yPos += _docFont.GetHeight() + 5;
                                    _tempval += (int)_theSpecObject.miscCostVal[_compareArrayCounter];
                                    _compareArrayCounter++;
                                    _printedRows++;
                                }
                                while (_theSpecObject.miscActivityVal[_compareArrayCounter] + "" == "0")
                                {
                                    _compareArrayCounter++;
                                    if (_compareArrayCounter == 14)
                                    {
                                        break;
                                    }

                                }

                                #endregion
                            }
                            #region Sum Total
                            // Here the markup line appears only when result slot 8 is not "0".
                            if (_morepages == false && _theSpecObject.GetTheResult(8) + "" != "0")
                            {
                                yPos -= 20;
                                ev.Graphics.DrawString("Påslag", _docFont, Brushes.Black, 30, yPos + 60);
                                ev.Graphics.DrawString(_theSpecObject.priceIncrease[5] + " % av " +
                                    String.Format("{0:N0}",
                                        Convert.StringToFloat(_theSpecObject.GetTheResult(8))) + " kr", _docFont, Brushes.Black
                                    , 330, yPos + 60);
                                ev.Graphics.DrawString(string.Format("{0:N0}", _theSpecObject.GetTheResultAddition(8)).PadLeft(10, ' '), _docFont,
                                    Brushes.Black,
                                    658, yPos + 60);

                            }
                        }
                        catch (Exception ex)
                        {
                            _theLogger.Debug(ex, "misc cost 2932", true);
                        }
                        #endregion
                        if (_morepages == false)
                        {
                            _tempval = _tempval + Convert.StringToFloat(_theSpecObject.GetTheResultAddition(8));
                            ev.Graphics.DrawString("Summa", _docFont, Brushes.Black, 600, yPos + 90);
                            ev.Graphics.DrawLine(pen, 660, yPos + 80, 750, yPos + 80);
                            if (_theSpecObject.GetTheResult(8) + "" != "0")
                            {
                                ev.Graphics.DrawString(String.Format("{0:N0}", Convert.StringToFloat(_theSpecObject.GetTheResult(8)) + Convert.StringToFloat(_theSpecObject.GetTheResultAddition(8))).PadLeft(10, ' '),
                                    _headFont, Brushes.Black,
                                    658, yPos + 90);

                            }

                            _tempval = _tempval + _costValues;
                            _costValue = _costValues + _costValue;
                            yPos += 40 + 90;
                            _miscCostPrinted = true;
                        }
                    }
                    else
                    {

                        // Fewer than 33 rows is required on a continuation page; otherwise misc
                        // moves to the next page.
                        _morepages = true;
                    }
                }
            }
            else
            {
                _miscCostPrinted = true;
            }
            #endregion


            #region Total cost result

            try
            {
                // The grand total is drawn once, when painting and misc are done, at most 35 rows
                // are used and no break is pending; otherwise another page is requested.
                if (_printedRows <= 35 && _totalSumCalcPrinted == false && _paintingCalcPrinted && _miscCostPrinted &&
                _morepages == false)
                {

                    ev.Graphics.DrawString("Totalt", _docFont, Brushes.Black, 520, yPos + 20);
                    // "Totalt" is result slot 9 plus addition slot 9 under a double rule; "Varav
                    // påslag" below shows addition slot 9 alone.
                    ev.Graphics.DrawString(String.Format("{0:N0}", Convert.StringToFloat(_theSpecObject.GetTheResult(9)) + Convert.StringToFloat(_theSpecObject.GetTheResultAddition(9))).PadLeft(11, ' '), _headFont,
                        Brushes.Black,
                    658, yPos + 20);
                    ev.Graphics.DrawLine(pen, 660, yPos + 10, 750, yPos + 10);
                    ev.Graphics.DrawLine(pen, 660, yPos + 13, 750, yPos + 13);
                    ev.Graphics.DrawString("Varav påslag", _docFont, Brushes.Black, 520, yPos + 60);
                    ev.Graphics.DrawString(String.Format("{0:N0}", Convert.StringToFloat(_theSpecObject.GetTheResultAddition(9))).PadLeft(11, ' '), _headFont, Brushes.Black,
                    658, yPos + 60);
                    ev.Graphics.DrawLine(pen, 660, yPos + 50, 750, yPos + 50);
                    ev.Graphics.DrawLine(pen, 660, yPos + 53, 750, yPos + 53);
                    // The kilo price excludes slot 8 and its addition; for example 50000 + 5000 −
                    // 2000 − 200 = 52800 over 1200 kg is 44.00 kr/kg. Zero weight gives a float
                    // infinity or NaN rather than an exception.
                    float totalCost = Convert.StringToFloat(_theSpecObject.GetTheResult(9)) + Convert.StringToFloat(_theSpecObject.GetTheResultAddition(9)) -
                                      Convert.StringToFloat(_theSpecObject.GetTheResult(8)) -
                                      Convert.StringToFloat(_theSpecObject.GetTheResultAddition(8));
                    ev.Graphics.DrawString(string.Format("Totalt kilopris {0:N2} kr/kg ",
                        (totalCost / _weightSteelkg)), _headFont, Brushes.Black, 30, yPos + 20);
                    ev.Graphics.DrawString("(övriga kostnader är exkluderade)", _noteFont, Brushes.Black, 30, yPos + 35);
                    _totalSumCalcPrinted = true;
                }
                else
                {
                    _morepages = true;
                }



                // A pending break zeroes the row count, raises the page number and asks for
                // another page, which resumes from the saved counters.
                if (_morepages)
                {
                    _printedRows = 0;
                    _pagecount++;
                    _morepages = false;
                    ev.HasMorePages = true;
                }
                else
                {
                    ev.HasMorePages = false;
                    // On the last page the page count is stored in prtPrevCont.Rows.
                    prtPrevCont.Rows = _pagecount;
                }
            }
            catch (Exception ex)
            {
                // Any failure in the closing block is logged, leaving HasMorePages as it was.
                _theLogger.Debug(ex, "Cost summary, 3011", true);
            }
            #endregion

        }
	}
}
