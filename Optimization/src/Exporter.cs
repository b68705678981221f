/*
 * Turns a cut list or a list of purchase rows into a one-sheet Excel workbook, saves it under a
 * fixed file name in the folder given at construction, and passes the path to Process.Start. Both
 * exports write their cells through WriteRow, which numbers columns from 1 and sets bold for the
 * whole row. Both then finish in Save, which fits the first sheet's column widths to their
 * contents before saving.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using ClosedXML.Excel;
using Util;

namespace Optimization
{
    /// <summary>
    /// Writes the cut list and the purchase list as Excel workbooks in the project folder and
    /// opens them.
    /// </summary>
    public class Exporter
    {
        private readonly string _folder;

        public Exporter(string projectFolder)
        {
            _folder = projectFolder;
        }

        public void ExportCutList(CutList list)
        {
            using (var book = new XLWorkbook())
            {
                IXLWorksheet sheet = book.Worksheets.Add("Kaplista");
                // Row 1 holds the company name, and the four heading pairs below fill rows 2 to 5,
                // with the label in column A and the value in column B.
                int row = 1;
                sheet.Cell(row++, 1).Value = list.Company;
                foreach (string[] head in new[]
                {
                    new[] { "Arbetsorder", list.WorkOrder }, new[] { "Kund", list.Customer },
                    new[] { "Leveranstid", list.DeliveryTime }, new[] { "Notering", list.Note }
                })
                {
                    sheet.Cell(row, 1).Value = head[0];
                    sheet.Cell(row++, 2).Value = head[1];
                }
                foreach (ListGroup group in list.TheListGroups)
                {
                    // Leaves one empty row before each group, so the first group header lands on
                    // row 7 after the five heading rows.
                    row++;
                    WriteRow(sheet, row++, true, group.Amount + " st", group.Profile, group.Dimension, group.Quality,
                        "Lagerbalk: " + group.StoredBeam + "mm", "Sågbredd: " + group.SawWidth + "mm",
                        "Övermått: " + group.OverMeasure + "mm", "Spillbit: " + group.WastePart + "mm");
                    WriteRow(sheet, row++, true, "Littra", "Antal", "Totalt", "Längd", "Kaptyp", "Vinkel", "KMA", "KMB", "Kommentar");
                    foreach (ListRow r in group.TheListRows)
                        WriteRow(sheet, row++, false, r.Littra, r.Amount, r.Total, r.Length, r.CutType, r.Angle, r.Kma, r.Kmb, r.ExternalData);
                }
                Save(book, "Kaplista.xlsx");
            }
        }

        /// <summary>
        /// Each row holds profile, dimension, quality, length, quantity, revised quantity, total
        /// weight and weight per metre.
        /// </summary>
        public void ExportPurchaseList(List<string[]> rows)
        {
            using (var book = new XLWorkbook())
            {
                IXLWorksheet sheet = book.Worksheets.Add("Inköpslista");
                WriteRow(sheet, 1, true, "Profil", "Dimension", "Kvalitet", "Längd", "Antal", "Rev. antal", "Vikt (kg)", "kg/m");
                // Data starts on row 2 under the heading; every row must hold at least eight
                // entries, since indexes 0 to 7 are read.
                for (int i = 0; i < rows.Count; i++)
                    WriteRow(sheet, i + 2, false, rows[i][0], rows[i][1], rows[i][2], rows[i][3], rows[i][4], rows[i][5], rows[i][6], rows[i][7]);
                Save(book, "Inköpslista.xlsx");
            }
        }

        private static void WriteRow(IXLWorksheet sheet, int row, bool bold, params object[] values)
        {
            // ClosedXML columns are 1-based, so values[0] goes to column A.
            for (int i = 0; i < values.Length; i++)
                sheet.Cell(row, i + 1).SetValue(Parse.NumberOrText(values[i]));
            sheet.Row(row).Style.Font.Bold = bold;
        }

        private void Save(XLWorkbook book, string fileName)
        {
            string path = Path.Combine(_folder, fileName);
            // Only the first worksheet is sized, which covers both exports because each adds a
            // single sheet.
            book.Worksheets.Worksheet(1).Columns().AdjustToContents();
            book.SaveAs(path);
            Process.Start(path);
        }
    }
}
