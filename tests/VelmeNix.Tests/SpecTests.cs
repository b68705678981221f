/*
 * Drives SpecControl, the specification editor, by reaching its private fields and event handlers
 * through reflection on a control shown on one host form. F fetches a named field, Handler calls a
 * named handler with a null sender, and Text, Pick and Tab set the input controls. StartSpec fills
 * the general page and moves to the list, and AddSteel and the other Add helpers add rows through
 * the tab-specific add handlers. Rows takes a snapshot of listViewSpec as strings, and the tests
 * read column 15 as the row kind and column 12 as the weight. Results are checked in those rows,
 * the result panel, saved files, print previews and the main window's current control.
 */
using System;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.ApplicationInsights;
using Spec;
using Util;
using Xunit;
using static VelmeNix.Tests.TestEnvironment;

namespace VelmeNix.Tests
{
    /// <summary>
    /// The specification editor, driven through its own fields and handlers on a shown form.
    /// </summary>
    public class SpecTests : IDisposable
    {
        /// <summary>
        /// These flags cover the private handlers and fields that Handler, Current and the field
        /// writes below reach.
        /// </summary>
        private const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        private readonly Form _form = new Form();
        private SpecControl _spec;

        public SpecTests()
        {
            TestEnvironment.Start();
        }

        /// <summary>Leaving the editor asks to save an unsaved spec; the tests have nothing to save.</summary>
        public void Dispose()
        {
            if (_spec != null) _spec._hasSaved = true;
            _form.Dispose();
        }

        private void Open(SpecControl spec)
        {
            // The spec being replaced is marked as saved, because otherwise leaving it would ask
            // to save and block the test.
            if (_spec != null) _spec._hasSaved = true;
            _spec = spec;
            _form.Controls.Clear();
            _form.Controls.Add(spec);
            _form.Show();
            Application.DoEvents();
        }

        /// <summary>
        /// The registry paths and the mode name (Spec, Revidera, Granska or Steel) choose which
        /// page the editor starts on.
        /// </summary>
        private void Open(string mode) =>
            Open(new SpecControl(Setting("SettingsDatabasePath"), Setting("VelmeNixDatabasePath"), Setting("SpecFilesPath"), mode, new TelemetryClient()));

        /// <summary>The print view on the file, as the main window makes it.</summary>
        private void OpenPrintView(string path) =>
            Open(new SpecControl(Setting("SettingsDatabasePath"), Setting("VelmeNixDatabasePath"), Setting("SpecFilesPath"), path, "", new TelemetryClient()));

        private T F<T>(string name) => Field<T>(_spec, name);

        /// <summary>
        /// Handlers are called directly, so no Click event, focus change or validation runs.
        /// GetMethod returns null for a wrong name, and Invoke then throws.
        /// </summary>
        private void Handler(string name) => typeof(SpecControl).GetMethod(name, All).Invoke(_spec, new object[] { null, EventArgs.Empty });

        private void Text(string name, string text) => F<Control>(name).Text = text;

        private void Pick(string name, string text)
        {
            var box = F<ComboBox>(name);
            // An item text that is not in the list gives -1, which clears the selection instead of
            // throwing.
            box.SelectedIndex = box.Items.Cast<object>().Select(box.GetItemText).ToList().IndexOf(text);
        }

        private void Tab(string name) => F<TabControl>("tcSpecInput").SelectedTab = F<TabPage>(name);

        /// <summary>
        /// Each item becomes all its subitem texts, and index 0 is the littra.
        /// </summary>
        private string[][] Rows() => F<ListView>("listViewSpec").Items.Cast<ListViewItem>()
            .Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToArray();

        /// <summary>General settings for BE Group with price calculation, then "Till specifikation".</summary>
        private void StartSpec(SpecControl shown = null, bool perMetre = false)
        {
            // A control that is already shown, either from Open or from the main window, is only
            // adopted as _spec.
            if (shown == null) Open("Spec"); else _spec = shown;
            Text("txtObjectName", "Hall 3");
            Pick("cboSupplier", "BE Group Sverige AB");
            F<RadioButton>("rbPriceCalcYes").Checked = true;
            // perMetre switches steel prices to kr per metre, as the last part of the price test
            // uses.
            F<CheckBox>("chkSteelPriceKrPerM").Checked = perMetre;
            Handler("btnToSpec_Click");
        }

        private void AddSteel(string littra, string profile, string dimension, string quality, string length, string amount, string cutType, string kma = "0")
        {
            Tab("tabStandard");
            Text("txtLittra", littra);
            Pick("cboProfile", profile);
            Pick("cboDimension", dimension);
            Pick("cboQuality", quality);
            Text("txtLength", length);
            Text("txtAmount", amount);
            Text("txtCuttingType", cutType);
            Text("txtKMA", kma);
            Handler("btnAddToGrid_Click");
        }

        /// <summary>Four Fotplåt 200*200*15 of 1000 mm from the own products tab.</summary>
        private void AddFootPlates()
        {
            Tab("tabOwnProducts");
            Pick("cboCat", "Infästningar"); Pick("cboProf", "Fotplåt"); Pick("cboDim", "200*200*15"); Pick("cboQual", "S355J2");
            Text("txtLen", "1000"); Text("txtAmou", "4");
            Handler("btnAddOwn_Click");
        }

        /// <summary>Rows on the black steel, stainless, aluminium, own products, machine and group tabs.</summary>
        private void AddRowsOnEveryTab()
        {
            StartSpec();
            AddSteel("A1", "HEA", "200", "S355J2", "5400", "2", "A");
            // The second row takes whatever littra the box shows after the first add, which the
            // asserts below show is A2.
            AddSteel(F<TextBox>("txtLittra").Text, "VKR", "100*100*5", "S355J2H", "2800", "4", "B", "45");
            Tab("tabStainless");
            Pick("cboRfProfile", "VKR RFR"); Pick("cboRfDimension", "40*40*2"); Pick("cboRfQuality", "1.4301");
            Text("txtRfLength", "1000"); Text("txtRfAmount", "2"); Text("txtRfCuttingType", "A");
            Handler("btnRfAddToGrid_Click");
            Tab("tabAluminium");
            Pick("cboAluProfile", "PLS AL"); Pick("cboAluDimension", "40*5"); Pick("cboAluQuality", "6063-T6");
            Text("txtAluLength", "800"); Text("txtAluAmount", "3"); Text("txtAluCuttingType", "A");
            Handler("btnAluAddToGrid_Click");
            AddFootPlates();
            Tab("tabMachine");
            Pick("cboMachine", "Bandsåg"); Text("txtMachineTime", "30"); Text("txtMachineAmount", "1");
            Handler("btnAddMachine_Click");
            Tab("tabGroup");
            Text("txtGroupName", "Pelare");
            Handler("btnAddGroupRow_Click");
        }

        [Fact]
        public void ANewSpecificationTakesRowsFromEveryTabWithWeightsFromSpecDataAndOwn()
        {
            // A stainless plate article is added to SpecData, so PLÅT RFR can be picked on the
            // stainless tab further down.
            using (var db = new Util.DB(Util.DB.Database.SpecData))
                db.NonQuery("INSERT INTO SpecData VALUES ('BE-5009010', 'PLÅT RFR', '10', 6000, '1.4301', 'BE Group Sverige AB', '79', '474', '60,00', '4740', '0', 'Plåt RFR', 1500)");
            AddRowsOnEveryTab();

            var rows = Rows();
            // Column 15 names the tab each row came from, in the order they were added.
            Assert.Equal(new[] { "BlackSteel", "BlackSteel", "Stainless", "Aluminum", "OwnProfile", "Machine", "tabGroup" }, rows.Select(r => r[15]));
            Assert.Equal(new[] { "A1", "HEA", "200", "5400", "2", "A" }, rows[0].Take(6));
            Assert.Equal(new[] { "A2", "B", "45", "164,64" }, new[] { rows[1][0], rows[1][5], rows[1][6], rows[1][12] });
            // 456,84 equals 5,4 m × 2 × 42,30, the weight per metre the price list shows for HEA
            // 200.
            Assert.Equal("456,84", rows[0][12]);
            Assert.Equal(new[] { "18,84", "0,08" }, rows[4].Skip(12).Take(2));
            Assert.Equal("*Pelare", rows[6][0]);

            // A beam's qualities are listed cheapest first, and the quality of the last row stays chosen.
            Tab("tabStandard");
            Pick("cboProfile", "HEA");
            Pick("cboDimension", "200");
            // The quality given for the first row is picked again when the same profile and
            // dimension are chosen.
            Assert.Equal("S355J2", F<ComboBox>("cboQuality").Text);
            // A stainless ring of plate takes its margin from its own tab: 1000 mm across, 800 mm inside.
            Tab("tabStainless");
            Pick("cboRfProfile", "PLÅT RFR"); Pick("cboRfDimension", "10"); Pick("cboRfQuality", "1.4301");
            Text("txtRfLength", "1000"); Text("txtRfAmount", "1"); Text("txtRfCuttingType", "RX"); Text("txtRfKMA", "100");
            Handler("btnRfAddToGrid_Click");
            Assert.Equal("22,62", Rows().Last()[12]);

            // The paint list fills when the paint choice and then its tab follow the supplier.
            Open("Spec");
            Pick("cboSupplier", "Stena Stål AB");
            F<RadioButton>("rbPaintManual").Checked = true;
            F<TabControl>("tabCtrl").SelectedTab = F<TabPage>("tabPaint");
            // The list is read after both the paint choice and the tab change, and it holds one
            // option for this supplier.
            Assert.Equal(new[] { "Blästring och grundmålning" }, F<ComboBox>("cboPaintOption").Items.Cast<string>());
        }

        [Fact]
        public void ALengthOrCutTypeTheCodeRefusesIsRefusedAndARowWithoutQualityIsNotAdded()
        {
            StartSpec();
            Text("txtLength", "12x");
            // The Leave handler clears a length it cannot read.
            Handler("txtLength_Leave");
            Assert.Equal("", F<TextBox>("txtLength").Text);
            Text("txtCuttingType", "Z");
            var boxes = TestEnvironment.AnswerMessageBoxes(() => Handler("txtCuttingType_Leave"));
            AddSteel("A1", "HEA", "200", "S355J2", "5400", "2", "A");
            // The quality is cleared after a complete row is added, so the second add fails only
            // on the missing quality.
            F<ComboBox>("cboQuality").Text = "";
            boxes.AddRange(TestEnvironment.AnswerMessageBoxes(() => Handler("btnAddToGrid_Click")));

            Assert.Contains(boxes, b => b.Contains("Angiven kaptyp är ej tillåten"));
            Assert.Contains(boxes, b => b.Contains("Profil, Dimension, Antal eller kvalitet"));
            // Only the first complete row is in the list.
            Assert.Single(Rows());
        }

        [Fact]
        public void TheListRowsMoveCopyPasteAndDeleteAndAnglesTurnToDegreesAndBack()
        {
            StartSpec();
            AddSteel("A1", "HEA", "200", "S355J2", "5400", "2", "B", "20");
            AddSteel("B1", "IPE", "200", "S355J2", "3100", "1", "A");
            var list = F<ListView>("listViewSpec");

            // The checked items are the selection that the row buttons and the copy menu act on.
            list.Items[1].Checked = true;
            Handler("btnRowUp_Click");
            Assert.Equal(new[] { "B1", "A1" }, Rows().Select(r => r[0]));
            Handler("mnuCopy_Click");
            Handler("mnuPaste_Click");
            Assert.Equal(new[] { "B1", "A1", "B1" }, Rows().Select(r => r[0]));
            list.Items[1].Checked = false;
            list.Items[0].Checked = true;
            // Only item 0 is checked now, so the first B1 is removed and the pasted copy remains.
            Handler("btnDeleteSelected_Click");
            Assert.Equal(new[] { "A1", "B1" }, Rows().Select(r => r[0]));

            // The empty KMA on C1 tests the conversion on a row without an angle, while row 0 (A1)
            // carries the angle 20.
            AddSteel("C1", "IPE", "200", "S355J2", "3100", "1", "A", "");
            Handler("btnMm2Degr_Click");
            // Converting to degrees sets column 8 to G and rewrites the value in column 6, and
            // converting back restores 20 with M.
            Assert.Equal("G", Rows()[0][8]);
            Assert.NotEqual("20", Rows()[0][6]);
            Handler("btnDegr2mm_Click");
            Assert.Equal(new[] { "20", "M" }, new[] { Rows()[0][6], Rows()[0][8].ToUpper() });
        }

        [Fact]
        public void ThePriceCalculationFillsTheResultPanelFromSpecDataAndTheSettings()
        {
            AddRowsOnEveryTab();
            Handler("btnShowResult_Click");

            // The result items are keyed by their text, and subitem 8 is parsed with
            // Parse.StringToFloat. The last argument of each Assert.Equal below is the number of
            // decimal places compared.
            var steel = F<ListView>("lvResult").Items.Cast<ListViewItem>().ToDictionary(i => i.Text, i => Parse.StringToFloat(i.SubItems[8].Text));
            Assert.Equal(6943.97f, steel["HEA 200"], 1);
            Assert.Equal(2700.10f, steel["VKR 100*100*5"], 1);
            Assert.Equal(10023.67f, Parse.StringToFloat(F<Label>("lblSummarySteelPrice").Text), 0);
            // 1002,37 is 10 % of the steel sum of 10023,67.
            Assert.Equal(1002.37f, Parse.StringToFloat(F<Label>("lblIncreaseSteel").Text), 0);
            Assert.Equal(225f, Parse.StringToFloat(F<Label>("lblSummaryMachineCost").Text), 1);
            Assert.Equal(4710f, Parse.StringToFloat(F<Label>("lblSummaryOwn").Text), 1);
            Assert.Equal("450,00", F<TextBox>("txtKrHour1").Text);
            Assert.True(F<Panel>("panelResult").Visible);

            Text("txtResultDiscount", "5");
            // With a 5 % discount, the total is 10023,67 × 0,95 = 9522,49.
            Assert.Equal(9522.49f, Parse.StringToFloat(F<Label>("lblTotalResult").Text), 0);

            // A discount over 100 typed on the first page is refused when the result is worked out.
            Open("Spec");
            Text("txtDiscount", "150");
            // The discount is typed on the reopened control before StartSpec adopts it, so it
            // stays on the first page until the result is worked out.
            StartSpec(_spec);
            AddSteel("A1", "IPE", "200", "S355J2", "3100", "1", "A");
            Assert.Contains("Fel vid rabatt: Du matade in ett felaktigt värde.", TestEnvironment.AnswerMessageBoxes(() => Handler("btnShowResult_Click")));

            // A plate after a cut beam has no cut price of its own.
            using (var db = new Util.DB(Util.DB.Database.SpecData))
                db.NonQuery("INSERT INTO selledor_balkkapning VALUES (1, 200" + string.Concat(Enumerable.Repeat(", 50", 20)) + ")");
            Open("Spec");
            F<RadioButton>("rbCutStraight").Checked = true;
            StartSpec(_spec, true);
            AddSteel("A1", "HEA", "200", "S355J2", "5400", "2", "A");
            AddSteel("A2", "PLÅT", "10", "S355J2+N", "500", "1", "R");
            AddSteel("A3", "VKR", "100*100*5", "S355J2H", "2800", "4", "B", "45");
            Handler("btnShowResult_Click");
            // The cut info belongs to the SpecData object held privately by the control, and row 1
            // of it is the plate.
            var cuts = Field<string[,]>(F<global::VelmeNix.Spec.SpecData>("_theSpecData"), "theCutInfo");
            Assert.Equal(new[] { "R", "0" }, new[] { cuts[1, 0], cuts[1, 1] });

            // With prices per metre, a total typed for the beams gives the price per metre back:
            // 1000 kr over 4 × 2800 mm is 89,29 kr/m.
            var beams = F<ListView>("lvResult").Items.Cast<ListViewItem>().Single(i => i.Text == "VKR 100*100*5");
            // Setting the item and column 8 by reflection does what opening the edit box on that
            // cell would do, and editBox_Leave then reads _editBox.
            typeof(SpecControl).GetField("_lvItem", All).SetValue(_spec, beams);
            typeof(SpecControl).GetField("_theSelectedCell", All).SetValue(_spec, 8);
            F<TextBox>("_editBox").Text = "1000";
            Handler("editBox_Leave");
            Assert.Equal("89,29", beams.SubItems[7].Text);
        }

        [Fact]
        public void ASpecificationSavedAsOpensAgainToReviseAndToReviewEachReport()
        {
            // The file is removed first, so the check below proves Save As wrote it.
            var path = Path.Combine(Path.GetTempPath(), "revidera.euro");
            File.Delete(path);
            StartSpec();
            AddSteel("A1", "HEA", "200", "S355J2", "5400", "2", "A");
            AddSteel("B1", "IPE", "200", "S355J2", "3100", "1", "A");
            Handler("btnShowResult_Click");
            // Save As takes the name from its dialog; Save then writes under that name. The upload
            // after Save As reaches only the local server.
            using var server = new LocalServer();
            Assert.Empty(Drive(() => Handler("btnSaveSpecAs_Click"), FileDialogAnswer(path)));
            Assert.True(File.Exists(path));
            // The file is deleted again, so the reopen further down depends on Save writing it
            // under the remembered name.
            File.Delete(path);
            Handler("btnSaveSpec_Click");

            Open("Revidera");
            var history = F<ObreTraFileControl.FileHistory>("fileHistory1");
            // The file is opened through the recent-files control, as the page would do.
            history.FilePath = path;
            history.OpenSelectedFile();
            Assert.Equal("Hall 3", F<TextBox>("txtObjectName").Text);
            Handler("btnToSpec_Click");
            Assert.Equal(new[] { "A1", "B1" }, Rows().Select(r => r[0]));

            Open("Granska");
            history = F<ObreTraFileControl.FileHistory>("fileHistory1");
            history.FilePath = path;
            history.OpenSelectedFile();
            // The two rows saved are counted across all groups of the loaded spec.
            Assert.Equal(2, F<VelmeNix.SpecObject.Specification>("_theSpecObject").thingGroupsArray.Cast<VelmeNix.SpecObject.ThingGroup>().Sum(g => g.theRowList.Count));
            Assert.True(F<Panel>("panelOpenPreview").Visible);
            // The preview shows each chosen report, not the one shown before it.
            PrintDocument shown = null;
            // A PrintPage handler on each of the four documents records which one rendered last.
            foreach (var document in new[] { "prtLandscapeDoc", "prtPortraitDoc", "prtPrintMasses", "printDocIndata" })
                F<PrintDocument>(document).PrintPage += (sender, e) => shown = (PrintDocument)sender;
            foreach (var report in new[] { "rbReport", "rbIndata", "rbCostSummary", "rbWeights" })
            {
                shown = null;
                F<RadioButton>(report).Checked = true;
                // Rendering the preview is queued, so the test pumps until some document has drawn
                // a page.
                TestEnvironment.PumpUntil(() => shown != null);
                Assert.Same(F<PrintPreviewControl>("prtPrevCont").Document, shown);
            }

            // The print view, made on the file as the main window makes it, exports beside the file.
            var summary = Path.Combine(Path.GetTempPath(), "Kostnadssammandrag.xlsx");
            File.Delete(summary);
            OpenPrintView(path);
            Handler("btnExportToExcel_Click");
            Assert.True(File.Exists(summary));
        }

        [Fact]
        public void EveryReportPreviewsPrintsAndPreviewsAgainWithZoomAndOrientation()
        {
            AddRowsOnEveryTab();
            Handler("btnShowResult_Click");
            // The print view, made on the saved spec as the main window makes it.
            var path = Path.Combine(Path.GetTempPath(), "utskrift.euro");
            // FileWriter saves the current spec object straight to the path without any dialog.
            new ObreTraFileControl.FileWriter().SaveFile(path, DataFolder, F<VelmeNix.SpecObject.Specification>("_theSpecObject"));
            OpenPrintView(path);
            var preview = F<PrintPreviewControl>("prtPrevCont");
            foreach (var report in new[] { "rbIndata", "rbCostSummary", "rbWeights", "rbReport" })
            {
                // For each report, the preview must produce something. Printing must then give 1
                // together with as many pages as a fresh preview of that report.
                Assert.True(Preview(preview, () => F<RadioButton>(report).Checked = true).Length > 0, report);
                var printed = Print(preview.Document, () => Handler("btnPrint_Click"));
                Assert.Equal((1, Preview(preview, () => Handler("btnShowPreview_Click")).Length), printed);
            }
            // These two menu handlers set the zoom to 2 and the landscape orientation, which the
            // next asserts read.
            Handler("toolStripMenuItem9_Click");
            Handler("landskapToolStripMenuItem_Click");
            Assert.Equal(2.0, preview.Zoom);
            Assert.True(F<PrintDocument>("printDocIndata").DefaultPageSettings.Landscape);

            // Two groups of own products alone.
            StartSpec();
            // Each group row is followed by its own foot plates, so the spec has no steel rows.
            foreach (var group in new[] { "Pelare", "Balk" })
            {
                Tab("tabGroup");
                Text("txtGroupName", group);
                Handler("btnAddGroupRow_Click");
                AddFootPlates();
            }
            Handler("btnShowResult_Click");
            new ObreTraFileControl.FileWriter().SaveFile(path, DataFolder, F<VelmeNix.SpecObject.Specification>("_theSpecObject"));
            OpenPrintView(path);
            Assert.NotEmpty(Preview(F<PrintPreviewControl>("prtPrevCont"), () => F<RadioButton>("rbIndata").Checked = true));
        }

        /// <summary>
        /// _currentControl is the page the main window has swapped in, read by reflection.
        /// </summary>
        private static Control Current(MainForm main) => (Control)typeof(MainForm).GetField("_currentControl", All).GetValue(main);

        [Fact]
        public void TheMainWindowSwapsInTheOptimisationAndThePrintViewOnTheSavedFile()
        {
            var path = Path.Combine(Path.GetTempPath(), "navigera.euro");
            FileTests.SaveSpecification(path);
            using (var main = new MainForm(new TelemetryClient()))
            {
                // Revidera's page opens the file through its recent-files list.
                void OpenInShownSpec()
                {
                    // The page is the control that the main window swapped in, and it becomes
                    // _spec so F and Handler act on it.
                    _spec = (SpecControl)Current(main);
                    var history = F<ObreTraFileControl.FileHistory>("fileHistory1");
                    history.FilePath = path;
                    history.OpenSelectedFile();
                }
                main.Show();
                var menu = (ToolStripMenuItem)main.MainMenuStrip.Items.Cast<ToolStripItem>().First(i => i.Text == "Specifikation");
                ((ToolStripMenuItem)menu.DropDownItems[0]).PerformClick();
                // The first Specifikation item shows a new editor, which StartSpec adopts without
                // opening a new one.
                StartSpec((SpecControl)Current(main));
                AddSteel("A1", "HEA", "200", "S355J2", "6000", "2", "A");
                // Leaving the unsaved spec asks to save it: Avbryt stays in it, Nej goes on.
                Assert.Single(AnswerMessageBoxes(((ToolStripMenuItem)menu.DropDownItems[1]).PerformClick, 1, DialogResult.Cancel));
                Assert.Same(_spec, Current(main));
                Assert.Single(Rows());
                AnswerMessageBoxes(((ToolStripMenuItem)menu.DropDownItems[1]).PerformClick, 1, DialogResult.No);
                Assert.NotSame(_spec, Current(main));
                OpenInShownSpec();
                // A saved spec goes at the first click, also where a field's Leave moves the focus within it.
                // (The test file has no misc cost texts, so the result warns of each of them.)
                AnswerMessageBoxes(() => { Handler("btnToSpec_Click"); Handler("btnShowResult_Click"); });
                // Making the price box active means the menu click takes focus away from it and
                // raises its Leave.
                main.ActiveControl = F<Control>("txtGivenSteelPrice");
                Text("txtGivenSteelPrice", "15000");
                // The spec loaded from the file counts as saved, so no box is shown even though a
                // field's Leave runs.
                Assert.Empty(AnswerMessageBoxes(((ToolStripMenuItem)menu.DropDownItems[1]).PerformClick));
                Assert.NotSame(_spec, Current(main));
                OpenInShownSpec();

                Handler("btnNavigateToOptimization_Click");
                // The optimisation replaces the editor as the main window's current control.
                Assert.IsType<Optimization.CuttingOpt>(Current(main));

                ((ToolStripMenuItem)menu.DropDownItems[1]).PerformClick();
                OpenInShownSpec();
                Handler("btnNavigateToPrint_Click");
                // The print view is a new SpecControl, not the editor that asked for it.
                Assert.IsType<SpecControl>(Current(main));
                Assert.NotSame(_spec, Current(main));
            }
        }
    }
}
