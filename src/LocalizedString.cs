/*
 * Wraps an untranslated string so it is translated only when converted to string, through
 * TranslationHandler under the UI culture current at that moment; equality and hashing use the
 * untranslated text.
 */
using System.Linq;
using Connect.Utilities;
using Connect.Utilities.ExtensionMethods;

namespace Connect.Localization
{
    public struct LocalizedString
    {
        public string BaseString { get; set; }

        public LocalizedString(string baseString)
        {
            this.BaseString = baseString;
        }

        public bool Equals(LocalizedString other)
        {
            // string.Equals compares ordinally, so values differing only in case are unequal.
            return string.Equals(this.BaseString, other.BaseString);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            return obj is LocalizedString && Equals((LocalizedString)obj);
        }

        public override int GetHashCode()
        {
            // A null BaseString, as in default(LocalizedString), hashes to 0.
            return BaseString != null ? BaseString.GetHashCode() : 0;
        }

        public static bool operator ==(LocalizedString left, LocalizedString right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(LocalizedString left, LocalizedString right)
        {
            return !left.Equals(right);
        }

        public static LocalizedString[] FromEnum<T>()
        {
            // Each enum value's name, from ToString, becomes the untranslated text.
            return EnumUtils.AsArray<T>().Select(e => new LocalizedString(e.ToString())).ToArray();
        }

        public static implicit operator string (LocalizedString ls)
        {
            return TranslationHandler.Translate(ls.BaseString);
        }

        public override string ToString()
        {
            // Returning this goes through the implicit conversion above, so ToString yields the
            // translation.
            return this;
        }
    }
}
