using System.IO;
using System.Text;

namespace LANVIVIO.Kombajn.Services;

/// <summary>Utrwalony wybór języka aplikacji w preferencjach użytkownika.</summary>
internal static partial class PcLanguagePreferences
{
    private static readonly string SettingsPath = Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
        "LANVIVIOKombajn",
        "language.txt");
    private static readonly string InstallerPath = Path.Combine(AppContext.BaseDirectory, "installer-language.txt");

    /// <summary>Odczytuje zapisany wybór; brak lub błędny plik oznacza język polski.</summary>
    internal static bool LoadEnglish(string? path = null, string? installerPath = null)
    {
        path ??= SettingsPath;
        installerPath ??= InstallerPath;
        LanguageChoice? saved = Read(path, escapeRequired: false);
        LanguageChoice? installer = Read(installerPath, escapeRequired: true);
        // A choice from the installer with a different installation id wins over the saved one and
        // is copied into user settings, so a reinstall resets the language once.
        if (installer is not null && !string.Equals(saved?.InstallationId, installer.InstallationId, StringComparison.Ordinal))
        {
            try
            {
                Write(path, installer.English, installer.InstallationId);
            }
            catch (Exception error) when (error is IOException or UnauthorizedAccessException)
            {
                // Nieudany zapis nie zmienia wyniku; obowiązuje wybór z instalatora.
            }
            return installer.English;
        }
        // With no readable file the result is false, meaning Polish.
        return saved?.English ?? false;
    }

    /// <summary>Zapisuje wybór wraz z identyfikatorem instalacji, jeśli jest znany.</summary>
    internal static void SaveEnglish(bool english, string? path = null, string? installerPath = null)
    {
        path ??= SettingsPath;
        installerPath ??= InstallerPath;
        // The installer's id is preferred, so a later reinstall with the same id does not override
        // this choice.
        string? id = Read(installerPath, escapeRequired: true)?.InstallationId
            ?? Read(path, escapeRequired: false)?.InstallationId;
        Write(path, english, id);
    }

    private static void Write(string path, bool english, string? installationId)
    {
        string? directory = Path.GetDirectoryName(path);
        Directory.CreateDirectory(directory!);
        // First line is EN or PL; the installation id, if known, goes on a second line.
        string content = (english ? "EN" : "PL") + (installationId is null ? "" : Environment.NewLine + installationId);
        // Written without a BOM so the first line reads exactly EN or PL.
        File.WriteAllText(path, content, new UTF8Encoding(encoderShouldEmitUTF8Identifier: false));
    }

    private sealed record LanguageChoice(bool English, string? InstallationId);
}
