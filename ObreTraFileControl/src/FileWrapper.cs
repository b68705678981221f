using System.IO;

namespace ObreTraFileControl
{
    /// <summary>
    /// Forwards to File.Exists so callers can depend on IFileWrapper instead of the static File
    /// class.
    /// </summary>
    public class FileWrapper : IFileWrapper
    {
        /// <summary>
        /// Does the file exist?
        /// </summary>
        /// <param name="path">File path</param>
        /// <returns></returns>
        public bool Exists(string path)
        {
            return File.Exists(path);
        }
    }
}
