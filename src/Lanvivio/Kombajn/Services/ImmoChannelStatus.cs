using System.Globalization;
using System.Text.RegularExpressions;

namespace LANVIVIO.Kombajn.Services;

/// <summary>Reads the immobiliser channel that the engine reports after a status check.</summary>
internal static class ImmoChannelStatus
{
    /// <summary>
    /// Takes the last "channel N" (also "Kanal N" or "kanał N", with an optional ':' or '=') in the
    /// output. Channels are numbered 0..255, as in the adaptation read; no such number gives null.
    /// </summary>
    public static int? Parse(string output)
    {
        var matches = Regex.Matches(output, @"\b(?:channel|kanal|kanał)\s*[:=]?\s*(\d{1,3})\b", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
        return matches.Count > 0 && int.TryParse(matches[^1].Groups[1].Value, NumberStyles.None, CultureInfo.InvariantCulture, out var channel) && channel <= 255
            ? channel
            : null;
    }

    /// <summary>
    /// The channel as named in the status message, for example "IMMO 05"; no channel gives null.
    /// </summary>
    public static string? Name(int? channel) => channel is { } value ? "IMMO " + value.ToString("D2", CultureInfo.InvariantCulture) : null;
}
