/*
 * Splitting, parsing, text helpers and comparison by operator symbol.
 */
using System.Globalization;
using Common.Helpers;

namespace Common.Tests;

public class StringExtensionsTests
{
    [Fact]
    public void SplitsIntoTrimmedPiecesAndNumbers()
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;

        // The blank middle piece is trimmed to an empty string but kept in the result, not
        // dropped.
        Assert.Equal(new[] { "a", "", "b" }, "a; ;b".SafeSplit(";"));
        // Environment.NewLine makes the input match the platform's line ending.
        Assert.Equal(new[] { "one", "two" }, $"one{Environment.NewLine} two ".SafeSplitLines());
        // Separators are mixed runs of spaces, tabs and newlines.
        Assert.Equal(new[] { 1, 2, 3 }, "  1 \t2\n3 ".SplitToInts());
        Assert.Equal(new[] { 1.5, 2.25 }, " 1.5   2.25 ".SplitToDoubles());
        Assert.Equal(new[] { 1.5, 2.25 }, "1.5; 2.25".SplitToDoubles(";"));
    }

    [Fact]
    public void ParsesPlainValues()
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;

        Assert.Equal(-12, "-12".ToInt());
        Assert.Equal((ushort)65535, "65535".ToUShort());
        Assert.Equal(0.5, "0.5".ToDouble());
        Assert.True("true".ToBoolean());
    }

    [Fact]
    public void ShortensRemovesAndCollapsesText()
    {
        // Five characters are kept and the marker is appended, so the result is longer than the
        // limit.
        Assert.Equal("Trans...", "Transformer".Shorten(5, "..."));
        // A string whose length equals the limit comes back unchanged, with no marker.
        Assert.Equal("Pump", "Pump".Shorten(4, "..."));
        Assert.Equal("Tank", "Tank-A".Remove("-A"));
        Assert.Equal("a b c", " a\t b\r\nc ".ToSingleLine());
    }

    [Fact]
    public void ChecksSeveralPrefixes()
    {
        Assert.True("Pump_1".StartsWith("Tank", "Pump"));
        Assert.True("Valve".DoesNotStartsWith("Tank", "Pump"));
        // With no prefixes, StartsWith gives false and DoesNotStartsWith gives true.
        Assert.False("Pump".StartsWith(Array.Empty<string>()));
        Assert.True("Pump".DoesNotStartsWith());
    }

    [Fact]
    public void ComparesByOperatorSymbol()
    {
        Assert.True(">".Operator(5, 3));
        Assert.True(">=".Operator(3, 3));
        Assert.True("<=".Operator(2, 3));
        Assert.True("<".Operator(2, 3));
        Assert.True("==".Operator(3, 3));
        // "<" is strict, so equal operands give false.
        Assert.False("<".Operator(3, 3));

        // Assert.Throws matches only the exact type Exception, so the helper must throw a plain
        // Exception for a symbol such as "!=".
        var error = Assert.Throws<Exception>(() => "!=".Operator(1, 2));
        Assert.Equal("invalid logic", error.Message);
    }
}
