/*
 * Feeds a WinForms specification editor. It fills the cascading category, profile, dimension and
 * quality combo boxes from the Own table over the shared OleDb connection _theDbConn, and prices
 * own profiles by length. It also sums paint, steel prices and miscellaneous costs into
 * _theSpecObject and _theSpecData. Most grid work reads listViewSpec by fixed subitem index, with
 * subitem 15 holding the article type that decides which rows the mm/degree conversions touch. The
 * Own loaders must run category first, then profile, dimension and quality, because each query
 * filters on the text the previous loader left selected. A failing query closes the connections,
 * and the next query reopens them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using NLog;
using Spec.Importers.Selledor;
using VelmeNix.DB;
using Util;
using Microsoft.ApplicationInsights;
using Microsoft.ApplicationInsights.DataContracts;
using Spec.Models;

namespace Spec
{
    public partial class SpecControl : UserControl
    {
        #region Functions
        #region Grid
        /// <summary>
        /// Pastes the copied rows into the listview spec
        /// </summary>
        private void GridPaste()
        {
            try
            {
                // The array is reused for every pasted row. Each new ListViewItem takes its
                // strings into its own subitems, so overwriting the array on the next pass leaves
                // the rows already added unchanged. The pasted rows are appended after the
                // existing rows.
                String[] itemColArray = new String[20];
                // Every copied row must have at least 16 subitems. A shorter row throws, and the
                // catch below ends the paste, keeping the rows already appended.
                foreach (ListViewItem lvi in _theLvIs)
                {
                    itemColArray[0] = lvi.SubItems[0].Text;
                    itemColArray[1] = lvi.SubItems[1].Text;
                    itemColArray[2] = lvi.SubItems[2].Text;
                    itemColArray[3] = lvi.SubItems[3].Text;
                    itemColArray[4] = lvi.SubItems[4].Text;
                    itemColArray[5] = lvi.SubItems[5].Text;
                    itemColArray[6] = lvi.SubItems[6].Text;
                    itemColArray[7] = lvi.SubItems[7].Text;
                    itemColArray[8] = lvi.SubItems[8].Text;
                    itemColArray[9] = lvi.SubItems[9].Text;
                    itemColArray[10] = lvi.SubItems[10].Text;
                    itemColArray[11] = lvi.SubItems[11].Text;
                    itemColArray[12] = lvi.SubItems[12].Text;
                    itemColArray[13] = lvi.SubItems[13].Text;
                    itemColArray[14] = lvi.SubItems[14].Text;
                    itemColArray[15] = lvi.SubItems[15].Text;

                    listViewSpec.Items.Add(new ListViewItem(itemColArray));
                }
            }
            catch (Exception ex)
            {
                _theLogger.Debug(ex, Application.ProductVersion);
            }
        }
        #endregion

        #region Paint
        /// <summary>
        /// Add separate paint types to arrays and pass them to the spec object
        /// </summary>
        private void AddGridPaintsToObject()
        {
            // One row per paint colour in cboM, excluding its first entry. The columns are colour
            // name, summed paint amount, summed amount for special colours, and summed weight.
            // Each sum is stored as a string and reparsed before every addition.
            string[,] paintGridContents = new String[cboM.Items.Count - 1, 4];

            try
            {
                // Entry i of cboM goes into array row i - 1, which is why the loop starts at 1 and
                // the array has Count - 1 rows.
                for (int i = 1; i < cboM.Items.Count; i++)
                {
                    paintGridContents[i - 1, 0] = cboM.Items[i].ToString(); //colour
                }

                // Rows with a blank colour in subitem 9 add nothing. The others are matched
                // against the colour names by exact, case-sensitive string equality.
                for (int i = 0; i < listViewSpec.Items.Count; i++)
                {
                    var theColour = listViewSpec.Items[i].SubItems[9].Text;
                    if (!string.IsNullOrWhiteSpace(theColour))
                    {
                        // Subitem 13 feeds the total paint column. For example, two rows painted
                        // in the same colour with 2,5 and 1,5 in subitem 13 leave a sum of 4 in
                        // column 1 of that colour's row.
                        float aluSurface = Parse.StringToFloat(listViewSpec.Items[i].SubItems[13].Text);

                        for (int j = 0; j <= paintGridContents.GetUpperBound(0); j++)
                        {
                            if (theColour == paintGridContents[j, 0])
                            {
                                // A column that no row has touched yet is still null. It is seeded
                                // with "0" so that the parse and add below start from zero.
                                if (paintGridContents[j, 1] == null) paintGridContents[j, 1] = "0"; //total paint amount
                                float @float = Parse.StringToFloat(paintGridContents[j, 1]); @float += aluSurface;
                                paintGridContents[j, 1] = @float.ToString();

                                // Only colours whose name begins with "*" collect subitem 12 in
                                // column 2. Column 2 stays null for every other colour.
                                if (theColour.StartsWith("*"))  // Special colors should also be summarized on a separate post
                                {
                                    if (paintGridContents[j, 2] == null) paintGridContents[j, 2] = "0"; //special paint amount
                                    float theColourAmount = Parse.StringToFloat(paintGridContents[j, 2]); theColourAmount += Parse.StringToFloat(listViewSpec.Items[i].SubItems[12].Text);
                                    paintGridContents[j, 2] = theColourAmount.ToString();
                                }

                                if (paintGridContents[j, 3] == null) paintGridContents[j, 3] = "0"; // total weight
                                float float1 = Parse.StringToFloat(paintGridContents[j, 3]); float1 += Parse.StringToFloat(listViewSpec.Items[i].SubItems[3].Text); paintGridContents[j, 3] = float1.ToString();

                                // Only the first matching colour receives the row's amounts, so a
                                // colour listed twice in cboM gets its sums on the first
                                // occurrence only.
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _theLogger.Debug(ex, Application.ProductVersion);
            }

            // The array is stored even when an exception stopped the loop early, so the spec
            // object may then hold sums for only part of the grid.
            _theSpecObject.paintGridContents = paintGridContents;
        }
        #endregion

        #region Files
        /// <summary>
        /// Gets company name
        /// </summary>
        /// <returns>Company name if exists. Else empty string ("")</returns>
        private string GetCompanyName()
        {
            // Stays "" if opening the settings database or the query throws; the error is only
            // logged.
            string ret = "";

            try
            {
                // Each call opens a new DBController on settingsDatabasePath, unlike the Own
                // loaders, which share _theDbConn.
                var dbController = new DBController(settingsDatabasePath);
                ret = dbController.GetStringFromDb("SELECT * FROM Installningar", 1);
            }
            catch (Exception ex)
            {
                _theLogger.Debug(ex);
            }

            return ret;
        }
        #endregion

        #region Combo loading

        /// <summary>
        /// Loads all owned profiles from the Own table in the database
        /// </summary>
        private void LoadOwn()
        {
            try
            {
                // The query is built before the connection state is checked. A command only needs
                // the connection to be open when ExecuteReader runs.
                var cmd = new OleDbCommand("SELECT DISTINCT category FROM Own ORDER BY category ASC", _theDbConn);
                if (_theDbConn.State == ConnectionState.Closed) _theDbConn.Open();
                OleDbDataReader reader = cmd.ExecuteReader();

                cboCat.Items.Clear();

                // "<Alla>" is inserted first as the "no category filter" entry. The profile,
                // dimension and quality loaders recognise it and drop the category condition.
                cboCat.Items.Add("<Alla>");
                if (reader != null)
                {
                    while (reader.Read())
                    {
                        cboCat.Items.Add(reader[0].ToString());
                    }

                    reader.Close();
                }
                else
                {
                    _theLogger.Info("reader was null in LoadOwn", "1.2");
                }
                // Index 0 is always "<Alla>" here, so a fresh load always starts unfiltered.
                if (cboCat.Items.Count > 0) cboCat.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                _theLogger.Debug(ex, Application.ProductVersion);
                // Closing both connections after a failure leaves them Closed, so the next
                // loader's state check reopens them instead of reusing one in an unknown state.
                CloseConnections();
            }
            // These three calls run even after a failure above, and in this order. Each one reads
            // the combo box text selected by the call before it.
            LoadOwnProfiles(cboCat.Text);
            LoadOwnDimensions();
            LoadOwnQualities();
        }

        /// <summary>
        /// Loads profiles from the Own table in the database
        /// </summary>
        private void LoadOwnProfiles(string toLoad)
        {
            // OleDb binds parameters by position to each "?", so only the order in which they are
            // added matters, not the "@category" name. A null category is bound as "".
            var cmd = toLoad == "<Alla>" ? new OleDbCommand("SELECT DISTINCT profile FROM Own ORDER BY profile ASC", _theDbConn) : new OleDbCommand("SELECT DISTINCT profile FROM Own WHERE category = ? ORDER BY profile ASC", _theDbConn);
            if (toLoad != "<Alla>") cmd.Parameters.AddWithValue("@category", toLoad ?? "");
            try
            {
                if (_theDbConn.State == ConnectionState.Closed) _theDbConn.Open();
                OleDbDataReader reader = cmd.ExecuteReader();

                cboProf.Items.Clear();
                if (reader != null)
                {
                    while (reader.Read())
                    {
                        cboProf.Items.Add(reader[0].ToString());
                    }
                    reader.Close();
                }
                else
                {
                    _theLogger.Info("reader was null in LoadOwnProfile", "1.2");
                }
                if (cboProf.Items.Count > 0) cboProf.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                _theLogger.Debug(ex, Application.ProductVersion);
                CloseConnections();
            }
        }

        /// <summary>
        /// Loads dimensions for selected profile and category
        /// </summary>
        private void LoadOwnDimensions()
        {
            // Both parameters are added up front, profile first, to match the order of the
            // placeholders.
            var cmd =
                new OleDbCommand(
                    "SELECT DISTINCT dimension FROM Own WHERE profile = ? AND category = ? ORDER BY dimension ASC",
                    _theDbConn);
            cmd.Parameters.AddWithValue("@profile", cboProf.Text);
            cmd.Parameters.AddWithValue("@category", cboCat.Text);

            // For "<Alla>", the SQL is swapped for a profile-only version and the category
            // parameter is removed by name. That leaves the profile value as the only bound value,
            // matching the single placeholder.
            if (cboCat.Text == "<Alla>")
            {
                cmd.CommandText = "SELECT DISTINCT dimension FROM Own WHERE profile = ? ORDER BY dimension ASC";
                cmd.Parameters.RemoveAt("@category");
            }

            try
            {
                if (_theDbConn.State == ConnectionState.Closed)
                {
                    _theDbConn.Open();
                }

                OleDbDataReader reader = cmd.ExecuteReader();

                cboDim.Items.Clear();
                if (reader != null)
                {
                    while (reader.Read())
                    {
                        cboDim.Items.Add(reader[0].ToString());
                    }
                    reader.Close();
                }
                else
                {
                    _theLogger.Info("reader was null in LoadOwnDimensions", "1.2");
                }

                if (cboDim.Items.Count > 0)
                {
                    cboDim.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                _theLogger.Debug(ex, Application.ProductVersion);
                CloseConnections();
            }
        }

        /// <summary>
        /// Loads quality for selected profile, dimension and category
        /// </summary>
        private void LoadOwnQualities()
        {
            // The SQL and the parameter list are trimmed together, so the placeholders and the
            // values stay in the same order.
            string sql = "SELECT DISTINCT quality FROM Own WHERE category = ? AND profile = ? AND dimension = ? ORDER BY quality ASC";
            var parameters = new List<string> { cboCat.Text, cboProf.Text, cboDim.Text };
            // For example, with "<Alla>" and a blank dimension, the statement becomes "... WHERE
            // profile = ? ORDER BY quality ASC" and binds only the profile text. The category is
            // removed from the front of the list and the dimension from the end.
            if (cboCat.Text == "<Alla>")
            {
                sql = sql.Replace("category = ? AND", "");
                parameters.RemoveAt(0);
            }
            // A blank dimension drops its condition, so the qualities then cover every dimension
            // of the profile.
            if (string.IsNullOrWhiteSpace(cboDim.Text))
            {
                sql = sql.Replace(" AND dimension = ?", "");
                parameters.RemoveAt(parameters.Count - 1);
            }

            var cmd = new OleDbCommand(sql, _theDbConn);
            foreach (var parameter in parameters)
            {
                // The "?" name has no effect; the values bind in list order.
                cmd.Parameters.AddWithValue("?", parameter ?? "");
            }

            try
            {
                if (_theDbConn.State == ConnectionState.Closed)
                {
                    _theDbConn.Open();
                }

                OleDbDataReader reader = cmd.ExecuteReader();

                cboQual.Items.Clear();
                if (reader != null)
                {
                    while (reader.Read())
                    {
                        cboQual.Items.Add(reader[0].ToString());
                    }

                    reader.Close();
                }
                else
                {
                    _theLogger.Info("reader was null in LoadOwnQualities", "1.2");
                }

                if (cboQual.Items.Count > 0)
                {
                    cboQual.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                _theLogger.Debug(ex, Application.ProductVersion);
                CloseConnections();
            }
        }
        #endregion


        #region Own profile

        /// <summary>
        /// Get weight and surface for added profile
        /// </summary>
        private float[] GetOwnWeightAndSurface(string profile, string dimension, float length, int amount, string quality)
        {
            float theWeight = 0;
            float theSurface = 0;
            float[] theRet = new float[2];

            string sql =
                "SELECT DISTINCT weight, surface FROM Own WHERE profile = ?"
                + " AND dimension = ?"
                + " AND quality = ?";
            // Null arguments become "", so every value in the list can be bound.
            var parameters = new List<string> { profile ?? "", dimension ?? "", quality ?? "" };

            // Quality is removed before dimension on purpose. Removing index 1 first would shift
            // quality to index 1, and RemoveAt(2) would then fail or drop the wrong value.
            if (string.IsNullOrWhiteSpace(quality))
            {
                sql = sql.Replace(" AND quality = ?", "");
                parameters.RemoveAt(2);
            }

            // A blank dimension or quality widens the match. Several rows can then qualify, and
            // only the last one read is used.
            if (string.IsNullOrWhiteSpace(dimension))
            {
                sql = sql.Replace(" AND dimension = ?", "");
                parameters.RemoveAt(1);
            }

            var cmd = new OleDbCommand(sql, _theDbConn);
            foreach (var parameter in parameters)
            {
                cmd.Parameters.AddWithValue("?", parameter);
            }

            try
            {
                if (_theDbConn.State == ConnectionState.Closed)
                {
                    _theDbConn.Open();
                }

                OleDbDataReader reader = cmd.ExecuteReader();

                if (reader != null)
                {
                    // When no row matches or the query fails, the weight and surface stay 0, so
                    // the result is [0, 0].
                    while (reader.Read())
                    {
                        theWeight = Parse.StringToFloat(reader[0].ToString());
                        theSurface = Parse.StringToFloat(reader[1].ToString());
                    }

                    reader.Close();
                }
                else
                {
                    _theLogger.Info("reader was null in GetOwnWeightAndSurface", "1.2");
                }
            }
            catch (Exception ex)
            {
                _theLogger.Debug(ex, Application.ProductVersion);
                CloseConnections();
            }

            try
            {
                float weight;
                float surface;
                // The lengths are in millimetres and the table values are per metre. For example,
                // length 6000, amount 2 and weight 10 give 6 × 2 × 10 = 120. The surface is 6 ×
                // surface for one piece and is not multiplied by the amount.
                if (length > 0)
                {
                    // Weight and surface are given per meter
                    weight = length / 1000F * amount * theWeight;
                    surface = length / 1000F * theSurface;
                }
                else
                {
                    // Without a length, the table weight is treated as per piece and no surface is
                    // counted.
                    weight = theWeight * amount;
                    surface = 0F;
                }

                theRet[0] = weight;
                theRet[1] = surface;

            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Fel på indata. Eventuellt existerar angiven dimension/kvalitet inte i databasen. Ta bort raden och försök igen.\n{0}", ex.Message), "Varning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Index 0 holds the total weight and index 1 the surface.
            return theRet;
        }
        #endregion


        #region Edit box

        /// <summary>
        /// Initializes the edit box
        /// </summary>
        private void InitializeEditBox()
        {
            // The edit box is added to this control's Controls collection, and kept hidden until a
            // cell is edited.
            Controls.AddRange(new Control[] { _editBox });
            _editBox.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
            _editBox.BackColor = SystemColors.ActiveCaption;
            _editBox.ForeColor = SystemColors.ActiveCaptionText;
            _editBox.BorderStyle = BorderStyle.None;
            _editBox.Hide();
            _editBox.Text = "";
            // Losing focus and the key presses are both handled by the edit box's own handlers,
            // which close the edit.
            _editBox.LostFocus += editBox_Leave;
            _editBox.KeyPress += editBox_KeyPress;
        }
        #endregion


        #region different sub/menu functions

        /// <summary>
        /// Deletes rows in the specification
        /// </summary>
        private void DelRow()
        {
            // Only rows whose check box is ticked are removed; selected but unchecked rows stay.
            var selectedItems = listViewSpec.CheckedItems;
            try
            {
                foreach (ListViewItem li in selectedItems)
                {
                    listViewSpec.Items.Remove(li);
                }
            }
            catch (Exception ex)
            {
                _theLogger.Debug(ex);
            }

            // The totals are recomputed before the repaint, and the spec is marked changed even
            // when no row was checked.
            UpdateTotals();
            RepaintListView();

            _dsSpecHasChanges = true;
        }
        #endregion

        #region Misc

        private void ChangeListViewSpecFont()
        {
            try
            {
                // The size comes from the text of cboFontSize. Text that fails to parse or gives
                // an invalid size for Font is only logged, and the old font stays.
                float temp = Parse.StringToFloat(cboFontSize.Text);
                listViewSpec.Font = new Font("Microsoft Sans Serif", temp, FontStyle.Regular, GraphicsUnit.Point,
                                             ((Byte)(0)));
                AutoResizeColumns();
            }
            catch (Exception ex)
            {
                _theLogger.Debug(ex);
            }
        }

        /// <summary>
        /// Converts the list of items to degrees. (Except plates.)
        /// </summary>
        private void GridToDegrees()
        {
            // Only stainless, black steel and aluminium rows are converted. The article type in
            // subitem 15 is compared with the enum's ToString text.
            foreach (ListViewItem li in listViewSpec.Items)
            {
                if (li.SubItems[15].Text == TypeOfArticle.Stainless.ToString()
                    || li.SubItems[15].Text == TypeOfArticle.BlackSteel.ToString()
                    || li.SubItems[15].Text == TypeOfArticle.Aluminum.ToString())
                {
                    string steelCategory = GetSteelCategory(li.SubItems[1].Text);

                    // Rows already in degrees ("G") and rows whose category is "Plåt" are left as
                    // they are.
                    if (li.SubItems[8].Text != "G" && steelCategory != "Plåt")
                    {
                        // Columns 6 and 7 are parsed with the current culture. A blank or
                        // non-numeric value counts as 0.
                        double morfar;
                        double.TryParse(li.SubItems[6].Text, out morfar);
                        // The height comes from subitems 1, 2 and 5 and the profile data set. Both
                        // the subitem 6 value and the height must be at least 1 before anything
                        // changes.
                        double farfar = Util.Math.GetHeight(li.SubItems[1].Text, li.SubItems[2].Text, li.SubItems[5].Text, _theProfileDataSet);

                        // The unit letter, subitem 6 and subitem 7 change together. Subitem 7 is
                        // converted with the same height even if it is blank, which parses as 0.
                        if (morfar >= 1 && farfar >= 1)
                        {
                            li.SubItems[8].Text = "G";
                            li.SubItems[6].Text = Util.Math.MmTOdegrees(morfar, farfar).ToString();

                            double.TryParse(li.SubItems[7].Text, out morfar);
                            li.SubItems[7].Text = Util.Math.MmTOdegrees(morfar, farfar).ToString();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Converts the list of articles in the spec to mm
        /// </summary>
        /// <param name="all">If false only unit Grader is converted to Mm</param>
        private void GridToMm(bool all)
        {
            // The same three steel article types as in GridToDegrees are selected, by the text in
            // subitem 15.
            foreach (var li in listViewSpec.Items.Cast<ListViewItem>().Where(li => (li.SubItems[15].Text == TypeOfArticle.Stainless.ToString()
                                                             || li.SubItems[15].Text ==
                                                             TypeOfArticle.BlackSteel.ToString()
                                                             || li.SubItems[15].Text ==
                                                             TypeOfArticle.Aluminum.ToString())))
            {
                // Rows already in mm that hold a comma in subitem 6 or 7 are rounded to whole
                // numbers. double.Parse uses the current culture and is not caught here, so
                // non-numeric text throws to the caller. Math.Round rounds halves to even: 12,5
                // becomes 12 and 12,6 becomes 13.
                if (li.SubItems[8].Text.ToUpper() == "M")
                {
                    if (li.SubItems[6].Text.Contains(",") || li.SubItems[7].Text.Contains(","))
                    {
                        li.SubItems[6].Text =
                            System.Math.Round(double.Parse(li.SubItems[6].Text), 0).ToString();
                        li.SubItems[7].Text =
                            System.Math.Round(double.Parse(li.SubItems[7].Text), 0).ToString();
                    }
                }

                // With all = true, every row not marked "M" is converted, whatever its unit
                // letter, provided the subitem 6 value and the height are both at least 1. The
                // non-short-circuit & gives the same result as && here.
                if (li.SubItems[8].Text.ToUpper() != "M" & all)
                {
                    double morfar;
                    double.TryParse(li.SubItems[6].Text, out morfar);
                    double farfar = Util.Math.GetHeight(li.SubItems[1].Text, li.SubItems[2].Text, li.SubItems[5].Text, _theProfileDataSet);

                    if (morfar >= 1 && farfar >= 1)
                    {
                        li.SubItems[8].Text = "M";
                        li.SubItems[6].Text = Util.Math.DegreesTOmm(morfar, farfar).ToString();

                        double.TryParse(li.SubItems[7].Text, out morfar);
                        li.SubItems[7].Text = Util.Math.DegreesTOmm(morfar, farfar).ToString();
                    }
                }
                else if (li.SubItems[8].Text.ToUpper() != "M" && !all)
                {
                    // With all = false, a row not marked "M" is converted only if subitem 6 or 7
                    // contains a comma. A degree value of "12,5" is converted, but "12" is not.
                    if (li.SubItems[6].Text.Contains(",") || li.SubItems[7].Text.Contains(","))
                    {
                        double morfar = double.Parse(li.SubItems[6].Text);
                        double farfar = Util.Math.GetHeight(li.SubItems[1].Text, li.SubItems[2].Text, li.SubItems[5].Text, _theProfileDataSet);

                        if (morfar >= 1 && farfar >= 1)
                        {
                            li.SubItems[8].Text = "M";
                            li.SubItems[6].Text = Util.Math.DegreesTOmm(morfar, farfar).ToString();

                            morfar = double.Parse(li.SubItems[7].Text);
                            li.SubItems[7].Text = Util.Math.DegreesTOmm(morfar, farfar).ToString();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Updates the path to the spec file the user has chosen
        /// </summary>
        /// <param name="openFilePath">The path to the chosen file</param>
        private void UpdateFilePath(string openFilePath)
        {
            try
            {
                // The registry is written first. If that throws, specificationFilePath keeps its
                // old value.
                RegistryHelper.SetValue("SpecFilesPath", openFilePath, RegKey.Paths);
                specificationFilePath = openFilePath;
            }
            catch (Exception ex)
            {
                _theLogger.Debug(ex);
            }
        }

        /// <summary>
        /// Closes connections to databases
        /// </summary>
        private void CloseConnections()
        {
            // Only connections that are open get closed, so this can be called from any catch
            // block whatever the current state.
            if (theSettingsConnection.State == ConnectionState.Open)
                theSettingsConnection.Close();

            if (_theDbConn.State == ConnectionState.Open)
                _theDbConn.Close();
        }
        #endregion

        #region Steel prices:

        /// <summary>
        /// Recalculates the total prices for a steel position
        /// </summary>
        private void HandlePriceUpdates()
        {
            try
            {
                int selectedIndex = _lvItem.Index;
                // _theFData is offset by one from the subitems: editing subitem 7 writes column 6
                // and editing subitem 8 writes column 7. Text that StringToFloat rejects throws
                // here and ends in the format message below.
                _theFData[selectedIndex, _theSelectedCell - 1] = Util.Parse.StringToFloat(_lvItem.SubItems[_theSelectedCell].Text);

                // The total is unit price × quantity. For example, per-metre pricing
                // (SteelPriceKrm) on a non-plate item with column 6 = 25 and column 2 = 6000 gives
                // 25 × 6000 / 1000 = 150. Otherwise, 25 × column 0 = 4 gives 100.
                if (_theSelectedCell == 7) //edit weight
                {
                    if (_theSpecObject.SteelPriceKrm && !_steelCategory.ToUpper().StartsWith("PLÅT"))
                    {
                        _theFData[selectedIndex, 7] = _theFData[selectedIndex, 6] * _theFData[selectedIndex, 2] / 1000;
                    }
                    else
                    {
                        _theFData[selectedIndex, 7] = _theFData[selectedIndex, 6] * _theFData[selectedIndex, 0];
                    }

                    _lvItem.SubItems[8].Text = string.Format("{0:N2}", _theFData[selectedIndex, 7]);
                }
                else if (_theSelectedCell == 8) //edit total
                {
                    // Editing the total works out the unit price backwards, as the exact inverse of
                    // the formula above. A zero divisor gives infinity or NaN, not an exception.
                    if (_theSpecObject.SteelPriceKrm && !_steelCategory.ToUpper().StartsWith("PLÅT"))
                    {
                        _theFData[selectedIndex, 6] = _theFData[selectedIndex, 7] * 1000 / _theFData[selectedIndex, 2];
                    }
                    else
                    {
                        // The result goes back into subitem 7, formatted with two decimals, so the
                        // displayed unit price is rounded while _theFData keeps the full value.
                        _theFData[selectedIndex, 6] = _theFData[selectedIndex, 7] / _theFData[selectedIndex, 0];
                    }

                    _lvItem.SubItems[7].Text = string.Format("{0:N2}", _theFData[selectedIndex, 6]);
                }

                // Set the new values
                _theSpecData.updateArray(_theSData[selectedIndex, 0], _theSData[selectedIndex, 1], _theSData[selectedIndex, 2],
                                         _theFData[selectedIndex, 4], _theFData[selectedIndex, 5],
                                         _theFData[selectedIndex, 6], _theFData[selectedIndex, 7], _theFData[selectedIndex, 8]);

                // Update the total cost
                _theSpecObject.SetTheResult(0, string.Format("{0:N2}", _theSpecData.getTotal()));

                // The subtotal label shows the recomputed spec total. The total label rereads
                // result slot 0 just written, and UpdateResult then refreshes the other figures.
                lblSubSum.Text = string.Format("{0:N2}", _theSpecData.getTotal());
                lblTotalResult.Text = string.Format("{0:N2}", Util.Parse.StringToFloat(_theSpecObject.GetTheResult(0)));

                UpdateResult();
                _dsSpecHasChanges = true;
            }
            catch (Exception)
            {
                // The message asks for a comma, so numbers are expected in the comma-decimal form.
                MessageBox.Show("Värdet du matade in har fel format. Använd komma.", "Formateringsfel", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Gets the previous cut type for the chosen steel type.
        /// 
        /// NOTE: Also checks standard or plate
        /// </summary>
        /// <param name="steelType">The steeltype to cut</param>
        private void GetPreviousCutType(TypeOfArticle steelType)
        {
            // Each article type keeps two remembered cut types, index 0 for standard items and
            // index 1 for items whose category starts with "PLÅT" in any case.
            int plate = 0;
            if (_steelCategory.ToUpper().StartsWith("PLÅT"))
            {
                plate = 1;
            }

            if (steelType == TypeOfArticle.BlackSteel)
            {
                txtCuttingType.Text = _previousCutType[plate];
            }
            else if (steelType == TypeOfArticle.Stainless)
            {
                txtRfCuttingType.Text = _previousRfCutType[plate];
            }
            else if (steelType == TypeOfArticle.Aluminum)
            {
                txtAluCuttingType.Text = _previousAlCutType[plate];
            }
        }

        /// <summary>
        /// Sets the previous cut type for the chosen steel type.
        /// 
        /// NOTE: Also checks standard or plate
        /// </summary>
        /// <param name="steelType">The steeltype to cut</param>
        private void SetPreviousCutType(TypeOfArticle steelType)
        {
            // Saves the current text under the same standard/plate slot that GetPreviousCutType
            // reads back. Article types other than the three steels are ignored.
            int plate = 0;
            if (_steelCategory.ToUpper().StartsWith("PLÅT"))
            {
                plate = 1;
            }

            if (steelType == TypeOfArticle.BlackSteel)
            {
                _previousCutType[plate] = txtCuttingType.Text;
            }
            else if (steelType == TypeOfArticle.Stainless)
            {
                _previousRfCutType[plate] = txtRfCuttingType.Text;
            }
            else if (steelType == TypeOfArticle.Aluminum)
            {
                _previousAlCutType[plate] = txtAluCuttingType.Text;
            }
        }
        #endregion

        private void NavigateTo(string fileName, Global.VelmeNixPart whatPart)
        {
            // Raised only when CompLoad has a subscriber. With none, CompLoad is null and the
            // request is silently dropped.
            if (CompLoad != null)
            {
                CompLoad(fileName, whatPart);
            }
        }


        /// <summary>
        /// Sets the chosen action to use when adding a new position
        /// </summary>
        private void SetAddRowAction(TypeOfArticle articleType)
        {
            // Each article type reads its own group of radio buttons. Replace is checked before
            // InsertAbove, and AddNew is the fallback. Any other type leaves _addAction as it was.
            switch (articleType)
            {
                case TypeOfArticle.BlackSteel:
                    if (rbReplace.Checked) { _addAction = AddRowAction.Replace; }
                    else if (rbInsertAt.Checked) { _addAction = AddRowAction.InsertAbove; }
                    else _addAction = AddRowAction.AddNew;
                    break;
                case TypeOfArticle.Stainless:
                    if (rbRfReplace.Checked) { _addAction = AddRowAction.Replace; }
                    else if (rbRfInsertAt.Checked) { _addAction = AddRowAction.InsertAbove; }
                    else _addAction = AddRowAction.AddNew;
                    break;
                case TypeOfArticle.Aluminum:
                    if (rbAluReplace.Checked) { _addAction = AddRowAction.Replace; }
                    else if (rbAluInsertAt.Checked) { _addAction = AddRowAction.InsertAbove; }
                    else _addAction = AddRowAction.AddNew;
                    break;
                case TypeOfArticle.OwnProfile:
                    if (rbOwnReplace.Checked) { _addAction = AddRowAction.Replace; }
                    else if (rbOwnInsert.Checked) { _addAction = AddRowAction.InsertAbove; }
                    else _addAction = AddRowAction.AddNew;
                    break;
                case TypeOfArticle.Header:
                    if (rbGroupReplace.Checked) { _addAction = AddRowAction.Replace; }
                    else if (rbGroupInsert.Checked) { _addAction = AddRowAction.InsertAbove; }
                    else _addAction = AddRowAction.AddNew;
                    break;
                case TypeOfArticle.Machine:
                    if (rbMachineReplace.Checked) { _addAction = AddRowAction.Replace; }
                    else if (rbMachineInsert.Checked) { _addAction = AddRowAction.InsertAbove; }
                    else _addAction = AddRowAction.AddNew;
                    break;
                default:
                    break;
            }
        }

        private void CheckReplacedRadioButtons()
        {
            // Sets the same mode in all six article groups, so switching article type keeps the
            // chosen add mode.
            rbReplace.Checked = true;
            rbRfReplace.Checked = true;
            rbAluReplace.Checked = true;
            rbMachineReplace.Checked = true;
            rbOwnReplace.Checked = true;
            rbGroupReplace.Checked = true;
        }

        private void CheckAddAfterRadioButtons()
        {
            // The "add after" choice is named rbMachineLast, rbOwnLast and rbGroupLast in the
            // machine, own and group sections.
            rbAddAfter.Checked = true;
            rbRfAddAfter.Checked = true;
            rbAluAddAfter.Checked = true;
            rbMachineLast.Checked = true;
            rbOwnLast.Checked = true;
            rbGroupLast.Checked = true;
        }

        private void CheckInsertAtRadioButtons()
        {
            // The InsertAt and Insert buttons are the ones that SetAddRowAction maps to
            // InsertAbove.
            rbInsertAt.Checked = true;
            rbRfInsertAt.Checked = true;
            rbAluInsertAt.Checked = true;
            rbMachineInsert.Checked = true;
            rbOwnInsert.Checked = true;
            rbGroupInsert.Checked = true;
        }

        private static void AutoSaveFile()
        {
        }

        private static void LogExceptionally(string aProfil, string aDimension, string aKvalitet, string aLeverantor, bool severe)
        {
        }

        #region Kontroller referensen = 20


        /// <summary>
        /// Sums the miscellaneous costs and passes them to the spec object
        /// </summary>
        private void ModifiedMiscCost2()
        {
            float theTotalCost = 0;
            // The shared total is reset before the early return below, so leaving early also
            // leaves _activityAndCost at 0.
            _activityAndCost = 0;

            // The cost and activity grids are read as 15 fixed rows. Leaving early when the
            // current row is 15 or higher also skips the activity sum.
            if (dgMiscCost.CurrentCell.RowNumber >= 15) return;

            for (int i = 0; i < 15; i++)
            {
                try
                {
                    string miscText = dgMiscCost[i, 0].ToString();

                    // Prefixing "0" turns an empty cost into "0", and "12" into "012", which
                    // parses as 12. Rows with no text are skipped whatever their cost.
                    if (Validation.IsNumerical("0" + dgMiscCost[i, 1], true) && miscText.Trim().Length > 0)
                    {
                        // Valid rows update both the spec object and _theSpecData for row i. Rows
                        // that fail are not written here, so earlier values for those rows stay in
                        // both objects.
                        float miscSum = Parse.StringToFloat("0" + dgMiscCost[i, 1]);
                        _theSpecObject.miscCostTxt[i] = miscText;
                        _theSpecObject.miscCostVal[i] = miscSum;

                        _theSpecData.miscCost[i] = miscSum;
                        theTotalCost = theTotalCost + miscSum;
                    }
                    else if (miscText.Trim().Length > 0)
                    {
                        MessageBox.Show(string.Format("Det inmatade värdet i kostnadsfältet är inte ett nummer. " +
                                                      "Inmatat värde: '{0}'. För '{1}'.", dgMiscCost[i, 1], dgMiscCost[i, 0]), "Varning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Det inmatade värdet i kostnadsfältet är inte ett nummer", "Varning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    _theLogger.Info("Det inmatade värdet i kostnadsfältet är inte ett nummer." + DateTime.Now.ToLongTimeString() + " " + ex.Message + " " + ex.StackTrace, " 0.1 ");
                }
            }

            // Only the valid cost rows are summed. The activity step below adds its own sum on top
            // of this.
            _activityAndCost = theTotalCost;

            // Must run after the cost sum: the activity method adds to _activityAndCost instead of
            // resetting it.
            ModifiedMiscActivityCost2();
        }

        /// <summary>
        /// Sums the miscellaneous activities, adds them to the cost and updates the result
        /// </summary>
        private void ModifiedMiscActivityCost2()
        {
            float theTotalCost = 0;

            // Like the cost grid, leaving early here skips result slot 8, so it keeps whatever
            // value it had before.
            if (dgMiscActivity.CurrentCell.RowNumber >= 15) return;

            for (int i = 0; i < 15; i++)
            {
                try
                {
                    string activityText = dgMiscActivity[i, 0].ToString();
                    // Hours and cost per hour get the same "0" prefix, so a blank cell counts as
                    // 0. Unlike the cost rows, every activity row is stored, even one with empty
                    // text.
                    float activityHours = Parse.StringToFloat("0" + dgMiscActivity[i, 1]);
                    float activityCost = Parse.StringToFloat("0" + dgMiscActivity[i, 2]);

                    _theSpecObject.miscActivityTxt[i] = activityText;
                    _theSpecObject.miscActivityTime[i] = activityHours;
                    _theSpecObject.miscActivityVal[i] = activityCost;

                    // The row amount is hours × cost per hour. For example, 3 hours at 450 gives
                    // 1350 for that row.
                    _theSpecData.miscActivity[i] = activityHours * activityCost;
                    theTotalCost = theTotalCost + (activityHours * activityCost);
                }
                catch (Exception ex)
                {
                    _theLogger.Debug(ex, Application.ProductVersion);
                }
            }

            // Result slot 8 receives the misc costs plus the activities, as a plain float string
            // without N2 formatting.
            _activityAndCost += theTotalCost;

            _theSpecObject.SetTheResult(8, _activityAndCost.ToString());
            UpdateResult();
        }
        #endregion

        /// <summary>
        /// Auto resizes columns in the listviewspec when window resizes
        /// </summary>
        private void AutoResizeColumns()
        {
            // BeginUpdate and EndUpdate stop the list view from redrawing after each of the
            // sixteen width changes.
            listViewSpec.BeginUpdate();

            // The integer division happens before the float conversion. For example, a list 808
            // pixels wide gives width 50, so column 0 gets 95 and column 14 gets 105.
            float width = listViewSpec.Width / 16;

            listViewSpec.Columns[0].Width = (int)(width * 1.9);
            listViewSpec.Columns[1].Width = (int)(width * 2.0);
            listViewSpec.Columns[2].Width = (int)(width * 1.5);
            listViewSpec.Columns[3].Width = (int)(width * 0.8);
            listViewSpec.Columns[4].Width = (int)(width * 0.5);
            listViewSpec.Columns[5].Width = (int)(width * 0.5);
            listViewSpec.Columns[6].Width = (int)(width * 0.4);
            listViewSpec.Columns[7].Width = (int)(width * 0.4);
            listViewSpec.Columns[8].Width = (int)(width * 0.4);
            listViewSpec.Columns[9].Width = (int)(width * 1.4);
            listViewSpec.Columns[10].Width = (int)(width * 0.4);
            listViewSpec.Columns[11].Width = (int)(width * 2.0);
            listViewSpec.Columns[12].Width = (int)(width * 0.9);
            listViewSpec.Columns[13].Width = (int)(width * 0.8);
            listViewSpec.Columns[14].Width = (int)(width * 2.1);
            // The factors for columns 0 to 14 add up to 14,8 sixteenths of the width. Column 15
            // holds the article type that the conversions read, and is kept at width 0 so it stays
            // hidden.
            listViewSpec.Columns[15].Width = 0;

            listViewSpec.EndUpdate();
        }

        #endregion


        private void gbMain_Resize(object sender, EventArgs e)
        {
            // Centres panelResult within this control, not within the group box. For example, a
            // 1000×600 control with a 400×200 panel places it at (300, 200).
            int x = (this.Width / 2) - (panelResult.Width / 2);
            int y = (this.Height / 2) - (panelResult.Height / 2);

            panelResult.Location = new Point(x, y);
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Both handlers store the flag, persist it to the registry settings key as "True" or
            // "False", and record the choice as a telemetry event.
            _includeZeroPrices = checkBox1.Checked;
            RegistryHelper.SetValue("IncludeZeroPrices", checkBox1.Checked.ToString(), RegKey.Settings);

            _telemetryClient.TrackEvent(checkBox1.Checked ? "IncludeZeroPrices" : "DontIncludeZeroPrices");
        }

        private void checkBox1_Click(object sender, EventArgs e)
        {
            _includeZeroPrices = checkBox1.Checked;
            RegistryHelper.SetValue("IncludeZeroPrices", checkBox1.Checked.ToString(), RegKey.Settings);

            _telemetryClient.TrackEvent(checkBox1.Checked ? "IncludeZeroPrices" : "DontIncludeZeroPrices");
        }

        private void btnSelledor_Click(object sender, EventArgs e)
        {
            // The importer gets this control, the spec list view and the telemetry client, and
            // runs as a modal dialog that blocks until it closes.
            var selledor = new SelledorImporter(this, listViewSpec, _telemetryClient);
            selledor.ShowDialog();
        }

        private void SpecControl_Resize(object sender, EventArgs e)
        {
            // Keeps panelOpenSpec centred, using the same arithmetic as gbMain_Resize, and places
            // gbHowToOpen wherever the file history control reports.
            int x = (Width / 2) - (panelOpenSpec.Width / 2);
            int y = (Height / 2) - (panelOpenSpec.Height / 2);

            panelOpenSpec.Location = new Point(x, y);
            gbHowToOpen.Location = fileHistory1.OptionalComponentPosition;
        }

        private void cboSupplier_DropDownClosed(object sender, EventArgs e)
        {
            // The paint data is refilled only when the supplier drop-down closes, not on every
            // change of selection.
            FillPaintStuffz();
        }


        private void porträttToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The orientation is stored in the print document's default page settings and the
            // preview is rebuilt with it.
            printDocIndata.DefaultPageSettings.Landscape = false;
            PreviewCostSummary();
        }

        private void landskapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            printDocIndata.DefaultPageSettings.Landscape = true;
            PreviewCostSummary();
        }

        private void exporteraToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnExportToExcel.PerformClick();
        }

        private void orienteringToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // The two check marks are synced from the page settings each time the menu opens, so
            // they always show the current orientation.
            landskapToolStripMenuItem.Checked = printDocIndata.DefaultPageSettings.Landscape;
            porträttToolStripMenuItem.Checked = !printDocIndata.DefaultPageSettings.Landscape;
        }

        private void rbReport_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires when the button is unchecked. The preview then runs with
            // rbReport off, which disables the export and orientation items.
            PreviewCostSummary();
        }

        private void PreviewCostSummary()
        {
            // Orientation and export are available only while the report view is chosen.
            orienteringToolStripMenuItem.Enabled = rbReport.Checked;
            exporteraToolStripMenuItem.Enabled = rbReport.Checked;
            btnExportToExcel.Enabled = rbReport.Checked;

            // The report is built once and then reset on later calls, so repeated previews reuse
            // one report object. Page counting restarts at 1 each time.
            reportPageCounter = 1;
            if (report == null)
            {
                report = BuildReport();
            }
            else
            {
                report.Reset();
            }

            // The group and row counters are zeroed before each rendering, so every preview pages
            // from its first group.
            _thingGroupCounter = 0;
            _rowListCounter = 0;
            ShowCostSummaryPreview2();
            GoToTop();
        }

        private void rbIndata_CheckedChanged(object sender, EventArgs e)
        {
            // Each preview switch resets the same two counters before drawing, and then scrolls
            // back to the top.
            _thingGroupCounter = 0;
            _rowListCounter = 0;
            ShowInDataPreview();
            GoToTop();
        }

        private void rbCostSummary_CheckedChanged(object sender, EventArgs e)
        {
            _thingGroupCounter = 0;
            _rowListCounter = 0;
            ShowCostSummaryPreview();
            GoToTop();
        }

        private void rbWeights_CheckedChanged(object sender, EventArgs e)
        {
            _thingGroupCounter = 0;
            _rowListCounter = 0;
            ShowWeightsMasses();
            GoToTop();
        }
    }
}
