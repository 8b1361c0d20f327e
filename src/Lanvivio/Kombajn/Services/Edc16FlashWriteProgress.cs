/*
 * Turns a streamed text log of an EDC16 flash write into a single overall progress snapshot.
 * Append buffers characters until a newline, and ParseLine then tries the completion marker, the
 * byte-count write line, the percent write line and the block status line, in that order; the
 * first that matches updates Current, and any other line leaves it as it was. Block 7 covers the
 * first half of the scale and block 6 the second. Lines from the CP34 stage are counted in bytes
 * against both blocks together and stay below 100 until the completion line arrives.
 */
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

using App.Text;

namespace LANVIVIO.Kombajn.Services;

/// <summary>Stavy EDC16 zápisu mapovaném na 0–100 %.</summary>
internal sealed class Edc16FlashWriteProgress
{
    internal enum Phase
    {
        /// <summary>Priprava session.</summary>
        Preparing,
        /// <summary>Probíhá mazání flash.</summary>
        Erasing,
        /// <summary>Probíhá zápis.</summary>
        Writing,
        /// <summary>Probíhá read-back a porovnání.</summary>
        Verifying,
        /// <summary>Zápis a ověření dokončeno.</summary>
        Verified,
    };

    /// <summary>
    /// Block sizes for the byte-based mapping: 253952 + 262144 = 516096, the total both blocks
    /// fill.
    /// </summary>
    private const int Cp34Block7Bytes = 253952;
    private const int Cp34Block6Bytes = 262144;
    private const int Cp34TotalBytes = 516096;

    /// <summary>
    /// Holds the characters of an unfinished line across Append calls, so a line split between
    /// chunks is parsed once its newline arrives.
    /// </summary>
    private readonly StringBuilder _line = new();

    private static readonly Regex BlockLine = new(@"ZdkBase\.EChipComm?(?<stage>[0-9]+)\s+Komunikuji s blokem\s+[0-9A-F#]+\.(?<blk>[0-9]+)\s+\.\.\.\s+(?<what>[^\s]+)",
        RegexOptions.Compiled | RegexOptions.CultureInvariant);
    private static readonly Regex WriteLine = new(@"ZdkBase\.EChipComm?0\s+Blok\.(?<blk>[0-9]+)\s+\-\s+zapsáno\s+(?<pct>[0-9]{1,3}(?:[.,][0-9]+)?)\s*\%",
        RegexOptions.Compiled | RegexOptions.CultureInvariant);
    private static readonly Regex Cp34WriteLine = new(@"ZdkBase\.EChipComm(?:[0-9]+)?\s+Zapsáno\s+(?<written>[0-9]+)\s+z\s+(?<total>[0-9]+)\s+bajtů na bloku\s+[0-9A-F#]+\.(?<blk>[0-9]+)",
        RegexOptions.Compiled | RegexOptions.CultureInvariant);

    /// <summary>Poslední použitelný postup.</summary>
    internal Snapshot? Current { get; private set; }

    internal void Append(string chunk)
    {
        // Only '\n' ends a line, and a trailing '\r' is trimmed, so CRLF logs parse too; text
        // after the last newline waits in the buffer.
        foreach (var c in chunk)
        {
            if (c == '\n')
            {
                ParseLine(_line.ToString().TrimEnd('\r').Trim());
                _line.Clear();
            }
            else
            {
                _line.Append(c);
            }
        }
    }

    private void ParseLine(string line)
    {
        // The completion line takes precedence over every other pattern and sets 100 % on block 6,
        // index 2.
        if (line.StartsWith(Edc16WriteMarkers.CompleteLine, StringComparison.Ordinal))
        {
            Current = new Snapshot(100, 6, 2, Phase.Verified);
            return;
        }

        var cp34Write = Cp34WriteLine.Match(line);
        // The reported total must equal the expected size of the block (7 → 253952, any other
        // number → 262144), and written must lie within 0..total; otherwise the line falls through
        // to the other patterns.
        if (cp34Write.Success &&
            int.TryParse(cp34Write.Groups["blk"].Value, out var cp34BlockNumber) &&
            int.TryParse(cp34Write.Groups["written"].Value, out var written) &&
            int.TryParse(cp34Write.Groups["total"].Value, out var total) &&
            total == (cp34BlockNumber == 7 ? Cp34Block7Bytes : Cp34Block6Bytes) &&
            written >= 0 && written <= total)
        {
            SetCp34(cp34BlockNumber, Phase.Writing, written);
            return;
        }

        var write = WriteLine.Match(line);
        // A comma decimal separator is turned into a dot so the invariant culture parses both
        // "42,5" and "42.5".
        if (write.Success &&
            int.TryParse(write.Groups["blk"].Value, out var bn) &&
            double.TryParse(write.Groups["pct"].Value.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out var pct))
        {
            Set(bn, Phase.Writing, pct);
            return;
        }

        var block = BlockLine.Match(line);
        if (!block.Success || !int.TryParse(block.Groups["blk"].Value, out var blockNumber))
        {
            return;
        }

        var what = block.Groups["what"].Value;
        // The stage number decides whether the phase is mapped by bytes (SetCp34) or by block
        // percent (Set).
        var cp34 = block.Groups["stage"].Value == Edc16WriteMarkers.Cp34Stage;
        void SetPhase(Phase phase, int blockBytes)
        {
            if (cp34)
            {
                SetCp34(blockNumber, phase, blockBytes);
                return;
            }

            Set(blockNumber, phase, blockBytes);
        }

        // The word after "..." picks the phase by prefix, and the first matching branch wins.
        // Preparing, erasing and writing restart the block at 0, verifying and verified mark it
        // full, and an unknown word changes nothing.
        if (what.StartsWith("Provedu", StringComparison.Ordinal))
        {
            SetPhase(Phase.Preparing, 0);
        }
        else if (what.StartsWith("Startuji", StringComparison.Ordinal) || what.StartsWith("Mazani", StringComparison.Ordinal))
        {
            SetPhase(Phase.Erasing, 0);
        }
        else if (what.StartsWith("Zapisuji", StringComparison.Ordinal) || what.StartsWith("Zápíši", StringComparison.Ordinal)
                 || what.Contains(StringTable.afm(), StringComparison.Ordinal))
        {
            SetPhase(Phase.Writing, 0);
        }
        else if (what.StartsWith("Čtu obsah", StringComparison.Ordinal) || what.StartsWith("Contentovani", StringComparison.Ordinal)
                 || what.StartsWith("Readback", StringComparison.Ordinal))
        {
            SetPhase(Phase.Verifying, cp34 ? Cp34BlockLength(blockNumber) : 100);
        }
        else if (what.StartsWith("Zapis OK", StringComparison.Ordinal) || what.StartsWith("Zápiš OK", StringComparison.Ordinal))
        {
            SetPhase(Phase.Verified, cp34 ? Cp34BlockLength(blockNumber) : 100);
        }
    }

    private static int Cp34BlockLength(int blockNumber) =>
        blockNumber == 7 ? Cp34Block7Bytes : Cp34Block6Bytes;

    private void SetCp34(int blockNumber, Phase phase, int blockBytes)
    {
        if (blockNumber is < 6 or > 7)
        {
            return;
        }

        // Block 6 is offset by the whole of block 7. Example: block 6 with 131072 bytes gives
        // (253952 + 131072) × 99 / 516096 ≈ 73.9.
        var globalBytes = (blockNumber == 6 ? Cp34Block7Bytes : 0)
            + Math.Clamp(blockBytes, 0, Cp34BlockLength(blockNumber));
        var pct = 99.0 * globalBytes / Cp34TotalBytes;
        // Verified block 6 stops at 99.9, so only the completion line reports 100.
        if (blockNumber == 6 && phase == Phase.Verified)
        {
            pct = 99.9;
        }

        Current = new Snapshot(pct, blockNumber, blockNumber == 7 ? 1 : 2, phase);
    }

    private void Set(int blockNumber, Phase phase, double blockPercent)
    {
        if (blockNumber is < 6 or > 7)
        {
            return;
        }

        // Example: block 7 at 40 % gives 20, and block 6 at 40 % gives 50 + 20 = 70; block numbers
        // other than 6 and 7 were already rejected.
        blockPercent = Math.Clamp(blockPercent, 0, 100);
        var blockIndex = blockNumber == 7 ? 1 : 2;
        var pct = blockNumber == 7
            ? blockPercent / 2
            : 50 + (blockPercent / 2);
        Current = new Snapshot(pct, blockNumber, blockIndex, phase);
    }

    internal readonly record struct Snapshot(
        double Percent,
        int BlockNumber,
        /// <summary>Index v dataBlocks — CP07 = 1, CP06 = 2.</summary>
        int BlockIndex,
        Phase CurrentPhase);
}
