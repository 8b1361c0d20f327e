using LANVIVIO.Kombajn;
using Xunit;

namespace Kombajn.Tests;

public sealed class DtcCatalogTests : IDisposable
{
    private readonly string _folder = Directory.CreateTempSubdirectory("dtc").FullName;

    public void Dispose() => Directory.Delete(_folder, true);

    [Theory]
    [InlineData(true, "Czujnik MAF", "Low (MIN) · aktywny", "(brak w katalogu)", "Flaga UDS TESTFAILED")]
    [InlineData(false, "MAF sensor", "Low (MIN) · active", "(not in catalog)", "UDS flag TESTFAILED")]
    public void OutputBecomesRowsWithCatalogTexts(bool polish, string description, string status, string missing, string flag)
    {
        File.WriteAllText(Path.Combine(_folder, "DTCs.txt"), "0x12AB;P0101;Czujnik MAF;MAF sensor\n");
        var rows = DtcCatalog.Parse("dtc=0x12AB; pending=35-f\n dtc = 0x0001 ; TestFailed\n", polish, _folder);

        Assert.Equal(2, rows.Count);
        Assert.Equal(new DtcDisplayRow("0x12AB", "P0101", "pending", description, status), rows[0]);
        Assert.Equal(new DtcDisplayRow("0x0001", "", "UDS TESTFAILED", missing, flag), rows[1]);
    }

    [Fact]
    public void LaterCatalogFilesOverrideEarlierOnes()
    {
        File.WriteAllText(Path.Combine(_folder, "other2.txt"), "0x01;ABC - text\n0x02;T2;two\n0x03;T3;three\nbad;x;y\n");
        File.WriteAllText(Path.Combine(_folder, "other1.txt"), "0x02;P2;dwa\n");
        File.WriteAllText(Path.Combine(_folder, "DTCs.txt"), "0x03;P3;;three en\n0x04;P4;a;b;c\n");

        var polish = DtcCatalog.Load(true, _folder);
        Assert.Equal(("ABC", "ISOBUS: - text"), polish["0x01"]);
        Assert.Equal(("P2", "dwa"), polish["0x02"]);
        Assert.Equal(("T3", "ISOBUS: three"), polish["0x03"]);
        Assert.Equal(("P4", "b;c"), DtcCatalog.Load(false, _folder)["0x04"]);
        Assert.Equal(("P3", "three en"), DtcCatalog.Load(false, _folder)["0x03"]);
        Assert.False(polish.ContainsKey("bad"));
    }

    [Theory]
    [InlineData("7-0", "Miss · inactive")]
    [InlineData("12-f", "J1939 code 12 without a common translation · active")]
    [InlineData("128-f", "Unknown J1939 code; UDS status 0xFF")]
    [InlineData("35-1", "Unknown J1939 code; UDS status 0xFF")]
    public void StatusIsDescribed(string status, string expected) =>
        Assert.Equal(expected, DtcCatalog.DescribeStatus(status, false));
}
