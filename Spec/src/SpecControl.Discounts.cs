/*
 * Fills the result panels of the spec control: processing and hour-cost fields, then one list row
 * per profile with its price breakdown, and finally the order-level discount. Per-row figures come
 * from the two parallel result arrays (_theSData for text, _theFData for numbers), which
 * PrepareSandFdata loads before FillResultListView walks them. For each row with a base price,
 * FillResultListView calls GetQuantityAddition, GetSteelDiscount and GetDiscount, which look up
 * supplier tables by steel category, weight and quality. It then derives a net unit price and a
 * row total and writes them back to _theSpecData. CalculateKvantDiscount works on the whole order:
 * it matches TotalWeight against weight bands and applies a percentage to the order total.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Diagnostics;
using System.Data.OleDb;

using Util;
using VelmeNix.SpecObject;
using ICSharpCode.SharpZipLib.Zip;

using NLog;

namespace Spec
{
    public partial class SpecControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Copies the precomputed processing and hour-cost values from _theSpecObject into the text
        /// boxes. Numeric fields go through Parse.StringToFloat and the N2 format, so they show two
        /// decimals with the current culture's group separator. Processing index 9, the processing
        /// discount, is shown exactly as stored.
        /// </summary>
        private void FillInResultData()
        {
            _theLogger.Info("FillInResultData()");
            txtStraightStall.Text = string.Format("{0:N2}", Parse.StringToFloat(_theSpecObject.GetTheProcessingAry(0)));
            txtWindStall.Text = string.Format("{0:N2}", Parse.StringToFloat(_theSpecObject.GetTheProcessingAry(1)));
            txtMiscStall.Text = string.Format("{0:N2}", Parse.StringToFloat(_theSpecObject.GetTheProcessingAry(2)));
            txtStraightPos.Text = string.Format("{0:N2}", Parse.StringToFloat(_theSpecObject.GetTheProcessingAry(3)));
            txtWindPos.Text = string.Format("{0:N2}", Parse.StringToFloat(_theSpecObject.GetTheProcessingAry(4)));
            txtMiscPos.Text = string.Format("{0:N2}", Parse.StringToFloat(_theSpecObject.GetTheProcessingAry(5)));
            txtStraightProcessing.Text = string.Format("{0:N2}", Parse.StringToFloat(_theSpecObject.GetTheProcessingAry(6)));
            txtWindProcessing.Text = string.Format("{0:N2}", Parse.StringToFloat(_theSpecObject.GetTheProcessingAry(7)));
            txtMiscProcessing.Text = string.Format("{0:N2}", Parse.StringToFloat(_theSpecObject.GetTheProcessingAry(8)));
            txtProcessingDiscount.Text = _theSpecObject.GetTheProcessingAry(9);

            txtWorkShopTime.Text = string.Format("{0:N2}", Parse.StringToFloat(_theSpecObject.GetTheHourCostAry(0)));
            txtMontageTime.Text = string.Format("{0:N2}", Parse.StringToFloat(_theSpecObject.GetTheHourCostAry(1)));
            // Painting time comes from hour-cost index 7, not 2. Index 2 holds the waste figure
            // used below, and indexes 3 to 5 are the kr/hour rates.
            txtPaintingTime.Text = string.Format("{0:N2}", Parse.StringToFloat(_theSpecObject.GetTheHourCostAry(7)));
            // WasteCalculation 0 or 1 shows a waste amount from hour-cost index 2 and hides the
            // spill controls. Mode 2 shows a percentage of TotalWeight plus a separate waste cost.
            // Any other value leaves the waste and spill controls as they were.
            if (_theSpecObject.WasteCalculation == 1 || _theSpecObject.WasteCalculation == 0)
            {
                txtWaste.Text = string.Format("{0:N2}", Parse.StringToFloat(_theSpecObject.GetTheHourCostAry(2)));
                lblSpillStuff.Visible = false;
                txtSpillStuff.Visible = false;
                lblSpillStuffMore.Visible = false;
            }
            else if(_theSpecObject.WasteCalculation == 2)
            {
                // In mode 2 WastePercent and WasteCost are shown as stored, without reformatting.
                // The label tells the user which weight the percentage applies to.
                txtWaste.Text = _theSpecObject.WastePercent;
                txtSpillStuff.Text = _theSpecObject.WasteCost;
                lblSpillKg.Text = $"% av {String.Format("{0:N2}", _theSpecObject.TotalWeight)}";

                lblSpillStuff.Visible = true;
                txtSpillStuff.Visible = true;
                lblSpillStuffMore.Visible = true;
            }
            txtKrHour1.Text = string.Format("{0:N2}", Parse.StringToFloat(_theSpecObject.GetTheHourCostAry(3)));
            txtKrHour2.Text = string.Format("{0:N2}", Parse.StringToFloat(_theSpecObject.GetTheHourCostAry(4)));
            txtKrHour3.Text = string.Format("{0:N2}", Parse.StringToFloat(_theSpecObject.GetTheHourCostAry(5)));
        }

        /// <summary>
        /// Call this, not FillResultListView directly. The list method reads _theSData and
        /// _theFData and assumes they already hold the current results from _theSpecObject.
        /// </summary>
        private void PrepareSandFdata()
        {
            _theSData = _theSpecObject.ResultStrings;
            _theFData = _theSpecObject.ResultFloats;
            FillResultListView();
        }

        /// <summary>
        /// Builds one list row per result row. It recomputes columns 4, 5 and 8 of _theFData
        /// (quantity addition, steel discount, table discount) whenever the base price in column 1
        /// is positive. Columns 6 and 7 (net unit price, row total) are recomputed only when the
        /// spec has changed or prices are being updated. Column 0 is the weight and column 2 is
        /// used for the per-metre conversion.
        /// </summary>
        private void FillResultListView()
        {
            _theLogger.Info("Start -> FillResultListView()");
            lvResult.Items.Clear();
            // The price column header follows SteelPriceKrm. When it is set, every per-kg figure
            // below except plate is converted to a per-metre figure.
            chLpris.Text = _theSpecObject.SteelPriceKrm ? "Pris/m*" : "Pris/kg";
            // BeginUpdate here and EndUpdate at the end bracket the whole refill, so the list is
            // not redrawn once for each added row.
            lvResult.BeginUpdate();

            using (DB aDb = new DB(_theDbConn.ConnectionString, DB.Database.Customers))
            {
                for (int i = 0; i <= _theSData.GetUpperBound(0); i++)
                {
                    // _profil and _row are fields shared by every iteration. Each one is
                    // overwritten in full for each row before the ListViewItem is built from it.
                    _profil = string.Format("{0} {1}", _theSData[i, 0], _theSData[i, 1]);
                    _row[0] = _theSData[i, 2];
                    _sWeight = string.Format("{0:N1}", _theFData[i, 0]);
                    _row[1] = string.Format("{0} kg", _sWeight);
                    _row[2] = string.Format("{0:N2}", _theFData[i, 1]);
                    // Each discount column is reset to 0 first. A row whose base price is 0 or
                    // negative therefore shows "  -" instead of a figure left over from an earlier
                    // fill.
                    _theFData[i, 4] = 0f;
                    if (_theFData[i, 1] > 0.0)
                    {
                        _theFData[i, 4] = GetQuantityAddition(_theSData[i, 0], _theFData[i, 0]);
                        if (_theSpecObject.SteelPriceKrm && !_steelCategory.ToUpper().StartsWith("PLÅT"))
                        {
                            // Turns the per-kg addition into a per-unit-length figure: value ×
                            // weight ÷ (column 2 / 1000). For example, 0.50 × 120 ÷ (6000 / 1000)
                            // = 10.00. Plate categories are excluded and keep the per-kg value.
                            _theFData[i, 4] = (_theFData[i, 4] * _theFData[i, 0])/ (_theFData[i, 2] / 1000f);
                        }
                    }
                    if (_theFData[i, 4] > 0.001)
                        _row[3] = $"{_theFData[i, 4]:N2}";
                    else
                        _row[3] = "  -";

                    _theFData[i, 5] = 0f;
                    if (_theFData[i, 1] > 0.0)
                    {
                        _theFData[i, 5] = GetSteelDiscount(_theSData[i, 0], _theFData[i, 0]);
                        // The same per-length conversion as for the addition. It is skipped for
                        // the percentage-based supplier, because scaling a percentage by weight
                        // would give a meaningless number.
                        if (_theSpecObject.SteelPriceKrm && !_theSpecObject.Supplier.StartsWith("Selledor") && !_steelCategory.ToUpper().StartsWith("PLÅT"))
                        {
                            _theFData[i, 5] = (_theFData[i, 5] * _theFData[i, 0])/(_theFData[i, 2] / 1000f);
                        }
                    }
                    if (_theFData[i, 5] > 0.001)
                    {
                        // A Selledor discount is a percentage of the base price and is shown as %.
                        // For other suppliers it is an amount in kr, and the net-price formula
                        // below treats the two differently.
                        if (_theSpecObject.Supplier.StartsWith("Selledor")) 
                            _row[4] = $"{_theFData[i, 5]:N0} %";
                        else
                            _row[4] = $"{_theFData[i, 5]:N2} kr";
                    }
                    else
                        _row[4] = "  -";

                    _theFData[i, 8] = 0f;
                    if (_theFData[i, 1] > 0.0)
                    {
                        // GetDiscount sets _discountIsPercent as a side effect. The check on the
                        // next line relies on being made right after this call, before any other
                        // row is looked up.
                        _theFData[i, 8] = GetDiscount(_theSData[i, 0], _theSData[i, 2], _theFData[i, 0], _theFData[i, 1]);
                        // A percentage table discount is already an amount per unit of base price,
                        // because GetDiscount multiplied it by the base price. Only fixed per-kg
                        // amounts get the per-length conversion.
                        if (_theSpecObject.SteelPriceKrm && !_discountIsPercent && !_steelCategory.ToUpper().StartsWith("PLÅT"))
                        {
                            _theFData[i, 8] = (_theFData[i, 8] * _theFData[i, 0]) / (_theFData[i, 2] / 1000f);
                        }
                    }
                    if (_theFData[i, 8] > 0.001)
                        _row[5] = $"{_theFData[i, 8]:N2} kr";
                    else
                        _row[5] = "  -";

                    // When neither flag is set, column 6 keeps its existing value and is only
                    // displayed. This preserves prices that were loaded rather than computed.
                    if (_dsSpecHasChanges || _updatePrices)
                    {
                        if (_theSpecObject.Supplier.StartsWith("Selledor"))
                        {
                            // Selledor: net price = base + surcharge - base * discount% / 100. For
                            // example, 10.00 + 0.50 - 10.00 * 5 / 100 = 10.00.
                            _theFData[i, 6] = _theFData[i, 1] + _theFData[i, 4] - (_theFData[i, 5] * _theFData[i, 1] / 100);
                        }
                        else
                        {
                            // For other suppliers every component is a kr amount: base + addition
                            // − steel discount. With 10.00 + 0.50 − 1.00 the result is 9.50, and
                            // subtracting a table discount of 0.20 on the next step gives 9.30.
                            _theFData[i, 6] = _theFData[i, 1] + _theFData[i, 4] - _theFData[i, 5];
                        }
                        // The table discount from GetDiscount is subtracted for every supplier,
                        // after the supplier-specific formula.
                        _theFData[i, 6] -= _theFData[i, 8];
                    }
                    _row[6] = $"{_theFData[i, 6]:N2}";
                    if (_dsSpecHasChanges || _updatePrices)
                    {
                        // The row total is net price × column 2 / 1000 in per-length mode, for
                        // example 9.30 × 6000 / 1000 = 55.80. Otherwise it is net price × weight,
                        // for example 9.30 × 120 = 1116.00.
                        if (_theSpecObject.SteelPriceKrm && !_steelCategory.ToUpper().StartsWith("PLÅT"))
                        {
                            _theFData[i, 7] = (_theFData[i, 6] * _theFData[i, 2]/1000);
                        }
                        else
                        {
                            _theFData[i, 7] = _theFData[i, 6] * _theFData[i, 0];
                        }
                    }
                    _row[7] = $"{_theFData[i, 7]:N2}";

                    // The profile text is placed in front of the seven _row values, so the list
                    // item gets the profile as its first column and the figures as subitems.
                    var temp = new List<String>() { _profil };
                    temp.AddRange(_row);
                    ListViewItem item = new ListViewItem(temp.ToArray());

                    // Rows whose net price is blank or parses to zero are drawn in a different
                    // colour so missing prices stand out.
                    if (string.IsNullOrWhiteSpace(_row[6]) || Parse.StringToFloat(_row[6]) == 0)
                    {
                        item.ForeColor = Color.Chocolate;
                    }
                    lvResult.Items.Add(item);

                    // Writes the recomputed addition, discounts, net price and total back into
                    // _theSpecData. Later reads of _theSpecData then see the values shown in the
                    // list.
                    _theSpecData.updateArray(_theSData[i, 0], _theSData[i, 1], _theSData[i, 2],
                               _theFData[i, 4], _theFData[i, 5], _theFData[i, 6], _theFData[i, 7], _theFData[i, 8]);
                }
            }
            RepaintListView(lvResult);
            lvResult.EndUpdate();
            _theLogger.Info("End -> FillResultListView()");
        }

        // Set by GetDiscount when the table rate was a percentage of basePrice.
        private bool _discountIsPercent;

        /// <summary>
        /// Looks up the Rabatter row for quality, supplier and profile, and returns the discount
        /// only when aWeight falls inside the row's breakpoint band. Only the first returned row is
        /// evaluated. A plain number is returned as a fixed amount. A value ending in "%" is turned
        /// into basePrice × rate / 100, and _discountIsPercent is set to true.
        /// </summary>
        private float GetDiscount(string aProfil, string kvalitet, float aWeight, float basePrice)
        {
            float theDiscount = 0f;
            // The flag is cleared at the start of every call. It therefore describes only the
            // latest lookup, including lookups that return 0 or throw.
            _discountIsPercent = false;
            try
            {
                string supplier = _theSpecObject.Supplier;
                // This supplier name is stored in the table under a different name, so it is
                // mapped before the lookup. CalculateKvantDiscount, GetSteelDiscount and
                // GetQuantityAddition do the same.
                if (supplier == "Bröderna Edstrand AB")
                {
                    supplier = "BE Group Sverige AB";
                }

                var cmd = new OleDbCommand("SELECT Rabatter.rabatt, Rabatter.brytpunkt FROM Rabatter " +
                    "WHERE Rabatter.kvalitet = ? AND Rabatter.leverantor = ? AND Rabatter.profil = ?", _theDbConn);
                cmd.Parameters.AddWithValue("@kvalitet", kvalitet ?? string.Empty);
                cmd.Parameters.AddWithValue("@leverantor", supplier ?? string.Empty);
                cmd.Parameters.AddWithValue("@profil", aProfil ?? string.Empty);

                // The shared connection is opened only if it is closed. It is not closed again
                // after a successful read. The exception handlers call CloseConnections.
                if (_theDbConn.State == ConnectionState.Closed)
                    _theDbConn.Open();

                string[,] discAr = new string[100, 2];
                OleDbDataReader reader = cmd.ExecuteReader();

                int cnt = 0;
                if (reader != null)
                {
                    while (reader.Read())
                    {
                        discAr[cnt, 0] = reader["rabatt"].ToString();
                        discAr[cnt, 1] = reader["brytpunkt"].ToString();
                        cnt++;
                    }
                    reader.Close();
                }
                else
                    _theLogger.Info("DataReader null in GetDiscount", "1.2");

                float tempVal2 = 0f;
                if (cnt > 0)
                {
                    // A dot decimal separator is turned into a comma before the numeric check and
                    // parse. A rate such as "2.5" is read the same way as "2,5".
                    discAr[0, 0] = discAr[0, 0].Replace('.', ',');
                    float tempVal1 = 0f;
                    
                    if (Validation.IsNumerical(discAr[0, 0], true))
                    {
                        // Breakpoint syntax: "N-" means weight above N, "-N" means weight below N,
                        // and "A-B" means strictly between A and B. A weight equal to a bound gets
                        // no discount.
                        if (discAr[0, 1].EndsWith("-"))
                        {
                            tempVal1 = Parse.StringToFloat(discAr[0, 1].Substring(0, discAr[0, 1].Length - 1));

                            if (aWeight > tempVal1)
                                theDiscount = Parse.StringToFloat(discAr[0, 0].Trim());
                        }
                        else if (discAr[0, 1].StartsWith("-"))
                        {
                            tempVal1 = Parse.StringToFloat(discAr[0, 1].Substring(1, discAr[0, 1].Length - 1));

                            if (aWeight < tempVal1)
                                theDiscount = Parse.StringToFloat(discAr[0, 0].Trim());
                        }
                        else
                        {
                            string[] tempAry = discAr[0, 1].Split('-');
                            tempVal1 = Parse.StringToFloat(tempAry[0].Trim());

                            // If the band has no upper part after the split, tempVal2 stays 0. The
                            // range test then fails for any positive weight, so no discount is
                            // given.
                            if (tempAry.GetUpperBound(0) >= 1)
                                tempVal2 = Parse.StringToFloat(tempAry[1].Trim());

                            if ((aWeight > tempVal1) && (aWeight < tempVal2))
                                theDiscount = Parse.StringToFloat(discAr[0, 0]);
                        }

                    }
                    else if (discAr[0, 0].EndsWith("%"))
                    {
                        // Example: rabatt "5%", brytpunkt "500-", weight 800 and base price 12
                        // give 12 × 5 / 100 = 0.60. The flag then tells FillResultListView not to
                        // convert the result per length.
                        _discountIsPercent = true;
                        var tmpDiscount = Parse.StringToFloat(discAr[0, 0].Substring(0, discAr[0, 0].Length - 1));
                        if (discAr[0, 1].EndsWith("-"))
                        {
                            tempVal1 = Parse.StringToFloat(discAr[0, 1].Substring(0, discAr[0, 1].Length - 1));

                            if (aWeight > tempVal1)
                                theDiscount = (basePrice * tmpDiscount) / 100;
                        }
                        else if (discAr[0, 1].StartsWith("-"))
                        {
                            tempVal1 = Parse.StringToFloat(discAr[0, 1].Substring(1, discAr[0, 1].Length - 1));

                            if (aWeight < tempVal1)
                                theDiscount = (basePrice * tmpDiscount) / 100;
                        }
                        else
                        {
                            string[] tempAry = discAr[0, 1].Split('-');
                            tempVal1 = Parse.StringToFloat(tempAry[0]);
                            tempVal2 = Parse.StringToFloat(tempAry[1]);

                            if ((aWeight > tempVal1) && (aWeight < tempVal2))
                                theDiscount = (basePrice * tmpDiscount) / 100;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On any failure the error is logged with the lookup keys and the shared
                // connection is closed. The method then returns theDiscount as it stood, normally
                // 0.
                _theLogger.Debug(ex, string.Format("GetDiscount failed for Profil '{0}' Kvalitet '{1}' Vikt '{2}' Baspris '{3}'", aProfil, kvalitet, aWeight, basePrice));
                CloseConnections();
            }

            return theDiscount;
        }

        /// <summary>
        /// Checks the profil and determines what kind of steel it is. Gets the information from the
        /// database based on what kind of steel, profil and supplier it is.
        /// </summary>
        /// <param name="aProfil">The profil</param>
        /// <param name="aWeight">The weight of the steel</param>
        /// <returns>The steel discount</returns>
        private float GetSteelDiscount(string aProfil, float aWeight)
        {
            float theDiscount = 0f;
            string theSteelCategory = "";
            string steelCmd = "Init";
            string theSqlValue = "";

            try
            {
                // This default is what gets logged if GetSteelCategory throws, because the
                // assignment on the next line never completes in that case.
                theSteelCategory = "Övrigt";
                theSteelCategory = GetSteelCategory(aProfil);
                string supplier = _theSpecObject.Supplier;
                if (supplier == "Bröderna Edstrand AB")
                {
                    supplier = "BE Group Sverige AB";
                }
                // Single quotes are doubled because the supplier name is placed inside a quoted
                // SQL string literal. A name containing an apostrophe then stays one literal.
                supplier = (supplier ?? string.Empty).Replace("'", "''");

                string theResult;

                switch (theSteelCategory)
                {
                    case "Stålbalk":
                        // The weight is truncated to an int before it is compared, so 120.9 kg is
                        // matched as 120. The condition selects breakpoints strictly greater than
                        // that weight.
                        theSqlValue = "SELECT stalBrabatt FROM SRabatter WHERE stalBkg > " + ((int)aWeight) + " AND leverantor = '" +
                                                        supplier + "'";
                        break;
                    case "Stålrör":
                        theSqlValue = "SELECT stalORrabatt FROM SRabatter WHERE stalORkg > " + ((int)aWeight) + " AND leverantor = '" +
                                                        supplier + "'";
                        break;
                    case "Armering":
                        theSqlValue = "SELECT stalARrabatt FROM SRabatter WHERE stalARkg > " + ((int)aWeight) + " AND leverantor = '" +
                                                        supplier + "'";
                        break;
                    case "Hålprofiler":
                        theSqlValue = "SELECT stalHPrabatt FROM SRabatter WHERE stalHPkg > " + ((int)aWeight) + " AND leverantor = '" +
                                                        supplier + "'";
                        break;
                    case "Kallformade profiler":
                        theSqlValue = "SELECT stalKPrabatt FROM SRabatter WHERE stalKPkg > " + ((int)aWeight) + " AND leverantor = '" +
                                                        supplier + "'";
                        break;
                    case "Plåt":
                        theSqlValue = "SELECT stalPLrabatt FROM SRabatter WHERE stalPLkg > " + ((int)aWeight) + " AND leverantor = '" +
                                                        supplier + "'";
                        break;
                    case "Stångstål":
                        theSqlValue = "SELECT stalSTrabatt FROM SRabatter WHERE stalSTkg > " + ((int)aWeight) + " AND leverantor = '" +
                                                        supplier + "'";
                        break;
                    // "Stång" and "Stångstål" read the same rate and breakpoint columns.
                    case "Stång":
                        theSqlValue = "SELECT stalSTrabatt FROM SRabatter WHERE stalSTkg > " + ((int)aWeight) + " AND leverantor = '" +
                                                        supplier + "'";
                        break;
                    default:
                        return 0;
                }

                using (DB aDb = new DB(_theDbConn.ConnectionString, DB.Database.Customers))
                {
                    theResult = aDb.GetStringFromSql(theSqlValue);
                }

                // An empty or null result means no breakpoint matched, and the discount is 0.
                // steelCmd records this case so it shows up in the failure log.
                if (!String.IsNullOrEmpty(theResult))
                {
                    theDiscount = Parse.StringToFloat(theResult.Replace(".", ","));
                }
                else
                {
                    theDiscount = 0.0f;
                    steelCmd = "TheVal IS NULL";
                }
            }
            catch (Exception ex)
            {
                // The log message includes the category, SQL text and marker, so a failed lookup
                // can be reproduced. The connection is then closed and theDiscount is returned.
                _theLogger.Info(ex.Message,
                    $"Discount failed. Category: {theSteelCategory} Discount: {theDiscount} aProfile: {aProfil} aWeight: {aWeight} Sql: '{theSqlValue}' TmpStr: {steelCmd}");
                CloseConnections();
            }
            return theDiscount;
        }

        /// <summary>
        /// Applies an order-level percentage discount based on the total order weight. If
        /// useDiscountFromFile is true, the stored OrderDiscount is kept. Otherwise the discount is
        /// recomputed as a percentage of _theSpecData.getTotal(). Labels and the discount group box
        /// are updated only when a band matches.
        /// </summary>
        private void CalculateKvantDiscount(bool useDiscountFromFile)
        {
            try
            {
                _theLogger.Info($"CalculateKvantDiscount(bool useDiscountFromFile) useDiscountFromFile {useDiscountFromFile}");
                string supplier = _theSpecObject.Supplier;
                if (supplier == "Bröderna Edstrand AB")
                {
                    supplier = "BE Group Sverige AB";
                }
                OleDbCommand myCommand = new OleDbCommand("SELECT brytpunkt, rabatt FROM OrderRabatt " +
                                                          "WHERE leverantor = ?", _theDbConn);
                myCommand.Parameters.AddWithValue("@leverantor", supplier ?? string.Empty);
                if (_theDbConn.State == ConnectionState.Closed)
                    _theDbConn.Open();

                // Room is made for four OrderRabatt rows. The loop below walks all four slots.
                string[,] discAry = new string[4, 2];
                OleDbDataReader reader = myCommand.ExecuteReader();

                int cnt = 0;
                if (reader != null)
                {
                    while (reader.Read())
                    {
                        discAry[cnt, 0] = reader["rabatt"].ToString();
                        discAry[cnt, 1] = reader["brytpunkt"].ToString();
                        cnt++;
                    }
                    reader.Close();
                }
                else
                    _theLogger.Info("DataReader null in CalculateKvantDiscount", "1.2");

                // Only the first row's rate decides the mode. The order discount is applied only
                // when that rate ends with "%". Otherwise nothing on screen changes.
                if (discAry[0, 0].EndsWith("%"))
                {
                    for (int i = 0; i <= discAry.GetUpperBound(0); i++)
                    {
                        string[] tempAry;
                        // Open-ended bands are made two-sided: "-N" becomes 0 to N, and "N-"
                        // becomes N up to float.MaxValue. After that one strict range test covers
                        // all three forms.
                        if (discAry[i, 1].StartsWith("-"))
                        {
                            tempAry = new string[2] {"0", discAry[i, 1].Substring(1, discAry[i, 1].Length - 1)};
                        }
                        else if (discAry[i, 1].EndsWith("-"))
                        {
                            tempAry = new string[2]
                            {discAry[i, 1].Substring(0, discAry[i, 1].Length - 1), float.MaxValue.ToString()};
                        }
                        else
                        tempAry = discAry[i, 1].Split('-');
                        float tempVal = Parse.StringToFloat(discAry[i, 0].Substring(0, discAry[i, 0].Length - 1));
                        // The total weight must lie strictly between the band's bounds. Only the
                        // first matching band is used, because of the break below.
                        if ((Parse.StringToFloat(tempAry[1]) > _theSpecObject.TotalWeight) && (Parse.StringToFloat(tempAry[0]) < _theSpecObject.TotalWeight))
                        {
                            float sum = _theSpecData.getTotal();
                            // Example: an order total of 20000 and a rate of "3%" give 20000 × 3 /
                            // 100 = 600.00 kr. With useDiscountFromFile set, the value already in
                            // OrderDiscount is kept instead.
                            float orderDisc = useDiscountFromFile ? _theSpecObject.OrderDiscount : (sum * tempVal) / 100;
                            // The rate is inserted as the raw string, for example "3%". The N2
                            // format has no effect on a string argument.
                            lblOrderDiscountInfo.Text = $"Rabatt utgår med {String.Format("{0:N2}", discAry[i, 0])} på orderns leveranskvantitet ({String.Format("{0:N2}", _theSpecObject.TotalWeight)} kg)";
                            lblOrderDiscount.Text = $"Orderrabatt {String.Format("{0:N2}", orderDisc)} kr";
                            lblOrderDiscount2.Text = $"{String.Format("{0:N2}", orderDisc)}";
                            lblOrderDiscountKrLabel.Visible = true;
                            lblOrderDiscountLabell.Visible = true;
                            // The applied discount is stored back on the spec object, so a later
                            // call with useDiscountFromFile = true reuses it.
                            _theSpecObject.OrderDiscount = orderDisc;
                            gbDiscount.Visible = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged with the application version and the connection is closed.
                // The labels keep whatever they showed before.
                _theLogger.Debug(ex, Application.ProductVersion);
                CloseConnections();
            }
        }

        /// <summary>
        /// Returns the per-kg quantity addition for a profile. It chooses a table (standard,
        /// stainless "RFR" or aluminium "AL") and a column pair by category, then reads the first
        /// addition whose breakpoint exceeds the truncated weight. It returns 0 when no category
        /// matches, the lookup is empty or a query fails.
        /// </summary>
        private float GetQuantityAddition(string qProfil, float qWeight)
        {
            var theValue = 0.0f;
            string swedish = "Övrigt";
            swedish = GetSteelCategory(qProfil);
            string supplier = _theSpecObject.Supplier;
            if (supplier == "Bröderna Edstrand AB")
            {
                supplier = "BE Group Sverige AB";
                // Each time the old supplier name is seen, an informational entry is logged with
                // the application version before it is mapped.
                _theLogger.Info("N.B! This client still has not updated to BE GROUP!", System.Windows.Forms.Application.ProductVersion);
            }
            // Quotes are doubled for the same reason as in GetSteelDiscount: the name is placed
            // inside a quoted SQL literal.
            supplier = (supplier ?? string.Empty).Replace("'", "''");
            string theSql = "";

            switch (swedish)
            {
                case "Stålbalk":
                    theSql = "SELECT kvantSBkr FROM kvantTillagg WHERE kvantSBkg > " + ((int)qWeight) +
                        " AND leverantor = '" + supplier + "'";
                    break;
                case "Stålrör":
                    theSql = "SELECT kvantORkr FROM kvantTillagg WHERE kvantORkg > " + ((int)qWeight) +
                        " AND leverantor = '" + supplier + "'";
                    break;
                case "Armering":
                    theSql = "SELECT kvantARkr FROM kvantTillagg WHERE kvantARkg > " + ((int)qWeight) +
                        " AND leverantor = '" + supplier + "'";
                    break;
                // "ARM" reads the same reinforcement columns as "Armering".
                case "ARM":
                    theSql = "SELECT kvantARkr FROM kvantTillagg WHERE kvantARkg > " + ((int)qWeight) +
                        " AND leverantor = '" + supplier + "'";
                    break;
                case "Hålprofiler":
                    theSql = "SELECT kvantHPkr FROM kvantTillagg WHERE kvantHPkg > " + ((int)qWeight) +
                        " AND leverantor = '" + supplier + "'";
                    break;
                case "Kallformade profiler":
                    theSql = "SELECT kvantKPkr FROM kvantTillagg WHERE kvantKPkg > " + ((int)qWeight) +
                        " AND leverantor = '" + supplier + "'";
                    break;
                case "Plåt":
                    theSql = "SELECT kvantPLkr FROM kvantTillagg WHERE kvantPLkg > " + ((int)qWeight) +
                        " AND leverantor = '" + supplier + "'";
                    break;
                case "Stångstål":
                    theSql = "SELECT kvantSTkr FROM kvantTillagg WHERE kvantSTkg > " + ((int)qWeight) +
                        " AND leverantor = '" + supplier + "'";
                    break;
                case "Stång":
                    theSql = "SELECT kvantSTkr FROM kvantTillagg WHERE kvantSTkg > " + ((int)qWeight) +
                        " AND leverantor = '" + supplier + "'";
                    break;
                case "Diverse Produkter":
                    theSql = "SELECT kvantPLkr FROM kvantTillagg WHERE kvantSTkg > " + ((int)qWeight) +
                        " AND leverantor = '" + supplier + "'";
                    break;

                // RFR Rostfritt
                case "Stålbalk RFR":
                    theSql = "SELECT kvantSBkr FROM kvantTillaggRfr WHERE kvantSBkg > " + ((int)qWeight) +
                        " AND leverantor = '" + supplier + "'";
                    break;
                case "Stång RFR":
                    theSql = "SELECT kvantSTkr FROM kvantTillaggRfr WHERE kvantSTkg > " + ((int)qWeight) +
                        " AND leverantor = '" + supplier + "'";
                    break;
                case "Plåt RFR":
                    theSql = "SELECT kvantPLkr FROM kvantTillaggRfr WHERE kvantPLkg > " + ((int)qWeight) +
                        " AND leverantor = '" + supplier + "'";
                    break;
                case "Stålrör RFR":
                    theSql = "SELECT kvantORkr FROM kvantTillaggRfr WHERE kvantORkg > " + ((int)qWeight) +
                        " AND leverantor = '" + supplier + "'";
                    break;
                case "Hålprofiler RFR":
                    theSql = "SELECT kvantHPkr FROM kvantTillaggRfr WHERE kvantHPkg > " + ((int)qWeight) +
                        " AND leverantor = '" + supplier + "'";
                    break;

                // ALU Aluminium
                case "Stålbalk AL":
                    theSql = "SELECT kvantSBkr FROM kvantTillaggAlu WHERE kvantSBkg > " + ((int)qWeight) +
                        " AND leverantor = '" + supplier + "'";
                    break;
                case "Plåt AL":
                    theSql = "SELECT kvantPLkr FROM kvantTillaggAlu WHERE kvantPLkg > " + ((int)qWeight) +
                        " AND leverantor = '" + supplier + "'";
                    break;
                case "Stång AL":
                    theSql = "SELECT kvantSTkr FROM kvantTillaggAlu WHERE kvantSTkg > " + ((int)qWeight) +
                        " AND leverantor = '" + supplier + "'";
                    break;
                case "Rör AL":
                    theSql = "SELECT kvantORkr FROM kvantTillaggAlu WHERE kvantORkg > " + ((int)qWeight) +
                        " AND leverantor = '" + supplier + "'";
                    break;
                case "Hålprofiler AL":
                    theSql = "SELECT kvantHPkr FROM kvantTillaggAlu WHERE kvantHPkg > " + ((int)qWeight) +
                        " AND leverantor = '" + supplier + "'";
                    break;
            }

            // An empty SQL string means the category had no case. This is logged with category,
            // supplier, profile and weight, and 0 is returned without querying.
            if (theSql.Length <= 0)
            {
                _theLogger.Info($"Ingen kategori matchade för beräkning av kvantitetstillägg. Aktuell kategori: {swedish} Leverantör: {supplier} Profil: {qProfil} Vikt: {qWeight}", Application.ProductVersion);
            }
            else
            {
                string tempVal = "";
                try
                {
                    using (var aDb = new DB(_theDbConn.ConnectionString, DB.Database.Customers))
                    {
                        tempVal = aDb.GetStringFromSql(theSql);
                    }

                    // An empty result means no breakpoint lies above the weight, so the addition
                    // is 0. Dots are turned into commas before parsing, as in the other lookups.
                    theValue = String.IsNullOrEmpty(tempVal) ? 0.0f : Parse.StringToFloat(tempVal.Replace(".", ","));
                }
                catch (Exception ex)
                {
                    // On failure the weight and raw value are logged and the connection is closed.
                    // theValue is still 0 in that case, because it is only assigned after a
                    // successful parse.
                    _theLogger.Debug(ex, $"QuantAdd, Weight: {qWeight} theValue: {tempVal} qAdd: {theValue}");
                    CloseConnections();
                }
            }


            return theValue;
        }
    }
}
