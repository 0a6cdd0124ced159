/*
 * Implements IArchiver with System.IO.Compression.ZipFile, zipping a whole directory into a file
 * or unpacking a zip into a directory.
 */
using System.IO.Compression;

namespace Common.Archivers;
public class Archiver : IArchiver
{
    public void CreateFormDirectory(string sourceDirectoryPath, string destinationArchiveFilePath)
    {
        ZipFile.CreateFromDirectory(sourceDirectoryPath, destinationArchiveFilePath);
    }

    public void ExtractArchive(string sourceArchiveFilePath, string destinationDirectoryPath)
    {
        // Checking first makes a missing archive throw a FileNotFoundException that carries its
        // path.
        if (!File.Exists(sourceArchiveFilePath))
        {
            throw new FileNotFoundException("The archive file does not exist.", sourceArchiveFilePath);
        }

        ZipFile.ExtractToDirectory(sourceArchiveFilePath, destinationDirectoryPath);
    }
}
