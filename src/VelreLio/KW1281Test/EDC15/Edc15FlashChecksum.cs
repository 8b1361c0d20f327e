using System;
using System.IO;
using System.Security.Cryptography;

namespace VelreLio.KW1281Test.EDC15;

public static class Edc15FlashChecksum
{
    /// <summary>
    /// Allows a write only of the approved image, the one whose SHA-256 is `approvedSha256`, and
    /// only when its checksums are valid for a supported profile. The image starts at `offset`.
    /// </summary>
    public static void RequireWriteApproved(byte[] image, int offset, string approvedSha256)
    {
        ArgumentNullException.ThrowIfNull(image);
        var flash = image.AsSpan(offset).ToArray();
        var hash = Convert.ToHexString(SHA256.HashData(flash));
        if (!hash.Equals(approvedSha256, StringComparison.OrdinalIgnoreCase))
        {
            throw new InvalidDataException($"The image is not the approved one; SHA-256 {hash}");
        }
        var report = Core(() => Edc15MultimapPatcher.ValidateFlashChecksumCore(flash));
        if (report.Status != Edc15ChecksumStatus.Valid)
        {
            throw new InvalidDataException($"EDC15 checksum is {report.Status} for {report.Name}: {report.Detail}");
        }
    }

    /// <summary>
    /// Runs one of the patcher's checksum cores. Without its generated manifests the patcher
    /// refuses while its type initialises; that refusal is passed on as the
    /// `InvalidDataException` it is, which the callers handle.
    /// </summary>
    internal static T Core<T>(Func<T> core)
    {
        try
        {
            return core();
        }
        catch (TypeInitializationException exception) when (exception.InnerException is InvalidDataException refusal)
        {
            throw refusal;
        }
    }
}
