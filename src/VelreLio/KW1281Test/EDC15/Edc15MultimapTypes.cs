using System;

namespace VelreLio.KW1281Test.EDC15;

/// <summary>
/// ClutchCruise is declared first, so it is the default value.
/// </summary>
public enum Edc15MultimapControl
{
    ClutchCruise,
    BrakeAccelerator
}

public sealed record Edc15MultimapProfileInfo(string Ecu, string Software, bool VehicleConfirmed);

/// <summary>Addresses of the pedal and switch signals found in an image's code.</summary>
public sealed record Edc15MultimapSignalInfo(
    ushort ClutchAddress,
    ushort CruiseAddress,
    ushort BrakeAddress,
    ushort AcceleratorAddress);

public sealed record Edc15MultimapResult(
    byte[] Image,
    string SourceSha256,
    string OutputSha256,
    string Ecu,
    string Software,
    bool AlreadyPatched,
    string? OutputPath,
    Edc15MultimapControl Control,
    bool VehicleConfirmed);

internal sealed record Edc15ChecksumReport(Edc15ChecksumStatus Status, string Name, string Sha256, string Detail);
