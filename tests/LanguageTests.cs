/*
 * Tests the mapping between language names and two-letter shortcuts, culture switching through
 * LoadCulture, and translation under the current culture. Dispose restores the thread's UI culture
 * after each test, because several tests change it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using Xunit;

namespace Connect.Localization.Tests
{
    public class LanguageTests : IDisposable
    {
        /// <summary>
        /// Saved when the instance is built, before any test changes the culture.
        /// </summary>
        private readonly CultureInfo _previousCulture = Thread.CurrentThread.CurrentUICulture;

        public void Dispose()
        {
            Thread.CurrentThread.CurrentUICulture = _previousCulture;
        }

        [Fact]
        public void LanguagesAndShortcutsMapBothWays()
        {
            var languages = new List<string> { "English", "German", "French", "Russian" };
            var shortcuts = new List<string> { "en", "de", "fr", "ru" };
            Assert.Equal(shortcuts, LanguageUtil.GetAllLanguageShortcutsFromGivenLanguages(languages));
            Assert.Equal(languages, LanguageUtil.GetAllLanguagesFromGivenLanguageShortcuts(shortcuts));
            Assert.Equal("de", LanguageUtil.GetSingleLanguageShortcutFromGivenLanguage("German"));
            Assert.Equal("Russian", LanguageUtil.GetSingleLanguageFromGivenLanguageShortcut("ru"));
        }

        [Fact]
        public void UnknownLanguageOrShortcutGivesEmptyStringAloneAndThrowsInAList()
        {
            // An unknown name or shortcut on its own gives an empty string. Inside a list it
            // throws KeyNotFoundException instead.
            Assert.Equal("", LanguageUtil.GetSingleLanguageShortcutFromGivenLanguage("Spanish"));
            Assert.Equal("", LanguageUtil.GetSingleLanguageFromGivenLanguageShortcut("es"));
            // ToList forces the whole list to be mapped, so the exception is raised inside
            // Assert.Throws even if the mapping is deferred.
            Assert.Throws<KeyNotFoundException>(() => LanguageUtil.GetAllLanguageShortcutsFromGivenLanguages(new List<string> { "Spanish" }).ToList());
            Assert.Throws<KeyNotFoundException>(() => LanguageUtil.GetAllLanguagesFromGivenLanguageShortcuts(new List<string> { "es" }).ToList());
        }

        [Fact]
        public void LoadCultureSetsTheThreadsUICultureAndIgnoresUnknownLanguages()
        {
            LocalizationSystem.LoadCulture("German");
            Assert.Equal("de", Thread.CurrentThread.CurrentUICulture.Name);
            // "Spanish" has no shortcut, so the culture stays "de" from the previous call.
            LocalizationSystem.LoadCulture("Spanish");
            Assert.Equal("de", Thread.CurrentThread.CurrentUICulture.Name);
        }

        [Fact]
        public void TranslateFollowsTheCurrentCulture()
        {
            LocalizationSystem.LoadCulture("German");
            // Text with a German resource entry is translated. Text without an entry comes back
            // unchanged.
            Assert.Equal("Französisch", "French".Translate());
            // The explicit cast and ToString on LocalizedString are both expected to give the
            // translation for the current culture.
            Assert.Equal("Russisch", (string)new LocalizedString("Russian"));
            Assert.Equal("Not in the resources", "Not in the resources".Translate());
            LocalizationSystem.LoadCulture("English");
            Assert.Equal("French", "French".Translate());
            Assert.Equal("Russian", new LocalizedString("Russian").ToString());
        }

        [Fact]
        public void LanguagesPresentAreTheTranslatedNamesOfTheShippedResourceFiles()
        {
            LocalizationSystem.LoadCulture("English");
            // The language names are translated into the current culture, so the same four
            // resource files give English names here and French names below. Sorting keeps the
            // check independent of order.
            Assert.Equal(new[] { "English", "French", "German", "Russian" }, LanguageUtil.GetAllLanguagesThatArePresentFromResourceFiles().OrderBy(name => name));
            LocalizationSystem.LoadCulture("French");
            Assert.Equal(new[] { "Allemand", "Anglais", "Français", "Russe" }, LanguageUtil.GetAllLanguagesThatArePresentFromResourceFiles().OrderBy(name => name));
        }
    }
}
