/*
 * Tests the file side of localization: finding translated strings in source files, and writing and
 * reading resource files. Each test writes its inputs into a fresh temporary folder, and Dispose
 * removes that folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace Connect.Localization.Tests
{
    public class FileTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test gets its own uniquely named
        /// folder, ending in a separator.
        /// </summary>
        private readonly string _folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName + Path.DirectorySeparatorChar;

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        private string WriteFile(string relativePath, string content)
        {
            var path = Path.Combine(_folder, relativePath);
            // Creates any sub-folders in the relative path, such as "Dialogs" or ".hidden", before
            // the file is written.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, content);
            return path;
        }

        [Fact]
        public void LocatorFindsEachTranslatedStringWithItsCommentInOneFile()
        {
            // Three calls: one with a comment, one without, which is expected to give an empty
            // comment, and one on an empty literal, which is expected to be dropped.
            var path = WriteFile("Menu.cs", "var a = \"Open\".Translate(\"menu\"); var b = \"Close\".Translate(); var c = \"\".Translate();");
            var found = new LocalizedStringsLocator(new FileHandler()).FindAllStringsAndCommentsThatAreTranslatedInOneCsFile(path);
            Assert.Equal(new Dictionary<string, string> { { "Open", "menu" }, { "Close", "" } }, found);
        }

        [Fact]
        public void LocatorSearchesSubFoldersButNotHiddenOnes()
        {
            WriteFile("Menu.cs", "\"Open\".Translate(\"menu\");");
            WriteFile("Dialogs/Dialog.cs", "\"Close\".Translate(\"button\");");
            // This file sits in a dot-prefixed folder and is expected to be skipped along with
            // that folder, so "Hidden" must not appear.
            WriteFile(".hidden/Hidden.cs", "\"Hidden\".Translate();");
            var found = new LocalizedStringsLocator(new FileHandler()).FindAllStringAndCommentsThatAreTranslatedInDirectory(_folder);
            Assert.Equal(new Dictionary<string, string> { { "Open", "menu" }, { "Close", "button" } }, found);
        }

        [Fact]
        public void ResourceFileGivesBackEachKeyWithTheKeyAsValue()
        {
            var handler = new ResourceFileHandler();
            handler.WriteToTheResourceFile(new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>("Open", "menu"), new KeyValuePair<string, string>("Close", "") }, _folder, "Strings.de");
            var read = handler.ReadFromTheResourceFile(_folder, "Strings.de");
            // The comments are not read back; each value equals its key. The entries are sorted so
            // the test does not depend on read order.
            Assert.Equal(new[] { "Close=Close", "Open=Open" }, read.Select(pair => pair.Key + "=" + pair.Value).OrderBy(entry => entry));
        }

        [Fact]
        public void ResourceFilesAreListedByNameAndGiveEachLanguageShortcutOnce()
        {
            WriteFile("Strings.resx", "");
            WriteFile("A.de.resx", "");
            WriteFile("Sub/B.de.resx", "");
            // The .cs file must not be listed, and the sub-folder's .resx is reported by name
            // only. "Strings.resx" has no language part, and the two ".de" files give "de" only
            // once.
            WriteFile("Sub/B.de.cs", "");
            var handler = new ResourceFileHandler();
            Assert.Equal(new[] { "A.de.resx", "B.de.resx", "Strings.resx" }, handler.GetAllResourceFileNamesInsideOneDirectory(_folder).OrderBy(name => name));
            Assert.Equal(new[] { "de" }, handler.GenerateLanguageShortcutsFromResxFiles(_folder));
        }
    }
}
