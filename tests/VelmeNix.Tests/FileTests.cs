/*
 * Saves specifications as .euro files with FileWriter and opens them again with FileReader. The
 * tests check the zip entries, the rows and extended data read back, and the record each save
 * leaves in the RecentFiles table. The FileHistory control must list the saved files that still
 * exist, drop missing ones from both the list and the table, and hand an opened file to its
 * callback.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using ObreTraFileControl;
using VelmeNix.Extended;
using VelmeNix.SpecObject;
using Xunit;

namespace VelmeNix.Tests
{
    public class FileTests
    {
        public FileTests()
        {
            TestEnvironment.Start();
        }

        /// <summary>
        /// A specification with two groups of rows, saved as a .euro file in a temporary folder.
        /// </summary>
        public static Specification SaveSpecification(string path, Ext extended = null)
        {
            // SaveSpecification is public and static, so other test classes can reuse this
            // two-group specification.
            var spec = new Specification { ObjectName = "Hall 3", ObjectInfo = "Takstolar" };
            spec.createThingGroup("Balkar", false);
            spec.createThingGroup("Pelare", false);
            // Each row has 16 text fields, and decimals are written with commas. The A2 row reads
            // back at 302 as length 3100, quantity 4 and weight 42.3f.
            spec.addThingToGroup("Balkar", new[] { "A1", "HEA", "200", "5400", "2", "", "0", "0", "", "", "", "S355J2", "42,3", "1,14", "", "" }, "Stålbalk");
            spec.addThingToGroup("Balkar", new[] { "A2", "HEA", "200", "3100", "4", "", "0", "0", "", "", "", "S355J2", "42,3", "1,14", "", "" }, "Stålbalk");
            spec.addThingToGroup("Pelare", new[] { "P1", "VKR", "100*100*5", "2800", "6", "", "0", "0", "", "", "", "S355J2H", "14,7", "0,379", "", "" }, "Hålprofiler");
            // The extended data may be null, as in the second test; the first test then expects
            // extended.bin only when Ext is given.
            new FileWriter().SaveFile(path, TestEnvironment.DataFolder, spec, extended);
            return spec;
        }

        [Fact]
        public void AEuroFileIsSavedAsAZipAndOpensWithTheSameSpecification()
        {
            var path = Path.Combine(Path.GetTempPath(), "hall3.euro");
            SaveSpecification(path, new Ext { customer = "Bygg AB", workorderHeading = "AO 17" });

            // Entry names are sorted before comparing, so the order of entries in the archive does
            // not matter.
            using (var zip = new ZipFile(path))
                Assert.Equal(new[] { "eurofile.bin", "extended.bin" }, zip.Cast<ZipEntry>().Select(e => e.Name).OrderBy(n => n));
            Specification opened = null;
            Ext openedExt = null;
            // OpenFile returns the specification and its Ext through a callback, which the test
            // captures into locals.
            new FileReader().OpenFile(path, (spec, ext) => { opened = spec; openedExt = ext; });

            Assert.Equal("Hall 3", opened.ObjectName);
            Assert.Equal(new[] { "Balkar", "Pelare" }, opened.thingGroupsArray.Cast<ThingGroup>().Select(g => g.GroupName));
            var row = opened.getThingGroup(0).getThing(1);
            Assert.Equal(Tuple.Create("A2", 3100, 4, 42.3f), Tuple.Create(row.Littra, row.Length, row.Quantity, row.Weight));
            Assert.Equal("Bygg AB", openedExt.customer);
            // Saving also records the file's ObjectName as the title in RecentFiles, keyed by the
            // full path, which is concatenated into the SQL.
            using (var db = new Util.DB(Util.DB.Database.RecentFiles))
                Assert.Equal("Hall 3", db.GetStringFromSql("SELECT title FROM RecentFiles WHERE path = '" + path + "'"));
        }

        [Fact]
        public void TheRecentFilesListShowsSavedFilesAndDropsMissingOnes()
        {
            var kept = Path.Combine(Path.GetTempPath(), "kept.euro");
            var gone = Path.Combine(Path.GetTempPath(), "gone.euro");
            SaveSpecification(kept);
            SaveSpecification(gone);
            // Both files are saved, so both are recorded in RecentFiles, and only then is gone
            // deleted. The list must therefore drop a recorded entry whose file is missing.
            File.Delete(gone);
            Specification opened = null;

            using (var form = new Form())
            {
                var history = new FileHistory { FileCallbackV1 = (spec, ext) => opened = spec };
                form.Controls.Add(history);
                // The list is read only after the form is shown, when the control has loaded.
                form.Show();
                var list = (ListView)history.Controls.Find("fileList", true)[0];

                // The second subitem of each list item holds the file path.
                Assert.Contains(kept, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
                Assert.DoesNotContain(gone, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
                using (var db = new Util.DB(Util.DB.Database.RecentFiles))
                    Assert.Equal(0, db.ScalarQuery<int>("SELECT COUNT(*) FROM RecentFiles WHERE path = '" + gone + "'"));

                history.FilePath = kept;
                // Opening goes through FileCallbackV1, which sets opened before the form is
                // disposed.
                history.OpenSelectedFile();
            }
            Assert.Equal("Hall 3", opened.ObjectName);
        }
    }
}
