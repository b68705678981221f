/*
 * Keeps a local Access article table in line with a version published on a remote server. A check
 * downloads a tab-separated version file and compares its version with one stored in the registry.
 * When they differ, a zipped SQL script is downloaded, extracted, checked against a published hash
 * and run line by line into a staging table. A separate later call to Update copies the staging
 * rows into the live table and records the new version. Status carries progress between these
 * calls, and each step acts only on the state the previous one left.
 */
namespace VelmeNix.Deployment
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.IO.Compression;
    using System.Linq;
    using System.Security.Cryptography;
    using Microsoft.Office.Interop.Access;
    using NLog;
    using Util;
    using ICSharpCode.SharpZipLib.Zip;

    public class ArticleUpdater
    {
        #region Fields

        private static Logger _logger = LogManager.GetCurrentClassLogger();

        public string LatestVersion { get; set; }
        public string DatabasePath { get; set; }
        public string DownloadDirectory { get; set; }
        public string DataDirectory { get; set; }
        public string UpdateFileUrl { get; set; }
        public string UpdateInfoFileUrl { get; set; }
        /// <summary>
        /// Hash text from the crc line of the version file; while it is null the extracted script
        /// is not checked.
        /// </summary>
        public string UpdateFileCRC { get; set; }
        /// <summary>
        /// Goes to Checking, then to Updated, Outdated or Error; an outdated run continues through
        /// Downloading to UpdateReady, which Update takes through Updating to Updated or Error.
        /// </summary>
        public ArticleUpdateStatus Status { get; set; }

        #endregion

        public ArticleUpdater()
        {
            Status = ArticleUpdateStatus.Idle;
            DatabasePath = RegistryHelper.GetValue("VelmeNixDatabasePath", RegKey.Paths);
            DataDirectory = RegistryHelper.GetValue("ProgramData", RegKey.Paths);
            DownloadDirectory = Path.Combine(DataDirectory, "Download");
            UpdateInfoFileUrl = "http://www.vendor.example/download/version.txt";
            UpdateFileUrl = "http://www.vendor.example/download/specdata.zql";
        }

        /// <summary>
        /// Steps are:
        /// 1. Check if article update is needed.
        /// 2. Download zipped update file.
        /// 3. Unpack it and load it into the Temp_SpecData table.
        /// </summary>
        public void InitiateUpdater(bool autoRestart = false)
        {
            try
            {
                // The check also returns true when it fails, so a missing or unreadable version
                // file ends the run here with Status at Error.
                if (IsArticleListUpToDate())
                {
                    // No further steps needed. The article data is up to date.
                    return;
                }
                // The check returns false only after setting Outdated, which DownloadUpdateFile
                // requires before it downloads.
                DownloadUpdateFile();
                UnPackUpdateFile();
                // UnPackUpdateFile sets Error when the archive is missing, extraction throws or
                // the hash does not match, so the database is left untouched.
                if (Status == ArticleUpdateStatus.Error)
                {
                    return;
                }
                // An existing staging table is tolerated; InsertIntoUpdateTable clears it, loads
                // it and sets UpdateReady for a later Update call.
                CreateUpdateTable();
                InsertIntoUpdateTable();
                _logger.Info("Article update initiated");
            }
            catch (Exception ex)
            {
                _logger.Debug(ex);
            }
        }

        /// <summary>
        /// Copy Temp_SpecData table to SpecData table.
        /// The old SpecData contents are cleared first.
        /// </summary>
        public void Update()
        {
            // In any state but UpdateReady the call does nothing, so InitiateUpdater must have
            // completed first.
            if (Status == ArticleUpdateStatus.UpdateReady)
            {
                _logger.Info("Article update - Updating");
                Status = ArticleUpdateStatus.Updating;

                ClearTable("SpecData");
                CopyTable("Temp_SpecData", "SpecData");
                if (Status == ArticleUpdateStatus.Error)
                {
                    _logger.Info("Article update - Error");
                    return;
                }

                _logger.Info("Article update - Updated");
                // The version is recorded only after a successful copy, so a failed copy leaves
                // the old version in the registry and the next check still sees Outdated.
                RegistryHelper.SetValue("CurrentSpecDataVersion", LatestVersion, RegKey.DeploymentInfo);
                _logger.Info("New latest version: " + LatestVersion);

                Status = ArticleUpdateStatus.Updated;
            }
        }

        /// <summary>
        /// 1. Clear the temporary table.
        /// 2. Read the file, execute it line by line.
        /// </summary>
        private void InsertIntoUpdateTable()
        {
            // Clearing up temporary table before insertion
            ClearTable("Temp_SpecData");

            // Reading *.SQL delta file
            var lines = File.ReadAllLines(Path.Combine(DownloadDirectory, "specdata.sql"));

            using (OleDbConnection cnn = new OleDbConnection(String.Format(
                "Provider=Microsoft.JET.OLEDB.4.0;data source=\"{0}\"", DatabasePath)))
            {
                cnn.Open();
                using (OleDbCommand cmd = new OleDbCommand() { Connection = cnn })
                {
                    // Inserting data One Line at a time
                    foreach (var line in lines)
                    {
                        // Each line runs as a separate statement, so the script must hold one
                        // statement per line; a failing line, such as an insert whose artikelnr
                        // already exists under the primary key, is logged and skipped.
                        try
                        {
                            cmd.CommandText = line;
                            cmd.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            _logger.Debug(ex);
                        }
                    }
                }
                cnn.Close();
                // UpdateReady is set however many lines failed, so a partial load can still be
                // copied by Update.
                Status = ArticleUpdateStatus.UpdateReady;
                _logger.Info("Article update - UpdateReady");
            }
        }

        /// <summary>
        /// If status is outdated, download the update file.
        /// </summary>
        private void DownloadUpdateFile()
        {
            if (Status == ArticleUpdateStatus.Outdated)
            {
                _logger.Info("Article update - Downloading");
                Status = ArticleUpdateStatus.Downloading;
                // UnPackUpdateFile then looks for specdata.zql in DownloadDirectory and sets Error
                // if nothing is there.
                Util.Http.DownloadFile(UpdateFileUrl, DownloadDirectory);
            }
        }

        /// <summary>
        /// Create folder if not exist
        /// Delete all files inside folder otherwise
        /// </summary>
        /// <param name="folder">If this folder doesn't exist, create.
        /// Otherwise, clear all files</param>
        private void ClearDirectory(string folder)
        {
            // Creating Download folder if not exist
            try
            {
                // Only files directly in the folder are deleted; subfolders stay. Errors are
                // logged and ignored, so the check carries on regardless.
                if (Directory.Exists(folder))
                {
                    // Clearing directory if exist
                    foreach (var item in Directory.GetFiles(folder))
                    {
                        File.Delete(item);
                    }
                }
                else
                {
                    Directory.CreateDirectory(folder);
                }
            }
            catch (Exception ex)
            {
                _logger.Debug(ex);
            }
        }

        /// <summary>
        /// Unpacks the downloaded zip-file into Download folder
        /// </summary>
        private void UnPackUpdateFile()
        {
            try
            {
                var zqlFile = Path.Combine(DownloadDirectory, "specdata.zql");
                if (!File.Exists(zqlFile))
                {
                    _logger.Info("Article update - Error");
                    Status = ArticleUpdateStatus.Error;
                    return;
                }
                _logger.Info("unpacking " + zqlFile);
                // The trailing separator keeps the prefix test exact: with C:\Data\Download\ as
                // the base, a resolved path in C:\Data\DownloadOld\ does not match.
                var baseDir = Path.GetFullPath(DownloadDirectory)
                    .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                ZipInputStream stream = new ZipInputStream(File.OpenRead(zqlFile));
                ZipEntry ze;
                while ((ze = stream.GetNextEntry()) != null)
                {
                    // An entry named ..\x.sql resolves to the parent folder, fails the prefix test
                    // and is skipped instead of written.
                    var targetPath = Path.GetFullPath(Path.Combine(baseDir, ze.Name));
                    if (!targetPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
                    {
                        _logger.Info("Skipped entry outside download folder: " + ze.Name);
                        continue;
                    }
                    var newFile = File.Create(targetPath);
                    int size = 2048;
                    byte[] data = new byte[size];
                    // Copies the entry in 2048-byte chunks; Read returns 0 at the entry's end,
                    // which ends the loop so GetNextEntry can advance.
                    while (true)
                    {
                        size = stream.Read(data, 0, data.Length);
                        if (size <= 0)
                            break;
                        newFile.Write(data, 0, size);
                    }
                    newFile.Close();
                    _logger.Info("Extracted file " + ze.Name);
                }
                stream.Close();
                var fileHash = GetFileHash(Path.Combine(DownloadDirectory, "specdata.sql"));
                _logger.Info(fileHash);
                _logger.Info(UpdateFileCRC);
                // Dashes are removed from both sides and case is ignored, so 0A-1B-… matches a crc
                // value of 0a1b…. With no crc value the check is skipped and Status stays
                // Downloading.
                if (UpdateFileCRC != null && !string.Equals(fileHash.Replace("-", string.Empty),
                    UpdateFileCRC.Replace("-", string.Empty), StringComparison.OrdinalIgnoreCase))
                {
                    _logger.Info("Article update - Error");
                    Status = ArticleUpdateStatus.Error;
                }
            }
            catch (Exception ex)
            {
                // Any failure here, including a missing specdata.sql when it is opened for
                // hashing, marks Error so InitiateUpdater stops before touching the database.
                Status = ArticleUpdateStatus.Error;
                _logger.Debug(ex);
            }
        }

        /// <summary>
        /// Method:
        /// <para>1. Clear download directory.</para>
        /// <para>2. Download the version.txt file.</para>
        /// <para>3. Compare the version in the file with the current version stored in the registry.</para>
        /// </summary>
        /// <returns>False (update needed) if the latest version differs from the current version.
        /// Else return true (no update needed, or the check failed)</returns>
        private bool IsArticleListUpToDate()
        {
            Status = ArticleUpdateStatus.Checking;
            _logger.Info("Article update - checking");

            // The version last recorded by a successful Update, read before anything is
            // downloaded.
            var currentVersion = RegistryHelper.GetValue("CurrentSpecDataVersion", RegKey.DeploymentInfo);

            var infoFile = Path.Combine(DownloadDirectory, "version.txt");

            // Clear out download dir
            ClearDirectory(DownloadDirectory);

            // Download the remote update files
            Util.Http.DownloadFile(UpdateInfoFileUrl, DownloadDirectory);

            try
            {
                if (!File.Exists(infoFile))
                {
                    Status = ArticleUpdateStatus.Error;
                    _logger.Trace("Article update - error");
                    _logger.Trace("File not found - " + infoFile);
                    return true;
                }

                // Reading version.txt file
                using (var file = new StreamReader(infoFile))
                {
                    string line;
                    while ((line = file.ReadLine()) != null)
                    {
                        _logger.Info(line);
                        // Each line is expected as a key, one tab and a value, such as version
                        // then 5; lines with another field count or key are ignored, and a later
                        // matching line overwrites an earlier one.
                        var row = line.Split('\t');
                        // Skip this line if it starts with # (= commented)
                        if (row.Any() && row.First().StartsWith("#"))
                        {
                            _logger.Trace("Commented or empty row");
                            continue;
                        }
                        // Get version info.
                        if (row.Count() == 2 && row[0] == "version")
                        {
                            LatestVersion = row[1];
                            _logger.Trace("Latest version = " + LatestVersion);
                            RegistryHelper.SetValue("LatestSpecDataVersion", LatestVersion, RegKey.DeploymentInfo);
                        }
                        // Get File CRC
                        if (row.Count() == 2 && row[0] == "crc")
                        {
                            UpdateFileCRC = row[1].Trim();
                            _logger.Trace("UpdateFile CRC: " + UpdateFileCRC);
                        }
                    }
                }

                // Plain string equality, so any change in the published text, such as 5 to 5.0,
                // triggers an update. Without a version line, LatestVersion keeps its earlier
                // value, which is null on a new instance.
                if (currentVersion == LatestVersion)
                {
                    _logger.Info("Article update - Updated");
                    Status = ArticleUpdateStatus.Updated;
                    return true;
                }
                _logger.Info("Article update - Outdated");
                Status = ArticleUpdateStatus.Outdated;
                return false;
            }
            catch (Exception ex)
            {
                // Read errors also return true below, so a broken version file never starts a
                // download.
                Status = ArticleUpdateStatus.Error;
                _logger.Debug(ex);
            }
            return true;
        }

        /// <summary>
        /// Returns the MD5 of the file as BitConverter text: upper-case hex pairs joined by dashes.
        /// Path.Combine returns its second argument unchanged when that is rooted, so a full path
        /// passed in ignores DataDirectory.
        /// </summary>
        private string GetFileHash(string file)
        {
            string hashValue;
            using(MD5 md5 = MD5.Create())
            using (FileStream stream = File.OpenRead(Path.Combine(DataDirectory, file)))
            {
                hashValue = BitConverter.ToString(md5.ComputeHash(stream));
            }
            return hashValue;
        }

        /// <summary>
        /// Drops any ] before bracketing, so Spec]Data becomes [SpecData] and a name cannot close
        /// the bracket early.
        /// </summary>
        private static string QuoteName(string name)
        {
            return "[" + name.Replace("]", string.Empty) + "]";
        }

        /// <summary>
        /// Deletes all rows but keeps the table. Opening the connection is outside the try, so that
        /// failure reaches the caller, while a failing DELETE is only logged.
        /// </summary>
        internal void ClearTable(string tableName)
        {
            using (OleDbConnection cnn = new OleDbConnection(String.Format(
                "Provider=Microsoft.JET.OLEDB.4.0;data source=\"{0}\"", DatabasePath)))
            {
                cnn.Open();
                using (OleDbCommand cmd = new OleDbCommand() { Connection = cnn })
                {
                    try
                    {
                        cmd.CommandText = "DELETE FROM " + QuoteName(tableName) + ";";
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        _logger.Debug(ex);
                    }
                }
                cnn.Close();
            }
        }

        internal void DropTable(string tableName)
        {
            using (OleDbConnection cnn = new OleDbConnection(String.Format(
                "Provider=Microsoft.JET.OLEDB.4.0;data source=\"{0}\"", DatabasePath)))
            {
                cnn.Open();
                using (OleDbCommand cmd = new OleDbCommand() { Connection = cnn })
                {
                    try
                    {
                        cmd.CommandText = "DROP TABLE " + QuoteName(tableName) + ";";
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        _logger.Debug(ex);
                    }
                }
                cnn.Close();
            }
        }

        /// <summary>
        /// Runs INSERT INTO target SELECT * FROM source through the DB helper, not through a
        /// connection to DatabasePath. SELECT * fills columns by position, so both tables need the
        /// same column order. A failure sets Error, which Update checks.
        /// </summary>
        public void CopyTable(string copyFrom = "Temp_SpecData", string copyTo = "SpecData")
        {
            try
            {
                _logger.Info("Copy table contents from " + copyFrom + " to " + copyTo);
                var db = new DB(DB.Database.WelvorioData);
                var sql = "INSERT INTO " + QuoteName(copyTo) + " SELECT * FROM " + QuoteName(copyFrom);
                db.NonQuery(sql);
            }
            catch (Exception ex)
            {
                Status = ArticleUpdateStatus.Error;
                _logger.Debug(ex);
            }
        }

        public void CreateUpdateTable()
        {
            try
            {
                _logger.Info("Create temp table");
                var db = new DB(DB.Database.WelvorioData);
                // artikelnr is the primary key; text columns default to an empty string and the
                // two integer columns to 0.
                var sql = "CREATE TABLE Temp_SpecData(" +
                    "artikelnr Text(50) PRIMARY KEY," +
                    "profil Text(50) DEFAULT \"\"," +
                    "dimension Text(50) DEFAULT \"\"," +
                    "langd INTEGER DEFAULT 0," +
                    "kvalitet Text(50) DEFAULT \"\"," +
                    "leverantor Text(50) DEFAULT \"\"," +
                    "kgperm Text(50) DEFAULT \"\"," +
                    "kgperst Text(50) DEFAULT \"\"," +
                    "krperkilo Text(50) DEFAULT \"\"," +
                    "krperm Text(50) DEFAULT \"\"," +
                    "mantelyta Text(50) DEFAULT \"\"," +
                    "kategori Text(50) DEFAULT \"\" " +
                    ",bredd INTEGER DEFAULT 0" +
                    ")";
                    db.NonQuery(sql);
            }
            catch (OleDbException exc)
            {
                // This code is logged as the table already existing, so a repeated run goes on to
                // InsertIntoUpdateTable, which clears the old rows.
                if (exc.ErrorCode == -2147217900)
                {
                    _logger.Info("Temp table v.Temp_SpecData exist");
                }
            }
            catch (Exception ex)
            {
                _logger.Debug(ex);
            }
        }

        /// <summary>
        /// Compacts database by creating a temp-file
        /// and replace this with target file.
        /// </summary>
        /// <param name="accessFile">Path to access database</param>
        public void CompactAndRepair(string accessFile)
        {
            try
            {
                _logger.Info("Compact & Repair database");
                // Replaces the last four characters, the extension, so C:\db\data.mdb gives
                // C:\db\data_temp.mdb.
                string filePath = accessFile.Substring(0, accessFile.Length - 4) + "_temp.mdb";
                Application appAccess = new Microsoft.Office.Interop.Access.Application();
                appAccess.CompactRepair(accessFile, filePath, false);
                appAccess.Visible = false;
                System.IO.FileInfo fi = new System.IO.FileInfo(filePath);
                fi.CopyTo(accessFile, true);
                fi.Delete();
            }
            catch(Exception ex)
            {
                _logger.Debug(ex);
            }
        }
    }
}
