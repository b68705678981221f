/*
 * Manages stock beam lengths for the cutting optimization and the screens and outputs around it.
 * LoadAvailableStockBeams fills five length combo boxes for the current group. GetStockBeamSizes
 * reads those boxes back into a sorted array of distinct lengths and shows leftover pieces in the
 * free slots. OptimizeSingleLength feeds the lengths to a Packer and stores the result in
 * per-group lists at _optimizationIndex. _optimizationIndex and _currentOptData are shared state
 * that must point at the same group, so the group navigation methods change both and then reload
 * the combo boxes. The file also plans print page breaks, maps the mouse to a beam and cut, and
 * saves the result as a file, a CSV export or an image.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.ApplicationInsights;
using NLog;
using ObreTraFileControl;
using VelmeNix.SpecObject;
using Optimizing;
using Util;

namespace Optimization
{
    /// <summary>
    /// Summary description for CuttingOpt.
    /// </summary>
    public partial class CuttingOpt : UserControl
    {
        /// <summary>
        /// Picks a number from the cut type, the item type, the end position ("left", "middle" or
        /// "right") and the dimension text. Each pos value overwrites the result independently, and
        /// any other pos returns 0. In the middle case the item type picks a base value and the cut
        /// type may refine it. Cut types not listed keep that base value, or 0 for the
        /// hollow-section group.
        /// </summary>
        private static int GetPicIndex(string cutType, string itemType, string pos, string dim)
        {
            int returnValue = 0;
            bool quadratic = false;

            // The padding guarantees at least two fields after the split, so index 1 always
            // exists. An empty dim becomes "0*0*0*0", which splits into "0", "0" and "0*0", and
            // these compare equal, so it counts as quadratic.
            dim += "0*0*0*0";
            string[] searchStrings = dim.Split(new char[] { '*', 'x' }, 3);

            // Compares the first two fields as text, not as numbers, so the two sides count as
            // equal only if their text is the same.
            if (searchStrings[0].CompareTo(searchStrings[1]) == 0)
            {
                quadratic = true;
            }
            else
            {
                quadratic = false;
            }

            // Strips a trailing material suffix so that, after Trim, a name such as "HEA AL"
            // reaches the same case as "HEA". Replace removes every occurrence of the text, not
            // only the one at the end.
            if (pos == "middle")
            {
                //QuickFix
                if (itemType.EndsWith(" AL"))
                    itemType = itemType.Replace("AL", "");
                if (itemType.EndsWith(" RFR"))
                    itemType = itemType.Replace("RFR", "");
                if (itemType.EndsWith(" SYRAF"))
                    itemType = itemType.Replace("SYRAF", "");

                switch (itemType.Trim())
                {
                    case "HEA":
                    case "HEB":
                    case "HEM":
                    case "IPE":
                        // Base value for beam sections. Cut types A, B, K and L keep 1, while F, N
                        // and P switch to 2.
                        returnValue = 1;

                        switch (cutType)
                        {
                            case "A":
                            case "B":
                            case "K":
                            case "L":
                                returnValue = 1;
                                break;
                            case "F":
                            case "N":
                            case "P":
                                returnValue = 2;
                                break;
                        }
                        break;
                    case "VKR":
                    case "KKR":
                    case "D2395_1":
                    case "RÖR KVAD":
                    case "RÖR REKT":
                        switch (cutType)
                        {
                            case "A":
                            case "B":
                            case "K":
                            case "L":
                                {
                                    // Within the hollow-section group, straight cuts give 3 when
                                    // the first two dimension fields match and 4 when they differ.
                                    // Cut types F, N, P and M give 20 whatever the shape.
                                    if (quadratic)
                                        returnValue = 3;
                                    else
                                        returnValue = 4;
                                    break;
                                }
                            case "F":
                            case "N":
                            case "P":
                            case "M":
                                returnValue = 20;
                                break;
                        }
                        break;
                    case "UNP":
                    case "UPE":
                    case "U":
                    case "C":
                    case "KU":
                    case "KC":
                        returnValue = 10;

                        switch (cutType)
                        {
                            case "A":
                            case "B":
                            case "C":
                            case "J":
                            case "K":
                            case "L":
                            case "M":
                                returnValue = 10;
                                break;
                            case "I":
                            case "F":
                            case "N":
                            case "P":
                            case "R":
                                returnValue = 11;
                                break;
                        }
                        break;
                    case "R":
                        returnValue = 7;
                        break;
                    case "ZT":
                    case "T":
                        returnValue = 12;

                        switch (cutType)
                        {
                            case "A":
                            case "B":
                            case "C":
                            case "J":
                            case "K":
                            case "L":
                            case "M":
                                returnValue = 12;
                                break;
                            case "F":
                            case "I":
                            case "N":
                            case "P":
                            case "R":
                                returnValue = 13;
                                break;
                        }
                        break;
                    case "L":
                    case "ZL":
                    case "KL":
                        // For angle sections, a quadratic dimension gives 16 for every listed cut
                        // type. A non-quadratic one gives 15 or 17, depending on which cut list
                        // the type falls in.
                        returnValue = 16;

                        switch (cutType)
                        {
                            case "A":
                            case "B":
                            case "C":
                            case "D":
                            case "E":
                            case "J":
                            case "K":
                            case "M":
                            case "L":
                                if (quadratic)
                                    returnValue = 16;
                                else
                                    returnValue = 15;
                                break;
                            case "F":
                            case "G":
                            case "H":
                            case "I":
                            case "N":
                            case "Q":
                            case "R":
                            case "P":
                                {
                                    if (quadratic)
                                        returnValue = 16;
                                    else
                                        returnValue = 17;
                                    break;
                                }
                        }
                        break;
                    case "UNI":
                    case "ZPLS":
                    case "PLS":
                    case "KIL":
                        returnValue = 5;

                        switch (cutType)
                        {
                            case "A":
                            case "B":
                            case "K":
                            case "L":
                                returnValue = 5;
                                break;
                            case "F":
                            case "N":
                            case "M":
                                returnValue = 18;
                                break;
                        }
                        break;
                    case "ARM":
                    case "GR":
                    case "HR":
                        returnValue = 0;
                        break;
                    case "KANT":
                        returnValue = 14;
                        break;
                    case "6-KANT":
                        returnValue = 19;
                        break;
                    case "4-KANT":
                        returnValue = 6;
                        break;
                    case "RÄLS":
                        returnValue = 0;
                        break;
                    case "RÖR":
                    case "GGH-RÖR":
                    case "GOH-RÖR":
                    case "H-RÖR":
                    case "Ä-RÖR":
                    case "RÖR ÄMNES":
                    case "SÖ-RÖR":
                    case "SÖP-RÖR":
                    case "TUBER":
                    case "SVP-RÖR":
                    case "ST-RÖR":
                    case "VCKR":
                    case "KCKR":
                        returnValue = 8;
                        break;
                    case "PO-RÖR":
                        returnValue = 9;
                        break;
                    default:
                        returnValue = 0;
                        break;
                }
            }
            // End pictures depend only on the cut type. Unlisted cut types give 6 on both the
            // right and the left end.
            if (pos == "right")
            {
                switch (cutType)
                {
                    case "A":
                    case "B":
                    case "C":
                    case "F":
                    case "I":
                        returnValue = 3;
                        break;
                    case "E":
                    case "K":
                    case "H":
                    case "M":
                    case "N":
                    case "R":
                        returnValue = 5;
                        break;
                    case "D":
                    case "G":
                    case "J":
                    case "L":
                    case "P":
                    case "Q":
                        returnValue = 4;
                        break;
                    default:
                        returnValue = 6;
                        break;
                }
            }
            if (pos == "left")
            {
                switch (cutType)
                {
                    case "A":
                    case "D":
                    case "E":
                    case "G":
                    case "H":
                        returnValue = 0;
                        break;
                    case "B":
                    case "F":
                    case "K":
                    case "L":
                    case "P":
                    case "N":
                        returnValue = 1;
                        break;
                    case "C":
                    case "I":
                    case "M":
                    case "R":
                    case "J":
                    case "Q":
                        returnValue = 2;
                        break;
                    default:
                        returnValue = 6;
                        break;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Walks the list groups and estimates page heights in fixed units: 755 per page in
        /// portrait or 390 in landscape, 18 per row, 36 for the page head and 82 for each group
        /// head. When a total overflows, it sets PageBreak on the group and starts a new page. For
        /// example, in portrait one group with 3 rows uses 36 + 82 + 4*18 + 18 = 208, so it fits on
        /// one page.
        /// </summary>
        private int InsertBrakepoints(bool landscape)
        {
            int pagecount = 1;
            try
            {
                bool warning = false;
                int maxHeight = 755;
                int groupRowHight = 0;
                int rowHight = 18;
                int header = rowHight * 2;
                if (landscape)
                {
                    maxHeight = 390;
                }

                foreach (ListGroup groupdata in _theList.TheListGroups)
                {
                    header += 82;
                    // A second overflow inside a group that already has PageBreak cannot be marked
                    // again. It only sets the warning flag, and the warning is shown only for
                    // landscape.
                    if (header > maxHeight)
                    {
                        if (!groupdata.PageBreak)
                        {
                            groupdata.PageBreak = true;
                        }
                        else
                        {
                            warning = true;
                        }
                        header = rowHight * 2;
                        pagecount++;
                    }
                    groupRowHight = 0;
                    // The loop runs Count + 1 times, so each group reserves one row more than it
                    // has list rows.
                    for (int i = 0; i <= groupdata.TheListRows.Count; i++)
                    {
                        header += rowHight;
                        groupRowHight += rowHight;
                        if (header > maxHeight)
                        {
                            if (!groupdata.PageBreak)
                            {
                                groupdata.PageBreak = true;
                            }
                            else
                            {
                                warning = true;
                            }
                            // The new page starts with the page head plus the rows of this group
                            // already counted, because the whole group moves to the new page.
                            header = rowHight * 2 + groupRowHight;
                            pagecount++;
                        }
                    }
                    header += rowHight;
                }
                if (warning && landscape)
                {
                    MessageBox.Show(this, "Ett fel har upstått, ni rekommenderas att skriva ut kaplistan med ett stående format.", "Utskriftsfel", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // On any exception the page count reached so far is returned.
                logger.Debug(ex, "Be bugg");
            }
            return pagecount;
        }

        /// <summary>
        /// Plans page breaks group by group and never splits a group. A group that does not fit in
        /// the space left gets PageBreak and starts a new page, even if it is taller than a whole
        /// page. Existing PageBreak flags are only ever set, never cleared.
        /// </summary>
        private int InsertBrakepoints_v2(bool landscape)
        {
            int pageCount = 1;

            try
            {                
                // Orientation is set before the page bounds are read, because the bounds height
                // depends on it.
                prtDoc.DefaultPageSettings.Landscape = landscape;
                bool Warning = false;
                
                int maxHeight = prtDoc.DefaultPageSettings.Bounds.Height - 75; //Footer height + some extra margin
                int bpr = 25; //BreakPointRows
                // Page head height is 25 per used head row plus 105. For example, 3 head rows give
                // 180.
                int headerHeight = pageHead.TotalRowsUsed() * bpr + 105;
                
                int h = headerHeight; //WorkingCounter height
                if (landscape)
                {
                    // Landscape ignores the printer bounds and uses a fixed limit.
                    maxHeight = 705;
                }

                foreach (ListGroup group in _theList.TheListGroups)
                {
                    // A group takes its rows plus 4 extra rows of 25. For example, 10 rows need
                    // 350, so with a 180 head the counter reaches 180 + 350 + 25 = 555.
                    int groupRowHight = (group.TheListRows.Count + 4) * bpr;
                    if (h + groupRowHight <= maxHeight)
                    {
                        h += groupRowHight; //Add groupRow
                        h += bpr; //Add spaceRow
                    }
                    else
                    {
                        // The group moves to a new page, and the counter restarts at the page head
                        // before this group's height and spacer are added.
                        group.PageBreak = true;
                        pageCount++;
                        h = headerHeight;
                        h += groupRowHight; //Add groupRow
                        h += bpr; //Add spaceRow
                    }
                }
                if (Warning && landscape)
                {
                    MessageBox.Show(this, "Ett fel har upstått, ni rekommenderas att skriva ut kaplistan med ett stående format.", "Utskriftsfel", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception e)
            {
                logger.Debug(e, "InsertBrakepoints_v2");
            }
            return pageCount;
        }

        /// <summary>
        /// Used in debug to calculate how much the cuting head will use
        /// </summary>
        /// <returns></returns>
        private int GetHeaderHeight()
        {
            //Fixed header size on all pages
            int header = 0; //Whole breakpoint row

            return header;
        }

        /// <summary>
        /// Rebuilds the five stock length combo boxes for the current group. They are first reset
        /// to "0" so that a group with no matching lengths shows no stale values. Only then are
        /// they filled and preselected.
        /// </summary>
        private void LoadAvailableStockBeams()
        {
            cboBeam1.Items.Clear();
            cboBeam2.Items.Clear();
            cboBeam3.Items.Clear();
            cboBeam4.Items.Clear();
            cboBeam5.Items.Clear();
            cboBeam1.Text = "0";
            cboBeam2.Text = "0";
            cboBeam3.Text = "0";
            cboBeam4.Text = "0";
            cboBeam5.Text = "0";
            try
            {
                string quality = _currentOptData.Quality;
                string profile = _currentOptData.Profile;
                string dimension = _currentOptData.Dimension;
                string supplier = _theSpec.Supplier;

                // Lengths come from the "Beam" table, longest first, and are filtered on profile,
                // dimension, quality and the spec's supplier.
                System.Data.DataView dsLengthsDateView = new DataView(_dsLengths.Tables["Beam"]);
                dsLengthsDateView.Sort = "langd DESC";

                dsLengthsDateView.RowFilter = "profil = '" + profile + "' AND dimension = '" + dimension + "' AND kvalitet = '" + quality + "' AND leverantor = '" + supplier + "'";

                // Every combo box gets the same full list of lengths.
                foreach (DataRowView drv in dsLengthsDateView)
                {
                    cboBeam1.Items.Add(drv["langd"].ToString());
                    cboBeam2.Items.Add(drv["langd"].ToString());
                    cboBeam3.Items.Add(drv["langd"].ToString());
                    cboBeam4.Items.Add(drv["langd"].ToString());
                    cboBeam5.Items.Add(drv["langd"].ToString());
                }

                // Preselects the i-th longest length in the i-th box. With three lengths, for
                // example 12000, 9000 and 6000, boxes 1 to 3 get those lengths and boxes 4 and 5
                // keep "0".
                if (dsLengthsDateView.Count > 0)
                {
                    cboBeam1.SelectedItem = cboBeam1.Items[0];
                }
                if (dsLengthsDateView.Count > 1)
                {
                    cboBeam2.SelectedItem = cboBeam2.Items[1];
                }
                if (dsLengthsDateView.Count > 2)
                {
                    cboBeam3.SelectedItem = cboBeam3.Items[2];
                }
                if (dsLengthsDateView.Count > 3)
                {
                    cboBeam4.SelectedItem = cboBeam4.Items[3];
                }
                if (dsLengthsDateView.Count > 4)
                {
                    cboBeam5.SelectedItem = cboBeam5.Items[4];
                }

                // A saved setup for this group, if its first entry is non-null, overrides the
                // preselection. The array must then hold at least five entries.
                if (_ext != null)
                {
                    string[] settings = _ext.GetOptimizationSetup(_optimizationIndex);
                    if (settings[0] != null)
                    {
                        cboBeam1.Text = settings[0];
                        cboBeam2.Text = settings[1];
                        cboBeam3.Text = settings[2];
                        cboBeam4.Text = settings[3];
                        cboBeam5.Text = settings[4];

                        // Saw width and over measure are copied from the spec's stored
                        // optimization only when no saw width is set yet, so values already set
                        // are kept.
                        if (_currentOptData.SawWidth == 0)
                        {
                            _currentOptData.SawWidth = ((VelmeNix.SpecObject.Optimization)_theSpec.optimizationsList[_optimizationIndex]).SawWidth;
                            _currentOptData.OverMeasure = ((VelmeNix.SpecObject.Optimization)_theSpec.optimizationsList[_optimizationIndex]).OverMeasure;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Debug(ex, "1");
            }
        }

        /// <summary>
        /// Gets the dimensions of the stockbeams.
        /// </summary>
        /// <returns>Array of stockbeams dimension</returns>
        private int[] GetStockBeamSizes()
        {
            // One slot per combo box. Leftover slots and unreadable text both give 0 here.
            int[] tmpStockSizes = new int[5];

            #region PreTests

            #region Try fetch dimensions
            try
            {
                //Check format, removes leftover except if all are clear first
                if (isALeftover(cboBeam1.Text))
                {
                    // A text with a comma holds two numbers. They are parsed into row n of
                    // leftoverStock, columns 0 and 1, with 0 for any part that fails to parse. The
                    // slot then adds no stock length.
                    int n = 0;
                    string[] split = cboBeam1.Text.Split(',');
                    if (!int.TryParse(split[0], out _currentOptData.leftoverStock[n, 0]))
                        _currentOptData.leftoverStock[n, 0] = 0;

                    if (!int.TryParse(split[1], out _currentOptData.leftoverStock[n, 1]))
                        _currentOptData.leftoverStock[n, 1] = 0;

                    tmpStockSizes[0] = 0;
                }
                else if (!int.TryParse(cboBeam1.Text, out tmpStockSizes[0]))
                {
                    tmpStockSizes[0] = 0;
                }

                if (isALeftover(cboBeam2.Text))
                {
                    string[] split = cboBeam2.Text.Split(',');
                    int n = 1;
                    if (!int.TryParse(split[0], out _currentOptData.leftoverStock[n, 0]))
                        _currentOptData.leftoverStock[n, 0] = 0;
                    if (!int.TryParse(split[1], out _currentOptData.leftoverStock[n, 1]))
                        _currentOptData.leftoverStock[n, 1] = 0;
                    tmpStockSizes[1] = 0;
                }
                else if (!int.TryParse(cboBeam2.Text, out tmpStockSizes[1]))
                {
                    tmpStockSizes[1] = 0;
                }

                if (isALeftover(cboBeam3.Text))
                {
                    string[] split = cboBeam3.Text.Split(',');
                    int n = 2;
                    if (!int.TryParse(split[0], out _currentOptData.leftoverStock[n, 0]))
                        _currentOptData.leftoverStock[n, 0] = 0;
                    if (!int.TryParse(split[1], out _currentOptData.leftoverStock[n, 1]))
                        _currentOptData.leftoverStock[n, 1] = 0;
                    tmpStockSizes[2] = 0;
                }
                else if (!int.TryParse(cboBeam3.Text, out tmpStockSizes[2]))
                {
                    tmpStockSizes[2] = 0;
                }

                if (isALeftover(cboBeam4.Text))
                {
                    string[] split = cboBeam4.Text.Split(',');
                    int n = 3;
                    if (!int.TryParse(split[0], out _currentOptData.leftoverStock[n, 0]))
                        _currentOptData.leftoverStock[n, 0] = 0;
                    if (!int.TryParse(split[1], out _currentOptData.leftoverStock[n, 1]))
                        _currentOptData.leftoverStock[n, 1] = 0;
                    tmpStockSizes[3] = 0;
                }
                else if (!int.TryParse(cboBeam4.Text, out tmpStockSizes[3]))
                {
                    tmpStockSizes[3] = 0;
                }

                if (isALeftover(cboBeam5.Text))
                {
                    string[] split = cboBeam5.Text.Split(',');
                    int n = 4;
                    if (!int.TryParse(split[0], out _currentOptData.leftoverStock[n, 0]))
                        _currentOptData.leftoverStock[n, 0] = 0;
                    if (!int.TryParse(split[1], out _currentOptData.leftoverStock[n, 1]))
                        _currentOptData.leftoverStock[n, 1] = 0;
                    tmpStockSizes[4] = 0;
                }
                else if (!int.TryParse(cboBeam5.Text, out tmpStockSizes[4]))
                {
                    tmpStockSizes[4] = 0;
                }

            }
            catch (Exception)
            {
            }
            #endregion
            #endregion

            // Bubble sort, largest first, which also removes duplicates. For a positive value
            // equal to its right neighbour, the left copy is set to 0 and sinks to the end on a
            // later pass. For example, {6000, 12000, 6000, 0, 0} ends as {12000, 6000, 0, 0, 0}.
            bool sortMore = true;
            while (sortMore)
            {
                //sorts so that the largest length is in index 0 and so on
                sortMore = false;
                for (int n = 0; n < 4; n++)
                {
                    if (tmpStockSizes[n] < tmpStockSizes[n + 1])
                    {
                        int tmpVal = tmpStockSizes[n];
                        tmpStockSizes[n] = tmpStockSizes[n + 1];
                        tmpStockSizes[n + 1] = tmpVal;
                        sortMore = true;
                    }
                    else if (tmpStockSizes[n] == tmpStockSizes[n + 1] && tmpStockSizes[n] > 0)
                    {
                        tmpStockSizes[n] = 0;
                        sortMore = true;
                    }
                }
            }

            // If no usable length remains, a default stock length of 23600 is put first, so the
            // result is never empty.
            if (tmpStockSizes[0] < 5)
            {
                tmpStockSizes[0] = 23600;
            }

            #region PostTests

            // Writes the cleaned, sorted values back, which replaces any leftover text and shows
            // removed slots as "0".
            cboBeam1.Text = tmpStockSizes[0].ToString();
            cboBeam2.Text = tmpStockSizes[1].ToString();
            cboBeam3.Text = tmpStockSizes[2].ToString();
            cboBeam4.Text = tmpStockSizes[3].ToString();
            cboBeam5.Text = tmpStockSizes[4].ToString();

            int index = 0;
            int sum = 0;
            // Counts the positive lengths to size the compact result array, which keeps the sorted
            // order.
            foreach (int i in tmpStockSizes)
            {
                if (i > 0)
                    index++;
            }
            // Clears any leftover marking from an earlier call before leftovers are shown again
            // below.
            cboBeam2.ForeColor = Color.Black;
            cboBeam3.ForeColor = Color.Black;
            cboBeam4.ForeColor = Color.Black;
            cboBeam5.ForeColor = Color.Black;
            btnBeam2.Enabled = true;
            btnBeam3.Enabled = true;
            btnBeam4.Enabled = true;
            btnBeam5.Enabled = true;

            //Create and fill array with the given lengths of the stock
            int[] StockSizes = new int[index];
            foreach (int i in tmpStockSizes)
            {
                if (i > 0)
                {
                    StockSizes[sum] = i;
                    sum++;
                }
            }
            //Count the number of lengths
            int indexSelector = 0;
            // All entries are positive, so indexSelector ends equal to the number of stock
            // lengths.
            for (; indexSelector <= StockSizes.GetUpperBound(0); indexSelector++)
            {
                if (StockSizes[indexSelector] < 1)
                    break;
            }

            //**** If there is leftovers in the data
            int leftoverIndex = 0;
            _currentOptData.sortLeftovers();

            // Each step below fills the first box after the stock lengths with the next leftover
            // as "a,b" text. It colours the box blue and disables its button, then moves both
            // counters on so the next step can run. The chain stops at the first leftover whose
            // first value is not positive. For example, one stock length and two leftovers fill
            // boxes 2 and 3. The returned array never includes leftovers, and a later call reads
            // these comma texts back as leftovers.
            if (indexSelector == 1 && _currentOptData.leftoverStock[leftoverIndex, 0] > 0)
            {
                cboBeam2.Text = _currentOptData.leftoverStock[leftoverIndex, 0].ToString() + "," + _currentOptData.leftoverStock[leftoverIndex, 1].ToString();
                cboBeam2.ForeColor = Color.Blue;
                btnBeam2.Enabled = false;
                leftoverIndex++;
                indexSelector++;
            }
            if (indexSelector == 2 && _currentOptData.leftoverStock[leftoverIndex, 0] > 0)
            {
                cboBeam3.Text = _currentOptData.leftoverStock[leftoverIndex, 0].ToString() + "," + _currentOptData.leftoverStock[leftoverIndex, 1].ToString();
                cboBeam3.ForeColor = Color.Blue;
                btnBeam3.Enabled = false;
                leftoverIndex++;
                indexSelector++;
            }
            if (indexSelector == 3 && _currentOptData.leftoverStock[leftoverIndex, 0] > 0)
            {
                cboBeam4.Text = _currentOptData.leftoverStock[leftoverIndex, 0].ToString() + "," + _currentOptData.leftoverStock[leftoverIndex, 1].ToString();
                cboBeam4.ForeColor = Color.Blue;
                btnBeam4.Enabled = false;
                leftoverIndex++;
                indexSelector++;
            }
            if (indexSelector == 4 && _currentOptData.leftoverStock[leftoverIndex, 0] > 0)
            {
                cboBeam5.Text = _currentOptData.leftoverStock[leftoverIndex, 0].ToString() + "," + _currentOptData.leftoverStock[leftoverIndex, 1].ToString();
                cboBeam5.ForeColor = Color.Blue;
                btnBeam5.Enabled = false;
            }
            #endregion

            return StockSizes;
        }

        /// <summary>
        /// Test if the text is an available leftover        
        /// </summary>
        /// <value>True if it has a "," in it then its a leftover</value>
        private bool isALeftover(string text)
        {
            return Regex.Match(text, ",").Success;
        }

        /// <summary>
        /// Reads the saw width from its text box on every access. Empty or non-numeric text yields
        /// 100.
        /// </summary>
        public int SawWidth
        {
            get
            {
                int val = 0;
                try
                {
                    if (!int.TryParse(txtSawWidth.Text, out val))
                        val = 100;
                }
                catch (FormatException ex)
                {
                    MessageBox.Show("Fel format.\nEndast siffror är tillåtna\n(" + ex.Message + ")", "Sågbredd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtSawWidth.Text = "6";
                }
                return val;
            }
            set
            {
                txtSawWidth.Text = value.ToString();
            }
        }

        /// <summary>
        /// Reads the over measure from its text box on every access. Empty or non-numeric text
        /// yields 100.
        /// </summary>
        public int OverMeasure
        {
            get
            {
                int val = 0;
                try
                {
                    if (!int.TryParse(txtOverMeasure.Text, out val))
                        val = 100;
                }
                catch (FormatException ex)
                {
                    MessageBox.Show("Fel format.\nEndast siffror är tillåtna\n(" + ex.Message + ")", "Övermått", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtOverMeasure.Text = "100";
                }
                return val;
            }
            set
            {
                txtOverMeasure.Text = value.ToString();
            }
        }

        /// <summary>
        /// These return the per-group result lists themselves, indexed by group, not copies.
        /// </summary>
        public ArrayList GetOptWaste() { return OptimizationWaste; }
        public ArrayList GetOptGroups() { return _optimizationGroups; }
        public ArrayList GetOptBeams() { return _optimizationBeams; }
        /// <summary>
        /// Trims spare capacity and then returns the same list instance.
        /// </summary>
        public ArrayList GetOptCutInfo()
        {
            _optimizationCutRes.TrimToSize();
            return _optimizationCutRes;
        }

        #region Drawfunctions
        /// <returns>Returns int[2]: [0]-beam and [1]-cut index</returns>
        private int[] GetSelectedBeamIndex()
        {
            int[] selectedbeamindex = new int[2];
            Point pt = panelBeams.PointToClient(Control.MousePosition);
            // Rows start 22 pixels down and are 14 pixels tall, offset by the scroll position.
            // Integer division truncates toward zero, so Y values from 9 to 35 all give row 0
            // before the scroll offset.
            selectedbeamindex[0] = (pt.Y - 22) / 14;
            selectedbeamindex[0] += scrollBar.Value;

            // Converts the X pixel position into length units with the drawing scale _fx.
            float xvalue = pt.X / _fx;

            int[,] stockSizes = (int[,])_optimizationBeams[_optimizationIndex];
            int var = 0;
            // Walks the cuts of the row from an offset of 5, adding each cut length plus the saw
            // width. It stops at the first cut whose running end passes the mouse position, or at
            // the first zero cut. For example, cuts 3000 and 2000 with saw width 3 and x = 4000
            // give 3008 and then 5011, so cut 1 is chosen. If the walk finds no stop, or the row
            // is out of range, the cut index is 0. The last column is never tested.
            float sum = 5;
            if (selectedbeamindex[0] <= stockSizes.GetUpperBound(0) && selectedbeamindex[0] >= 0)
            {
                for (; var < stockSizes.GetUpperBound(1); var++)
                {
                    sum += stockSizes[selectedbeamindex[0], var] + SawWidth;
                    if (sum > xvalue || stockSizes[selectedbeamindex[0], var] == 0)
                    {
                        selectedbeamindex[1] = var;
                        break;
                    }
                }
            }
            else
            {
                selectedbeamindex[1] = 0;
            }

            return selectedbeamindex;
        }
        #endregion

        /// <summary>
        /// Optimizes the current group using the stock length chosen by index. On success it stores
        /// the pattern, waste and cut result at _optimizationIndex in the three result lists and in
        /// the spec, then draws them.
        /// </summary>
        private void OptimizeSingleLength(int index)
        {
            scrollBar.Value = 0;
            try
            {
                // Text box values are copied into the group data before packing, so the Packer and
                // the saved result use the values on screen.
                _currentOptData.OverMeasure = OverMeasure; //Milimeter
                _currentOptData.SawWidth = SawWidth; //Milimeter

                _currentOptData.clearLeftovers();
                int[] StockSizes = GetSingleStockSize(index);

                //Om det fins gitilliga lÃ¤ngder
                if (StockSizes[0] > 100) //Min stock size in mm
                {
                    _currentOptData.availableLengths = StockSizes;//Tar fram mÃ¶jliga lÃ¤ngder i spec
                    Packer packer = new Packer(_currentOptData);
                    _optArr = packer.optimize(); //Optimera
                    if (_optArr == null)
                    {
                        // Set an extra length
                        int beamSize = _currentOptData.getLength().Max() + SawWidth * 2 - OverMeasure;
                        cboBeam1.Text = beamSize <= 100000 ? beamSize.ToString() : "100000";
                        _currentOptData.availableLengths = GetStockBeamSizes();//Tar fram mÃ¶jliga lÃ¤ngder i spec
                        packer = new Packer(_currentOptData);
                        _optArr = packer.optimize(); //Optimera

                        _currentOptData.FailedOptimization = true;
                    }
                    else
                        _currentOptData.FailedOptimization = false;

                    // The waste array and the cut result come from the same packer instance that
                    // produced _optArr.
                    _waste = null;
                    _waste = packer.getWasteArray(); //Spill

                    _cutResult = packer.getCutResult(); //Sammanställning av längder
                    _cutResult.SawWidth = SawWidth;
                    _cutResult.OverMeasure = OverMeasure;

                    _optimizationBeams[_optimizationIndex] = _optArr;
                    OptimizationWaste[_optimizationIndex] = _waste;//Save Waste data
                    _optimizationCutRes[_optimizationIndex] = _cutResult;

                    //Save to spec
                    _theSpec.addOptimization(_currentOptData.Profile, _currentOptData.Dimension, _currentOptData.Quality, _optArr, _waste, _cutResult, SawWidth, OverMeasure);

                    if (_optArr != null)
                    {
                        DrawOptimization(_optArr, _cutResult);
                    }
                    else
                    {
                        MessageBox.Show(this, "Ett fel upstod\nOptimeringen kan ej slutföras", "Optimeringsfel", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    // A first stock length of 100 or less stops the optimization before packing.
                    MessageBox.Show(this, "Lagerbalklängden är för kort/saknas.\nOptimeringen kan ej slutföras\n", "Optimeringsfel", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, ex.Source, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Moves to the next group. It returns false at the last group and leaves the index and the
        /// data unchanged. Index, current data, combo boxes and scroll position are updated
        /// together.
        /// </summary>
        private bool NextBeamGroup()
        {
            if (_optimizationIndex < _optimizationGroups.Count - 1)
            {
                _optimizationIndex++;
                _currentOptData = _optimizationGroups[_optimizationIndex] as OptimizationData;
                LoadAvailableStockBeams(); //Populate the stocklengths combobox
                scrollBar.Value = 0;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Moves to the previous group. It returns false at group 0, otherwise it updates the same
        /// state as NextBeamGroup.
        /// </summary>
        private bool PrevBeamGroup()
        {
            if (_optimizationIndex >= 1)
            {
                _optimizationIndex--;
                _currentOptData = _optimizationGroups[_optimizationIndex] as OptimizationData;
                LoadAvailableStockBeams(); //Populate the stocklengths combobox
                scrollBar.Value = 0;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Goes back to group 0. force reloads even when already there, for example to fill the
        /// combo boxes the first time. Unlike the other navigation methods, it does not reset the
        /// scroll bar.
        /// </summary>
        private void FirstBeamGroup(bool force = false)
        {
            if (_optimizationIndex >= 1 || force)
            {
                _optimizationIndex = 0;
                _currentOptData = _optimizationGroups[0] as OptimizationData;

                LoadAvailableStockBeams(); //Populate the stocklengths combobox
            }
        }
        /// <summary>
        /// Saves the spec and the extra data to _fileName, and does nothing while no file name is
        /// set. The popup, read from a text file in the settings folder, runs only after a
        /// successful save because it is inside the same try.
        /// </summary>
        private void SaveOptimization()
        {
            if (_fileName != "")
            {
                try
                {
                    String subTreePath = Util.RegistryHelper.GetValue("ProgramData", Util.RegKey.Paths);
                    FileWriter filewriter = new FileWriter();
                    filewriter.SaveFile(_fileName, subTreePath, _theSpec, _ext);

                    Popup popup = new Popup(_settingsPath.Replace("Settings.mdb", "nopop.txt"));
                    popup.ShowDialog();
                }
                catch (System.Runtime.Serialization.SerializationException ex)
                {
                    logger.Debug(ex);
                    MessageBox.Show(this, "Ett fel upstod vid sparandet av filen", "SerializationException", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (IOException ex)
                {
                    logger.Debug(ex);
                    MessageBox.Show(this, "Ett fel upstod vid sparandet av filen", "IOException", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception ex)
                {
                    logger.Debug(ex);
                    MessageBox.Show(this, "Ett fel upstod vid sparandet av filen", "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void CuttingOpt_Paint(object sender, PaintEventArgs e)
        {
            // Resizes the control to fill its parent on every paint.
            this.Size = new System.Drawing.Size(this.Parent.Width, this.Parent.Height);
        }

        private void beampainter_Tick(object sender, EventArgs e)
        {
            // Timer tick: moves the destination marker to the beam and cut under the mouse, then
            // redraws the current group.
            _destination.SetDestination(GetSelectedBeamIndex());
            DrawOptimization((int[,])_optimizationBeams[_optimizationIndex], _cutResult);
        }

        private void tabPage2_Resize(object sender, EventArgs e)
        {
            // Centers the group box horizontally at a fixed height whenever the tab resizes.
            int tmp = tabPage2.Width / 2 - gbPurchase.Width / 2;
            gbPurchase.Location = new Point(tmp, 181);
        }

        private void tabPage1_Resize(object sender, EventArgs e)
        {
            int tmp = tabPage1.Width / 2 - groupBox1.Width / 2;
            groupBox1.Location = new Point(tmp, 204);
        }

        private void CuttingOpt_Load(object sender, EventArgs e)
        {
            try
            {
                // Telemetry errors are only logged, so they cannot stop the control from loading.
                _telemetryClient.TrackPageView(this.GetType().Name);
            }
            catch (Exception ex)
            {
                logger.Debug(ex);
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            panelWorkOrder.SendToBack();
            panelWorkOrder.Visible = false;
        }

        private void menuItem10_Click(object sender, EventArgs e)
        {
            prtPreview.Zoom = 0.5;
        }

        private void menuItem11_Click(object sender, EventArgs e)
        {
            prtPreview.Zoom = 0.6;
        }

        private void menuItem13_Click(object sender, EventArgs e)
        {
            prtPreview.Zoom = 0.8;
        }

        private void menuItem12_Click(object sender, EventArgs e)
        {
            prtPreview.Zoom = 0.7;
        }

        private void menuItem14_Click(object sender, EventArgs e)
        {
            prtPreview.Zoom = 0.9;
        }

        private void menuItem15_Click(object sender, EventArgs e)
        {
            prtPreview.Zoom = 1;
        }

        private void menuItem17_Click(object sender, EventArgs e)
        {
            prtPreview.Zoom = 1.5;
        }

        private void menuItem18_Click(object sender, EventArgs e)
        {
            prtPreview.Zoom = 2;
        }

        private void menuItem16_Click(object sender, EventArgs e)
        {
            // AutoZoom lets the preview pick its own scale. The other menu items set a fixed Zoom.
            prtPreview.AutoZoom = true;

        }

        private void panelBeams_Paint(object sender, PaintEventArgs e)
        {
            // Nothing is drawn until an optimization has produced both a pattern and a cut result.
            if (_optArr != null && _cutResult != null)
            {
                DrawOptimization(_optArr, _cutResult);
            }
        }

        /// <summary>
        /// Writes the cut list as semicolon-separated text to a time-stamped file in the current
        /// working directory. Each group gives one stock length row, followed by one piece row per
        /// list row.
        /// </summary>
        private void export()
        {
            using (StreamWriter stream = new StreamWriter("export_" + DateTime.Now.ToString("yyMMdd hhmm") + ".csv"))
            {
                stream.WriteLine("Typ;Artnr;Lagerlängd;Antal;Profil;Dimension;Stålsort;Sågbredd;Övermått;Spill;Littra;Längd;Antal;Total;K;A;KMA:KMB;Kommentar");
                foreach (ListGroup group in _theList.TheListGroups)
                {
                    // The article number is looked up with a fixed supplier name, not the spec's
                    // supplier.
                    string articleNumber = GetStockBeamArticleNumber(group.Profile, group.Dimension, group.Quality, group.StoredBeam, "Selledor AB");
                    stream.WriteLine("Lagerlängd;{0};{1};{2};{3};{4};{5};{6};{7};{8}", articleNumber, group.StoredBeam, group.Amount, group.Profile, group.Dimension, group.Quality, group.SawWidth, group.OverMeasure, group.WastePart);
                    foreach (ListRow row in group.TheListRows)
                    {
                        // The ten leading fields are left empty, so the piece values start under
                        // the "Littra" column of the header.
                        stream.WriteLine("Bit;;;;;;;;;;{0};{1};{2};{3};{4};{5};{6};{7};{8}", row.Littra, row.Length, row.Amount, row.Total, row.CutType, row.Angle, row.Kma, row.Kmb, row.Comment);
                    }
                }
            }
        }

        /// <summary>
        /// Looks up the article number for a stock length in the local database, with text values
        /// quote-escaped. The first three characters are dropped when the result is longer than
        /// three; shorter results, including an empty one, are returned unchanged. For example,
        /// "ABC12345" becomes "12345".
        /// </summary>
        private string GetStockBeamArticleNumber(string profile, string dimension, string quality, int lenght, string supplier)
        {
            string artNo = "";
            using (Util.DB sql = new Util.DB(_conString, Util.DB.Database.Local))
            {
                artNo = sql.GetStringFromSql(string.Format("SELECT DISTINCT artikelnr FROM SpecData WHERE profil='{0}' AND dimension='{1}' AND kvalitet='{2}' AND langd={3} AND leverantor='{4}'", EscapeSql(profile), EscapeSql(dimension), EscapeSql(quality), lenght, EscapeSql(supplier)));
            }
            if (artNo.Length > 3)
            {
                return artNo.Substring(3);
            }
            return artNo;
        }

        private static string EscapeSql(string value)
        {
            // Doubles each single quote so the value stays one SQL string literal. For example,
            // a'b becomes a''b, and null stays null.
            return value == null ? null : value.Replace("'", "''");
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Both paths run CalculateWaste before SaveOptimization. A group that is not optimal
            // is saved only after the user confirms.
            if (successfull_opt())//Cutlist is optimal
            {
                Cursor.Current = Cursors.WaitCursor;
                button3.Enabled = false;
                CalculateWaste();
                SaveOptimization();
                button3.Enabled = true;
                Cursor.Current = Cursors.Default;
            }
            else //Cutlist is not optimal
            {
                if (MessageBox.Show(this, "Vill du verkligen spara Optimeringen? En eller flera optimeringar är inte optimala och kommer att ge felaktiga resultat i sammanställningen.\nDu rekommenderas att klicka avbryt och sedan justera balkarna där det behövs.", "Optimeringen är inte optimal!", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    CalculateWaste();
                    SaveOptimization();
                }
            }
        }


        /// <summary>
        /// Saves the drawing of the current beams as a PNG image in the project folder
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button4_Click(object sender, EventArgs e)
        {
            try
            {
                // An image is saved only when there is a result with positive waste in its first
                // entry. If _waste is null, the exception is caught and reported as a failed save.
                if (_waste[0, 0] > 0 && _optArr != null)
                {
                    string folder = GetProjectFolder(openFileCtrl.FilePath);
                    string fileName = GetAnAvailableFilename(folder, lblCurrentBeams.Text);

                    // Both markers are unset before drawing.
                    _origin.UnsetDestination();
                    _destination.UnsetDestination();

                    DrawOptimizationToImageFile(_optArr, _cutResult, fileName);

                    imageLink.Visible = true;
                }
            }
            catch (Exception ex)
            {
                logger.Debug(ex);
                MessageBox.Show(this, "Ett fel uppstod när bilden över balkarna skulle sparas", "Spara bild!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns a folder beside the project file named after it, without ".euro", and creates it
        /// if missing. For example, jobs\bridge.euro gives jobs\bridge.
        /// </summary>
        private string GetProjectFolder(string filePath)
        {
            string useDir = Path.GetDirectoryName(filePath);
            string projectName = Path.GetFileName(filePath).Replace(".euro", "");
            string folder = Path.Combine(useDir, projectName);
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }

            return folder;
        }

        private string GetAnAvailableFilename(string filePath, string fileName, string fileExtention = ".png")
        {
            // Every character that is invalid in a file name or path is replaced by "x". For
            // example, "HEA 200/S355" becomes "HEA 200xS355".
            string invalidChars = new string(Path.GetInvalidFileNameChars()) + new string(Path.GetInvalidPathChars());
            Regex rx = new Regex(string.Format("[{0}]", Regex.Escape(invalidChars)));
            fileName = rx.Replace(fileName, "x");

            string practical_path = Path.Combine(filePath, fileName + " (ver 1)" + fileExtention);

            // Tries "(ver 1)", "(ver 2)" and so on and returns the first free name. Once versions
            // 1 to 50 all exist, it throws instead of trying version 51.
            int v = 1;
            while (File.Exists(practical_path))
            {
                v += 1;
                practical_path = Path.Combine(filePath, fileName + string.Format(" (ver {0})", v) + fileExtention);
                if (v > 50)
                    throw new Exception("Max " + 50 + " identical filenames");
            }
            return practical_path;
        }


    }
}
