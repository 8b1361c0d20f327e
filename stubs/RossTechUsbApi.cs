// Stand-in for the cable vendor's native USB library, which is not available here: it lists no
// HEX devices, so the interface list holds COM ports only.
namespace Lanvivio.RossTech;

internal sealed class RossTechUsbApi : IDisposable
{
    public IReadOnlyList<HexUsbDevice> List() => [];

    public void Dispose()
    {
    }
}
