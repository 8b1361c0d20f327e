namespace Lanvivio.RossTech;

/// <summary>A HEX interface found on USB; flag 0x1 marks the left one.</summary>
internal sealed record HexUsbDevice(string Serial, uint Flags);
