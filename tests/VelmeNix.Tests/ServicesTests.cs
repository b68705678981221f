/*
 * Drives the main window's Verktyg menu against a local server whose Files dictionary maps request
 * paths to the bytes it serves. The constructor points the deployment URLs in the registry at that
 * server, records 1.0.0 as the installed version, publishes a release of the same version, and
 * shows a MainForm that every test shares. Each test puts more files on the server and clicks a
 * menu item through Click. It then waits on the status line or collects the message box texts. The
 * results are checked in the registry, the SpecData database and files in the data folder. Dispose
 * releases the form before the server.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.ApplicationInsights;
using Util;
using Xunit;

namespace VelmeNix.Tests
{
    /// <summary>
    /// The Verktyg menu of the main window, against a server on this machine.
    /// </summary>
    public class ServicesTests : IDisposable
    {
        /// <summary>
        /// The server is made by the field initializer, which runs before the constructor body, so
        /// its Url is ready for the registry values below.
        /// </summary>
        private readonly LocalServer _server = new LocalServer();

        private readonly MainForm _mainForm;

        public ServicesTests()
        {
            TestEnvironment.Start();
            // All three values are in place before any MainForm is made, and the version test
            // builds its own form after changing the release.
            RegistryHelper.SetValue("FileServerUrl", _server.Url + "/files", RegKey.DeploymentInfo);
            RegistryHelper.SetValue("DownloadUrl", _server.Url + "/download", RegKey.DeploymentInfo);
            RegistryHelper.SetValue("Version", "1.0.0", RegKey.DeploymentInfo);
            // The served release matches the installed version, so the shared form finds nothing
            // newer, and TheSameVersionIsNotAnUpdate depends on that.
            Release("1.0.0");
            _mainForm = new MainForm(new TelemetryClient());
            _mainForm.Show();
        }

        public void Dispose()
        {
            _mainForm.Dispose();
            _server.Dispose();
        }

        private void Release(string version)
        {
            // The JSON is built by concatenation, and the version is inserted between quotes
            // exactly as given. Later calls replace the earlier release file.
            _server.Files["/files/release.json"] = Encoding.UTF8.GetBytes("{\"version\":\"" + version + "\",\"datum\":\"2026-12-01\",\"filename\":\"VelmeNixSetup.exe\"}");
        }

        private static byte[] Zip(string entryName, params string[] lines)
        {
            // The using block closes the ZipOutputStream, which writes the end of the archive,
            // before ToArray is called. ToArray still returns the bytes from a closed
            // MemoryStream.
            var buffer = new MemoryStream();
            using (var zip = new ZipOutputStream(buffer))
            {
                zip.PutNextEntry(new ZipEntry(entryName));
                // The lines are joined with CRLF and have no trailing newline, and the artikeldata
                // test hashes exactly this text.
                var bytes = Encoding.UTF8.GetBytes(string.Join("\r\n", lines));
                zip.Write(bytes, 0, bytes.Length);
            }
            return buffer.ToArray();
        }

        /// <summary>
        /// Clicks the Verktyg menu item and gives the message boxes that show until the status line
        /// or a box tells that it is done.
        /// </summary>
        private string[] Click(string item, Func<bool> done = null)
        {
            // Single throws unless exactly one top-level item has this text.
            var menu = (ToolStripMenuItem)_mainForm.MainMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "Verktyg");
            // With a done condition the click's boxes are answered while pumping until it holds,
            // and 0 is passed. Without one, 1 is passed, so the click's end is marked by a message
            // box, as the summary says.
            return TestEnvironment.AnswerMessageBoxes(() =>
            {
                menu.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == item).PerformClick();
                if (done != null) TestEnvironment.PumpUntil(done);
            }, done == null ? 1 : 0).ToArray();
        }

        private static string Status(MainForm mainForm)
        {
            // Find with false searches only the form's direct children, and [0] throws if the
            // strip is not there.
            return ((StatusStrip)mainForm.Controls.Find("statusStrip1", false)[0]).Items[0].Text;
        }

        private static string[] Articles(string where)
        {
            using (var db = new Util.DB(Util.DB.Database.SpecData))
                return db.GetStringAryFromSql("SELECT artikelnr FROM SpecData WHERE " + where + " ORDER BY artikelnr") ?? new string[0];
        }

        [Fact]
        public void TheVersionCheckTellsOfANewerVersionAndDownloadsItsInstaller()
        {
            // The release is raised to 2.0.0 before a second form is made, because the shared form
            // was built while 1.0.0 was served.
            Release("2.0.0");
            _server.Files["/files/VelmeNixSetup.exe"] = new byte[] { 77, 90 };
            using (var mainForm = new MainForm(new TelemetryClient()))
            {
                mainForm.Show();
                Assert.True(TestEnvironment.PumpUntil(() => Status(mainForm) == "En ny version finns tillgänglig! (2.0.0)"));
            }

            var installer = Path.Combine(SysPath.GetPath(SystemFolder.Personal), "VelmeNixSetup.exe");
            // The installer is deleted first, so the final comparison proves this download wrote
            // it.
            File.Delete(installer);
            // DownloadInstaller is run directly. Its single box, asking to start the installer, is
            // answered and returned.
            var messages = TestEnvironment.AnswerMessageBoxes(new UpdateHandler().DownloadInstaller);
            Assert.Equal(new[] { "Uppdatera nu?: Vill du starta installationen av VelmeNix Euro v2.0.0 nu?" }, messages);
            Assert.Equal(new byte[] { 77, 90 }, File.ReadAllBytes(installer));
        }

        [Fact]
        public void TheSameVersionIsNotAnUpdate()
        {
            Assert.Equal(new[] { "Uppdatering tillgänglig?: Det finns ingen nyare version av VelmeNix Euro" }, Click("Sök efter ny version"));
            // Finding no newer version leaves the status line empty.
            Assert.Equal("", Status(_mainForm));
        }

        [Fact]
        public void UpdatingTheDatabaseRunsTheNewZqlFilesOnSpecData()
        {
            // zql.txt lists the files newest first, one name and version per tab-separated line,
            // under a header line starting with #. Only update_061 is served for the first run;
            // update_062 is still missing.
            _server.Files["/download/zql.txt"] = Encoding.UTF8.GetBytes("# namn\tversion\r\nupdate_062.zql\t062\r\nupdate_061.zql\t061\r\nupdate_060.zql\t060\r\nupdate_059.zql\t059\r\n");
            _server.Files["/download/update_061.zql"] = Zip("update_061.sql",
                "UPDATE SpecData SET profil = 'HEB', dimension = '300', kvalitet = 'S355J2', leverantor = 'Stena Stål AB', kategori = 'Stålbalk' WHERE artikelnr = 'ST-1030012'",
                "UPDATE SpecData SET krperkilo = '15,00' WHERE artikelnr = 'ST-1020012'");
            // A file that does not come leaves the version as it was, so the next run fetches it.
            Click("Uppdatera databasen", () => Status(_mainForm) != "");
            // The registry still reads 060 after the first run even though 061 was served, so the
            // listed file that is missing holds the version back.
            Assert.Equal("060", RegistryHelper.GetValue("CurrentZqlVersion", RegKey.DeploymentInfo));
            _server.Files["/download/update_062.zql"] = Zip("update_062.sql", "UPDATE SpecData SET krperm = '1,00' WHERE artikelnr = 'ST-9990000'");

            Click("Uppdatera databasen", () => Status(_mainForm) != "");

            // Once update_062 is served, the second run reaches 062, and the assertions below show
            // the updates from 061 are also in SpecData.
            Assert.Equal("062", RegistryHelper.GetValue("CurrentZqlVersion", RegKey.DeploymentInfo));
            Assert.Equal(new[] { "ST-1030012" }, Articles("profil = 'HEB'"));
            Assert.Equal(new[] { "ST-1020012" }, Articles("krperkilo = '15,00'"));
            // A new article that no line fills is taken away again.
            Assert.Empty(Articles("artikelnr = 'ST-9990000'"));
        }

        [Fact]
        public void UpdatingTheArticleDataReplacesSpecData()
        {
            var lines = new[]
            {
                "INSERT INTO Temp_SpecData (artikelnr, profil, dimension, langd, kvalitet, leverantor, kategori) VALUES ('BE-1040012', 'HEB', '400', 12000, 'S355J2', 'BE Group Sverige AB', 'Stålbalk')",
                "INSERT INTO Temp_SpecData (artikelnr, profil, dimension, langd, kvalitet, leverantor, kategori) VALUES ('BE-1040006', 'HEB', '400', 6000, 'S355J2', 'BE Group Sverige AB', 'Stålbalk')"
            };
            // The new article data is inserted into Temp_SpecData, and the asserts below find it
            // in SpecData.
            _server.Files["/download/specdata.zql"] = Zip("specdata.sql", lines);

            // A file whose MD5 differs from the crc line is refused and SpecData stays.
            _server.Files["/download/version.txt"] = Encoding.UTF8.GetBytes("#artikeldata\r\nversion\t1.01\r\ncrc\t0\r\n");
            Click("Uppdatera artikeldata", () => Status(_mainForm) != "");
            // The refusal shows on the status line, not in a box.
            Assert.Equal("Artikeldata kunde inte uppdateras.", Status(_mainForm));
            Assert.Empty(Articles("artikelnr LIKE 'BE-1040%'"));

            // The hash covers the same CRLF-joined text that Zip writes into the entry.
            // BitConverter.ToString writes it as uppercase hex pairs separated by dashes, and the
            // crc line must match that form.
            var crc = BitConverter.ToString(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(string.Join("\r\n", lines))));
            _server.Files["/download/version.txt"] = Encoding.UTF8.GetBytes("#artikeldata\r\nversion\t1.01\r\ncrc\t" + crc + "\r\n");
            Click("Uppdatera artikeldata", () => Status(_mainForm).EndsWith("(1.01)."));

            Assert.Equal("Artikeldata är uppdaterad (1.01).", Status(_mainForm));
            // "1 = 1" selects every row, so the old articles are gone and only the two inserted
            // ones remain, in artikelnr order.
            Assert.Equal(new[] { "BE-1040006", "BE-1040012" }, Articles("1 = 1"));
            using (var db = new Util.DB(Util.DB.Database.SpecData))
                Assert.Equal(12000, db.ScalarQuery<int>("SELECT langd FROM SpecData WHERE artikelnr = 'BE-1040012'"));
        }

        [Fact]
        public void RestoringTakesThePreviousVersionThenTheBackupAndTheArticleDataFromTheBase()
        {
            var data = TestEnvironment.DataFolder;
            Directory.CreateDirectory(Path.Combine(data, ".pre"));
            File.WriteAllText(Path.Combine(data, ".pre", "VelmeNix.mdb"), "pre");
            File.WriteAllText(Path.Combine(data, "_VelmeNix.mdb"), "backup");
            var database = Path.Combine(data, "VelmeNix.mdb");
            // The seed database is read before the restores overwrite it, and the finally block
            // writes it back so the article-data part and later tests start from it.
            var seed = File.ReadAllBytes(database);
            try
            {
                // Restore tries the copy in .pre first, then _VelmeNix.mdb, then gives up. Each
                // click shows exactly one box, as Single requires.
                Assert.Contains("med hjälp av föregående version", Click("Återställ databasen").Single());
                Assert.Equal("pre", File.ReadAllText(database));
                File.Delete(Path.Combine(data, ".pre", "VelmeNix.mdb"));
                Assert.Contains("från en backup", Click("Återställ databasen").Single());
                Assert.Equal("backup", File.ReadAllText(database));
                File.Delete(Path.Combine(data, "_VelmeNix.mdb"));
                Assert.Equal("Återställ databasen: Databasen kunde inte återställas för att ingen backup eller föregående version kunde hittas.", Click("Återställ databasen").Single());
            }
            finally
            {
                File.WriteAllBytes(database, seed);
            }

            _server.Files["/download/base_20170814.zql"] = Zip("Base_20170814.sql",
                "INSERT INTO SpecData (artikelnr, profil, dimension, langd, kvalitet, leverantor, kategori) VALUES ('TI-1030012', 'HEB', '300', 12000, 'S355J2', 'Selledor AB', 'Stålbalk')");
            // Restoring the article data downloads the base file and leaves only its one article
            // in SpecData.
            Click("Återställ artikeldata", () => Status(_mainForm) != "");
            Assert.Equal(new[] { "TI-1030012" }, Articles("1 = 1"));
        }

        [Fact]
        public void TheNetworkTestShowsEachCheck()
        {
            // The page and the test file are served, so the HTTP and download checks can pass
            // against the local server.
            _server.Files["/index.php"] = Encoding.UTF8.GetBytes("<html></html>");
            _server.Files["/download/testfile.txt"] = Encoding.UTF8.GetBytes("test");

            // The single box holds one check per line, prefixed by its caption on the first line.
            var lines = Click("Nätverkstest").Single().Split(new[] { Environment.NewLine }, StringSplitOptions.None);

            Assert.StartsWith("Nätverkstest: DNS: ", lines[0]);
            Assert.StartsWith("HTTP: Passed Loaded vendor.example in", lines[1]);
            Assert.StartsWith("Nedladdning: Passed", lines[2]);
            Assert.Equal("FTP: Disabled FTP not used by SCE", lines[3]);
        }

        [Fact]
        public void AnUnhandledExceptionInTheWindowGoesToTheErrorLog()
        {
            var log = Path.Combine(TestEnvironment.DataFolder, "errorlog.txt");
            File.Delete(log);
            // The program is started before the fault is raised.
            StartTests.RunProgramWithoutLicence();

            var thrown = false;
            _mainForm.Paint += (sender, e) =>
            {
                // The flag makes Paint throw only once, so later repaints of the window do not
                // throw again.
                if (thrown) return;
                thrown = true;
                throw new InvalidOperationException("Fel i fonstret");
            };
            // Invalidate only queues a paint, so the exception arises inside the message loop that
            // PumpUntil runs until the log shows the message.
            _mainForm.Invalidate();

            Assert.True(TestEnvironment.PumpUntil(() => File.Exists(log) && File.ReadAllText(log).Contains("Message: Fel i fonstret")));
        }
    }
}
