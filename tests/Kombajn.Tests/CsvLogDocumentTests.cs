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
    public void ReadsMeasurementLogWithUnitCellsQuotingAndGroupChange()
    {
        var document = LoadText(
            "Log 01,Grupa 001\r\n" +
            "Czas [s],Obroty,Jedn.,Temp,Jedn.,Uwagi\r\n" +
            "0.25,820,/min,\"85,5\",°C,\"a\"\"b,c\"\r\n" +
            "0.75,,/min,86,°C,\"line\nbreak\"\r\n" +
            "Czas [s],Obroty,Jedn.,Napięcie\r\n" +
            "1.5,900,/min,12.5 V\r\n");

        Assert.EndsWith(".csv", document.Title);
        Assert.Equal("Log 01 Grupa 001 · 0.25–1.5 s", document.Details);
        Assert.Equal(3, document.Table.Rows.Count);
        Assert.Equal(["Czas [s]", "Obroty", "Jedn.", "Temp", "Jedn.", "Uwagi", "Napięcie"],
            document.Table.Columns.Cast<System.Data.DataColumn>().Select(column => column.Caption));
        Assert.Equal("a\"b,c", document.Table.Rows[0]["c5"]);
        Assert.Equal("line\nbreak", document.Table.Rows[1]["c5"]);

        Assert.Equal(["Obroty", "Temp", "Napięcie"], document.Series.Select(series => series.Name));
        var (rpm, temperature, voltage) = (document.Series[0], document.Series[1], document.Series[2]);
        Assert.Equal(("/min", 1, "°C", 3, "V", 6), (rpm.Unit, rpm.SourceColumnIndex, temperature.Unit, temperature.SourceColumnIndex, voltage.Unit, voltage.SourceColumnIndex));
        Assert.Equal([0.25, 0.75, 1.5], rpm.Times);
        Assert.Equal([820, null, 900], rpm.Values);
        Assert.Equal([0, 1, 2], rpm.RowIndices);
        // "85,5" is one quoted field with a decimal comma; no temperature is written after the
        // group change, and the voltage only after it.
        Assert.Equal([85.5, 86], temperature.Values);
        Assert.Equal([0, 1], temperature.RowIndices);
        Assert.Equal([12.5], voltage.Values);
        Assert.Equal([2], voltage.RowIndices);
    }

    [Theory]
    [InlineData("")]
    [InlineData("Czas [s],Obroty,Jedn.\r\n")]
    public void FileWithoutDataRowsIsRefused(string text) =>
        Assert.Throws<InvalidDataException>(() => LoadText(text));
}
