namespace Lanvivio.RossTech;

/// <summary>Port names of HEX interfaces: the prefix followed by the device serial.</summary>
internal static class HexPort
{
    public const string Prefix = "HEX-";

    public static bool IsHex(string portName) => portName.StartsWith(Prefix, StringComparison.OrdinalIgnoreCase);

    /// <summary>
    /// A device needs a serial to be named and reached as a port.
    /// </summary>
    public static bool Supported(HexUsbDevice device) => !string.IsNullOrWhiteSpace(device.Serial);
}
