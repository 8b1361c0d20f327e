/*
 * Picks one of four named colour sets, turns each hex string into a SolidColorBrush and stores it
 * under a fixed key in the application-wide resources, so elements that look those keys up
 * dynamically repaint, and then raises ThemeChanged. LoadAndApply reads the saved id at startup,
 * maps two older ids onto the blue sets and falls back to dark green. Apply writes the chosen id
 * back to disk. ToIndex and FromIndex convert ids to positions 0 to 3 for a selector.
 */
using System.IO;
using System.Windows;
using System.Windows.Media;

namespace LANVIVIO.Kombajn.Services;

/// <summary>
/// Płynny routing UI: aktualizuje DynamicResource wszystkich okien; sprzęt i mapowanie logiczne zostają bez zmian.
/// </summary>
internal static class ThemeService
{
    /// <summary>
    /// These ids are the values stored in theme.txt and the only ones IsKnown accepts.
    /// </summary>
    internal const string Dark = "dark-green", Light = "light-green", DarkBlue = "dark-blue", LightBlue = "light-blue";
    /// <summary>
    /// Raised after all seventeen brushes have been replaced, with a null sender, including on the
    /// startup load.
    /// </summary>
    internal static event EventHandler? ThemeChanged;
    private static readonly string SettingsPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "LANVIVIO.Kombajn", "theme.txt");
    internal static string CurrentId { get; private set; } = Dark;

    internal static void LoadAndApply()
    {
        // Any read failure yields Dark, and Trim drops a trailing newline or spaces left in the
        // file.
        string id; try { id = File.Exists(SettingsPath) ? File.ReadAllText(SettingsPath).Trim() : Dark; } catch { id = Dark; }
        // Old ids are rewritten to current ones; any other value passes through unchanged and is
        // checked by IsKnown below.
        id = id switch { "graphite-steel" => DarkBlue, "clean-white-steel" => LightBlue, _ => id };
        // save is false so startup does not rewrite the file. If Apply throws partway, CurrentId
        // is reset to Dark but brushes already set keep their new values.
        try { Apply(IsKnown(id) ? id : Dark, save: false); } catch { CurrentId = Dark; }
    }

    internal static void Apply(string id, bool save = true)
    {
        // The discard arm also catches unknown ids, so the dark green palette always matches the
        // Dark value given to CurrentId.
        var p = id switch
        {
            DarkBlue => new Palette("#050912", "#0B1322", "#101B2D", "#24344E", "#3B82F6", "#F3F8FF",
                                    "#AFC2DC", "#07101F", "#050914", "#09101E", "#0B1322", "#142742", "#0E2A4A",
                                    "#050914", "#1E2A3C", "#0A1322", "#EA4E63"),
            LightBlue => new Palette("#F4F8FD", "#FFFFFF", "#EAF2FB", "#BFD0E6", "#2563EB", "#0A1526",
                                      "#4C607D", "#F8FBFF", "#EEF5FC", "#F8FBFF", "#EAF2FB", "#DDE9F8",
                                      "#CFE2FA", "#FFFFFF", "#D1E0EF", "#EDF5FD", "#D93045"),
            Light => new Palette("#EAF6ED", "#F7FEF8", "#E5F3E8", "#B9D8BE", "#1FA34A", "#082016",
                                      "#42644B", "#F0FFF2", "#E2F4E6", "#F0FFF2", "#E5F4E8", "#DCF0E2",
                                      "#C9ECD2", "#FFFFFF", "#CBE0CE", "#E6F6E8", "#C3372F"),
            _ => new Palette("#000801", "#07160A", "#0B2210", "#1E4328", "#22C55E", "#E9FFEF",
                             "#A9C3AF", "#04120A", "#000B05", "#040F07", "#08160B", "#10351D", "#0E2C18",
                             "#00100A", "#1D3A24", "#06210F", "#A5473E"),
        };
        // Bezpieczny fallback: nieznane ID nie odcina UI od jasnych zasobów WPF
        // i zawsze używa zarejestrowanego zestawu Dark.
        CurrentId = IsKnown(id) ? id : Dark;
        // Each key gets a new brush object instead of a changed one, which is why only
        // DynamicResource lookups follow the switch. A string ColorConverter cannot parse throws
        // here, leaving later keys unchanged and ThemeChanged not raised.
        Set("Lanvivio.Background", p.Background); Set("Lanvivio.Panel", p.Panel); Set("Lanvivio.Raised", p.Raised); Set("Lanvivio.Border", p.Border);
        Set("Lanvivio.Accent", p.Accent); Set("Lanvivio.Text", p.Text); Set("Lanvivio.Muted", p.Muted); Set("Lanvivio.Header", p.Header); Set("Lanvivio.Sidebar", p.Sidebar);
        Set("Lanvivio.Footer", p.Footer); Set("Lanvivio.Control", p.Control); Set("Lanvivio.Hover", p.Hover); Set("Lanvivio.Selected", p.Selected);
        Set("Lanvivio.Input", p.Input); Set("Lanvivio.ChartGrid", p.ChartGrid); Set("Lanvivio.ChartOverlay", p.ChartOverlay); Set("Lanvivio.Danger", p.Danger);
        ThemeChanged?.Invoke(null, EventArgs.Empty);
        if (!save) return;
        // Persists CurrentId rather than id, so an unknown id is saved as dark-green. Write errors
        // are ignored and the theme still applies for the session.
        try { Directory.CreateDirectory(Path.GetDirectoryName(SettingsPath)!); File.WriteAllText(SettingsPath, CurrentId); } catch { }
    }

    /// <summary>
    /// ToIndex("light-green") gives 3 and FromIndex(3) gives "light-green". Unknown ids map to 0
    /// and out-of-range indexes to Dark.
    /// </summary>
    internal static int ToIndex(string id) => id switch { DarkBlue => 1, LightBlue => 2, Light => 3, _ => 0 };

    internal static string FromIndex(int index) => index switch
    {
        1 => DarkBlue,
        2 => LightBlue,
        3 => Light,
        _ => Dark
    };

    private static bool IsKnown(string id) => id is Dark or DarkBlue or LightBlue or Light;
    private static void Set(string key, string value) { var c = (Color)ColorConverter.ConvertFromString(value); Application.Current.Resources[key] = new SolidColorBrush(c); }
    /// <summary>
    /// Positional record: the argument order in Apply must follow this parameter order.
    /// </summary>
    private sealed record Palette(string Background,string Panel,string Raised,string Border,string Accent,string Text,string Muted,string Header,string Sidebar,string Footer,string Control,string Hover,string Selected,string Input,string ChartGrid,string ChartOverlay,string Danger);
}
