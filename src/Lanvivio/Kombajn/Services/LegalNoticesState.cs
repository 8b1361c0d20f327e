using System.IO;

namespace LANVIVIO.Kombajn.Services;

/// <summary>
/// Remembers for which licence identity the legal notices were last shown, so they open once on
/// the first start and again after the licence changes.
/// </summary>
internal static class LegalNoticesState
{
    private static readonly string SettingsPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "LANVIVIO.Kombajn", "legal-notices.txt");

    /// <summary>
    /// A missing or unreadable file counts as never shown.
    /// </summary>
    internal static bool NeedsDisplay(string identity, string? path = null)
    {
        path ??= SettingsPath;
        try { return !File.Exists(path) || File.ReadAllText(path) != identity; }
        catch (Exception error) when (error is IOException or UnauthorizedAccessException) { return true; }
    }

    /// <summary>
    /// A failed write is ignored; the notices are then shown again on the next start.
    /// </summary>
    internal static void MarkDisplayed(string identity, string? path = null)
    {
        path ??= SettingsPath;
        try { Directory.CreateDirectory(Path.GetDirectoryName(path)!); File.WriteAllText(path, identity); }
        catch (Exception error) when (error is IOException or UnauthorizedAccessException) { }
    }
}
