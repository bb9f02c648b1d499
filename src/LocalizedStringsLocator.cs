/*
 * Scans C# source for string literals that call .Translate directly and collects each literal with
 * the comment literal passed to it. Per-file results go into a dictionary keyed by the literal.
 * The directory method merges the dictionaries of every .cs file IFileHandler lists, so a literal
 * seen twice keeps the last comment found.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Connect.Utilities;
using Connect.Utilities.ExtensionMethods;

namespace Connect.Localization
{
    public interface ILocalizedStringsLocator
    {
        Dictionary<string, string> FindAllStringsAndCommentsThatAreTranslatedInOneCsFile(string pathToTheCsFile);
        Dictionary<string, string> FindAllStringAndCommentsThatAreTranslatedInDirectory(string directoryPath);
    }

    public class LocalizedStringsLocator : ILocalizedStringsLocator
    {
        private const string GROUP_NAME_BEFORE = "before";
        private const string GROUP_NAME_AFTER = "after";
        private const string STRING_TO_MATCH = "\\.Translate\\(";
        /// <summary>
        /// Matches a double-quoted literal immediately followed by .Translate( and then either a
        /// quoted comment or a closing parenthesis; literals holding a double quote, or whitespace
        /// before the dot, are not matched.
        /// </summary>
        private const string STRING_LOCATOR_REGEX_PATTERN = "(?:\\\"(?<before>[^\\\"]*)\\\")\\.Translate\\(((?:\\\"(?<after>[^\\\"]*)\\\")|(\\)))";
        private readonly Regex _localizedStringLocatorRegex =
            new Regex(STRING_LOCATOR_REGEX_PATTERN, RegexOptions.Compiled);

        private IFileHandler _fileHandler;

        public LocalizedStringsLocator(IFileHandler fileHandler)
        {
            _fileHandler = fileHandler;
        }

        public Dictionary<string, string> FindAllStringsAndCommentsThatAreTranslatedInOneCsFile(string pathToTheCsFile)
        {
            var dict = new Dictionary<string, string>();
            var fileContent = _fileHandler.ReadAllText(pathToTheCsFile);
            var matches = _localizedStringLocatorRegex.Matches(fileContent);
            foreach (Match m in matches)
            {
                var before = m.Groups[GROUP_NAME_BEFORE].Value;
                // For "Save".Translate("button") this gives Save and button; for
                // "Save".Translate() the after group does not take part, so after is empty.
                var after = m.Groups[GROUP_NAME_AFTER].Value == ")" ? "" : m.Groups[GROUP_NAME_AFTER].Value;
                if (!string.IsNullOrEmpty(before))
                {
                    dict[before] = after;
                }
            }
            return dict;
        }

        public Dictionary<string, string> FindAllStringAndCommentsThatAreTranslatedInDirectory(string directoryPath)
        {
            var result = new Dictionary<string, string>();
            var allCsFilesInsideTheDirectory = _fileHandler.GetAllCsFilesInsideDirectory(directoryPath);
            allCsFilesInsideTheDirectory.ForEach(path => FindAllStringsAndCommentsThatAreTranslatedInOneCsFile(path).ForEach(item => result[item.Key] = item.Value));
            return result;
        }
    }
}
