namespace Lanvivio.RossTech;

/// <summary>A HEX interface found on USB; bit 1 of Flags marks the left one.</summary>
internal sealed record HexUsbDevice(string Serial, uint Flags);
