using System.Runtime.CompilerServices;

namespace Connect.Utilities
{
    public static class PathUtils
    {
        /// <summary>
        /// Returns the full path of the calling source file, as it was when the caller was built.
        /// </summary>
        public static string SourceFilePath([CallerFilePath] string sourceFilePath = "")
        {
            return sourceFilePath;
        }
    }
}
