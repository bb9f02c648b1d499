using System.Reflection;
using System.Resources;
using Connect.Utilities;

namespace Connect.Localization
{
    public static class TranslationHandler
    {
        private static readonly ResourceManager _resourceManager =
            new ResourceManager(typeof(TranslationHandler).Namespace + ".LocalizedStrings", Assembly.GetExecutingAssembly());

        /// <summary>
        /// Returns the translation for the calling thread's UI culture, or the string itself where
        /// the resources hold none. The comment is not used here; it is read from the source by
        /// LocalizedStringsLocator.
        /// </summary>
        public static string Translate(this string nonLocalizedString, string comment = "")
        {
            return _resourceManager.GetString(nonLocalizedString) ?? nonLocalizedString;
        }
    }
}
