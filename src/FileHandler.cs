/*
 * Wraps file-system access behind IFileHandler so callers can substitute it: listing .cs files
 * under a directory through FileUtils, and reading a file's whole text.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Connect.Utilities;

namespace Connect.Localization
{
    public interface IFileHandler
    {
        string ReadAllText(string path);
        IEnumerable<string> GetAllCsFilesInsideDirectory(string directoryPath);
    }

    public class FileHandler : IFileHandler
    {
        public IEnumerable<string> GetAllCsFilesInsideDirectory(string directoryPath)
        {
            // The extension check is case-sensitive, so a file ending in .CS is left out.
            return FileUtils.GetFilesInDirectoryRecursive(directoryPath, false).Where(filePath => Path.GetExtension(filePath) == ".cs");
        }
        public string ReadAllText(string path)
        {
            return File.ReadAllText(path);
        }
    }
}
