/*
 * Drives the inquiry user control, InquireGUI, hosted in real shown forms. It runs in three modes
 * chosen by the operation string: ny for a new inquiry, revidera to reopen a saved .inq, and
 * konvertera to turn an inquiry into a .euro. Controls are found and clicked by name, and private
 * fields are read with Field. Message boxes and file dialogs are answered through
 * TestEnvironment's Drive, FileDialogAnswer and AnswerMessageBoxes. Each test instance gets its
 * own temporary folder for the spec and inquiry files, and Dispose closes the forms and deletes
 * that folder.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.ApplicationInsights;
using ObreTraFileControl;
using Util;
using VelmeNix.InquireObject;
using VelmeNix.SpecObject;
using Xunit;
using static VelmeNix.Tests.TestEnvironment;

namespace VelmeNix.Tests
{
    public class InquiryTests : IDisposable
    {
        /// <summary>
        /// The GUID's N format gives 32 hex digits with no dashes, so concurrent or repeated runs
        /// never share a folder.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "inquiry-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Every form shown by Show is kept here so Dispose can close it.
        /// </summary>
        private readonly List<Form> _forms = new List<Form>();

        public InquiryTests()
        {
            TestEnvironment.Start();
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            _forms.ForEach(f => f.Dispose());
            // Forms are disposed first, and then the folder is deleted together with its contents.
            Directory.Delete(_folder, true);
        }

        /// <summary>A spec with two beams, saved as .euro through FileWriter, so it stands in RecentFiles.</summary>
        private string MakeSpec(ArrayList purchaseList = null)
        {
            // The purchase list is null unless a test passes one; whole-beam inquiries read it.
            var spec = new Specification { ObjectName = "Hallen", ObjectInfo = "Stomme", purchaseList = purchaseList };
            spec.createThingGroup("Stomme", true);
            spec.addThingToGroup("Stomme", new[] { "P1", "HEA", "200", "6000", "4", "A", "0", "0", "", "M1", "C", "S355J2", "0", "0", "", "" }, "Stålbalk");
            spec.addThingToGroup("Stomme", new[] { "P2", "VKR", "100*100*5", "5400", "2", "B", "15", "20", "G", "", "", "S355J2H", "0", "0", "", "" }, "Hålprofiler");
            // The path is fixed, so a second MakeSpec overwrites the file, and a GUI holding the
            // same path then sees the new contents (448).
            var path = Path.Combine(_folder, "Hallen.euro");
            new FileWriter().SaveFile(path, TestEnvironment.DataFolder, spec);
            return path;
        }

        private InquireGUI.InquireGUI NewGui(string operation)
        {
            // The GUI receives the operation, both database paths from the registry, the test
            // folder and a new TelemetryClient.
            return new InquireGUI.InquireGUI(operation, RegistryHelper.GetValue("SettingsDatabasePath", RegKey.Paths), RegistryHelper.GetValue("VelmeNixDatabasePath", RegKey.Paths), _folder, new TelemetryClient());
        }

        private InquireGUI.InquireGUI Show(InquireGUI.InquireGUI gui)
        {
            var form = new Form { ClientSize = new System.Drawing.Size(1256, 860) };
            _forms.Add(form);
            form.Controls.Add(gui);
            form.Show();
            // Processes pending window messages so the control has loaded before the caller reads
            // its controls.
            Application.DoEvents();
            return gui;
        }

        /// <summary>Picks the spec in the recent-files list as FB-material or whole beams.</summary>
        private static List<string> TakeSpec(InquireGUI.InquireGUI gui, string specPath, bool wholeBeams)
        {
            // btnGetEuroFile brings up the recent-files list, and the radio button then chooses
            // FB-material or whole beams.
            Find<Button>(gui, "btnGetEuroFile").PerformClick();
            Find<RadioButton>(gui, wholeBeams ? "rbWholeBeams" : "rbFbMaterial").Checked = true;
            foreach (ListViewItem item in Find<ListView>(gui, "fileList").Items)
                item.Selected = item.SubItems[1].Text == specPath;
            // The returned list holds the texts of message boxes shown while opening; it is empty
            // on success and holds the refusal at 444.
            return TestEnvironment.AnswerMessageBoxes(Find<Button>(gui, "OpenFile").PerformClick);
        }

        /// <summary>A new inquiry with both spec rows as FB-material, saved as .inq.</summary>
        private string SaveInquiry(InquireGUI.InquireGUI gui, string spec)
        {
            TakeSpec(gui, spec, false);
            // btnCreateList builds the inquiry rows from the grid.
            Find<Button>(gui, "btnCreateList").PerformClick();
            var path = Path.Combine(_folder, "Hallen.inq");
            // button1 saves, and its save dialog is answered with path; any message box would make
            // the list non-empty.
            Assert.Empty(Drive(Find<Button>(gui, "button1").PerformClick, FileDialogAnswer(path)));
            return path;
        }

        [Fact]
        public void NewInquiryTakesTheTickedRowsOfTheSpecPickedInTheRecentFilesList()
        {
            var spec = MakeSpec();
            var gui = Show(NewGui("ny"));
            // The receiver fields come prefilled from the settings database.
            Assert.Equal("Exempelverkstaden AB", Find<TextBox>(gui, "txtRecieverName").Text);

            Assert.Empty(TakeSpec(gui, spec, false));
            var rows = ((DataSet)Find<DataGrid>(gui, "dgInquire").DataSource).Tables["theInquire"].Rows;
            Assert.Equal(2, rows.Count);
            // Unticking the second grid row leaves only P1 in the inquiry.
            rows[1]["include"] = "0";
            Find<Button>(gui, "btnCreateList").PerformClick();

            var inquire = (Inquire)Field(gui, "_theInquire");
            Assert.Equal("FÖRFRÅGAN FB-MATERIAL", inquire.InquireType);
            // P1 from 379 becomes littra, profile, dimension, quantity 4, quality, then A, 0, 0,
            // an empty field, M1 and C, an empty field, and finally length 6000.
            Assert.Equal(new[] { "P1", "HEA", "200", "4", "S355J2", "A", "0", "0", "", "M1", "C", "", "6000" }, inquire.TheInquireRows.Cast<string[]>().Single());
        }

        [Fact]
        public void WholeBeamsTakeThePurchaseListWithoutPlateAndAnEmptyListIsRefused()
        {
            var spec = MakeSpec();
            var gui = Show(NewGui("ny"));
            // With no purchase list, the single message box explains the refusal, and the profile
            // panel stays hidden.
            Assert.Equal(new[] { "Inköpslistan är tom: Förfrågningar på hela balklängder baseras på inköpslistan som genereras av kapoptimeringen.\n(Glöm inte att spara efter att inköpslistan är klar)" }, TakeSpec(gui, spec, true));
            Assert.False(Find<Panel>(gui, "panelProfileList").Visible);

            var purchases = new ArrayList { new[] { "HEA", "200", "S355J2", "12000", "2", "2", "1", "Stålbalk", "507,6" }, new[] { "PLÅT", "10", "S355J2+N", "6000", "1", "1", "1", "Plåt", "942" } };
            // This rewrites the same .euro file with two purchases: an HEA beam and a PLÅT plate.
            MakeSpec(purchases);
            Assert.Empty(TakeSpec(gui, spec, true));
            Find<Button>(gui, "btnCreateList").PerformClick();

            var inquire = (Inquire)Field(gui, "_theInquire");
            Assert.Equal("FÖRFRÅGAN HELA BALKLÄNGDER", inquire.InquireType);
            // The plate purchase does not appear, and the HEA purchase gives quantity 2 and length
            // 12000 in the last field.
            Assert.Equal(new[] { "", "HEA", "200", "2", "S355J2", "A", "", "", "", "", "", "", "12000" }, inquire.TheInquireRows.Cast<string[]>().Single());
        }

        [Fact]
        public void SearchSupplierListsCompaniesTownsAndContactsAndOkFillsTheSupplierFields()
        {
            var gui = Show(NewGui("ny"));
            string[] tree = null, contacts = null;
            // Drive calls the handler with the forms that open; it returns false until the
            // searchSupplier form appears. That form is then read and answered, and OK is pressed.
            void PickContact(int contact) => Drive(Find<Button>(gui, "btnSearch").PerformClick, form =>
            {
                if (!(form is InqueryGUI.searchSupplier)) return false;
                var suppliers = Find<TreeView>(form, "tvSuppliers");
                tree = suppliers.Nodes.Cast<TreeNode>().Select(n => n.Text + ": " + string.Join(", ", n.Nodes.Cast<TreeNode>().Select(c => c.Text))).ToArray();
                // Selecting the first town under the first company fills the contact list that is
                // read next.
                suppliers.SelectedNode = suppliers.Nodes[0].Nodes[0];
                var list = Find<ListView>(form, "lvContacts");
                contacts = list.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                list.Items[contact].Selected = true;
                Find<Button>(form, "btnOk").PerformClick();
                return true;
            });
            PickContact(1);

            Assert.Equal(new[] { "BE Group Sverige AB: Malmö", "Stena Stål AB: Göteborg" }, tree);
            Assert.Equal(new[] { "Erik Svensson", "Maria Lind" }, contacts);
            // OK copies the company's address and the chosen contact's name, phones and e-mail
            // into the seven supplier boxes.
            Assert.Equal(new[] { "BE Group Sverige AB", "Box 100", "201 20 Malmö", "Maria Lind", "040-10 10 12", "040-10 10 11", "maria.lind@be.example" },
                new[] { "txtSuplierName", "txtSupplierAddress", "txtSupplierPostAddress", "txtHandlingOfficer", "txtSupplierPhone", "txtSupplierFax", "txtSupplierEMail" }.Select(n => Find<TextBox>(gui, n).Text));

            // A contact without an e-mail is found too.
            using (var db = new Util.DB(Util.DB.Database.VelmeNix))
                db.NonQuery("UPDATE ForetagskontaktPersoner SET Epost = NULL WHERE Kontaktnamn = 'Erik Svensson'");
            // Erik Svensson now has a NULL e-mail, yet he is still listed and picking him leaves
            // the e-mail box empty.
            PickContact(0);
            Assert.Equal(new[] { "Erik Svensson", "" }, new[] { "txtHandlingOfficer", "txtSupplierEMail" }.Select(n => Find<TextBox>(gui, n).Text));
        }

        [Fact]
        public void TheInquiryRowsPreviewAndPrintInAnyOrder()
        {
            var spec = MakeSpec();
            var gui = Show(NewGui("ny"));
            TakeSpec(gui, spec, false);
            Find<Button>(gui, "btnCreateList").PerformClick();

            // Opens the preview with button6 and counts its pages. The page array stays null until
            // rendering is done, so the handler keeps returning false. It stops waiting on the
            // 50th call and closes the dialog.
            int PreviewPages()
            {
                PreviewPageInfo[] pages = null;
                var ticks = 0;
                Drive(Find<Button>(gui, "button6").PerformClick, form =>
                {
                    var preview = form as PrintPreviewDialog;
                    if (preview == null) return false;
                    pages = Field<PreviewPageInfo[]>(preview.PrintPreviewControl, "page_infos");
                    if (pages == null && ++ticks < 50) return false;
                    preview.Close();
                    return true;
                });
                return pages.Length;
            }

            Assert.Equal(1, PreviewPages());
            // The paint system list is filled as the rows are drawn: the first row has M1, the second none.
            Assert.Equal(new[] { "M1", null }, ((string[])Field(gui, "_paintSystem")).Take(2));
            Assert.Equal(1, PreviewPages());
            // A print between previews must leave the next preview unchanged; Print's pair of
            // counts is expected to be (1, 1).
            Assert.Equal((1, 1), Print((PrintDocument)Field(gui, "_prtDoc"), Find<Button>(gui, "button2").PerformClick));
            Assert.Equal(1, PreviewPages());
        }

        [Fact]
        public void SavedInquiryOpensAgainForRevisionWithEveryField()
        {
            var spec = MakeSpec();
            var gui = Show(NewGui("ny"));
            // The list has 21 fields. The first six are receiver fields kept as prefilled, and the
            // rest are set to their own name plus " 1" so every value is distinct.
            var fields = new[] { "txtRecieverAddress", "txtRecieverPostAddress", "txtRecieverEMail", "txtRecieverFax", "txtRecieverName", "txtRecieverPhone", "cboDeliveryConditions", "txtTheReference", "rtxtNotes", "txtInqueryNumber", "cboPaymentConditions", "txtSupplierAddress", "txtSupplierPostAddress", "txtSupplierEMail", "txtSupplierFax", "txtSuplierName", "txtSupplierPhone", "txtHandlingOfficer", "txtWarantyConditions", "cboWayOfTransportation", "txtProjectNumber" };
            foreach (var name in fields.Skip(6))
                Find<Control>(gui, name).Text = name + " 1";
            Find<CheckBox>(gui, "chkCertification").Checked = true;
            Find<CheckBox>(gui, "chkControllCert").Checked = false;
            Find<CheckBox>(gui, "chkSBS").Checked = true;
            var path = SaveInquiry(gui, spec);

            InquireGUI.InquireGUI revised = null;
            // The revidera mode asks for the .inq file while it is being constructed, so the
            // constructor itself runs under Drive.
            Drive(() => revised = NewGui("revidera"), FileDialogAnswer(path));
            Show(revised);

            // Every field, the six prefilled ones included, must survive the save and reopen.
            Assert.Equal(fields.Select(n => Find<Control>(gui, n).Text), fields.Select(n => Find<Control>(revised, n).Text));
            Assert.Equal(new[] { true, false, true }, new[] { "chkCertification", "chkControllCert", "chkSBS" }.Select(n => Find<CheckBox>(revised, n).Checked));
            Assert.Equal(((Inquire)Field(gui, "_theInquire")).TheInquireRows, ((Inquire)Field(revised, "_theInquire")).TheInquireRows);
        }

        [Fact]
        public void ConvertingAnInquiryMakesASpecWithEachRowsCategoryFromSpecData()
        {
            var spec = MakeSpec();
            var inquiry = SaveInquiry(Show(NewGui("ny")), spec);
            var euro = Path.Combine(_folder, "Konverterad.euro");

            // The konvertera mode does all its work in the constructor, answering two dialogs in
            // turn: first the inquiry to read, then the .euro to write. The GUI is then disposed,
            // and no message box may appear.
            Assert.Empty(Drive(() => NewGui("konvertera").Dispose(), FileDialogAnswer(inquiry), FileDialogAnswer(euro)));

            Specification converted = null;
            new FileReader().OpenFile(euro, (s, e) => converted = s);
            var rows = ((ThingGroup)converted.thingGroupsArray.Cast<ThingGroup>().Single()).theRowList.Cast<SpecRow>();
            // Each row's category is looked up in SpecData: Stålbalk for the HEA row and
            // Hålprofiler for the VKR row.
            Assert.Equal(new[] { "P1 HEA 200 6000 4 S355J2 Stålbalk", "P2 VKR 100*100*5 5400 2 S355J2H Hålprofiler" },
                rows.Select(r => string.Join(" ", r.Littra, r.Profile, r.Dimension, r.Length, r.Quantity, r.Quality, r.Category)));
        }
    }
}
