using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Connect.Utilities
{
    public static class FileUtils
    {
        /// <summary>
        /// Returns the full path of every file under the directory, sub-directories included.
        /// Unless includeHidden is set, hidden files and everything inside hidden directories are
        /// left out.
        /// </summary>
        public static IEnumerable<string> GetFilesInDirectoryRecursive(string directoryPath, bool includeHidden)
        {
            var directory = new DirectoryInfo(directoryPath);
            var files = directory.GetFiles().Where(file => includeHidden || !IsHidden(file)).Select(file => file.FullName);
            var subDirectories = directory.GetDirectories().Where(subDirectory => includeHidden || !IsHidden(subDirectory));
            return files.Concat(subDirectories.SelectMany(subDirectory => GetFilesInDirectoryRecursive(subDirectory.FullName, includeHidden)));
        }

        private static bool IsHidden(FileSystemInfo fileSystemInfo)
        {
            return (fileSystemInfo.Attributes & FileAttributes.Hidden) != 0;
        }
    }
}
