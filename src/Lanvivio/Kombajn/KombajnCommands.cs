namespace Lanvivio.Kombajn;

/// <summary>
/// Engines chosen by the kind of interface found on a port. Their file names are what the runner
/// reports as the resolved tool, which MainWindow maps to the HEX hardware they drive.
/// </summary>
internal static class KombajnCommands
{
    /// <summary>K-Line engine for FTDI cables.</summary>
    public const string KklwFtdi = "ftx232";

    /// <summary>K-Line engine for the other supported interfaces.</summary>
    public const string KklwStd = "ftx245";
}
