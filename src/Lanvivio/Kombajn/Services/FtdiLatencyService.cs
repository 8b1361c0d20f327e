using System.Diagnostics;
using System.Globalization;
using System.IO;
using App.Text;
using Microsoft.Win32;

namespace LANVIVIO.Kombajn.Services;

/// <summary>The FTDI port's driver instance and its LatencyTimer in ms (null when the value is not set).</summary>
internal sealed record FtdiLatencySettings(string PortName, string InstanceId, int? Milliseconds);

/// <summary>
/// Sets the FTDI driver's LatencyTimer of a K-Line port to 1 ms. The value lives in the port's
/// "Device Parameters" key under HKLM, so it is written by this program started elevated in helper
/// mode: [marker, port, instance id, milliseconds].
/// </summary>
internal static class FtdiLatencyService
{
    internal const int TargetMilliseconds = 1;
    internal const int InvalidArguments = 1;
    internal const int PortChanged = 2;
    internal const int NotConfirmed = 3;
    internal const int WriteFailed = 4;
    private const string LatencyValue = "LatencyTimer";

    /// <summary>Null when no FTDI device holds the port.</summary>
    public static FtdiLatencySettings? Read(string portName)
    {
        using var key = PortService.OpenFtdiParameters(portName, null, writable: false, out var instanceId);
        return key is null ? null : new FtdiLatencySettings(portName, instanceId, key.GetValue(LatencyValue) as int?);
    }

    public static bool NeedsConfiguration(FtdiLatencySettings settings) => settings.Milliseconds != TargetMilliseconds;

    /// <summary>
    /// Starts the elevated helper and waits for it; a declined UAC prompt throws Win32Exception
    /// 1223 from Process.Start.
    /// </summary>
    public static async Task ConfigureAsync(FtdiLatencySettings settings)
    {
        string program = Environment.ProcessPath ?? throw new InvalidOperationException("Nie można ustalić ścieżki programu.");
        var start = new ProcessStartInfo(program, [StringTable.afZ(), settings.PortName, settings.InstanceId, TargetMilliseconds.ToString(CultureInfo.InvariantCulture)])
        {
            UseShellExecute = true,
            Verb = "runas",
        };
        using var helper = Process.Start(start) ?? throw new InvalidOperationException("Nie uruchomiono konfiguracji FTDI z uprawnieniami administratora.");
        await helper.WaitForExitAsync();
        if (helper.ExitCode == 0) return;
        throw helper.ExitCode switch
        {
            PortChanged => new InvalidOperationException("Wybrany port FTDI został odłączony lub zmieniony."),
            NotConfirmed => new InvalidOperationException("Nie potwierdzono zapisu opóźnienia FTDI."),
            var code => new InvalidOperationException("Nie zapisano ustawienia FTDI (kod " + code.ToString(CultureInfo.InvariantCulture) + ")."),
        };
    }

    /// <summary>
    /// The elevated side: writes the latency only to the key of the same FTDI instance that was
    /// read, then reads it back. Returns 0 or one of the failure codes.
    /// </summary>
    public static int RunHelper(string[] args)
    {
        if (args.Length != 4 || string.IsNullOrWhiteSpace(args[2]) ||
            !int.TryParse(args[3], NumberStyles.None, CultureInfo.InvariantCulture, out int milliseconds) || milliseconds is < 1 or > 255)
            return InvalidArguments;
        try
        {
            using var key = PortService.OpenFtdiParameters(args[1], args[2], writable: true, out _);
            if (key is null) return PortChanged;
            key.SetValue(LatencyValue, milliseconds, RegistryValueKind.DWord);
            return key.GetValue(LatencyValue) as int? == milliseconds ? 0 : NotConfirmed;
        }
        catch (Exception ex) when (ex is System.ComponentModel.Win32Exception or UnauthorizedAccessException or System.Security.SecurityException or IOException)
        {
            return WriteFailed;
        }
    }
}
