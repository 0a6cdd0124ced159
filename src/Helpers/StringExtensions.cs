/*
 * String helpers for splitting text into trimmed pieces or numbers, shortening, comparing by
 * operator symbol, removing substrings, prefix checks and collapsing whitespace. Plain parsing
 * goes through the current culture, and whitespace-separated number lists are trimmed before
 * splitting on runs of whitespace.
 */
using System.Text.RegularExpressions;

namespace Common.Helpers;

public static partial class StringExtensions
{
    public static string[] SafeSplit(this string str, string separator)
    {
        // Empty pieces are removed before trimming, so a piece made only of spaces survives as an
        // empty string: "a; ;b" split on ";" gives "a", "" and "b".
        return str.Split(new string[] { separator }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).ToArray();
    }

    public static string[] SafeSplitLines(this string str)
    {
        // Splits on the platform newline, so on Windows text that uses only "\n" stays one line.
        return SafeSplit(str, Environment.NewLine);
    }

    public static int ToInt(this string str) => int.Parse(str);
    public static ushort ToUShort(this string str) => ushort.Parse(str);
    public static double ToDouble(this string str) => double.Parse(str);
    public static bool ToBoolean(this string str) => bool.Parse(str);

    public static int[] SplitToInts(this string str)
    {
        // Trimming first keeps leading or trailing whitespace from producing an empty piece that
        // int.Parse would reject.
        return Regex.Split(str.Trim(), @"\s+").Select(n => n.ToInt()).ToArray();
    }

    public static double[] SplitToDoubles(this string str, string separator)
    {
        return str.SafeSplit(separator).Select(n => n.ToDouble()).ToArray();
    }

    public static double[] SplitToDoubles(this string str)
    {
        return Regex.Split(str.Trim(), @"\s+").Select(n => n.ToDouble()).ToArray();
    }

    public static string Shorten(this string str, int count, string suffixe = "")
    {
        // Only strings longer than count are cut, and only those get the suffix: "Transformer"
        // with count 5 and "..." gives "Trans...".
        if (str.Length > 0 && str.Length > count)
        {
            count = Math.Min(str.Length, count);
            str = str.Substring(0, count) + suffixe;
        }

        return str;
    }

    /// <summary>
    /// Maps a comparison symbol to the test of x against y, so "&gt;" with 5 and 3 is true; any
    /// other symbol throws.
    /// </summary>
    public static bool Operator(this string logic, double x, double y)
    {
        return logic switch
        {
            ">" => x > y,
            ">=" => x >= y,
            "<=" => x <= y,
            "<" => x < y,
            "==" => x == y,
            _ => throw new Exception("invalid logic"),
        };
    }

    public static string Remove(this string str, string value)
    {
        return str.Replace(value, string.Empty);
    }

    /// <summary>
    /// True when any candidate is a prefix; with no candidates it is false, which makes
    /// DoesNotStartsWith true.
    /// </summary>
    public static bool StartsWith(this string str, params string[] candidates) => candidates.Any(str.StartsWith);
    public static bool DoesNotStartsWith(this string str, params string[] candidates) => !str.StartsWith(candidates);

    public static string ToSingleLine(this string str)
    {
        // Turns every run of whitespace, including tabs and newlines, into one space and then
        // trims both ends.
        return AnySpaces().Replace(str, " ").Trim();
    }

    [GeneratedRegex(@"\s+")]
    private static partial Regex AnySpaces();
}
