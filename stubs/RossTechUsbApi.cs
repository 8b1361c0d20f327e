// Stand-in for the cable vendor's native USB library, which is not available here: it lists no
// HEX devices, so the interface list holds COM ports only, and reading a device's hardware
// version finds no device.
using System.IO;

namespace Lanvivio.RossTech;

internal sealed class RossTechUsbApi : IDisposable
{
    public IReadOnlyList<HexUsbDevice> List() => [];

    public byte ReadHardwareVersion(HexUsbDevice device) => throw new IOException("Nie znaleziono: " + HexPort.Prefix + device.Serial);

    public void Dispose()
    {
    }
}
