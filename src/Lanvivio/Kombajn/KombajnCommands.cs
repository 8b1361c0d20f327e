namespace Lanvivio.Kombajn;

/// <summary>Engines chosen by the kind of interface found on a port.</summary>
internal static class KombajnCommands
{
    /// <summary>K-Line engine for FTDI cables.</summary>
    public const string KklwFtdi = "kklwftdi.exe";

    /// <summary>K-Line engine for the other supported interfaces.</summary>
    public const string KklwStd = "kklwstd.exe";
}
