/*
 * Opens a zipped eurofile by extracting it into the ProgramData folder read from the registry,
 * deserializing a Specification and an optional Ext from the extracted files, and passing both to
 * a FileOpenedV1 callback. OpenFile clears the old extended.bin, calls NewUnZipper, reads and
 * deletes eurofile.bin, and records the open in the RecentFiles database through
 * UpdateLastAccessTime. Both temporary files live at fixed names in that shared folder.
 */
using System;
using System.IO;
using NLog;
using VelmeNix.Extended;
using VelmeNix.SpecObject;
using Util;
using ICSharpCode.SharpZipLib.Zip;

namespace ObreTraFileControl
{
    /// <summary>
    /// Callback structure FileOpenedV1
    /// </summary>
    /// <param name="fileObject"></param>
    /// <param name="extended"></param>
    public delegate void FileOpenedV1(Specification fileObject, Ext extended);

    /// <summary>
    /// Holds only a static logger, so each call works from the files and database alone.
    /// </summary>
    public class FileReader
    {
        private static readonly Logger log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Open an eurofile
        /// </summary>
        /// <param name="euroFilePath">Full path for eurofile</param>
        /// <param name="fileCallbackV1">Callback, onloaded</param>
        /// 
        public void OpenFile(string euroFilePath, FileOpenedV1 fileCallbackV1)
        {
            string tempPath = RegistryHelper.GetValue("ProgramData", RegKey.Paths);
            string extendedFilePath = Path.Combine(tempPath, "extended.bin");
            string euroFilePathTemp = Path.Combine(tempPath, "eurofile.bin");
            // Deleting the old extended.bin before extracting means the existence check below
            // finds it only if this archive supplied one.
            File.Delete(extendedFilePath);
            // Extraction errors are logged and swallowed inside NewUnZipper, so if eurofile.bin
            // was not written, opening it with FileMode.Open throws here.
            NewUnZipper(euroFilePath);

            Specification euroFileSpecification;
            using (var s1 = new FileStream(euroFilePathTemp, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                // The binder is built with only the Specification and ArrayList types for this
                // stream.
                var formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter { Binder = new AllowedTypesBinder(typeof(Specification), typeof(System.Collections.ArrayList)) };

                euroFileSpecification = (Specification)formatter.Deserialize(s1);
            }
            // The extracted eurofile.bin is removed once read, while extended.bin is left in place
            // until the next OpenFile call.
            File.Delete(euroFilePathTemp);

            Ext euroFileExtended;

            if (File.Exists(extendedFilePath))
            {
                using (var s2 = new FileStream(extendedFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    var formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter { Binder = new AllowedTypesBinder(typeof(Ext), typeof(System.Collections.ArrayList)) };
                    euroFileExtended = (Ext)formatter.Deserialize(s2);
                }
            }
            else
            {
                // An archive without extended.bin gets an empty Ext, so the callback never
                // receives null for it.
                euroFileExtended = new Ext();
            }

            // Stores the specification's ObjectName and ObjectInfo as the recent-file title and
            // description under the zip's own path.
            UpdateLastAccessTime(euroFilePath, euroFileSpecification.ObjectName, euroFileSpecification.ObjectInfo);

            // Tell others the file is open
            fileCallbackV1(euroFileSpecification, euroFileExtended);
        }

        /// <summary>
        /// Copies each zip entry into the ProgramData folder, keeping the names extended.bin and
        /// eurofile.bin and writing any other entry as eurofile.bin, so a later entry overwrites an
        /// earlier one.
        /// </summary>
        private void NewUnZipper(string theZipFile)
        {
            try
            {
                var tempPath = RegistryHelper.GetValue("ProgramData", RegKey.Paths);
                var s = new ZipInputStream(File.OpenRead(theZipFile));
                 
                ZipEntry theEntry;
                while ((theEntry = s.GetNextEntry()) != null)
                {
                    var fileName = Path.GetFileName(theEntry.Name);
                    string newFileName;
                    // For example, an entry named "data/spec.dat" is stored as eurofile.bin, while
                    // "extended.bin" keeps its name.
                    if (theEntry.Name != "extended.bin" && theEntry.Name != "eurofile.bin")
                    {
                        newFileName = "eurofile.bin";
                    }
                    else
                    {
                        newFileName = theEntry.Name;
                    }
                    // create file
                    if (fileName != string.Empty)
                    {
                        // Entries whose name ends in a folder separator give an empty file name
                        // and are skipped, so directory entries create nothing.
                        var streamWriter = File.Create(Path.Combine(tempPath, newFileName));

                        var data = new byte[2048];
                        while (true)
                        {
                            // Read returns the current entry's bytes in chunks of up to 2048 and
                            // returns 0 at the entry's end.
                            var size = s.Read(data, 0, data.Length);
                            if (size <= 0) break;
                            streamWriter.Write(data, 0, size);
                        }
                        streamWriter.Close();
                    }
                }
                s.Close();
                s.Dispose();
            }
            catch (Exception e)
            {
                // Failures are logged at Debug level and not rethrown, so OpenFile carries on with
                // whatever files exist.
                log.Debug(e);
            }
        }

        /// <summary>
        /// Update database last access date
        /// </summary>
        /// <param name="title">Title</param>
        /// <param name="description">Description</param>
        /// <param name="filePath">File path</param>
        public void UpdateLastAccessTime(string filePath, string title = null, string description = null)
        {
            // Counts rows matching the path, then inserts a new row or updates the existing one.
            // Title and description are written only when both are non-null, with single quotes
            // removed. Dates use #…# delimiters.
            var database = new DB(DB.Database.RecentFiles);


            // check if record exists
            if (database.ScalarQuery<int>(string.Format("SELECT COUNT(*) FROM RecentFiles WHERE path = \"{0}\"", EscapeDoubleQuoted(filePath))) == 0)
            {
                if (title == null || description == null)
                {
                    //no information needs to be updated
                    database.NonQuery(string.Format("INSERT INTO RecentFiles (path, saved, accessed) VALUES ('{0}', #{1}#, #{1}#);", EscapeSingleQuoted(filePath), DateTime.Now));
                }
                else
                {
                    database.NonQuery(string.Format("INSERT INTO RecentFiles (path, saved, accessed, title, description) VALUES (\"{0}\", #{1}#, #{1}#, '{2}','{3}');", EscapeDoubleQuoted(filePath), DateTime.Now, title.Replace("'", ""), description.Replace("'", "")));    
                }
            }
            else
            {
                
                // With no title or description, only the accessed time changes and stored text is
                // kept.
                if (title == null || description == null)
                {
                    database.NonQuery(string.Format("UPDATE RecentFiles SET accessed = #{0}# WHERE path = '{1}'", DateTime.Now, EscapeSingleQuoted(filePath)));
                }
                else
                {
                    database.NonQuery(string.Format("UPDATE RecentFiles SET title = '{1}', description = '{2}', accessed = #{0}# WHERE path = \"{3}\"", DateTime.Now, title.Replace("'", ""), description.Replace("'", ""), EscapeDoubleQuoted(filePath)));
                }
            }
            
        }

        /// <summary>
        /// Doubles each double quote, so a"b becomes a""b. Null passes through as null.
        /// </summary>
        private static string EscapeDoubleQuoted(string value)
        {
            return value == null ? null : value.Replace("\"", "\"\"");
        }

        /// <summary>
        /// Doubles each single quote, so O'Neil becomes O''Neil. Null passes through as null.
        /// </summary>
        private static string EscapeSingleQuoted(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
