/*
 * Produces a name not already in a collection by adding or raising a numeric suffix after an
 * underscore. GetBaseName strips any trailing "_digits" from the current name. If neither that
 * base nor the current name is taken, the current name comes back unchanged. Otherwise
 * GetMaxExistingSuffix finds the highest suffix among names equal to the base or the base plus
 * "_digits", and one more than that is appended.
 */
using System.Text.RegularExpressions;

namespace Common.Helpers;
public static class IncrementalNameGenerator
{
    private const string Number = "number";

    public static string GenerateNextAvailableName(string currentName, IEnumerable<string> existingNames)
    {
        string baseName = GetBaseName(currentName);

        if (!existingNames.Contains(baseName) && !existingNames.Contains(currentName))
        {
            return currentName;
        }

        // For current "Pump_5" with existing {"Pump", "Pump_2"}, the base "Pump" is taken, the
        // highest suffix is 2 and the result is "Pump_3"; a bare base counts as suffix 0.
        int maxSuffix = GetMaxExistingSuffix(existingNames, baseName);

        return $"{baseName}_{maxSuffix + 1}";
    }

    private static string GetBaseName(string currentName)
    {
        string baseName = currentName;
        // The greedy first group keeps earlier underscores in the base, so "a_1_2" gives the base
        // "a_1".
        Match match = Regex.Match(currentName, @"^(.*)_(\d+)$");

        if (match.Success)
        {
            baseName = match.Groups[1].Value;
        }

        return baseName;
    }

    private static int GetMaxExistingSuffix(IEnumerable<string> existingNames, string baseName)
    {
        // Escaping makes characters such as dots or brackets in the base match literally.
        string escapedBaseName = Regex.Escape(baseName);
        string pattern = $@"^{escapedBaseName}(_(?<{Number}>\d+))?$";

        return existingNames
            .Select(name => Regex.Match(name, pattern))
            .Where(m => m.Success)
            .Select(ExtractSuffix)
            .DefaultIfEmpty(0)
            .Max();
    }

    private static int ExtractSuffix(Match m)
    {
        if (!m.Groups[Number].Success)
        {
            return 0;
        }

        return int.Parse(m.Groups[Number].Value);
    }
}
