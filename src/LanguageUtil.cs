/*
 * Converts between language names such as German and shortcuts such as de through two dictionaries
 * that must mirror each other. The list methods throw on an unknown entry, while the single-value
 * ones return an empty string. The resource-file method reads shortcuts from .resx file names via
 * ResourceFileHandler and turns each into a translated language name.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Connect.Utilities;
using Connect.Utilities.ExtensionMethods;

namespace Connect.Localization
{
    public static class LanguageUtil
    {
        private static readonly Dictionary<string, string> LANGUAGE_LANGUAGESHORTCUT_MAPPING =
            new Dictionary<string, string>()
            {
                {"English", "en"},
                {"German", "de"},
                {"French", "fr"},
                {"Russian", "ru"}
            };

       /// <summary>
       /// Inverse of the map above; a new language must be added to both.
       /// </summary>
       private static readonly Dictionary<string, string> LANGUAGESHORTCUT_LANGUAGE_MAPPING =
            new Dictionary<string, string>()
            {
                {"en", "English"},
                {"de", "German"},
                {"fr", "French"},
                {"ru", "Russian"}
            };

        public static IEnumerable<string> GetAllLanguagesFromGivenLanguageShortcuts(List<string> languageShortucts)
        {
            // The indexer throws KeyNotFoundException for an unknown shortcut, and only once the
            // lazy result is enumerated.
            return languageShortucts.Select(languageShortcut => LANGUAGESHORTCUT_LANGUAGE_MAPPING[languageShortcut]);

        }


        public static IEnumerable<string> GetAllLanguageShortcutsFromGivenLanguages(List<string> languages)
        {
            return languages.Select(language => LANGUAGE_LANGUAGESHORTCUT_MAPPING[language]);
        }

        public static string GetSingleLanguageShortcutFromGivenLanguage(string language)
        {
            string shortcut;
            return LANGUAGE_LANGUAGESHORTCUT_MAPPING.TryGetValue(language, out shortcut)
                ? shortcut
                : "";
        }

        public static string GetSingleLanguageFromGivenLanguageShortcut(string languageShortcut)
        {
            string language;
            return LANGUAGESHORTCUT_LANGUAGE_MAPPING.TryGetValue(languageShortcut, out language)
                ? language
                : "";
        }

        public static string[] GetAllLanguagesThatArePresentFromResourceFiles()
        {
            ResourceFileHandler resourceFileHandler = new ResourceFileHandler();
            var projectDirectory =  PathUtils.SourceFilePath();
            // GetFullPath resolves the appended /../ to the directory one level above the one
            // PathUtils.SourceFilePath returns.
            var parentDirectory = Path.GetFullPath(string.Format("{0}/../", projectDirectory));
            var languageShortcuts = resourceFileHandler.GenerateLanguageShortcutsFromResxFiles(parentDirectory).ToArray();
            // For example Strings.de.resx gives de, then German, then German translated for the
            // current UI culture.
            return languageShortcuts.Select(shortcut => TranslationHandler.Translate(GetSingleLanguageFromGivenLanguageShortcut(shortcut))).ToArray();
        }

    }
}
