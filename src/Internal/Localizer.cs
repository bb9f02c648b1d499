/*
 * Returns whatever string it is given, without any translation lookup.
 */
namespace Connect.Localization.Internal
{
    class Localizer
    {
        public static string Translate(string unlocalizedString)
        {
            return unlocalizedString;
        }
    }
}
