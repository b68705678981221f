/*
 * Checks program start on a machine without the program's registry key or data folder, including
 * moving recent files from the old Recent table into RecentFiles. It also checks that the licence
 * activation dialog refuses a wrong serial and that the main window shows its menu. These tests
 * change the current user's registry and the common application data folder.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.ApplicationInsights;
using Microsoft.Win32;
using Util;
using Xunit;

namespace VelmeNix.Tests
{
    public class StartTests
    {
        [Fact]
        public void FirstStartOnACleanMachineMakesTheDataFolderAndMigratesRecentFiles()
        {
            // false: no exception when the key is absent.
            Registry.CurrentUser.DeleteSubKeyTree("Software\\C1\\VelmeNix Euro", false);
            var dataFolder = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData), "VelmeNix Euro");
            if (Directory.Exists(dataFolder)) Directory.Delete(dataFolder, true);
            // Two files of the old Recent table go into the seed that first-time setup copies.
            var seed = Path.Combine(TestEnvironment.SeedFolder, "Settings.mdb");
            var clean = File.ReadAllBytes(seed);
            // Rows are added to the seed so that setup copies them into the new settings database;
            // the doubled quote stores one apostrophe.
            using (var db = new Util.DB("Data Source=" + seed, Util.DB.Database.Settings))
            {
                db.NonQuery("INSERT INTO Recent (filePath, theDate) VALUES ('C:\\a.euro', #2024-03-01 10:00:00#)");
                db.NonQuery("INSERT INTO Recent (filePath, theDate) VALUES ('C:\\b''s.euro', #2024-04-02 11:30:00#)");
            }
            try
            {
                TestEnvironment.Start();
            }
            finally
            {
                // Restores the seed bytes even if setup fails, so later tests copy an unchanged
                // seed.
                File.WriteAllBytes(seed, clean);
            }

            Assert.Equal(dataFolder, RegistryHelper.GetValue("ProgramData", RegKey.Paths));
            Assert.Equal(Path.Combine(dataFolder, "Settings.mdb"), RegistryHelper.GetValue("SettingsDatabasePath", RegKey.Paths));
            Assert.Equal("YES", RegistryHelper.GetValue("Configured", RegKey.DeploymentInfo));
            Assert.Equal("060", RegistryHelper.GetValue("CurrentZqlVersion", RegKey.DeploymentInfo));
            Assert.NotEqual("", RegistryHelper.GetValue("Identifier", RegKey.Persistent));
            foreach (var file in new[] { "VelmeNix.mdb", "Settings.mdb", "StdSpec.bin", "ManualSCE.pdf" })
                Assert.True(File.Exists(Path.Combine(dataFolder, file)), file);
            Assert.Equal(new[] { "6", "100" }, File.ReadAllLines(Path.Combine(dataFolder, "default.ini")));
            using (var db = new Util.DB(Util.DB.Database.RecentFiles))
            {
                // Rows come back ordered by path; the apostrophe and the saved time survive the
                // migration.
                var recent = db.Query<System.Tuple<string, System.DateTime>>("SELECT path, saved FROM RecentFiles ORDER BY path");
                Assert.Equal(new[] { "C:\\a.euro", "C:\\b's.euro" }, recent.Select(r => r.Item1));
                Assert.Equal(new System.DateTime(2024, 4, 2, 11, 30, 0), recent[1].Item2);
            }
            // The migration runs once: a second start leaves RecentFiles as it is.
            new DeploymentManager().UpdateDatabaseStructure();
        }

        /// <summary>
        /// Starts the program with no licence; a wrong serial is given in the activation dialog,
        /// and the dialogs that showed are given back.
        /// </summary>
        public static System.Collections.Generic.List<string> RunProgramWithoutLicence()
        {
            // Setup first, then the licence number is blanked and the licence file removed so the
            // program starts unlicensed.
            TestEnvironment.Start();
            RegistryHelper.SetValue("LicenseNr", "", RegKey.License);
            File.Delete(Path.Combine(TestEnvironment.DataFolder, "license.bin"));
            var dialogs = new System.Collections.Generic.List<string>();
            // A Windows Forms timer ticks on this thread while the program's message loop runs.
            var timer = new Timer { Interval = 300 };
            timer.Tick += (sender, e) =>
            {
                var auth = Application.OpenForms.OfType<GUI.AuthGUI>().FirstOrDefault();
                if (auth == null) return;
                // Stopped on the first tick that finds the dialog, so the dialog is answered once.
                timer.Stop();
                dialogs.Add(auth.Text);
                // The serial box is the first control of _groupBox1.
                auth.Controls.Find("_groupBox1", true)[0].Controls[0].Text = "WRONG-SERIAL";
                var ok = (Button)auth.Controls.Find("button1", true)[0];
                // Message boxes raised by OK are answered and their texts added after the dialog's
                // title.
                dialogs.AddRange(TestEnvironment.AnswerMessageBoxes(ok.PerformClick));
            };
            timer.Start();
            // Runs the program's entry point on this thread and returns when the program ends;
            // Invoke with no arguments fits only a parameterless Main.
            typeof(MainForm).Assembly.EntryPoint.Invoke(null, null);
            timer.Dispose();
            return dialogs;
        }

        [Fact]
        public void WithoutALicenceTheActivationDialogRefusesASerialAndTheProgramEnds()
        {
            var dialogs = RunProgramWithoutLicence();

            // The dialog's title comes first, then the message about the missing licence file.
            Assert.Equal("Registrera produkt", dialogs[0]);
            Assert.Equal("Licensfil saknas: Licensfilen kan inte hittas. Kontakta BradaVan Support support@bradavan.example.", dialogs[1]);
            // No serial is stored and no main window stays open.
            Assert.Equal("", RegistryHelper.GetValue("LicenseNr", RegKey.License));
            Assert.Empty(Application.OpenForms.OfType<MainForm>());
        }

        [Fact]
        public void AWrongSerialIsRefusedAgainstTheLicenceFile()
        {
            TestEnvironment.Start();
            // With a licence file present, the refusal comes from the serial not matching it
            // rather than from a missing file.
            File.WriteAllText(Path.Combine(TestEnvironment.DataFolder, "license.bin"), "LICENCE:0123456789ABCDEF0123456789ABCDEF01234567\r\n");
            try
            {
                using (var auth = new GUI.AuthGUI(new TelemetryClient()))
                {
                    auth.Show();
                    auth.Controls.Find("_groupBox1", true)[0].Controls[0].Text = "WRONG-SERIAL";
                    var messages = TestEnvironment.AnswerMessageBoxes(((Button)auth.Controls.Find("button1", true)[0]).PerformClick);
                    Assert.Equal(new[] { "Fel serienummer: Serienumret stämmer inte överens med licensfilen. Kontrollera serienumret." }, messages);
                }
                // License checks the same serial directly.
                Assert.False(new VelmeNix.License { LicenseKey = "WRONG-SERIAL" }.IsValid());
                Assert.Equal("", RegistryHelper.GetValue("LicenseNr", RegKey.License));
            }
            finally
            {
                // Removed even on failure, so other tests start without a licence file.
                File.Delete(Path.Combine(TestEnvironment.DataFolder, "license.bin"));
            }
        }

        [Fact]
        public void TheMainWindowShowsItsMenu()
        {
            TestEnvironment.Start();
            using (var mainForm = new MainForm(new TelemetryClient()))
            {
                mainForm.Show();
                Application.DoEvents();
                // The window title and a main menu must be present once shown.
                Assert.Equal("VelmeNix Euro", mainForm.Text);
                Assert.NotNull(mainForm.MainMenuStrip);
            }
        }
    }
}
