/*
 * Conversions of boxed values, including the byte fallback of ToBoolean.
 */
using System.Globalization;
using Common.Helpers;

namespace Common.Tests;

public class ObjectExtensionsTests
{
    [Fact]
    public void ConvertsBoxedValues()
    {
        // Parsing "1.5" depends on the culture's decimal separator.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;

        Assert.Equal(42, ((object)"42").ToInt());
        Assert.Equal(5_000_000_000L, ((object)"5000000000").ToLong());
        Assert.Equal(1.5f, ((object)"1.5").ToFloat());
        // An ISO-style string is parsed without an explicit format.
        Assert.Equal(new DateTime(2024, 3, 1), ((object)"2024-03-01").ToDateTime());
        Assert.Equal(new DateTime(2024, 3, 1), ((object)"01/03/2024").ToDateTime("dd/MM/yyyy"));
        Assert.Equal(new[] { 7 }, 7.ToOneElementEnumerable());
    }

    [Fact]
    public void ToBooleanFallsBackToAByte()
    {
        Assert.True(((object)"True").ToBoolean());
        // "1" is not a Boolean literal. The expected results show the fallback reading it as a
        // byte, with 1 giving true and 0 giving false.
        Assert.True(((object)"1").ToBoolean());
        Assert.False(((object)"0").ToBoolean());
    }
}
