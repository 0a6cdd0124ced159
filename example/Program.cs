/*
 * The library's example: calls each helper once on a small input and prints what comes back.
 */
using System.Globalization;
using Common.Archivers;
using Common.Helpers;

// Pins the current culture to invariant so the printed numbers and dates do not change with the
// machine's regional settings for the calls below that take no culture argument.
CultureInfo culture = CultureInfo.InvariantCulture;
CultureInfo.CurrentCulture = culture;

// Each run gets its own temporary directory, and the finally block deletes it recursively even if
// archiving or extraction throws.
string root = Directory.CreateTempSubdirectory("common-example-").FullName;
try
{
    string source = Path.Combine(root, "source");
    Directory.CreateDirectory(source);
    File.WriteAllText(Path.Combine(source, "note.txt"), "hello");
    string archive = Path.Combine(root, "source.zip");
    IArchiver archiver = new Archiver();
    archiver.CreateFormDirectory(source, archive);
    // Round trip: the source directory is zipped, then the archive is extracted into "target". The
    // next line reads note.txt back, so "hello" prints only if its contents survived.
    archiver.ExtractArchive(archive, Path.Combine(root, "target"));
    Console.WriteLine($"Extracted: {File.ReadAllText(Path.Combine(root, "target", "note.txt"))}");
}
finally
{
    Directory.Delete(root, true);
}

// The tests expect "Pump_3" for this input.
Console.WriteLine($"Next name: {IncrementalNameGenerator.GenerateNextAvailableName("Pump_5", new[] { "Pump", "Pump_2" })}");
Console.WriteLine($"Metric: {2500d.ToStringWithMetricSuffix()}, {(-0.0025).ToStringWithMetricSuffix("A", culture)}, {1500.ToStringWithMetricSuffix("W", culture)}");
// The explicit format reads "01/03/2024" as day first, so this prints 2024-03-01.
Console.WriteLine($"Conversions: {((object)"42").ToInt()}, {((object)"1").ToBoolean()}, {((object)"01/03/2024").ToDateTime("dd/MM/yyyy"):yyyy-MM-dd}");
Console.WriteLine($"Splits: [{string.Join(", ", "a; ;b".SafeSplit(";"))}], [{string.Join(", ", " 1 2 3 ".SplitToInts())}]");
Console.WriteLine($"Text: {"Transformer".Shorten(5, "...")}, {"Pump_1".StartsWith("Tank", "Pump")}, {" a\t b\nc ".ToSingleLine()}");
Console.WriteLine($"Operator: 5 >= 3 is {">=".Operator(5, 3)}");
