/*
 * Supplies the path of the file to write to at call time.
 */
namespace TelriNor.Logic
{
    public interface IFilePathManager
    {
        string getCurrentFile();
    }
}
