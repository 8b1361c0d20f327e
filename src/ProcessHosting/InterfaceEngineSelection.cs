using System.IO;
using App.Text;
using Lanvivio.Kombajn;
using LANVIVIO.Kombajn.Services;

namespace ProcessHosting;

/// <summary>
/// The program's own engine, lanvivio.exe, is a stand-in name: the engine that actually runs is the
/// one that drives the selected interface, found in the same folder.
/// </summary>
internal static class InterfaceEngineSelection
{
    internal const string LanvivioEngine = "lanvivio.exe";

    /// <summary>
    /// The port is the first argument that is not an option. A port whose interface has no known
    /// engine keeps the executable as it was given.
    /// </summary>
    public static async Task<string> ResolveAsync(string executable, string[] args, CancellationToken cancellationToken)
    {
        if (!Path.GetFileName(executable).Equals(LanvivioEngine, StringComparison.OrdinalIgnoreCase))
            return executable;
        string? port = args.FirstOrDefault(a => !a.StartsWith(StringTable.aOm(), StringComparison.Ordinal));
        string? engine = port is null ? null : await Task.Run(() => PortService.ReadInterfaceEngine(port), cancellationToken);
        if (engine is null)
            return executable;
        string resolved = Path.Combine(Path.GetDirectoryName(executable)!, engine);
        if (!File.Exists(resolved))
            throw new FileNotFoundException("Nieznany silnik komunikacyjny: " + engine, resolved);
        return resolved;
    }

    public static bool IsLanvivioExecutable(string executable) =>
        Path.GetFileName(executable) is var name &&
        (name.Equals(LanvivioEngine, StringComparison.OrdinalIgnoreCase) ||
         name.Equals(KombajnCommands.KklwFtdi, StringComparison.OrdinalIgnoreCase) ||
         name.Equals(KombajnCommands.KklwStd, StringComparison.OrdinalIgnoreCase));
}
