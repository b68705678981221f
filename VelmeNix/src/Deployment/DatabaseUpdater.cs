/*
 * Keeps the SpecData table of a local Access database up to date from zipped SQL packages listed
 * on a download server. Update downloads an index of package versions and then the packages newer
 * than the version stored in the registry. It unpacks each package into the sql folder and runs
 * its lines as statements through OleDb against the Jet database. The zql and sql folders under
 * the registry's data directory are shared scratch space: each run empties them first, and the sql
 * folder is emptied again before each package. Restore reloads one base package the same way, and
 * only Update advances the stored version.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using ICSharpCode.SharpZipLib.Zip;
using NLog;
using Util;

namespace VelmeNix.Deployment
{
    public class DatabaseUpdater
    {
        /// <summary>
        /// Path of the Jet database file. Every connection string in the class is built from it.
        /// </summary>
        public string DatabasePath { get; set; }
        public string DataDirectory { get; set; }
        public string ZqlFolder { get; set; }
        public string SqlFolder { get; set; }

        /// <summary>
        /// Reads both paths from the registry and makes sure the scratch folders exist, so later
        /// file listing and downloads don't fail on a missing folder.
        /// </summary>
        public DatabaseUpdater()
        {
            DatabasePath = RegistryHelper.GetValue("VelmeNixDatabasePath", RegKey.Paths);
            DataDirectory = RegistryHelper.GetValue("ProgramData", RegKey.Paths);

            SqlFolder = DataDirectory + "\\sqls";
            ZqlFolder = DataDirectory + "\\zqls";

            if (!Directory.Exists(ZqlFolder)) Directory.CreateDirectory(ZqlFolder);
            if (!Directory.Exists(SqlFolder)) Directory.CreateDirectory(SqlFolder);
        }

        /// <summary>
        /// Clearing both folders first means files left from an earlier run are neither reinstalled
        /// nor mixed into this run.
        /// </summary>
        public void Update()
        {
            ClearDirectory(ZqlFolder);
            ClearDirectory(SqlFolder);
            var host = RegistryHelper.GetValue("DownloadUrl", RegKey.DeploymentInfo);
            string newCurrent;
            var zqlUris = GetNewZqls(DataDirectory, host, out newCurrent);
            var downloaded = Http.DownloadFiles(zqlUris, ZqlFolder);
            // The new version is stored only when every file came and unpacked, so a failed
            // update is fetched again on the next run.
            if (UnpackAndExecuteFiles(ZqlFolder, SqlFolder, DatabasePath) && downloaded && !string.IsNullOrEmpty(newCurrent))
            {
                RegistryHelper.SetValue("CurrentZqlVersion", newCurrent, RegKey.DeploymentInfo);
            }
            // Runs after every update, whether or not packages were applied.
            CheckDatabaseIntegrity(DatabasePath);
        }

        /// <summary>
        /// Removes SpecData rows whose profil is null. An error is only logged and does not stop
        /// the update.
        /// </summary>
        private void CheckDatabaseIntegrity(string databasePath)
        {
            using (var c = new OleDbConnection("Provider=Microsoft.JET.OLEDB.4.0;data source=\"" + DatabasePath + "\""))
            {
                c.Open();
                using (var cmd = new OleDbCommand { Connection = c })
                {
                    try
                    {
                        cmd.CommandText = "DELETE FROM SpecData WHERE profil IS NULL";
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        _logger.Debug(ex);
                    }
                }
                c.Close();
            }
        }

        /// <summary>
        /// Reads the index line by line as "file&lt;TAB&gt;version" and stops at the first row
        /// whose version equals the stored one. newCurrent takes the version of the first usable
        /// row, so the top row is treated as the newest. Example: rows a.zql 5, b.zql 4, c.zql 3
        /// with stored version 4 give [host/a.zql] and newCurrent "5". If the stored version is
        /// never found, every row is added.
        /// </summary>
        private static IEnumerable<string> GetNewZqls(string dataDirectory, string baseDownloadUri, out string newCurrent)
        {
            const string zqlUrl = "http://downloads.example/download/zql.txt";

            // The index is saved into the data directory and read back from there below.
            Http.DownloadFile(zqlUrl, dataDirectory);

            var uris = new List<string>();
            var currentVersion = RegistryHelper.GetValue("CurrentZqlVersion", RegKey.DeploymentInfo);

            newCurrent = string.Empty;
            try
            {
                const char delimiter = '\t';

                using (var reader = new StreamReader(Path.Combine(dataDirectory, "zql.txt")))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        string[] words = line.Split(new[] { delimiter });
                        // Split always returns at least one element. An empty line becomes [""],
                        // which then fails the two-field check below.
                        if (words.Any() && words.First().StartsWith("#"))
                        {
                            _logger.Info("Commented or empty row");
                            continue;
                        }

                        if (words.Count() != 2)
                        {
                            _logger.Info("Not two words on row");
                            continue;
                        }

                        if (words[1] == currentVersion)
                        {
                            _logger.Info("words[1] ('" + words[1] + "') == currentVersion ('" + currentVersion + "')");
                            break;
                        }

                        _logger.Info("words[1] ('" + words[1] + "') != currentVersion ('" + currentVersion + "')");

                        // Only the first row past the stored version sets newCurrent; later, older
                        // rows leave it as it is.
                        if (string.IsNullOrEmpty(newCurrent))
                        {
                            newCurrent = words[1];
                        }

                        var fileUri = string.Format("{0}/{1}", baseDownloadUri, words[0]);

                        _logger.Info("Add ZQL URL - " + fileUri);

                        uris.Add(fileUri);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Debug(ex);
            }

            return uris;
        }

        /// <summary>
        /// Turns slashes into backslashes so that Path.GetFileName takes the last URL segment.
        /// Example: "a/b/c.zql" gives "c.zql". A URL ending in a slash gives an empty name and
        /// throws.
        /// </summary>
        private static String GetFileName(String url)
        {
            var fileName = Path.GetFileName(url.Replace('/', '\\'));
            if (!string.IsNullOrEmpty(fileName)) return fileName;
            throw new WebException("Missing filename in URL!");
        }

        /// <summary>
        /// Applies the packages one by one in sorted name order. A failed package does not stop the
        /// rest, but &amp;= makes the overall result false. An empty folder counts as success.
        /// </summary>
        public static bool UnpackAndExecuteFiles(string zqlFolder, string sqlFolder, string databasePath)
        {
            var zqls = Directory.GetFiles(zqlFolder, "*.zql").ToList();

            if (!zqls.Any())
            {
                _logger.Info("No zql files to unpack");
                return true;
            }

            zqls.Sort();
            var unpacked = true;
            foreach (var zql in zqls)
            {
                _logger.Info("Unpack " + zql);
                // Empties the folder so it holds only the current package's SQL files.
                ClearDirectory(sqlFolder);
                unpacked &= UnpackFile(zql, sqlFolder, databasePath);
            }
            return unpacked;
        }

        /// <summary>
        /// Deletes every SpecData row. A failure is only logged.
        /// </summary>
        internal void Clear()
        {
            using (var c = new OleDbConnection("Provider=Microsoft.JET.OLEDB.4.0;data source=\"" + DatabasePath + "\""))
            {
                c.Open();
                using (var cmd = new OleDbCommand { Connection = c })
                {
                    try
                    {
                        cmd.CommandText = "DELETE FROM SpecData;";
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        _logger.Debug(ex);
                    }
                }
                c.Close();
            }
        }

        /// <summary>
        /// Deletes only the files at the top level of the folder. An error is logged and ends the
        /// loop, which can leave some files behind.
        /// </summary>
        private static void ClearDirectory(string sqlfolder)
        {
            try
            {
                if (!Directory.Exists(sqlfolder)) return;
                foreach (var file in Directory.GetFiles(sqlfolder))
                {
                    File.Delete(file);
                }
            }
            catch (Exception ex)
            {
                _logger.Debug(ex);
            }
        }

        /// <summary>
        /// For each archive entry it extracts the file, reads its lines as statements, adds
        /// placeholder rows when needed, then runs the statements. Any exception makes the whole
        /// package return false, though entries already applied stay applied.
        /// </summary>
        private static bool UnpackFile(string zqlFile, string sqlFolder, string databasePath)
        {
            try
            {
                var s = new ZipInputStream(File.OpenRead(zqlFile));
                ZipEntry theEntry;
                while ((theEntry = s.GetNextEntry()) != null)
                {
                    // Entries whose resolved path leaves the sql folder are skipped rather than
                    // written.
                    var targetPath = Path.GetFullPath(Path.Combine(sqlFolder, theEntry.Name));
                    if (!IsInsideFolder(sqlFolder, targetPath))
                    {
                        _logger.Info("Skipped entry outside sql folder: " + theEntry.Name);
                        continue;
                    }

                    var streamWriter = File.Create(targetPath);
                    var size = 2048;
                    var data = new byte[size];
                    // Copies the entry in 2048-byte chunks. Read returns 0 at the end of the
                    // current entry, not of the archive.
                    while (true)
                    {
                        size = s.Read(data, 0, data.Length);
                        if (size > 0)
                        {
                            streamWriter.Write(data, 0, size);
                        }
                        else
                        {
                            break;
                        }
                    }
                    streamWriter.Close();
                    _logger.Info("unpacked file " + zqlFile);

                    var sqlQueries = GetQueriesFromFile(sqlFolder, theEntry.Name);

                    // Files ending in ExpiredArticles.sql and names containing "Base"
                    // (case-sensitive) get no placeholder rows.
                    if (!theEntry.Name.EndsWith("ExpiredArticles.sql") && !theEntry.Name.Contains("Base"))
                    {
                        InsertNewIds(sqlQueries, databasePath);
                    }

                    RunZql(sqlQueries, databasePath);
                }
                s.Close();
                return true;
            }
            catch (Exception ex)
            {
                _logger.Debug(ex);
                return false;
            }
        }

        /// <summary>
        /// Appends a separator to the root so that a sibling with a shared prefix does not match.
        /// Example: with root C:\d\sqls\, the path C:\d\sqls2\x fails while C:\d\sqls\x passes. The
        /// comparison ignores case.
        /// </summary>
        private static bool IsInsideFolder(string folder, string fullPath)
        {
            var root = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar)
                       + Path.DirectorySeparatorChar;
            return fullPath.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Takes each line as one whole statement. If the file can't be read, the lines read so far
        /// are returned.
        /// </summary>
        private static List<string> GetQueriesFromFile(string sqlFolder, string sqlFileName)
        {
            var sqlQueries = new List<string>();
            try
            {
                using (var reader = new StreamReader(Path.Combine(sqlFolder, sqlFileName)))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        sqlQueries.Add(line);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Debug(ex);
            }
            _logger.Info(string.Format("Extracted {0} queries from {1}", sqlQueries.Count, sqlFileName));
            return sqlQueries;
        }

        /// <summary>
        /// Uses one connection for all statements and no transaction. A failing statement is logged
        /// and the next one still runs.
        /// </summary>
        public static void RunZql(List<string> sqlQueries, string databasePath)
        {
            using (var c = new OleDbConnection("Provider=Microsoft.JET.OLEDB.4.0;data source=\"" + databasePath + "\""))
            {
                c.Open();
                using (var cmd = new OleDbCommand { Connection = c })
                {
                    foreach (var sql in sqlQueries)
                    {
                        try
                        {
                            cmd.CommandText = sql;
                            cmd.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            _logger.Debug(ex);
                        }
                    }
                }
                c.Close();
            }
        }

        /// <summary>
        /// For each article number the statements mention that SpecData lacks, it inserts a row
        /// with bredd '0' and the fixed kategori value. This runs before the statements themselves.
        /// </summary>
        public static void InsertNewIds(List<string> sqlQueries, string databasePath)
        {
            var productIdsToBeUpdated = GetIdsOfProductsAboutToBeUpdated(sqlQueries);

            var existingProductIds = GetIdsOfExistingProducts(databasePath);

            var addIds = productIdsToBeUpdated.Except(existingProductIds).ToList();
            using (var c = new OleDbConnection("Provider=Microsoft.JET.OLEDB.4.0;data source=\"" + databasePath + "\""))
            {
                c.Open();
                using (var cmd = new OleDbCommand { Connection = c })
                {
                    foreach (var articleNo in addIds.Distinct())
                    {
                        try
                        {
                            // OleDb binds parameters by position, so the single ? takes the added
                            // value whatever its name.
                            var insertString = "INSERT INTO SpecData (artikelnr, bredd, kategori) VALUES (?, '0', 'Övrigt')";
                            cmd.CommandText = insertString;
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@artikelnr", articleNo);
                            cmd.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            _logger.Debug(ex);
                        }
                    }
                }
                c.Close();
            }
        }

        /// <summary>
        /// Reads every artikelnr through the Util.DB helper. A null result from the helper becomes
        /// an empty list.
        /// </summary>
        private static List<String> GetIdsOfExistingProducts(string databasePath)
        {
            try
            {
                var db = new Util.DB(Util.DB.Database.SpecData);
                var productIds = db.GetStringAryFromSql("SELECT artikelnr FROM SpecData");
                if (productIds != null) return productIds.ToList();
                return new List<String>();
            }
            catch (Exception ex)
            {
                _logger.Debug(ex);
            }
            return null;
        }

        /// <summary>
        /// Takes at most one id per statement, the first match. The pattern needs a leading quote,
        /// which Substring(1) drops. Example: "... WHERE artikelnr='ST-1234'" matches "'ST-1234"
        /// and gives "ST-1234".
        /// </summary>
        private static List<string> GetIdsOfProductsAboutToBeUpdated(List<string> sqlQueries)
        {
            var ids = new List<string>();

            foreach (var query in sqlQueries)
            {
                var regEx = new Regex(@"((['](BE)?(TI)?(ST)?){1}-[0-9A-Z-.,]{4,47})");

                var match = regEx.Match(query);

                if (match.Success)
                {
                    ids.Add(match.Value.Substring(1));
                }
            }

            return ids;
        }

        /// <summary>
        /// Downloads and applies one fixed base package and logs how long it took. It does not
        /// change the stored zql version.
        /// </summary>
        internal void Restore()
        {
            var sw = new Stopwatch();
            sw.Start();

            ClearDirectory(ZqlFolder);
            ClearDirectory(SqlFolder);

            var fileUris = new List<String>
            {
                "http://downloads.example/download/base_20170814.zql"
            };

            Http.DownloadFiles(fileUris, ZqlFolder);

            UnpackAndExecuteFiles(ZqlFolder, SqlFolder, DatabasePath);

            sw.Stop();
            var ts = sw.Elapsed;

            // Milliseconds divided by 10 give hundredths: 1.234 s prints as 00:00:01.23.
            var stopwatchElapsedTime = String.Format(" ** SpecData restored in {0:00}:{1:00}:{2:00}.{3:00} ** ",
                                                     ts.Hours, ts.Minutes, ts.Seconds,
                                                     ts.Milliseconds/10);
            _logger.Info(stopwatchElapsedTime);
        }

        /// <summary>
        /// A single logger shared by the instance and static members.
        /// </summary>
        private static NLog.Logger _logger = LogManager.GetCurrentClassLogger();
    }
}
