/*
 * Command-line example that finds every string passed to Translate under a source folder and
 * writes them into a resource file for one language. It then prints that file's entries back,
 * switches the UI culture to the language, and lists the languages that have resource files.
 */
using System;
using System.IO;
using System.Linq;

namespace Connect.Localization.Example
{
    /// <summary>
    /// Usage: Example SOURCE_FOLDER OUTPUT_FOLDER LANGUAGE
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            // Each argument is read by position, so with fewer than three arguments the run stops
            // with an IndexOutOfRangeException.
            var sourceFolder = args[0];
            // The trailing separator lets the folder be joined to the file name by plain
            // concatenation, as the console output below does.
            var outputFolder = Directory.CreateDirectory(args[1]).FullName + Path.DirectorySeparatorChar;
            var language = args[2];

            var locator = new LocalizedStringsLocator(new FileHandler());
            var stringsAndComments = locator.FindAllStringAndCommentsThatAreTranslatedInDirectory(sourceFolder).ToList();

            // For "German" this gives "LocalizedStrings.de"; an unknown language maps to "" and
            // gives "LocalizedStrings.".
            var resourceFileName = "LocalizedStrings." + LanguageUtil.GetSingleLanguageShortcutFromGivenLanguage(language);
            var resourceFileHandler = new ResourceFileHandler();
            resourceFileHandler.WriteToTheResourceFile(stringsAndComments, outputFolder, resourceFileName);
            Console.WriteLine("{0}{1}.resx:", outputFolder, resourceFileName);
            foreach (var entry in resourceFileHandler.ReadFromTheResourceFile(outputFolder, resourceFileName))
            {
                Console.WriteLine("  {0} = {1}", entry.Key, entry.Value);
            }

            // The culture is loaded first because the listed language names come out translated
            // into the current UI culture.
            LocalizationSystem.LoadCulture(language);
            Console.WriteLine("Languages present: {0}", string.Join(", ", LanguageUtil.GetAllLanguagesThatArePresentFromResourceFiles()));
        }
    }
}
