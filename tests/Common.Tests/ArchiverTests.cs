/*
 * Zips a temporary directory and extracts it again, and checks the missing-archive error.
 */
using Common.Archivers;

namespace Common.Tests;

public class ArchiverTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for each test and calls Dispose after it, so every test gets its
    /// own temporary root and no files are shared.
    /// </summary>
    private readonly string root = Directory.CreateTempSubdirectory("common-tests-").FullName;

    public void Dispose() => Directory.Delete(root, true);

    [Fact]
    public void ZipsADirectoryAndExtractsTheSameContents()
    {
        string source = Path.Combine(root, "source");
        // Creating "sub" also creates source itself. The nested file checks that subdirectory
        // paths survive the round trip.
        Directory.CreateDirectory(Path.Combine(source, "sub"));
        File.WriteAllText(Path.Combine(source, "a.txt"), "alpha");
        File.WriteAllText(Path.Combine(source, "sub", "b.txt"), "beta");
        string archive = Path.Combine(root, "source.zip");
        string target = Path.Combine(root, "target");
        IArchiver archiver = new Archiver();

        archiver.CreateFormDirectory(source, archive);
        archiver.ExtractArchive(archive, target);

        Assert.Equal("alpha", File.ReadAllText(Path.Combine(target, "a.txt")));
        Assert.Equal("beta", File.ReadAllText(Path.Combine(target, "sub", "b.txt")));
    }

    [Fact]
    public void ExtractingAMissingArchiveThrowsWithItsPath()
    {
        string archive = Path.Combine(root, "missing.zip");

        // Assert.Throws passes only for exactly FileNotFoundException, not a subclass, and the
        // FileName assertion below requires the path that was passed in.
        var error = Assert.Throws<FileNotFoundException>(() => new Archiver().ExtractArchive(archive, Path.Combine(root, "out")));

        Assert.Equal(archive, error.FileName);
    }
}
