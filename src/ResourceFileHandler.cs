/*
 * Reads and writes .resx files as lists of string pairs and derives language shortcuts from
 * resource file names. Paths are formed by plain concatenation of directory, name and the .resx
 * extension, so the directory argument must end in a separator.
 * GenerateLanguageShortcutsFromResxFiles lists the .resx file names under a directory and takes
 * the shortcut from each name's second dot-separated segment.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Resources;
using Connect.Utilities;

namespace Connect.Localization
{
    public interface IResourceFileHandler
    {
        void WriteToTheResourceFile(List<KeyValuePair<string, string>> elementsToWrite, string destinationPath, string resourceFileName);
        List<KeyValuePair<string, string>> ReadFromTheResourceFile(string resourceFilePath, string resourceFileName);
        IEnumerable<string> GetAllResourceFileNamesInsideOneDirectory(string directoryPath);
        IEnumerable<string> GenerateLanguageShortcutsFromResxFiles(string resourcePath);
    }

    public class ResourceFileHandler : IResourceFileHandler
    {
        private const string RESX_FILE_EXTENSION = ".resx";
        public List<KeyValuePair<string, string>> ReadFromTheResourceFile(string resourceFilePath, string resourceFileName)
        {
            var resourceFilePathAndFile = resourceFilePath + resourceFileName + RESX_FILE_EXTENSION;
            var resultList = new List<KeyValuePair<string, string>>();
            using (ResXResourceReader resourceReader = new ResXResourceReader(resourceFilePathAndFile))
            {
                IDictionaryEnumerator iterator = resourceReader.GetEnumerator();
                while (iterator.MoveNext())
                {
                    // Both key and value are turned into text with ToString, so non-string
                    // resources come back in their ToString form.
                    resultList.Add(new KeyValuePair<string, string>(iterator.Key.ToString(), iterator.Value.ToString()));
                }
            }
            return resultList;
        }

        public void WriteToTheResourceFile(List<KeyValuePair<string, string>> elementsToWrite, string destinationPath, string resourceFileName)
        {
            var resourceFilePathAndFile = destinationPath + resourceFileName + RESX_FILE_EXTENSION;
            using (ResXResourceWriter resourceWriter = new ResXResourceWriter(resourceFilePathAndFile))
            {
                foreach (var elementToWrite in elementsToWrite)
                {
                    // The key is stored as both name and value, with the pair's value as comment,
                    // so the written file maps each string to itself.
                    var data = new ResXDataNode(elementToWrite.Key, elementToWrite.Key);
                    data.Comment = elementToWrite.Value;
                    resourceWriter.AddResource(data);
                }
                resourceWriter.Generate();
                resourceWriter.Close();
            }
        }


        private IEnumerable<string> FindLanguageShortcuts(string fileName)
        {
            var splittedFileName = fileName.Split('.');
            // Strings.de.resx splits into three parts and yields de; Strings.resx has two and
            // yields nothing; A.B.fr.resx yields B, as only the second part is taken.
            if (splittedFileName.Length > 2)
            {
                yield return splittedFileName[1];
            }
        }
        public IEnumerable<string> GenerateLanguageShortcutsFromResxFiles(string resourcePath)
        {
            var fileNames = GetAllResourceFileNamesInsideOneDirectory(resourcePath);
            // Distinct drops shortcuts repeated by several files, such as Strings.de.resx and
            // Errors.de.resx.
            return fileNames.SelectMany(FindLanguageShortcuts).Distinct();
        }
        public IEnumerable<string> GetAllResourceFileNamesInsideOneDirectory(string directoryPath)
        {
            // Only the file name is kept, without its directory.
            return FileUtils.GetFilesInDirectoryRecursive(directoryPath, false).Where(filePath => Path.GetExtension(filePath) == RESX_FILE_EXTENSION)
                .Select(filePath => Path.GetFileName(filePath));
        }
    }
}
