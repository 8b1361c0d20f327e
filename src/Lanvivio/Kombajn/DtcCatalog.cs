/*
 * Turns diagnostic text output into display rows for fault codes. Parse scans the output with two
 * patterns, one for lines carrying a kind and a status pair and one for lines carrying a UDS flag
 * name. It looks each code up in a catalog that Load rebuilds from text files in the given
 * directory on every call. Status pairs are rendered through DescribeStatus, and the polish flag
 * picks the language of every label and fallback.
 */
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;

namespace LANVIVIO.Kombajn;

internal static class DtcCatalog
{
    public static IReadOnlyList<DtcDisplayRow> Parse(string output, bool polish, string directory)
    {
        var catalog = Load(polish, directory);
        var rows = new List<DtcDisplayRow>();
        // First pass, matching lines like "dtc = 0x1A; confirmed = 7-f" in any letter case. All
        // rows from this pass come before the flag rows of the second pass, wherever they sit in
        // the output.
        foreach (Match match in Regex.Matches(output, @"(?im)^\s*dtc\s*=\s*(?<id>0x[0-9a-f]+)\s*;\s*(?<kind>pending|confirmed|failed|last)\s*=\s*(?<status>[0-9]{1,3}-[0-9a-f]+)\b"))
        {
            var id = match.Groups["id"].Value;
            var kind = match.Groups["kind"].Value;
            // When the code is missing, item is the default tuple with null Title and Description,
            // and the ?? fallbacks below fill them in.
            catalog.TryGetValue(id, out var item);
            rows.Add(new DtcDisplayRow(id, item.Title ?? string.Empty, kind, item.Description ?? (polish ? "(brak w katalogu)" : "(not in catalog)"), DescribeStatus(match.Groups["status"].Value, polish)));
        }
        foreach (Match match in Regex.Matches(output, @"(?im)^\s*dtc\s*=\s*(?<id>0x[0-9a-f]+)\s*;\s*\b(?<kind>TestFailed|TestFailedSinceLastClear|PendingDTC|ConfirmedDTC)\b"))
        {
            var id = match.Groups["id"].Value;
            // The flag is upper-cased for display, so "PendingDTC" becomes the kind "UDS
            // PENDINGDTC".
            var flag = match.Groups["kind"].Value.ToUpperInvariant();
            catalog.TryGetValue(id, out var item);
            rows.Add(new DtcDisplayRow(id, item.Title ?? string.Empty, "UDS " + flag, item.Description ?? (polish ? "(brak w katalogu)" : "(not in catalog)"), (polish ? "Flaga UDS " : "UDS flag ") + flag));
        }
        return rows;
    }

    /// <summary>
    /// Later sources overwrite earlier ones for the same code: other2.txt, then other1.txt for
    /// Polish only, then DTCs.txt. Keys compare ordinally, so a lookup hits only with the exact
    /// spelling and letter case used in the file.
    /// </summary>
    internal static Dictionary<string, (string Title, string Description)> Load(bool polish, string directory)
    {
        var merged = new Dictionary<string, (string Title, string Description)>(StringComparer.Ordinal);
        ReadLegacyFile(Path.Combine(directory, "other2.txt"), merged);
        if (polish)
        {
            // This iterates over a snapshot array while values are reassigned. The prefix marks
            // only entries from other2.txt, because other1.txt is read afterwards.
            foreach (var (id, item) in merged.ToArray())
                merged[id] = (item.Title, "ISOBUS: " + item.Description);
            ReadLegacyFile(Path.Combine(directory, "other1.txt"), merged);
        }
        var file = Path.Combine(directory, "DTCs.txt");
        if (File.Exists(file))
        {
            foreach (var line in File.ReadLines(file))
            {
                // There are at most four fields: code;title;Polish text;English text, and any
                // extra semicolons stay in the last field. A row whose chosen language column is
                // empty leaves the earlier entry in place.
                var fields = line.Split(';', 4, StringSplitOptions.TrimEntries);
                if (fields.Length == 4 && Regex.IsMatch(fields[0], @"^0x[0-9a-fA-F]+$"))
                {
                    var description = fields[polish ? 2 : 3];
                    if (description.Length > 0) merged[fields[0]] = (fields[1], description);
                }
            }
        }
        return merged;
    }

    private static void ReadLegacyFile(string path, Dictionary<string, (string Title, string Description)> target)
    {
        if (!File.Exists(path)) return;
        foreach (var line in File.ReadLines(path))
        {
            var fields = line.Split(';', 3, StringSplitOptions.TrimEntries);
            if (fields.Length >= 2 && Regex.IsMatch(fields[0], @"^0x[0-9a-fA-F]+$"))
            {
                // Three fields mean code;title;description. With two fields, the title is the
                // leading run up to the first space or hyphen, and the rest is the description:
                // "0x10;P123 Sensor fault" gives "P123" and "Sensor fault".
                var title = fields.Length == 3 ? fields[1] : Regex.Match(fields[1], @"^[^\s-]+").Value;
                var description = fields.Length == 3 ? fields[2] : fields[1];
                if (fields.Length == 2 && title.Length > 0) description = description[title.Length..].TrimStart();
                if (description.Length > 0) target[fields[0]] = (title, description);
            }
        }
    }

    /// <summary>
    /// Expects "&lt;decimal code&gt;-&lt;0|f&gt;". Any other shape, an uppercase F or a code above
    /// 127 gives the unknown text. Examples: "7-f" gives "Miss · active", and "12-0" gives "J1939
    /// code 12 without a common translation · inactive".
    /// </summary>
    internal static string DescribeStatus(string status, bool polish)
    {
        var parts = status.Split('-');
        if (parts.Length != 2 || parts[1] is not ("0" or "f") || !int.TryParse(parts[0], NumberStyles.None, CultureInfo.InvariantCulture, out var code) || code > 0x7f)
            return polish ? "Nieznany kod J1939; status UDS 0xFF" : "Unknown J1939 code; UDS status 0xFF";
        var reason = code switch { 0 or 35 => polish ? "Low (MIN)" : "Low (MIN)", 7 => polish ? "Miss" : "Miss", 27 => polish ? "Error" : "Error", 29 => polish ? "Alive" : "Alive", 30 => polish ? "Counter" : "Counter", 36 => polish ? "Shorted high" : "Shorted high", 37 => polish ? "TWO" : "TWO", 49 => polish ? "Internal" : "Internal", 53 => polish ? "Backup" : "Backup", 64 => polish ? "OTS abnormal" : "OTS abnormal", 65 => polish ? "Uncalibrated" : "Uncalibrated", 79 => polish ? "Not defined" : "Not defined", 80 => polish ? "Invalid" : "Invalid", _ => (polish ? "Kod J1939 " : "J1939 code ") + parts[0] + (polish ? " bez wspólnego tłumaczenia" : " without a common translation") };
        return reason + " · " + (parts[1] == "f" ? (polish ? "aktywny" : "active") : (polish ? "nieaktywny" : "inactive"));
    }
}
