// Stand-in for Microsoft.Office.Interop.Access (the Access application driven over COM):
// CompactRepair compacts the database, an SQLite file standing in for the .mdb, with SQLite.
using System.IO;
using Mono.Data.Sqlite;

namespace Microsoft.Office.Interop.Access
{
    public class Application
    {
        public bool Visible { get; set; }

        /// <summary>
        /// Writes a compacted copy of sourceFile to destinationFile, which must not exist yet,
        /// as with Access. No log file is written.
        /// </summary>
        public bool CompactRepair(string sourceFile, string destinationFile, bool logFile = false)
        {
            sourceFile = NativePath(sourceFile);
            destinationFile = NativePath(destinationFile);
            if (!File.Exists(sourceFile)) throw new FileNotFoundException("The database file was not found.", sourceFile);
            if (File.Exists(destinationFile)) throw new IOException("The file '" + destinationFile + "' already exists.");
            using (var connection = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = sourceFile }.ToString()))
            {
                connection.Open();
                using (var command = new SqliteCommand("VACUUM INTO ?", connection))
                {
                    command.Parameters.Add(new SqliteParameter { Value = destinationFile });
                    command.ExecuteNonQuery();
                }
            }
            return true;
        }

        /// <summary>A Windows path as native SQLite on Unix can open it (MONO_IOMAP does not reach it).</summary>
        private static string NativePath(string path)
        {
            if (Path.DirectorySeparatorChar != '/') return path;
            path = path.Replace('\\', '/');
            return path.Length > 2 && path[1] == ':' && char.IsLetter(path[0]) && path[2] == '/' ? path.Substring(2) : path;
        }
    }
}
