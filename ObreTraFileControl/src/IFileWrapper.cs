/*
 * Declares one file-existence check, which FileWrapper implements through File.Exists.
 */
namespace ObreTraFileControl
{
    public interface IFileWrapper
    {
        bool Exists(string path);
    }
}
