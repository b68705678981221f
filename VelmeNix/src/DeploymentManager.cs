/*
 * Restores the main database file from copies in the program data folder, runs a one-time
 * migration of recent-file history into a new table, and copies whole tables between Jet database
 * files. Restoration tries the previous-version copy first and the backup copy second, and returns
 * a message for the user saying which attempt was made. The structure update runs its migration
 * only when a marker row is missing from the Versions table. Spec-data updates and restores are
 * handed to DatabaseUpdater.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;
using VelmeNix.Deployment;
using Util;

namespace VelmeNix
{
    public class DeploymentManager : IDeploymentManager
    {
        private static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();
        public DeploymentManager()
        {
        }

        #region IDeploymentManager Members

        /// <summary>
        /// The message only reports that a copy was made, because TryToRestoreFile returns true as
        /// soon as File.Copy completes and never opens the copied database.
        /// </summary>
        public string RestoreVelmeNixDatabase()
        {
            if(TryToRestoreFile("VelmeNix.mdb"))
            {
                return "Ett försök att återställa databasfilen 'VelmeNix.mdb' med hjälp av föregående version har utförts. Vänligen starta om VelmeNix Euro";
            }
            else if(TryToRestoreFile("VelmeNix.mdb", true))
            {
                return "Ett försök att återställa databasfilen 'VelmeNix.mdb' från en backup har utförts. Vänligen starta om VelmeNix Euro";
            }
            else
            {
                return "Databasen kunde inte återställas för att ingen backup eller föregående version kunde hittas.";
            }
        }

        public void UpdateDatabaseStructure()
        {
            logger.Info("UpdateDatabaseStructure()");

            Util.DB db = new Util.DB(Util.DB.Database.SupplierInfo);
            // A null result means the ObreTraFileControl marker row is absent, and that is the
            // only case in which the migration below runs.
            string versions_version = db.ScalarQuery<string>("SELECT version FROM Versions WHERE component = 'ObreTraFileControl';");
            if(versions_version == null)
            {
                Util.DB settings_db = new Util.DB(Util.DB.Database.Settings);
                
                settings_db.NonQuery("CREATE TABLE RecentFiles(path Memo PRIMARY KEY,title Text(150) DEFAULT \"\",description Memo DEFAULT \"\" ,accessed Date DEFAULT Date(),saved Date DEFAULT Date())");
                // The marker is written before any rows are copied, so a failure later in the loop
                // does not make this migration run again.
                db.NonQuery("INSERT INTO Versions (component, version) VALUES ('ObreTraFileControl', '1');");
                foreach(Tuple<string, string> file in settings_db.Query<Tuple<string, string>>("SELECT DISTINCT filePath, theDate FROM Recent;"))
                {
                    // Single quotes are doubled because the path goes inside a quoted SQL literal;
                    // for example C:\it's\a.xml becomes C:\it''s\a.xml.
                    string path = file.Item1 == null ? null : file.Item1.Replace("'", "''");
                    DateTime date;
                    // A date string that parses fills both saved and accessed as a #...# Jet date
                    // literal; otherwise both columns fall back to their Date() defaults.
                    if(DateTime.TryParse(file.Item2, out date))
                    {
                        settings_db.NonQuery(string.Format("INSERT INTO RecentFiles (path, saved, accessed) VALUES ('{0}', #{1}#, #{1}#);", path, date));
                    }
                    else
                    {
                        settings_db.NonQuery(string.Format("INSERT INTO RecentFiles (path) VALUES ('{0}');", path));
                    }
                }
                logger.Info("Done");
            }
        }
        public void ClearDatabase()
        {
        }
        public void UpdateDatabase()
        {
            DatabaseUpdater specUpdater = new DatabaseUpdater();
            specUpdater.Update();
        }
        /// <summary>
        /// Returns true only when the selected source file exists and the overwriting copy
        /// finishes; any exception, including one from the registry lookup, gives false. fromBackup
        /// selects the underscore-prefixed copy, and otherwise the copy in the .pre subfolder is
        /// used.
        /// </summary>
        public bool TryToRestoreFile(string originalFileName, bool fromBackup = false)
        {
            logger.Info("TryToRestoreFile()");
            try
            {
                string dataDir = RegistryHelper.GetValue("ProgramData", RegKey.Paths);
                // Example: with ProgramData set to D:\Data and the name VelmeNix.mdb, the three
                // paths are D:\Data\.pre\VelmeNix.mdb, D:\Data\_VelmeNix.mdb and
                // D:\Data\VelmeNix.mdb.
                string oldestCopy = string.Format(@"{0}\.pre\{1}", dataDir, originalFileName);
                string lastKnownGood = string.Format(@"{0}\_{1}", dataDir, originalFileName);
                string dbFilePath = string.Format(@"{0}\{1}", dataDir, originalFileName);
                if(fromBackup && File.Exists(lastKnownGood))
                {
                    // Replace database file with backup
                    logger.Info(string.Format("Restoring {0} using an available backup", originalFileName));
                    File.Copy(lastKnownGood, dbFilePath, true);
                    return true;
                }
                else if(!fromBackup && File.Exists(oldestCopy))
                {
                    // Replace database file with 'oldest copy'
                    logger.Info(string.Format("Restoring {0} using the previous version", originalFileName));
                    File.Copy(oldestCopy, dbFilePath, true);
                    return true;
                }
            }
            catch(Exception)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Opens a connection to path_to and reuses one command for every table name. Each SELECT
        /// INTO creates a table with that name, filled from the table of the same name in
        /// path_from. Each name must therefore not already exist in the target.
        /// </summary>
        public static void insertTables(string path_from, string path_to, List<string> _tables)
        {
            OleDbConnection dbconn = new OleDbConnection(string.Format("Provider=Microsoft.JET.OLEDB.4.0;data source={0};Persist Security Info=False;", path_to));
            dbconn.Open();
            OleDbCommand dbcommand = new OleDbCommand();
            string sourcePath = path_from == null ? null : path_from.Replace("'", "''");
            _tables.ForEach(name =>
            {
                dbcommand.CommandText = string.Format("SELECT f.* INTO {0} FROM {0} AS f IN '{1}';", name, sourcePath);
                dbcommand.CommandType = System.Data.CommandType.Text;
                dbcommand.Connection = dbconn;
                dbcommand.ExecuteNonQuery();
            });
            dbconn.Close();
        }

        internal void RestoreSpecData()
        {
            // Clear and Restore run in that order on the same DatabaseUpdater instance.
            DatabaseUpdater specUpdater = new DatabaseUpdater();
            specUpdater.Clear();
            specUpdater.Restore();
        }

        #endregion
    }
}
