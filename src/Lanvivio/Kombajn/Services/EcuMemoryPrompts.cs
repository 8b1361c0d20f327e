namespace LANVIVIO.Kombajn.Services;

internal static class EcuMemoryPrompts
{
    /// <summary>
    /// Shown when an ECU memory operation has finished; polish true gives Polish text, otherwise
    /// English.
    /// </summary>
    internal static string Completed(bool polish) => polish
        ? "Wyłącz zapłon na 10 sekund i włącz go ponownie."
        : "Switch the ignition off for 10 seconds, then on again.";
}
