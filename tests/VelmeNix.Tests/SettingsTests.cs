/*
 * Opens settings pages of UserSettings by page name on one reused host form. Each test edits the
 * text boxes or the DataTables behind the grids, clicks a save button, and reads the result back
 * from the Settings database with a scalar query. Change alters that database under an open page
 * to make a save or load fail, and Raise invokes the protected OnEnter or OnLeave that some pages
 * depend on. The last two tests reach the standard spec page through the main window's menu and
 * show the price list module on the same host form.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.ApplicationInsights;
using PriceList;
using Util;
using Xunit;
using static VelmeNix.Tests.TestEnvironment;

namespace VelmeNix.Tests
{
    /// <summary>
    /// The settings pages (UserSettings) and the price list on fresh copies of the seed databases.
    /// </summary>
    public class SettingsTests : IDisposable
    {
        /// <summary>
        /// One host form is reused by every Show, and Dispose releases it.
        /// </summary>
        private readonly Form _form = new Form { Width = 1200, Height = 850 };

        public SettingsTests()
        {
            TestEnvironment.Start();
        }

        public void Dispose()
        {
            _form.Dispose();
        }

        private Control Open(string page)
        {
            return Show(new UserSettings.UserSettings(page, TestEnvironment.DataFolder, new TelemetryClient()));
        }

        private Control Show(Control control)
        {
            // Clearing first leaves only the new page, so Find cannot hit a control of an earlier
            // page. Clear does not dispose the removed controls.
            _form.Controls.Clear();
            _form.Controls.Add(control);
            _form.Show();
            // DoEvents runs the queued load and layout messages before the test reads the page.
            Application.DoEvents();
            return control;
        }

        private static DataTable Grid(Control page, string name)
        {
            // Tests edit this DataTable directly instead of typing into the grid. The cast throws
            // if the DataSource is anything else.
            return (DataTable)Find<DataGrid>(page, name).DataSource;
        }

        private static string[] Click(Control page, string button)
        {
            // Returns the texts of the boxes the click showed, so an empty array means the save
            // raised no box.
            return TestEnvironment.AnswerMessageBoxes(Find<Button>(page, button).PerformClick).ToArray();
        }

        /// <summary>Raises Enter or Leave on a control, as focus moving in or out does.</summary>
        private static void Raise(Control control, string onEvent)
        {
            // OnEnter and OnLeave are protected, so they are found with NonPublic | Instance and
            // called with EventArgs.Empty. This raises the Enter or Leave handlers without moving
            // focus.
            typeof(Control).GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        private static T Settings<T>(string sql)
        {
            // Each call opens its own connection and disposes it after the one statement, so it
            // sees what the page has already written.
            using (var db = new Util.DB(Util.DB.Database.Settings))
                return db.ScalarQuery<T>(sql);
        }

        private static void Change(string sql)
        {
            using (var db = new Util.DB(Util.DB.Database.Settings))
                db.NonQuery(sql);
        }

        [Fact]
        public void TheCompanyDetailsLoadAndSaveBack()
        {
            var page = Open("Settings");
            var name = Find<TextBox>(page, "txtCompanySettingCompanyName");
            // The expected texts are the values in the seed Settings database.
            Assert.Equal("Exempelverkstaden AB", name.Text);

            name.Text = "Nya Verkstaden AB";
            Assert.Empty(Click(page, "btnSaveSettings"));

            Assert.Equal("Nya Verkstaden AB", Settings<string>("SELECT Foretag FROM Installningar"));
            Assert.Equal("Industrivägen 1", Settings<string>("SELECT Leveransadress FROM Installningar"));
        }

        [Fact]
        public void TheHourCostsAndThePaintingGridsSave()
        {
            var page = Open("Costs");
            var workshop = Find<TextBox>(page, "txtWorkshopHourCost");
            Assert.Equal("450", workshop.Text);

            // The hour group is entered before the edit, and after that btnSaveCompanyHourCost
            // saves the hour costs. 512,5 uses a comma as the decimal separator and reads back as
            // 512.5.
            Raise(Find<GroupBox>(page, "grbCostsPerHour"), "OnEnter");
            workshop.Text = "512,5";
            Assert.Empty(Click(page, "btnSaveCompanyHourCost"));
            Assert.Equal(512.5, Settings<double>("SELECT verkstad FROM Timkostnader"));

            // Without entering the hour group again, Spara writes the painting grids.
            Grid(page, "dgPaintingCost").Rows[0]["Kr/m²"] = 47;
            Grid(page, "dgKoefficient").Rows[0]["Koefficient"] = 2.5;
            Assert.Empty(Click(page, "btnSaveCompanyHourCost"));
            Assert.Equal(47, Settings<double>("SELECT krkvm FROM Malningskostnader WHERE malningskostnadID = 1"));
            Assert.Equal(2.5, Settings<double>("SELECT koefficient FROM Malningskoefficient WHERE koeffID = 1"));

            // A painting row that is gone from the database cannot be saved, and Spara says so.
            Change("DELETE FROM Malningskostnader WHERE malningskostnadID = 2");
            Grid(page, "dgPaintingCost").Rows[1]["Kr/m²"] = 5;
            Assert.Single(Click(page, "btnSaveCompanyHourCost"));
        }

        [Theory]
        [InlineData("Costs", "Timkostnader", "dgPaintingCost")]
        [InlineData("Costs", "Malningskostnader", null)]
        [InlineData("Machinecost", "Maskinkostnader", "panelCompanyMachinecost")]
        [InlineData("Priceindex", "Prisindex2", "dgPriceindexJtal")]
        public void ATableThatCannotBeReadIsToldAndThePageLoadsTheRest(string page, string table, string shownAfter)
        {
            // The table is dropped before the page opens, so loading hits the failure.
            Change("DROP TABLE " + table);
            Control control = null;
            var boxes = TestEnvironment.AnswerMessageBoxes(() => control = Open(page));

            // At least one box must name Settings.mdb.
            Assert.Contains(boxes, b => b.Contains("Settings.mdb"));
            // When a control is named, it must still be visible, which shows the page went on
            // loading after the failure. With null, only the box is checked.
            if (shownAfter != null)
                Assert.True(Find<Control>(control, shownAfter).Visible);
        }

        [Theory]
        [InlineData("abc", "Felaktig inmatning: Input string was not in a correct format.")]
        [InlineData("-5", "Felaktig inmatning: Du har skrivit in ett negativt värde i något av textfälten.")]
        public void AnHourCostThatIsNotAPositiveNumberIsRefused(string cost, string message)
        {
            var page = Open("Costs");
            Raise(Find<GroupBox>(page, "grbCostsPerHour"), "OnEnter");
            // The workshop cost is valid and the montage cost is not. The check below on the
            // workshop value shows that one bad field stops the whole save.
            Find<TextBox>(page, "txtWorkshopHourCost").Text = "500";
            Find<TextBox>(page, "txtMontageHourCost").Text = cost;

            // For "abc" the text after the prefix is the parse error message, and for "-5" it is
            // the page's own text about negative values.
            Assert.StartsWith(message, Click(page, "btnSaveCompanyHourCost").Single());
            Assert.Equal(450, Settings<double>("SELECT verkstad FROM Timkostnader"));
        }

        [Fact]
        public void AChosenDatabaseIsWrittenToTheRegistryAndAnotherFileIsIgnored()
        {
            var page = Open("Database");
            // The dialog is a private field and is never shown. OnFileOk is protected, so invoking
            // it by reflection acts as if OK were pressed on the given file name.
            var dialog = Field<OpenFileDialog>(page, "ofdSettingsDialog");
            var onFileOk = typeof(FileDialog).GetMethod("OnFileOk", BindingFlags.NonPublic | BindingFlags.Instance);
            var chosen = Path.Combine(TestEnvironment.DataFolder, "Kopia", "VelmeNix.mdb");

            dialog.FileName = chosen;
            onFileOk.Invoke(dialog, new object[] { new System.ComponentModel.CancelEventArgs() });
            dialog.FileName = Path.Combine(TestEnvironment.DataFolder, "Annan.mdb");
            // The second file is a different .mdb outside Kopia. The asserts show it changes
            // neither the registry nor the text box.
            onFileOk.Invoke(dialog, new object[] { new System.ComponentModel.CancelEventArgs() });

            Assert.Equal(chosen, RegistryHelper.GetValue("VelmeNixDatabasePath", RegKey.Paths));
            Assert.Equal(chosen, Find<TextBox>(page, "txtVelmeNixDB").Text);
            // Choosing the VelmeNix database leaves the Settings database path as it was.
            Assert.Equal(Path.Combine(TestEnvironment.DataFolder, "Settings.mdb"), RegistryHelper.GetValue("SettingsDatabasePath", RegKey.Paths));
        }

        [Fact]
        public void ThePriceIndexesAndJtalSave()
        {
            var page = Open("Priceindex");
            var index2 = Grid(page, "dgPriceIndex2");
            Assert.Equal(75.0, index2.Rows[0]["Tillver"]);

            index2.Rows[0]["Tillver"] = 80;
            // Row index 12 is the thirteenth row, which is stored under jtalID 13.
            Grid(page, "dgPriceindexJtal").Rows[12]["J-Tal kg/m"] = "135";
            Assert.Empty(Click(page, "btnPriceIndex"));

            Assert.Equal(80, Settings<double>("SELECT tillverkning FROM Prisindex2 WHERE prisindex2ID = 1"));
            Assert.Equal("135", Settings<string>("SELECT jtal FROM Jtal WHERE jtalID = 13"));
        }

        [Fact]
        public void TheActivitiesAndOwnCostsSave()
        {
            var page = Open("Standardtext");
            var activities = Grid(page, "dgMiscActivity");
            Assert.Equal("Lyftkran", activities.Rows[0]["aktiviteter"]);

            activities.Rows[0]["enhet"] = "2";
            activities.Rows[0]["kostnadPerEnhet"] = "1500";
            Grid(page, "dgMiscCost").Rows[2]["egnakostnader"] = "Besiktning";
            Grid(page, "dgMiscCost").Rows[2]["kostnad"] = "800";
            Assert.Empty(Click(page, "btnSave"));

            // The two columns are read as one string joined with a space.
            Assert.Equal("2 1500", Settings<string>("SELECT enhet || ' ' || kostnadPerEnhet FROM Aktiviteter WHERE aktivitetID = 1"));
            Assert.Equal("Besiktning 800", Settings<string>("SELECT egnakostnader || ' ' || kostnad FROM Egnakostnader WHERE egnakostnaderID = 3"));

            // When the activities cannot be written, Spara says so and still writes the own costs.
            Change("DROP TABLE Aktiviteter");
            Grid(page, "dgMiscCost").Rows[3]["egnakostnader"] = "Frakt";
            Assert.Single(Click(page, "btnSave"));
            Assert.Equal("Frakt", Settings<string>("SELECT egnakostnader FROM Egnakostnader WHERE egnakostnaderID = 4"));
        }

        [Theory]
        [InlineData("dgMiscActivity", "Aktiviteter WHERE aktiviteter", "Aktiviter: Du matade in ett felaktigt värde i någon kolumn.")]
        [InlineData("dgMiscCost", "Egnakostnader WHERE egnakostnader", "Enskilda Kostnader: Du matade in ett felaktigt värde.")]
        public void APriceThatIsNotAWholeNumberIsRefused(string grid, string table, string message)
        {
            var page = Open("Standardtext");
            var rows = Grid(page, grid);
            // Column 1 gets a name and column 2 a quantity. The last column gets 12,5, a number
            // that is not whole.
            rows.Rows[0][1] = "Frakt";
            rows.Rows[0][2] = "1";
            rows.Rows[0][rows.Columns.Count - 1] = "12,5";

            Assert.Equal(new[] { message }, Click(page, "btnSave"));
            // The table text ends in the column name, so the query counts rows named Frakt, and
            // none may have been written.
            Assert.Equal(0, Settings<int>("SELECT COUNT(*) FROM " + table + " = 'Frakt'"));
        }

        [Fact]
        public void TheMachineCostsSave()
        {
            var page = Open("Machinecost");
            var machines = Grid(page, "dgCompanyMachinecost");
            // The seed holds these two machines in this order.
            Assert.Equal(new[] { "Bandsåg", "Borrmaskin" }, machines.Rows.Cast<DataRow>().Select(r => r["maskin"]));

            machines.Rows[1]["maskintid"] = 525;
            Assert.Empty(Click(page, "btnSaveMachineCost"));

            Assert.Equal(525, Settings<double>("SELECT maskintid FROM Maskinkostnader WHERE maskin = 'Borrmaskin'"));

            // A machine that is gone from the database cannot be saved; the grid is read again.
            Change("DELETE FROM Maskinkostnader WHERE maskin = 'Bandsåg'");
            Grid(page, "dgCompanyMachinecost").Rows[0]["maskintid"] = 400;
            Assert.Single(Click(page, "btnSaveMachineCost"));
            Assert.Equal(new[] { "Borrmaskin" }, Grid(page, "dgCompanyMachinecost").Rows.Cast<DataRow>().Select(r => r["maskin"]));
        }

        [Fact]
        public void TheStandardSpecShowsTheSuppliersAndIsWrittenAndReadBack()
        {
            using (var main = new MainForm(new TelemetryClient()))
            {
                main.Show();
                // The page is opened through the main window's Inställningar menu, so it lives
                // inside the MainForm and not on the host form.
                var menu = (ToolStripMenuItem)main.MainMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "Inställningar");
                var item = menu.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Standardspecifikation");
                item.PerformClick();
                var suppliers = Find<ComboBox>(main, "cboSupplier");
                // The supplier box lists the suppliers in SpecData in alphabetical order.
                Assert.Equal(new[] { "BE Group Sverige AB", "Selledor AB", "Stena Stål AB" }, suppliers.Items.Cast<object>().Select(suppliers.GetItemText));

                Find<RadioButton>(main, "rbCutDiagonal").Checked = true;
                Find<TextBox>(main, "txtOvermeasure").Text = "120";
                suppliers.Text = "Stena Stål AB";
                // Focus is put on the saw width before it changes, as a user typing there would
                // do.
                Find<TextBox>(main, "txtSawWidth").Focus();
                Find<TextBox>(main, "txtSawWidth").Text = "4";
                // Going on through the menu leaves the page; the new page reads StdSpec.bin back.
                item.PerformClick();

                // default.ini holds the saw width on its first line and the overmeasure on its
                // second.
                Assert.Equal(new[] { "4", "120" }, File.ReadAllLines(Path.Combine(TestEnvironment.DataFolder, "default.ini")));
                Assert.True(Find<RadioButton>(main, "rbCutDiagonal").Checked);
                Assert.Equal("Stena Stål AB", Find<ComboBox>(main, "cboSupplier").Text);
                Assert.Equal("4", Find<TextBox>(main, "txtSawWidth").Text);
            }

            // Without StdSpec.bin the page opens on a new standard spec.
            File.Delete(Path.Combine(TestEnvironment.DataFolder, "StdSpec.bin"));
            var page = Open("Steel");
            // With no saved spec, rbCutNo is the default cut choice.
            Assert.True(Find<RadioButton>(page, "rbCutNo").Checked);

            // Avbryt in the folder dialog keeps the folder of the spec files.
            var folder = RegistryHelper.GetValue("SpecFilesPath", RegKey.Paths);
            var shown = Find<TextBox>(page, "txtStandardFolder").Text;
            // Drive passes each form that shows during the click. The host form is skipped by
            // returning false, and the folder dialog is closed with Cancel.
            TestEnvironment.Drive(Find<Button>(page, "btnBrowse").PerformClick, form =>
            {
                if (form == _form) return false;
                form.DialogResult = DialogResult.Cancel;
                return true;
            });
            // Cancel leaves both the registry path and the shown folder unchanged.
            Assert.Equal(folder, RegistryHelper.GetValue("SpecFilesPath", RegKey.Paths));
            Assert.Equal(shown, Find<TextBox>(page, "txtStandardFolder").Text);
        }

        [Fact]
        public void ThePriceListShowsCategoriesProfilesAndPricesPerSupplier()
        {
            // The module reads the VelmeNix database whose path is in the registry.
            var list = Show(new PriceListModule(RegistryHelper.GetValue("VelmeNixDatabasePath", RegKey.Paths), new TelemetryClient()));
            var tree = Find<TreeView>(list, "tvItems");
            Assert.Contains("Stålbalk", tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal("2024-01-15 00:00:00", Find<Label>(list, "lblLastUpdatedBE").Text);

            var beams = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == "Stålbalk");
            beams.Expand();
            Assert.Equal(new[] { "HEA", "IPE", "UNP" }, beams.Nodes.Cast<TreeNode>().Select(n => n.Text));
            tree.SelectedNode = beams.Nodes[0];

            var prices = Find<ListView>(list, "lvPrice");
            // Each row becomes its ImageIndex followed by its subitems. Skip(1) drops the item's
            // own text, which is repeated as the first subitem.
            var rows = prices.Items.Cast<ListViewItem>().Select(i => i.ImageIndex + " " + string.Join(" ", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Select(s => s.Text))).ToList();
            // The three rows differ only in ImageIndex and price, and the last column is the
            // product of the two before it, for example 42,30 × 14,50 = 613,35.
            Assert.Contains("0 200 S355J2 12000 42,30 14,50 613,35", rows);
            Assert.Contains("1 200 S355J2 12000 42,30 14,70 621,81", rows);
            Assert.Contains("2 200 S355J2 12000 42,30 14,60 617,58", rows);

            // With two supplier boxes cleared, only rows with ImageIndex 0 remain, and all three
            // of them are still listed.
            Find<CheckBox>(list, "chkStena").Checked = false;
            Find<CheckBox>(list, "chkSelledor").Checked = false;
            Assert.All(prices.Items.Cast<ListViewItem>(), i => Assert.Equal(0, i.ImageIndex));
            Assert.Equal(3, prices.Items.Count);
        }
    }
}
