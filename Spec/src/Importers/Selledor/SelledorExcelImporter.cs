/*
 * Turns spreadsheet rows into SelledorItem records, each filled in from a lookup DataTable that is
 * given at construction. Convert walks the range from its second entry and reports progress to the
 * BackgroundWorker. It hands each row to SplitLineAndHandleSegments, which reads fixed columns,
 * checks length and amount, then calls FillItemWithVelmeNixValues to look up the article and
 * compute weight and surface. Rows rejected with SelledorException are collected with their
 * messages in an instance dictionary, which is returned alongside the items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using Microsoft.Office.Interop.Excel;

namespace Spec.Importers.Selledor
{
    public class SelledorExcelImporter
    {
        /// <summary>
        /// Queried by its artikelnr column; profile, dimension, quality, weight per meter and
        /// surface per meter are read by position 1, 2, 4, 6 and 10.
        /// </summary>
        private readonly DataTable _dataTable;

        private readonly Dictionary<int, string> _failedLines = new Dictionary<int, string>();

        public SelledorExcelImporter(DataTable dataTable)
        {
            _dataTable = dataTable;
        }

        public SelledorResponse Convert(Range rangeRows, ref BackgroundWorker bg)
        {
            var item = new List<SelledorItem>();


            var rowCount = rangeRows.Count;
            for (var i = 1; i <= rowCount; i++)
            {
                // Bumping i on the first pass starts the loop at the second entry, skipping the
                // header row.
                if (i == 1)
                {
                    i++;
                }

                // Percent done, rounded up: row 2 of 40 reports ceil(5.0) = 5, and the last row
                // reports 100.
                bg.ReportProgress((int)Math.Ceiling(((double)i / (double)rowCount) * 100.0));

                try
                {
                    item.Add(SplitLineAndHandleSegments(rangeRows[i]));
                }
                catch (SelledorException ex)
                {
                    // Only SelledorException is recorded, keyed by row number minus the header
                    // (sheet row 5 becomes 4); any other exception ends the whole import.
                    _failedLines.Add(i - 1, ex.Message);
                }
            }

            return new SelledorResponse
            {
                SelledorItems = item,
                FailedLines = _failedLines
            };
        }

        private SelledorItem SplitLineAndHandleSegments(Range row)
        {
            var articleNumber_l = row.Cells[1, 5].Value2;
            var length_l = row.Cells[1, 11].Value2;
            var amount_l = row.Cells[1, 8].Value2;
            var cutType_l = row.Cells[1, 19].Value2;
            var cutAngleA_l = row.Cells[1, 20].Value2;
            var cutAngleB_l = row.Cells[1, 21].Value2;
            var externalData_l = row.Cells[1, 4].Value2;

            
            SelledorItem item;

            // Empty cells become empty strings. Length has its dots stripped before parsing and is
            // rounded up to a whole number, so the text 1.250 becomes 1250 and a value parsing to
            // 1250.2 becomes 1251.
            var temporaryItem = new SelledorItem
            {
                ArticleNumber = articleNumber_l == null ? "" : articleNumber_l.ToString(),
                Length = length_l == null ? "" : ((int)Math.Ceiling(float.Parse(length_l.ToString().Replace(".", "")))).ToString(),
                Amount = amount_l == null ? "" : amount_l.ToString(),
                CutType = cutType_l == null ? "" : cutType_l.ToString(),
                CutAngleA = cutAngleA_l == null ? "" : cutAngleA_l.ToString(),
                CutAngleB = cutAngleB_l == null ? "" : cutAngleB_l.ToString(),
                ExternalData = externalData_l == null ? "" : externalData_l.ToString()
            };

            item = temporaryItem;

            // An empty or non-positive length or amount throws SelledorException, so Convert
            // records the row instead of adding it.
            if (item.Length == "" || float.Parse(item.Length) <= 0)
            {
                throw new SelledorException("Artikel " + item.ArticleNumber + " saknar längd.");
            }

            if (item.Amount == "" || float.Parse(item.Amount) <= 0)
            {
                throw new SelledorException("Artikel " + item.ArticleNumber + " saknar antal.");
            }

            FillItemWithVelmeNixValues(ref item);

            return item;
        }

        private void FillItemWithVelmeNixValues(ref SelledorItem item)
        {
            // The article number is prefixed with TI- and its single quotes are doubled to keep
            // the filter valid, so O'K gives artikelnr = 'TI-O''K'.
            var s = "artikelnr = 'TI-" + (item.ArticleNumber ?? "").Replace("'", "''") + "'";
            var r = _dataTable.Select(s);

            if (r.Length == 0)
            {
                throw new SelledorException("Artikel " + item.ArticleNumber + " hittades ej i VelmeNixs databas.");
            }

            // Only the first matching row is used.
            item.Profile = r[0][1].ToString();
            item.Dimension = r[0][2].ToString();
            item.Quality = r[0][4].ToString();

            try
            {
                // Weight is amount times length in meters times weight per meter: 4 pieces of 2500
                // at 1.5 give 4 * 2.5 * 1.5 = 15. The result is written with a decimal comma, so
                // 7.5 becomes 7,5.
                var weightPerMeter = float.Parse(r[0][6].ToString().Replace(".", ","));
                item.VelmeNixWeight = ((int.Parse(item.Amount) * (float.Parse(item.Length) / 1000) * weightPerMeter))
                    .ToString(CultureInfo.InvariantCulture)
                    .Replace(".", ",");
                // Surface uses the same formula with the per-meter value from column 10.
                var surfacePerMeter = float.Parse(r[0][10].ToString().Replace(".", ","));
                item.VelmeNixSurface = ((int.Parse(item.Amount) * (float.Parse(item.Length) / 1000) * surfacePerMeter))
                    .ToString(CultureInfo.InvariantCulture)
                    .Replace(".", ",");
            }
            catch (Exception e)
            {
                // int.Parse needs a whole-number amount. Any failure here is written to the
                // console and rethrown, and because it is not a SelledorException, it ends the
                // whole import.
                Console.WriteLine(e);
                throw;
            }
        }
    }
}
