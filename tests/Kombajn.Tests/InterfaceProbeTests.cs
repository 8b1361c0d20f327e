using LANVIVIO.Kombajn.Services;
using Xunit;

namespace Kombajn.Tests;

public class InterfaceProbeTests
{
    [Theory]
    [InlineData(null, true)]
    [InlineData(16, true)]
    [InlineData(1, false)]
    public void LatencyIsSetUnlessAlreadyOneMs(int? milliseconds, bool needed) =>
        Assert.Equal(needed, FtdiLatencyService.NeedsConfiguration(new("COM3", @"FTDIBUS\A", milliseconds)));

    [Theory]
    [InlineData(FtdiLatencyService.InvalidArguments, "COM3", @"FTDIBUS\A")]
    [InlineData(FtdiLatencyService.InvalidArguments, "COM3", @"FTDIBUS\A", "0")]
    [InlineData(FtdiLatencyService.InvalidArguments, "COM3", @"FTDIBUS\A", "-1")]
    [InlineData(FtdiLatencyService.InvalidArguments, "COM3", " ", "1")]
    [InlineData(FtdiLatencyService.PortChanged, "HEX-01", @"FTDIBUS\A", "1")]
    public void HelperRefusesBadArgumentsAndForeignPorts(int code, params string[] args) =>
        Assert.Equal(code, FtdiLatencyService.RunHelper(["helper", .. args]));

    [Fact]
    public void HexProbeThrowsWhenNoDeviceHoldsThePort() =>
        Assert.Throws<IOException>(() => HexHardwareProbe.Detect("HEX-0001", CancellationToken.None));
}
