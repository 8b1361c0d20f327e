/*
 * VerifyFile resolves the path and requires it to lie under the work directory. It then looks up
 * the expected digest by bare file name, hashes the file, and compares the two in fixed time.
 * Every rejection is an InvalidDataException. The manifest is parsed once, on first use, through
 * the Lazy field; a parsing failure is cached by Lazy and rethrown on later calls.
 */
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using LANVIVIO.Kombajn.Resources;

namespace ProcessHosting;

// Checks that an extracted payload lies inside the work directory and
// matches its SHA-256 digest from the embedded manifest.
internal static class ResourceVerifier
{
    internal static void VerifyFile(string path)
    {
        var baseFull = Path.GetFullPath(ResourceExtractor.WorkDirectory());
        // The trailing separator stops a sibling such as "work2" from passing as a prefix of
        // "work", and it also rejects the work directory itself.
        var containment = baseFull + Path.DirectorySeparatorChar;
        var resourcePath = Path.GetFullPath(path);
        if (!resourcePath.StartsWith(containment, StringComparison.OrdinalIgnoreCase))
            throw new InvalidDataException(Strings.InvalidInstallerPayload);

        // The lookup uses the file name only, so a file in any subfolder of the work directory is
        // checked against the same entry.
        var expectedFileName = Path.GetFileName(resourcePath);
        if (!Payloads.Value.TryGetValue(expectedFileName, out var expectedHash))
            throw new InvalidDataException(Strings.InvalidInstallerPayload + ": " + expectedFileName);

        using var payload = File.OpenRead(resourcePath);
        var actualHash = SHA256.HashData(payload);
        // A digest of a different length also compares as unequal.
        if (!CryptographicOperations.FixedTimeEquals(actualHash, expectedHash))
            throw new InvalidDataException(Strings.InvalidInstallerPayload + ": " + expectedFileName);
    }

    // The manifest is a list of "hash name" lines; exactly six entries are required.
    private static IReadOnlyDictionary<string, byte[]> LoadPayloads()
    {
        using var manifestStream = Assembly.GetExecutingAssembly()
            .GetManifestResourceStream(LanvivioMbPayload.Manifest)
            ?? throw new InvalidDataException(Strings.InvalidInstallerPayload + ": " + LanvivioMbPayload.Manifest);
        using var hashReader = new StreamReader(manifestStream);
        var hashes = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
        while (hashReader.ReadLine() is { } line)
        {
            var space = line.IndexOf(' ');
            // The space must sit at index 64, after exactly 64 hex characters, which decode to the
            // 32-byte SHA-256 digest, and a nonempty name must follow it.
            if (space != 64 || line.Length <= 65)
                throw new InvalidDataException(Strings.InvalidInstallerPayload + ": malformed hash line");
            byte[] hash;
            try { hash = Convert.FromHexString(line[..space]); }
            catch (FormatException ex) { throw new InvalidDataException(Strings.InvalidInstallerPayload + ": invalid installer SHA-256", ex); }

            var entryName = line[(space + 1)..];
            // Each name must be a bare file name with the payload extension and must be unique,
            // ignoring case.
            if (Path.GetFileName(entryName) != entryName ||
                !entryName.EndsWith(LanvivioMbPayload.FileExtension, StringComparison.OrdinalIgnoreCase) ||
                !hashes.TryAdd(entryName, hash))
                throw new InvalidDataException(Strings.InvalidInstallerPayload + ": invalid installer manifest entry");
        }
        if (hashes.Count != 6)
            throw new InvalidDataException(Strings.InvalidInstallerPayload + ": expected six installer payload hashes");
        return hashes;
    }

    private static readonly Lazy<IReadOnlyDictionary<string, byte[]>> Payloads = new(LoadPayloads);
}
