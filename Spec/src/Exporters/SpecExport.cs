using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using ClosedXML.Excel;
using Util;
using Spec.Models;

namespace Spec.Exporters
{
    /// <summary>
    /// Writes the cost summary and the spec list to Excel files in the spec folder and opens them.
    /// </summary>
    public class SpecExport
    {
        private readonly string _folder;

        public SpecExport(string specificationFilePath)
        {
            // An existing file path is reduced to its folder. Any other value, including an
            // existing directory, is used as the folder itself.
            _folder = File.Exists(specificationFilePath) ? Path.GetDirectoryName(specificationFilePath) : specificationFilePath;
        }

        public void ExportCostSummary(SummaryReport report)
        {
            using (var wb = new XLWorkbook())
            {
                var ws = wb.Worksheets.Add("Kostnadssammandrag");
                ws.Cell(1, 1).SetValue(Parse.NumberOrText(report.ObjectName));
                ws.Cell(2, 1).SetValue(Parse.NumberOrText(report.Company));
                ws.Cell(3, 1).SetValue(Parse.NumberOrText(report.Date));
                // Row 4 stays empty between the header lines and the first section.
                int row = 5;
                // The list order is the order in which the sections appear in the sheet.
                var sections = new List<KeyValuePair<string, IEnumerable<IItem>>>
                {
                    Section(report.ProductSection), Section(report.OwnProductSection), Section(report.MachineSection),
                    Section(report.ProcessingSection), Section(report.ManufacuringSection), Section(report.MountingSection),
                    Section(report.PaintSection), Section(report.MiscSection)
                };
                foreach (var section in sections)
                {
                    // Each section has its name on one row, its items below, then one blank row. A
                    // section starting at row 5 with two items fills rows 5 to 7, leaves 8 empty,
                    // and the next one starts at 9.
                    ws.Cell(row++, 1).Value = section.Key;
                    foreach (var item in section.Value)
                    {
                        ws.Cell(row, 1).SetValue(Parse.NumberOrText(item.Name));
                        ws.Cell(row++, 2).Value = item.Cost;
                    }
                    row++;
                }
                // The total is the report's own figure, not a sum of the cells above.
                ws.Cell(row, 1).Value = "Totalt";
                ws.Cell(row, 2).Value = report.TotalCost;
                SaveAndOpen(wb, "Kostnadssammandrag.xlsx");
            }
        }

        public void ExportDataGrid(ListView.ListViewItemCollection items, string header, string footer)
        {
            using (var wb = new XLWorkbook())
            {
                var ws = wb.Worksheets.Add("Specifikation");
                int row = 1;
                // With an empty header, the first item goes on row 1.
                if (header.Length > 0) ws.Cell(row++, 1).SetValue(Parse.NumberOrText(header));
                foreach (ListViewItem item in items)
                {
                    for (int col = 0; col < item.SubItems.Count; col++)
                        ws.Cell(row, col + 1).SetValue(Parse.NumberOrText(item.SubItems[col].Text));
                    row++;
                }
                // The footer goes on the row right after the last item, with no gap.
                if (footer.Length > 0) ws.Cell(row, 1).SetValue(Parse.NumberOrText(footer));
                SaveAndOpen(wb, "Specifikation.xlsx");
            }
        }

        /// <summary>
        /// Items come before addons, and both are listed under the section name.
        /// </summary>
        private static KeyValuePair<string, IEnumerable<IItem>> Section<T>(ReportSection<T> section) where T : IItem, new()
        {
            var items = new List<IItem>();
            foreach (var item in section.Items) items.Add(item);
            foreach (var addon in section.Addons) items.Add(addon);
            return new KeyValuePair<string, IEnumerable<IItem>>(section.Name, items);
        }

        private void SaveAndOpen(XLWorkbook wb, string fileName)
        {
            string path = Path.Combine(_folder, fileName);
            wb.SaveAs(path);
            // Process.Start opens the saved file with the application associated with its
            // extension.
            Process.Start(path);
        }
    }
}
