using System.Reflection;
using System.Resources;
using Connect.Utilities;

namespace Connect.Localization
{
    public static class TranslationHandler
    {
        private static readonly ResourceManager _resourceManger =
            new ResourceManager(typeof(TranslationHandler).Namespace + ".LocalizedStrings", Assembly.GetExecutingAssembly());

        /// <summary>
        /// Currently returns its input unchanged; the comment argument and the resource manager are
        /// not used.
        /// </summary>
        public static string Translate(this string nonLocalizedString, string comment = "")
        {
            return nonLocalizedString;
        }
    }
}
