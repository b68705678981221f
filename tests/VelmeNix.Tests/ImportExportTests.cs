/*
 * Each test builds a SpecControl in a shown form, fills in object name "Hall 9" and supplier
 * "Selledor AB", and presses btnToSpec so a new specification is open. The tests then drive the
 * import dialogs and export buttons through their private controls and handlers, reached by name
 * and by reflection. Input files are written into the shared temp folder: an Excel sheet through
 * ClosedXML for Selledor, and plain text reports for Tekla. The checks read the dialogs' lists,
 * their error text, and the spec list through Rows.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClosedXML.Excel;
using Microsoft.ApplicationInsights;
using Spec;
using Spec.Importers.Selledor;
using Spec.Importers.Tekla;
using Util;
using Xunit;
using static VelmeNix.Tests.TestEnvironment;

namespace VelmeNix.Tests
{
    /// <summary>
    /// The Selledor and Tekla imports and the Excel exports of a new Selledor specification, with the
    /// import dialogs made as SpecControl makes them and the file picked in their file dialog.
    /// </summary>
    public class ImportExportTests : IDisposable
    {
        /// <summary>
        /// Includes non-public instance members, so reflection can reach OnFileOk and
        /// btnExportToExcel_Click.
        /// </summary>
        private const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        private readonly Form _form = new Form();
        private readonly SpecControl _spec;
        /// <summary>
        /// The same folder is given to SpecControl and holds every test's input files and the
        /// exported workbooks, so it is shared between tests.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "importexport");

        public ImportExportTests()
        {
            TestEnvironment.Start();
            Directory.CreateDirectory(_folder);
            _spec = new SpecControl(Setting("SettingsDatabasePath"), Setting("VelmeNixDatabasePath"), _folder, "Spec", new TelemetryClient());
            _form.Controls.Add(_spec);
            _form.Show();
            // Lets the newly shown form handle its pending messages before its controls are filled
            // in and clicked.
            Application.DoEvents();
            Field<TextBox>(_spec, "txtObjectName").Text = "Hall 9";
            Field<ComboBox>(_spec, "cboSupplier").Text = "Selledor AB";
            Field<Button>(_spec, "btnToSpec").PerformClick();
        }

        public void Dispose()
        {
            _spec._hasSaved = true;
            _form.Dispose();
        }

        /// <summary>
        /// SubItems starts with the item's own text, so index 0 of each array is the first column,
        /// followed by the others in column order.
        /// </summary>
        private string[][] Rows(ListView list) => list.Items.Cast<ListViewItem>()
            .Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToArray();

        private ListView SpecList => Field<ListView>(_spec, "listViewSpec");

        /// <summary>Shows the dialog and takes the file as its file dialog's Open button gives it.</summary>
        private static void PickFile(Form dialog, string path)
        {
            dialog.Show();
            var fileDialog = Field<OpenFileDialog>(dialog, "openFileDialog1");
            fileDialog.FileName = path;
            // FileDialog.OnFileOk raises FileOk as the Open button would. The dialog's handler
            // then reads FileName, and no modal window is shown.
            typeof(FileDialog).GetMethod("OnFileOk", All).Invoke(fileDialog, new object[] { new CancelEventArgs() });
        }

        private TeklaImporter ImportTekla(string report, bool partsList, params string[] rows)
        {
            // The report is named after its type. Its first line holds "TEKLA Structures" and the
            // report name, followed by project lines, two blanks and "====". That makes six lines
            // before the data rows, with a dashed line after them.
            var path = Path.Combine(_folder, report);
            File.WriteAllLines(path, new[] { " TEKLA Structures  " + report, " project no. 1001", " project name Hallen", "", "", "====" }
                .Concat(rows).Concat(new[] { "------------------------------------------------" }));
            var dialog = new TeklaImporter(_spec, SpecList, new TelemetryClient());
            // The radio button is set before the file is picked. Parts-list rows start with a mark
            // such as B1, which material-list rows lack.
            Field<RadioButton>(dialog, "rbPartsList").Checked = partsList;
            PickFile(dialog, path);
            return dialog;
        }

        [Fact]
        public void ASelledorSheetIsReadThroughExcelAndTheCheckedRowsGoIntoTheSpecList()
        {
            var path = Path.Combine(_folder, "selledor.xlsx");
            using (var workbook = new XLWorkbook())
            {
                var sheet = workbook.Worksheets.Add("Order");
                sheet.Cell(1, 1).Value = "Rad";
                // Columns are 4 mark, 5 article, 8 amount, 11 length as text and 19 "A", with row
                // 1 as the header. Row 4 has an unknown article, row 6 a length of "0" and row 7
                // an amount of 0.
                foreach (var (article, mark, amount, length, row) in new[] { ("1020012", "P-101", 4, "5.400", 2), ("8010006", "P-102", 2, "2.350", 3), ("9999999", "P-103", 1, "1.000", 4), ("1020015", "P-104", 1, "12.000", 5), ("1020012", "P-105", 1, "0", 6), ("1020012", "P-106", 0, "1.000", 7) })
                {
                    sheet.Cell(row, 1).Value = row - 1;
                    sheet.Cell(row, 4).Value = mark;
                    sheet.Cell(row, 5).SetValue(article);
                    sheet.Cell(row, 8).Value = amount;
                    sheet.Cell(row, 11).SetValue(length);
                    sheet.Cell(row, 19).Value = "A";
                }
                // A length given as a number, and a row without an amount.
                sheet.Cell(5, 11).Value = 12000;
                sheet.Cell(8, 5).SetValue("1020012");
                sheet.Cell(8, 11).SetValue("1.000");
                workbook.SaveAs(path);
            }
            using (var dialog = new SelledorImporter(_spec, SpecList, new TelemetryClient()))
            {
                PickFile(dialog, path);
                Field<Button>(dialog, "button2").PerformClick();
                var list = Field<ListView>(dialog, "listView1");
                // Rows are compared only once items have appeared and the progress bar is hidden
                // again.
                Assert.True(TestEnvironment.PumpUntil(() => list.Items.Count > 0 && !Field<ProgressBar>(dialog, "progress").Visible));

                // Decimals use a comma. For 4 × 5400 mm = 21,6 m, the weight is 913,68 (42,3 per
                // metre) and the area is 24,624 (1,14 per metre).
                Assert.Equal(new[] { "1020012", "P-101", "HEA", "200", "S355J2", "4", "5400", "A", "", "", "913,68", "24,624" }, Rows(list)[0]);
                Assert.Equal(new[] { "8010006", "1020015" }, Rows(list).Skip(1).Select(r => r[0]));
                Assert.Equal(new[] { "Fel på rad 4. Artikel 9999999 hittades ej i VelmeNixs databas.", "Fel på rad 6. Artikel 1020012 saknar längd.", "Fel på rad 7. Artikel 1020012 saknar antal.", "Fel på rad 8. Artikel 1020012 saknar antal." },
                    Field<RichTextBox>(dialog, "richTextBox1").Lines.Take(4));
                // Only checked rows leave the dialog on button3, so with row 1 unchecked, 8010006
                // stays and P-101 and P-104 move to the spec list.
                list.Items[1].Checked = false;
                Field<Button>(dialog, "button3").PerformClick();

                Assert.Equal(new[] { "8010006" }, Rows(list).Select(r => r[0]));
            }
            var rows = Rows(SpecList);
            Assert.Equal(new[] { "", "HEA", "200", "5400", "4", "A", "0", "0", "G", "", "", "S355J2", "913,68", "24,624", "", "BlackSteel", "P-101" }, rows[0]);
            // The length entered as the number 12000 reads like the text lengths, and 12 m × 42,3
            // gives 507,6.
            Assert.Equal(new[] { "12000", "507,6", "P-104" }, new[] { rows[1][3], rows[1][12], rows[1][16] });
            Assert.Equal(2, rows.Length);
        }

        [Fact]
        public void TeklaMaterialAndPartsListsAreConvertedAndTheirItemsAddedToTheSpecList()
        {
            using (var material = ImportTekla("Material List", false, "HEA200  S355J2  4  5400  6.16  228.42", "PL10*200  S355J2+N  6  300  0.12  4.71"))
            {
                Field<Button>(material, "btnAdd").PerformClick();
            }
            using (var parts = ImportTekla("Parts List", true, "B1  HEA200  S355J2  2  6000  253.80  6.84", "C1  UNP100  S235JR  3  1200  12.72  0.45"))
            {
                Field<Button>(parts, "btnAdd").PerformClick();
            }

            var rows = Rows(SpecList);
            // The material list reads profile, grade, amount, length, area and weight each. Here 4
            // × 228,42 = 913,68 and 4 × 6,16 = 24,64.
            Assert.Equal(new[] { "", "HEA", "200", "5400", "4", "A", "0", "0", "G", "", "", "S355J2", "913,68", "24,64", "", "BlackSteel", "" }, rows[0]);
            // PL10*200 becomes PLÅT 10*200 with PA in column 5, and 6 × 4,71 = 28,26.
            Assert.Equal(new[] { "PLÅT", "10*200", "PA", "28,26" }, new[] { rows[1][1], rows[1][2], rows[1][5], rows[1][12] });
            Assert.Equal(new[] { "B1", "HEA", "200", "6000", "2" }, rows[2].Take(5));
            // Parts-list columns are mark, profile, grade, amount, length, weight and area, so C1
            // gives 3 × 12,72 = 38,16 and 3 × 0,45 = 1,35.
            Assert.Equal(new[] { "C1", "UNP", "100", "S235JR", "38,16", "1,35" }, new[] { rows[3][0], rows[3][1], rows[3][2], rows[3][11], rows[3][12], rows[3][13] });
        }

        [Fact]
        public void ATeklaLineThatCannotBeReadIsAFailedLineAndAFileTooShortForAReportIsRefused()
        {
            using (var material = ImportTekla("Material List", false, "HEA200  S355J2  4  5400  6.16  228.42", "HEA200  S355J2  fyra"))
            {
                Assert.Single(Field<ListView>(material, "listView1").Items);
                Assert.Equal("Fel på rad 8. HEA200 S355J2 fyra", Field<RichTextBox>(material, "richTextBox1").Lines[0]);
                var shortFile = Path.Combine(_folder, "short.txt");
                File.WriteAllLines(shortFile, new[] { " TEKLA Structures  Material List", "HEA200  S355J2  4  5400  6.16  228.42" });
                // The same dialog picks a two-line file that is shorter than the header block. The
                // earlier rows are cleared and only the refusal text is shown.
                PickFile(material, shortFile);

                Assert.Empty(Field<ListView>(material, "listView1").Items);
                Assert.Equal("Filen kunde inte läsas som en Tekla-rapport.", Field<RichTextBox>(material, "richTextBox1").Text);
            }
        }

        [Fact]
        public void TheCostSummaryAndTheSpecListAreExportedToExcelFilesBesideTheSpec()
        {
            using (var parts = ImportTekla("Parts List", true, "B1  HEA200  S355J2  2  6000  253.80  6.84"))
            {
                Field<Button>(parts, "btnAdd").PerformClick();
            }
            var summary = Path.Combine(_folder, "Kostnadssammandrag.xlsx");
            var list = Path.Combine(_folder, "Specifikation.xlsx");
            // Old exports are removed so the assertions read only files written by this run.
            File.Delete(summary);
            File.Delete(list);
            Field<Button>(_spec, "btnExpToExcel").PerformClick();
            Field<Button>(_spec, "btnShowResult").PerformClick();
            // The three steps run in this order before either workbook is opened. The last one is
            // reached only through its private click handler.
            typeof(SpecControl).GetMethod("btnExportToExcel_Click", All).Invoke(_spec, new object[] { null, EventArgs.Empty });

            using (var workbook = new XLWorkbook(list))
            {
                Assert.Equal(new[] { "B1", "HEA", "200", "6000", "2" }, Enumerable.Range(1, 5).Select(c => workbook.Worksheet(1).Cell(1, c).GetString()));
                // The weight in column 13 must be exported as a number, not as text.
                Assert.Equal(XLDataType.Number, workbook.Worksheet(1).Cell(1, 13).DataType);
            }
            using (var workbook = new XLWorkbook(summary))
            {
                var sheet = workbook.Worksheet(1);
                Assert.Equal("Hall 9", sheet.Cell(1, 1).GetString());
                Assert.Equal(DateTime.Now.ToShortDateString(), sheet.Cell(3, 1).Value);
                // The summary ends with a "Totalt" row whose amount is above zero.
                Assert.Equal("Totalt", sheet.LastRowUsed().Cell(1).GetString());
                Assert.True(sheet.LastRowUsed().Cell(2).GetDouble() > 0);
            }
        }
    }
}
