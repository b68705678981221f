/*
 * Appends plain-text error and information entries to one errorlog.txt file. Its directory comes
 * from a per-user registry value or from the common application data folder. The constructor
 * resolves that path and creates the directory once. Each write then opens the file, writes its
 * block, flushes and closes it, so no handle is held between calls. Any failure while writing is
 * swallowed, so logging does not throw to the caller.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace VelmeNix.Logger
{
    public class Logger : ILogger
    {
        /// <summary>
        /// FileSetup always sets this to true, so every writer appends to the file rather than
        /// overwriting it.
        /// </summary>
        private bool _append;
        private string _fullPath = "";


        /// <summary>
        /// The path and directory are prepared here so the write methods can assume the folder
        /// exists.
        /// </summary>
        public Logger()
        {
            FileSetup();
        }

        public void WriteLog(Exception ex)
        {
            try
            {
                // The timestamp uses the current culture's short date and long time formats, so
                // its text varies with machine settings.
                string date = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString();

                var sw = new StreamWriter(_fullPath, _append, Encoding.Default);
                sw.WriteLine("[{0}]\r\n{1}", date, ex.StackTrace);
                sw.WriteLine("\r\nMessage: " + ex.Message);

                // Inner exception messages are written between the outer message and the source
                // line.
                LoopAndWriteInnerExceptions(ex, ref sw);

                sw.WriteLine("Occured in: " + ex.Source);
                sw.WriteLine("Type: {0}\r\n", ex.GetType());
                sw.Flush();
                sw.Close();
            }
            catch (Exception)
            {
                //Do nothing at all.....   :/ 
            }
        }

        public void WriteLog(Exception ex, string version)
        {
            try
            {
                string date = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString();

                var sw = new StreamWriter(_fullPath, _append, Encoding.Default);
                sw.WriteLine("[" + date + "]\r\n" + ex.StackTrace);
                sw.WriteLine("\r\nMessage: " + ex.Message);
                LoopAndWriteInnerExceptions(ex, ref sw);
                sw.WriteLine("Occured in: " + ex.Source);
                // The version line and the asterisk line set this variant's entries apart from the
                // next entry.
                sw.WriteLine("Type: " + ex.GetType() + "\r\nFileVersion: " + version + "\r\n\r\n**********\r\n");

                sw.Flush();
                sw.Close();
            }
            catch (Exception)
            {
                //Do nothing at all.....   :/ 
            }
        }

        public void WriteLog(Exception ex, string note, bool verbose)
        {
            try
            {
                string date = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString();

                var sw = new StreamWriter(_fullPath, _append, Encoding.Default);
                sw.WriteLine("[" + date + "]\r\n" + ex.StackTrace);
                sw.WriteLine("\r\nMessage: " + ex.Message);
                LoopAndWriteInnerExceptions(ex, ref sw);
                sw.WriteLine("Occured in: " + ex.Source);
                sw.WriteLine("Note: " + note);
                sw.WriteLine("Local User Path: " + Application.LocalUserAppDataPath);
                sw.WriteLine("Type: " + ex.GetType() + "\r\n");

                sw.Flush();
                sw.Close();

            }
            catch (Exception)
            {
                //Do nothing at all.....   :/ 
            }
        }

        public void WriteInformation(string message, string version = "")
        {
            try
            {
                string date = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString();

                var sw = new StreamWriter(_fullPath, _append, Encoding.Default);
                // An information entry is a single line: the bracketed timestamp, a tab, then the
                // message.
                sw.WriteLine("[" + date + "]\t" + message);
                sw.Flush();
                sw.Close();

            }
            catch (Exception)
            {
                //Do nothing at all.....   :/ 
            }
        }



        /// <summary>
        /// Walks the InnerException chain from the nearest inner exception to the innermost and
        /// writes only each message; for A wrapping B wrapping C it writes B, then C.
        /// </summary>
        private static void LoopAndWriteInnerExceptions(Exception ex, ref StreamWriter sw)
        {
            Exception inn = ex.InnerException;

            while (inn != null)
            {
                sw.WriteLine("\r\nInnerException: " + inn.Message + "\r\n");
                inn = inn.InnerException;
            }
        }

        public string GetPath()
        {
            try
            {
                // Reads the ProgramData value under the current user's key. If the key exists but
                // the value is absent, the result is C:\. If the key is missing, the result is
                // VelmeNix Euro under the common application data folder.
                var registryKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\C1\VelmeNix Euro\Paths");
                if (registryKey != null)
                {
                    var temp = (string)registryKey.GetValue("ProgramData");
                    return temp == null ? "C:\\" : temp;
                }
                else
                {
                    return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "VelmeNix Euro");
                }
            }
            catch (Exception ex)
            {
                // Registry errors are printed to the console, and the root of C: is used instead.
                Console.WriteLine(ex);
                return "C:\\";
            }
        }

        private void FileSetup()
        {
            var path = GetPath();
            // Example: a registry value of D:\Data gives D:\Data\errorlog.txt.
            _fullPath = path + "\\errorlog.txt";
            _append = true;

            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
        }
    }
}
