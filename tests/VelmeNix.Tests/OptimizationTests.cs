/*
 * Drives the cutting optimisation control end to end against a small spec written to a fresh
 * temporary .euro file. It covers opening the spec from the main menu or directly, reoptimising a
 * group and dragging a piece between bars, previewing and printing the cut and purchase lists,
 * saving, and exporting to Excel. It also checks a headless run and the bar packer on its own.
 * Private handlers and fields are reached by name through Call and Field, so renaming any of them
 * in the control breaks these tests at run time, not at compile time. The constructor writes the
 * spec anew for each test, so no test depends on another's changes.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClosedXML.Excel;
using Microsoft.ApplicationInsights;
using ObreTraFileControl;
using Optimization;
using Optimizing;
using Util;
using VelmeNix.SpecObject;
using Xunit;
using static VelmeNix.Tests.TestEnvironment;

namespace VelmeNix.Tests
{
    public class OptimizationTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own folder; the
        /// control's exports land in its hall7 subfolder, named after the spec file.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "opt-" + Guid.NewGuid().ToString("N"));
        private readonly string _path;
        /// <summary>
        /// Hosts the control that Open creates; disposed after each test.
        /// </summary>
        private readonly Form _form = new Form { Size = new Size(1300, 850) };

        public OptimizationTests()
        {
            // Setup must come first: Setting reads the paths it writes to the registry.
            TestEnvironment.Start();
            // Writes an empty nopop.txt next to the settings database by swapping the file name in
            // its path.
            File.WriteAllText(Setting("SettingsDatabasePath").Replace("Settings.mdb", "nopop.txt"), "");
            Directory.CreateDirectory(_folder);
            _path = Path.Combine(_folder, "hall7.euro");
            // The spec is saved with its customer and work-order heading before any test opens
            // _path.
            new FileWriter().SaveFile(_path, TestEnvironment.DataFolder, Hall7(), new VelmeNix.Extended.Ext { customer = "Bygg AB", workorderHeading = "AO 4711" });
        }

        public void Dispose()
        {
            _form.Dispose();
        }

        /// <summary>Three beam groups (HEA, VKR, IPE) of several lengths each, and a plate.</summary>
        private static Specification Hall7()
        {
            var spec = new Specification { ObjectName = "Hall 7", Supplier = "BE Group Sverige AB" };
            foreach (var group in new[] { "Balkar", "Pelare", "Sekundärt" })
                spec.createThingGroup(group, false);
            // Each row is split on spaces into group, mark, profile, dimension, length, quantity,
            // two further fields, quality and category, so no field may hold a space. Per profile
            // the quantities add up to the pieces tested later: HEA 2+4+3 = 9, VKR 6+3 = 9, IPE
            // 5+2 = 7, while the plate row is no beam.
            foreach (var row in new[]
            {
                "Balkar B1 HEA 200 5400 2 A 0 S355J2 Stålbalk", "Balkar B2 HEA 200 3100 4 B 60 S355J2 Stålbalk",
                "Balkar B3 HEA 200 2450 3 A 0 S355J2 Stålbalk", "Balkar PL1 PLÅT 10 400 4 A 0 S355J2+N Plåt",
                "Pelare P1 VKR 100*100*5 2800 6 A 0 S355J2H Hålprofiler", "Pelare P2 VKR 100*100*5 1500 3 A 0 S355J2H Hålprofiler",
                "Sekundärt S1 IPE 200 1800 5 A 0 S355J2 Stålbalk", "Sekundärt S2 IPE 200 2350 2 A 0 S355J2 Stålbalk"
            }.Select(r => r.Split(' ')))
            {
                // The fixed strings fill the remaining columns of the row array; the category goes
                // as the third argument.
                spec.addThingToGroup(row[0], new[] { row[1], row[2], row[3], row[4], row[5], row[6], row[7], "0", "M", "", "", row[8], "0", "0", "", "" }, row[9]);
            }
            return spec;
        }

        /// <summary>
        /// Invokes a private instance handler by name; a wrong name makes GetMethod return null and
        /// the call fail, and exceptions thrown inside the handler arrive wrapped in
        /// TargetInvocationException.
        /// </summary>
        private static void Call(CuttingOpt opt, string handler, object sender = null, EventArgs e = null) =>
            typeof(CuttingOpt).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(opt, new[] { sender, e ?? EventArgs.Empty });

        private static void ClickToolbar(CuttingOpt opt, string tag)
        {
            var toolbar = (ToolBar)Field(opt, "theToolbar");
            // Single demands exactly one button with that tag; the handler gets the same event
            // args a real click would give it.
            Call(opt, "TheToolbarButtonClick", toolbar, new ToolBarButtonClickEventArgs(toolbar.Buttons.Cast<ToolBarButton>().Single(b => (string)b.Tag == tag)));
        }

        /// <summary>The control as SpecControl opens it with a file, in a shown window.</summary>
        private CuttingOpt Open()
        {
            var opt = new CuttingOpt(Setting("SettingsDatabasePath"), Setting("VelmeNixDatabasePath"), Setting("SpecFilesPath"), _path, "", new TelemetryClient());
            _form.Controls.Add(opt);
            // Showing the form and pumping messages lets load and layout run before a test touches
            // the control.
            _form.Show();
            Application.DoEvents();
            return opt;
        }

        /// <summary>Pieces placed in each group's plan.</summary>
        private static int[] Pieces(CuttingOpt opt) =>
            opt.GetOptBeams().Cast<int[,]>().Select(plan => plan.Cast<int>().Count(l => l > 0)).ToArray();

        [Fact]
        public void OpeningASpecFromTheMenuOptimisesEveryBeamGroupAndStepsThroughThem()
        {
            using (var mainForm = new MainForm(new TelemetryClient()))
            {
                mainForm.Show();
                // Opens the optimisation through the real menu, so the control and its file picker
                // are the ones MainForm creates.
                var menu = mainForm.MainMenuStrip.Items.Cast<ToolStripMenuItem>().Single(m => m.Text == "Optimering");
                menu.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Ny").PerformClick();
                var opt = (CuttingOpt)mainForm.Controls.Find("CuttingOpt", true).Single();
                var files = (FileHistory)Field(opt, "openFileCtrl");
                Assert.Equal("Ny Optimering", files.Title);

                // Setting FilePath and calling OpenSelectedFile loads the spec as picking it in
                // the list would.
                files.FilePath = _path;
                files.OpenSelectedFile();

                // The plate row forms no group: only the three beam profiles, in spec order.
                Assert.Equal(new[] { "HEA", "VKR", "IPE" }, opt.GetOptGroups().Cast<OptimizationData>().Select(g => g.Profile));
                Assert.Equal(new[] { 9, 9, 7 }, Pieces(opt));
                // Each group's first bar has a non-negative leftover in column 0 and a positive
                // usable length in column 1.
                Assert.All(opt.GetOptWaste().Cast<int[,]>(), w => Assert.True(w[0, 0] >= 0 && w[0, 1] > 0));
                // Steps from the first group to the second; the label then shows profile,
                // dimension and quality of VKR.
                Call(opt, "BtnNextBeamGrpClick");
                Assert.Equal("VKR - 100*100*5 S355J2H", ((Label)Field(opt, "lblCurrentBeams")).Text);
            }
        }

        [Fact]
        public void AGroupIsReoptimisedOverItsLengthsOrOneLengthAndPiecesMoveByDragging()
        {
            var opt = Open();
            // Usable length of a 6000 bar: over-measure added and one saw width taken, e.g. 6000 +
            // 30 - 5 = 6025.
            int bar6000 = 6000 + opt.OverMeasure - opt.SawWidth;
            // The one-length button replans group 0 on 6000 bars only: six bars, then a row whose
            // length is 0 ends the list.
            Call(opt, "BtnBeam2Click");
            var waste = (int[,])opt.GetOptWaste()[0];
            Assert.Equal(new[] { bar6000, bar6000, bar6000, bar6000, bar6000, bar6000 }, Enumerable.Range(0, 6).Select(r => waste[r, 1]));
            Assert.Equal(0, waste[6, 1]);

            // Reoptimising over the group's lengths puts both 5400 pieces on the first bar, 3100
            // and 2450 on bar 2 and the last 2450 alone on bar 3; a 0 ends each bar's pieces.
            Call(opt, "BtnDoOptimizeClick");
            var plan = (int[,])opt.GetOptBeams()[0];
            Assert.Equal(new[] { 5400, 5400, 0 }, new[] { plan[0, 0], plan[0, 1], plan[0, 2] });
            Assert.Equal(new[] { 3100, 2450, 0 }, new[] { plan[2, 0], plan[2, 1], plan[2, 2] });
            Assert.Equal(new[] { 2450, 0 }, new[] { plan[3, 0], plan[3, 1] });

            // Drag the 2450 off bar 3 onto bar 4, where the mouse points as it is pressed and let go.
            var panel = (Panel)Field(opt, "panelBeams");
            // Drawing scale: the x coordinates below are millimetre lengths multiplied by it.
            float scale = (float)Field(opt, "_fx");
            // The press point is the middle of the 2450 on bar 2: x is 5 plus 3100, its saw cut
            // and half of 2450, scaled; y is row 2 of rows 14 pixels apart below 22, plus 7 for
            // mid-row. The event args carry 0, 0, so the positions are given only through
            // Cursor.Position.
            Cursor.Position = panel.PointToScreen(new Point((int)((5 + 3100 + opt.SawWidth + 1225) * scale), 22 + 2 * 14 + 7));
            Call(opt, "panelBeams_MouseDown", panel, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            // Release at x 1225 scaled on row 3, halfway into that bar's 2450.
            Cursor.Position = panel.PointToScreen(new Point((int)(1225 * scale), 22 + 3 * 14 + 7));
            Call(opt, "PanelBeamsMouseUp", panel, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));

            plan = (int[,])opt.GetOptBeams()[0];
            waste = (int[,])opt.GetOptWaste()[0];
            // After the drop bar 2 keeps only 3100 and bar 3 holds both 2450s.
            Assert.Equal(new[] { 3100, 0, 2450, 2450 }, new[] { plan[2, 0], plan[2, 1], plan[3, 0], plan[3, 1] });
            // Waste is recomputed per bar as usable length less each piece plus its saw cut.
            Assert.Equal(new[] { bar6000 - 3100 - opt.SawWidth, bar6000 - 2 * (2450 + opt.SawWidth) }, new[] { waste[2, 0], waste[3, 0] });
            // The moved piece keeps its mark B3 at its new place, bar 3 slot 1.
            Assert.Equal("B3", ((CutResultClass)opt.GetOptCutInfo()[0]).GetLittra(3, 1));
        }

        [Fact]
        public void TheCutListPreviewsInEachLayoutAndPrintsAndThePurchaseListIsEditedAndPrinted()
        {
            var opt = Open();
            // Switches the control to its print view, where the template box, note and preview are
            // used.
            ClickToolbar(opt, "Print");
            var template = (ComboBox)Field(opt, "cboPrintTemplate");
            var document = (PrintDocument)Field(opt, "prtDoc");
            var preview = (PrintPreviewControl)Field(opt, "prtPreview");
            // Version 1 breaks a word longer than a line where the line ends.
            template.SelectedIndex = 0;
            ((TextBox)Field(opt, "txtWorkOrderNote")).Text = new string('x', 80);
            // An empty page array would mean drawing failed and its error box was closed.
            Assert.NotEmpty(Preview(preview, () => Call(opt, "BtnUpdateClick")));
            ((TextBox)Field(opt, "txtWorkOrderNote")).Text = "Ring före leverans, lossas med kran";
            // Each of the three templates must preview with the cut list's own document, fit the
            // note on one header row and mark every list group as printed.
            for (int layout = 0; layout < 3; layout++)
            {
                template.SelectedIndex = layout;
                Assert.True(Preview(preview, () => Call(opt, "BtnUpdateClick")).Length > 0);
                Assert.Same(document, preview.Document);
                // The note wraps at the page's width: it fits on one line.
                Assert.Single(((PageHeader)Field(opt, "pageHead")).WorkOrderDescription.TextAreaRows);
                Assert.All(((CutList)Field(opt, "_theList")).TheListGroups, g => Assert.True(g.Printed));
            }
            // This spec gives nine list groups.
            Assert.Equal(9, ((CutList)Field(opt, "_theList")).TheListGroups.Count);

            // The work order goes out as one job with as many pages as the preview shows
            // afterwards.
            var printed = Print(document, () => Call(opt, "BtnWorkOrderClick"));
            Assert.Equal((1, Preview(preview, () => Call(opt, "BtnUpdateClick")).Length), printed);

            var purchases = (ListView)Field(opt, "lvPurchase");
            // Columns 3, 4 and 6 of each purchase row: five rows, the plate last.
            Assert.Equal(new[] { "6000 2 Balk", "12000 2 Balk", "6000 4 Balk", "6000 3 Balk", "400 4 P" },
                purchases.Items.Cast<ListViewItem>().Select(i => i.SubItems[3].Text + " " + i.SubItems[4].Text + " " + i.SubItems[6].Text));
            // The purchase preview is one page on its own document, prtDoc2.
            Assert.Single(Preview(preview, () => Call(opt, "BtnUpdatePurchaseClick")));
            Assert.Same(Field(opt, "prtDoc2"), preview.Document);
            Assert.Equal(5, ((Specification)Field(opt, "_theSpec")).purchaseList.Count);
            var bounds = purchases.Items[1].Bounds;
            // A double press inside row 1's bounds, then the double-click handler, opens txtEdit
            // over that row.
            Call(opt, "LvPurchaseMouseDown", purchases, new MouseEventArgs(MouseButtons.Left, 2, bounds.X + 5, bounds.Y + 3, 0));
            Call(opt, "LvPurchaseDoubleClick");
            var edit = (TextBox)Field(opt, "txtEdit");
            edit.Text = "3";
            // Return commits the edit into column 5 of the row.
            Call(opt, "txtEdit_KeyUp", edit, new KeyEventArgs(Keys.Return));
            Assert.Equal("3", purchases.Items[1].SubItems[5].Text);

            // Printing the purchase list is one job of one page, and the edit has reached the
            // spec's purchase list, entry 1, index 5.
            Assert.Equal((1, 1), Print(preview.Document, () => Call(opt, "BtnPrintPurchaseClick")));
            var spec = (Specification)Field(opt, "_theSpec");
            Assert.Equal(new[] { "HEA", "200", "S355J2", "12000", "2", "3" }, ((string[])spec.purchaseList[1]).Take(6));
            Assert.Single(Preview(preview, () => Call(opt, "BtnUpdatePurchaseClick")));

            // The work order's plate list: one page, not blank.
            using (var page = new Bitmap(Preview(preview, () => Call(opt, "UpdateccClick")).Single().Image, 60, 85))
                Assert.Contains(Enumerable.Range(0, 60 * 85), p => page.GetPixel(p % 60, p / 60).R < 250);
        }

        [Fact]
        public void TheOptimisationIsSavedIntoTheEuroFileAndThePictureOfTheBarsAsPng()
        {
            var opt = Open();
            // Saving writes the optimisation into the same .euro file, read back here with
            // FileReader.
            ClickToolbar(opt, "Save");

            Specification saved = null;
            // The callback keeps the spec read from the file.
            new FileReader().OpenFile(_path, (spec, ext) => saved = spec);
            Assert.Equal(new[] { "HEA", "VKR", "IPE" }, saved.optimizationsArray.Cast<VelmeNix.SpecObject.Optimization>().Select(o => o.Profile));
            Assert.True(float.Parse(saved.GetTheResult(7)) > 0);

            // Writes the current group's bar picture as a PNG, version 1, into the folder named
            // after the spec, and shows a link to it.
            Call(opt, "button4_Click");
            Assert.True(File.Exists(Path.Combine(_folder, "hall7", "HEA - 200 S355J2 (ver 1).png")));
            Assert.True(((LinkLabel)Field(opt, "imageLink")).Visible);
        }

        [Fact]
        public void TheCutListAndThePurchaseListAreExportedToExcel()
        {
            var opt = Open();
            // Both exports write fixed file names into the hall7 folder next to the spec, opened
            // below.
            Call(opt, "btnExpToExcel_Click");
            Call(opt, "btnExportPurchaseList_Click");

            using (var book = new XLWorkbook(Path.Combine(_folder, "hall7", "Kaplista.xlsx")))
                Assert.Contains(book.Worksheet(1).RowsUsed(), r => r.Cell(2).GetString() == "HEA" && r.Cell(5).GetString() == "Lagerbalk: 12000mm");
            using (var book = new XLWorkbook(Path.Combine(_folder, "hall7", "Inköpslista.xlsx")))
            {
                var row = book.Worksheet(1).Row(3);
                // Row 3 is the first HEA purchase; its numeric cells come back as doubles.
                Assert.Equal(new object[] { "HEA", 12000.0, 2.0, 1016.0 }, new[] { row.Cell(1).Value, row.Cell(4).Value, row.Cell(5).Value, row.Cell(7).Value });
                Assert.Equal(new object[] { 42.3, 42.3, 14.7, 22.4 }, Enumerable.Range(2, 4).Select(r => book.Worksheet(1).Cell(r, 8).Value));
            }
        }

        [Fact]
        public void TheHeadlessOptimisationGivesTheBeamsWasteCutsAndGroupsOfASpec()
        {
            // The spec-and-database constructor optimises at once, without a window or a file.
            var opt = new CuttingOpt(Hall7(), Setting("VelmeNixDatabasePath"));

            Assert.False(opt.NoBeams);
            Assert.Equal(new[] { 9, 9, 7 }, Pieces(opt));
            Assert.Equal(3, opt.GetOptWaste().Count);
            // The first piece of the first bar is B1.
            Assert.Equal("B1", ((CutResultClass)opt.GetOptCutInfo()[0]).GetLittra(0, 0));
            Assert.Equal("S355J2H", ((OptimizationData)opt.GetOptGroups()[1]).Quality);

            var plates = new Specification();
            plates.createThingGroup("Plåtar", false);
            plates.addThingToGroup("Plåtar", new[] { "PL1", "PLÅT", "10", "400", "4", "A", "0", "0", "M", "", "", "S355J2+N", "0", "0", "", "" }, "Plåt");
            // A spec holding only a plate gives no beam group, which NoBeams reports.
            Assert.True(new CuttingOpt(plates, Setting("VelmeNixDatabasePath")).NoBeams);
        }

        /// <summary>
        /// Builds one group's OptimizationData from length and quantity pairs, each piece marked L
        /// plus its length, and wraps it in a Packer. setLength, setQuantity and SetCut write at
        /// the current position, so nextPossition must follow them; a leftover pair fills the first
        /// row of leftoverStock with a length and a count.
        /// </summary>
        private static Packer Pack(int saw, int overMeasure, int[] stock, int[] leftover, params int[] lengthsAndQuantities)
        {
            // Capacity is the number of pairs.
            var data = new OptimizationData(lengthsAndQuantities.Length / 2) { SawWidth = saw, OverMeasure = overMeasure, availableLengths = stock };
            for (int i = 0; i < lengthsAndQuantities.Length; i += 2)
            {
                data.setLength(lengthsAndQuantities[i]);
                data.setQuantity(lengthsAndQuantities[i + 1]);
                data.cInfo.SetCut("A", "M", 0, 0, data.getPossition(), "L" + lengthsAndQuantities[i], "");
                data.nextPossition();
            }
            if (leftover != null)
            {
                data.leftoverStock[0, 0] = leftover[0];
                data.leftoverStock[0, 1] = leftover[1];
            }
            return new Packer(data);
        }

        /// <summary>
        /// Lists each plan row's positive lengths and stops at the first row with none, so the
        /// plan's closing empty row is dropped; an empty row in between would end the list there.
        /// </summary>
        private static int[][] Bars(int[,] plan) =>
            Enumerable.Range(0, plan.GetLength(0)).Select(r => Enumerable.Range(0, plan.GetLength(1)).Select(c => plan[r, c]).Where(l => l > 0).ToArray())
                .TakeWhile(bar => bar.Length > 0).ToArray();

        [Fact]
        public void PackerFillsBarsExactlyMindsSawAndOverMeasureRefusesTooLongPiecesAndTakesLeftoversFirst()
        {
            // With no saw or over-measure, two 3000s and three 2000s fill two 6000 bars exactly.
            var exact = Pack(0, 0, new[] { 6000 }, null, 3000, 2, 2000, 3);
            Assert.Equal(new[] { new[] { 3000, 3000 }, new[] { 2000, 2000, 2000 } }, Bars(exact.optimize()));
            // Waste rows hold leftover then usable length: 0 and 6000 for each bar.
            Assert.Equal(new[] { 0, 6000, 0, 6000 }, exact.getWasteArray().Cast<int>().Take(4));

            // A 6000 bar holds 6000 + 30 - 5 = 6025 mm and each piece takes 5 more for the cut.
            var saw = Pack(5, 30, new[] { 6000 }, null, 3010, 2, 3005, 1);
            var plan = saw.optimize();
            // 3010 and 3005 take 3015 + 3010 = 6025, filling bar 1; the second 3010 takes 3015 of
            // bar 2, leaving 6025 - 3015.
            Assert.Equal(new[] { new[] { 3010, 3005 }, new[] { 3010 } }, Bars(plan));
            Assert.Equal(new[] { 0, 6025, 6025 - 3015, 6025 }, saw.getWasteArray().Cast<int>().Take(4));
            // Cut info follows the plan: bar 0, slot 1 is the 3005.
            Assert.Equal("L3005", saw.getCutResult().GetLittra(0, 1));
            // The plan's last row is empty, which ends the bars.
            Assert.Equal(0, plan[plan.GetUpperBound(0), 0]);

            // 6021 plus a 5 cut needs 6026, more than the 6025 the longest bar holds, so no plan
            // is returned.
            Assert.Null(Pack(5, 30, new[] { 6000, 4000 }, null, 6021, 1).optimize());
            // A zero length is refused with an exception rather than a null plan.
            Assert.Throws<OptimizationException>(() => Pack(5, 30, new[] { 6000 }, null, 0, 1).optimize());

            // The leftover 4100 holds 4100 + 30 - 5 = 4125 and is filled first with two 2000s at
            // 2005 each, 4010; the other two go on a 6025 bar, not on 12000.
            var leftovers = Pack(5, 30, new[] { 12000, 6000 }, new[] { 4100, 1 }, 2000, 4);
            Assert.Equal(new[] { new[] { 2000, 2000 }, new[] { 2000, 2000 } }, Bars(leftovers.optimize()));
            Assert.Equal(new[] { 4125 - 4010, 4125, 6025 - 4010, 6025 }, leftovers.getWasteArray().Cast<int>().Take(4));
        }
    }
}
