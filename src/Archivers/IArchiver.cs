/*
 * Contract for zipping a directory into an archive file and extracting an archive into a
 * directory.
 */
namespace Common.Archivers;
public interface IArchiver
{
    void CreateFormDirectory(string sourceDirectoryPath, string destinationArchiveFilePath);
    void ExtractArchive(string sourceArchiveFilePath, string destinationDirectoryPath);
}
