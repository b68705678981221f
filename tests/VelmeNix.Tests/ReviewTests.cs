/*
 * Checks the plate list review control on specs saved to temporary .euro files and opened through
 * its recent-files list. It covers fifteen plate rows per preview page, printing after previewing,
 * the Excel export of the work order and plate rows, and a spec with no plates. Controls are found
 * by name, so renaming them in the control breaks these tests.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using Microsoft.ApplicationInsights;
using ObreTraFileControl;
using Review;
using VelmeNix.SpecObject;
using Xunit;
using static VelmeNix.Tests.TestEnvironment;

namespace VelmeNix.Tests
{
    public class ReviewTests
    {
        public ReviewTests()
        {
            // Each test runs first-time setup and the migration again, on fresh databases.
            TestEnvironment.Start();
        }

        /// <summary>
        /// A spec with one beam and the given number of plate rows (category "Plåt", as SpecData has it),
        /// saved as a .euro file and opened in a plate list through its recent-files list.
        /// </summary>
        private static ReviewControl Open(Form form, int plates)
        {
            // Tests with the same plate count write the same file, overwriting it.
            var path = Path.Combine(Path.GetTempPath(), "plates" + plates + ".euro");
            var spec = new Specification { ObjectName = "Hall 7", ObjectInfo = "Plåtar" };
            spec.createThingGroup("Hall", false);
            spec.addThingToGroup("Hall", new[] { "B1", "HEA", "200", "5400", "2", "", "0", "0", "", "", "", "S355J2", "42,3", "1,14", "", "" }, "Stålbalk");
            for (int i = 1; i <= plates; i++)
                spec.addThingToGroup("Hall", new[] { "P" + i, "PLÅT", "10*200", (300 + i).ToString(), "2", "F", "45", "30", "", "", "", "S355J2+N", "4,7", "0,12", "Kantslipas", "" }, "Plåt");
            new FileWriter().SaveFile(path, TestEnvironment.DataFolder, spec);
            var review = new ReviewControl("", "", "", false, new TelemetryClient());
            form.Controls.Add(review);
            form.Show();
            // The file must appear in the list by its full path in column 1; First throws if it
            // does not.
            var history = review.Controls.OfType<FileHistory>().Single();
            ((ListView)history.Controls.Find("fileList", true)[0]).Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == path).Selected = true;
            ((Button)history.Controls.Find("OpenFile", true)[0]).PerformClick();
            // Pumps messages so the open completes before the test reads the control.
            Application.DoEvents();
            return review;
        }

        [Fact]
        public void APlateSpecPreviewsFifteenRowsAPageAgainForEachPreviewAndZooms()
        {
            using (var form = new Form())
            {
                var review = Open(form, 17);
                var preview = Find<PrintPreviewControl>(review, "prtPreview");
                int pages = 0;
                // Counts PrintPage calls on the preview's document, one per page drawn.
                preview.Document.PrintPage += (sender, e) => pages++;
                Find<TextBox>(review, "txtWorkOrder").Text = "AO 4711";
                Find<Button>(review, "updatePlatCutlist").PerformClick();
                Application.DoEvents();

                // 17 plates at fifteen a page give two pages, shown in two rows.
                Assert.Equal(2, pages);
                Assert.Equal(2, preview.Rows);
                Assert.True(Find<Button>(review, "btnWorkOrder").Enabled);
                preview.ContextMenuStrip.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == "Zoom").DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "50%").PerformClick();
                Assert.Equal(0.5, preview.Zoom);
            }
        }

        [Fact]
        public void PreviewThenPrintThenPreviewSendsEveryPageToThePrinterAndShowsThemAgain()
        {
            using (var form = new Form())
            {
                var review = Open(form, 17);
                var preview = Find<PrintPreviewControl>(review, "prtPreview");
                // Preview, print, preview: the print sends one job of two pages, and the second
                // preview still shows both, so the document starts over on each run.
                Assert.Equal(2, Preview(preview, Find<Button>(review, "updatePlatCutlist").PerformClick).Length);
                Assert.Equal((1, 2), Print(preview.Document, Find<Button>(review, "btnWorkOrder").PerformClick));
                Assert.Equal(2, Preview(preview, Find<Button>(review, "updatePlatCutlist").PerformClick).Length);
            }
        }

        [Fact]
        public void TheExcelExportHoldsTheWorkOrderAndOnlyThePlateRows()
        {
            using (var form = new Form())
            {
                var review = Open(form, 3);
                Find<TextBox>(review, "txtWorkOrder").Text = "AO 4711";
                Find<TextBox>(review, "txtCustomer").Text = "Bygg AB";
                Find<TextBox>(review, "txtDeliverytime").Text = "2025-05-20";
                Find<TextBox>(review, "txtWorkOrderNote").Text = "Ring före leverans";
                // The export is found as the one new .xlsx in the data folder; it is deleted at
                // the end so later tests find only their own file.
                var before = Directory.GetFiles(TestEnvironment.DataFolder, "*.xlsx");
                Find<Button>(review, "btnExportPlateList").PerformClick();

                var file = Directory.GetFiles(TestEnvironment.DataFolder, "*.xlsx").Except(before).Single();
                using (var workbook = new XLWorkbook(file))
                {
                    var sheet = workbook.Worksheet(1);
                    // Column 2 of rows 1 to 4 holds work order, delivery time, customer and note,
                    // in that order.
                    Assert.Equal(new[] { "AO 4711", "2025-05-20", "Bygg AB", "Ring före leverans" }, Enumerable.Range(1, 4).Select(r => sheet.Cell(r, 2).GetString()));
                    // Plate rows start at row 7 and end after P3: the beam B1 is left out.
                    Assert.Equal(new[] { "P1", "P2", "P3", "" }, Enumerable.Range(7, 4).Select(r => sheet.Cell(r, 1).GetString()));
                    // Columns 2 to 10 of the first plate row.
                    Assert.Equal(new[] { "PLÅT", "10*200", "301", "2", "S355J2+N", "F", "45", "30", "Kantslipas" }, Enumerable.Range(2, 9).Select(c => sheet.Cell(7, c).GetString()));
                }
                File.Delete(file);
            }
        }

        [Fact]
        public void ASpecWithoutPlatesSaysSoAndLeavesTheButtonsOff()
        {
            using (var form = new Form())
            {
                ReviewControl review = null;
                // The message box shows while opening, so Open runs inside AnswerMessageBoxes and
                // review is set from the lambda.
                var messages = TestEnvironment.AnswerMessageBoxes(() => review = Open(form, 0));

                Assert.Equal(new[] { "Inga plåtar: Det finns inga plåtar i specifikationen" }, messages);
                Assert.False(Find<Button>(review, "updatePlatCutlist").Enabled);
                Assert.False(Find<Button>(review, "btnExportPlateList").Enabled);
            }
        }
    }
}
