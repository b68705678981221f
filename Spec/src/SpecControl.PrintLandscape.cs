/*
 * Draws one landscape page of a specification printout per call and reports through
 * ev.HasMorePages whether another page follows. Every page gets a fixed header and column
 * headings. A walk over the spec object's thing groups then prints group headings, machine lines,
 * own-product lines and spec rows, each counted in _printedRows against a budget of about 24 rows
 * per page. The position reached in the data is kept in fields such as _thingGroupCounter,
 * _rowListCounter, _tmpOwnProductsCounter, _ownGroupCounter and _paintCounter, so each call
 * resumes where the previous page stopped. After the groups, a summary of total weight, surface,
 * own material and painting systems is drawn when enough rows remain.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Util;

namespace Spec
{
    public partial class SpecControl : UserControl
    {
        /// <summary>
        /// Prints exactly one page and returns; the caller's print loop calls it again for as long
        /// as it sets ev.HasMorePages to true. The method never moves _thingGroupCounter,
        /// _ownGroupCounter or _paintCounter back to their start, and it sets _notesPrint only to
        /// true. These fields must therefore hold their starting values when a print job begins.
        /// Each call also assumes that _theSpecObject, _path, the three fonts and _theLogger are
        /// already set.
        /// </summary>
        private void PrintLandscape(System.Drawing.Printing.PrintPageEventArgs ev)
        {
            // Vertical drawing position in page units. 120 lies just above the column-heading rule
            // at 132, so the first 25-unit step before a group or row puts content at 145, below
            // the rule.
            float y = 120f;

            // Cleared at the start of every page, so the machine list of the current group can be
            // drawn again on a following page. It is set only after a group's complete machine
            // list has been drawn on this page.
            _machines = false;
            // Scratch strings reused by every block that cuts a profile, machine note or remark
            // into pieces that fit a column.
            string temp, temp2, tmp;
            // A single 1-unit black pen draws every rule on the page: the header band, the
            // column-heading rule and the short subtotal underlines.
            System.Drawing.Pen memory = new System.Drawing.Pen(Color.Black, 1.0f);

            // Draws the template version text near the bottom-left corner, 130 units above the
            // bottom edge of the page bounds, through PrintTemplateVersion.
            PrintTemplateVersion(ev, "1.20 2021-03-24", 15, ev.PageSettings.Bounds.Bottom - 130);

            // The page number shows _pagecount as it stands when the page starts, because the
            // increments for the next page happen at the end. It is placed 100 units in from the
            // right edge and 40 units above the bottom.
            ev.Graphics.DrawString("Sida " + _pagecount, _docFont, Brushes.Black, ev.PageSettings.Bounds.Right - 100, ev.PageSettings.Bounds.Bottom - 40);

            // Demo, print out transparent text in the center of each page
            if (IsDemo)
            {
                // The watermark is drawn three times at x 200, at heights 150, 350 and 550, in
                // light gray so the specification text stays readable beneath it.
                ev.Graphics.DrawString("DEMOVERSION", _demoFont, new SolidBrush(Color.LightGray), 200, 150);
                ev.Graphics.DrawString("DEMOVERSION", _demoFont, new SolidBrush(Color.LightGray), 200, 350);
                ev.Graphics.DrawString("DEMOVERSION", _demoFont, new SolidBrush(Color.LightGray), 200, 550);
            }

            // Printing Header:
            ev.Graphics.DrawLine(memory, 0, 30, 1167, 30);
            // The header band sits between the rules at y 30 and y 100. Every full-width rule on
            // the page runs from x 0 to 1167.
            ev.Graphics.DrawLine(memory, 0, 100, 1167, 100);
            // The current date in the short format of the current culture, at the right end of the
            // header.
            ev.Graphics.DrawString(DateTime.Now.ToShortDateString(), _docFont, Brushes.Black, 1040, 33);
            ev.Graphics.DrawString(_theSpecObject.CompanyName, _headFont, Brushes.Black, 20, 33);
            ev.Graphics.DrawString("Objekt: ", _headFont, Brushes.Black, 20, 48);
            ev.Graphics.DrawString(_theSpecObject.ObjectName, _docFont, Brushes.Black, 90, 48);
            ev.Graphics.DrawString("Beskrivning: ", _headFont, Brushes.Black, 20, 63);
            // The ?? operator substitutes an empty string when the spec object has no description.
            ev.Graphics.DrawString(_theSpecObject.ObjectInfo ?? "", _docFont, Brushes.Black, 110, 63);
            ev.Graphics.DrawString("Fil: ", _docFont, Brushes.Black, 20, 78);
            // The file path is printed as it is stored, at x 70 on the last header line.
            ev.Graphics.DrawString(_path, _docFont, Brushes.Black, 70, 78);

            // Printing Header-ColumnHeading:
            ev.Graphics.DrawLine(memory, 0, 132, 1167, 132);
            // Column heading x positions. The own-product, machine and spec-row blocks below draw
            // their values at the same x values, so moving a heading means moving the matching
            // DrawString calls in every one of those blocks.
            ev.Graphics.DrawString("Littra", _headFont, Brushes.Black, 20, 110);
            ev.Graphics.DrawString("Profil", _headFont, Brushes.Black, 160, 110);
            ev.Graphics.DrawString("Dim", _headFont, Brushes.Black, 330, 110);
            // Padding to 8 characters lines the heading up with the numbers below it, which are
            // also padded to 8 characters.
            ev.Graphics.DrawString("Längd".PadLeft(8, ' '), _headFont, Brushes.Black, 440, 110);
            ev.Graphics.DrawString("Ant", _headFont, Brushes.Black, 510, 110);
            ev.Graphics.DrawString("Kvalitet", _headFont, Brushes.Black, 540, 110);
            // The one-letter headings C, M, K and V sit over row properties of the same names. The
            // M column prints an index number taken from the painting set, not the stored M value.
            ev.Graphics.DrawString("C", _headFont, Brushes.Black, 610, 110);
            ev.Graphics.DrawString("M", _headFont, Brushes.Black, 625, 110);
            ev.Graphics.DrawString("K", _headFont, Brushes.Black, 645, 110);
            ev.Graphics.DrawString("KMA", _headFont, Brushes.Black, 670, 110);
            ev.Graphics.DrawString("KMB", _headFont, Brushes.Black, 705, 110);
            ev.Graphics.DrawString("V", _headFont, Brushes.Black, 750, 110);
            // Weight and surface headings are padded to 8 characters, like the numbers formatted
            // under them.
            ev.Graphics.DrawString("Vikt".PadLeft(8, ' '), _headFont, Brushes.Black, 800, 110);
            ev.Graphics.DrawString("Yta".PadLeft(8, ' '), _headFont, Brushes.Black, 860, 110);
            ev.Graphics.DrawString("Anmärkning", _headFont, Brushes.Black, 940, 110);
            ev.Graphics.DrawString("Ext Id", _headFont, Brushes.Black, 1060, 110);

            // Main walk over the thing groups. It ends when _thingGroupCounter reaches
            // CountThingGroups, but most exits are breaks that end the page early, leaving
            // _morepages and the counters set for the next call.
            while (_thingGroupCounter != _theSpecObject.CountThingGroups)
            {
                // Free-text notes longer than 2 characters are printed once, on a page of their
                // own, before any group is drawn. _notesPrint stops later pages from printing them
                // again.
                if (_theSpecObject.Notes.Length > 2 && _notesPrint != true)
                {
                    y += 20;
                    ev.Graphics.DrawString("Fritext:", _headFont, Brushes.Black, 20, y + 10);

                    // Working copy of the notes. Line breaks are inserted into it while wrapping,
                    // so its length grows and the loop bound below is read again on every pass.
                    string stringOfText = _theSpecObject.Notes;
                    int countLineLength = 0;
                    int countWordLength = 0;

                    // Walks the characters, all except the last, and tracks two values.
                    // countWordLength holds the index just past the most recent space.
                    // countLineLength counts characters since the last line break or the last
                    // forced break.
                    for (int i = 0; i < stringOfText.Length - 1; i++)
                    {//Kolla varje tecken
                        if (stringOfText.Substring(i, 1) == " ")
                        {//Vid mellanslag placera ut tecken som mellanslagets position för att se var ord börjar och slutar
                            // The index after the space is stored, so a break inserted there
                            // starts the following word on a new line.
                            countWordLength = i + 1;
                        }

                        if (stringOfText.Substring(i, 1) == "\n")
                        {//Vid radbrytning börja om räknaren för radlängd
                            countLineLength = 0;
                        }

                        // Example: the count reaches 150 at i = 160, and the last space was at
                        // index 140, so countWordLength is 141. Because 160 - 150 = 10 is below
                        // 141, the break goes in at 141 and the word starting there moves to the
                        // next line.
                        if (countLineLength == 150)
                        {//vid 150 tecken i följd lägg till radbrytning och starta om räknaren för aktuell längd
                            // If no space occurred within the last 150 characters, i - 150 is not
                            // below countWordLength. The break is then forced at i, which splits
                            // the word.
                            if (i - 150 < countWordLength)
                            {//om ordet inte tar slut innan 150 tecken kommer in, lägg en radbrytning vid position för senaste mellanslag.
                                // Insert shifts every later character one place to the right. The
                                // count is reset below even though the characters between the
                                // break and i already belong to the new line.
                                stringOfText = stringOfText.Insert(countWordLength, "\n");
                            }
                            else
                            {//Om ordet tar slut innan 150 tecken kommer in, lägg en radbrytning vid tecknets position.
                                stringOfText = stringOfText.Insert(i, "\n");
                            }
                            countLineLength = 0;
                        }
                        countLineLength++;
                    }
                    // The whole text is drawn in one call at x 20. DrawString breaks lines at the
                    // inserted newline characters, so the wrapped lines stack downward from y +
                    // 30.
                    ev.Graphics.DrawString(stringOfText, _docFont, Brushes.Black, 20, y + 30);
                    // 35 is above both the 24-row page limit and the 20-row limit of the summary.
                    // After the break below, the summary is skipped, its else branch sets
                    // _morepages, and the page ends holding only the notes.
                    _printedRows = 35;
                    _pagecount++;
                    _notesPrint = true;
                    // Leaves the group loop without touching any group, so the next page starts
                    // with the first group.
                    break;
                }

                // The current group has no spec rows. The loop walks ahead to the next group that
                // has rows, drawing the headings of groups it passes on the way.
                if (_rowLists == 0)
                {
                    while (_rowLists == 0)
                    {
                        // Setup of the scene, beginning-values:

                        if ((_theSpecObject.CountThingGroups == 1 && _theSpecObject.getThingGroup(_thingGroupCounter).GroupName == "*") || _theSpecObject.CountThingGroups == _thingGroupCounter + 1)
                        {
                            // Stops when the only group is named "*" or the current group is the
                            // last one. In both cases there is no next group for
                            // getThingGroup(_thingGroupCounter + 1) to read.
                            break;
                        }
                        else
                        {
                            y += 25;

                            try
                            {
                                // Row count of the next group. The surrounding loop repeats while
                                // this count is 0.
                                _rowLists = _theSpecObject.getThingGroup(_thingGroupCounter + 1).CountSpecRowsInList();

                                // The text of the current group's own-product count is checked
                                // with Util.Validation.IsNumerical. When that check fails,
                                // _beginsWithOwnProducts is set and the own-products branch
                                // further down handles the group.
                                if (Util.Validation.IsNumerical(_theSpecObject.getThingGroup(_thingGroupCounter).theOwns.Count.ToString(), true))
                                {
                                    // The current group has no own products, so the next group's
                                    // name is drawn as a heading and that group becomes current.
                                    // The heading costs 2 rows.
                                    if (_theSpecObject.getThingGroup(_thingGroupCounter).theOwns.Count == 0)
                                    {
                                        ev.Graphics.DrawString(_theSpecObject.getThingGroup(_thingGroupCounter + 1).GroupName,
                                            _headFont, Brushes.Black, 20, y);
                                        _thingGroupCounter++;
                                        _printedRows = _printedRows + 2;
                                    }
                                    else if (_rowLists == 0)
                                    {
                                        // The current group has own products and the next group
                                        // has no rows either, so the search stops and the current
                                        // group stays in place.
                                        break;
                                    }
                                }
                                else
                                {
                                    _beginsWithOwnProducts = true;
                                    break;
                                }
                            }
                            catch (Exception ex)
                            {
                                // The failure is logged and the search stops; the rest of the page
                                // is still drawn.
                                _theLogger.Debug(ex, "Groupname/headlines, 156", true);
                                break;
                            }

                            // Reached only when a pass of the loop ends without a break, which
                            // means a group with rows was found. The flag makes the group block
                            // below skip this pass; the spec-row loop clears it again.
                            _rowListNull = true;
                        }
                    }
                }


                // Group block: it starts a new group with its heading and draws machine lines and
                // own products before the spec rows.
                if (!_rowListNull)
                {
                    // This check stops at 23 rows, one row earlier than the 24-row limit used
                    // elsewhere on the page.
                    if (_printedRows >= 23)
                    {
                        _morepages = true;
                        break;

                    }
                    else
                    {
                        y += 25;

                        // Insert new SpecGroup:
                        if (_theSpecObject.getThingGroup(_thingGroupCounter).GroupName != "*" && _rowListCounter == _rowLists)
                        {
                            // The block runs only when all rows of the previous group are drawn
                            // (_rowListCounter == _rowLists). The catch-all group named "*" never
                            // gets a heading.
                            if (_rowListCounter == _rowLists && _printedRows.Equals(24))
                            {
                                _morepages = true;
                                _thingGroupCounter++;
                                break;
                            }

                            // Reloads the row count for the group that is now current.
                            _rowLists = _theSpecObject.getThingGroup(_thingGroupCounter).CountSpecRowsInList();
                            if (_rowLists == 0)
                            {
                                // k is the number of groups. It bounds the walk over consecutive
                                // groups that have no spec rows.
                                int k = _theSpecObject.CountThingGroups;

                                // Each pass draws one row-less group: its name, then its own
                                // products. The walk continues until it reaches a group with rows
                                // or runs out of groups.
                                while (_rowLists == 0)
                                {
                                    y += 20;

                                    try
                                    {
                                        if (_thingGroupCounter > k)
                                        {
                                            _thingGroupCounter++;
                                            _rowListCounter = 0;
                                            _printedRows++;
                                            break;
                                        }
                                        // At the end of the group list there is nothing more to
                                        // draw, so the walk stops.
                                        if (_thingGroupCounter == k) break;

                                        ev.Graphics.DrawString(_theSpecObject.getThingGroup(_thingGroupCounter).GroupName, _headFont,
                                            Brushes.Black, 20, y);
                                        // If this group has rows, the loop ends after this pass
                                        // and the group's spec rows are printed later.
                                        _rowLists = _theSpecObject.getThingGroup(_thingGroupCounter).CountSpecRowsInList();

                                        if (_rowLists == 0)
                                        {
                                            // Own products of a row-less group, one line each,
                                            // until all are drawn or the page holds 24 rows.
                                            for (_tmpOwnProductsCounter = 0; _theSpecObject.getThingGroup(_thingGroupCounter).theOwns.Count != _tmpOwnProductsCounter && _rowLists == 0; ++_tmpOwnProductsCounter)
                                            {
                                                if (_theSpecObject.getThingGroup(_thingGroupCounter).theOwns.Count == 0) break;

                                                if (_printedRows.Equals(24))
                                                {
                                                    _morepages = true;
                                                    break;
                                                }

                                                // Setting _ownProductsPrinted tells the later
                                                // own-product blocks and the summary that own
                                                // products were drawn.
                                                _ownProductsPrinted = true;
                                                // Each line is placed one head-font line height plus
                                                // 5 units below the previous one.
                                                y = y + _headFont.GetHeight() + 5;

                                                temp = _theSpecObject.getThingGroup(_thingGroupCounter).getOwn(_tmpOwnProductsCounter).profile;

                                                // If long name, cut after 12
                                                if (temp.Length > 13)
                                                {
                                                    // Profiles longer than 13 characters are cut to
                                                    // their first 12. A 15-character profile shows 12
                                                    // characters, while one of exactly 13 prints whole.
                                                    tmp = temp;
                                                    tmp = tmp.Substring(0, 12);

                                                    ev.Graphics.DrawString(tmp, _docFont, Brushes.Black, 160, y);
                                                }
                                                else
                                                    ev.Graphics.DrawString(
                                                        _theSpecObject.getThingGroup(_thingGroupCounter)
                                                            .getOwn(_tmpOwnProductsCounter).profile, _docFont, Brushes.Black,
                                                        160, y);
                                                ev.Graphics.DrawString(
                                                    _theSpecObject.getThingGroup(_thingGroupCounter)
                                                        .getOwn(_tmpOwnProductsCounter).dimension, _docFont, Brushes.Black, 330, y);
                                                // A length of exactly "0" leaves the column blank.
                                                // Any other text is right-aligned in 8 characters at
                                                // x 435.
                                                if (_theSpecObject.getThingGroup(_thingGroupCounter).getOwn(_tmpOwnProductsCounter).length != "0")
                                                {
                                                    ev.Graphics.DrawString(
                                                        _theSpecObject.getThingGroup(_thingGroupCounter)
                                                            .getOwn(_tmpOwnProductsCounter).length.PadLeft(8, ' '), _docFont, Brushes.Black, 435, y);
                                                }
                                                ev.Graphics.DrawString(
                                                    _theSpecObject.getThingGroup(_thingGroupCounter)
                                                        .getOwn(_tmpOwnProductsCounter).amount, _docFont, Brushes.Black, 510, y);
                                                ev.Graphics.DrawString(
                                                    _theSpecObject.getThingGroup(_thingGroupCounter)
                                                        .getOwn(_tmpOwnProductsCounter).quality, _docFont, Brushes.Black, 540, y);
                                                // Weight is stored as text. Parse.StringToFloat
                                                // turns it into a number, and {0:N0} rounds that
                                                // number to a whole value with the current culture's
                                                // group separators, so 1234.6 prints as 1,235 under
                                                // an English culture. The value is also added to the
                                                // group subtotal _partWeight.
                                                if (_theSpecObject.getThingGroup(_thingGroupCounter).getOwn(_tmpOwnProductsCounter).weight != "0")
                                                {
                                                    ev.Graphics.DrawString(
                                                        string.Format("{0:N0}", Parse.StringToFloat(_theSpecObject.getThingGroup(_thingGroupCounter)
                                                            .getOwn(_tmpOwnProductsCounter).weight)).PadLeft(8, ' '), _docFont, Brushes.Black, 800, y);

                                                    _partWeight = _partWeight + Parse.StringToFloat(_theSpecObject.getThingGroup(_thingGroupCounter)
                                                        .getOwn(_tmpOwnProductsCounter).weight);

                                                    _totWeight = _partWeight + _totWeight;
                                                }
                                                // Surface gets the same treatment as weight: it is
                                                // skipped when exactly "0", otherwise drawn rounded
                                                // at x 860 and added to the group subtotal
                                                // _partSurf.
                                                if (_theSpecObject.getThingGroup(_thingGroupCounter).getOwn(_tmpOwnProductsCounter).surface != "0")
                                                {
                                                    ev.Graphics.DrawString(
                                                        string.Format("{0:N0}", Parse.StringToFloat(_theSpecObject.getThingGroup(_thingGroupCounter)
                                                            .getOwn(_tmpOwnProductsCounter).surface)).PadLeft(8, ' '), _docFont, Brushes.Black, 860, y);


                                                    _partSurf = _partSurf + Parse.StringToFloat(_theSpecObject.getThingGroup(_thingGroupCounter)
                                                        .getOwn(_tmpOwnProductsCounter).surface);

                                                    _totalSurf = _totalSurf + _partSurf;
                                                }
                                                // Each own-product line counts as one row of the
                                                // page budget.
                                                _printedRows++;
                                            }

                                            // The group is finished, so the own-product index
                                            // restarts at 0 and the next group becomes current.
                                            _tmpOwnProductsCounter = 0;
                                            _thingGroupCounter++;
                                        }


                                        // The next pass of the walk draws another heading, so 2
                                        // rows are booked for it and the row position restarts at
                                        // 0.
                                        _rowListCounter = 0;
                                        _printedRows = _printedRows + 2;
                                    }
                                    catch (Exception ex)
                                    {
                                        // The failure is logged and the walk stops, but the page
                                        // continues.
                                        _theLogger.Debug(ex, "286 aRowCheck in theSpecObject", true);
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                // A group with spec rows gets its heading at x 20 and costs 2
                                // rows. Both row and own-product indexes restart, so this group
                                // begins at its first entries.
                                ev.Graphics.DrawString(_theSpecObject.getThingGroup(_thingGroupCounter).GroupName, _headFont,
                                    Brushes.Black, 20, y);
                                _printedRows = _printedRows + 2;
                                _rowListCounter = 0;
                                _tmpOwnProductsCounter = 0;
                            }

                            // The empty-group walk can move the index one past the last group.
                            // Pulling it back to the last index keeps the getThingGroup calls
                            // below pointed at an existing group.
                            if (_thingGroupCounter == _theSpecObject.CountThingGroups)
                            {
                                _thingGroupCounter = _theSpecObject.CountThingGroups - 1;
                            }
                            // Machine lines of the current group are drawn unless this page
                            // already holds a complete machine list. Drawing stops when the page
                            // reaches 24 rows.
                            if (_theSpecObject.getThingGroup(_thingGroupCounter).theMachines.Count > 0 && !_machines)
                            {
                                int i = 0;
                                for (; _theSpecObject.getThingGroup(_thingGroupCounter).theMachines.Count != i; i++)
                                {
                                    if (_printedRows.Equals(24))
                                    {
                                        _morepages = true;
                                        break;
                                    }
                                    if (_printedRows >= 24)
                                    {
                                        _morepages = true;
                                        break;
                                    }

                                    // Each machine line moves one head-font line height plus 5
                                    // units down the page.
                                    y = y + _headFont.GetHeight() + 5;
                                    if (_theSpecObject.getThingGroup(_thingGroupCounter).theMachines.Count != 0)
                                    {
                                        // Machine values reuse the columns of spec rows: the name
                                        // under Profil, mCost under Dim, the amount padded at x
                                        // 430, and putTime1 and putTime2 under KMA and KMB.
                                        ev.Graphics.DrawString(
                                            _theSpecObject.getThingGroup(_thingGroupCounter).getMachine(i).machineName,
                                            _docFont, Brushes.Black, 160, y);
                                        ev.Graphics.DrawString(
                                            _theSpecObject.getThingGroup(_thingGroupCounter).getMachine(i).mCost.ToString(),
                                            _docFont, Brushes.Black, 330, y);
                                        ev.Graphics.DrawString(
                                            _theSpecObject.getThingGroup(_thingGroupCounter).getMachine(i).amount.ToString().PadLeft(8, ' '),
                                                _docFont, Brushes.Black, 430, y);
                                        ev.Graphics.DrawString(
                                            _theSpecObject.getThingGroup(_thingGroupCounter).getMachine(i).putTime1.ToString(),
                                            _docFont, Brushes.Black, 670, y);
                                        ev.Graphics.DrawString(
                                            _theSpecObject.getThingGroup(_thingGroupCounter).getMachine(i).putTime2.ToString(),
                                            _docFont, Brushes.Black, 710, y);
                                    }

                                    temp = _theSpecObject.getThingGroup(_thingGroupCounter).getMachine(i).notes;
                                    // Notes longer than 38 characters are split after character
                                    // 33. The first 33 go on this line and the rest on the next
                                    // line, which costs an extra row. A 40-character note prints
                                    // 33 characters and then 7; notes of 34 to 38 characters print
                                    // whole on one line.
                                    if (temp.Length > 38)
                                    {
                                        tmp = temp;
                                        tmp = tmp.Substring(0, 33);

                                        ev.Graphics.DrawString(tmp, _docFont, Brushes.Black, 940, y);

                                        y = y + _headFont.GetHeight() + 5;
                                        // Takes a full copy of the note. The next line keeps
                                        // everything from index 33 on, without further wrapping,
                                        // however long it is.
                                        temp2 = temp.Substring(0, temp.Length);
                                        temp2 = temp2.Substring(33);

                                        ev.Graphics.DrawString(temp2, _docFont, Brushes.Black, 940, y);
                                        _printedRows++;
                                    }
                                    else
                                        ev.Graphics.DrawString(
                                            _theSpecObject.getThingGroup(_thingGroupCounter).getMachine(i).notes, _docFont,
                                            Brushes.Black, 940, y);

                                    _printedRows++;
                                }

                                // Once every machine is drawn (i reached Count, with at least one
                                // machine), the list is marked complete for this page and the row
                                // position restarts at 0.
                                if (_theSpecObject.getThingGroup(_thingGroupCounter).theMachines.Count == i && i > 0)
                                {
                                    _rowListCounter = 0;
                                    _machines = true;
                                }
                            }
                        }

                        // The current group's own products are not all drawn. If the page is not
                        // already marked full, the list restarts at its first item, and the page
                        // ends when 24 rows are used.
                        if (_theSpecObject.getThingGroup(_thingGroupCounter).theOwns.Count != _tmpOwnProductsCounter)
                        {
                            if (!_morepages)
                            {
                                _tmpOwnProductsCounter = 0;
                                if (_printedRows >= 24)
                                {
                                    _morepages = true;
                                    break;
                                }
                            }
                            // Clearing _ownProductsPrinted lets the loop below draw this group's
                            // own products.
                            if (_theSpecObject.getThingGroup(_thingGroupCounter).theOwns.Count > 0)
                            {
                                _ownProductsPrinted = false;
                            }
                        }

                        if (!_ownProductsPrinted)
                        {
                            // Draws own products one row each and stops at exactly 24 rows. The
                            // index advances with each line, so it also shows how many remain.
                            while (_theSpecObject.getThingGroup(_thingGroupCounter).theOwns.Count != _tmpOwnProductsCounter)
                            {
                                if (_printedRows.Equals(24))
                                {
                                    _morepages = true;
                                    break;
                                }

                                _ownProductsPrinted = true;
                                y = y + _headFont.GetHeight() + 5;

                                temp = _theSpecObject.getThingGroup(_thingGroupCounter).getOwn(_tmpOwnProductsCounter).profile;

                                // If long name, cut after 12
                                if (temp.Length > 13)
                                {
                                    tmp = temp;
                                    tmp = tmp.Substring(0, 12);



                                    ev.Graphics.DrawString(tmp, _docFont, Brushes.Black, 160, y);
                                }
                                else
                                    ev.Graphics.DrawString(
                                        _theSpecObject.getThingGroup(_thingGroupCounter).getOwn(_tmpOwnProductsCounter)
                                            .profile, _docFont, Brushes.Black, 160, y);

                                ev.Graphics.DrawString(_theSpecObject.getThingGroup(_thingGroupCounter).getOwn(_tmpOwnProductsCounter).dimension,
                                    _docFont, Brushes.Black, 330, y);
                                if (_theSpecObject.getThingGroup(_thingGroupCounter).getOwn(_tmpOwnProductsCounter).length != "0")
                                {
                                    ev.Graphics.DrawString(
                                        _theSpecObject.getThingGroup(_thingGroupCounter).getOwn(_tmpOwnProductsCounter).length.PadLeft(8, ' '),
                                        _docFont, Brushes.Black, 430, y);
                                }
                                ev.Graphics.DrawString(_theSpecObject.getThingGroup(_thingGroupCounter).getOwn(_tmpOwnProductsCounter).amount
                                    , _docFont, Brushes.Black, 510, y);
                                ev.Graphics.DrawString(_theSpecObject.getThingGroup(_thingGroupCounter).getOwn(_tmpOwnProductsCounter).quality
                                    , _docFont, Brushes.Black, 540, y);
                                if (_theSpecObject.getThingGroup(_thingGroupCounter).getOwn(_tmpOwnProductsCounter).weight != "0")
                                {
                                    ev.Graphics.DrawString(
                                        string.Format("{0:N0}", Parse.StringToFloat(_theSpecObject.getThingGroup(_thingGroupCounter)
                                            .getOwn(_tmpOwnProductsCounter).weight)).PadLeft(8, ' '), _docFont, Brushes.Black, 800, y);

                                    _partWeight = _partWeight + Parse.StringToFloat(_theSpecObject.getThingGroup(_thingGroupCounter)
                                        .getOwn(_tmpOwnProductsCounter).weight);

                                    _totWeight = _partWeight + _totWeight;
                                }
                                if (_theSpecObject.getThingGroup(_thingGroupCounter).getOwn(_tmpOwnProductsCounter).surface != "0")
                                {
                                    ev.Graphics.DrawString(
                                        string.Format("{0:N0}", Parse.StringToFloat(_theSpecObject.getThingGroup(_thingGroupCounter)
                                            .getOwn(_tmpOwnProductsCounter).surface)).PadLeft(8, ' '), _docFont, Brushes.Black, 860, y);


                                    _partSurf = _partSurf + Parse.StringToFloat(_theSpecObject.getThingGroup(_thingGroupCounter)
                                        .getOwn(_tmpOwnProductsCounter).surface);

                                    _totalSurf = _totalSurf + _partSurf;
                                }
                                _printedRows++;
                                _tmpOwnProductsCounter++;
                            }
                        }
                    }
                }
                // Branch for the _beginsWithOwnProducts flag, taken once the group index is above
                // 1. If the current group has spec rows, the group loop ends here. Otherwise its
                // own products are drawn, the index moves to a matching group, and the flag is
                // cleared.
                if (_thingGroupCounter > 1 && _beginsWithOwnProducts)
                {
                    if (_theSpecObject.getThingGroup(_thingGroupCounter).CountSpecRowsInList() >= 1)
                    {
                        break;
                    }
                    // An own-product list that is not complete is restarted from its first item.
                    if (_theSpecObject.getThingGroup(_thingGroupCounter).theOwns.Count != _tmpOwnProductsCounter)
                    {
                        _tmpOwnProductsCounter = 0;
                    }
                    if (!_ownProductsPrinted)
                    {
                        // Unlike the earlier own-product loops, this one has no 24-row stop.
                        while (_theSpecObject.getThingGroup(_thingGroupCounter).theOwns.Count != _tmpOwnProductsCounter)
                        {
                            _ownProductsPrinted = true;
                            y = y + _headFont.GetHeight() + 5;

                            temp = _theSpecObject.getThingGroup(_thingGroupCounter).getOwn(_tmpOwnProductsCounter).profile;

                            // If long name, cut after 12
                            if (temp.Length > 13)
                            {
                                tmp = temp;
                                tmp = tmp.Substring(0, 12);

                                ev.Graphics.DrawString(tmp, _docFont, Brushes.Black, 160, y);
                            }
                            else
                                ev.Graphics.DrawString(
                                    _theSpecObject.getThingGroup(_thingGroupCounter).getOwn(_tmpOwnProductsCounter)
                                        .profile, _docFont, Brushes.Black, 160, y);
                            ev.Graphics.DrawString(
                                _theSpecObject.getThingGroup(_thingGroupCounter).getOwn(_tmpOwnProductsCounter).dimension, _docFont,
                                Brushes.Black, 330, y);
                            if (_theSpecObject.getThingGroup(_thingGroupCounter).getOwn(_tmpOwnProductsCounter).length != "0")
                            {
                                ev.Graphics.DrawString(
                                    _theSpecObject.getThingGroup(_thingGroupCounter).getOwn(_tmpOwnProductsCounter).length.PadLeft(8, ' '),
                                    _docFont, Brushes.Black, 430, y);
                            }
                            ev.Graphics.DrawString(
                                _theSpecObject.getThingGroup(_thingGroupCounter).getOwn(_tmpOwnProductsCounter).amount, _docFont,
                                Brushes.Black, 510, y);
                            ev.Graphics.DrawString(
                                _theSpecObject.getThingGroup(_thingGroupCounter).getOwn(_tmpOwnProductsCounter).quality, _docFont,
                                Brushes.Black, 540, y);
                            if (_theSpecObject.getThingGroup(_thingGroupCounter).getOwn(_tmpOwnProductsCounter).weight != "0")
                            {
                                ev.Graphics.DrawString(
                                    string.Format("{0:N0}", Parse.StringToFloat(_theSpecObject.getThingGroup(_thingGroupCounter)
                                        .getOwn(_tmpOwnProductsCounter).weight)).PadLeft(8, ' '), _docFont, Brushes.Black, 800, y);

                                _partWeight = _partWeight + Parse.StringToFloat(_theSpecObject.getThingGroup(_thingGroupCounter)
                                    .getOwn(_tmpOwnProductsCounter).weight);

                                _totWeight = _partWeight + _totWeight;
                            }
                            if (_theSpecObject.getThingGroup(_thingGroupCounter).getOwn(_tmpOwnProductsCounter).surface != "0")
                            {
                                ev.Graphics.DrawString(
                                    string.Format("{0:N0}", Parse.StringToFloat(_theSpecObject.getThingGroup(_thingGroupCounter)
                                        .getOwn(_tmpOwnProductsCounter).surface)).PadLeft(8, ' '), _docFont, Brushes.Black, 860, y);


                                _partSurf = _partSurf + Parse.StringToFloat(_theSpecObject.getThingGroup(_thingGroupCounter)
                                    .getOwn(_tmpOwnProductsCounter).surface);

                                _totalSurf = _totalSurf + _partSurf;
                            }
                            _printedRows++;
                            _tmpOwnProductsCounter++;
                        }
                    }
                    // Advances the group index until it reaches a group whose row count equals
                    // _rowLists, the count recorded during the empty-group walk.
                    while (_rowLists != _theSpecObject.getThingGroup(_thingGroupCounter).CountSpecRowsInList())
                    {
                        _thingGroupCounter++;
                    }

                    // A group name of 3 characters or fewer gets no heading. A longer name is
                    // drawn 25 units lower and costs 2 rows.
                    if (_theSpecObject.getThingGroup(_thingGroupCounter).GroupName.Length > 3)
                    {
                        y += 25;
                        ev.Graphics.DrawString(_theSpecObject.getThingGroup(_thingGroupCounter)
                                .GroupName, _headFont, Brushes.Black, 20, y);
                        _printedRows = _printedRows + 2;
                    }
                    _beginsWithOwnProducts = false;
                }

                // Page-full and group-done checks before any spec row is drawn. If the group is
                // already finished here, the index advances and the group loop ends, so the
                // summary and end-of-page logic decide what comes next.
                if (_printedRows.Equals(24))
                {
                    _morepages = true;
                    break;
                }
                if (_rowListCounter == _rowLists)
                {
                    _thingGroupCounter++;
                    _morepages = false;
                    break;
                }
                // Checking >= as well catches counts that jumped past 24, because two-line rows
                // add more than one row in a single step.
                if (_printedRows >= 24)
                {
                    _morepages = true;
                    break;
                }

                // Insert the more-SpecRow-part:
                while (_rowListCounter <= _rowLists)
                {
                    // Spec-row loop: each pass draws row _rowListCounter of the current group. At
                    // exactly 24 rows, a finished group still advances the index and clears
                    // _morepages; an unfinished one flags the page as continuing.
                    if (_printedRows.Equals(24))
                    {
                        if (_rowListCounter == _rowLists)
                        {
                            _thingGroupCounter++;
                            _morepages = false;
                            break;
                        }
                        else
                        {
                            _morepages = true;
                            break;
                        }
                    }
                    else if (_rowListCounter == _rowLists)
                    {
                        // All rows of the group are drawn. The next group becomes current and the
                        // loop ends, so the subtotal below is printed.
                        _thingGroupCounter++;
                        _morepages = false;
                        break;
                    }
                    else
                    {
                        // Place the content
                        if (_printedRows < 24)
                        {
                            try
                            {
                                if (_theSpecObject.getThingGroup(_thingGroupCounter).theMachines.Count > 0 && _machines == false)
                                {
                                    int i = 0;
                                    for (;
                                        _theSpecObject.getThingGroup(_thingGroupCounter).theMachines.Count < i; i++)
                                    {
                                        y = y + _headFont.GetHeight() + 5;
                                        if (_theSpecObject.getThingGroup(_thingGroupCounter).theMachines.Count != 0)
                                        {
                                            ev.Graphics.DrawString(
                                                _theSpecObject.getThingGroup(_thingGroupCounter).getMachine(i).machineName,
                                                _docFont, Brushes.Black, 160, y);
                                            ev.Graphics.DrawString(
                                                _theSpecObject.getThingGroup(_thingGroupCounter).getMachine(i).mCost.ToString(),
                                                _docFont, Brushes.Black, 330, y);
                                            ev.Graphics.DrawString(
                                                _theSpecObject.getThingGroup(_thingGroupCounter).getMachine(i).amount.ToString().PadLeft(8, ' '),
                                                _docFont, Brushes.Black, 430, y);
                                            ev.Graphics.DrawString(
                                                _theSpecObject.getThingGroup(_thingGroupCounter).getMachine(i).putTime1.ToString(),
                                                _docFont, Brushes.Black, 670, y);
                                            ev.Graphics.DrawString(
                                                _theSpecObject.getThingGroup(_thingGroupCounter).getMachine(i).putTime2.ToString(),
                                                _docFont, Brushes.Black, 710, y);
                                        }

                                        temp = _theSpecObject.getThingGroup(_thingGroupCounter).getMachine(i).notes;
                                        if (temp.Length > 35)
                                        {
                                            tmp = temp;
                                            tmp = tmp.Substring(0, 33);
                                            ev.Graphics.DrawString(tmp, _docFont, Brushes.Black, 940, y);

                                            y = y + _headFont.GetHeight() + 5;
                                            temp2 = temp.Substring(0, temp.Length);
                                            temp2 = temp2.Substring(33);
                                            ev.Graphics.DrawString(temp2, _docFont, Brushes.Black, 940, y);
                                            _printedRows++;
                                        }
                                        else
                                            ev.Graphics.DrawString(
                                                _theSpecObject.getThingGroup(_thingGroupCounter).getMachine(i).notes, _docFont,
                                                Brushes.Black, 940, y);
                                        _printedRows++;
                                    }
                                    if (_theSpecObject.getThingGroup(_thingGroupCounter).theMachines.Count == i && _machines == false && i > 0)
                                    {
                                        _rowListCounter = 0;
                                        _machines = true;
                                        break;
                                    }
                                }
                                // The current group's own products are drawn here, ahead of its
                                // first spec row, only if none of them has been drawn yet. An
                                // index above 0 means an earlier block already covered them.
                                if (_tmpOwnProductsCounter <= 0)
                                {
                                    _tmpOwnProductsCounter = 0;

                                    if (_theSpecObject.getThingGroup(_thingGroupCounter).theOwns.Count > _tmpOwnProductsCounter)
                                    {
                                        // The flag is set before the loop so the own-material
                                        // summary later runs. This loop has no 24-row stop.
                                        _ownProductsPrinted = true;
                                        while (_theSpecObject.getThingGroup(_thingGroupCounter).theOwns.Count != _tmpOwnProductsCounter)
                                        {
                                            y = y + _headFont.GetHeight() + 5;

                                            temp = _theSpecObject.getThingGroup(_thingGroupCounter).getOwn(_tmpOwnProductsCounter).profile;

                                            // If long name, cut after 12
                                            if (temp.Length > 13)
                                            {
                                                tmp = temp;
                                                tmp = tmp.Substring(0, 12);

                                                ev.Graphics.DrawString(tmp, _docFont, Brushes.Black, 160, y);
                                            }
                                            else
                                                ev.Graphics.DrawString(_theSpecObject.getThingGroup(_thingGroupCounter).getOwn(_tmpOwnProductsCounter).profile, _docFont, Brushes.Black, 160, y);

                                            ev.Graphics.DrawString(
                                                _theSpecObject.getThingGroup(_thingGroupCounter).getOwn(_tmpOwnProductsCounter).dimension, _docFont,
                                                Brushes.Black, 330, y);
                                            if (_theSpecObject.getThingGroup(_thingGroupCounter).getOwn(_tmpOwnProductsCounter).length != "0")
                                            {
                                                ev.Graphics.DrawString(
                                                    _theSpecObject.getThingGroup(_thingGroupCounter).getOwn(_tmpOwnProductsCounter).length.PadLeft(8, ' '),
                                                    _docFont, Brushes.Black, 430, y);
                                            }
                                            ev.Graphics.DrawString(
                                                _theSpecObject.getThingGroup(_thingGroupCounter).getOwn(_tmpOwnProductsCounter).amount, _docFont,
                                                Brushes.Black, 510, y);
                                            ev.Graphics.DrawString(
                                                _theSpecObject.getThingGroup(_thingGroupCounter).getOwn(_tmpOwnProductsCounter).quality, _docFont,
                                                Brushes.Black, 540, y);
                                            if (_theSpecObject.getThingGroup(_thingGroupCounter).getOwn(_tmpOwnProductsCounter).weight != "0")
                                            {
                                                ev.Graphics.DrawString(
                                                    string.Format("{0:N0}", Parse.StringToFloat(_theSpecObject.getThingGroup(_thingGroupCounter)
                                                        .getOwn(_tmpOwnProductsCounter).weight)).PadLeft(8, ' '), _docFont, Brushes.Black, 800, y);

                                                _partWeight = _partWeight + Parse.StringToFloat(_theSpecObject.getThingGroup(_thingGroupCounter)
                                                    .getOwn(_tmpOwnProductsCounter).weight);

                                                _totWeight = _partWeight + _totWeight;
                                            }
                                            if (_theSpecObject.getThingGroup(_thingGroupCounter).getOwn(_tmpOwnProductsCounter).surface != "0")
                                            {
                                                ev.Graphics.DrawString(
                                                    string.Format("{0:N0}",
                                                        Parse.StringToFloat(
                                                            _theSpecObject.getThingGroup(_thingGroupCounter).getOwn(_tmpOwnProductsCounter)
                                                                .surface)).PadLeft(8, ' '), _docFont, Brushes.Black, 860, y);


                                                _partSurf = _partSurf + Parse.StringToFloat(_theSpecObject.getThingGroup(_thingGroupCounter)
                                                    .getOwn(_tmpOwnProductsCounter).surface);

                                                _totalSurf = _totalSurf + _partSurf;
                                            }
                                            _printedRows++;
                                            _tmpOwnProductsCounter++;
                                        }
                                    }
                                }
                                // A group with no row-list entries whose own products are all
                                // drawn is finished, so the index moves to the next group before
                                // the row lookup.
                                if (_theSpecObject.getThingGroup(_thingGroupCounter).theRowList.Count == 0 && _theSpecObject.getThingGroup(_thingGroupCounter).theOwns.Count == _tmpOwnProductsCounter)
                                {
                                    _thingGroupCounter++;
                                }
                                // A missing row (getThing returns null) draws nothing here. The
                                // remark, the totals and the row bookkeeping below still run.
                                if (_theSpecObject.getThingGroup(_thingGroupCounter).getThing(_rowListCounter) != null)
                                {
                                    y = y + _headFont.GetHeight() + 5;

                                    // A Littra of 14 or more characters takes a line of its own at
                                    // x 20, and the rest of the row goes on the next line, which
                                    // costs one extra row.
                                    if (_theSpecObject.getThingGroup(_thingGroupCounter).getThing(_rowListCounter).Littra.Length >= 14)
                                    {
                                        ev.Graphics.DrawString(
                                            _theSpecObject.getThingGroup(_thingGroupCounter).getThing(_rowListCounter).Littra, _docFont,
                                            Brushes.Black, 20, y);
                                        _printedRows++;
                                        y = y + _headFont.GetHeight() + 5;

                                        ev.Graphics.DrawString(
                                            _theSpecObject.getThingGroup(_thingGroupCounter).getThing(_rowListCounter).Profile, _docFont,
                                            Brushes.Black, 160, y);
                                        ev.Graphics.DrawString(
                                            _theSpecObject.getThingGroup(_thingGroupCounter).getThing(_rowListCounter).Dimension, _docFont,
                                            Brushes.Black, 330, y);
                                        ev.Graphics.DrawString(
                                            _theSpecObject.getThingGroup(_thingGroupCounter).getThing(_rowListCounter).Length.ToString().PadLeft(8, ' '), _docFont,
                                            Brushes.Black, 435, y);
                                        ev.Graphics.DrawString(
                                            _theSpecObject.getThingGroup(_thingGroupCounter).getThing(_rowListCounter).Quantity.ToString(),
                                            _docFont, Brushes.Black, 510, y);
                                        // A quality longer than 9 characters is cut to its first 8
                                        // characters plus a dot, so a 12-character quality prints
                                        // as 8 characters and ".". Qualities of 9 characters or
                                        // fewer print whole.
                                        if (_theSpecObject.getThingGroup(_thingGroupCounter).getThing(_rowListCounter).Quality.Length > 9)
                                        {
                                            string tmp2 = _theSpecObject.getThingGroup(_thingGroupCounter)
                                                .getThing(_rowListCounter).Quality;
                                            tmp2 = tmp2.Substring(0, 8);

                                            ev.Graphics.DrawString(tmp2 + ".", _docFont, Brushes.Black, 540, y);
                                        }
                                        else
                                        {
                                            ev.Graphics.DrawString(
                                                _theSpecObject.getThingGroup(_thingGroupCounter).getThing(_rowListCounter).Quality,
                                                _docFont, Brushes.Black, 540, y);
                                        }
                                        ev.Graphics.DrawString(
                                            _theSpecObject.getThingGroup(_thingGroupCounter).getThing(_rowListCounter).C, _docFont,
                                            Brushes.Black, 610, y);


                                        // The M column shows the 1-based position of the row's M
                                        // value in the array from GetPaintingSet, not the value
                                        // itself. Array.IndexOf returns -1 for a value that is not
                                        // in the set, so such a row prints 0.
                                        _indexName = _theSpecObject.getThingGroup(_thingGroupCounter).getThing(_rowListCounter).M;
                                        string[] paintIndexSet = _theSpecObject.GetPaintingSet();
                                        int i = Array.IndexOf(paintIndexSet, _indexName);
                                        ev.Graphics.DrawString((i + 1).ToString(), _docFont, Brushes.Black, 625, y);

                                        ev.Graphics.DrawString(
                                            _theSpecObject.getThingGroup(_thingGroupCounter).getThing(_rowListCounter).K, _docFont,
                                            Brushes.Black, 645, y);
                                        ev.Graphics.DrawString(
                                            _theSpecObject.getThingGroup(_thingGroupCounter).getThing(_rowListCounter).KMA.ToString(),
                                            _docFont, Brushes.Black, 670, y);
                                        ev.Graphics.DrawString(
                                            _theSpecObject.getThingGroup(_thingGroupCounter).getThing(_rowListCounter).KMB.ToString(),
                                            _docFont, Brushes.Black, 710, y);
                                        ev.Graphics.DrawString(
                                            _theSpecObject.getThingGroup(_thingGroupCounter).getThing(_rowListCounter).V, _docFont,
                                            Brushes.Black, 750, y);
                                        // In this branch weight is rounded to whole units and
                                        // surface keeps two decimals (N2), so 3.456 prints as 3.46
                                        // under an English culture.
                                        ev.Graphics.DrawString(
                                            string.Format("{0:N0}", _theSpecObject.getThingGroup(_thingGroupCounter).getThing(_rowListCounter).Weight).PadLeft(8, ' '), _docFont,
                                            Brushes.Black, 800, y);
                                        ev.Graphics.DrawString(
                                            string.Format("{0:N2}", _theSpecObject.getThingGroup(_thingGroupCounter).getThing(_rowListCounter).Surface).PadLeft(8, ' '), _docFont,
                                            Brushes.Black, 860, y);
                                        ev.Graphics.DrawString(
                                            _theSpecObject.getThingGroup(_thingGroupCounter).getThing(_rowListCounter).Remark, _docFont,
                                            Brushes.Black, 940, y);
                                        ev.Graphics.DrawString(
                                            _theSpecObject.getThingGroup(_thingGroupCounter).getThing(_rowListCounter).ExternalData, _docFont,
                                            Brushes.Black, 1060, y);
                                    }
                                    else
                                    {
                                        // One-line layout for a Littra shorter than 14 characters:
                                        // all columns share the same y.
                                        ev.Graphics.DrawString(_theSpecObject.getThingGroup(_thingGroupCounter).getThing(_rowListCounter).Littra,
                                        _docFont, Brushes.Black, 20, y);
                                        ev.Graphics.DrawString(
                                            _theSpecObject.getThingGroup(_thingGroupCounter).getThing(_rowListCounter).Profile, _docFont,
                                            Brushes.Black, 160, y);
                                        ev.Graphics.DrawString(
                                            _theSpecObject.getThingGroup(_thingGroupCounter).getThing(_rowListCounter).Dimension, _docFont,
                                            Brushes.Black, 330, y);
                                        ev.Graphics.DrawString(
                                            _theSpecObject.getThingGroup(_thingGroupCounter).getThing(_rowListCounter).Length.ToString().PadLeft(8, ' '), _docFont,
                                            Brushes.Black, 435, y);
                                        ev.Graphics.DrawString(
                                            _theSpecObject.getThingGroup(_thingGroupCounter).getThing(_rowListCounter).Quantity.ToString(),
                                            _docFont, Brushes.Black, 510, y);
                                        // Quality is drawn only when it is not null. A null
                                        // quality leaves the column blank.
                                        if (_theSpecObject.getThingGroup(_thingGroupCounter).getThing(_rowListCounter).Quality != null)
                                        {
                                            if (_theSpecObject.getThingGroup(_thingGroupCounter).getThing(_rowListCounter).Quality.Length > 9)
                                            {
                                                string tmp2 = _theSpecObject.getThingGroup(_thingGroupCounter)
                                                    .getThing(_rowListCounter).Quality;
                                                tmp2 = tmp2.Substring(0, 8);

                                                ev.Graphics.DrawString(tmp2 + ".", _docFont, Brushes.Black, 540, y);
                                            }
                                            else
                                            {
                                                ev.Graphics.DrawString(
                                                    _theSpecObject.getThingGroup(_thingGroupCounter).getThing(_rowListCounter).Quality,
                                                    _docFont, Brushes.Black, 540, y);
                                            }
                                        }

                                        ev.Graphics.DrawString(
                                            _theSpecObject.getThingGroup(_thingGroupCounter).getThing(_rowListCounter).C, _docFont,
                                            Brushes.Black, 610, y);
                                        _indexName = _theSpecObject.getThingGroup(_thingGroupCounter).getThing(_rowListCounter).M;
                                        string[] paintIndexSet = _theSpecObject.GetPaintingSet();
                                        int i = Array.IndexOf(paintIndexSet, _indexName);
                                        ev.Graphics.DrawString((i + 1).ToString(), _docFont, Brushes.Black, 625, y);

                                        ev.Graphics.DrawString(
                                            _theSpecObject.getThingGroup(_thingGroupCounter).getThing(_rowListCounter).K, _docFont,
                                            Brushes.Black, 645, y);
                                        ev.Graphics.DrawString(
                                            _theSpecObject.getThingGroup(_thingGroupCounter).getThing(_rowListCounter).KMA.ToString(),
                                            _docFont, Brushes.Black, 670, y);
                                        ev.Graphics.DrawString(
                                            _theSpecObject.getThingGroup(_thingGroupCounter).getThing(_rowListCounter).KMB.ToString(),
                                            _docFont, Brushes.Black, 710, y);
                                        ev.Graphics.DrawString(
                                            _theSpecObject.getThingGroup(_thingGroupCounter).getThing(_rowListCounter).V, _docFont,
                                            Brushes.Black, 750, y);
                                        ev.Graphics.DrawString(
                                            string.Format("{0:N0}",
                                                _theSpecObject.getThingGroup(_thingGroupCounter).getThing(_rowListCounter).Weight).PadLeft(8, ' '),
                                                _docFont, Brushes.Black, 800, y);
                                        // In this branch surface is rounded to a whole number with
                                        // N0.
                                        ev.Graphics.DrawString(
                                            string.Format("{0:N0}",
                                                _theSpecObject.getThingGroup(_thingGroupCounter).getThing(_rowListCounter).Surface).PadLeft(8, ' '),
                                            _docFont, Brushes.Black, 860, y);
                                        ev.Graphics.DrawString(
                                            _theSpecObject.getThingGroup(_thingGroupCounter).getThing(_rowListCounter).Remark, _docFont,
                                            Brushes.Black, 940, y);
                                        ev.Graphics.DrawString(
                                            _theSpecObject.getThingGroup(_thingGroupCounter).getThing(_rowListCounter).ExternalData, _docFont,
                                            Brushes.Black, 1060, y);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failure while drawing the row is logged. The remark, totals
                                // and counters below still run, so the row is still counted.
                                _theLogger.Debug(ex, "Print of mats before summary 790", true);
                            }

                            // Remarks are wrapped after they have already been drawn at x 940. A
                            // remark over 35 characters gets its first 33 on this line and the
                            // following characters on the next line, up to character 64; anything
                            // past 64 is not printed. A 50-character remark prints 33 + 17
                            // characters, and a 70-character one prints 33 + 31 with the last 6
                            // left out. Either split costs one extra row.
                            temp = _theSpecObject.getThingGroup(_thingGroupCounter).getThing(_rowListCounter).Remark;
                            if (!string.IsNullOrWhiteSpace(temp))
                            {
                                if (temp.Length > 35)
                                {
                                    // Below 64 characters, everything from index 33 onward fits on
                                    // the second line.
                                    if (temp.Length < 64)
                                    {
                                        tmp = temp;
                                        tmp = tmp.Substring(0, 33);
                                        ev.Graphics.DrawString(tmp, _docFont, Brushes.Black, 940, y);

                                        y = y + _headFont.GetHeight() + 5;
                                        temp2 = temp.Substring(0, temp.Length);
                                        temp2 = temp2.Substring(33);
                                        ev.Graphics.DrawString(temp2, _docFont, Brushes.Black, 940, y);
                                        _printedRows++;
                                    }
                                    else
                                    {
                                        tmp = temp;
                                        tmp = tmp.Substring(0, 33);
                                        ev.Graphics.DrawString(tmp, _docFont, Brushes.Black, 940, y);

                                        y = y + _headFont.GetHeight() + 5;
                                        // From 64 characters on, only characters 33 to 63 go on
                                        // the second line.
                                        temp2 = temp.Substring(0, 64);
                                        temp2 = temp2.Substring(33);
                                        ev.Graphics.DrawString(temp2, _docFont, Brushes.Black, 940, y);
                                        _printedRows++;
                                    }
                                }
                            }
                            else
                                ev.Graphics.DrawString(_theSpecObject.getThingGroup(_thingGroupCounter).getThing(_rowListCounter).Remark,
                                        _docFont, Brushes.Black, 940, y);

                            // Summarization of weight

                            try
                            {
                                // Weight and surface go through ToString and double.Parse. Both
                                // the overall totals and the group subtotals grow by the parsed
                                // values. A parse failure is logged, and the row is still counted.
                                _weight = double.Parse(_theSpecObject.getThingGroup(_thingGroupCounter).getThing(_rowListCounter).Weight.ToString());
                                _totWeight = _totWeight + _weight;

                                _partWeight = _weight + _partWeight;

                                _surf = double.Parse(_theSpecObject.getThingGroup(_thingGroupCounter).getThing(_rowListCounter).Surface.ToString());
                                _totalSurf = _surf + _totalSurf;
                                _partSurf = _partSurf + _surf;

                            }
                            catch (Exception ex)
                            {
                                _theLogger.Debug(ex, "Weight and surface summary 848", true);
                            }

                            // Clearing _rowListNull lets the next pass of the group loop enter the
                            // group block again. _paintArrayCounter counts drawn rows, and the row
                            // index moves on.
                            _rowListNull = false;
                            _paintArrayCounter++;
                            _printedRows++;
                            _rowListCounter++;
                        }
                        else
                        {
                            // Reached when 24 or more rows are used. The page is flagged as
                            // continuing and the spec-row loop ends.
                            _morepages = true;
                            break;
                        }
                    }
                }
                // The group is complete. Its weight and surface subtotals are drawn under short
                // rules at the weight and surface columns, padded to 11 and 7 characters, and both
                // subtotals are zeroed for the next group.
                if (_rowListCounter == _rowLists)
                {
                    y = y + _headFont.GetHeight() + 5;
                    ev.Graphics.DrawLine(memory, 790, y + 10, 865, y + 10);
                    ev.Graphics.DrawString(string.Format("{0:N0}", _partWeight).PadLeft(11, ' '), _docFont, Brushes.Black, 778, y + 10);
                    ev.Graphics.DrawLine(memory, 880, y + 10, 930, y + 10);
                    ev.Graphics.DrawString(string.Format("{0:N0}", _partSurf).PadLeft(7, ' '), _docFont, Brushes.Black, 868, y + 10);

                    _partWeight = 0.0f;
                    _partSurf = 0.0f;
                }
            }

            //summarize and place the weight and steel-surface and material

            try
            {
                // The summary needs several lines, so it is drawn only when 20 rows or fewer are
                // used. Otherwise the page ends and the summary moves to the next page.
                if (_printedRows <= 20)
                {
                    try
                    {
                        // The totals come from the spec object's TotalWeight and TotalSurface, not
                        // from the sums kept while printing. They appear only while _paintCounter
                        // is still 0, so a page that continues the painting list does not repeat
                        // them.
                        if (_paintCounter == 0)
                        {
                            y += 30;
                            ev.Graphics.DrawString(
                                "Total vikt",
                                _headFont,
                                Brushes.Black,
                                30,
                                y
                                );
                            ev.Graphics.DrawString(
                                _theSpecObject.TotalWeight.ToString() + "kg",
                                _headFont,
                                Brushes.Black,
                                120,
                                y
                                );
                            ev.Graphics.DrawString(
                                "Total yta",
                                _headFont,
                                Brushes.Black,
                                30,
                                y + 20
                                );
                            ev.Graphics.DrawString(
                                _theSpecObject.TotalSurface.ToString() + "m² ",
                                _headFont,
                                Brushes.Black,
                                120,
                                y + 20
                                );
                            ev.Graphics.DrawString(
                                "Kg per m²",
                                _headFont,
                                Brushes.Black,
                                30,
                                y + 40
                                );
                            // The division is skipped when the total surface is 0 and the fixed
                            // text "0.0 Kg/m²" is drawn instead. Otherwise the ratio is rounded to
                            // a whole number, so 12000 kg over 300 m² prints 40Kg/m².
                            if (_theSpecObject.TotalSurface != 0)
                            {
                                ev.Graphics.DrawString(
                                    string.Format("{0:N0}", _theSpecObject.TotalWeight / _theSpecObject.TotalSurface) + "Kg/m²",
                                    _headFont,
                                    Brushes.Black,
                                    120,
                                    y + 40
                                    );
                            }
                            else
                            {
                                ev.Graphics.DrawString(
                                    "0.0 Kg/m²",
                                    _headFont,
                                    Brushes.Black,
                                    120,
                                    y + 40
                                    );
                            }
                        }
                        // Own-material totals: weight and non-"0" surface of every own product in
                        // every group are added up, starting from _ownGroupCounter. _partSurf is
                        // reused as the surface sum, which is why it is zeroed first.
                        if (_ownProductsPrinted)
                        {// This happenes when there are products present in the specification for a project
                            _partSurf = 0.0f;
                            _tempMassesWeight = 0;
                            _tmpOwnProductsCounter = 0;
                            // The outer loop moves through the groups and the inner loop through
                            // each group's own products. The index restarts at 0 whenever a group
                            // is fully summed.
                            while (_ownGroupCounter != _theSpecObject.CountThingGroups)
                            {
                                while (_theSpecObject.getThingGroup(_ownGroupCounter).theOwns.Count != _tmpOwnProductsCounter)
                                {
                                    if (_printedRows >= 22)
                                    {
                                        _morepages = true;
                                        break;
                                    }
                                    else
                                    {
                                        // Weight is added even when its text is "0"; only surface
                                        // skips "0" entries.
                                        _tempMassesWeight = _tempMassesWeight + Parse.StringToFloat(_theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).weight);
                                        if (_theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).surface != "0")
                                        {
                                            _partSurf = _partSurf + Parse.StringToFloat(_theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).surface);
                                        }
                                    }
                                    _tmpOwnProductsCounter++;
                                }
                                if (_theSpecObject.getThingGroup(_ownGroupCounter).theOwns.Count == _tmpOwnProductsCounter)
                                {
                                    _tmpOwnProductsCounter = 0;
                                    _ownGroupCounter++;
                                }
                            }
                            // Once every group has been summed, the own-material weight and
                            // surface are drawn at x 300 and 450, beside the totals on the same
                            // two lines, and the flag is cleared.
                            if (_ownGroupCounter == _theSpecObject.CountThingGroups)
                            {
                                ev.Graphics.DrawString(
                                    "Vikt eget material",
                                    _headFont,
                                    Brushes.Black,
                                    300,
                                    y
                                    );
                                ev.Graphics.DrawString(
                                    string.Format("{0:N0}", _tempMassesWeight) + "kg",
                                    _headFont,
                                    Brushes.Black,
                                    450,
                                    y
                                    );
                                ev.Graphics.DrawString(
                                    "Yta eget material",
                                    _headFont,
                                    Brushes.Black,
                                    300,
                                    y + 20
                                    );
                                ev.Graphics.DrawString(
                                    string.Format("{0:N0}", _partSurf) + "m² ",
                                    _headFont,
                                    Brushes.Black,
                                    450,
                                    y + 20
                                    );
                                _printedRows++;
                                _ownProductsPrinted = false;
                            }
                        }
                        else
                        {
                            // Without own products the flag is simply cleared.
                            _ownProductsPrinted = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        _theLogger.Debug(ex, "Own, weight surface, 954", true);
                    }

                    // Last part of the profile-list, print out the painting-system specification
                    if (_theSpecObject.paintGridContents.Length == 0)
                    {
                        // An empty paint grid means the painting list adds no further page.
                        _morepages = false;
                    }
                    else
                    {
                        // Getting past the empty rows in the paintGridContents
                        while (_paintCounter != _theSpecObject.paintGridContents.GetLength(0))
                        {
                            // paintGridContents is a two-dimensional array read row by row from
                            // _paintCounter, so the list resumes on each page where it stopped.
                            // Rows whose columns 1 and 3 are both null are skipped, but the skip
                            // never moves past the last row.
                            while (_theSpecObject.paintGridContents[_paintCounter, 1] == null && _theSpecObject.paintGridContents[_paintCounter, 3] == null)
                            {
                                if (_paintCounter == _theSpecObject.paintGridContents.GetUpperBound(0))
                                    break;
                                _paintCounter++;
                            }
                            if (_paintCounter == _theSpecObject.paintGridContents.GetLength(0))
                                break;
                            // A painting system is drawn only when columns 0 and 1 both hold
                            // values. Before drawing, the page-full check at 24 rows can end the
                            // list here for this page.
                            if (_theSpecObject.paintGridContents[_paintCounter, 0] != null && _theSpecObject.paintGridContents[_paintCounter, 1] != null)
                            {
                                if (_printedRows >= 24)
                                {
                                    _morepages = true;
                                    break;
                                }
                                // Systems are numbered from 1 by grid row, so skipped rows leave
                                // gaps in the numbering. All paint lines sit 60 units below y,
                                // under the three total lines at y, y + 20 and y + 40.
                                ev.Graphics.DrawString(
                                    "Målningssystem " + (_paintCounter + 1),
                                    _headFont,
                                    Brushes.Black,
                                    30,
                                    y + 60
                                    );
                                ev.Graphics.DrawString(
                                    _theSpecObject.paintGridContents[_paintCounter, 0],
                                    _headFont,
                                    Brushes.Black,
                                    170,
                                    y + 60
                                    );
                                // If column 2 is "*", the text "*kg" is printed next to the name.
                                // Any other value prints the painting area from column 1 with one
                                // decimal, so 12.46 gives 12.5 m².
                                if (_theSpecObject.paintGridContents[_paintCounter, 2] == "*")
                                {
                                    ev.Graphics.DrawString(
                                        _theSpecObject.paintGridContents[_paintCounter, 2] + "kg",
                                        _headFont,
                                        Brushes.Black,
                                        220,
                                        y + 60
                                    );
                                }
                                else
                                {
                                    ev.Graphics.DrawString(
                                        "Målningsyta",
                                        _headFont,
                                        Brushes.Black,
                                        380,
                                        y + 60
                                        );
                                    ev.Graphics.DrawString(
                                        String.Format("{0:N1}", Parse.StringToFloat(_theSpecObject.paintGridContents[_paintCounter, 1])) + " m²",
                                        _headFont,
                                        Brushes.Black,
                                        500,
                                        y + 60
                                        );
                                }
                            }
                            // y moves down for every grid row visited, whether or not it was
                            // printed, and each visit counts as one row.
                            y = y + _headFont.GetHeight() + 5;
                            if (_paintCounter == _theSpecObject.paintGridContents.GetLength(0))
                                break;
                            _paintCounter++;
                            // _paintTreatment keeps the index of the next grid row to visit.
                            _paintTreatment = _paintCounter;
                            _printedRows++;
                        }
                    }
                }
                else
                {
                    // Not enough room for the summary, so it continues on the next page.
                    _morepages = true;
                }
            }
            catch (Exception ex)
            {
                // The log entry includes columns 1 and 2 of the current paint row.
                _theLogger.Debug(ex, "Paint, 1020 " + _theSpecObject.paintGridContents[_paintCounter, 1] + " <-[paintCounter, 1] " + _theSpecObject.paintGridContents[_paintCounter, 2] + " <-[paintCounter, 2] ", true);
            }

            // End condition: all paint rows are visited and all groups are walked. The check after
            // it runs later, so a group with undrawn rows still forces another page.
            if (_paintCounter == _theSpecObject.paintGridContents.GetLength(0) && _thingGroupCounter == _theSpecObject.CountThingGroups)
            {
                _morepages = false;
            }
            if (_rowListCounter != _rowLists)
            {
                _morepages = true;
            }
            if (_morepages)
            {
                // For another page, the row budget resets and the page number advances. Setting
                // HasMorePages makes the print system raise the page event again, and the next
                // call picks up from the saved counters.
                _printedRows = 0;
                _pagecount++;
                ev.HasMorePages = true;
                return;
            }
            else
            {
                // Last page: the final page count is passed to prtPrevCont.Rows.
                ev.HasMorePages = false;
                this.prtPrevCont.Rows = _pagecount;
            }
        }
    }
}
