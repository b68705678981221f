/*
 * Saves a Specification, and optionally an Ext object, by binary-serializing each into a file in
 * the working folder dataPath. It then packs those files into one zip archive at the target path,
 * deletes the temporary files, and records the save in the RecentFiles database table. SaveFile
 * runs these steps in that order: serialize, NewZipper, cleanup, UpdateLastSaveTime. Which files
 * go into the zip depends on whether extended.bin exists after serialization, not on whether
 * extended was passed. Database statements are built as text, with double quotes in values doubled
 * by EscapeDoubleQuoted.
 */
using System.IO;
using VelmeNix.Extended;
using VelmeNix.SpecObject;
using System;
using NLog;
using System.Collections.Generic;
using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.Zip;
using Util;

namespace ObreTraFileControl
{
    public class FileWriter
    {
        private static readonly Logger log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Save eurofile
        /// </summary>
        /// <param name="euroFilePath">Full path for eurofile</param>
        /// <param name="dataPath">Temp zip path</param>
        /// <param name="extended">Extended object</param>
        public void SaveFile(string euroFilePath, string dataPath, Specification specification, Ext extended = null)
        {
            // The specification always goes to this fixed file name, and FileMode.Create below
            // replaces any file already there.
            var live = Path.Combine(dataPath, "eurofile.bin");
            var formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

            // FileShare.None keeps other openers out until Close, which has to run before
            // NewZipper reopens this file for reading.
            var stream = new FileStream(live, FileMode.Create, FileAccess.Write, FileShare.None);
            formatter.Serialize(stream, specification);

            stream.Flush();
            stream.Close();


            if (extended != null)
            {
                var fLive2 = Path.Combine(dataPath, "extended.bin");
                var formatter2 = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

                var stream2 = new FileStream(fLive2, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
                formatter2.Serialize(stream2, extended);

                stream2.Flush();
                stream2.Close();
            }

            // An extended.bin already in dataPath is packed here even when extended is null.
            if (File.Exists(Path.Combine(dataPath, "extended.bin")))
            {
                var filenames = new[] {"eurofile.bin", "extended.bin"};
                NewZipper(filenames, euroFilePath, dataPath);
            }
            else
            {
                var filenames = new[] {"eurofile.bin"};
                NewZipper(filenames, euroFilePath, dataPath);
            }
            // Cleanup failures are only logged at debug level, so a file that cannot be deleted
            // does not stop the save, and the recent-files record is still updated.
            try
            {
                File.Delete(Path.Combine(dataPath, "eurofile.bin"));
                if (File.Exists(Path.Combine(dataPath, "extended.bin")))
                {
                    File.Delete(Path.Combine(dataPath, "extended.bin"));
                }
            }
            catch (Exception e)
            {
                log.Debug(e);
            }
            
            UpdateLastSaveTime(euroFilePath, specification.ObjectName, specification.ObjectInfo);

        }

        /// <summary>
        /// Writes each named file from dataPath into theZipFile as an entry with the same name;
        /// File.Create creates or truncates that archive. Any failure is logged and rethrown, so
        /// SaveFile leaves its temporary files behind and skips the database update.
        /// </summary>
        private void NewZipper(IEnumerable<string> filenames, string theZipFile, string dataPath)
        {
            try
            {
                Crc32 crc = new Crc32();
                ZipOutputStream s = new ZipOutputStream(File.Create(theZipFile));
                s.SetLevel(6); // 0 - store only to 9 - means best compression

                foreach (var file in filenames)
                {

                    using (FileStream fs = new FileStream(Path.Combine(dataPath, file), FileMode.Open, FileAccess.Read))
                    {
                        // The whole file is read into memory in one call, so a 1,200-byte file
                        // gives a 1,200-byte buffer and entry.
                        var buffer = new byte[fs.Length];
                        fs.Read(buffer, 0, buffer.Length);

                        var entry = new ZipEntry(file)
                        {
                            DateTime = DateTime.Now,
                            // Note the zip format stores 2 second granularity

                            Size = fs.Length
                        };

                        fs.Close();

                        // The shared Crc32 is reset for each entry; without the reset, each
                        // checksum would also cover the bytes of the files before it.
                        crc.Reset();
                        crc.Update(buffer);
                        entry.Crc = crc.Value;

                        s.PutNextEntry(entry);

                        s.Write(buffer, 0, buffer.Length);
                    }
                }
                
                // Finish writes the archive's central directory, and the archive cannot be read
                // without it.
                s.Finish();
                s.Close();
                s.Dispose();

                // This already removes extended.bin, so the existence check in SaveFile's cleanup
                // finds it gone.
                if (File.Exists(Path.Combine(dataPath, "extended.bin")))
                {
                    File.Delete(Path.Combine(dataPath, "extended.bin"));
                }
            }
            catch (Exception e)
            {
                log.Error(e);
                throw;
            }
        }


        /// <summary>
        /// Update database last accessed datetime
        /// </summary>
        /// <param name="title">Title</param>
        /// <param name="description">Description</param>
        /// <param name="filePath">File path</param>
        public void UpdateLastSaveTime(string filePath, string title = null, string description = null)
        {
            // The path acts as the key: if no row matches it, a new row is inserted; otherwise the
            // existing row is updated.
            var database = new DB(DB.Database.RecentFiles);

            // check if record exists
            if (database.ScalarQuery<int>(string.Format("SELECT COUNT(*) FROM RecentFiles WHERE path = \"{0}\"", EscapeDoubleQuoted(filePath))) == 0)
            {
                // Inserts test for null, but updates test IsNullOrEmpty. An empty title is stored
                // for a new path, but for an existing path it leaves the old title in place.
                if (title == null || description == null)
                {
                    // DateTime.Now is passed once and used twice as {1}, so saved and accessed get
                    // the same value, written between # marks.
                    database.NonQuery(string.Format("INSERT INTO RecentFiles (path, saved, accessed) VALUES (\"{0}\", #{1}#, #{1}#);", EscapeDoubleQuoted(filePath), DateTime.Now));
                }
                else
                {
                    database.NonQuery(string.Format("INSERT INTO RecentFiles (path, saved, accessed, title, description) VALUES (\"{0}\", #{1}#, #{1}#, \"{2}\",\"{3}\");", EscapeDoubleQuoted(filePath), DateTime.Now, EscapeDoubleQuoted(title), EscapeDoubleQuoted(description)));    
                }
            }
            else
            {
                if (string.IsNullOrEmpty(title) || string.IsNullOrEmpty(description))
                {
                    // Only saved changes here; accessed keeps its earlier value.
                    database.NonQuery(string.Format("UPDATE RecentFiles SET saved = #{0}# WHERE path = \"{1}\"", DateTime.Now, EscapeDoubleQuoted(filePath)));
                }
                else
                {
                    database.NonQuery(string.Format("UPDATE RecentFiles SET title = \"{1}\", description = \"{2}\", saved = #{0}# WHERE path = \"{3}\"", DateTime.Now, EscapeDoubleQuoted(title), EscapeDoubleQuoted(description), EscapeDoubleQuoted(filePath)));
                }
            }
          
        }

        /// <summary>
        /// Doubles each quote so a value stays inside a double-quoted literal: a"b becomes a""b.
        /// Null is returned as null.
        /// </summary>
        private static string EscapeDoubleQuoted(string value)
        {
            return value == null ? null : value.Replace("\"", "\"\"");
        }
    }
}
