namespace Review
{
    using ClosedXML.Excel;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using Util;
    using VelmeNix.SpecObject;

    /// <summary>
    /// Writes the plate cut list to an Excel file in the program data folder and opens it. The
    /// work order data comes in the order work order, delivery time, customer, note.
    /// </summary>
    public class Exporter
    {
        public void ExportPlateList(List<SpecRow> plateRows, List<string> workOrderData)
        {
            string fileName = Path.Combine(RegistryHelper.GetValue("ProgramData", RegKey.Paths), "Plåtlista " + DateTime.Now.ToString("yyyy-MM-dd HHmmss") + ".xlsx");
            using (var workbook = new XLWorkbook())
            {
                var sheet = workbook.AddWorksheet("Plåtlista");
                string[] labels = { "Arbetsorder", "Leveranstid", "Kund", "Anmärkning" };
                for (int i = 0; i < labels.Length; i++)
                {
                    sheet.Cell(i + 1, 1).Value = labels[i];
                    Put(sheet.Cell(i + 1, 2), workOrderData[i]);
                }

                string[] headers = { "LITTRA", "PROFIL", "DIMENSION", "LÄNGD", "ANTAL", "KVALITET", "KAPTYP", "A", "B", "ANMÄRKNING" };
                for (int i = 0; i < headers.Length; i++)
                {
                    sheet.Cell(6, i + 1).Value = headers[i];
                }
                sheet.Row(6).Style.Font.Bold = true;

                int rowNr = 7;
                foreach (SpecRow row in plateRows)
                {
                    Put(sheet.Cell(rowNr, 1), row.Littra);
                    Put(sheet.Cell(rowNr, 2), row.Profile);
                    Put(sheet.Cell(rowNr, 3), row.Dimension);
                    sheet.Cell(rowNr, 4).Value = row.Length;
                    sheet.Cell(rowNr, 5).Value = row.Quantity;
                    Put(sheet.Cell(rowNr, 6), row.Quality);
                    Put(sheet.Cell(rowNr, 7), row.K);
                    Put(sheet.Cell(rowNr, 8), row.KMA);
                    Put(sheet.Cell(rowNr, 9), row.KMB);
                    Put(sheet.Cell(rowNr, 10), row.Remark);
                    rowNr++;
                }
                workbook.SaveAs(fileName);
            }
            Process.Start(fileName);
        }

        /// <summary>A number in the current culture goes in as a number, other text as text.</summary>
        private static void Put(IXLCell cell, object value) =>
            cell.SetValue(double.TryParse(value as string, NumberStyles.Number, CultureInfo.CurrentCulture, out double number) ? number : value);
    }
}
