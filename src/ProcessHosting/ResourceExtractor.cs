/*
 * Unpacks an embedded zip resource and a fixed list of separately embedded resources into a
 * temporary work folder, then removes them again. The folder path is built once per process with a
 * fresh Guid, so every instance shares it. WriteFile records each file it creates, and Cleanup
 * uses that list to clear attributes, delete the files and then remove the emptied folders,
 * deepest first.
 */
using System.IO;
using System.Reflection;
using System.IO.Compression;

using App.Text;

namespace ProcessHosting;

public sealed class ResourceExtractor
{
    private readonly List<string> extractedFiles = [];
    private static readonly string[] embeddedFiles = [StringTable.xP(), StringTable.Vk(), StringTable.VL(), StringTable.Vj()];
    /// <summary>
    /// This static field is evaluated once, so every call to WorkDirectory returns the same path.
    /// </summary>
    private static readonly string workDirectory = Path.Combine(Path.GetTempPath(), StringTable.afU(), StringTable.afu() + Guid.NewGuid().ToString(StringTable.Bh()));
    public static string WorkDirectory() => workDirectory;

    public void Extract()
    {
        Assembly assembly = Assembly.GetExecutingAssembly();
        Directory.CreateDirectory(WorkDirectory());

        using Stream archiveStream = assembly.GetManifestResourceStream(StringTable.afR()) ??
            throw new InvalidOperationException(StringTable.afr());
        using (ZipArchive archive = new(archiveStream, ZipArchiveMode.Read))
        {
            foreach (ZipArchiveEntry entry in archive.Entries)
            {
                // Entries with an empty Name are directory entries and are skipped; WriteFile
                // creates the folders a file needs.
                if (entry.Name.Length != 0)
                {
                    using Stream entryStream = entry.Open();
                    WriteFile(entry.FullName, entryStream);
                }
            }
        }

        // These are written after the archive, and a name that clashes with an archive entry makes
        // CreateNew throw.
        foreach (string name in embeddedFiles)
        {
            using Stream resourceStream = assembly.GetManifestResourceStream(StringTable.afS() + name) ??
                throw new InvalidOperationException(StringTable.afs() + name);
            WriteFile(name, resourceStream);
        }
    }

    private void WriteFile(string relativePath, Stream source)
    {
        // The trailing separator keeps a sibling folder whose name only begins with the root's
        // name from passing the prefix check.
        string root = Path.GetFullPath(WorkDirectory()) + Path.DirectorySeparatorChar;
        string target = Path.GetFullPath(Path.Combine(root, relativePath));
        // Rejects rooted paths and paths that resolve outside the root, such as "..\x".
        if (Path.IsPathRooted(relativePath) || !target.StartsWith(root, StringComparison.OrdinalIgnoreCase))
        {
            throw new InvalidDataException(StringTable.afT());
        }

        Directory.CreateDirectory(Path.GetDirectoryName(target)!);
        // CreateNew throws if the file already exists. The path is recorded before copying, so a
        // copy that fails still gets cleaned up.
        using (FileStream output = new(target, FileMode.CreateNew, FileAccess.Write, FileShare.None))
        {
            extractedFiles.Add(target);
            source.CopyTo(output);
        }

        File.SetAttributes(target, FileAttributes.ReadOnly | FileAttributes.Hidden);
        // Files with the matching suffix are checked after they are written, and an exception from
        // the check propagates out of Extract.
        if (relativePath.EndsWith(StringTable.aft(), StringComparison.OrdinalIgnoreCase))
        {
            ResourceVerifier.VerifyFile(target);
        }
    }

    public void Cleanup()
    {
        foreach (string file in extractedFiles)
        {
            try
            {
                // Failures are ignored so the remaining files still get deleted.
                DeleteFile(file);
            }
            catch { }
        }

        // Longest paths come first, so child folders go before their parents; a non-recursive
        // Delete fails on any folder that is still not empty, and that failure is ignored.
        foreach (string directory in extractedFiles.SelectMany(FoldersOf)
                     .Append(WorkDirectory()).Distinct(StringComparer.OrdinalIgnoreCase)
                     .OrderByDescending(path => path.Length))
        {
            try
            {
                Directory.Delete(directory);
            }
            catch { }
        }

        extractedFiles.Clear();
    }

    /// <summary>
    /// Every folder between an extracted file and the work directory, so nested folders are
    /// removed too.
    /// </summary>
    private static IEnumerable<string> FoldersOf(string file)
    {
        // Walks up from the file and stops once the path is no longer than the work directory.
        for (string? folder = Path.GetDirectoryName(file); folder != null && folder.Length > WorkDirectory().Length; folder = Path.GetDirectoryName(folder))
            yield return folder;
    }

    private static void DeleteFile(string path)
    {
        if (!File.Exists(path)) return;
        // Clears the ReadOnly flag set by WriteFile so that File.Delete can succeed.
        File.SetAttributes(path, FileAttributes.Normal);
        File.Delete(path);
    }
}
