/*
 * Runs the database helpers against the seed databases that TestEnvironment.Start sets up, feeding
 * them SQL in the Jet dialect the program writes. Util.DB must accept Jet DDL types and defaults,
 * double-quoted strings, #date# literals and TOP, and must report a failed command as a
 * Jet.OleDbException carrying its HRESULT. Further tests copy a table between database files with
 * DeploymentManager.insertTables and read and write tables through DBController, DBHelper and
 * DataSetHelper.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using VelmeNix.DB;
using Xunit;

namespace VelmeNix.Tests
{
    /// <summary>
    /// Util.DB and the DB helpers of 008 on the seed databases, through the Jet forms the code writes.
    /// </summary>
    public class DatabaseTests
    {
        /// <summary>
        /// xUnit creates a new instance of the class for every test, so the environment is started
        /// before each test.
        /// </summary>
        public DatabaseTests()
        {
            TestEnvironment.Start();
        }

        /// <summary>
        /// Path of the seed VelmeNix database, read from the Paths registry key; several tests open
        /// it by this path.
        /// </summary>
        private static string VelmeNixPath => Util.RegistryHelper.GetValue("VelmeNixDatabasePath", Util.RegKey.Paths);

        [Fact]
        public void UtilDBRunsTheJetFormsTheCodeWrites()
        {
            using (var db = new Util.DB(Util.DB.Database.RecentFiles))
            {
                // DDL with Jet types and defaults, double-quoted strings and #date# literals.
                db.NonQuery("CREATE TABLE Forms (name Text(50) DEFAULT \"\", note Memo, made Date DEFAULT Date(), amount INTEGER)");
                // string.Format writes the DateTime with the current culture's format between the
                // # marks. The doubled quotes inside the double-quoted literal store the text a
                // "b", which is checked at 200.
                db.NonQuery(string.Format("INSERT INTO Forms (name, made, amount) VALUES (\"a \"\"b\"\"\", #{0}#, 3)", new DateTime(2025, 5, 6, 7, 8, 9)));
                // This row leaves out made, so the DEFAULT Date() from the CREATE TABLE fills it;
                // 201 checks that value against today.
                db.NonQuery("INSERT INTO Forms (name, amount) VALUES ('c', 4)");

                // Ordering by amount makes TOP 1 return the row with amount 3, not the row with
                // amount 4.
                var rows = db.Query<Tuple<string, DateTime, int>>("SELECT TOP 1 name, made, amount FROM Forms ORDER BY amount");
                Assert.Equal(Tuple.Create("a \"b\"", new DateTime(2025, 5, 6, 7, 8, 9), 3), rows.Single());
                // Only the day is compared, so any time part stored by the default does not
                // matter.
                Assert.Equal(DateTime.Today, db.ScalarQuery<DateTime>("SELECT made FROM Forms WHERE name = 'c'").Date);
                Assert.Equal(2, db.ScalarQuery<int>("SELECT COUNT(*) FROM Forms"));
                // When no row matches, ScalarQuery<string> gives null, and GetStringAryFromSql
                // also gives null rather than an empty array.
                Assert.Null(db.ScalarQuery<string>("SELECT name FROM Forms WHERE amount = 9"));
                Assert.Null(db.GetStringAryFromSql("SELECT name FROM Forms WHERE amount = 9"));
                Assert.Equal(new[] { "a \"b\"", "c" }, db.GetStringAryFromSql("SELECT name FROM Forms ORDER BY amount"));

                // A failed command reaches the caller as Jet's error.
                var error = Assert.ThrowsAny<Exception>(() => db.NonQuery("CREATE TABLE Forms (x INTEGER)"));
                // The table already exists, so the command fails; the cast proves the exception
                // type, and ErrorCode carries DB_E_ERRORSINCOMMAND.
                Assert.Equal(-2147217900, ((Jet.OleDbException)error).ErrorCode);
            }
            // The full Jet connection string form, with a Provider and a quoted Data Source, is
            // opened as Database.Access.
            using (var db = new Util.DB("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=\"" + VelmeNixPath + "\"", Util.DB.Database.Access))
            {
                // Non-ASCII text in the seed data must come back unchanged.
                Assert.Equal("Stålbalk", db.GetStringFromSql("SELECT kategori FROM SpecData WHERE artikelnr = 'be-1020012'"));
            }
        }

        [Fact]
        public void TablesAreCopiedFromAnotherDatabaseFile()
        {
            // The name is fixed, so each run overwrites the earlier copy; File.Copy is called with
            // overwrite set to true.
            var copy = Path.Combine(Path.GetTempPath(), "copy.mdb");
            File.Copy(Util.RegistryHelper.GetValue("SettingsDatabasePath", Util.RegKey.Paths), copy, true);

            // Copies the Leverantorer table from the VelmeNix database into the copied settings
            // file.
            VelmeNix.DeploymentManager.insertTables(VelmeNixPath, copy, new System.Collections.Generic.List<string> { "Leverantorer" });

            // A bare Data Source connection string is opened as Database.Local.
            using (var db = new Util.DB("Data Source=" + copy, Util.DB.Database.Local))
                Assert.Equal(new[] { "BE Group Sverige AB", "Selledor AB", "Stena Stål AB" }, db.GetStringAryFromSql("SELECT Leverantor FROM Leverantorer ORDER BY LeverantorID"));
            // A table that is there already is not copied again.
            Assert.ThrowsAny<Exception>(() => VelmeNix.DeploymentManager.insertTables(VelmeNixPath, copy, new System.Collections.Generic.List<string> { "Leverantorer" }));
        }

        [Fact]
        public void DBControllerAndDBHelperReadAndWriteATable()
        {
            var controller = new DBController(VelmeNixPath);
            var table = controller.GetDataSet("SELECT * FROM SpecData WHERE profil = 'HEA'", "SpecData").Tables["SpecData"];
            // The seed holds six HEA rows, and the langd column must arrive typed as int.
            Assert.Equal(6, table.Rows.Count);
            Assert.IsType<int>(table.Rows[0]["langd"]);
            Assert.Equal("Selledor AB", controller.GetStringFromDb("SELECT Leverantor FROM Leverantorer WHERE LeverantorID = 2", 0));
            // A failing query leaves an empty data set.
            Assert.Empty(controller.GetDataSet("SELECT * FROM Saknas", "Saknas").Tables);

            var helper = new DBHelper(VelmeNixPath);
            helper.NonQuery("UPDATE Leverantorer SET Leverantor = 'Nya AB' WHERE LeverantorID = 1");
            Assert.Equal("Nya AB", helper.GetString("SELECT Leverantor FROM Leverantorer WHERE LeverantorID = 1"));
            Assert.Equal(3, helper.ScalarQuery<int>("SELECT COUNT(*) FROM Leverantorer"));

            // SelectDistinct runs over the HEA table from 235 on the leverantor column and yields
            // three suppliers in the order asserted.
            var distinct = new DataSetHelper().SelectDistinct("Profiler", table, "leverantor");
            Assert.Equal(new[] { "BE Group Sverige AB", "Selledor AB", "Stena Stål AB" }, distinct.Rows.Cast<DataRow>().Select(r => (string)r[0]));
        }
    }
}
