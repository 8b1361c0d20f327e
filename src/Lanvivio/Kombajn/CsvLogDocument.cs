using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using LANVIVIO.Kombajn.Services;

namespace LANVIVIO.Kombajn;

/// <summary>
/// A measurement CSV log as the program writes it: comma separated, fields quoted the way
/// CsvField quotes them, and the time in seconds in the first field of every data row. The row
/// before the first data row names the columns; rows above it only describe the file. A header
/// written again later (the groups changed during the log) maps the rows after it, and names not
/// seen before become new columns. A number is followed by a space and its unit in the same
/// cell.
/// </summary>
internal sealed class CsvLogDocument
{
    private static readonly Regex NumberWithUnit = new(@"^([+-]?\d+(?:[.,]\d+)?(?:[eE][+-]?\d+)?)(?:\s+(.*))?$", RegexOptions.CultureInvariant);

    private CsvLogDocument(DataTable table, string title, string details, IReadOnlyList<CsvLogSeries> series)
    {
        Table = table;
        Title = title;
        Details = details;
        Series = series;
    }

    /// <summary>
    /// Every column holds the cell text as written. Column names are c0, c1, ... so they can be
    /// used in binding paths; the header text is the Caption.
    /// </summary>
    public DataTable Table { get; }
    public string Title { get; }
    public string Details { get; }
    public IReadOnlyList<CsvLogSeries> Series { get; }

    /// <summary>
    /// Throws the file's I/O errors, and InvalidDataException when no row holds a time.
    /// </summary>
    public static CsvLogDocument Load(string path)
    {
        var table = new DataTable();
        var columns = new Dictionary<(string Name, int Occurrence), int>();
        var units = new Dictionary<int, string>();
        var times = new List<double>();
        var details = new List<string>();
        string[] header = [];
        int[] map = [];

        foreach (string[] record in ReadRecords(File.ReadAllText(path)))
        {
            if (record.All(string.IsNullOrWhiteSpace))
                continue;
            if (!TryReadTime(record[0], out double time))
            {
                // Until data starts, each new text row pushes the previous one into the details.
                if (times.Count == 0 && header.Length > 0)
                    details.Add(string.Join(' ', header.Where(field => !string.IsNullOrWhiteSpace(field)).Select(field => field.Trim())));
                header = record;
                map = [];
                continue;
            }

            if (map.Length < record.Length)
                map = MapColumns(table, columns, header, record.Length);
            DataRow row = table.NewRow();
            for (int i = 0; i < record.Length; i++)
            {
                row[map[i]] = record[i];
                // The unit is taken from the first row that shows one for the column.
                if (i == 0 || NumberWithUnit.Match(record[i].Trim()) is not { Success: true } number)
                    continue;
                if (number.Groups[2].Value.Trim() is { Length: > 0 } unit)
                    units.TryAdd(map[i], unit);
            }
            table.Rows.Add(row);
            times.Add(time);
        }

        if (times.Count == 0)
            throw new InvalidDataException(AppStrings.CsvNoData);

        var series = new List<CsvLogSeries>();
        foreach (DataColumn column in table.Columns)
        {
            if (column.Ordinal == 0)
                continue;
            var sampleTimes = new List<double>();
            var values = new List<double?>();
            var rows = new List<int>();
            for (int r = 0; r < table.Rows.Count; r++)
            {
                // Rows written under a header without this column have no sample for it.
                if (table.Rows[r][column] is not string cell)
                    continue;
                sampleTimes.Add(times[r]);
                values.Add(NumberWithUnit.Match(cell.Trim()) is { Success: true } number
                    ? double.Parse(number.Groups[1].Value.Replace(',', '.'), CultureInfo.InvariantCulture)
                    : null);
                rows.Add(r);
            }
            if (values.Any(value => value.HasValue))
                series.Add(new CsvLogSeries(column.Caption, units.GetValueOrDefault(column.Ordinal, string.Empty), column.Ordinal, [.. sampleTimes], [.. values], [.. rows]));
        }

        details.Add(FormattableString.Invariant($"{times.Min():0.###}–{times.Max():0.###} s"));
        return new CsvLogDocument(table, Path.GetFileName(path), string.Join(" · ", details), series);
    }

    /// <summary>
    /// Maps each field of a row to a table column by its header text and by how often that text
    /// came earlier in the same header, so repeated names stay apart. The first field is always
    /// the time column. Fields past the header get columns of their own.
    /// </summary>
    private static int[] MapColumns(DataTable table, Dictionary<(string Name, int Occurrence), int> columns, string[] header, int count)
    {
        var map = new int[count];
        var seen = new Dictionary<string, int>();
        for (int i = 0; i < count; i++)
        {
            string name = i < header.Length ? header[i].Trim() : string.Empty;
            seen[name] = seen.GetValueOrDefault(name) + 1;
            var key = i == 0 ? (string.Empty, 0) : (name, seen[name]);
            if (!columns.TryGetValue(key, out int ordinal))
            {
                ordinal = table.Columns.Count;
                table.Columns.Add(new DataColumn("c" + ordinal, typeof(string))
                {
                    Caption = name.Length > 0 ? name : (ordinal + 1).ToString(CultureInfo.InvariantCulture)
                });
                columns[key] = ordinal;
            }
            map[i] = ordinal;
        }
        return map;
    }

    /// <summary>
    /// Seconds as a plain number, or a clock-style time such as 00:01:02.5.
    /// </summary>
    private static bool TryReadTime(string field, out double seconds)
    {
        field = field.Trim();
        if (double.TryParse(field, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
            return double.IsFinite(seconds);
        if (!field.Contains(':') || !TimeSpan.TryParse(field, CultureInfo.InvariantCulture, out TimeSpan span))
            return false;
        seconds = span.TotalSeconds;
        return true;
    }

    /// <summary>
    /// Splits the text into rows of fields. A quoted field may hold commas, line breaks and
    /// doubled quotes; CR outside quotes is dropped.
    /// </summary>
    private static List<string[]> ReadRecords(string text)
    {
        var records = new List<string[]>();
        var fields = new List<string>();
        var field = new StringBuilder();
        bool quoted = false;
        for (int i = 0; i < text.Length; i++)
        {
            char c = text[i];
            if (quoted)
            {
                if (c != '"')
                    field.Append(c);
                else if (i + 1 < text.Length && text[i + 1] == '"')
                    field.Append(text[++i]);
                else
                    quoted = false;
            }
            else if (c == '"')
                quoted = true;
            else if (c == ',' || c == '\n')
            {
                fields.Add(field.ToString());
                field.Clear();
                if (c == '\n')
                {
                    records.Add([.. fields]);
                    fields.Clear();
                }
            }
            else if (c != '\r')
                field.Append(c);
        }
        if (field.Length > 0 || fields.Count > 0)
        {
            fields.Add(field.ToString());
            records.Add([.. fields]);
        }
        return records;
    }
}
