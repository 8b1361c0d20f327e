using System.IO;
using Lanvivio.RossTech;

namespace LANVIVIO.Kombajn.Services;

/// <summary>Reads the hardware version of the HEX interface behind a HEX port name (0x44 for HW44).</summary>
internal static class HexHardwareProbe
{
    /// <summary>
    /// Only a device that the interface list names under this port is asked, so a missing or
    /// ambiguous serial throws instead of reading another cable.
    /// </summary>
    public static byte Detect(string port, CancellationToken token)
    {
        token.ThrowIfCancellationRequested();
        using var usb = new RossTechUsbApi();
        var devices = usb.List();
        if (!PortService.MapHexPorts(devices).Any(p => p.PortName.Equals(port, StringComparison.OrdinalIgnoreCase)))
            throw new IOException("Nie znaleziono: " + port);
        var device = devices.First(d => (HexPort.Prefix + d.Serial).Equals(port, StringComparison.OrdinalIgnoreCase));
        token.ThrowIfCancellationRequested();
        return usb.ReadHardwareVersion(device);
    }
}
