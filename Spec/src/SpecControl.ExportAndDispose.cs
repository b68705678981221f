/*
 * Handles the control's Excel export, keeps a group box centred at the bottom on resize, works out
 * the final steel price after a discount, opens the import dialog, looks up a steel profile's
 * category and disposes of components. The export builds the report once on first use and resets
 * the same instance on later clicks. The price update writes its result both to result slot 0 of
 * the shared spec object and to the total label. The category lookup filters the "Spec" table of
 * the info data set by profile and by the spec object's current supplier.
 */
using Microsoft.ApplicationInsights;
using Microsoft.ApplicationInsights.DataContracts;
using NLog;
using VelmeNix.SpecObject;
using Util;
using Spec.Exporters;
using Spec.Models;
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Spec
{
    public partial class SpecControl : UserControl
    {
        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            try
            {
                // The wait cursor is restored only when the export completes; both catch blocks
                // leave it as it is.
                Cursor.Current = Cursors.WaitCursor;
                if (report == null)
                {
                    report = BuildReport();
                }
                else
                {
                    report.Reset();
                }
                new SpecExport(this.specificationFilePath).ExportCostSummary(this.report);
                
                Cursor.Current = Cursors.Default;
            }
            catch (System.Runtime.InteropServices.COMException comException)
            {
                _theLogger.Debug(comException);
                MessageBox.Show(this, @"Ett fel uppstod vid användning av Excel, Kontrollera att Microsoft Excel är korrekt installerad.", "Excel fel", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception exception)
            {
                _theLogger.Debug(exception);
            }
        }

        private void panelOpenPreview_Resize(object sender, EventArgs e)
        {
            int locationX = this.Width / 2;
            int locationy = this.Height;
            // Centres the group box horizontally and places its top 55 px above the control's
            // bottom edge, e.g. Width 800 and box width 200 give X = 300.
            groupBox2.Location = new System.Drawing.Point(locationX - (groupBox2.Width / 2), locationy - 55);
        }

        private void gbMain_SizeChanged(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Slutpriset med rabatt uträknas.
        /// </summary>
        private void UpdateSteelPriceIncludingDiscount()
        {

            try
            {
                // Ifall vi har grossistpriset använder vi det som totalpris
                if (_theSpecObject.grossistPrice == 0f)
                {
                    // Runs only when result slot 0 already holds text and the discount field
                    // parses to a value from 0 to 100.
                    if (!String.IsNullOrWhiteSpace(_theSpecObject.GetTheResult(0)) && !string.IsNullOrWhiteSpace(txtResultDiscount.Text) && Parse.StringToFloat(txtResultDiscount.Text) >= 0 && Parse.StringToFloat(txtResultDiscount.Text) <= 100)
                    {
                        float discount = 0;
                        float totalPrice = _theSpecData.getTotal();

                        if (HasSupplierDiscount())
                        {

                            // A percentage discount applies when the supplier has one, e.g. total
                            // 1000 at Discount 15 gives 1000 - 150 = 850.
                            discount = totalPrice - (totalPrice * (_theSpecObject.Discount / 100f));
                        }
                        else if (_theSpecObject.Supplier == "Selledor AB" && !HasSupplierDiscount())
                        {
                            // One named supplier without a percentage discount takes a fixed
                            // amount off instead, e.g. 1000 - 200 = 800.
                            discount = totalPrice - _theSpecObject.OrderDiscount;
                        }
                        else
                        {
                            // Any other supplier gets the undiscounted total, and a nonzero order
                            // discount is only logged.
                            discount = totalPrice;
                            if (_theSpecObject.OrderDiscount > 0)
                            {

                                _theLogger.Info(String.Format("ERROR! Discount on misc supplier. {0}, Supplier: {1}", _theSpecObject.OrderDiscount, _theSpecObject.Supplier), Application.ProductVersion);
                            }
                        }
                        // Negativt pris eller produktlista skadad..
                        if (discount < 0)
                        {
                            _theLogger.Info(String.Format("File seriously damaged. txtResultDiscount_TextChanged {0}, {1}", totalPrice, _theSpecObject.OrderDiscount), Application.ProductVersion);
                        }
                        _theSpecObject.SetTheResult(0, string.Format("{0:N2}", discount));
                        lblTotalResult.Text = String.Format("{0:N2}", discount);
                        _theSpecObject.SetTheResult(0, lblTotalResult.Text);
                    }

                }
                else
                {
                    // A nonzero wholesale price is shown as it is and skips the discount logic;
                    // result slot 0 is not updated here.
                    lblTotalResult.Text = _theSpecObject.grossistPrice.ToString();

                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }
       
        
        private void btnTeklaImport_Click(object sender, EventArgs e)
        {
            var td = new Importers.Tekla.TeklaImporter(this, this.listViewSpec, _telemetryClient);
            td.ShowDialog();
        }

        private string GetSteelCategory(string profile)
        {
            try
            {

                DataTable myTable = DsSpecInfo.Tables["Spec"];

                // Both values go through quote escaping so that a quote inside them does not end
                // the filter string early.
                string expression = "profil = '" + EscapeFilterValue(profile) + "'";
                expression += " And kategori <> ''";
                expression += " And leverantor = '" + EscapeFilterValue(_theSpecObject.Supplier) + "'";

                DataRow[] drResult = myTable.Select(expression);

                if (drResult.Any())
                {
                    // Only the first matching row is used when several match.
                    return drResult.First().Field<string>("kategori");
                }
                else
                {
                    _theLogger.Debug("Kategori saknas för profil: " + profile);
                    return "Övrigt";
                }
            }
            catch (Exception ex)
            {
                _theLogger.Debug(ex);
                // Errors, such as a missing "Spec" table, give the same fallback category as a
                // lookup with no match.
                return "Övrigt";
            }
        }

        private static string EscapeFilterValue(string value)
        {
            // Doubling single quotes is how a DataTable filter expression escapes them, e.g.
            // O'Neil becomes O''Neil. A null input returns null, which the concatenation turns
            // into an empty value.
            return value == null ? null : value.Replace("'", "''");
        }

        protected override void Dispose(bool disposing)
        {
            // The managed components are released only when disposing is true, not from a
            // finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
