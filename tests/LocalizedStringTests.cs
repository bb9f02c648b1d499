/*
 * Tests LocalizedString equality, which compares the wrapped text, and FromEnum, which builds one
 * entry per enum value.
 */
using System;
using Xunit;

namespace Connect.Localization.Tests
{
    public class LocalizedStringTests
    {
        [Fact]
        public void EqualityComparesTheText()
        {
            Assert.True(new LocalizedString("Open") == new LocalizedString("Open"));
            Assert.True(new LocalizedString("Open") != new LocalizedString("Close"));
            // Equality holds only between LocalizedStrings, so a plain string with the same text
            // is not equal.
            Assert.False(new LocalizedString("Open").Equals((object)"Open"));
        }

        [Fact]
        public void FromEnumGivesOneEntryPerValue()
        {
            var days = LocalizedString.FromEnum<DayOfWeek>();
            // BaseString holds the enum member name, in the order the values are declared.
            Assert.Equal(new[] { "Sunday", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday" }, Array.ConvertAll(days, day => day.BaseString));
        }
    }
}
