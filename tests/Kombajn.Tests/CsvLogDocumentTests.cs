using LANVIVIO.Kombajn;
using Xunit;

namespace Kombajn.Tests;

public class CsvLogDocumentTests
{
    private static CsvLogDocument LoadText(string text)
    {
        string path = Path.Combine(Path.GetTempPath(), "kombajn-" + Guid.NewGuid().ToString("N") + ".csv");
        File.WriteAllText(path, text);
        try { return CsvLogDocument.Load(path); }
        finally { File.Delete(path); }
    }

    [Fact]
    public void ReadsMeasurementLogWithUnitsInTheirCellsQuotingAndGroupChange()
    {
        var document = LoadText(
            "Log 01,Grupa 001\r\n" +
            "t [s],G1 a,G1 b,G1 c,G1 d\r\n" +
            "0.25,3,Leerlauf,\"85,5 °C\",\"a\"\"b,c\"\r\n" +
            "0.75,,Leerlauf,86 °C,\"line\nbreak\"\r\n" +
            "t [s],G1 a,G2 a\r\n" +
            "1.5,4,12.5 V\r\n");

        Assert.EndsWith(".csv", document.Title);
        Assert.Equal("Log 01 Grupa 001 · 0.25–1.5 s", document.Details);
        Assert.Equal(3, document.Table.Rows.Count);
        Assert.Equal(["t [s]", "G1 a", "G1 b", "G1 c", "G1 d", "G2 a"],
            document.Table.Columns.Cast<System.Data.DataColumn>().Select(column => column.Caption));
        Assert.Equal("a\"b,c", document.Table.Rows[0]["c4"]);
        Assert.Equal("line\nbreak", document.Table.Rows[1]["c4"]);

        Assert.Equal(["G1 a", "G1 c", "G2 a"], document.Series.Select(series => series.Name));
        var (plain, temperature, voltage) = (document.Series[0], document.Series[1], document.Series[2]);
        // The text cell after a number without a unit is not that number's unit.
        Assert.Equal(("", 1, "°C", 3, "V", 5), (plain.Unit, plain.SourceColumnIndex, temperature.Unit, temperature.SourceColumnIndex, voltage.Unit, voltage.SourceColumnIndex));
        Assert.Equal([0.25, 0.75, 1.5], plain.Times);
        Assert.Equal([3, null, 4], plain.Values);
        Assert.Equal([0, 1, 2], plain.RowIndices);
        // "85,5 °C" is one quoted field with a decimal comma; no temperature is written after the
        // group change, and the voltage only after it.
        Assert.Equal([85.5, 86], temperature.Values);
        Assert.Equal([0, 1], temperature.RowIndices);
        Assert.Equal([12.5], voltage.Values);
        Assert.Equal([2], voltage.RowIndices);
    }

    [Theory]
    [InlineData("")]
    [InlineData("t [s],G1 a\r\n")]
    public void FileWithoutDataRowsIsRefused(string text) =>
        Assert.Throws<InvalidDataException>(() => LoadText(text));
}
