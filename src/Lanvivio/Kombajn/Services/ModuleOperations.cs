using System.Globalization;
using System.Text.RegularExpressions;

namespace LANVIVIO.Kombajn.Services;

/// <summary>
/// Argumenty poleceń dla operacji na modułach oraz rozpoznawanie wyników narzędzi.
/// </summary>
internal static class ModuleOperations
{
    /// <summary>
    /// Only the two named variants have a rate; any other address throws, with no message.
    /// </summary>
    public static string Baud(string address) => address switch
    {
        var x when x == nameof(EcuVariant.Momentum) => "500",
        var x when x == nameof(EcuVariant.MegaSquirt3) => "115200",
        _ => throw new ArgumentException(null),
    };

    /// <summary>
    /// Each patch yields three write commands to consecutive addresses with the same byte, e.g.
    /// 4361 with 0x43 gives 0x1109, 0x110A and 0x110B.
    /// </summary>
    public static string[][] Patch(string action)
    {
        var (address, value) = action switch
        {
            nameof(BioModule.PatchFullLcdPw50) => (4361, 0x43),
            nameof(BioModule.PatchFullLcdPw60) => (4361, 0x42),
            nameof(BioModule.PatchFullLcdPw70) => (4361, 0x4B),
            nameof(BioModule.PatchVehicleSpeedMph) => (4358, 0xFF),
            nameof(BioModule.PatchVehicleSpeedKph) => (4358, 0x10),
            _ => throw new ArgumentException(null),
        };
        // The lambda parameter shadows the tuple's address, so each command gets its own address
        // from the range.
        return [.. Enumerable.Range(address, 3).Select(address => new[]
        {
            "-write", $"0x{address:X4}", $"0x{value:X2}",
        })];
    }

    /// <summary>
    /// Only the first coding value depends on the window count; the trailing "8" is fixed.
    /// </summary>
    public static string[] Coding(bool fourWindows) =>
    [
        "-coding",
        fourWindows ? "53" : "33",
        "8",
    ];

    /// <summary>
    /// With all set, five banks from 0x1000 to 0x5000 are returned; otherwise only the first.
    /// </summary>
    public static int[] EepromBanks(bool all) => all ? [0x1000, 0x2000, 0x3000, 0x4000, 0x5000] : [0x1000];
    /// <summary>
    /// The count is formatted invariantly so the argument never carries culture-specific digits or
    /// separators.
    /// </summary>
    public static string[] AdaptRemotes(ushort count) =>
    [
        "-egsync",
        "003", count.ToString(CultureInfo.InvariantCulture),
    ];
    public static string[] DeleteRemotes() => ["-egsync", "00", "00"];
    public static string[] AdaptKeys(ushort count, string pin) =>
    [
        "-egsync",
        "007", count.ToString(CultureInfo.InvariantCulture), pin,
    ];
    /// <summary>
    /// Only a six-digit run after "PIN:" is taken; the first match wins and no match gives null.
    /// </summary>
    public static string? ReadPin(string output) => Regex.Match(output, @"PIN:\s*(\d{6})") is { Success: true } match ? match.Groups[1].Value : null;
    public static bool IsSupportedCcm(string identification) => Regex.IsMatch(identification,
        "Chrysler|Jeep|Dodge|Chrysler Canada|Control Module Power Relay|GCM04V|CCM1?3V3M00|MOPAR ECU Program", RegexOptions.IgnoreCase);
    /// <summary>
    /// Matching is by substring, ignoring case, so any line containing one of these fragments, such
    /// as "ERROR", counts as a failure.
    /// </summary>
    public static bool ReportsFailure(string output) => output.Contains("FAILED", StringComparison.OrdinalIgnoreCase)
        || output.Contains("not connected", StringComparison.OrdinalIgnoreCase)
        || output.Contains("unknown key type", StringComparison.OrdinalIgnoreCase)
        || output.Contains("Problem initializing", StringComparison.OrdinalIgnoreCase)
        || output.Contains("Unable to Connect", StringComparison.OrdinalIgnoreCase)
        || output.Contains("16 12 7F", StringComparison.OrdinalIgnoreCase)
        || output.Contains("ERROR", StringComparison.OrdinalIgnoreCase)
        || output.Contains("timed out", StringComparison.OrdinalIgnoreCase)
        || output.Contains("No response", StringComparison.OrdinalIgnoreCase)
        || output.Contains("Access denied", StringComparison.OrdinalIgnoreCase)
        || output.Contains("negative response", StringComparison.OrdinalIgnoreCase);
}
