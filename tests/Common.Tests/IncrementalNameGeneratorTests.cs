/*
 * Next free name: raising the highest suffix, keeping a free name, and matching the base literally.
 */
using Common.Helpers;

namespace Common.Tests;

public class IncrementalNameGeneratorTests
{
    [Fact]
    public void RaisesTheHighestSuffixOfTheBaseName()
    {
        Assert.Equal("Pump_3", IncrementalNameGenerator.GenerateNextAvailableName("Pump_5", new[] { "Pump", "Pump_2" }));
    }

    [Fact]
    public void KeepsANameWhenItAndItsBaseAreFree()
    {
        Assert.Equal("Valve_4", IncrementalNameGenerator.GenerateNextAvailableName("Valve_4", new[] { "Pump", "Valve_2" }));
    }

    [Fact]
    public void MatchesRegexCharactersInTheBaseLiterally()
    {
        Assert.Equal("Tank.1_1", IncrementalNameGenerator.GenerateNextAvailableName("Tank.1", new[] { "Tank.1", "TankX1_7" }));
    }
}
