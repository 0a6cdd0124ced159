/*
 * Metric formatting through the three ToStringWithMetricSuffix overloads.
 */
using System.Globalization;
using Common.Helpers;

namespace Common.Tests;

public class NumberExtensionsTests
{
    private static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

    [Fact]
    public void DoubleWithoutUnitScalesInTheCurrentCulture()
    {
        // This overload takes no culture, so the current culture is set first to make "2.5" use a
        // dot.
        CultureInfo.CurrentCulture = Invariant;

        Assert.Equal("2.5 k", 2500d.ToStringWithMetricSuffix());
    }

    [Fact]
    public void DoubleWithUnitPicksPrefixAndDigitsFromTheAbsoluteValue()
    {
        Assert.Equal("-2.5 mA", (-0.0025).ToStringWithMetricSuffix("A", Invariant));
        // 1234.5678 is 1.2345678 k, and the expected string keeps three significant digits, giving
        // 1.23.
        Assert.Equal("1.23 kV", 1234.5678.ToStringWithMetricSuffix("V", Invariant));
    }

    [Fact]
    public void DoubleWithUnitHandlesZeroAndValuesBelowANano()
    {
        Assert.Equal("0 V", 0d.ToStringWithMetricSuffix("V", Invariant));
        // 1E-15 is 0.001 pV, which the expected string shows rounded to 0.
        Assert.Equal("0 pV", 1E-15.ToStringWithMetricSuffix("V", Invariant));
    }

    [Fact]
    public void IntWithUnitScalesByAThousand()
    {
        Assert.Equal("1.5 kW", 1500.ToStringWithMetricSuffix("W", Invariant));
        // -5 is under a thousand in magnitude, so it gets no prefix.
        Assert.Equal("-5 W", (-5).ToStringWithMetricSuffix("W", Invariant));
    }
}
