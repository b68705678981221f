/*
 * Builds the result view of a steel specification from the rows of the spec list view.
 * PrepareResult walks the list, opening a new thing group at each "*" row, sending "^" rows to
 * AddMachine, "~" rows to AddOwn and all other rows as steel rows into the specification object.
 * ShowResult then takes string and float result arrays from the spec data, runs the cutting
 * optimizer and writes totals, prices, waste, painting and hour costs into the specification
 * object and the result controls. GetSurface computes a row's surface either from a database
 * lookup or from plate geometry per cut type. The flags _dsSpecHasChanges, _isLoaded, _hasReturned
 * and _updatePrices decide which steps run, and ShowResult clears the first and third of these
 * when it finishes.
 */
#region

using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Microsoft.ApplicationInsights;
using NLog;
using Optimization;
using VelmeNix.Spec;
using VelmeNix.SpecObject;
using Util;

#endregion

namespace Spec
{
    public partial class SpecControl : UserControl
    {
        #region private vars
        /// <summary>
        /// Specification that receives the groups, result arrays and the processing, hour-cost and
        /// result slots that every calculation here reads and writes.
        /// </summary>
        private Specification _theSpecObject;
        /// <summary>
        /// Read by PrepareResult and ShowResult to choose between recalculating and reusing stored
        /// data; ShowResult sets it back to false at its end.
        /// </summary>
        private bool _hasReturned;
        /// <summary>
        /// Connection used for the SpecData and Own lookups; GetOwnUnitPrice opens it when closed
        /// and leaves it open.
        /// </summary>
        private OleDbConnection _theDbConn;

        /// <summary>
        /// Its "Spec" table is filtered for prices in GetPricePerKg and searched for kgperm in
        /// CalculateHours.
        /// </summary>
        public DataSet DsSpecInfo;
        /// <summary>
        /// When true, PrepareResult rebuilds the groups and ShowResult recalculates everything;
        /// ShowResult resets it to false once done.
        /// </summary>
        public bool _dsSpecHasChanges;
        /// <summary>
        /// Source of the result arrays, cut table prices, waste and optimization lists and the
        /// subtotal shown in lblSubSum.
        /// </summary>
        private SpecData _theSpecData;

        private readonly string velmeNixDatabasePath;

        /// <summary>
        /// Working copy only: GetSurface reloads it from the specification object before adding to
        /// it.
        /// </summary>
        private float _totalSurface;
        private bool _isLoaded;
        /// <summary>
        /// One row per result line; GetResultIndexForOptimizationGroup compares columns 0, 1 and 2
        /// with the profile, dimension and quality of an optimization group.
        /// </summary>
        private string[,] _theSData;
        /// <summary>
        /// Row-aligned with _theSData; column 0 is read as a weight, column 2 as a length and
        /// column 6 as a price.
        /// </summary>
        private float[,] _theFData;
        private bool _updatePrices;
        private TextBox txtSpillStuff;
        private Label lblSumWaste;
        private ListView listViewSpec;
        private TabControl tcSpecInput;
        private TextBox txtRfCuttingType;
        private TextBox txtAluCuttingType;
        private Panel panelSpec;
        private RadioButton rbMontageYes;
        private TextBox txtKMB;
        private TextBox txtKMA;
        private TextBox txtCuttingType;
        private Panel panelResult;
        private RichTextBox rTxtNotes;
        /// <summary>
        /// Connection for the Malningskoefficient and Prisindex tables; opened on demand and closed
        /// by CloseConnections after a failure.
        /// </summary>
        private OleDbConnection theSettingsConnection;
        private Label lblSubSum;
        private TextBox txtGivenSteelPrice;
        private TextBox txtResultDiscount;
        #endregion

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Brien
        /// becomes O''Brien; a null value stays null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns the surface of amount pieces. Non-plate rows multiply a looked-up mantelyta by
        /// the length in metres and also add the result to the specification's TotalSurface; plate
        /// rows derive it from the dimension, length and the KMA/KMB coefficients for the cut type
        /// and leave TotalSurface untouched.
        /// </summary>
        public float GetSurface(int amount, float length, string aProfil, string dimension, bool isTeklaImport, string kmaText, string kmbText)
        {
            // Stays 0 when a lookup or parse throws, or when the cut type matches no case below.
            var surface = 0F;
            // Imported rows never use the KMA/KMB of the input tab. Both coefficients count as 0,
            // so the on-screen values cannot leak into imported parts.
            string strKMA = isTeklaImport ? "0" : kmaText;
            string strKMB = isTeklaImport ? "0" : kmbText;

            // _steelCategory is a shared field that CalculateHours also sets; the plate branch
            // runs when it starts with PLÅT or when the profile itself is PLÅT, in either case
            // ignoring letter case.
            if (!_steelCategory.ToUpper().StartsWith("PLÅT") && aProfil.ToUpper() != "PLÅT")
            {
                try
                {
                    string surfaceByProfile;
                    using (var dataBase = new DB(_theDbConn.ConnectionString, DB.Database.OleDb))
                    {
                         // Takes the largest stored mantelyta for the profile and dimension, and
                         // turns a decimal point into a comma before the value reaches
                         // Parse.StringToFloat.
                         surfaceByProfile = dataBase
                            .GetStringFromSql(
                                "SELECT TOP 1 mantelyta FROM SpecData WHERE profil = '" + EscapeSql(aProfil) +
                                "' AND dimension = '" + EscapeSql(dimension) + "' ORDER BY mantelyta DESC").Replace(".", ",");
                    }
                    float yta = Parse.StringToFloat(surfaceByProfile);
                    // Length is given in millimetres, so it is divided by 1000. Example: amount 2,
                    // length 6000 and mantelyta 0.5 give 2 × 6 × 0.5 = 6.
                    surface = (amount * (length / 1000f) * yta);
                    // Reads the running total back from the specification, adds this row and
                    // stores it again, so every call adds to the total, including repeated calls
                    // for the same row.
                    _totalSurface = _theSpecObject.TotalSurface;
                    _totalSurface += surface;
                    _theSpecObject.TotalSurface = _totalSurface;
                }
                catch (Exception error)
                {
                    _theLogger.Debug(error, Application.ProductVersion, new object[] { true });
                    _theLogger.Info("steelCategory != Plåt", "surface: " + surface);
                }
            }
            else
            {
                // Imported rows always use PA; the others use the cutting type typed on the
                // selected input tab.
                var cutType = isTeklaImport ? "PA" : GetCutType();
                try
                {
                    float yta2 = 0;
                    float tangensYta;
                    var koefficientA = Parse.StringToFloat(strKMA);
                    var koefficientB = Parse.StringToFloat(strKMB);

                    // Splits on '*' or 'ø' into at most five parts: the first part becomes aW and
                    // the second aH. Example: "10*200" gives aW 10 and aH 200, while "10" alone
                    // leaves aH equal to length. A non-numeric first part leaves aW at 0.
                    string[] dim = dimension.Split(new[] { '*', 'ø' }, 5);
                    float aW = 0;
                    if (!string.IsNullOrWhiteSpace(dim[0]) && Validation.IsNumerical(dim[0], true))
                        aW = Parse.StringToFloat(dim[0]);

                    float aH;
                    if (dim.Length > 1 && !string.IsNullOrWhiteSpace(dim[1]) && Validation.IsNumerical(dim[1], true))
                        aH = Parse.StringToFloat(dim[1]);
                    else
                        aH = length;

                    switch (cutType)
                    {
                        // Two faces of aH × length plus two edges of aH × aW and two of length ×
                        // aW, all in square metres. Example: aW 10, aH 200, length 1000 and amount
                        // 1 give 0.4 + 0.004 + 0.02 = 0.424.
                        case "PA":
                            tangensYta = ((aH / 1000) * (aW / 1000)) * 2;
                            yta2 = (length / 1000) * (aW / 1000) * 2;
                            surface = ((aH / 1000) * (length / 1000) * 2 + tangensYta + yta2) * amount;
                            break;

                        // Takes one face plus one aH edge and one length edge of the outer
                        // rectangle, then subtracts an inner face shrunk by 2 × KMA in height and
                        // 2 × KMB in length, adds the inner edges and doubles the result. Example:
                        // aW 10, aH 200, length 1000, KMA 50 and KMB 100 give (0.212 − 0.08 +
                        // 0.001 + 0.008) × 2 = 0.282.
                        case "PX":
                            tangensYta = (aH * aW) / 1000000;
                            yta2 = (length * aW) / 1000000;
                            float yta1 = (aH * length) / 1000000;
                            yta1 = yta1 + tangensYta + yta2;
                            // aH and the length parameter are overwritten here, so the inner sizes
                            // replace the outer ones for the rest of this case.
                            aH = aH - (koefficientA * 2);
                            length = length - (koefficientB * 2);
                            tangensYta = (aH * aW) / 1000000;
                            yta2 = (length * aW) / 1000000;
                            float yta5 = (aH * length) / 1000000;

                            surface = (yta1 - yta5 + tangensYta + yta2) * amount * 2;

                            break;

                        case "T":
                        case "F":
                            // Twice the triangle area from the Util.Math helper plus its edge area
                            // divided by 1000, for each piece.
                            tangensYta = Util.Math.GetTriangleEdgeArea(aH, length, koefficientA, aW) / 1000;
                            surface = ((Util.Math.GetTriangleArea(aH, length, true) * 2) + tangensYta) * amount;
                            break;

                        case "HR":
                            // Half the circle edge area, converted from mm² by 1e6, plus one
                            // circle face and a straight length × aW strip.
                            float yta2A = Util.Math.GetCircleEdgeArea(aW, length) / 2 / 1000000;
                            float circleArea = Util.Math.GetCircleArea(length, true);
                            float otherArea = length * aW / 1000000;
                            surface = (yta2A + circleArea + otherArea) * amount;
                            break;

                        case "R":
                            // Full circle edge area plus two circle faces.
                            float edgeArea = Util.Math.GetCircleEdgeArea(aW, length) / 1000000;
                            float circleAreaA = Util.Math.GetCircleArea(length, true) * 2;
                            surface = (edgeArea + circleAreaA) * amount;
                            break;

                        case "RX":
                            // A second circle sized length − 2 × KMA is cut out of the first. The
                            // difference of the faces is doubled, and the edge areas of both
                            // circles are added.
                            float firstCircleArea = Util.Math.GetCircleArea(length, true);
                            float secondCircleArea = Util.Math.GetCircleArea(length - (koefficientA * 2), true);
                            float differenceCircleArea = ((Util.Math.GetCircleEdgeArea(aW, length)) + (Util.Math.GetCircleEdgeArea(aW, length - (koefficientA * 2)))) / 1000000;
                            surface = (((firstCircleArea - secondCircleArea) * 2) + differenceCircleArea) * amount;
                            break;

                        case "PC":
                        case "PB":
                            // yta1 starts as one face of aH × length in m², and a square of KMA²
                            // and one of KMB² in mm² are taken off it.
                            yta1 = (aH / 1000) * (length / 1000);

                            var radie = Parse.StringToFloat(strKMA);
                            var radieB = Parse.StringToFloat(strKMB);

                            var firstRadieSquare = radie * radie;
                            yta1 = yta1 - (firstRadieSquare / 1000000);

                            var firstRadieSquareB = radieB * radieB;
                            yta1 = yta1 - (firstRadieSquareB / 1000000);

                            // The cut corners leave diagonal edges of hypotenuse(r, r) × aW, two
                            // per coefficient.
                            float rightTriangle = (float)Util.Math.GetHypotenuse(radie, radie) * aW * 2;
                            rightTriangle = rightTriangle + ((float)Util.Math.GetHypotenuse(radieB, radieB) * aW * 2);
                            rightTriangle = rightTriangle / 1000000;

                            // The straight edges left after the corners: both aH sides shortened
                            // by twice their coefficient and both length sides shortened by KMA +
                            // KMB, times aW. Example: aH 200, length 1000, aW 10, KMA 50 and KMB 0
                            // give 2200 × 10 / 1e6 = 0.022, and the total is 0.395 + 0.0014 +
                            // 0.022 ≈ 0.418.
                            float remainsOfRemainsOfRest = aH - radie - radie;
                            remainsOfRemainsOfRest = remainsOfRemainsOfRest + (aH - radieB - radieB);
                            remainsOfRemainsOfRest = remainsOfRemainsOfRest + ((length - radie - radieB) * 2);
                            remainsOfRemainsOfRest = (remainsOfRemainsOfRest * aW) / 1000000;
                            surface = (yta1 * 2 + rightTriangle + remainsOfRemainsOfRest) * amount;

                            break;

                        case "PD":
                            // tempSurface is one face in m²; each corner removes half of the
                            // difference between a square of side 2r and the circle helper's area
                            // for 2r, converted to m².
                            var tempSurface = (aH / 1000) * (length / 1000);
                            var radie1 = Parse.StringToFloat(strKMA);
                            var radie2 = Parse.StringToFloat(strKMB);

                            yta1 = (radie1 * 2) * (radie1 * 2);
                            var yta2a = Util.Math.GetCircleArea(radie1 * 2, false);
                            yta1 = ((yta1 - yta2a) / 2) / 1000000;

                            yta2 = (radie2 * 2) * (radie2 * 2);
                            float yta2b = Util.Math.GetCircleArea(radie2 * 2, false);
                            yta2 = ((yta2 - yta2b) / 2) / 1000000;

                            // Edge area: half the summed circle edges for both radii plus the
                            // straight edges that remain after the radii are subtracted, times aW.
                            float yta3b = (Util.Math.GetCircleEdgeArea(aW, radie1 * 2) + Util.Math.GetCircleEdgeArea(aW, radie2 * 2))/2;
                            float yta4 = (((length - radie1 - radie2) * 2) + ((aH - radie1-radie1)) + ((aH - radie2-radie2))) * aW;
                            float yta3 = (yta3b+yta4) / 1000000;

                            surface = (((tempSurface - yta1 - yta2) * 2) + yta3) * amount;
                            break;

                        case "L":
                            // Subtracts two right triangles with legs KMA and KMB in metres from
                            // each face; no edge area is added. Example: aH 200, length 1000, KMA
                            // 100 and KMB 0 give (0.2 − 0.005) × 2 = 0.39.
                            yta2 = (aH / 1000) * (length / 1000);

                            var temp1Koeff = Parse.StringToFloat(strKMA) / 1000;
                            var temp2Koeff = Parse.StringToFloat(strKMB) / 1000;

                            temp1Koeff = (temp1Koeff * temp1Koeff) / 2;
                            temp2Koeff = (temp2Koeff * temp2Koeff) / 2;

                            surface = ((yta2 - temp1Koeff - temp2Koeff) * 2) * amount;
                            break;

                        case "LR":

                            // Subtracts a quarter of the circle helper's area for KMA and for KMB
                            // from each face; no edge area is added.
                            var tempSurface1 = (aH / 1000) * (length / 1000);

                            // Reuses radie and radieB, which are declared in the PC/PB case and
                            // share the switch's scope.
                            radie = Parse.StringToFloat(strKMA);
                            radieB = Parse.StringToFloat(strKMB);
                            radie = (Util.Math.GetCircleArea(radie, true) / 4);
                            radieB = (Util.Math.GetCircleArea(radieB, true) / 4);

                            surface = ((tempSurface1 - radie - radieB) * 2) * amount;

                            break;

                        case "PE":
                            // Each face loses a triangle over KMA and one over the span between
                            // the coefficients; the result is doubled for both faces.
                            yta2 = (aH / 1000) * (length / 1000);

                            float remainsA = length - koefficientB - koefficientA;
                            yta1 = Util.Math.GetTriangleArea(aH, koefficientA, true);
                            tangensYta = Util.Math.GetTriangleArea(aH, length - koefficientA - koefficientB, true);
                            yta2 = (yta2 - yta1 - tangensYta) * 2;

                            // Edge length is the two sloped sides, found with the hypotenuse, plus
                            // length and KMB; it is multiplied by aW and converted to m².
                            yta3 = (float)(Util.Math.GetHypotenuse(koefficientA, aH) + Util.Math.GetHypotenuse(remainsA, aH) + length + koefficientB);
                            yta3 = (yta3 * aW) / 1000000;

                            surface = (yta2 + yta3) * amount;
                            break;
                    }
                }
                catch (Exception error)
                {
                    // Any parse or helper failure is only logged, and the method returns whatever
                    // surface held at that point.
                    _theLogger.Debug(error, Application.ProductVersion + " 2008-07-13");
                    _theLogger.Info("CutType: " + cutType + " Dim: " + dimension, "KMA/B" + strKMA + " " + strKMB);
                }
            }
            return surface;
        }

        /// <summary>
        /// Falls back to "A" when the selected tab is none of the three named tabs; "A" matches no
        /// case in GetSurface, so such plate rows get surface 0.
        /// </summary>
        private string GetCutType()
        {
            string cutType = "A";
            switch (tcSpecInput.SelectedTab.Text)
            {
                case "Standardmaterial":
                    cutType = txtCuttingType.Text.ToUpper();
                    break;
                case "Rostfritt":
                    cutType = txtRfCuttingType.Text.ToUpper();
                    break;
                case "Aluminium":
                    cutType = txtAluCuttingType.Text.ToUpper();
                    break;
            }
            return cutType;
        }

        /// <summary>
        /// Filters the Spec table on profile, dimension, kvalitet and supplier, sorted on the
        /// theUnit column descending, so the highest value wins. theUnit is a column name and is
        /// used unescaped. No match, an empty value or a failing conversion gives 0, and an invalid
        /// filter or sort is logged and also gives 0.
        /// </summary>
        private float GetPricePerKg(string aProfil, string dimension, string kvalitet, string theUnit, string aLeverantor)
        {
            var price = 0F;
            var logExceptionally = false;
            var throwException = false;
            try
            {
                DataRow[] result = DsSpecInfo.Tables["Spec"].Select("profil = '" + EscapeSql(aProfil) + "' And dimension = '" + EscapeSql(dimension) + "' And kvalitet = '" + EscapeSql(kvalitet) + "' And leverantor = '" + EscapeSql(aLeverantor) + "'", theUnit + " DESC");
                try
                {
                    if (result.Any())
                    {

                        var priceStr = result.FirstOrDefault().Field<string>(theUnit);
                        if (!string.IsNullOrWhiteSpace(priceStr)) price = Parse.StringToFloat(priceStr);
                    }
                    else
                        price = 0;
                }
                catch (Exception)
                {
                    price = 0;
                }
                if (logExceptionally) { LogExceptionally(aProfil, dimension, kvalitet, aLeverantor, throwException); }
            }
            catch (Exception error)
            {
                _theLogger.Debug(error, Application.ProductVersion + " " + string.Format("Gick ej att hämta PrisPerKg för {0} {1} {2} unit: {3}.", aProfil, dimension, kvalitet, theUnit));
            }
            return price;
        }

        private void ShowResultButtonClick()
        {
            // GridToMm(false) runs first, so the list is in its expected state before the result
            // is built.
            GridToMm(false);
            PrepareResult();
        }

        private void PrepareResult()
        {
            // Groups are rebuilt only when the spec data changed; otherwise the groups already in
            // the specification object are kept.
            if (_dsSpecHasChanges)
            {
                string groupName;

                try
                {
                    // Old groups and optimizations are cleared so that rebuilt rows are not added
                    // on top of the previous ones.
                    if (_theSpecObject.thingGroupsArray.Count > 0)
                    {
                        _theSpecObject.thingGroupsArray.Clear();
                        _theSpecObject.optimizationsArray.Clear();
                    }
                }
                catch (Exception theException)
                {
                    // If clearing throws and the control is loaded, a second attempt clears only
                    // the groups.
                    if (_isLoaded)
                        _theSpecObject.thingGroupsArray.Clear();
                    _theLogger.Debug(theException, Application.ProductVersion);
                }

                // Default group, so rows that come before any "*" header still have a group to
                // join.
                groupName = "*";
                _theSpecObject.createThingGroup(groupName, false);

                foreach (ListViewItem li in listViewSpec.Items)
                {
                    // A "*" row starts a new group; every following row joins it until the next
                    // "*" row.
                    if (li.Text.StartsWith("*"))
                    {
                        groupName = li.Text;
                        _theSpecObject.createThingGroup(groupName, false);
                    }
                    else if (li.Text.StartsWith("^"))
                    {
                        // Takes machine fields from sub-items 1, 3, 4, 6, 7 and 14 in that order;
                        // these must match the list view's column layout.
                        AddMachine(groupName, li.SubItems[1].Text, li.SubItems[3].Text, li.SubItems[4].Text, li.SubItems[6].Text, li.SubItems[7].Text, li.SubItems[14].Text);
                    }
                    else if (li.Text.StartsWith("~"))
                    {
                        AddOwn(groupName, li.SubItems[1].Text, li.SubItems[2].Text, li.SubItems[3].Text, li.SubItems[4].Text, li.SubItems[11].Text, li.SubItems[12].Text, li.SubItems[13].Text, li.SubItems[14].Text);
                    }
                    else
                    {
                        // An empty category is logged with the query text that failed and replaced
                        // by "UNKNOWN", so the row is still added.
                        string getSteelCategory = GetSteelCategory(li.SubItems[1].Text);
                        if (string.IsNullOrWhiteSpace(getSteelCategory))
                        {
                            _theLogger.Info(@"Gick ej att hämta kategori -- " + 
                                string.Format(@"SELECT TOP 1 kategori FROM SpecData WHERE profil = '{0}' AND kategori <> ''", li.SubItems[1].Text), Application.ProductVersion);
                            getSteelCategory = "UNKNOWN";
                        }
                        DataRow thingRow = MakeListViewRowDataRow(li);
                        _theSpecObject.addThingToGroup(groupName, thingRow, getSteelCategory);
                    }
                }
            }

            // Recalculates when the data changed, or when the spec was loaded and _hasReturned is
            // false.
            if (_dsSpecHasChanges || (_isLoaded && !_hasReturned))
            {
                AddGridPaintsToObject();
                AddToSpecData();
                // _hasReturned is saved before ShowResult, which resets it, so ModifiedMiscCost2
                // runs only when it was false before this pass.
                var toggle = _hasReturned;

                ShowResult();
                if (!toggle)
                {
                    ModifiedMiscCost2();
                }

                UpdateHourCosts("waste");
                PrintShippingCost();
                UpdateHourCosts("shipping");
            }

            // Switches to the result panel whenever _showResultGUI is set, whether or not anything
            // was recalculated.
            if (_showResultGUI)
            {
                panelSpec.Visible = false;
                panelResult.BringToFront();
                panelResult.Visible = true;
            }
        }

        /// <summary>
        /// Wraps a list row in a DataRow of a new 16-column table; the row is never added to that
        /// table's Rows.
        /// </summary>
        private DataRow MakeListViewRowDataRow(ListViewItem li)
        {
            var rowTable = new DataTable();
            DataRow rowItem = null;
            var rowArray = new String[16];
            try
            {
                //Make Table
                rowTable.Columns.Add(); //0
                rowTable.Columns.Add(); //1
                rowTable.Columns.Add(); //2
                rowTable.Columns.Add(); //3
                rowTable.Columns.Add(); //4
                rowTable.Columns.Add(); //5
                rowTable.Columns.Add(); //6
                rowTable.Columns.Add(); //7
                rowTable.Columns.Add(); //8
                rowTable.Columns.Add(); //9
                rowTable.Columns.Add(); //10
                rowTable.Columns.Add(); //11
                rowTable.Columns.Add(); //12
                rowTable.Columns.Add(); //13
                rowTable.Columns.Add(); //14
                rowTable.Columns.Add(); //15
                //Row
                rowItem = rowTable.NewRow();

                rowArray[0] = li.SubItems[0].Text;
                rowArray[1] = li.SubItems[1].Text;
                rowArray[2] = li.SubItems[2].Text;
                rowArray[3] = li.SubItems[3].Text;
                rowArray[4] = li.SubItems[4].Text;
                rowArray[5] = li.SubItems[5].Text;
                rowArray[6] = li.SubItems[6].Text;
                rowArray[7] = li.SubItems[7].Text;
                rowArray[8] = li.SubItems[8].Text;
                rowArray[9] = li.SubItems[9].Text;
                rowArray[10] = li.SubItems[10].Text;
                rowArray[11] = li.SubItems[11].Text;
                rowArray[12] = li.SubItems[12].Text;
                rowArray[13] = li.SubItems[13].Text;
                rowArray[14] = li.SubItems[14].Text;
                // Sub-item 15 is skipped: position 15 takes sub-item 16. A list item with fewer
                // than 17 sub-items throws, which is logged, and the row is returned without
                // values.
                rowArray[15] = li.SubItems[16].Text;
                rowItem.ItemArray = rowArray;
            }
            catch (Exception error)
            {
                _theLogger.Debug(error);
            }
            return rowItem;
        }

        private void AddMachine(string groupName, string machineName, string machineTime, string amount, string putTime, string runningPutTime, string notes)
        {
            // The order of this array is the layout addMachineToObject receives.
            var mData = new[] { machineName, machineTime, amount, putTime, runningPutTime, notes };
            _theSpecObject.addMachineToObject(groupName, mData);
        }

        private void AddOwn(string groupName, string profile, string dimension, string length, string amount, string quality, string aWeight, string surface, string notes)
        {
            // Slots 0–8 hold the row fields, with amount stored in both slot 3 and slot 7; slots
            // 9–11 take the unit price, row price and addition, each formatted with two decimals
            // in the current culture.
            var ownDatas = new string[12]; // create an empty array
            ownDatas[0] = profile;
            ownDatas[1] = dimension;
            ownDatas[2] = length;
            ownDatas[3] = amount;
            ownDatas[4] = quality;
            ownDatas[5] = aWeight;
            ownDatas[6] = surface;
            ownDatas[7] = amount;
            ownDatas[8] = notes;

            string[] unitPrices = GetOwnUnitPrice(profile, dimension, quality);
            ownDatas[9] = string.Format("{0:N2}", Parse.StringToFloat(unitPrices[0]));
            // Example: length 6000, weight 120, price 50 and an addition of 10 % (0.1 here) give a
            // row price of 6000 and an addition of 600.
            float[] rowPrices = GetOwnRowPrice(length, amount, aWeight, unitPrices[0], unitPrices[1]);
            ownDatas[10] = string.Format("{0:N2}", rowPrices[0]);
            ownDatas[11] = string.Format("{0:N2}", rowPrices[1]);

            _theSpecObject.addOwnToObject(groupName, ownDatas);
        }

        /// <summary>
        /// Returns price and addition as strings, both "0" by default, and the addition as a
        /// fraction.
        /// </summary>
        private string[] GetOwnUnitPrice(string profile, string dimension, string quality)
        {
            var unitPrices = new[] { "0", "0" };
            try
            {
                var mySelect = "SELECT DISTINCT price, addition FROM Own WHERE profile = '" + EscapeSql(profile) + "' AND " +
                         "dimension = '" + EscapeSql(dimension) + "' AND " +
                         "quality = '" + EscapeSql(quality) + "'";
                // An empty or null dimension or quality is rendered as = '', so removing that
                // condition stops it filtering the Own rows.
                if (string.IsNullOrWhiteSpace(dimension))
                {
                    mySelect = mySelect.Replace(" AND dimension = ''", "");
                }
                if (string.IsNullOrWhiteSpace(quality))
                {
                    mySelect = mySelect.Replace(" AND quality = ''", "");
                }
                var myCommand = new OleDbCommand(mySelect, _theDbConn);
                // The shared connection is opened only when closed and is left open afterwards;
                // only the reader is closed.
                if (_theDbConn.State == ConnectionState.Closed)
                    _theDbConn.Open();
                OleDbDataReader myReader = myCommand.ExecuteReader();
                if (myReader != null)
                {
                    // Every returned row overwrites the previous one, so the last row wins.
                    while (myReader.Read())
                    {
                        if (string.IsNullOrWhiteSpace(myReader[0].ToString()))
                        {
                            unitPrices[0] = "0";
                            unitPrices[1] = "0";
                        }
                        else if (string.IsNullOrWhiteSpace(myReader[1].ToString()))
                        {
                            unitPrices[0] = myReader[0].ToString();
                            unitPrices[1] = "0";
                        }
                        else
                        {
                            unitPrices[0] = myReader[0].ToString();
                            // A stored addition of 25 becomes 0.25, written in the current
                            // culture's number format.
                            unitPrices[1] = (Parse.StringToFloat(myReader[1].ToString()) / 100).ToString(CultureInfo.CurrentCulture);
                        }
                    }
                    myReader.Close();
                }
                else
                {
                    _theLogger.Info("DataReader null in GetOwnUnitPrice", "1.2");
                }
            }
            catch (Exception error)
            {
                _theLogger.Debug(error, Application.ProductVersion);
                // After any failure the prices stay at "0" or at whatever was read before the
                // error, and the connections are closed.
                CloseConnections();
            }
            return unitPrices;
        }

        private float[] GetOwnRowPrice(string length, string amount, string aWeight, string unitPrice, string unitAddition)
        {
            var rowPrice = new float[2];
            try
            {
                // A positive length prices the row by weight; otherwise it is priced by amount. In
                // both cases the addition is a fraction of that price.
                if (Parse.StringToFloat(length.Replace(".", ",")) > 0)
                {
                    rowPrice[0] = Parse.StringToFloat(aWeight.Replace(".", ",")) * Parse.StringToFloat(unitPrice.Replace(".", ","));
                    rowPrice[1] = rowPrice[0] * Parse.StringToFloat(unitAddition.Replace(".", ","));
                }
                else
                {
                    rowPrice[0] = Parse.StringToFloat(amount.Replace(".", ",")) * Parse.StringToFloat(unitPrice.Replace(".", ","));
                    rowPrice[1] = rowPrice[0] * Parse.StringToFloat(unitAddition.Replace(".", ","));
                }
            }
            catch (Exception error)
            {
                _theLogger.Debug(error, "Length: " + length + " Amount: " + amount + " aWeight: " + aWeight + " UnitPrice: " + unitPrice + " UnitAddition: " + unitAddition);
            }
            return rowPrice;
        }

        /// <summary>
        /// Method takes the data in theSpecObject to fill the tables and other stuff on the spec control.
        /// </summary>
        private void ShowResult()
        {
            try
            {
                FillIncreaseGrid();

                // With a loaded spec and nothing changed, stored results are reused; only the
                // quantity discount for one supplier, when no discount is set, and
                // PrepareSandFdata, when the spec has not returned, are run.
                if (_isLoaded && !_dsSpecHasChanges && !_updatePrices)
                {
                    if (_theSpecObject.Supplier == "Selledor AB" && !HasSupplierDiscount())
                    {
                        CalculateKvantDiscount(true);
                    }
                    if (!_hasReturned) 
                    {
                        PrepareSandFdata();
                    }
                }
                else if (_dsSpecHasChanges || (_isLoaded && _dsSpecHasChanges) || _updatePrices)
                {
                    // Fresh arrays replace the stored ones in both this control and the
                    // specification object before the list view, discount and hours are
                    // recalculated.
                    _theSData = _theSpecData.getTheStringArray();
                    _theFData = _theSpecData.getTheFloatArray();
                    _theSpecObject.ResultFloats = _theFData;
                    _theSpecObject.ResultStrings = _theSData;
                    FillResultListView();
                    if (_theSpecObject.Supplier == "Selledor AB" && !HasSupplierDiscount())
                    {
                        CalculateKvantDiscount(false);
                    }
                    CalculateHours();
                }
                if (!_isLoaded || _dsSpecHasChanges)
                {
                    if (_theSpecObject.CuttingStandard != 4 && _theSpecObject.PriceCalculation)
                    {
                        // Processing slots 6 and 7 take the cut table prices for A and B, except
                        // when CuttingStandard is 4 or price calculation is off.
                        _theSpecObject.SetTheProcessingAry(6, _theSpecData.getCutTablePrice("A").ToString(CultureInfo.CurrentCulture));
                        _theSpecObject.SetTheProcessingAry(7, _theSpecData.getCutTablePrice("B").ToString(CultureInfo.CurrentCulture));
                    }
                }

                if (_dsSpecHasChanges || _isLoaded || _updatePrices)
                {
                    // Optimizer results are added to the spec data only when it reports beams; the
                    // totals update runs either way.
                    var opt = new CuttingOpt(_theSpecObject, velmeNixDatabasePath);
                    if (!opt.NoBeams)
                    {
                        _theSpecData.addOptArrayList(opt.GetOptBeams());
                        _theSpecData.addWasteArrayList(opt.GetOptWaste());
                        _theSpecData.addCutArrayList(opt.GetOptCutInfo());
                        _theSpecData.addOptGroups(opt.GetOptGroups());
                    }

                    UpdateTotals();
                    if (_theSpecObject.PriceCalculation)
                    {
                        // Steel price, shipping, result, discount and, for a paint system other
                        // than 2 with a positive paint cost, painting hours are recalculated only
                        // on changes or a price update.
                        if (_dsSpecHasChanges || _updatePrices)
                        {
                            UpdateSteelPriceIncludingDiscount();
                            SetShippingCost();
                            UpdateResult();
                            HandleDiscount(false);
                            if (_theSpecObject.PaintSystem != 2  && _theSpecObject.PaintTotalCost > 0)
                            {
                                CalculatePaintingStuff();
                            }
                        }
                        PrintShippingCost();
                        UpdateHourCosts("shipping");
                    }
                }

                FillPaintResultGrid();
                UpdatePaintDiscount();
                if (_theSpecObject.WasteCalculation == 1 && _dsSpecHasChanges)
                {
                    CalculateWaste();
                }
                if (_theSpecObject.WasteCalculation == 2 && _dsSpecHasChanges)
                {
                    try
                    {
                        // Hour-cost slot 2 is taken as a percentage of the total weight and
                        // multiplied by the amount in txtSpillStuff. Example: 5, a total weight of
                        // 1000 and 12 give 50 × 12 = 600, stored in result slot 7.
                        float spillStuff = Parse.StringToFloat(_theSpecObject.GetTheHourCostAry(2)) / 100 * _theSpecObject.TotalWeight;
                        spillStuff = spillStuff * Parse.StringToFloat(txtSpillStuff.Text);
                        lblSumWaste.Text = string.Format("{0:N2}", spillStuff);
                        _theSpecObject.SetTheResult(7, spillStuff.ToString(CultureInfo.CurrentCulture));
                    }
                    catch (Exception error)
                    {
                        _theLogger.Debug(error, Application.ProductVersion);
                    }
                }
                FillInResultData();
                FillMachineCost();
                FillOwn();
                UpdateProcessingCosts();

                FillMiscActivityGrid();
                FillMiscCostGrid();

                lblSubSum.Text = string.Format("{0:N2}", _theSpecData.getTotal());
                txtGivenSteelPrice.Text = _theSpecObject.grossistPrice.ToString(CultureInfo.CurrentCulture);
                txtResultDiscount.Text = _theSpecObject.Discount.ToString(CultureInfo.CurrentCulture);

                PrintShippingCost();

                rTxtNotes.Text = _theSpecObject.Notes;
            }
            catch (Exception error)
            {
                // An exception anywhere above, including an unmatched optimization group in
                // CalculateWaste, skips the remaining fill steps.
                _theLogger.Debug(error, Application.ProductVersion);
            }
            // Runs even after a caught exception, so the next call treats the data as unchanged.
            _dsSpecHasChanges = false;
            _hasReturned = false;
        }

        private bool HasSupplierDiscount()
        {
            // Any positive discount on the specification counts as a supplier discount and turns
            // off the quantity discount.
            return (_theSpecObject.Discount > 0);
        }

        /// <summary>
        /// Used to calculate the stall (transportation cost).
        /// </summary>
        /// <param name="isStraight">Detarmines if it's straight or bent/cut stuff</param>
        private void CalculateStall(bool isStraight)
        {
            // Four named suppliers add a fixed 200, and any other supplier adds 0.
            var stallAm = 0;
            float totalStall = 0;
            switch (_theSpecObject.Supplier)
            {
                case "Selledor AB": stallAm = 200; break;
                case "Stena Stål AB": stallAm = 200; break;
                case "Bröderna Edstrand AB": stallAm = 200; break;
                case "BE Group Sverige AB": stallAm = 200; break;
            }
            if (isStraight)
            {
                // Adds to the value already in slot 0 (straight) or slot 1, so each call raises it
                // again; for example 150 becomes 350.
                totalStall = stallAm + Parse.StringToFloat(_theSpecObject.GetTheProcessingAry(0));
                _theSpecObject.SetTheProcessingAry(0, totalStall.ToString(CultureInfo.CurrentCulture));
            }
            else
            {
                totalStall = stallAm + Parse.StringToFloat(_theSpecObject.GetTheProcessingAry(1));
                _theSpecObject.SetTheProcessingAry(1, totalStall.ToString(CultureInfo.CurrentCulture));
            }
        }
        
        /// <summary>
        /// Method is used to calculate the material cost for waste.
        /// </summary>
        private void CalculateWaste()
        {
            // Waste arrays and optimization groups are walked by the same index, so their order
            // must match.
            ArrayList arrWaste = _theSpecData.getWasteArray();
            float totalWaste = 0;
            var optIndex = 0;

            foreach (int[,] oneArray in arrWaste) //Loop throu every Optimzation waste Array and add to total
            {
                int resultOptIndex = GetResultIndexForOptimizationGroup(optIndex);
                // The waste is divided by 1000 before pricing. Example: 3000 of waste, a row
                // weighing 120 over 6000 (20 per 1000) and a price of 10 give 3 × 20 × 10 = 600
                // when pricing by weight, or 3 × 10 = 30 when SteelPriceKrm is set.
                int totalMeter = GetTotalWasteFromOptimizationGroup(oneArray);
                float weightValue = GetWeightPerLenghtValue(resultOptIndex);
                
                //Get the price (two diffrent ways, using krm or kg)
                float priceData = 0;
                priceData = Parse.StringToFloat(_theFData[resultOptIndex, 6].ToString());
                
                float theWastePrice = 0;
                if (_theSpecObject.SteelPriceKrm)
                {
                    float aTempData = totalMeter / 1000F;
                    if (priceData > 0)
                    {
                        theWastePrice = aTempData * priceData;
                    }
                }
                else
                {
                    theWastePrice = (totalMeter / 1000F * weightValue * priceData);
                }
                totalWaste += theWastePrice;
                
                optIndex++;
            }

            // The total goes into both hour-cost slot 2 and result slot 7.
            _theSpecObject.SetTheHourCostAry(2, totalWaste.ToString(CultureInfo.CurrentCulture));
            _theSpecObject.SetTheResult(7, totalWaste.ToString(CultureInfo.CurrentCulture));
        }

        /// <summary>
        /// This returns the index of the result array that correspond to the waste array for optimal cutting.
        ///
        /// </summary>
        /// <param name="optimizationIndex">The index of the optimization group</param>
        /// <returns>Returns the index of the result that corresponds to the regarded optimization result</returns>
        private int GetResultIndexForOptimizationGroup(int optimizationIndex)
        {
            // Matches the group to the first result row with equal profile, dimension and quality,
            // and throws InvalidOperationException when none matches.
            var optimizationResult = (OptimizationData) _theSpecData.getOptGroups()[optimizationIndex];

            string groupProfile = optimizationResult.Profile;
            string groupDimension = optimizationResult.Dimension;
            string groupQuality = optimizationResult.Quality;

            for (int index = 0; index <= _theSData.GetUpperBound(0); index++)
            {
                if (_theSData[index, 0] == groupProfile && _theSData[index, 1] == groupDimension && _theSData[index, 2] == groupQuality)
                {
                    return index;
                }
            }
            throw new InvalidOperationException("Källa till Optimeringsresultat kan inte hittas");
        }

        private float GetWeightPerLenghtValue(int index)
        {
            float weight = _theFData[index, 0];
            float length = _theFData[index, 2];
            // Weight per 1000 of length: a weight of 120 over 6000 gives 20. A zero length gives
            // infinity or NaN under float division.
            float weightPerLength = weight / length * 1000;
            return weightPerLength;
        }

        private static int GetTotalWasteFromOptimizationGroup(int[,] optimizationGroup)
        {
            var totalMeter = 0;
            // Adds column 0 of each row whose index is below GetUpperBound(0) and returns an int.
            for (int theInt = 0; theInt < optimizationGroup.GetUpperBound(0); theInt++)
            {
                totalMeter += optimizationGroup[theInt, 0];
            }
            return totalMeter;
        }

        /// <summary>
        /// Calculates the painting hours from the surface per meter of every row and the painting coefficient table.
        /// </summary>
        private void CalculatePaintingStuff()
        {
            // Does nothing unless the spec data changed, so painting hours stay at their stored
            // value otherwise.
            if (!_dsSpecHasChanges)
                return;

            string jTal = "";
            float totalPaintingHours = 0;
            try
            {
                for (int index = 0; index < listViewSpec.Items.Count; index++)
                {
                    ListViewItem item = listViewSpec.Items[index];
                    // Only rows with weight (12), surface (13), length (3) and amount (4) filled
                    // are counted.
                    if (!string.IsNullOrWhiteSpace(item.SubItems[12].Text) && !string.IsNullOrWhiteSpace(item.SubItems[13].Text) &&
                        !string.IsNullOrWhiteSpace(item.SubItems[3].Text) && !string.IsNullOrWhiteSpace(item.SubItems[4].Text))
                    {
                        float weight = Parse.StringToFloat(item.SubItems[12].Text);
                        float surface = Parse.StringToFloat(item.SubItems[13].Text);
                        float totalLength = Parse.StringToFloat(item.SubItems[3].Text) / 1000 * Parse.StringToFloat(item.SubItems[4].Text);
                        // Surface divided by the total metres of the row, (length / 1000) ×
                        // amount. Example: surface 6, length 6000 and amount 2 give 0.5, which
                        // falls in the "0.60" band because the bounds are strict.
                        float surfacePerMeter = surface / totalLength;

                        if (surfacePerMeter < 0.3)
                            jTal = "0.20";
                        else if (surfacePerMeter < 0.5)
                            jTal = "0.40";
                        else if (surfacePerMeter < 0.7)
                            jTal = "0.60";
                        else if (surfacePerMeter < 0.9)
                            jTal = "0.80";
                        else if (surfacePerMeter < 1.125)
                            jTal = "1.00";
                        else if (surfacePerMeter < 1.375)
                            jTal = "1.25";
                        else if (surfacePerMeter < 1.625)
                            jTal = "1.50";
                        else if (surfacePerMeter < 1.875)
                            jTal = "1.75";
                        else if (surfacePerMeter < 2.125)
                            jTal = "2.00";
                        else if (surfacePerMeter < 2.375)
                            jTal = "2.25";
                        else if (surfacePerMeter < 2.75)
                            jTal = "2.50";
                        else if (surfacePerMeter >= 2.75)
                            jTal = "3.00";

                        var theAdapter = new OleDbDataAdapter("SELECT koefficient FROM Malningskoefficient WHERE jtal = '" + jTal + "'", theSettingsConnection);
                        var theData = new DataSet();
                        if (theSettingsConnection.State == ConnectionState.Closed)
                            theSettingsConnection.Open();
                        theAdapter.Fill(theData, "jTalMTable");

                        if (theData.Tables["jTalMTable"].Rows.Count > 0)
                        {
                            // Hours are the coefficient divided by 1000 times the row weight; a
                            // jtal with no table row adds nothing.
                            float paintingHours = Parse.StringToFloat(theData.Tables["jTalMTable"].Rows[0][0]?.ToString()) / 1000 * weight;
                            totalPaintingHours += paintingHours;
                        }
                    }
                }
            }
            catch (Exception error)
            {
                _theLogger.Debug(error, Application.ProductVersion);
                CloseConnections();
            }
            // Written even after an exception, so a failure mid-loop stores only the hours summed
            // so far.
            _theSpecObject.SetTheHourCostAry(7, totalPaintingHours.ToString(CultureInfo.CurrentCulture));
        }

        /// <summary>
        /// Calculate manufacturing and montage hours (arbetstimmar) using the price index table data.
        /// </summary>
        private void CalculateHours()
        {
            try
            {
                float totalSteelCutManufacturingTime = 0;
                float totalSteelCutWithLimitesManufacturingTime = 0;

                // The loop covers every result row, but each row is processed only when a
                // PriceIndex is set.
                _theLogger.Info(string.Format("CalculateHours() _theSData.GetUpperBound(0) = {0}", _theSData.GetUpperBound(0)));
                for (int row = 0; row <= _theSData.GetUpperBound(0); row++)
                {
                    if (_theSpecObject.PriceIndex != 0)
                    {
                        var specWeightPerMeter = 0F;
                        var kgPerMeterLimit = 0;
                        // Overwrites the shared _steelCategory field, which GetSurface later
                        // reads.
                        _steelCategory = GetSteelCategory(_theSData[row, 0]);

                        var view = new DataView(DsSpecInfo.Tables["Spec"]) { Sort = "profil, dimension" };
                        DataRowView[] rows;
                        if (_steelCategory.ToUpper().StartsWith("PLÅT"))
                        {
                            string dim = "";
                            
                            // Plate dimensions are cut to the text before the first '*' or 'ø'
                            // when that sign is not the first character; for example "10*1500" is
                            // looked up as "10".
                            if (_theSData[row, 1].IndexOf("*") > 0)
                            {
                                dim = _theSData[row, 1].Substring(0, _theSData[row, 1].IndexOf("*"));
                            }
                            else if (_theSData[row, 1].IndexOf("ø") > 0)
                            {
                                dim = _theSData[row, 1].Substring(0, _theSData[row, 1].IndexOf("ø"));
                            }

                            // FindRows relies on the view's sort by profil, dimension and needs a
                            // key for both; the first hit supplies kgperm.
                            rows = view.FindRows(new[] { _theSData[row, 0] ?? "", dim ?? "" });
                        }
                        else
                        {
                            rows = view.FindRows(new[] { _theSData[row, 0] ?? "", _theSData[row, 1] ?? "" });
                        }

                        if (rows.Length > 0)
                            specWeightPerMeter = Parse.StringToFloat(rows[0]["kgperm"].ToString().Replace(".", ","));
                        else
                            specWeightPerMeter = 0F;

                        // kg per metre is rounded to the nearest band of 10 and capped at 130; for
                        // example 22 becomes 20 and 140 becomes 130. A missing row gives 0 and
                        // band 10.
                        if (specWeightPerMeter < 15)
                            kgPerMeterLimit = 10;
                        else if (specWeightPerMeter < 25)
                            kgPerMeterLimit = 20;
                        else if (specWeightPerMeter < 35)
                            kgPerMeterLimit = 30;
                        else if (specWeightPerMeter < 45)
                            kgPerMeterLimit = 40;
                        else if (specWeightPerMeter < 55)
                            kgPerMeterLimit = 50;
                        else if (specWeightPerMeter < 65)
                            kgPerMeterLimit = 60;
                        else if (specWeightPerMeter < 75)
                            kgPerMeterLimit = 70;
                        else if (specWeightPerMeter < 85)
                            kgPerMeterLimit = 80;
                        else if (specWeightPerMeter < 95)
                            kgPerMeterLimit = 90;
                        else if (specWeightPerMeter < 105)
                            kgPerMeterLimit = 100;
                        else if (specWeightPerMeter < 115)
                            kgPerMeterLimit = 110;
                        else if (specWeightPerMeter < 125)
                            kgPerMeterLimit = 120;
                        else if (specWeightPerMeter < 135)
                            kgPerMeterLimit = 130;
                        else if (specWeightPerMeter >= 135)
                            kgPerMeterLimit = 130;

                        // The table name carries the price index number, e.g. Prisindex3 for index
                        // 3.
                        var theAdapter = new OleDbDataAdapter("SELECT tillverkning, montering FROM Prisindex" + _theSpecObject.PriceIndex + " WHERE jtal = '" + kgPerMeterLimit + "'", theSettingsConnection);
                        var theData = new DataSet();
                        if (theSettingsConnection.State == ConnectionState.Closed)
                            theSettingsConnection.Open();
                        theAdapter.Fill(theData, "jTalTable");

                        if (rbMontageYes.Checked)
                        {
                            // Rows[0] throws when the band has no table row; the catch then logs
                            // the error, closes the connections and skips storing both totals.
                            float montageHours = Parse.StringToFloat(theData.Tables["jTalTable"].Rows[0][1].ToString()) / 1000 * _theFData[row, 0];
                            totalSteelCutWithLimitesManufacturingTime += montageHours;
                        }
                        else
                        {
                            totalSteelCutWithLimitesManufacturingTime = 0;
                        }

                        // Manufacturing hours are the tillverkning value divided by 1000 times the
                        // result row's weight in column 0.
                        float manufacturingHours = Parse.StringToFloat(theData.Tables["jTalTable"].Rows[0][0].ToString()) / 1000 * _theFData[row, 0];
                        totalSteelCutManufacturingTime += manufacturingHours;
                    }
                }

                // Slot 0 always takes the manufacturing total; slot 1 takes the montage total only
                // when Montage is set, or when the spec is loaded and has changes.
                _theSpecObject.SetTheHourCostAry(0, totalSteelCutManufacturingTime.ToString(CultureInfo.CurrentCulture));
                if (_theSpecObject.Montage || (_isLoaded && _dsSpecHasChanges))
                {
                    _theSpecObject.SetTheHourCostAry(1, totalSteelCutWithLimitesManufacturingTime.ToString(CultureInfo.CurrentCulture));
                }
            }
            catch (Exception error)
            {
                _theLogger.Debug(error, Application.ProductVersion);
                CloseConnections();
            }
        }

    }
}
