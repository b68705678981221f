// ReSharper disable FunctionNeverReturns

using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Diagnostics;
using System.Drawing;
using VelmeNix;
using Util;
using NLog;

namespace Spec
{
    public partial class SpecControl : UserControl
    {
        #region helper methods

        /// <summary>
        /// Rebuilds listViewSpec from _theSpecObject, one thing group at a time. Each group adds a
        /// header row, then one row per spec row, then one row per machine and one per own profile.
        /// A single 17-slot string array is reused for every row, since each ListViewItem builds
        /// its own subitems from the strings. Column 15 holds the TypeOfArticle name, which tags
        /// the row's kind. After all groups are added, RepaintListView runs. Any exception is
        /// logged at debug level, and the rows added before the failure stay in the list.
        /// </summary>
        private void FillDataSetWithLoadedThings()
        {
            try
            {
                listViewSpec.Items.Clear();
                VelmeNix.SpecObject.SpecRow r;
                VelmeNix.SpecObject.ThingGroup tg;
                // Slots 0 to 14 are the visible columns, slot 15 is the article-type tag, and slot
                // 16 carries ExternalData for spec rows.
                string[] row = new string[17];
                
                for (int y = 0; y < _theSpecObject.CountThingGroups; y++)
                {
                    // The row count is read before the loop, so the inner loop covers indices 0 to
                    // rows_Count - 1 of this group.
                    int rows_Count = _theSpecObject.getThingGroup(y).CountSpecRowsInList(); //antalet artiklar i gruppen

                    tg = _theSpecObject.getThingGroup(y);
                    row[0] = tg.GroupName;
                    for (int i = 1; i < 15; i++)
                        row[i] = "";
                    // The header row shows only the group name in column 0. Its tag is
                    // TypeOfArticle.Header, so UpdateTotals skips it (its weight and surface
                    // columns are blank).
                    row[15] = TypeOfArticle.Header.ToString();
                    row[16] = "";
                    // A group named "*" gets no header row, but its articles, machines and own
                    // profiles are still listed.
                    if (row[0] != "*")
                        listViewSpec.Items.Add(new ListViewItem(row, 0));
                    
                    // Clears the Header tag before the article rows. Each article row then
                    // overwrites it with its own type.
                    row[15] = "";
                    for (int i = 0; i < rows_Count; i++)
                    {
                        r = _theSpecObject.getThingGroup(y).getThing(i);
                        row[0] = r.Littra;
                        row[1] = r.Profile;
                        row[2] = r.Dimension;
                        row[3] = r.Length.ToString();
                        row[4] = r.Quantity.ToString();
                        row[5] = r.K;
                        row[6] = r.KMA.ToString();
                        row[7] = r.KMB.ToString();
                        row[8] = r.V;
                        // M and Quality may be null, so they fall back to empty strings.
                        if (r.M != null)
                            row[9] = r.M;
                        else
                            row[9] = "";
                        row[10] = r.C;
                        if (r.Quality != null)
                            row[11] = r.Quality;
                        else
                            row[11] = "";
                        row[12] = r.Weight.ToString();
                        row[13] = r.Surface.ToString();
                        row[14] = r.Remark;
                        // The type picked from Category or Profile is used twice: as the tag text
                        // and, cast to int, as the row's image index.
                        TypeOfArticle item = GetSteelTab(r);
                        row[15] = item.ToString();
                        row[16] = r.ExternalData;
                        listViewSpec.Items.Add(new ListViewItem(row, (int)item));
                    }
                    // Utarbetad maskin och arbetsmoment
                    foreach (VelmeNix.SpecObject.Machine machine in tg.theMachines)
                    {
                        // "^" in column 0 marks a machine row. UpdateTotals leaves it out of the
                        // sums because its weight and surface columns are blank.
                        row[0] = "^";
                        row[1] = machine.machineName;
                        row[2] = "";
                        row[3] = machine.machineTime.ToString();
                        row[4] = machine.amount.ToString();
                        row[5] = "";
                        row[6] = machine.putTime1.ToString();
                        row[7] = machine.putTime2.ToString();
                        row[8] = "";
                        row[9] = "";
                        row[10] = "";
                        row[11] = "";
                        row[12] = "";
                        row[13] = "";
                        // Strips the Machine tag text from the notes, so the tag does not show in
                        // the remark column.
                        row[14] = machine.notes.Replace(TypeOfArticle.Machine.ToString(), "");
                        row[15] = TypeOfArticle.Machine.ToString(); //TAB
                        listViewSpec.Items.Add(new ListViewItem(row, 5));
                    }
                    // Egen profil
                    foreach (VelmeNix.SpecObject.Own ownitem in tg.theOwns)
                    {
                        // "~" in column 0 marks an own-profile row. UpdateTotals excludes it by
                        // this prefix even when it has a weight or surface.
                        row[0] = "~";
                        row[1] = ownitem.profile;
                        row[2] = ownitem.dimension;
                        row[3] = ownitem.length;
                        row[4] = ownitem.amount;
                        row[5] = "";
                        row[6] = "";
                        row[7] = "";
                        row[8] = "";
                        row[9] = "";
                        row[10] = "";
                        row[11] = ownitem.quality;
                        row[12] = ownitem.weight;
                        row[13] = ownitem.surface;
                        // Strips the OwnProfile tag text from the note before display, in the same
                        // way as machine notes.
                        row[14] = ownitem.note.Replace(TypeOfArticle.OwnProfile.ToString(), "");
                        row[15] = TypeOfArticle.OwnProfile.ToString();
                        listViewSpec.Items.Add(new ListViewItem(row, 4));
                    }
                }
                // Repainting happens only after every group is added, so the whole list is styled
                // in one pass.
                RepaintListView();
            }
            catch (Exception ex)
            {
                _theLogger.Debug(ex, Application.ProductVersion);
            }
        }

        /// <summary>
        /// Classifies a spec row as stainless, aluminium or black steel by looking for substrings.
        /// Category is checked first, then Profile. A null Category returns BlackSteel at once, and
        /// Profile is not read. The matching is ordinal, so it is case-sensitive. Because "RFR" is
        /// tested before "AL", a value holding both, such as "RFR-AL", gives Stainless.
        /// </summary>
        private static TypeOfArticle GetSteelTab(VelmeNix.SpecObject.SpecRow theRow)
        {
            if (theRow.Category == null)
                return TypeOfArticle.BlackSteel;
            if (theRow.Category.IndexOf("RFR", System.StringComparison.Ordinal) >= 0)
                return TypeOfArticle.Stainless;
            if (theRow.Category.IndexOf("AL", System.StringComparison.Ordinal) >= 0)
                return TypeOfArticle.Aluminum;

            if (theRow.Profile.IndexOf("RFR", System.StringComparison.Ordinal) >= 0)
                return TypeOfArticle.Stainless;
            if (theRow.Profile.IndexOf("AL", System.StringComparison.Ordinal) >= 0)
                return TypeOfArticle.Aluminum;
            return TypeOfArticle.BlackSteel;
        }


        // UPDATE COSTS : Update the price depending on the price index and the inserted value
        public void UpdateHourCosts(string whichCost)
        {
            // Nothing is recalculated unless price calculation is switched on for the spec.
            if (_theSpecObject.PriceCalculation)
            {
                float priceIndex;

                try
                {
                    // whichCost picks the one cost slot to refresh. Any other value skips straight
                    // to recomputing the grand sum from the labels.
                    if (whichCost == "workshop")
                    {
                        // Hours times hourly rate. For example, 2,5 hours at 400 gives 1000, which
                        // is stored in result slot 4 and shown with two decimals.
                        priceIndex = Parse.StringToFloat(txtWorkShopTime.Text) * Parse.StringToFloat(txtKrHour1.Text);
                        _theSpecObject.SetTheResult(4, priceIndex.ToString());
                        lblSumWorkShopTime.Text = $"{Parse.StringToFloat(_theSpecObject.GetTheResult(4)):N2}";
                    }
                    else if (whichCost == "mounting")
                    {
                        priceIndex = Parse.StringToFloat(txtMontageTime.Text) * Parse.StringToFloat(txtKrHour2.Text);
                        _theSpecObject.SetTheResult(5, priceIndex.ToString());
                        lblSumMontageTime.Text = $"{Parse.StringToFloat(_theSpecObject.GetTheResult(5)):N2}";
                    }
                    else if (whichCost == "painting")
                    {
                        priceIndex = Parse.StringToFloat(txtPaintingTime.Text) * Parse.StringToFloat(txtKrHour3.Text);
                        // Painting keeps its hour cost on the spec object, so slot 3 can hold hour
                        // cost plus material cost. UpdatePaintDiscount rebuilds the same slot from
                        // these two parts.
                        _theSpecObject.PaintTotalHourCost = priceIndex;
                        lblSumPainting.Text = $"{priceIndex:N2}";
                        _theSpecObject.SetTheResult(3, (_theSpecObject.PaintTotalHourCost + _theSpecObject.PaintTotalCost).ToString());
                    }
                    else if (whichCost == "waste")
                    {
                        if (_theSpecObject.WasteCalculation == 1 || _theSpecObject.WasteCalculation == 0) // 0 = Procent | 1 = applikation
                        {
                            // In these modes the waste box already holds a final amount, which is
                            // stored as typed.
                            _theSpecObject.SetTheResult(7, txtWaste.Text);
                            lblSumWaste.Text = $"{Parse.StringToFloat(_theSpecObject.GetTheResult(7)):N2}";
                        }
                        else if (_theSpecObject.WasteCalculation == 2) // 2= ej aktiv
                        {
                            // Waste percent times total weight times the spill price. For example,
                            // 10 % of 500 kg at 8 gives 10 / 100 × 500 × 8 = 400. If either box is
                            // blank, the result is 0.
                            float theVal = string.IsNullOrWhiteSpace(txtWaste.Text) || string.IsNullOrWhiteSpace(txtSpillStuff.Text)
                                ? 0
                                : (Parse.StringToFloat(txtWaste.Text) / 100 * _theSpecObject.TotalWeight * Parse.StringToFloat(txtSpillStuff.Text));

                            _theSpecObject.SetTheResult(7, theVal.ToString());
                            lblSumWaste.Text = $"{Parse.StringToFloat(_theSpecObject.GetTheResult(7)):N2}";
                        }
                    }
                    else if (whichCost == "shipping")
                    {
                        // Freight is taken as entered, with no multiplier.
                        _theSpecObject.SetTheResult(6, txtShippingCost.Text);
                        lblSumFreightCost.Text = $"{Parse.StringToFloat(_theSpecObject.GetTheResult(6)):N2}";
                    }
                    // The grand time cost is summed from the five displayed labels, not from the
                    // result slots. A label that was not refreshed in this call still counts with
                    // its last shown value.
                    priceIndex = (Parse.StringToFloat(lblSumWorkShopTime.Text) + Parse.StringToFloat(lblSumMontageTime.Text)
                                        + Parse.StringToFloat(lblSumWaste.Text) + Parse.StringToFloat(lblSumFreightCost.Text) + Parse.StringToFloat(lblSumPainting.Text));
                    lblSumTimeCost.Text = $"{priceIndex:N2}";
                }
                catch (Exception ex)
                { _theLogger.Debug<Exception>(ex); }

                // UpdateResult runs even if a parse above threw, so the overall result is
                // refreshed with whatever slots were already set.
                UpdateResult();
            }
        }

        //privat void UpdateProcessingCosts Sériebearbetning. Uppdatera priserna beroende på pris index och det inmatade värdet
        private void UpdateProcessingCosts()
        {
            // All nine processing boxes must be non-empty. Otherwise no totals are touched and the
            // labels keep their old values.
            if (txtStraightStall.Text.Length > 0 && txtWindStall.Text.Length > 0 && txtMiscStall.Text.Length > 0 &&
                txtStraightPos.Text.Length > 0 && txtWindPos.Text.Length > 0 && txtMiscPos.Text.Length > 0 &&
                txtStraightProcessing.Text.Length > 0 && txtWindProcessing.Text.Length > 0 && txtMiscProcessing.Text.Length > 0)
            {
                try
                {
                    // The first three sums add each kind of work across the straight, wind and
                    // misc columns (stall, then pos, then processing).
                    float result = (Parse.StringToFloat(txtStraightStall.Text) + Parse.StringToFloat(txtWindStall.Text) + Parse.StringToFloat(txtMiscStall.Text));
                    lblSumStall.Text = result.ToString();

                    result = (Parse.StringToFloat(txtStraightPos.Text) + Parse.StringToFloat(txtWindPos.Text) + Parse.StringToFloat(txtMiscPos.Text));
                    lblSumPos.Text = result.ToString();

                    result = (Parse.StringToFloat(txtStraightProcessing.Text) + Parse.StringToFloat(txtWindProcessing.Text) + Parse.StringToFloat(txtMiscProcessing.Text));
                    lblSumProcessing.Text = result.ToString();

                    // The next three sums add each column across the three kinds of work. Both
                    // ways of summing cover the same nine values, so lblSumSum equals the total of
                    // either set.
                    float straightSum = (Parse.StringToFloat(txtStraightStall.Text) + Parse.StringToFloat(txtStraightPos.Text) + Parse.StringToFloat(txtStraightProcessing.Text));
                    lblSumStraight.Text = straightSum.ToString();

                    float windSum = (Parse.StringToFloat(txtWindStall.Text) + Parse.StringToFloat(txtWindPos.Text) + Parse.StringToFloat(txtWindProcessing.Text));
                    lblSumWind.Text = windSum.ToString();

                    float miscSum = (Parse.StringToFloat(txtMiscStall.Text) + Parse.StringToFloat(txtMiscPos.Text) + Parse.StringToFloat(txtMiscProcessing.Text));
                    lblSumMisc.Text = miscSum.ToString();

                    lblSumSum.Text = (straightSum + windSum + miscSum).ToString();

                    // Slot 2 first gets the gross sum. UpdateTotal then overwrites it with the
                    // discounted total when a discount is entered.
                    _theSpecObject.SetTheResult(2, lblSumSum.Text);
                    UpdateTotal();
                }
                catch (System.Exception ex)
                { System.Windows.Forms.MessageBox.Show($"Felaktigt format, ange endast siffror. Använd decimalkomma.\n\n{ex.Message}", "Felaktigt indataformat", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation); }
            }
        }

        //private void UpdateTotal
        private void UpdateTotal()
        {
            // With an empty discount box, nothing happens here, and slot 2 keeps the gross sum set
            // by UpdateProcessingCosts.
            if (txtProcessingDiscount.Text.Length > 0)
            {
                try //Om rabatt är mindre än 0, d.v.s negativ rabatt blir summan högre
                {
                    // The discount amount is a percentage of the gross sum. For example, a sum of
                    // 1000 with 10 gives 100, and the total becomes 900.
                    lblProcessingDiscount.Text = (Parse.StringToFloat(lblSumSum.Text) * Parse.StringToFloat(txtProcessingDiscount.Text) / 100).ToString();
                    // Only a positive discount is subtracted. With zero or a negative value, the
                    // total is the gross sum unchanged, even though the discount label shows the
                    // computed amount.
                    lblTotal.Text = Parse.StringToFloat(txtProcessingDiscount.Text) > 0
                        ? (Parse.StringToFloat(lblSumSum.Text) - Parse.StringToFloat(lblProcessingDiscount.Text)).ToString()
                        : lblSumSum.Text;
                    _theSpecObject.SetTheResult(2, lblTotal.Text);
                    UpdateResult();
                }
                catch (System.Exception ex)
                { System.Windows.Forms.MessageBox.Show($"Felaktigt format, ange endast siffror. Använd decimalkomma.\n\n{ex.Message}", "Felaktigt indataformat", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation); }
            }
        }

        //private void SetTheProcessingAry() Loop trough all the fields and save there values to array
        private void SetTheProcessingAry()
        {
            try
            {
                // Saves the processing boxes to the spec object by fixed positions. Positions 0 to
                // 2 are stall, 3 to 5 pos and 6 to 8 processing, each in straight, wind, misc
                // order. Position 9 is the discount. UpdateProcessingCosts reads the same boxes,
                // so the two must stay in step.
                _theSpecObject.SetTheProcessingAry(0, txtStraightStall.Text);
                _theSpecObject.SetTheProcessingAry(1, txtWindStall.Text);
                _theSpecObject.SetTheProcessingAry(2, txtMiscStall.Text);
                _theSpecObject.SetTheProcessingAry(3, txtStraightPos.Text);
                _theSpecObject.SetTheProcessingAry(4, txtWindPos.Text);
                _theSpecObject.SetTheProcessingAry(5, txtMiscPos.Text);
                _theSpecObject.SetTheProcessingAry(6, txtStraightProcessing.Text);
                _theSpecObject.SetTheProcessingAry(7, txtWindProcessing.Text);
                _theSpecObject.SetTheProcessingAry(8, txtMiscProcessing.Text);
                _theSpecObject.SetTheProcessingAry(9, txtProcessingDiscount.Text);
            }
            catch (Exception ex)
            { _theLogger.Debug(ex, Application.ProductVersion); }
        }

        // ZIP ZIP ZIP
        private void NewZipper(IEnumerable<string> filenames, string theZipFile)
        {
            try
            {
                var crc = new ICSharpCode.SharpZipLib.Checksum.Crc32();
                var s = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(System.IO.File.Create(theZipFile));
                s.SetLevel(6); // 0 - store only to 9 - means best compression
                foreach (string filename in filenames)
                {
                    FileStream fs = System.IO.File.OpenRead(Application.StartupPath + "\\" + filename);
                    var buffer = new byte[fs.Length];
                    fs.Read(buffer, 0, buffer.Length);
                    var entry = new ICSharpCode.SharpZipLib.Zip.ZipEntry(filename)
                    {
                        DateTime = DateTime.Now,
                        Size = fs.Length
                    };
                    fs.Close();

                    crc.Reset();
                    crc.Update(buffer);
                    entry.Crc = crc.Value;
                    s.PutNextEntry(entry);
                    s.Write(buffer, 0, buffer.Length);
                }
                s.Finish();
                s.Close();

                // delete the extended bin-file
                if (File.Exists(Application.StartupPath + "\\extended.bin"))
                    File.Delete(Application.StartupPath + "\\extended.bin");
            }
            catch (Exception ex)
            { _theLogger.Debug(ex, "2.0"); }
        }

        // UNZIP UNZIP UNZIP
        private void NewUnZipper(string theZipFile)
        {
            try
            {
                string programDataPath = RegistryHelper.GetValue("ProgramData", RegKey.Paths);

                var s = new ICSharpCode.SharpZipLib.Zip.ZipInputStream(File.OpenRead(theZipFile));

                ICSharpCode.SharpZipLib.Zip.ZipEntry theEntry;
                while ((theEntry = s.GetNextEntry()) != null)
                {
                    string directoryName = Path.GetFileName(theEntry.Name);
                    var fileName = theEntry.Name != "extended.bin" && theEntry.Name != "eurofile.bin"
                        ? "eurofile.bin"
                        : theEntry.Name;

                    if (directoryName != string.Empty)
                    {
                        FileStream streamWriter = File.Create(Path.Combine(programDataPath, fileName));
                        var data = new byte[2048];
                        while (true)
                        {
                            int size = s.Read(data, 0, data.Length);
                            if (size > 0)
                                streamWriter.Write(data, 0, size);
                            else break;
                        }

                        streamWriter.Close();
                    }
                }
                s.Close();
            }
            catch (Exception ex)
            { _theLogger.Debug(ex, "2.1"); }
        }

        //  private void SetTheHourCostAry() Loop trough all the hourcosts and save there values to Ary
        private void SetTheHourCostAry()
        {
            try
            {
                _theSpecObject.SetTheHourCostAry(0, txtWorkShopTime.Text);
                _theSpecObject.SetTheHourCostAry(1, txtMontageTime.Text);

                // Slot 2 is written differently for each waste mode. In mode 1 the stored value is
                // written back to itself, so it stays unchanged. In mode 2 the box is saved as is.
                // In mode 0 the box is saved only when it parses above zero, so a zero or blank
                // entry keeps the previous value.
                if (_theSpecObject.WasteCalculation == 1) //app.
                    _theSpecObject.SetTheHourCostAry(2, _theSpecObject.GetTheHourCostAry(2));
                else if (_theSpecObject.WasteCalculation == 2) //inaktiv
                    _theSpecObject.SetTheHourCostAry(2, txtWaste.Text);
                else if (_theSpecObject.WasteCalculation == 0 && Parse.StringToFloat(txtWaste.Text) > 0)
                    _theSpecObject.SetTheHourCostAry(2, txtWaste.Text);


                // Slot 5 is not written here. Slot 6 is the same slot PrintShippingCost reads back
                // into txtShippingCost.
                _theSpecObject.SetTheHourCostAry(3, txtKrHour1.Text);
                _theSpecObject.SetTheHourCostAry(4, txtKrHour2.Text);
                _theSpecObject.SetTheHourCostAry(6, txtShippingCost.Text);
            }
            catch (Exception ex)
            { _theLogger.Debug(ex, Application.ProductVersion); }
        }

        // Calculation of the solutiuon. Calculate the new totalprice
        private void HandleDiscount(bool setNewPrice)
        {
            // Both the typed result discount and the spec object's stored discount must lie in 0
            // to 100 inclusive. Otherwise a warning is shown and no result is recalculated.
            if ((Parse.StringToFloat(txtResultDiscount.Text) >= 0 && Parse.StringToFloat(txtResultDiscount.Text) <= 100) && (_theSpecObject.Discount >= 0 && _theSpecObject.Discount <= 100))
            {
                // When asked, the shown total result is first saved in result slot 0, and
                // UpdateResult then recomputes from it.
                if (setNewPrice)
                    _theSpecObject.SetTheResult(0, lblTotalResult.Text);
                UpdateResult();
            }
            else
            {
                MessageBox.Show("Du matade in ett felaktigt värde.", "Fel vid rabatt", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void ReadStdSpec()
        {
            try
            {
                string programDataPath = RegistryHelper.GetValue("ProgramData", RegKey.Paths);
                // The binder limits deserialization to the StdSpec type named here.
                var reader = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter { Binder = new AllowedTypesBinder(typeof(VelmeNix.StandardSpec.StdSpec)) };
                // The file is opened with FileShare.None, so no other process can read or write it
                // while it is being loaded. Any failure is only logged, and _theStdSpec keeps its
                // previous object.
                Stream stream = new FileStream($"{programDataPath}\\StdSpec.bin", FileMode.Open, FileAccess.Read, FileShare.None);
                _theStdSpec = (VelmeNix.StandardSpec.StdSpec)reader.Deserialize(stream);
                stream.Flush();
                stream.Close();
            }
            catch (Exception ex)
            { _theLogger.Debug(ex, Application.ProductVersion); }
        }

        // LOAD 
        private void LoadTheSpecData()
        {
            // Creating a default object first ensures the reads below have a StdSpec, even if
            // ReadStdSpec fails and leaves the field unchanged.
            if (_theStdSpec == null) _theStdSpec = new VelmeNix.StandardSpec.StdSpec();
            ReadStdSpec();

            // Each stored integer code selects one radio button. Any value not listed falls
            // through to the last option of that group.
            int index = _theStdSpec.CutStandard;
            if (index == 1) rbCutStraight.Checked = true;
            else if (index == 2) rbCutDiagonal.Checked = true;
            else if (index == 3) rbCutManual.Checked = true;
            else rbCutNo.Checked = true;
            chkCutList.Checked = _theStdSpec.CuttingList;
            chkCutStatedInDegrees.Checked = _theStdSpec.UseDegrees;

            if (_theStdSpec.PriceCalculation) rbPriceCalcYes.Checked = true;
            else rbPriceCalcNo.Checked = true;

            if (_theStdSpec.Montage) rbMontageYes.Checked = true;
            else rbMontageNo.Checked = true;

            index = _theStdSpec.PriceIndex;
            if (index == 1) rbPrisIndex1.Checked = true;
            else if (index == 2) rbPrisIndex2.Checked = true;
            else if (index == 3) rbPrisIndex3.Checked = true;
            else if (index == 4) rbPrisIndex4.Checked = true;
            else rbPriceIndexNo.Checked = true;

            index = _theStdSpec.WasteCalc;
            if (index == 1) rbWasteCalcByApp.Checked = true;
            else if (index == 2) rbWasteCalcDisabeled.Checked = true;
            else rbWastePercent.Checked = true;

            txtWastePercent.Text = _theStdSpec.WastePercent;
            txtWasteCost.Text = _theStdSpec.WastePrice;

            index = _theStdSpec.Painting;
            if (index == 1) rbPaintSys1.Checked = true;
            else if (index == 2) rbPaintManual.Checked = true;
            else rbPaintNo.Checked = true;

            cboSupplier.Text = _theStdSpec.Supplier;

            chkSteelPriceKrPerM.Checked = _theStdSpec.PricePerMeter;
            txtDiscount.Text = _theStdSpec.Discount;
        }

        //private void FillPaintStuffz() Gets all the paint alternatives from the given path from the 'paintcost' database
        private void FillPaintStuffz()
        {
            try
            {
                // Without any suppliers in the combo box, the paint list is not touched.
                if (cboSupplier.Items.Count == 0) return;

                lblPaintSupplier.Text = $"Leverantör: {cboSupplier.Text}";

                // Paint options are loaded only when some paint choice other than "no" is
                // selected. Otherwise the add and remove buttons are just disabled.
                if (rbPaintNo.Checked == false)
                {
                    btnAddPaint.Enabled = true;
                    btnRemovePaint.Enabled = true;

                    var ds = new VelmeNix.DB.DBController(settingsDatabasePath);
                    // Single quotes in the supplier name are doubled, so the name fits inside the
                    // SQL string literal. Rows come back in ID order, and that order fixes the
                    // option order.
                    var dv = new DataView(ds.GetDataSet($"SELECT * FROM Malningskostnader WHERE leverantor = '{cboSupplier.Text.Replace("'", "''")}' ORDER BY malningskostnadID", 
                            "Paint").Tables["Paint"]);
                    // _paintAry and _paintCostAry are parallel. Index i in both refers to the same
                    // database row.
                    _paintAry = new string[dv.Table.Rows.Count];
                    _paintCostAry = new string[dv.Table.Rows.Count];
                    cboPaintOption.Items.Clear();

                    // The list box and the spec object's paint set are reset to the supplier
                    // defaults only before _isLoaded is set. After that, only the option combo box
                    // is refreshed, so the chosen paints survive a supplier change.
                    if (!_isLoaded)
                    {
                        lbPaint.Items.Clear();
                        _theSpecObject?.ClearPaintingStuff();
                    }

                    try
                    {
                        for (int i = 0; i < dv.Table.Rows.Count; i++)
                        {
                            _paintAry[i] = dv[i]["behandling"].ToString();
                            _paintCostAry[i] = dv[i]["krkvm"].ToString();
                            
                            // A treatment name starting with "*" is priced per kg, and any other
                            // name per square metre. The unit is added only to the list box text,
                            // not to the stored values.
                            var unit = _paintAry[i].StartsWith("*") ? "kr/kg" : "kr/m²";
                            cboPaintOption.Items.Add(_paintAry[i]);
                            if (!_isLoaded)
                            {
                                lbPaint.Items.Add(_paintAry[i] + " " + _paintCostAry[i] + " " + unit);
                                AddToPaintSet(_paintAry[i], _paintCostAry[i]);
                            }
                        }
                        // The first option and its price are preselected. With no rows for the
                        // supplier, this index throws, and the inner catch logs it.
                        cboPaintOption.Text = _paintAry[0];
                        txtPaintCost.Text = _paintCostAry[0];
                    }
                    catch (Exception ex)
                    { _theLogger.Debug(ex, Application.ProductVersion); }
                }
                else
                {
                    btnAddPaint.Enabled = false;
                    btnRemovePaint.Enabled = false;
                }
            }
            catch (Exception ex)
            { _theLogger.Debug(ex, " 1.x"); }
        }

        // Retrieving the values from the INI file since they are not present in the xml file that were earliers saved or the users last used values...
        private void ReadSawAndOwerMeasure()
        {
            // default.ini holds the saw width on its first line and the overmeasure on its second.
            string programDataPath = RegistryHelper.GetValue("ProgramData", RegKey.Paths);
            string fileName = $"{programDataPath}\\default.ini";
            if (File.Exists(fileName))
            {
                try
                {
                    StreamReader sr = File.OpenText(fileName);
                    // ReSharper disable once AssignNullToNotNullAttribute
                    txtSawWidth.Text = sr.ReadLine();
                    txtOvermeasure.Text = sr.ReadLine();
                    sr.Close();
                }
                catch (Exception ex)
                {
                    // If reading fails, fixed fallback values are put into both boxes, and the
                    // error is logged.
                    txtSawWidth.Text = "6";
                    txtOvermeasure.Text = "30";
                    _theLogger.Debug(ex, "Sågövermått 16340", true);
                }
            }
            else
                WriteSawandOvermeasure();
        }

        // Write to the INI file
        private void WriteSawandOvermeasure()
        {
            try
            {
                string programDataPath = RegistryHelper.GetValue("ProgramData", RegKey.Paths);
                // StreamWriter replaces any existing file. Lines are written in the same order
                // ReadSawAndOwerMeasure reads them.
                var sw = new StreamWriter($"{programDataPath}\\default.ini");
                sw.WriteLine(txtSawWidth.Text);
                sw.WriteLine(txtOvermeasure.Text);
                sw.Flush();
                sw.Close();
            }
            catch (Exception ex)
            { _theLogger.Debug(ex, "Såg och övermått 16369", true); }
        }

        private void PrintShippingCost()
        {
            string supplier = _theSpecObject.Supplier;
            // One supplier name is shown under another display name. The later check compares
            // against this possibly renamed value.
            if (supplier == "Bröderna Edstrand AB")
                supplier = "BE Group Sverige AB";
            lblShippingSupplier.Text = supplier;
            lblShippingWeight.Text = $"{_theSpecObject.TotalWeight:N2}";
            // The shipping cost comes from hour-cost slot 6, the slot SetTheHourCostAry fills from
            // this same box. Values saved earlier therefore reappear here.
            txtShippingCost.Text = $"{Parse.StringToFloat(_theSpecObject.GetTheHourCostAry(6)):N2}";
            // The extra shipping note is shown for one supplier only and hidden for all others.
            if (supplier == "Stena Stål AB")
                lblShippingInfo.Visible = true;
            else
                lblShippingInfo.Visible = false;
        }

        // Uppdatera totalerna! >> UpdateTotals()
        public void UpdateTotals()
        {
            try
            {
                float sumWeightToUse = 0;
                float sumSurfaceToUse = 0;
                // Sums column 12 (weight) and column 13 (surface) over every row. Blank cells and
                // own-profile rows ("~") are skipped. For example, article rows of 10 and 5 kg
                // plus an own row of 3 kg give 15.
                foreach (ListViewItem tmpItem in listViewSpec.Items)
                {
                    if (!string.IsNullOrWhiteSpace(tmpItem.SubItems[12].Text) && !tmpItem.Text.StartsWith("~"))
                        sumWeightToUse += Parse.StringToFloat(tmpItem.SubItems[12].Text);
                    if (!string.IsNullOrWhiteSpace(tmpItem.SubItems[13].Text) && !tmpItem.Text.StartsWith("~"))
                        sumSurfaceToUse += Parse.StringToFloat(tmpItem.SubItems[13].Text);
                }
                // The spec totals are updated only when the weight sum is positive. With an empty
                // list, the labels show 0.00, but the spec object keeps its old totals.
                if (sumWeightToUse > 0)
                {
                    _theSpecObject.TotalWeight = sumWeightToUse;
                    _theSpecObject.TotalSurface = sumSurfaceToUse;
                }

                lblTotalWeight.Text = $"{sumWeightToUse:N2}";
                lblTotalSurface.Text = $"{sumSurfaceToUse:N2}";
            }
            catch (Exception ex)
            { _theLogger.Debug(ex, Application.ProductVersion); }
        }

        private void UpdatePaintDiscount()
        {
            if (txtPaintDiscount.Text.Length > 0)
            {
                //om rabatt är mindre än 0, d.v.s negativ rabatt blir summan högre
                try
                {
                    // The discount amount is a percentage of the material paint cost. For example,
                    // 2000 with 5 gives 100.
                    lblPaintDiscount.Text = $"{_theSpecObject.PaintTotalCost * Parse.StringToFloat(txtPaintDiscount.Text) / 100:N2}";

                    if (Parse.StringToFloat(txtPaintDiscount.Text) > 0)
                    {
                        // A positive discount is subtracted from the value in lblPaintTotal1. The
                        // discounted material cost plus the painting hour cost becomes result slot
                        // 3.
                        lblPaintTotal.Text = $"{Parse.StringToFloat(lblPaintTotal1.Text) - Parse.StringToFloat(lblPaintDiscount.Text):N2}";
                        _theSpecObject.SetTheResult(3, (_theSpecObject.PaintTotalHourCost + Parse.StringToFloat(lblPaintTotal.Text)).ToString());
                    }
                    else if (Parse.StringToFloat(txtPaintDiscount.Text) == 0)
                    {
                        lblPaintTotal.Text = $"{_theSpecObject.PaintTotalCost:N2}";
                        _theSpecObject.SetTheResult(3, (_theSpecObject.PaintTotalHourCost + Parse.StringToFloat(lblPaintTotal.Text)).ToString());
                    }
                    UpdateResult();
                }
                catch (Exception ex)
                { MessageBox.Show("Felaktigt format, ange endast siffror. Använd decimalkomma.\n\n" + ex.Message, "Felaktigt indataformat", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); }
            }
            else if (txtPaintDiscount.Text.Length == 0)
            {
                // An empty discount box counts as no discount. Slot 3 is rebuilt as hour cost plus
                // full material cost, the same sum UpdateHourCosts uses.
                _theSpecObject.SetTheResult(3, (_theSpecObject.PaintTotalHourCost + _theSpecObject.PaintTotalCost).ToString());
                lblPaintDiscount.Text = "0";
                lblPaintTotal.Text = _theSpecObject.PaintTotalCost.ToString();
                UpdateResult();
            }
        }

        // Move rows up 4775
        private void MoveRowUp()
        {
            try
            {
                // Works only when exactly one row is checked and it is not the first row. With no
                // rows checked, nothing happens and no message is shown.
                if (listViewSpec.CheckedItems.Count == 1 && listViewSpec.Items[listViewSpec.CheckedIndices[0]].Index >= 1)
                {
                    // The move takes out the row above and puts it back one place lower. For
                    // example, with the checked row at index 3, the row at 2 is removed, the
                    // checked row moves to 2, and the removed row is inserted at 3.
                    var rowIndex = listViewSpec.Items[listViewSpec.CheckedIndices[0]].Index;
                    var rowToMove = listViewSpec.Items[rowIndex - 1];
                    listViewSpec.Items.RemoveAt(rowIndex - 1);
                    listViewSpec.Items.Insert(rowIndex, rowToMove);
                }
                else if (listViewSpec.CheckedItems.Count > 1)
                    MessageBox.Show("Det går endast att flytta en rad åt gången. Flera är nu markerade.", "Fel vid flyttning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            { _theLogger.Debug(ex); }

            // The list is repainted after every attempt, including one that moved nothing.
            RepaintListView();
        }

        // Move the rows down 4813
        private void MoveRowDown()
        {
            try
            {
                // Works only when exactly one row is checked and it is not the last row.
                if (listViewSpec.CheckedItems.Count == 1 && listViewSpec.Items[listViewSpec.CheckedIndices[0]].Index < listViewSpec.Items.Count - 1)
                {
                    var rowIndex = listViewSpec.Items[listViewSpec.CheckedIndices[0]].Index;
                    // The row below is taken out and inserted at the checked row's index, which
                    // pushes the checked row down one place. For example, a checked row at 3 ends
                    // up at 4.
                    var rowToMove = listViewSpec.Items[rowIndex + 1];
                    listViewSpec.Items.RemoveAt(rowIndex + 1);
                    listViewSpec.Items.Insert(rowIndex, rowToMove);
                }
                else if (listViewSpec.CheckedItems.Count > 1)
                    MessageBox.Show("Det går endast att flytta en rad åt gången. Flera är nu markerade.", "Fel vid flyttning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            { _theLogger.Debug(ex); }

            RepaintListView();
        }

        //Creating a copy of an artikel
        private void GridCopy()
        {
            // Kopiera markerad post.
            try
            {
                // With no rows checked, _theLvIs keeps whatever it held before.
                if (listViewSpec.CheckedItems.Count > 0)
                {
                    // The array holds references to the checked ListViewItem objects in
                    // CheckedItems order. No new items are built here.
                    _theLvIs = new ListViewItem[listViewSpec.CheckedItems.Count];
                    for (int i = 0; i < listViewSpec.CheckedItems.Count; i++)
                        _theLvIs[i] = listViewSpec.CheckedItems[i];
                }
            }
            catch (Exception ex)
            { _theLogger.Debug(ex, Application.ProductVersion); }
        }

        #endregion
    }

}
// ReSharper restore FunctionNeverReturns
