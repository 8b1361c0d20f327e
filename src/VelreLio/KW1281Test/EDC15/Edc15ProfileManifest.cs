using System;
using System.Collections.Generic;
using System.Linq;

namespace VelreLio.KW1281Test.EDC15;

public enum Edc15EcuFamily
{
    Edc15V,
    Edc15P,
    Edc15Legacy012
}

/// <summary>
/// The generated manifest lines. They are data of real firmware images and are not in the
/// sources, so every list is empty and the patcher's count checks refuse.
/// </summary>
public static class Edc15ProfileManifest
{
    private static readonly string[] Edc15VProfiles = [];
    private static readonly string[] Edc15PProfiles = [];
    private static readonly string[] Legacy012Profiles = [];

    /// <summary>Lines of ecu|sw and the patched common-area SHA-256 for clutch+cruise and brake+accelerator.</summary>
    internal static readonly string[] LegacyClosedCommonSector = [];

    /// <summary>
    /// Lines of ecu|sw and the common-area SHA-256, checksum words zeroed, of the stock,
    /// clutch+cruise and brake+accelerator layouts.
    /// </summary>
    internal static readonly string[] KnownRepairSelectionSet = [];

    public static IEnumerable<string> LinesForFamily(Edc15EcuFamily family) => family switch
    {
        Edc15EcuFamily.Edc15V => Edc15VProfiles,
        Edc15EcuFamily.Edc15P => Edc15PProfiles,
        Edc15EcuFamily.Edc15Legacy012 => Legacy012Profiles,
        _ => throw new ArgumentOutOfRangeException(nameof(family))
    };
}

public static class SourceManifest
{
    /// <summary>Yields the manifest's lines trimmed, skipping blank ones.</summary>
    public static IEnumerable<string> ParseLines(string[] lines) =>
        lines.Select(line => line.Trim()).Where(line => line.Length > 0);
}

public static class OpenSourceManifest
{
    public static IEnumerable<string> LineValues(string[] manifest) => SourceManifest.ParseLines(manifest);
}
