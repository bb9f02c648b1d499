using System;
using System.Linq;

namespace Connect.Utilities
{
    public static class EnumUtils
    {
        /// <summary>
        /// Returns every value of the enum T.
        /// </summary>
        public static T[] AsArray<T>()
        {
            return Enum.GetValues(typeof(T)).Cast<T>().ToArray();
        }
    }
}
