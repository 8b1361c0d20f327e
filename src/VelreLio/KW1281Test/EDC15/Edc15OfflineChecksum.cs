using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;

namespace VelreLio.KW1281Test.EDC15;

/// <summary>A checksum field of the image: its current bytes and the repaired ones, in hex.</summary>
public sealed record Edc15ChecksumField(int Offset, string Current, string Corrected);

public sealed record Edc15OfflineChecksumAnalysis(
    Edc15ChecksumStatus Status,
    string Profile,
    string SourceSha256,
    IReadOnlyList<Edc15ChecksumField> Fields,
    bool CanSave,
    string Detail);

/// <summary>
/// Checks and fixes the checksums of an EDC15 image file offline, with no ECU or cable.
/// </summary>
public static class Edc15OfflineChecksum
{
    /// <summary>
    /// An invalid image whose checksums the patcher can repair lists the fields the repair
    /// changes and can be saved as a corrected copy.
    /// </summary>
    public static Edc15OfflineChecksumAnalysis Analyze(byte[] image)
    {
        ArgumentNullException.ThrowIfNull(image);
        var report = Edc15FlashChecksum.Core(() => Edc15MultimapPatcher.ValidateFlashChecksumCore(image));
        var fields = new List<Edc15ChecksumField>();
        if (report.Status == Edc15ChecksumStatus.Invalid)
        {
            try
            {
                var corrected = Edc15FlashChecksum.Core(() => Edc15MultimapPatcher.RepairFlashChecksumCore((byte[])image.Clone()));
                // Differing words are compared two bytes at a time and adjacent ones joined, so a
                // closing checksum reads as one 4-byte field and a correction word as a 2-byte one.
                for (var offset = 0; offset < image.Length; offset += 2)
                {
                    var end = offset;
                    while (end < image.Length && !image.AsSpan(end, 2).SequenceEqual(corrected.AsSpan(end, 2))) end += 2;
                    if (end == offset) continue;
                    fields.Add(new(offset, Convert.ToHexString(image, offset, end - offset),
                        Convert.ToHexString(corrected, offset, end - offset)));
                    offset = end;
                }
            }
            catch (InvalidDataException)
            {
                // Not repairable: the analysis reports why, and nothing can be saved.
            }
        }
        return new(report.Status, report.Name, report.Sha256, fields, fields.Count > 0, report.Detail);
    }

    /// <summary>
    /// Writes the repaired copy of the analysed source as `name_CS_OK.ext` into `directory`
    /// (the source's own when null) and returns its path. Refuses a source whose SHA-256 is no
    /// longer the analysed one and a copy that does not verify; an existing file is never
    /// overwritten.
    /// </summary>
    public static string SaveVerifiedCopy(string sourcePath, string? directory, string expectedSourceSha256)
    {
        ArgumentException.ThrowIfNullOrEmpty(sourcePath);
        var source = Path.GetFullPath(sourcePath);
        var image = File.ReadAllBytes(source);
        var sourceHash = Convert.ToHexString(SHA256.HashData(image));
        if (!sourceHash.Equals(expectedSourceSha256, StringComparison.OrdinalIgnoreCase))
        {
            throw new InvalidDataException($"The source changed since it was analysed; SHA-256 {sourceHash}");
        }
        var output = Path.GetFullPath(Path.Combine(directory ?? Path.GetDirectoryName(source)!,
            Path.GetFileNameWithoutExtension(source) + "_CS_OK" + Path.GetExtension(source)));
        if (File.Exists(output)) throw new IOException($"Output file already exists: {output}");

        var corrected = Edc15FlashChecksum.Core(() => Edc15MultimapPatcher.RepairFlashChecksumCore(image));
        var check = Edc15FlashChecksum.Core(() => Edc15MultimapPatcher.ValidateFlashChecksumCore(corrected));
        if (check.Status != Edc15ChecksumStatus.Valid)
        {
            throw new InvalidDataException($"The corrected copy does not verify: {check.Detail}");
        }
        // `CreateNew` fails if the output appeared after the check above.
        var stream = new FileStream(output, FileMode.CreateNew, FileAccess.Write, FileShare.None);
        try
        {
            using (stream)
            {
                stream.Write(corrected);
                stream.Flush(flushToDisk: true);
            }
        }
        catch
        {
            // Only the file created here is removed when writing it fails.
            try { File.Delete(output); }
            catch { }
            throw;
        }
        return output;
    }
}
