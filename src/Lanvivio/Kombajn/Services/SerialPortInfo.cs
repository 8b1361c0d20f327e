/*
 * Describes one selectable port; boot mode requires a COM name that is not Hex and a nonblank
 * FTDIBUS instance ID.
 */
using Lanvivio.RossTech;

namespace LANVIVIO.Kombajn.Services;

internal sealed record SerialPortInfo(string PortName, string DeviceName)
{
    public bool IsHex => HexPort.IsHex(PortName);

    public string? FtdiInstanceId { get; init; }

    public bool SupportsBootMode =>
        PortService.IsComPort(PortName) && !IsHex && !string.IsNullOrWhiteSpace(FtdiInstanceId);

    public string DisplayName => PortName + " - " + DeviceName;

    public override string ToString() => DisplayName;
}
