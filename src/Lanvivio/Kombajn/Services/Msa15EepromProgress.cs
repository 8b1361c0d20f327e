using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace LANVIVIO.Kombajn.Services;

/// <summary>Rozpoznaje postęp odczytu EEPROM z narzędzia MSA 1.5.</summary>
internal sealed class Msa15EepromProgress
{
    /// <summary>
    /// Only lines reporting out of 256 bytes match; decimal parts may use a dot or a comma.
    /// </summary>
    private static readonly Regex Pattern = new(
        @"^Pass:\s*(?<pass>\d+),\s*Bytes:\s*(?<bytes>\d+)\/(?<total>256).*?(?<percent>\d+(?:[\.,]\d+)?)%\s*done\.\s*(?<complete>Complete!\s*)?Current:\s*(?<speed>\d+(?:[\.,]\d+)?)\s*Avg:\s*(?<average>\d+(?:[\.,]\d+)?)\s*-.*?(?<seconds>\d+(?:[\.,]\d+)?)\s*seconds\s*$",
        RegexOptions.CultureInvariant);
    /// <summary>
    /// Holds the current line across chunks, since a line may be split between Append calls.
    /// </summary>
    private readonly StringBuilder _line = new();
    private bool _discardLine;

    internal Snapshot? Current { get; private set; }

    /// <summary>
    /// Progress is parsed only when a line ends with '\n'; a trailing partial line waits for the
    /// next chunk.
    /// </summary>
    internal void Append(string chunk)
    {
        foreach (char value in chunk)
        {
            // Carriage returns are dropped so CRLF and LF endings parse alike.
            if (value == '\r')
            {
                continue;
            }
            if (value != '\n')
            {
                if (_discardLine)
                {
                    continue;
                }
                // Lines longer than 4096 characters are discarded whole up to the next newline,
                // bounding memory.
                if (_line.Length < 4096)
                {
                    _line.Append(value);
                }
                else
                {
                    _line.Clear();
                    _discardLine = true;
                }
                continue;
            }
            if (!_discardLine)
            {
                Parse(_line.ToString());
            }
            _line.Clear();
            _discardLine = false;
        }
    }

    private void Parse(string line)
    {
        Match match = Pattern.Match(line);
        if (!match.Success)
        {
            return;
        }
        int pass = int.Parse(match.Groups["pass"].Value, CultureInfo.InvariantCulture);
        int bytes = int.Parse(match.Groups["bytes"].Value, CultureInfo.InvariantCulture);
        if (bytes > 256)
        {
            return;
        }
        static double Number(GroupCollection groups, string name) =>
            double.Parse(groups[name].Value.Replace(',', '.'), CultureInfo.InvariantCulture);
        double percent = Number(match.Groups, "percent");
        double seconds = Number(match.Groups, "seconds");
        double speed = Number(match.Groups, "speed");
        double average = Number(match.Groups, "average");
        bool complete = match.Groups["complete"].Success;
        // Two passes of 256 bytes make 100%, capped at 99 until complete. Example: pass 2, 128
        // bytes gives 384*100/512 = 75.
        double expected = complete ? 100 : Math.Min(99, ((pass - 1) * 256 + bytes) * 100d / (256 * 2));
        // A line is ignored if its percent differs from the computed value by more than 0.051, if
        // it claims completion before pass 2 with 256 bytes, or if percent or time goes backwards.
        if (!double.IsFinite(seconds) || !double.IsFinite(speed) || !double.IsFinite(average)
            || Math.Abs(percent - expected) > 0.051
            || (complete && (pass != 2 || bytes != 256))
            || (Current is { } current && (percent < current.Percent || seconds < current.Seconds)))
        {
            return;
        }
        Current = new Snapshot(pass, bytes, percent, seconds, speed, average, complete);
    }

    internal sealed record Snapshot(int Pass, int Bytes, double Percent, double Seconds, double Speed, double Average, bool Complete);
}
