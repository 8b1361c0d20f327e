namespace LANVIVIO.Kombajn;

public partial class MainWindow
{
    /// <summary>
    /// The language of the file tool's texts, read by SelectLocalizedText.
    /// </summary>
    private record struct FileToolState(bool english);

    /// <summary>
    /// Whole Content strings and their replacements, read by ApplyTranslations.
    /// </summary>
    private record struct TranslationTable(IReadOnlyDictionary<string, string> translations);
}
