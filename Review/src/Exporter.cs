namespace Review
{
    using ClosedXML.Excel;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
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
            // The time stamp runs to the second, so exports in different seconds get separate
            // files. Two exports in the same second share a name.
            string fileName = Path.Combine(RegistryHelper.GetValue("ProgramData", RegKey.Paths), "Plåtlista " + DateTime.Now.ToString("yyyy-MM-dd HHmmss") + ".xlsx");
            using (var workbook = new XLWorkbook())
            {
                var sheet = workbook.AddWorksheet("Plåtlista");
                string[] labels = { "Arbetsorder", "Leveranstid", "Kund", "Anmärkning" };
                // Labels fill A1 to A4, with their values in column B. workOrderData must hold at
                // least four entries in this order.
                for (int i = 0; i < labels.Length; i++)
                {
                    sheet.Cell(i + 1, 1).Value = labels[i];
                    sheet.Cell(i + 1, 2).SetValue(Parse.NumberOrText(workOrderData[i]));
                }

                // Headers go in row 6, leaving row 5 empty. Plate rows start at row 7.
                string[] headers = { "LITTRA", "PROFIL", "DIMENSION", "LÄNGD", "ANTAL", "KVALITET", "KAPTYP", "A", "B", "ANMÄRKNING" };
                for (int i = 0; i < headers.Length; i++)
                {
                    sheet.Cell(6, i + 1).Value = headers[i];
                }
                sheet.Row(6).Style.Font.Bold = true;

                int rowNr = 7;
                foreach (SpecRow row in plateRows)
                {
                    sheet.Cell(rowNr, 1).SetValue(Parse.NumberOrText(row.Littra));
                    sheet.Cell(rowNr, 2).SetValue(Parse.NumberOrText(row.Profile));
                    sheet.Cell(rowNr, 3).SetValue(Parse.NumberOrText(row.Dimension));
                    sheet.Cell(rowNr, 4).Value = row.Length;
                    sheet.Cell(rowNr, 5).Value = row.Quantity;
                    sheet.Cell(rowNr, 6).SetValue(Parse.NumberOrText(row.Quality));
                    sheet.Cell(rowNr, 7).SetValue(Parse.NumberOrText(row.K));
                    sheet.Cell(rowNr, 8).SetValue(Parse.NumberOrText(row.KMA));
                    sheet.Cell(rowNr, 9).SetValue(Parse.NumberOrText(row.KMB));
                    sheet.Cell(rowNr, 10).SetValue(Parse.NumberOrText(row.Remark));
                    rowNr++;
                }
                workbook.SaveAs(fileName);
            }
            // Runs after the workbook is disposed, so the saved file opens with the program
            // associated with .xlsx.
            Process.Start(fileName);
        }
    }
}
