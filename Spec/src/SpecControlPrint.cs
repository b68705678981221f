/*
 * Prints and previews the spec reports of this control. PrintClick clears the shared page-state
 * fields, picks a print document from the checked radio button (indata, cost summary, weights and
 * quantities, or the cost report), and prints it once the print dialog is confirmed. PrintMasses
 * draws one landscape page of steel weights and quantities per call: the result rows sorted by
 * profile, their totals, then each thing group's own products with their totals. It keeps its
 * progress between calls in fields such as _weightMassesCounter, _ownGroupCounter, _printedRows
 * and _pagecount, and asks for another page through ev.HasMorePages. The preview methods reset the
 * same fields and hand a document to prtPrevCont, so every print or preview has to start from a
 * reset or its pages continue from the previous job's counters. Most failures are caught and
 * logged through _theLogger.
 */
using Spec.Properties;
using VelmeNix.SpecObject;
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Util;

namespace Spec
{
    public partial class SpecControl : UserControl
    {

        #region Public Events

        /// <summary>
        /// Handles printing events, runs when print button is pressed in the toolbar 
        /// chooses which report to print 
        /// </summary>
        private void PrintClick()
        {

            // Every page-state flag and counter is cleared here so a new job starts at page 1 with
            // no section marked printed. The page methods keep their progress only in these
            // fields, so without this reset a second print would continue from where the previous
            // job stopped.
            _morepages = false;
            _allMaterialPrinted = false;
            _velmeNixPrinted = false;
            _ownProductsPrinted = false;
            _cuttingCalcPrinted = false;
            _fabricationCalcPrinted = false;
            _beginsWithOwnProducts = false;
            _paintingCalcPrinted = false;
            _montageCalcPrinted = false;
            _miscCostPrinted = false;
            _notesPrint = false;
            _miscPrinted = false;
            _totalSumCalcPrinted = false;
            _machineCostCalcPrinted = false;
            _weightMassesCounter = 0;
            _rowListNull = false;
            _totalSumCalcPrinted = false;

            // The accumulated weight, surface and cost sums start again from zero for the new job.
            _weightSteelkg = 0;
            _totWeight = 0;
            _totalSurf = 0;
            _rowListCounter = 0;
            _paintCost = 0;
            _tempPaintDiscount = 0;
            _costValues = 0;
            _costValue = 0;
            _tempval = 0;
            _tempAdd = 0;
            _aryCounter = 0;
            _compareArrayCounter = 0;
            _paintCounter = 0;
            _paintIndex = 0;
            _thingGroupCounter = 0;
            _printedRows = 0;
            _machineCounter = 0;
            _tmpMachineCounter = 0;
            _tmpOwnProductsCounter = 0;
            _ownGroupCounter = 0;
            _machineGroupCounter = 0;
            _tempstr = "";



            // Among the methods here, only this one resets the masses sums. PrintMasses keeps
            // adding to them across pages, so without this a second weights print would show the
            // first job's totals added in.
            _tempMassesLength = 0;
            _tempMassesLengthAdder = 0;
            _tempMassesQuantity = 0;
            _tempMassesSurface = 0;
            _tempMassesWeight = 0;
            _totMassesLength = 0;
            _totMassesQuantity = 0;
            _totMassesSurface = 0;
            _totMassesWeight = 0;

            _partSurf = 0;
            // Page numbering starts at 1. _paintIndex ends at 1, because this later assignment
            // overrides the 0 set above.
            _pagecount = 1;
            _paintIndex = 1;
            /*
             Indata specifikation 
            */
            if (rbIndata.Checked)
            {
                // _thingGroupCounter was just set to 0, so _rowLists is the spec row count of the
                // first thing group only, not the count over all groups.
                _rowLists = _theSpecObject.getThingGroup(_thingGroupCounter).CountSpecRowsInList();
                _morepages = false; //ensure we start the spec printing  method at the very front page. 


                // The indata pages are printed in landscape.
                prtLandscapeDoc.DefaultPageSettings.Landscape = true;
                try
                {
                    // The dialog is given the document so the printer chosen there is applied to
                    // it. DocumentName is the job name shown while printing.
                    printDialog.Document = prtLandscapeDoc;
                    printDialog.Document.DocumentName = "Indata";
                    // If the dialog is cancelled nothing is printed, and the fields cleared above
                    // stay cleared.
                    if (printDialog.ShowDialog() == DialogResult.OK)
                    {
                        // Mono's preview leaves its own print controller on the document.
                        prtLandscapeDoc.PrintController = new StandardPrintController();
                        // Print keeps raising the document's page events until a handler leaves
                        // HasMorePages false.
                        prtLandscapeDoc.Print();
                    }
                }
                catch (Exception ex)
                {
                    // Any failure in the dialog or during printing is logged and the job is
                    // dropped; the exception does not reach the caller.
                    _theLogger.Debug(ex, "prtLandscapeDoc 3082", true);
                }
            }

            /*
             Kostnadssammanställning specifikation 
             */
            else if (rbCostSummary.Checked)
            {
                // ResultStrings is a two-dimensional array whose Length counts every cell. With
                // three string columns per row (profile, dimension and quality, as PrintMasses
                // reads them), 12 rows give 36 cells, and 36 / 3 = 12 rows.
                _rowLists = _theSpecObject.ResultStrings.Length;
                _rowLists = _rowLists / 3;

                // The cost summary is printed in portrait.
                prtPortraitDoc.DefaultPageSettings.Landscape = false;
                try
                {
                    printDialog.Document = prtPortraitDoc;
                    printDialog.Document.DocumentName = "Kostnader";
                    if (printDialog.ShowDialog() == DialogResult.OK)
                    {
                        // Mono's preview leaves its own print controller on the document.
                        prtPortraitDoc.PrintController = new StandardPrintController();
                        prtPortraitDoc.Print();
                    }
                }
                catch (Exception e)
                {
                    _theLogger.Debug(e, "rtPortaitDoc 3099", true);

                }
            }

            /*
             Sammanställning profil egenskaper specifikation 
             */
            else if (rbWeights.Checked)
            {
                // This is the same row count as the cost summary. PrintMasses adds result rows to
                // its table until _rowListCounter reaches this value.
                _rowLists = _theSpecObject.ResultStrings.Length;
                _rowLists = _rowLists / 3;
                _morepages = false; //ensure we start the spec printing method at the very front page. 
                
                // The weights report is drawn in landscape.
                prtPrintMasses.DefaultPageSettings.Landscape = true;

                try
                {
                    printDialog.Document = prtPrintMasses;
                    printDialog.Document.DocumentName = "Vikter och mängder";
                    if (printDialog.ShowDialog() == DialogResult.OK)
                    {
                        // Mono's preview leaves its own print controller on the document.
                        prtPrintMasses.PrintController = new StandardPrintController();
                        prtPrintMasses.Print();
                    }
                }
                
                catch (Exception e)
                {
                    _theLogger.Debug(e, "prtPrintMasses, 3117", true);
                }
            }

            /*
             Rapporter (Kostnadssammanställning) specifikation 
             */
            else if (rbReport.Checked)
            {
                try
                {
                    // The report's page counter restarts at 1 on every print.
                    this.reportPageCounter = 1;
                    // Margins are in hundredths of an inch, so 50 gives half an inch on each side.
                    this.printDocIndata.DefaultPageSettings.Margins = new Margins(50, 50, 50, 50);
                    printDialog.Document = printDocIndata;
                    printDialog.Document.DocumentName = "Kostnadssammanställning";
                    if (printDialog.ShowDialog() == DialogResult.OK)
                    {
                        // The report is built once, on the first confirmed print, and kept in the
                        // field. Later prints call Reset on the kept instance instead of building
                        // a new one.
                        if (report == null)
                        {
                            report = BuildReport();
                        }
                        else
                        {
                            report.Reset();
                        }
                        // Mono's preview leaves its own print controller on the document.
                        printDocIndata.PrintController = new StandardPrintController();
                        // This path uses StandardPrintController like the others, so pages go to
                        // the printer without the default status dialog.
                        printDocIndata.Print();
                    }
                }
                catch (Exception ex)
                {
                    // Failures in building, resetting or printing the report are logged and the
                    // job is dropped.
                    _theLogger.Debug(ex, "rtPortaitDoc 3099", true);
                }
            }
        }



        #region Print Cost

        /// <summary>
        /// Metod för utskriftssammanställning. 
        /// </summary>
        private void PrintMasses(PrintPageEventArgs ev)
        {
            // Each call draws one page. The state needed to continue lives in fields:
            // _weightMassesCounter (next sorted row), _ownGroupCounter and _tmpOwnProductsCounter
            // (next own product), _printedRows (rows used on this page) and the *Printed flags for
            // finished sections. yPos starts at 160, just below the header rule at y = 130.
            float yPos = 160f;

            // This pen draws the header rules and the footer rule at y = 780.
            Pen blackPen = new Pen(Color.Black, 1);

            // The demo watermark is drawn first, so the report text drawn afterwards lies over it.
            if (IsDemo)
            {
                ev.Graphics.DrawString("DEMOVERSION",
                  _demoFont, new SolidBrush(Color.LightGray), 200f, 150f);

                ev.Graphics.DrawString("DEMOVERSION",
                  _demoFont, new SolidBrush(Color.LightGray), 200f, 350f);

                ev.Graphics.DrawString("DEMOVERSION",
                  _demoFont, new SolidBrush(Color.LightGray), 200f, 550f);
            }

            // The page number sits 100 units left of and 40 units above the bottom-right corner of
            // the page bounds.
            ev.Graphics.DrawString(
                   "Sida " + _pagecount,
                   _docFont,
                   Brushes.Black,
                   ev.PageSettings.Bounds.Right - 100,
                   ev.PageSettings.Bounds.Bottom - 40);



            /*
             Printing area for metallic materials
            */
            if (!_allMaterialPrinted)
            {

                //Upper header lines
                (ev.Graphics).DrawLine(blackPen, 0, 30, 1167, 30);
                (ev.Graphics).DrawLine(blackPen, 0, 130, 1167, 130);
                (ev.Graphics).DrawString(DateTime.Now.ToShortDateString(), _docFont, Brushes.Black, 1040, 33);

                //Top Area Text
                (ev.Graphics).DrawString(_theSpecObject.CompanyName, _headFont, Brushes.Black, 10f, 33);
                (ev.Graphics).DrawString("Stålvikter och mängder", _headFont, Brushes.Black, 500f, 33f);

                (ev.Graphics).DrawString("Objekt: ", _headFont, Brushes.Black, 10f, 60);
                (ev.Graphics).DrawString(_theSpecObject.ObjectName, _docFont, Brushes.Black, 75f, 60f);

                (ev.Graphics).DrawString("Information: ", _headFont, Brushes.Black, 10f, 80);
                (ev.Graphics).DrawString(_theSpecObject.ObjectInfo, _docFont, Brushes.Black, 120f, 80f);
                (ev.Graphics).DrawString("Fil: " + _path, _docFont, Brushes.Black, 10f, 100);

                (ev.Graphics).DrawLine(blackPen, 0, 780, 1167, 780);

                //Header
                (ev.Graphics).DrawString("Profil", _headFont, Brushes.Black, 50, yPos);
                (ev.Graphics).DrawString("Dimension", _headFont, Brushes.Black, 230, yPos);
                (ev.Graphics).DrawString("Kvalitet", _headFont, Brushes.Black, 400, yPos);
                (ev.Graphics).DrawString("Antal", _headFont, Brushes.Black, 580, yPos);
                (ev.Graphics).DrawString("Längd", _headFont, Brushes.Black, 660, yPos);
                (ev.Graphics).DrawString("Vikt", _headFont, Brushes.Black, 780, yPos);
                (ev.Graphics).DrawString("Yta", _headFont, Brushes.Black, 900, yPos);

                // On the first page the rows left from an earlier job are removed. DataTable.Clear
                // keeps the columns, so on later jobs the column check below already finds
                // "profile".
                if (_pagecount == 1)
                {
                    _weAmatable.Clear();
                }

                //Dataview for sorting and displaying
                DataView dataView = new DataView(_weAmatable);

                //Create the table columns on the first page
                if (_pagecount == 1)
                {
                    // Columns are added once per table. All seven are typed as string
                    // ("".GetType() is System.String), so the float values written below are held
                    // as strings.
                    if (_weAmatable.Columns.Contains("profile") == false)
                    {


                        DataColumn dCol1 = new DataColumn("profile", "".GetType());
                        DataColumn dCol2 = new DataColumn("dimension", "".GetType());
                        DataColumn dCol3 = new DataColumn("quality", "".GetType());
                        DataColumn dCol4 = new DataColumn("quantity", "".GetType());
                        DataColumn dCol5 = new DataColumn("length", "".GetType());
                        DataColumn dCol6 = new DataColumn("weight", "".GetType());
                        DataColumn dCol7 = new DataColumn("surface", "".GetType());
                        if (_weAmatable.Columns.Contains("profile") == false)
                        {

                            _weAmatable.Columns.Add(dCol1);
                            _weAmatable.Columns.Add(dCol2);
                            _weAmatable.Columns.Add(dCol3);
                            _weAmatable.Columns.Add(dCol4);
                            _weAmatable.Columns.Add(dCol5);
                            _weAmatable.Columns.Add(dCol6);
                            _weAmatable.Columns.Add(dCol7);
                        }
                    }
                }
                // Fills _weAmatable with one row per result row. PrintMasses never resets
                // _rowListCounter, so once it reaches _rowLists, every later pass on this page or
                // a later one only advances _thingGroupCounter and adds nothing. In practice the
                // whole table is filled in a single pass on page 1, whatever the number of thing
                // groups.
                while (_thingGroupCounter != (_theSpecObject.CountThingGroups))
                {
                    if (_printedRows.Equals(22))
                    {
                        _morepages = true;
                        break;
                    }
                    // All result rows are already in the table, so the loop moves past this group
                    // and stops.
                    if (_rowListCounter == _rowLists)
                    {
                        _thingGroupCounter = _thingGroupCounter + 1;
                        _morepages = false;
                        break;
                    }
                    // Columns 0–2 of ResultStrings hold profile, dimension and quality. In
                    // ResultFloats, column 0 is weight, 2 is length and 3 is quantity, as the
                    // DataRow below maps them.
                    string[,] rowStrgs = _theSpecObject.ResultStrings;
                    float[,] rowValss = _theSpecObject.ResultFloats;
                    // weSurf holds one surface sum per result row, indexed by _rowListCounter. It
                    // is rebuilt on every outer pass.
                    float[] weSurf = new float[_theSpecObject.CountRowsInSpec() + 1];


                    // Walks the result rows. The _rowLists test inside ends the loop, because
                    // _rowLists equals the number of rows in ResultStrings.
                    while (_rowListCounter <= (rowStrgs.GetUpperBound(0) + 1))
                    {
                        try
                        {
                            if (_rowListCounter == _rowLists)
                            {
                                _thingGroupCounter = _thingGroupCounter + 1;
                                _morepages = false;
                                break;
                            }
                            else
                            {
                                // These running totals feed the summary block. They add up over
                                // all result rows and carry across pages until PrintClick clears
                                // them.
                                _totMassesQuantity = _totMassesQuantity + rowValss[_rowListCounter, 3];
                                _totMassesLength = _totMassesLength + rowValss[_rowListCounter, 2];
                                _totMassesWeight = _totMassesWeight + rowValss[_rowListCounter, 0];
                            }


                        }
                        catch (Exception ex)
                        {
                            _theLogger.Debug(ex, "Print Main profiles and more, 3259", true);
                        }

                        /*
                         Here we take into account the many-to-many suface relations and calcuate 
                         each row's surface
                         */

                        try
                        {
                            int rowSum = 0;
                            // _totMassesSurface is reused here as the surface sum of one result
                            // row, so it restarts at 0 for each row.
                            _totMassesSurface = 0;

                            //we sum the _surface of the same profile and add to the newly created table "_weAmatable"
                            foreach (ThingGroup thingGroup in _theSpecObject.thingGroupsArray)
                            {
                                rowSum = rowSum + thingGroup.CountSpecRowsInList();
                            }

                            // Every spec row in every thing group whose profile, dimension and
                            // quality all match the result row adds its Surface. For example, two
                            // matching spec rows with surfaces 1.5 and 2.0 give weSurf[row] = 3.5,
                            // while a result row with no match keeps 0.
                            foreach (ThingGroup theThingGroup in _theSpecObject.thingGroupsArray)
                            {
                                //we take the index [_rowListCounter,0] profile text, index [_rowListCounter,1] dimension and [_rowListCounter,2] 
                                //quality and check against the rows in the theRowList
                                foreach (SpecRow tgroup in theThingGroup.theRowList)
                                {

                                    //the first time we hit the correct profile we calculate the surface
                                    if (rowStrgs[_rowListCounter, 0] == tgroup.Profile &&
                                        rowStrgs[_rowListCounter, 1] == tgroup.Dimension &&
                                        rowStrgs[_rowListCounter, 2] == tgroup.Quality)
                                    {
                                        _totMassesSurface = _totMassesSurface + tgroup.Surface;
                                        weSurf[_rowListCounter] = _totMassesSurface;
                                    }

                                    //the next time we hit the same profile, we take the surface instead and pass the sum of the same profile 
                                    if (rowStrgs[_rowListCounter, 0] != tgroup.Profile &&
                                        rowStrgs[_rowListCounter, 1] != tgroup.Dimension &&
                                        rowStrgs[_rowListCounter, 2] != tgroup.Quality &&
                                        weSurf[_rowListCounter] == _totMassesSurface)
                                    {
                                        weSurf[_rowListCounter] = _totMassesSurface;
                                    }


                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure here is logged, and the row is still added with whatever
                            // weSurf holds for it.
                            _theLogger.Debug(ex, "Surface chunking, 3298", true);
                        }

                        // Rows are appended in ResultStrings order; sorting is done later through
                        // the view.
                        DataRow dr = _weAmatable.NewRow();
                        dr["profile"] = rowStrgs[_rowListCounter, 0];
                        dr["dimension"] = rowStrgs[_rowListCounter, 1];
                        dr["quality"] = rowStrgs[_rowListCounter, 2];
                        dr["quantity"] = rowValss[_rowListCounter, 3];
                        dr["length"] = rowValss[_rowListCounter, 2];
                        dr["weight"] = rowValss[_rowListCounter, 0];
                        dr["surface"] = weSurf[_rowListCounter];                                               
                        _weAmatable.Rows.Add(dr);
                        // Moves on to the next result row; the counter also marks how far the
                        // table has been filled.
                        _rowListCounter++;
                    }


                }






                /*
                 Here we bring out the values in order acc to profile
                 */
                try
                {
                    // The sort uses the profile text, so the order is alphabetical, not numeric.
                    // The view follows rows added to the table after it was created, so it sees
                    // everything filled above.
                    dataView.Sort = "profile ASC";
                    // Prints sorted rows starting at _weightMassesCounter, which carries over
                    // between pages. The 22-row test comes before the end test, so 30 rows print
                    // as 22 and then 8. Exactly 22 rows print on page 1, and page 2 then holds
                    // only the header and the totals, because _allMaterialPrinted is set there.
                    while (_weightMassesCounter <= dataView.Count)
                    {

                        if (_printedRows.Equals(22))
                        {
                            _morepages = true;
                            break;
                        }
                        if (_weightMassesCounter == dataView.Count)
                        {
                            _allMaterialPrinted = true;
                            _morepages = false;
                            break;
                        }

                        // Each row moves down by the header font height plus 5.
                        yPos = yPos + _headFont.GetHeight() + 5;

                        (ev.Graphics).DrawString(dataView[_weightMassesCounter]["profile"].ToString(), _docFont, Brushes.Black, 50, yPos);
                        (ev.Graphics).DrawString(String.Format("{0:N0}", dataView[_weightMassesCounter]["dimension"]), _docFont, Brushes.Black, 230, yPos);
                        (ev.Graphics).DrawString(dataView[_weightMassesCounter]["quality"].ToString(), _docFont, Brushes.Black, 400, yPos);
                        (ev.Graphics).DrawString(String.Format("{0:N0}", dataView[_weightMassesCounter]["quantity"]), _docFont, Brushes.Black, 580, yPos);
                        (ev.Graphics).DrawString(String.Format("{0:N0}", dataView[_weightMassesCounter]["length"]), _docFont, Brushes.Black, 660, yPos);
                        (ev.Graphics).DrawString(String.Format("{0:N0}", dataView[_weightMassesCounter]["weight"]), _docFont, Brushes.Black, 780, yPos);
                        (ev.Graphics).DrawString(dataView[_weightMassesCounter]["surface"].ToString(), _docFont, Brushes.Black, 900, yPos);

                        // The row index and the page's row budget advance together.
                        _weightMassesCounter++;
                        _printedRows++;

                    }
                }catch(Exception ex)
                {
                    // A sorting or drawing failure is logged, and _allMaterialPrinted stays false
                    // for this page.
                    _theLogger.Debug(ex, "Sorting error, 3354", true);
                }

            }

            /*
             Display the calculation summary if the spec is not morepages but ended
             allMaterialprinted != more pages but end
             */
            if (!_velmeNixPrinted && _allMaterialPrinted && !_morepages)
            {


                // The totals follow the list only on the page where the list ended, and only once;
                // _velmeNixPrinted keeps them from appearing on later pages.
                yPos = yPos + _headFont.GetHeight() + 5;
                (ev.Graphics).DrawString("Totalt antal", _headFont, Brushes.Black, 50, yPos + 40);
                (ev.Graphics).DrawString(String.Format("{0:N0}", _totMassesQuantity) + "st", _docFont, Brushes.Black, 150, yPos + 40);


                // The length sum is divided by 1000 before the m suffix, so 48000 is printed as 48
                // m.
                ev.Graphics.DrawString("Total längd", _headFont, Brushes.Black, 50, yPos + 60);
                (ev.Graphics).DrawString(String.Format("{0:N0}", _totMassesLength / 1000) + "m", _docFont, Brushes.Black, 150, yPos + 60);


                ev.Graphics.DrawString("Total vikt", _headFont, Brushes.Black, 50, yPos + 80);
                (ev.Graphics).DrawString(String.Format("{0:N0}", _totMassesWeight) + "kg", _docFont, Brushes.Black, 150, yPos + 80);

                // The surface total comes from _theSpecObject.TotalSurface, not from the per-row
                // sums in the table.
                ev.Graphics.DrawString("Total yta", _headFont, Brushes.Black, 50, yPos + 100);
                (ev.Graphics).DrawString(String.Format("{0:N0}", _theSpecObject.TotalSurface) + "m²", _docFont, Brushes.Black, 150, yPos + 100);

                // Kg/m is total weight over total length divided by 1000: 1200 kg over 48000 (48)
                // gives 25.0 kg/m. If the length sum is 0, the float division yields infinity or
                // NaN instead of throwing.
                ev.Graphics.DrawString("Kg/m", _headFont, Brushes.Black, 50, yPos + 120);
                (ev.Graphics).DrawString(String.Format("{0:N1}", _totMassesWeight / (_totMassesLength / 1000)) + "kg/m", _docFont, Brushes.Black, 150, yPos + 120);

                _velmeNixPrinted = true;
                // The five total lines use space and row budget: yPos moves 140 down, and five
                // rows count toward the 22-row limit.
                yPos = yPos + 140f;
                _printedRows = _printedRows + 5;
            }

            /*
             Look for products of own length
            Printing for own objects, first we count and if there is only 
            one category and it's "*" we increment to a new/next category group
            */
            try
            {
                // Finds the next thing group that has own products; this runs on every page, even
                // while the material list is still printing. A group named "*" at the current
                // position is skipped when other groups exist, and then empty groups are skipped.
                // Reaching the end marks own products as done and leaves the counter on the last
                // group index.
                if (!_ownProductsPrinted && _ownGroupCounter != (_theSpecObject.CountThingGroups) && _theSpecObject.CountThingGroups >= 1)
                {
                    if (_theSpecObject.getThingGroup(_ownGroupCounter).GroupName == "*" && _theSpecObject.CountThingGroups > 1)
                    {
                        _ownGroupCounter++;

                    }

                    while (_theSpecObject.getThingGroup(_ownGroupCounter).theOwns.Count == 0)
                    {

                        _ownGroupCounter++;

                        if (_ownGroupCounter == (_theSpecObject.CountThingGroups))
                        {
                            _ownGroupCounter = _ownGroupCounter - 1;
                            _ownProductsPrinted = true;
                            break;
                        }
                        else if (_printedRows > 22)
                        {
                            _morepages = true;
                            break;
                        }
                    }
                }

                // Own products are drawn only when the page is not already marked as full. On the
                // page where the material list ended, they follow its totals at the current yPos.
                if (!_ownProductsPrinted && !_morepages)
                {
                    //All gruops have been printed
                    if (_ownGroupCounter == (_theSpecObject.CountThingGroups))
                    {
                        // The counter has passed the last group, so nothing remains to list.
                        _ownProductsPrinted = true;
                    }
                    else
                    {



                        //All rows we can fit in one page
                        if (_printedRows != 22)
                        {
                            // The full page header is drawn again here. On a page that already
                            // carries the material list, it lands on the same spot; on a fresh
                            // page, it is the only header. The "Egna Profiler" title, its
                            // underline and the column headings count as one row.
                            if (!_ownProductsPrinted)
                            {
                                //Upper header lines
                                (ev.Graphics).DrawLine(blackPen, 0, 30, 1167, 30);
                                (ev.Graphics).DrawLine(blackPen, 0, 130, 1167, 130);
                                (ev.Graphics).DrawString(DateTime.Now.ToShortDateString(), _docFont, Brushes.Black, 1040, 33);

                                //Top Area Text
                                (ev.Graphics).DrawString(_theSpecObject.CompanyName, _headFont, Brushes.Black, 10, 33f);
                                (ev.Graphics).DrawString("Stålvikter och mängder", _headFont, Brushes.Black, 500f, 33f);

                                (ev.Graphics).DrawString("Objekt: ", _headFont, Brushes.Black, 10, 60);
                                (ev.Graphics).DrawString(_theSpecObject.ObjectName, _docFont, Brushes.Black, 75f, 60f);

                                (ev.Graphics).DrawString("Information: ", _headFont, Brushes.Black, 10, 80);
                                (ev.Graphics).DrawString(_theSpecObject.ObjectInfo, _docFont, Brushes.Black, 120f, 80f);
                                (ev.Graphics).DrawString("Fil: " + _path, _docFont, Brushes.Black, 10, 100);

                                (ev.Graphics).DrawLine(blackPen, 0, 780, 1167, 780);

                                yPos = yPos + _headFont.GetHeight() + 5;
                                (ev.Graphics).DrawString("Egna Profiler", _headFont, Brushes.Black, 50f, yPos);
                                (ev.Graphics).DrawLine(blackPen, 50f, yPos + 15, 200f, yPos + 15);
                                yPos = yPos + 30;
                                (ev.Graphics).DrawString("Profil", _headFont, Brushes.Black, 50, yPos);
                                (ev.Graphics).DrawString("Dimension", _headFont, Brushes.Black, 230, yPos);
                                (ev.Graphics).DrawString("Kvalitet", _headFont, Brushes.Black, 400, yPos);
                                (ev.Graphics).DrawString("Antal", _headFont, Brushes.Black, 580, yPos);
                                (ev.Graphics).DrawString("Längd", _headFont, Brushes.Black, 660, yPos);
                                (ev.Graphics).DrawString("Vikt", _headFont, Brushes.Black, 780, yPos);
                                (ev.Graphics).DrawString("Yta", _headFont, Brushes.Black, 900, yPos);

                                _printedRows = _printedRows + 1;


                            }
                            // Walks the remaining groups and, inside each one, its own products
                            // starting at _tmpOwnProductsCounter. Both counters survive a page
                            // break, so printing resumes at the next unprinted product.
                            while (_ownGroupCounter != (_theSpecObject.CountThingGroups))
                            {
                                while (_theSpecObject.getThingGroup(_ownGroupCounter).theOwns.Count != _tmpOwnProductsCounter)
                                {
                                    //Exit here
                                    if (_printedRows >= 22)
                                    {
                                        _morepages = true;
                                        break;
                                    }



                                    yPos = yPos + _headFont.GetHeight() + 5;

                                    (ev.Graphics).DrawString(_theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).profile, _docFont, Brushes.Black, 50, yPos);
                                    (ev.Graphics).DrawString(_theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).dimension, _docFont, Brushes.Black, 230, yPos);
                                    (ev.Graphics).DrawString(_theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).quality, _docFont, Brushes.Black, 400, yPos);
                                    (ev.Graphics).DrawString(_theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).amount, _docFont, Brushes.Black, 580, yPos);
                                    // Quantity always adds the parsed amount, even when the
                                    // length, weight or surface fields are "0".
                                    _tempMassesQuantity = _tempMassesQuantity + Parse.StringToFloat(_theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).amount);

                                    //Add length amount to total
                                    if (_theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).length != "0")
                                    {
                                        (ev.Graphics).DrawString(_theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).length, _docFont, Brushes.Black, 660, yPos);
                                        // Length is divided by 1000 and multiplied by the amount:
                                        // length "6000" with amount "3" adds 6 × 3 = 18 to
                                        // _tempMassesLengthAdder. Fields equal to the text "0" are
                                        // neither drawn nor added.
                                        _tempMassesLength = Parse.StringToFloat(_theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).length);
                                        _tempMassesLength = _tempMassesLength / 1000;
                                        _tempMassesLength = _tempMassesLength * Parse.StringToFloat(_theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).amount);
                                        _tempMassesLengthAdder = _tempMassesLengthAdder + _tempMassesLength;
                                    }

                                    //Add weight amount to total
                                    if (_theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).weight != "0")
                                    {
                                        (ev.Graphics).DrawString(String.Format("{0:N0}", Parse.StringToFloat(_theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).weight)), _docFont, Brushes.Black, 780, yPos);
                                        // Weight and surface are added as given; they are not
                                        // multiplied by the amount.
                                        _tempMassesWeight = _tempMassesWeight + Parse.StringToFloat(_theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).weight);

                                    }


                                    //Add surface amount to total
                                    if (_theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).surface != "0")
                                    {
                                        (ev.Graphics).DrawString(String.Format("{0:N0}", Parse.StringToFloat(_theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).surface)), _docFont, Brushes.Black, 900, yPos);
                                        _tempMassesSurface = _tempMassesSurface + Parse.StringToFloat(_theSpecObject.getThingGroup(_ownGroupCounter).getOwn(_tmpOwnProductsCounter).surface);
                                    }

                                    // Each product uses one row of the page budget.
                                    _printedRows = _printedRows + 1;
                                    _tmpOwnProductsCounter = _tmpOwnProductsCounter + 1;
                                }

                                // The page is full, so the rest of the group waits for the next
                                // page and both counters are kept.
                                if (_printedRows >= 22)
                                {
                                    _morepages = true;
                                    break;
                                }
                                else
                                {
                                    // The group is finished, so the next group starts at its first
                                    // own product.
                                    if (_theSpecObject.getThingGroup(_ownGroupCounter).theOwns.Count == _tmpOwnProductsCounter)
                                    {
                                        _tmpOwnProductsCounter = 0;
                                        _ownGroupCounter = _ownGroupCounter + 1;

                                    }
                                }

                            }


                            /*
                             Summary if all things have been printed
                             */
                            if (_printedRows <= 20)
                            {
                                (ev.Graphics).DrawString("Totalt antal", _headFont, Brushes.Black, 50, yPos + 40);
                                (ev.Graphics).DrawString(String.Format("{0:N0}", _tempMassesQuantity) + "st", _docFont, Brushes.Black, 150, yPos + 40);


                                (ev.Graphics).DrawString("Total längd", _headFont, Brushes.Black, 50, yPos + 60);
                                (ev.Graphics).DrawString(String.Format("{0:N0}", _tempMassesLengthAdder) + "m", _docFont, Brushes.Black, 150, yPos + 60);


                                (ev.Graphics).DrawString("Total vikt", _headFont, Brushes.Black, 50, yPos + 80);
                                (ev.Graphics).DrawString(String.Format("{0:N0}", _tempMassesWeight) + "kg", _docFont, Brushes.Black, 150, yPos + 80);

                                (ev.Graphics).DrawString("Total yta", _headFont, Brushes.Black, 50, yPos + 100);
                                (ev.Graphics).DrawString(String.Format("{0:N0}", _tempMassesSurface) + "m²", _docFont, Brushes.Black, 150, yPos + 100);


                                // The own totals fit below the list, so no further page is needed
                                // for this section.
                                _morepages = false;

                            }
                            else
                            {
                                // With more than 20 rows used, the totals do not fit. Another page
                                // is requested, and because the groups are done, that page takes
                                // the totals-only block below.
                                _morepages = true;
                            }


                        }

                        else //all things cant be printed both egna profiler, all uppmätta profiler and sammanställning
                        {
                            // This page's 22 rows are already used, so the own-products list moves
                            // to the next page.
                            _morepages = true;
                        }
                    }
                }


                /*
                 Summary if no things and Ownproducts printed but we are within 22 rows
                 */
                if (_printedRows == 0 && _allMaterialPrinted && _ownProductsPrinted && _velmeNixPrinted)
                {

                    //Upper header lines
                    (ev.Graphics).DrawLine(blackPen, 0, 30, 1167, 30);
                    (ev.Graphics).DrawLine(blackPen, 0, 130, 1167, 130);
                    (ev.Graphics).DrawString(DateTime.Now.ToShortDateString(), _docFont, Brushes.Black, 1040, 33);

                    //Top Area Text
                    (ev.Graphics).DrawString(_theSpecObject.CompanyName, _headFont, Brushes.Black, 10, 33f);
                    (ev.Graphics).DrawString("Stålvikter och mängder", _headFont, Brushes.Black, 500f, 33f);

                    (ev.Graphics).DrawString("Objekt: ", _headFont, Brushes.Black, 10, 60);
                    (ev.Graphics).DrawString(_theSpecObject.ObjectName, _docFont, Brushes.Black, 75f, 60f);

                    (ev.Graphics).DrawString("Information: ", _headFont, Brushes.Black, 10, 80);
                    (ev.Graphics).DrawString(_theSpecObject.ObjectInfo, _docFont, Brushes.Black, 120f, 80f);
                    (ev.Graphics).DrawString("Fil: " + _path, _docFont, Brushes.Black, 10, 100);

                    (ev.Graphics).DrawLine(blackPen, 0, 780, 1167, 780);

                    // Reached on a page where nothing else was drawn (_printedRows is 0) and every
                    // section is flagged, for example after the own list filled the previous page.
                    // yPos moves up from 160 to 140, and only the four own totals are drawn under
                    // the header.
                    yPos = yPos - 20;

                    (ev.Graphics).DrawString("Totalt antal", _headFont, Brushes.Black, 50, yPos);
                    (ev.Graphics).DrawString(String.Format("{0:N0}", _tempMassesQuantity) + "st", _docFont, Brushes.Black, 150, yPos);


                    ev.Graphics.DrawString("Total längd", _headFont, Brushes.Black, 50, yPos + 20);
                    (ev.Graphics).DrawString(String.Format("{0:N0}", _tempMassesLengthAdder) + "m", _docFont, Brushes.Black, 150, yPos + 20);


                    ev.Graphics.DrawString("Total vikt", _headFont, Brushes.Black, 50, yPos + 40);
                    (ev.Graphics).DrawString(String.Format("{0:N0}", _tempMassesWeight) + "kg", _docFont, Brushes.Black, 150, yPos + 40);

                    ev.Graphics.DrawString("Total yta", _headFont, Brushes.Black, 50, yPos + 60);
                    (ev.Graphics).DrawString(String.Format("{0:N0}", _tempMassesSurface) + "m²", _docFont, Brushes.Black, 150, yPos + 60);

                    _morepages = false;


                    _morepages = false; //avoid endless loop
                }
                if (_morepages && _ownProductsPrinted)
                {
                    // While more pages follow, own products are put back to pending so the search
                    // above runs again on the next page. When no group has own products, that
                    // search sets the flag again at once.
                    _ownProductsPrinted = false;
                }


                //End of the methods function, we setcounter and do more pages
                if (_velmeNixPrinted && _ownProductsPrinted)
                {
                    // Once the totals and the own products are both done, no further page is
                    // requested, whatever set _morepages above.
                    _morepages = false;
                }
                if (_morepages)
                {
                    // The next page starts with an empty row budget and the next page number.
                    // _morepages is cleared because it only carries this page's decision.
                    _printedRows = 0;
                    _pagecount++;
                    _morepages = false;
                    ev.HasMorePages = true;

                }
                else
                {
                    // On the last page, the preview control's Rows is set to the final page count.
                    ev.HasMorePages = false;
                    prtPrevCont.Rows = _pagecount;
                }


            }
            catch (Exception ex)
            {
                // A failure in the own-products part is logged. HasMorePages then keeps its
                // default of false, so the job ends with this page.
                _theLogger.Debug(ex, "Printing and summary own products weights and amounts, 3628", true);
            }


        }



        #region Indata 


        /// <summary>
        /// Runs the print preview window for the cost summary report
        /// </summary>
        private void ShowCostSummaryPreview2() {
            // Uses the same reset as ShowCostSummaryPreview but previews printDocIndata, the
            // document the report branch of PrintClick prints, with half-inch margins.
            try{
                ResetCostSummary();
                this.printDocIndata.DefaultPageSettings.Margins = new Margins(50, 50, 50, 50);
                this.prtPrevCont.Document = printDocIndata;
                // InvalidatePreview makes the control generate the pages again from the reset
                // fields instead of reusing pages built earlier; Refresh then repaints it.
                this.prtPrevCont.InvalidatePreview();
                this.prtPrevCont.Refresh();
            }
            catch (Exception ex){
                // A failure while resetting or previewing is logged, and the preview keeps
                // whatever it showed before.
                _theLogger.Debug(ex, "printDocIndata", true);
            }
        }

        /// <summary>
        /// Runs the print preview window for the indata page
        /// </summary>
        private void ShowInDataPreview(){

            //Resets all variables and borders to zero and false respectively
            _partSurf    = 0;
            // Only this subset of fields is reset; the cost-summary flags and the masses sums keep
            // their values from earlier jobs.
            _tempMassesWeight = 0;
            _totWeight   = 0;
            _partWeight  = 0;
            _partSurf    = 0;
            _printedRows = 0;
            _ownProductsPrinted = false;
            _thingGroupCounter = 0;
            _rowListCounter  = 0;
            _rowLists        = 0;
            _paintCounter    = 0;
            _paintIndex      = 1;
            _paintTreatment  = 1;
            _notesPrint      = false;


            //Begin preview
            prtPrevCont.Visible = true;
            // _thingGroupCounter was just set to 0, so as in PrintClick this is the first thing
            // group's spec row count, replacing the 0 set above.
            _rowLists        = _theSpecObject.getThingGroup(_thingGroupCounter).CountSpecRowsInList();
            _pagecount       = 1;
            _tmpOwnProductsCounter = 0;
            _ownGroupCounter       = 0;
            _beginsWithOwnProducts = false;
            _weightSteelkg         = 0;
            _morepages             = false;
            _machines = false;


            // The orientation is set before the document is handed to the preview, so the
            // regenerated pages use it.
            prtLandscapeDoc.DefaultPageSettings.Landscape = true;
            prtPrevCont.Document = prtLandscapeDoc;
            prtPrevCont.InvalidatePreview();

            //Gets doc first time
            prtPrevCont.Refresh();

      
        }

        /// <summary>
        /// Runs the print preview window for the cost summary page
        /// </summary>
        private void ShowCostSummaryPreview()
        {
            //Resets all variables and borders to zero and false respectively
            ResetCostSummary();


            //Begin preview
            prtPortraitDoc.DefaultPageSettings.Landscape = false;
            // The portrait document replaces whatever the preview showed, and InvalidatePreview
            // forces its pages to be generated again.
            prtPrevCont.Document = prtPortraitDoc;
            prtPrevCont.InvalidatePreview();
            prtPrevCont.Refresh();
        }
        #endregion

        /// <summary>
        /// Sets all values to zero and bools to false
        /// </summary>
        private void ResetCostSummary()
        {
            //Resets all variables and borders to zero and false respectively

            prtPrevCont.Visible    = true;
            // Clears the section flags and counters of the cost summary and returns page numbering
            // to 1. The masses counters and sums are left as they are; only PrintClick resets
            // those.
            _allMaterialPrinted    = false;
            _weightSteelkg         = 0;
            _ownProductsPrinted    = false;
            _velmeNixPrinted      = false;
            _cuttingCalcPrinted    = false;
            _fabricationCalcPrinted= false;
            _paintingCalcPrinted   = false;
            _montageCalcPrinted    = false;
            _miscCostPrinted       = false;
            _miscPrinted           = false;
            _notesPrint            = false;
            _totalSumCalcPrinted   = false;
            _machineCostCalcPrinted = false;
            _tempPaintDiscount     = 0;

            try
            {
                // If reading ResultStrings fails, for example when it is null, the error is logged
                // and _rowLists keeps its previous value, since it was not cleared first.
                _rowLists    = _theSpecObject.ResultStrings.Length;
                _rowLists    = _rowLists / 3;
            }
            catch(Exception ex)
            {
                _theLogger.Debug(ex,"Result strings, 3693", true);
            }
            // A new first page starts with an empty row budget and the groups read from the
            // beginning.
            _printedRows = 0;
            _thingGroupCounter     = 0;
            _rowListCounter        = 0;
            _paintCounter          = 0;
            _machineCounter        = 0;
            _tmpMachineCounter     = 0;
            _machineGroupCounter   = 0;

            _tempAdd               = 0;
            _tempval               = 0;
            _costValue             = 0;
            _costValues            = 0;
            _paintCost             = 0;

            _tmpOwnProductsCounter = 0;
            _ownGroupCounter       = 0;
            _morepages             = false;
            // Page numbering restarts at 1 for the new preview.
            _pagecount             = 1;
            _compareArrayCounter   = 0;


        }
    }

    #endregion 
}
#endregion
