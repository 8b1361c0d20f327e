using System.IO;

namespace LANVIVIO.Kombajn.Services;

internal static partial class PcLanguagePreferences
{
    /// <summary>
    /// Reads EN or PL from the first line and the installation id, if any, from the second. A
    /// missing, unreadable or unknown file gives null. The installer's file comes from outside the
    /// program, so with escapeRequired its id is escaped before it is compared with or copied into
    /// the user's file.
    /// </summary>
    private static LanguageChoice? Read(string path, bool escapeRequired)
    {
        string[] lines;
        try
        {
            if (!File.Exists(path)) return null;
            lines = File.ReadAllLines(path);
        }
        catch (Exception error) when (error is IOException or UnauthorizedAccessException)
        {
            return null;
        }
        string language = lines.Length == 0 ? string.Empty : lines[0].Trim();
        if (!language.Equals("EN", StringComparison.OrdinalIgnoreCase) && !language.Equals("PL", StringComparison.OrdinalIgnoreCase))
            return null;
        string? id = lines.Length > 1 && lines[1].Trim().Length > 0 ? lines[1].Trim() : null;
        if (id is not null && escapeRequired)
            id = Uri.EscapeDataString(id);
        return new LanguageChoice(language.Equals("EN", StringComparison.OrdinalIgnoreCase), id);
    }
}
