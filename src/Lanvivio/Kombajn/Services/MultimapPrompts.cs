namespace LANVIVIO.Kombajn.Services;

internal static class MultimapPrompts
{
    /// <summary>
    /// The caller picks the language; polish true gives Polish text, otherwise English.
    /// </summary>
    internal static string Start(bool polish) => polish
        ? "Multimapa: włącz zapłon bez uruchamiania silnika i nie wyłączaj go w trakcie zapisu."
        : "Multimap: turn the ignition on without running the engine and do not switch it off during the write.";

    internal static string BeforeWrite(bool polish) => polish
        ? "Sprawdź model, paliwo i multimapę w celu; niepoprawny plik może niszczyć silnik."
        : "Verify the model, fuel type and target multimap; an incorrect file can damage the engine.";

    /// <summary>
    /// Both variants append the shared completion text from EcuMemoryPrompts in the same language.
    /// </summary>
    internal static string Completed(bool polish, bool alreadyActive) => polish
        ? (alreadyActive ? "Multimapa jest już aktywna." : "Zapis multimapy zakończony.") + " "
            + EcuMemoryPrompts.Completed(true)
        : (alreadyActive ? "Multimap mode is already active." : "Multimap write completed.") + " "
            + EcuMemoryPrompts.Completed(false);
}
