/*
 * Sets the current thread's UI culture from a language name such as German, and does nothing when
 * the name is unknown.
 */
using System;
using System.Threading;

namespace Connect.Localization
{
    public static class LocalizationSystem
    {

        public static void LoadCulture(string language)
        {
            var langCulture = LanguageUtil.GetSingleLanguageShortcutFromGivenLanguage(language);
            if (!string.IsNullOrEmpty(langCulture))
            {
                try
                {
                    // An invalid culture name is swallowed, leaving the previous culture in place.
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langCulture);
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
