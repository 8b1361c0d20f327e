using Lanvivio.Mobile;

namespace LANVIVIO.Kombajn.Services;

/// <summary>Texts the CSV log chart draws itself, in the interface language.</summary>
internal static class AppStrings
{
    public static string CsvNoData => AppLanguage.IsEnglish ? "No chart data" : "Brak danych do wykresu";

    /// <summary>
    /// Put after a value whose column has no unit, so the value stands alone.
    /// </summary>
    public const string ValueMissing = "";
}

/// <summary>Pieces of the value texts in the CSV log chart.</summary>
internal static class Log
{
    /// <summary>
    /// Separates a value from its unit, as in "12.5 V".
    /// </summary>
    public const string ValueUnit = " ";
}
