namespace LANVIVIO.Kombajn;

/// <summary>
/// One chart line read from a numeric column of a CSV log. Times, Values and RowIndices run in
/// step: sample i was read at Times[i] seconds from table row RowIndices[i], and a null value is a
/// blank or non-numeric cell, which breaks the line.
/// </summary>
internal sealed record CsvLogSeries(string Name, string Unit, int SourceColumnIndex, double[] Times, double?[] Values, int[] RowIndices);
