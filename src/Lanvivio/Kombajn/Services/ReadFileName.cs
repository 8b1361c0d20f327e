/*
 * Turns the last "SPEICHER IDENTIFIKATION:" line of tool output into a suggested .bin file name,
 * optionally tagged with a memory type.
 */
using System.Security.Cryptography;
using System.Text.RegularExpressions;

namespace LANVIVIO.Kombajn.Services;

internal static class ReadFileName
{
    /// <summary>
    /// With Multiline, ^ and $ apply per line, and Trim strips a trailing \r that the capture picks
    /// up on CRLF output.
    /// </summary>
    public static string? FindIdentification(string output)
    {
        var matches = Regex.Matches(output, @"^SPEICHER IDENTIFIKATION:\s*(.+)$",
            RegexOptions.IgnoreCase | RegexOptions.Multiline);
        return matches.Count == 0 ? null : matches[^1].Groups[1].Value.Trim();
    }

    /// <summary>
    /// A null isEeprom adds no suffix; true means EEPROM, false means RAM.
    /// </summary>
    public static string? Suggest(string? identification, string? fallback,
        bool? isEeprom = null) =>
        SuggestCore(identification, fallback, isEeprom is null ? null : isEeprom.Value ? "EEPROM" : "RAM");

    public static string Suggest(string? identification, string? fallback, string memoryType)
    {
        if (string.IsNullOrWhiteSpace(memoryType))
            throw new ArgumentException("The memory type is required.", nameof(memoryType));
        return SuggestCore(identification, fallback, memoryType.Trim());
    }

    private static string SuggestCore(string? identification, string? fallback, string? memoryType)
    {
        if (string.IsNullOrWhiteSpace(identification))
            return fallback;

        // Characters invalid in Windows file names become "_", trailing spaces and dots are
        // removed, and the name is capped at 180 characters.
        var name = Regex.Replace(identification.Trim(), @"[\\/:*?""<>|]", "_")
            .TrimEnd(' ', '.');
        if (name.Length > 180)
            name = name[..180].TrimEnd(' ', '.');
        if (name.Length == 0)
            return fallback;

        // Windows reserves these device names, so such an identification
        // cannot become a usable suggested file name as it stands.
        if (Regex.IsMatch(name, @"^(?:CON|PRN|AUX|NUL|COM[0-9]|LPT[0-9])(?:\.|$)", RegexOptions.IgnoreCase))
            name = "_" + name;

        // For example, "X" with EEPROM becomes "X [EEPROM].bin".
        var suffix = memoryType is null ? string.Empty : " [" + memoryType + "]";
        return name + suffix + ".bin";
    }
}
