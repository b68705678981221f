/*
 * Turns the rows, machines, paints and own profiles held in _theSpecObject into prices, and fills
 * the control's list views, labels and result slots with them. AddToSpecData walks every group row
 * in order. For each row it asks GetPricePerKg for a steel price and GetCutPrice for a cutting
 * price, and collects both in a fresh SpecData plus two cut summary arrays. GetCutPrice picks a
 * price column from a supplier table by cut count and profile, then scales it by
 * GetCutLengthFactor and GetCutGerFactor. SetShippingCost, FillPaintResultGrid, FillMachineCost
 * and FillOwn each compute one cost block. The _dsSpecHasChanges flag decides when stored results
 * are overwritten, and failures inside these methods are logged rather than passed on.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;
using NLog;
using VelmeNix.DB;
using VelmeNix.Spec;
using VelmeNix.SpecObject;
using Util;
using Label = System.Windows.Forms.Label;
using ListView = System.Windows.Forms.ListView;
using ListViewItem = System.Windows.Forms.ListViewItem;
using TextBox = System.Windows.Forms.TextBox;
using Microsoft.ApplicationInsights;
namespace Spec
{
    /// <summary>
    /// mammoth class
    /// </summary>
    public partial class SpecControl : UserControl
    {
        /// <summary>
        /// Rebuilds _theSpecData from scratch on each call, with one entry per row in group order.
        /// Cut prices and the cut summary arrays are only produced when _dsSpecHasChanges is set;
        /// otherwise every row is stored with a cut sum of 0. The summary arrays reach
        /// _theSpecObject only after all groups are done, and trimArray is called last whatever
        /// happened to individual rows.
        /// </summary>
        private void AddToSpecData()
        {
            var fp = 0f;
            double cutSum = 0.0;
            int specrow = 0;
            // Unit label stored with every row; the same SteelPriceKrm flag also chooses which of
            // the two price lookups below is made.
            var priceText = _theSpecObject.SteelPriceKrm ? "kr/m" : "kr/kg";

            // Semicolon-joined summaries of rows that got a cut price and of rows that did not.
            // They stay null unless the spec has changes, and the two counters below hold the next
            // free index in each.
            string[] cutsCompleted = null;
            string[] cutsNotCompleted = null;
            int noOfcutsC = 0;
            int noOfcutsNotC = 0;
            
            try
            {
                // Sized from the spec's row count before any row is added; trimArray is called on
                // it once all rows are in.
                _theSpecData = new SpecData(_theSpecObject.CountRowsInSpec());
                if (_dsSpecHasChanges)
                {
                    // Entries 0 and 1 of the processing array are reset to "0" before the cut
                    // prices are worked out again.
                    _theSpecObject.SetTheProcessingAry(0, "0");
                    _theSpecObject.SetTheProcessingAry(1, "0");
                    int rows = listViewSpec.Items.Count;
                    // One slot more than listViewSpec has rows. Each visited row adds at most one
                    // entry to one array, so this holds only while the groups contain no more rows
                    // than the list view shows.
                    cutsCompleted = new string[rows + 1];
                    cutsNotCompleted = new string[rows + 1];
                }
            }
            catch (Exception ex)
            {
                _theLogger.Debug(ex, Application.ProductVersion);
            }
            
            // Group order fixes row order: specrow counts across all groups, so the index passed
            // to addCutInfo is the row's position in the whole spec.
            foreach (ThingGroup tg in _theSpecObject.thingGroupsArray)
            {
                //need to be careful with the grouping here. The last groups need to be saved
                //get the row to the next group - when needed
                try
                {
                    foreach (SpecRow tr in tg.theRowList)
                    {//row loop
                        // Reset per row, so a row that skips the cut block, or whose cut lookup
                        // throws, is stored with a cut sum of 0.
                        cutSum = 0.0;
                        try
                        {
                            // Only this local copy is trimmed for the steel price lookup; the
                            // untrimmed Dimension is still used for the cut price, the summaries
                            // and the stored row.
                            string dimension = ((Thing)tr).Dimension;
                        //if plate we need to use thinness in calcs etc
                            if (((Thing)tr).Category.ToUpper().StartsWith("PLÅT"))
                            {
                                // Keeps the text before the first '*', or before the first 'ø'
                                // when there is no '*', so "10*1500*3000" becomes "10".
                                if (dimension.IndexOf('*') != -1)
                                {
                                    dimension = dimension.Substring(0, dimension.IndexOf("*"));
                                }
                                else if (dimension.IndexOf('ø') != -1)
                                {
                                    dimension = dimension.Substring(0, dimension.IndexOf("ø"));
                                }
                            }

                            // The two lookups differ only in the fourth argument, chosen by
                            // SteelPriceKrm.
                            if (!_theSpecObject.SteelPriceKrm)
                            {//kr/kg
                                fp = GetPricePerKg(((Thing)tr).Profile, dimension,
                                                   ((Thing)tr).Quality, "krperkilo",
                                                   _theSpecObject.Supplier);
                            }
                            else if (_theSpecObject.SteelPriceKrm)
                            {//kr/m
                                fp = GetPricePerKg(((Thing)tr).Profile, dimension,
                                                   ((Thing)tr).Quality, "krperm",
                                                   _theSpecObject.Supplier);
                            }
                        }
                        catch (Exception ex)
                        {
                            _theLogger.Debug(ex, Application.ProductVersion);
                        }

                        // Rows whose upper-cased category starts with "PLÅT" get no cut price and
                        // never enter either summary array, but they are still added to
                        // _theSpecData below.
                        if (!((Thing)tr).Category.ToUpper().StartsWith("PLÅT"))
                        {//plate can not be cut
                            //10153
                            if (_theSpecObject.CuttingStandard != 4 && _dsSpecHasChanges)
                            {
                                try
                                {
                                    // Quantity is passed as the number of cuts, and K with KMA and
                                    // KMB as the cut type and its two angles; GetCutPrice returns
                                    // 0 for a profile its supplier table does not list.
                                    cutSum = GetCutPrice(((Thing)tr).Profile,
                                                         ((Thing)tr).Dimension, tr.Quantity,
                                                         ((Thing)tr).Length, ((Thing)tr).K,
                                                         ((Thing)tr).KMA, ((Thing)tr).KMB);
                                }
                                catch (Exception ex)
                                {
                                    _theLogger.Debug(ex, Application.ProductVersion);
                                }

                                // A positive cut sum means the profile was priced, so the row goes
                                // into cutsCompleted; a zero sum sends it to the unpriced branch
                                // below.
                                if (cutSum > 0)
                                {//skärfiling och skärning
                                    // Rows of type "A" are summarised without K and the two
                                    // angles, and CalculateStall receives true instead of false.
                                    if (((Thing)tr).K != "A")
                                    {
                                        // The array is null here only when its allocation at the
                                        // top threw, since this block already requires
                                        // _dsSpecHasChanges.
                                        if (cutsCompleted != null)
                                        {
                                            // Format is profile and dimension separated by a
                                            // space, then quality, quantity, length, K, KMA and
                                            // KMB separated by ';', for example "HEA
                                            // 200;S355;4;6000;B;45;90".
                                            cutsCompleted[noOfcutsC] = ((Thing)tr).Profile + " " +
                                                                       ((Thing)tr).Dimension + ";" +
                                                                       ((Thing)tr).Quality + ";" +
                                                                       tr.Quantity + ";" +
                                                                       ((Thing)tr).Length + ";" +
                                                                       ((Thing)tr).K + ";" +
                                                                       ((Thing)tr).KMA + ";" +
                                                                       ((Thing)tr).KMB;
                                        }
                                        else
                                        {
                                            _theLogger.Info(
                                                           "cutsCompleted was null in AddToSpecData",
                                                           "1.2");
                                        }

                                        CalculateStall(false);

                                    }//add to cutcompleted
                                    else
                                    {//no fileing needed
                                        if (cutsCompleted != null)
                                        {
                                            cutsCompleted[noOfcutsC] = ((Thing)tr).Profile + " " +
                                                                       ((Thing)tr).Dimension + ";" +
                                                                       ((Thing)tr).Quality + ";" +
                                                                       tr.Quantity + ";" +
                                                                       ((Thing)tr).Length;
                                        }
                                        else
                                        {
                                            _theLogger.Info(
                                                           "cutsCompleted was null in AddToSpecData",
                                                           "1.2");
                                        }

                                        CalculateStall(true);
                                    }//no fileing needed

                                    // Advanced only for priced rows, so entries in cutsCompleted
                                    // are packed without gaps in visiting order.
                                    noOfcutsC++;
                                }//skärfiling och skärning
                                else
                                {//skärfiling och skärning
                                     //not in list try/fail - not completed
                                    if (!(((Thing)tr).Category == "Stång" ||
                                        ((Thing)tr).Category == "Hålprofiler" ||
                                        ((Thing)tr).Category == "Stålrör"))
                                    {
                                        //Create a list with profiles u can't have stall
                                        try
                                        {
                                            if (((Thing)tr).K != "A")
                                            {
                                                if (cutsNotCompleted != null)
                                                {
                                                    // Same format as the cutsCompleted entries, with the
                                                    // three cut fields left off for type "A".
                                                    cutsNotCompleted[noOfcutsNotC] = ((Thing)tr).Profile + " " +
                                                                                  ((Thing)tr).Dimension + ";" +
                                                                                  ((Thing)tr).Quality + ";" +
                                                                                  tr.Quantity + ";" +
                                                                                  ((Thing)tr).Length + ";" +
                                                                                  ((Thing)tr).K + ";" +
                                                                                  ((Thing)tr).KMA + ";" +
                                                                                  ((Thing)tr).KMB;
                                                }
                                                else
                                                {
                                                    _theLogger.Info(
                                                        "cutsCompleted was null in AddToSpecData",
                                                        "1.2");
                                                }

                                            }//K is not A add to cutsNotCompleted
                                            else if (cutsNotCompleted != null)
                                            {
                                                cutsNotCompleted[noOfcutsNotC] = ((Thing)tr).Profile + " " +
                                                                                ((Thing)tr).Dimension + ";" +
                                                                                ((Thing)tr).Quality + ";" +
                                                                                tr.Quantity + ";" +
                                                                                ((Thing)tr).Length;
                                            }
                                            else
                                            {
                                                _theLogger.Info(
                                                               "cutsCompleted was null in AddToSpecData",
                                                               "1.2");
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            _theLogger.Debug(ex, Application.ProductVersion);
                                        }

                                        // Incremented even when writing the entry threw, so that
                                        // row's slot stays empty and later rows keep their places.
                                        noOfcutsNotC++;
                                    }//not in list try/fail - not completed
                                }//skärfiling och skärning
                            }//cutstandard
                        }//don't add to array if plate

                        //add info for print. if you want change to 0, 2 or cutsum. if ByVolume use cutsum
                        try
                        {
                            // Called for every row, including plates and rows with a cut sum of 0,
                            // with specrow as the row index.
                            _theSpecData.addCutInfo(((Thing)tr).K, cutSum, specrow);

                            // One supplier name is replaced by another before it is stored;
                            // SetShippingCost applies the same substitution.
                            string supplierName = _theSpecObject.Supplier;
                            if (supplierName == "Bröderna Edstrand AB")
                            {
                                supplierName = "BE Group Sverige AB";
                            }

                            // Length times quantity is passed after cutSum; for example, 4 pieces
                            // of 6000 give 24000.
                            _theSpecData.addToArray(
                                                   ((Thing)tr).Profile, ((Thing)tr).Dimension,
                                                   ((Thing)tr).Quality, ((Thing)tr).Weight, fp,
                                                   cutSum, ((Thing)tr).Length * tr.Quantity, priceText,
                                                   supplierName, tr.Quantity);

                            //supplier where gotten from _theSpecObject.Supplier that is referenced from 
                            //listViewSpec.SelectedItems[0].SubItems[4].Text 
                            //in spec.cs EditMenuItem_Click //pricetype is kr/m or kr/kg
                        }
                        catch (Exception ex)
                        {
                            _theLogger.Debug(ex, Application.ProductVersion);
                        }

                        // Incremented even when storing the row threw, so later rows keep their
                        // spec positions.
                        specrow++;
                    }//row loop
                }
                catch (Exception ex)
                {
                    _theLogger.Debug(ex, Application.ProductVersion);
                }
            }//group loop

            // Only a changed spec replaces the stored summaries; otherwise the arrays already on
            // _theSpecObject stay as they were.
            if (_dsSpecHasChanges)
            {
                _theSpecObject.cutsCompleted = cutsCompleted;
                _theSpecObject.cutsNotCompleted = cutsNotCompleted;
            }
            _theSpecData.trimArray();
        }//end function // AddToSpecData()

        /// <summary>
        /// Returns 0 when the profile is not listed for the supplier. Otherwise it reads one price
        /// from the supplier's cut table row whose dimension equals the rounded dimension, and
        /// multiplies it by the length factor, the angle factor and cuts + 1. The column read is
        /// offSet, which is a cut-count tier plus a step for each profile.
        /// </summary>
        private float GetCutPrice(string profile, string dimension, int cuts, int length,
            string cutType, int angleA, int angleB)
        {
            // Stays empty for suppliers outside the two groups handled below.
            string tableName = "";
            float cutSum = 0;
            var calcPrice = 0f;
            bool profileIsInList = true;
            var dimension2 = 0;
            // Tier thresholds are compared against cuts + 1; the defaults of 1 are replaced for
            // each known supplier group, and from1Cut holds the column used for the highest tier.
            int from1Cut = 1;
            int from2 = 1;
            int from5 = 1;
            int from10 = 1;
            int from30 = 1;
            int fromHRytt30 = 1;
            int offSet = 0;

            if (_theSpecObject.Supplier == "Selledor AB" || _theSpecObject.Supplier == "Bröderna Edstrand AB" || _theSpecObject.Supplier == "BE Group Sverige AB")
            {
                // For the first supplier group, cuts + 1 below 3, 7 and 11 gives columns 2, 3 and
                // 4; from1Cut makes 6 the top-tier column.
                from2 = 3;
                from5 = 7;
                from10 = 11;
                from30 = 31;
                fromHRytt30 = from30;
                from1Cut = 6;
                tableName = "selledor_balkkapning";
            }
            else if (_theSpecObject.Supplier == "Stena Stål AB")
            {
                // For this supplier, cuts + 1 below 3 and 10 gives columns 2 and 3, below 25 gives
                // 4, and 25 or more gives 5. from30 keeps its default of 1, so the 11-30 branch
                // never matches here; for example, 30 cuts give 31, which reaches column 5.
                from2 = 3;
                from5 = 10;
                from10 = 25;
                fromHRytt30 = from10;
                from1Cut = 5;
                tableName = "stena_balkkapning";
            }

            //default is close to 5-10 cuts
            if ((cuts + 1) < from2)
            {
                offSet = 2;//1 cut
            }
            else if ((cuts + 1) < from5)
            {
                // Example for both groups: 4 cuts give cuts + 1 = 5, which is not below 3 but is
                // below 7, so offSet becomes 3.
                offSet = 3; //2 - 5 cuts
            }
            else if ((cuts + 1) < from10)
            {
                offSet = 4; //6 - 10 cuts
            }
            else if (((cuts + 1) < from30 && _theSpecObject.Supplier == "Selledor AB") ||
                     (_theSpecObject.Supplier == "Bröderna Edstrand AB" || _theSpecObject.Supplier == "BE Group Sverige AB"))
            {
                offSet = 5; //11 - 30 cuts
            }
            else if ((cuts + 1) >= fromHRytt30)
            {
                offSet = from1Cut; //more than 30 cuts
            }

            #region Selledor or Bröderna

            if (_theSpecObject.Supplier == "Selledor AB" || _theSpecObject.Supplier == "Bröderna Edstrand AB" || _theSpecObject.Supplier == "BE Group Sverige AB")
            {
                // Tiers run from 2 to 6 here and profile steps are multiples of 5, so the column
                // blocks 2-6, 7-11, 12-16 and 17-21 never overlap; IPE, UPE and UNP use the tier
                // column as it is.
                switch (profile)
                {
                    case "IPE":
                        break;
                    case "UPE":
                        break;
                    case "UNP":
                        break;
                    case "HEA":
                    case "HEB":
                        // Example: 4 cuts on an HEA profile give tier 3 plus 5, so the price is
                        // read from column 8.
                        offSet = offSet + 5;
                        break;
                    case "vinkel":
                    case "profil":
                    case "4-KANT":
                    case "L":
                    case "T":
                    case "KU":
                    case "KL":
                    case "KC":
                    case "GGH-RÖR":
                    case "GOH-RÖR":
                    case "H-RÖR":
                    case "KIL":
                    case "RÄLS":
                    case "SVP-RÖR":
                    case "TUBER":
                    case "UNI":
                    case "PLÅT":
                    case "U":
                        offSet = offSet + 10;
                        break;
                    case "VKR":
                    case "KKR":
                    case "VCKR":
                    case "KCKR":
                        offSet = offSet + 15;
                        break;
                    default:
                        // An unlisted profile turns off the table lookup, so the method returns 0
                        // and AddToSpecData treats the row as unpriced.
                        profileIsInList = false;
                        cutSum = 0;
                        break;
                }
            }//Selledor or Bröderna
            #endregion Selledor or Bröderna

            #region Stena

            else if (_theSpecObject.Supplier == "Stena Stål AB")
            {
                // Tiers run from 2 to 5 here and the steps are multiples of 4, giving
                // non-overlapping blocks 2-5, 6-9, 10-13, 14-17, 18-21 and 22-25.
                switch (profile)
                {
                    case "IPE":
                        break;
                    case "UPE":
                    case "UNP":
                        offSet = offSet + 4;
                        break;
                    case "HEA":
                    case "HEB":
                        offSet = offSet + 8;
                        break;
                    case "vinkel":
                    case "profil":
                    case "L":
                    case "T":
                    case "KU":
                    case "KL":
                    case "KC":
                    case "GGH-RÖR":
                    case "GOH-RÖR":
                    case "H-RÖR":
                    case "KIL":
                    case "RÄLS":
                    case "SVP-RÖR":
                    case "TUBER":
                    case "UNI":
                    case "PLÅT":
                    case "U":
                        offSet = offSet + 12;
                        break;
                    case "VKR":
                    case "KKR":
                        offSet = offSet + 16;
                        break;
                    case "R":
                    case "PLS":
                    case "4-KANT":
                    case "ZPLS":
                        offSet = offSet + 20;
                        break;
                    default:
                        profileIsInList = false;
                        cutSum = 0;
                        break;
                }//switch suppliers profile
            }//Stena stål
            #endregion Stena

            if (profileIsInList)
            {
                try
                {
                    // A dimension with two or more '*' is reduced to the square root of its first
                    // two parts; for example, 100*50*5 gives the square root of 5000, about 70.7.
                    var parts = "*".ToCharArray();
                    string[] sTemp = dimension.Split(parts);
                    if (dimension.IndexOf("*") > 0 && dimension.LastIndexOf("*") != dimension.IndexOf("*"))
                    {
                        float dim1 = Parse.StringToFloat(sTemp[0]);
                        float dim2 = Parse.StringToFloat(sTemp[1]);
                        dimension = (0 + System.Math.Sqrt(dim1 * dim2)).ToString();
                    }
                    // With one '*' or an 'ø' past the first character, only the text after the 'ø'
                    // and then after the '*' is kept. When a character is missing, IndexOf gives
                    // -1 and Remove(0, 0) changes nothing, so "60*5" becomes "5".
                    if (dimension.IndexOf("*") > 0 || dimension.IndexOf("ø") > 0)
                    {
                        dimension = dimension.Remove(0, dimension.IndexOf("ø") + 1);
                        dimension = dimension.Remove(0, dimension.IndexOf("*") + 1);
                        dimension = Parse.StringToFloat(dimension).ToString();
                    }
                    //rounded up to steps of 5
                    dimension2 = ((int)(Parse.StringToFloat(dimension) / 5d) + (Parse.StringToFloat(dimension) % 5d == 0d ? 0 : 1)) * 5;
                }
                catch (Exception ex)
                {
                    // A parse failure is logged and dimension2 stays 0 for the query.
                    _theLogger.Debug(ex, "", true);
                }

                try
                {
                    // The table name comes from the supplier constants above and the rounded
                    // dimension goes in as a text parameter; only the first matching row is read.
                    string query = "SELECT TOP 1 * FROM " + tableName + " WHERE dimension = ?";
                    var cmd = new OleDbCommand(query, _theDbConn);
                    cmd.Parameters.AddWithValue("@dimension", dimension2.ToString());
                    // The shared connection is opened on demand and is not closed again on the
                    // success path.
                    if (_theDbConn.State == ConnectionState.Closed)
                    {
                        _theDbConn.Open();
                    }

                    var r = cmd.ExecuteReader();

                    if (r != null)
                    {
                        // Read is called before HasRows is checked; when no row matches, calcPrice
                        // stays 0 and the method returns 0.
                        r.Read();
                        if (r.HasRows)
                        {
                            // The column at index offSet is read as a double and its text form is
                            // parsed back into a float.
                            calcPrice = Parse.StringToFloat(r.GetDouble(offSet).ToString());
                        }
                        else
                        {
                            //we didn't find a price
                            calcPrice = 0;
                        }
                        r.Close();
                    }
                    else
                    {
                        _theLogger.Info("cutsCompleted was null in GetCutPrice", "1.2");
                    }
                }
                catch (Exception)
                {
                    // Any database failure closes the connections and leaves calcPrice at 0, so
                    // the product below is 0.
                    CloseConnections();
                }
                // Example: a price of 50, length 4000 (Selledor factor 1.1), a square cut (factor 1)
                // and 4 cuts give 50 * 1.1 * 1 * 5 = 275.
                cutSum = calcPrice * GetCutLengthFactor(length) *
                         GetCutGerFactor(cutType, angleA, angleB) * (cuts + 1);
            }//if profileIsInList
            return cutSum;
        }//getCutPrice

        /// <summary>
        /// Each supplier group has four length bands. For the first group the factor is 1 up to
        /// 3000, 1.1 up to 6000, 1.2 up to 8000 and 1.3 beyond. For the other supplier it is 1 up
        /// to 1000, 1.25 up to 3000, 1.5 up to 6000 and 1.75 beyond. Any other supplier keeps 1.
        /// </summary>
        private float GetCutLengthFactor(int length)
        {
            float price_length_factor = 1.0f;
            //calc cutlength factor
            if (_theSpecObject.Supplier == "Selledor AB" || _theSpecObject.Supplier == "Bröderna Edstrand AB" || _theSpecObject.Supplier == "BE Group Sverige AB")
            {
                // Band limits are inclusive at the top: 3000 still gives factor 1 and 3001 gives
                // 1.1.
                if (length < 3001)
                {
                    price_length_factor = 1;
                }
                else if (length < 6001)
                {
                    price_length_factor = 1.1f;
                }
                else if (length < 8001)
                {
                    price_length_factor = 1.2f;
                }
                else if (length >= 8001)
                {
                    price_length_factor = 1.3f;
                }
            }//selledor
            else if (_theSpecObject.Supplier == "Stena Stål AB")
            {
                // Example: a 2500 long bar is not below 1001 but is below 3001, so the factor is
                // 1.25.
                if (length < 1001)
                {
                    price_length_factor = 1;
                }
                else if (length < 3001)
                {
                    price_length_factor = 1.25f;
                }
                else if (length < 6001)
                {
                    price_length_factor = 1.5f;
                }
                else if (length >= 6001)
                {
                    price_length_factor = 1.75f;
                }
            }//stena stål
            return price_length_factor;
        }

        /// <summary>
        /// Returns 1 for suppliers outside both groups and, for the second supplier, for any cut
        /// type the switch does not list.
        /// </summary>
        private float GetCutGerFactor(string cutType, int angleA, int angleB)
        {
            float price_ger_factor = 1.0f;
            if (_theSpecObject.Supplier == "Selledor AB" || _theSpecObject.Supplier == "Bröderna Edstrand AB" || _theSpecObject.Supplier == "BE Group Sverige AB")
            {
                // For Selledor/BE only type A counts as a straight cut. Any other type costs 1.6
                // when both angles are equal and 2 when they differ.
                if (cutType == "A")
                {
                    price_ger_factor = 1;
                }
                else if (angleA == angleB)
                {
                    price_ger_factor = 1.6f;
                }
                else if (angleA != angleB)
                {
                    price_ger_factor = 2f;
                }
            }//selledor
            else if (_theSpecObject.Supplier == "Stena Stål AB")
            {
                switch (cutType)
                {
                    case "A":
                        price_ger_factor = 1;
                        break;
                    case "B":
                    case "C":
                    case "D":
                    case "E":
                    case "F":
                    case "G":
                    case "H":
                    case "I":
                        price_ger_factor = 2f;
                        break;
                    case "L":
                    case "M":
                    case "P":
                    case "R":
                        price_ger_factor = 3f;
                        break;
                    case "J":
                    case "K":
                    case "N":
                    case "Q":
                        price_ger_factor = angleA == angleB ? 1.5f : 2.5f;
                        break;
                }//switch cuttype
            }//stena stål

            return price_ger_factor;
        }

        /// <summary>
        /// Writes the shipping cost into slot 6 of the hour cost array. A value above 50 is stored
        /// as it is, while a non-zero value below 50 is first multiplied by the total weight; for
        /// example, 2 at a total weight of 1000 gives 2000. Zero leaves the slot unchanged.
        /// </summary>
        private void SetShippingCost()
        {
            try
            {
                string supplier = _theSpecObject.Supplier;
                // Mapped to the same name AddToSpecData stores, so the shipping table is queried
                // under that name.
                if (supplier == "Bröderna Edstrand AB")
                {
                    supplier = "BE Group Sverige AB";
                }

                var s = CalculateShipping(supplier);
                if (s > 50)
                {
                    _theSpecObject.SetTheHourCostAry(6, s.ToString());
                }
                else if (s < 50 && s != 0)
                {
                    _theSpecObject.SetTheHourCostAry(6, (s * _theSpecObject.TotalWeight).ToString());
                }
            }
            catch (Exception ex)
            {
                _theLogger.Debug(ex, Application.ProductVersion);
            }
        }

        /// <summary>
        /// WARNING: Do not alter this function without testing on both Edstrand (var) and Stena (klinger) shipping costs
        /// </summary>
        /// <returns></returns>
        private float CalculateShipping(string supplier)
        {
            // Every supplier except the second one gets its rate from the shipping table; that
            // supplier uses a fixed formula instead.
            var shippingCost = 0f;
            #region Bröderna

            // Any other name, including null, which is queried as an empty string, is looked up in
            // Fraktkostnader.
            if (supplier != "Stena Stål AB")
            {
                var tmp = "";
                try
                {
                    var da = new OleDbDataAdapter("SELECT * FROM Fraktkostnader WHERE leverantor = ?", _theDbConn);
                    da.SelectCommand.Parameters.AddWithValue("@leverantor", supplier ?? "");


                    if (_theDbConn.State == ConnectionState.Closed)
                    {
                        _theDbConn.Open();
                    }

                    // Each row whose weight is at most the total sets the cost from its column 3,
                    // and the first row heavier than the total takes the previous row's cost and
                    // ends the loop. With limits 0, 500 and 1000 and a total of 700, the cost
                    // comes from the 500 row. That picks the right band only when rows come in
                    // rising weight order.
                    da.Fill(_dsResult, "theShippingTable");
                    for (int i = 0; i < _dsResult.Tables["theShippingTable"].Rows.Count; i++)
                    {
                        // Reset for each row, so the catch below logs the text of the row being
                        // read.
                        tmp = "0";
                        // Rows with an empty weight are skipped and do not change the cost.
                        if (!String.IsNullOrEmpty(_dsResult.Tables["theShippingTable"].Rows[i]["vikt"].ToString()))
                        {
                            if (_theSpecObject.TotalWeight <
                                Parse.StringToFloat(
                                    _dsResult.Tables["theShippingTable"].Rows[i]["vikt"].ToString().Replace(".", ",")))
                            {
                                tmp =
                                    _dsResult.Tables["theShippingTable"].Rows[i - 1][3].ToString().Replace(".", ",");
                                // A blank cost in the previous row stops the loop, keeping the
                                // last cost already set.
                                if (string.IsNullOrWhiteSpace(tmp))
                                {
                                    break;
                                }
                                shippingCost = Parse.StringToFloat(tmp);
                                break;
                            }
                            
                            if (_theSpecObject.TotalWeight >=
                                Parse.StringToFloat(
                                    _dsResult.Tables["theShippingTable"].Rows[i]["vikt"].ToString().Replace(".", ",")))
                            {
                                tmp = _dsResult.Tables["theShippingTable"].Rows[i][3].ToString().Replace(".", ",");
                                if (!string.IsNullOrWhiteSpace(tmp))
                                {
                                    shippingCost = Parse.StringToFloat(tmp);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    _theLogger.Debug(ex,
                                     "Fel vid beräkning av fraktpriser. Tmp: " + tmp + " Cost: " +
                                     shippingCost);
                    CloseConnections();
                }
            }//bröderna
            #endregion Bröderna

            #region Stena
            else
            {
                try
                {
                    // Fixed base of 735 plus 0.45 per unit of total weight; for example, a total
                    // of 1000 gives 1185.
                    shippingCost = 735f + _theSpecObject.TotalWeight * 0.45f;
                }
                catch (Exception ex)
                {
                    _theLogger.Debug(ex, "Row 10155", true);
                }
            }
            #endregion Stena


            return shippingCost;
        }//CalculateShipping


        //---------------------------------- <lackering //
        private void FillPaintResultGrid()
        {
            // Lists one row for each paint entry that has an amount in column 1 or 2 and prices it
            // with the unit price from the paint set. The summed cost goes to PaintTotalCost, and
            // together with PaintTotalHourCost into result slot 3.
            string paintArea = "0";
            float totalPaintArea = 0;
            // Entry 2 of priceIncrease is read as a percentage, so 15 gives 0.15; the list shows
            // each cost multiplied by it.
            float paintSupplierDiscount = _theSpecObject.priceIncrease[2]/100f;

            var paintSet = _theSpecObject.GetPaintingSet();//<new_paints>
            var paintkrkg = _theSpecObject.GetpaintKrKg();

            // Column 0 is the paint name. Column 1 is an amount shown in m², column 2 an amount
            // shown in kg for names starting with '*', and column 3 the divisor for the mass
            // column.
            string[,] thePaintContents = _theSpecObject.paintGridContents;

            // With fewer than four columns, the contents are rebuilt through GoToSpec and
            // AddGridPaintsToObject and read again, because column 3 is needed below.
            if (thePaintContents.GetUpperBound(1) < 3)
            {
                GoToSpec();
                AddGridPaintsToObject();
                thePaintContents = _theSpecObject.paintGridContents;
                _theLogger.Info("thePaintContents.GetUpperBound faulty", "1.2");
            }

            lvPaintList.Items.Clear();
            for (int r = 0; r <= thePaintContents.GetUpperBound(0); r++)
            {
                // Rows where both the m² column and the kg column are blank are left out of the
                // list and the total.
                if (!String.IsNullOrWhiteSpace(thePaintContents[r, 1])
                    ||
                    !String.IsNullOrWhiteSpace(thePaintContents[r, 2]))
                {
                    string paintTxt = thePaintContents[r, 0];
                    string paintTxtEnh;
                    if (paintTxt.StartsWith("*"))
                    {
                        if (thePaintContents[r, 2] != null)
                        {
                            paintArea = thePaintContents[r, 2];
                        }

                        paintTxtEnh = "kg";
                    }
                    else
                    {
                        if (thePaintContents[r, 1] != null)
                        {
                            paintArea = thePaintContents[r, 1];
                        }

                        paintTxtEnh = "m²";
                    }

                    try
                    {
                        // The unit price sits at the same index in paintkrkg as the name in
                        // paintSet. A name missing from the set gives index -1, GetValue throws,
                        // and the row is logged and left out of the total.
                        float unitPrice = Parse.StringToFloat(paintkrkg.GetValue(Array.IndexOf(paintSet, paintTxt)).ToString());
                        // Example: 12.5 m² at a unit price of 40 costs 500.
                        float cost = Parse.StringToFloat(paintArea)*unitPrice;
                        // totalPaintArea sums costs, not areas.
                        totalPaintArea += cost;

                        // Divides column 1 of the stored grid by column 3 in thousandths, so 10
                        // over 250 gives 10 / 0.25 = 40; column 1 is used even for kg rows.
                        float paintMass = Parse.StringToFloat(_theSpecObject.paintGridContents[r, 1])/(Parse.StringToFloat(thePaintContents[r, 3])/1000);
                        // Sub-items in order: name, amount with unit, mass, discounted cost, unit
                        // price, cost.
                        var oneRow = new ListViewItem(new[]
                            {
                                paintTxt, string.Format("{0} {1}", string.Format("{0:N2}", Parse.StringToFloat(paintArea)), paintTxtEnh),
                                string.Format("{0:N2}", paintMass),string.Format("{0:N2}", cost*paintSupplierDiscount), string.Format("{0:N2}", unitPrice), string.Format("{0:N2}", cost)
                            }
                            );
                        lvPaintList.Items.Add(oneRow);
                    }
                    catch (Exception ex)
                    {
                        _theLogger.Debug(ex, Application.ProductVersion);
                    }
                }
            }//for
            

            //apply total to spec

            try
            {
                _theSpecObject.PaintTotalCost = totalPaintArea;
                
                // This label shows the raw total in invariant culture; lblPaintTotal1 shows the
                // same total with two decimals in the current culture.
                lblPaintTotal.Text = totalPaintArea.ToString(CultureInfo.InvariantCulture);
                
                // Result slot 3 holds paint material cost plus paint hour cost, written in
                // invariant culture.
                _theSpecObject.SetTheResult(3, (_theSpecObject.PaintTotalHourCost + _theSpecObject.PaintTotalCost).ToString(CultureInfo.InvariantCulture));
                lblPaintTotal1.Text = string.Format("{0:N2}", _theSpecObject.PaintTotalCost);
                txtPaintDiscount.Text = _theSpecObject.PaintDiscount.ToString(CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
                _theLogger.Debug(ex, Application.ProductVersion);
            }
        }//end function fillPaintResultGrid


        private void FillMachineCost()
        {
            //Database tied stuff
            float[,] machinePrice = null;
            // Loads hourly machine prices and derives per-minute prices from them. It then prices
            // every machine of every group by name and lists each one in lvMachines. The sum is
            // written to result slot 1 only when the spec has changes, while the text box always
            // shows what slot 1 holds.
            float[,] machinePricePerHOUR = null;
            string[] machines = null;

            string[] theOneMachine;

            //formerly supplier_changed
            try
            {
                // Machine prices come from the settings connection, not from _theDbConn.
                var cmd = new OleDbCommand("SELECT * FROM Maskinkostnader", theSettingsConnection);

                if (theSettingsConnection.State == ConnectionState.Closed)
                {
                    theSettingsConnection.Open();
                }
                OleDbDataReader r = cmd.ExecuteReader();
                // All three arrays are sized by the machine combo box count. A table with more
                // rows than the box has items throws inside the loop; the catch then closes the
                // connections, and the rows read so far are kept.
                machinePrice = new float[cboMachine.Items.Count, 3];
                machinePricePerHOUR = new float[cboMachine.Items.Count, 3];
                machines = new string[cboMachine.Items.Count]; //id's here
                int counter = 0;
                if (r != null)
                {
                    while (r.Read()) //get every machine and cost for machines
                    {
                        // Column 1 is the name matched against each group's machines; columns 2 to
                        // 4 are the hourly prices paired with machine time and the two put times.
                        machines[counter] = r[1].ToString(); //1 (second string) is machineName-column
                        machinePricePerHOUR[counter, 0] = Parse.StringToFloat(r[2].ToString());
                        machinePricePerHOUR[counter, 1] = Parse.StringToFloat(r[3].ToString());
                        machinePricePerHOUR[counter, 2] = Parse.StringToFloat(r[4].ToString());

                        // Per-minute price is the hourly price divided by 60, so 600 per hour
                        // gives 10.
                        machinePrice[counter, 0] = Parse.StringToFloat(r[2].ToString()) / 60.0f;
                        machinePrice[counter, 1] = Parse.StringToFloat(r[3].ToString()) / 60.0f;
                        machinePrice[counter, 2] = Parse.StringToFloat(r[4].ToString()) / 60.0f;

                        counter++;
                    }
                    r.Close();
                }
                else
                {
                    _theLogger.Info("reader was null in FillMachineCost", "1.2");
                }
            }
            catch (Exception ex)
            {
                _theLogger.Debug(ex, "Fel i maskinkostnader, r10252");
                CloseConnections();
            }
            //-------------------------
            theOneMachine = new string[10];

            float theSumOfMachineCosts = 0;
            try
            {
                lvMachines.Items.Clear();
                foreach (ThingGroup g in _theSpecObject.thingGroupsArray)
                {
                    int len = g.theMachines.Count;
                    for (int m = 0; m < len; m++)
                    {
                        float theCost = 0;
                        // Each machine is matched by name against the loaded table; the first
                        // match wins and ends the search.
                        var theMachineAny = g.getMachine(m);
                        
                        //selledor here
                        if (machinePrice != null)
                        {
                            for (int n = 0; n <= machinePrice.GetUpperBound(0); n++)
                            {
                                if (machines == null)
                                {
                                    throw new ArgumentOutOfRangeException("machineId", "machineId null in FillMachineCost");
                                }
                                //if machine name in dictionary matches the machine name in tg.theMachines are equal use corresponding costs
                                if (machines[n] == theMachineAny.machineName)
                                {
                                    // Costs and prices are recalculated from the table only when
                                    // prices are to be updated, the spec is new, or the data set
                                    // has changes; otherwise the machine's saved costs are kept
                                    // and only summed.
                                    if (_updatePrices || _isNew || (!_isNew && _dsSpecHasChanges))
                                    {
                                        theMachineAny.mCost = theMachineAny.machineTime * machinePrice[n, 0];
                                        theMachineAny.mPutCost1 = theMachineAny.putTime1 * machinePrice[n, 1];
                                        theMachineAny.mPutCost2 = theMachineAny.putTime2 * machinePrice[n, 2];
                                        theMachineAny.mCostPrice = machinePrice[n, 0];
                                        theMachineAny.mPutCost1Price = machinePrice[n, 1];
                                        theMachineAny.mPutCost2Price = machinePrice[n, 2];
                                        theMachineAny.hourCostPrice = machinePricePerHOUR[n, 0];
                                        theMachineAny.hourPutCost1Price = machinePricePerHOUR[n, 1];
                                        theMachineAny.hourPutCost2Price = machinePricePerHOUR[n, 2];
                                    }
                                    // Example: amount 2, machine time 30 at 10 per minute (300),
                                    // and put costs of 50 and 0 give 2 * 350 = 700.
                                    theCost = theMachineAny.amount * (theMachineAny.mCost +
                                                                      theMachineAny.mPutCost1 +
                                                                      theMachineAny.mPutCost2);
                                    theSumOfMachineCosts += theCost;
                                    break;
                                }
                            }//selledor
                        }//selledor
                        else
                        {
                            // Reached when loading failed before the arrays were allocated; the
                            // outer catch logs it, and the list, label and result stay as far as
                            // they had got.
                            throw new ArgumentNullException("machinePrice");
                        }
                        
                        // A machine with no name match is still listed, with theCost 0 and
                        // whatever cost fields it already holds.
                        theOneMachine[0] = theMachineAny.machineName;
                        theOneMachine[1] = theMachineAny.amount.ToString();
                        theOneMachine[2] = theMachineAny.machineTime.ToString();
                        theOneMachine[3] = string.Format("{0:N2}", theMachineAny.mCost);
                        theOneMachine[4] = theMachineAny.putTime1.ToString();
                        theOneMachine[5] = string.Format("{0:N2}", theMachineAny.mPutCost1);
                        theOneMachine[6] = theMachineAny.putTime2.ToString(); 
                        theOneMachine[7] = string.Format("{0:N2}", theMachineAny.mPutCost2);
                        theOneMachine[8] = string.Format("{0:N2}", theCost);

                        // The machine article type name is removed from the note text.
                        theOneMachine[9] = theMachineAny.notes.Replace(TypeOfArticle.Machine.ToString(), "");

                        var rows = new ListViewItem(theOneMachine);
                        lvMachines.Items.Add(rows);
                    }//for
                }//end all

                lblCalculatedMachineCost.Text = string.Format("{0:N2}", theSumOfMachineCosts);
                RepaintListView(lvMachines);
                if (_dsSpecHasChanges)
                {
                    // Slot 1 is overwritten only for a changed spec. The text box below always
                    // shows the slot's value, so an unchanged spec shows the stored sum rather
                    // than the one just computed.
                    _theSpecObject.SetTheResult(1, theSumOfMachineCosts.ToString());
                }
                //update to correct cost
                txtMaskinCost.Text = string.Format("{0:N2}", Parse.StringToFloat(_theSpecObject.GetTheResult(1)));
                UpdateResult();
            }//try
            catch (Exception ex)
            {
                _theLogger.Debug(ex, "Fel i maskinkostnader, r10338");
            }
        }//end function fillMachineCost
        //-------------------------
        #region FillOwn
        private void FillOwn()
        {
            // Lists every own-profile entry of every group in lvOwn and sums their row prices and
            // row additions. Both sums replace result slot 10 and its addition only for a changed
            // spec, while both labels show the freshly computed sum.
            var theOne = new string[7];
            float theSum = 0f;
            float theOneAdd = 0f;
            try
            {
                lvOwn.Items.Clear();
                foreach (ThingGroup g in _theSpecObject.thingGroupsArray)
                {
                    int len = g.theOwns.Count;

                    //column headers in property
                    for (int m = 0; m < len; m++)
                    {
                        var so = g.getOwn(m);

                        // Profile and dimension share the first column; amount and weight are
                        // shown as stored text.
                        theOne[0] = so.profile + " " + so.dimension;
                        theOne[1] = so.quality;
                        theOne[2] = so.amount;
                        theOne[3] = so.weight;
                        theOne[4] = string.Format("{0:N2}", so.unitPrice);
                        theOne[5] = string.Format("{0:N2}", so.rowPrice);
                        // The own-profile article type name is removed from the note text.
                        theOne[6] = so.note.Replace(TypeOfArticle.OwnProfile.ToString(), "");
                        theSum += so.rowPrice;
                        theOneAdd += so.rowAddition;
                        var rows = new ListViewItem(theOne);
                        lvOwn.Items.Add(rows);
                    }
                }//end all
                RepaintListView(lvOwn);
                if (_dsSpecHasChanges)
                {
                    _theSpecObject.SetTheResult(10, theSum.ToString()); //objects OwnType
                    _theSpecObject.SetTheResultAddition(10, theOneAdd.ToString());
                }
                lblOwnTotalSum.Text = string.Format("{0:N2}", theSum);
                // The adjusted box is reset to the computed sum each time the list is filled.
                txtOwnAdjusted.Text = string.Format("{0:N2}", theSum);
                UpdateResult();
            }
            catch (Exception ex)
            {
                _theLogger.Debug(ex, Application.ProductVersion);
            }
        }//end function fillOwn
        #endregion FillOwn
    }//end class
}//end ns
