/*
 * Filters and rewrites console output lines from a memory read/write tool into log text. ForFile
 * runs each trimmed line through an ordered chain of regex rules, and the first rule that matches
 * decides the result: the line is dropped (null), kept, replaced by fixed text, or masked by
 * Sanitize and RemoveValuePlaceholders. ForDisplay first normalises the hex pairs in progress
 * lines, then uses the same chain and removes placeholders. MemoryLogLineBuffer splits streamed
 * text into lines of at most 8192 characters and passes each line to a callback the caller
 * supplies. IsMemoryCommand and IsMemoryOperation decide separately whether a command string or
 * argument list is a memory operation.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using App.Text;

namespace VelreLio.KW1281Test.Logging;

internal static class MemoryLogPolicy
{
    /// <summary>
    /// ConfirmedTransfer, Progress and Confirmed all build on this prefix, so changing it changes
    /// what all three produce or accept.
    /// </summary>
    public const string ProgressPrefix = "Memory transfer confirmed: ";
    private const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.CultureInvariant;

    /// <summary>
    /// Returns true for "91" on its own or followed by a space, and for exactly "92", "9D" or "9E".
    /// It also returns true for 23, 35, 36 or 3D followed by six hex digits and a decimal count,
    /// e.g. "23 0123AB 16". Any other string falls through to the two-byte form below. Every
    /// comparison ignores case, so "9d" matches.
    /// </summary>
    public static bool IsMemoryCommand(string? command)
    {
        // Null, empty or whitespace-only input is never a memory command.
        if (string.IsNullOrWhiteSpace(command)) return false;
        if (command.StartsWith("91 ", StringComparison.OrdinalIgnoreCase) || command.Equals("91", StringComparison.OrdinalIgnoreCase)
            || command.Equals("92", StringComparison.OrdinalIgnoreCase) || command.Equals("9D", StringComparison.OrdinalIgnoreCase)
            || command.Equals("9E", StringComparison.OrdinalIgnoreCase)
            || ((command.StartsWith("23 ", StringComparison.OrdinalIgnoreCase) || command.StartsWith("35 ", StringComparison.OrdinalIgnoreCase)
                || command.StartsWith("36 ", StringComparison.OrdinalIgnoreCase) || command.StartsWith("3D ", StringComparison.OrdinalIgnoreCase))
                && Regex.IsMatch(command, @"^(23|35|36|3D)\s+[0-9A-F]{2}[0-9A-F]{2}[0-9A-F]{2}\s+\d+\s*$", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant)))
            return true;
        // Matches a bare pair such as "01 7A", with optional surrounding whitespace: the first
        // byte must be 00 to 02 and the second 76 to 7F.
        return Regex.IsMatch(command, @"^\s*0[012] 7[6-9A-F]\s*$", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
    }

    /// <summary>
    /// Every "--os-log" argument is removed before the fourth remaining argument (index 3) is
    /// tested. Example: ["a","--os-log","b","c","23 000100 4"] tests "23 000100 4" and returns
    /// true. With fewer than four arguments, ElementAtOrDefault yields null and the result is
    /// false.
    /// </summary>
    public static bool IsMemoryOperation(IEnumerable<string> arguments) =>
        IsMemoryCommand(arguments.Where(a => !a.Equals("--os-log", StringComparison.OrdinalIgnoreCase)).ElementAtOrDefault(3));

    /// <summary>
    /// Invariant formatting writes the offset in uppercase hex with no padding. Example: ("read",
    /// 0x1F0, 16) gives "Memory transfer confirmed: read 0x1F0 16 byte(s)". Confirmed accepts that
    /// line through its second alternative, but only when direction is lowercase "read" or "write".
    /// </summary>
    public static string ConfirmedTransfer(string direction, uint offset, int count) =>
        FormattableString.Invariant($"{ProgressPrefix}{direction} 0x{offset:X} {count} byte(s)");

    public static string? ForFile(string line)
    {
        // Rules test the trimmed value, but some branches return the original line or pass it to
        // Sanitize, so leading whitespace survives in those outputs.
        var value = line.Trim();
        if (value.Length == 0) return null;
        if (Regex.IsMatch(value, @"^\[(?:START|PACE|FIRST|DONE)\]", Options)) return null;
        if (Regex.IsMatch(value, @"^(INPUT ---|CHANGES ---|Select:|Please wait...|ONLINE-DEVICE|Please wait \.|Read customer name|KARTA_AUT_DUZA_LTILI|Highest received protocol|Supported OBD types)", Options)) return null;
        if (Regex.IsMatch(value, @"^(OBD objects|Index Op id|Unknown option, try|fbdiag|---------------|Msg |Redirecting messages|[0-9A-F]{2} \([0-9]+\):$|Filtering KWP|patch .* alignment)", Options)) return null;
        // Each rule returns, so rule order matters: moving a rule earlier can change whether a
        // line is dropped, replaced or kept.
        if (Regex.IsMatch(value, StringTable.M(), Options)) return null;
        // A line starting with ProgressPrefix is kept only if it has the exact form "read
        // 0x3hex/0x4hex … N byte(s)" or the ConfirmedTransfer form "read 0xhex N byte(s)".
        // Otherwise it is dropped.
        if (value.StartsWith(ProgressPrefix, StringComparison.Ordinal))
            return Confirmed.IsMatch(value) ? value : null;
        // Memory read/write headings, SecurityAccess lines and "mode 3D"/"mode 23D" mentions are
        // returned unmasked.
        if (Regex.IsMatch(value, @"^Memory (read|write):|^Initiated SecurityAccess|\bmode 2?3D\b", Options)) return line;
        // Connection and error banners are logged only as a fixed message, never with their own
        // content.
        if (Regex.IsMatch(value, @"^(opening|closing|Opening|Closing|Unfortunately|No shops|Error:)", Options)) return "Protocol message logged.";
        if (Regex.IsMatch(value, @"^(Adapter .*parameters|PRJ|Address|Voltage|Max current|Labels|Max labels|Block|Immo|Flags\.)", Options)) return "Hardware or customer identification data suppressed.";
        if (Regex.IsMatch(value, StringTable.P(), Options)) return null;
        // ProtocolTrace ignores case, and its alternatives include "TX" or "RX" followed by a
        // colon at the start of the line. A line such as "TX: 91 05" is therefore dropped here and
        // never reaches the wire branch, while bracketed forms like "[RX] 91 05" pass through.
        if (ProtocolTrace.IsMatch(value)) return null;
        // ProtectWirePayload can still return null when the address or the payload does not
        // qualify.
        if (WireLine.IsMatch(value)) return ProtectWirePayload(value);
        if (Regex.IsMatch(value, StringTable.p(), Options)) return null;
        // Lines that start with trace or adapter words are returned trimmed and without Sanitize.
        if (Regex.IsMatch(value, @"^(->|<-|TX|RX|Tx|Rx|Send|Recv|Wrote|Read|0x|Using |Found |kline|Adapter|Error|Timeout|Did not|Required)", Options))
            return value;
        if (Regex.IsMatch(value, @"write failed|ECU: Unknown error|Adapter: No response|No response from port|Verification failed|Memory verification failed", Options)) return null;
        // Lines matching the StringTable.R pattern are dropped unless they also start with an
        // Important keyword.
        if (!Important.IsMatch(value) && Regex.IsMatch(value, StringTable.R(), Options)) return null;
        if (Regex.IsMatch(value, @"^(Processing file|Checksum for file|copyBytes|bytes_number|Top|Reprogram complete|Shop code|Supplier|Diagnostic version|(BIN )?Hardware (version|number)|Component number|(BIN )?Software (package )?number|(BIN )?Flash Loader|Post Procedural Notes|POST DOWNLOAD FIXES required!!?|(BIN )?General details|Software section \d+)", Options)) return line;
        if (Regex.IsMatch(value, @"^(Address|Address matching|Checksum|File LION format|Flash Loader|Flash Loader replaced|Intel Hex|Motorola S-Record)\b", Options)) return StringTable.s();
        if (Regex.IsMatch(value, @"^Writing .* bytes to Flash$", Options)) return "Writing data to flash.";
        if (Regex.IsMatch(value, @"^(Resending user code|Software check)\b", Options)) return "Programming protocol message logged.";
        if (Regex.IsMatch(value, @"^(Invalid valid protocols|Checksum of this file does not tally|Error:)", Options)) return StringTable.v();
        if (Regex.IsMatch(value, StringTable.W(), Options)) return null;
        if (Regex.IsMatch(value, StringTable.w(), Options)) return StringTable.X();
        if (Regex.IsMatch(value, StringTable.x(), Options)) return StringTable.Y();
        if (Regex.IsMatch(value, StringTable.y(), Options)) return null;
        if (Regex.IsMatch(value, StringTable.Z(), Options)) return null;
        if (Regex.IsMatch(value, StringTable.z(), Options)) return StringTable.aA();
        if (Regex.IsMatch(value, StringTable.aa(), Options)) return StringTable.aB();
        if (Regex.IsMatch(value, StringTable.ab(), Options)) return StringTable.aC();
        if (Regex.IsMatch(value, StringTable.ac(), Options)) return StringTable.aD();
        if (Regex.IsMatch(value, StringTable.ad(), Options)) return StringTable.aE();
        if (Regex.IsMatch(value, StringTable.ae(), Options)) return StringTable.aF();
        // A line with a data label such as "data:" is kept only if it also matches Important, and
        // is then masked.
        if (DataLabel.IsMatch(value))
            return Important.IsMatch(value) ? RemoveValuePlaceholders(Sanitize(line)) : null;
        if (ProtocolInternals.IsMatch(value) && !Important.IsMatch(value)) return null;
        // Fallback for every remaining line: it is sanitized, and everything from "Group",
        // "Hexadecimal dump" or the S7 failure phrase to the end of the line becomes "protocol
        // value suppressed." before placeholders are cleaned.
        return RemoveValuePlaceholders(Regex.Replace(Sanitize(line), @"\b(?:Group|Hexadecimal dump|S7 identification integers failed check).*$", "protocol value suppressed.", Options));
    }

    /// <summary>
    /// Returns null wherever ForFile would drop the line.
    /// </summary>
    public static string? ForDisplay(string line)
    {
        var value = ForDisplayCore(line);
        return value is null ? null : RemoveValuePlaceholders(value);
    }

    /// <summary>
    /// The first three passes replace parenthesised placeholder words such as "(value + checksum)",
    /// "(password)" after whitespace or "text=", or "value = (suppressed)" with a bracketed marker.
    /// The broader fourth pass, which catches parentheses containing words like VIN, serial or
    /// customer, runs only if one of the earlier passes changed the text. The result is trimmed at
    /// the end.
    /// </summary>
    private static string RemoveValuePlaceholders(string safe)
    {
        var original = safe;
        safe = Regex.Replace(safe, @"(?<![A-Za-z])\((?:ECU identification|identification|add|value(?:\s*\+\s*checksum)?)\)", "[protocol value suppressed]", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
        safe = Regex.Replace(safe, @"(?<=^|\s|text=)\((?:token|Login|password|codeword|basic setting|customer|customer name|workshop name|repair shop)\)", "[protocol value suppressed]", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
        safe = Regex.Replace(safe, @"(?i)(\b(?:add|value(?:\s*\+\s*checksum)?)\s*=\s*)\((?:ECU identification|identification|other short|suppressed)\)", "[protocol value suppressed]", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
        if (safe != original) safe = Regex.Replace(safe, @"\((?:[^\)]*(?:PNP|diag name|VW-Nr|ECU-Nr|request Sec|request connection|used KP-port|used port|repair|serial|VIN|part|component|customer|data)[^\)]*)\)", "[protocol value suppressed]");
        return safe.TrimEnd();
    }

    /// <summary>
    /// For progress lines, each 3/4 hex pair, with or without "0x", is rewritten as uppercase
    /// unpadded hex without "0x" before the line goes through ForFile. Example: "0x0ab/0x00FF"
    /// becomes "AB/FF".
    /// </summary>
    private static string ForDisplayCore(string line) =>
        Progress.IsMatch(line)
            ? ForFile(HexPair.Replace(line, m =>
                ulong.TryParse(m.Groups[1].Value, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var range)
                && ulong.TryParse(m.Groups[2].Value, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var offset)
                ? FormattableString.Invariant($"{range:X}/{offset:X}")
                : "?/?")!)!
            : ForFile(line)!;

    /// <summary>
    /// Requires a "[TX]"/"[RX]" or "TX:"/"RX:" prefix followed by 90, 91, 93 or 9F, optionally
    /// written with "0x" and optionally followed by "---", an eight-digit hex word, or a bracketed
    /// or single-letter tag. Otherwise the line is dropped.
    /// </summary>
    private static string? ProtectWirePayload(string value)
    {
        var address = Regex.Match(value, @"^(?<prefix>(?:\[(?:TX|RX)\]|(?:TX|RX):)\s*)(?:0x)?(?:9[013F])\b(?:\s+(?:---|0x[0-9A-F]{8}|(?:\d+\s+)?(?:\[COMMON( KEYBYTES)?\]|\([A-Z]\))))?", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
        if (!address.Success) return null;
        var header = Regex.Match(value, @"\bheader: 0x[0-9A-F]{8}\b", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
        if (header.Success) return address.Groups["prefix"].Value + "[Wire address header suppressed.] " + header.Groups["prefix"].Value;
        var remainder = value[address.Length..].Trim();
        // The remainder must start with a byte. A leading 23, 35, 36 or 3D (the same codes
        // IsMemoryCommand accepts) drops the line. Example: "[TX] 91 05 A0" leaves remainder "05
        // A0" and returns "[TX] [Wire address header suppressed.] 05 A0".
        if (!Regex.IsMatch(remainder, @"^(0x)?[0-9A-F]{2}\b", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant) || Regex.IsMatch(remainder, @"^(?:0x)?(23|35|36|3D)\b", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant)) return null;
        return address.Groups["prefix"].Value + "[Wire address header suppressed.] " + remainder;
    }

    private static string Sanitize(string line)
    {
        var durations = new List<string>();
        // Elapsed times are taken out into placeholders before number masking and put back by
        // index at the end; the hyphen keeps the index itself from being masked. The capture
        // "00:01:02.345" sits behind its label in group 2.
        var value = ElapsedTime.Replace(line, match => { durations.Add(match.Groups[2].Value); return match.Groups[1].Value + "<timer-" + (durations.Count - 1) + ">"; });
        // An ECU part-number label loses its value up to the next comma, semicolon or closing
        // parenthesis.
        value = Regex.Replace(value, @"\b[Ee][Cc][Uu]\s*(?:PN|VW-Nr\.?|ECU-Nr\.?)\b(?:\s*:\s*[^,;\)]*)?", "[protocol value suppressed]", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
        // Each standalone decimal number or 0x hex number becomes "[protocol value]". Neighbouring
        // hex digits or hyphens block the match, so "3F" and hyphenated ids are left for the later
        // passes.
        value = HexLiteral.Replace(value, "[protocol value]");
        var beforeByteRun = value;
        value = ByteRun.Replace(beforeByteRun, match =>
        {
            var matchedValue = match.Value;
            if (matchedValue.Length == 5 && matchedValue[2] == ',' && char.IsDigit(matchedValue[0]) && char.IsDigit(matchedValue[1]) && char.IsDigit(matchedValue[3]) && char.IsDigit(matchedValue[4])) return "[version byte]";
            // Context is cut from beforeByteRun, the string ByteRun scans, so match.Index lines up
            // with it rather than with the partly rewritten result.
            var before = beforeByteRun[..match.Index];
            var after = beforeByteRun[(match.Index + match.Length)..];
            var customerDataContext = before.EndsWith("customer", StringComparison.OrdinalIgnoreCase) || before.EndsWith("basicsetting", StringComparison.OrdinalIgnoreCase)
                || before.EndsWith("repair", StringComparison.OrdinalIgnoreCase) || before.EndsWith("shop", StringComparison.OrdinalIgnoreCase);
            var acSettingsContext = before.EndsWith("Settings", StringComparison.Ordinal) && Regex.IsMatch(before, @"(?i)A(?:ir)?C.*\bsettings", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
            // A comma-separated run stays visible only when the label before it ends with
            // customer, basicsetting, repair, shop or an A/C "Settings" label, and the text after
            // it starts with customer or serial. Any other run becomes "[version byte]".
            if ((customerDataContext || acSettingsContext) && (after.StartsWith("customer", StringComparison.OrdinalIgnoreCase) || after.StartsWith("serial", StringComparison.OrdinalIgnoreCase))) return matchedValue;
            return "[version byte]";
        });
        // Hex runs of four or more digits that stand alone are masked.
        value = HexWord.Replace(value, "[protocol value]");
        // A label and hex value pair such as "CS:3F" becomes "[byte=value]". Short decimals after
        // a label, such as "len:12", were already masked by HexLiteral.
        value = NamedByte.Replace(value, "[byte=value]");
        value = Regex.Replace(value, @"\bprojectcode=[^,;\)]*\b", "[protocol value suppressed]", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
        value = Regex.Replace(value, @"\bsecurity=1001[^,;\)]*\b", "[protocol value suppressed]", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
        // Everything after the degraded-mode phrase is cut off and replaced by a period.
        value = Regex.Replace(value, @"(Degraded mode - limited EEPROM operations).*$", "$1.", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
        // Placeholders are restored by index, so each elapsed time returns to the position it was
        // taken from.
        for (var i = 0; i < durations.Count; i++) value = value.Replace("<timer-" + i + ">", durations[i]);
        return value;
    }
    /// <summary>
    /// Matches a progress line with "R" or "W", ignoring case, then a 3-digit/4-digit hex pair;
    /// ForDisplayCore uses it to decide whether to rewrite pairs.
    /// </summary>
    private static readonly Regex Progress = new(@"^" + ProgressPrefix + "(R|W)(?:\\s+0x)?([0-9A-Fa-f]{3})/([0-9A-Fa-f]{4})\\b", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
    private static readonly Regex Confirmed = new("^" + ProgressPrefix + @"(?:read|write) 0x(?:[0-9a-fA-F]{3}/0x[0-9a-fA-F]{4} .+|[0-9A-F]+) \d+ byte\(s\)$", RegexOptions.CultureInvariant);
    private static readonly Regex HexPair = new(@"(?<![0-9A-Fa-f])(?:0x)?([0-9A-Fa-f]{3})/(?:0x)?([0-9A-Fa-f]{4})(?![0-9A-Fa-f])", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
    private static readonly Regex ElapsedTime = new(@"((?:Memory operation|Total device time|Total run time): )(\d{2}:\d{2}:\d{2}\.\d{3})", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
    private static readonly Regex HexLiteral = new(@"(?<![0-9A-Fa-f-])(?:0x[0-9a-fA-F]+|[0-9]+)(?![0-9A-Fa-f-])", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
    private static readonly Regex ByteRun = new(@"(?<![0-9A-Fa-f-])[0-9]{1,2}(?:,[0-9]{1,2}){2,}(?![0-9,])", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
    private static readonly Regex HexWord = new(@"(?<![0-9A-Fa-f-])[0-9a-fA-F]{4,}(?![0-9a-fA-F-])", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
    private static readonly Regex NamedByte = new(@"\b(add|CS|checksum|count|length|efa|fr|len|min|max|sec):(?:0x)?[0-9a-fA-F]{2,8}(?![0-9a-fA-F-])", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
    private static readonly Regex DataLabel = new(@"\b(?:msg|data|rda|sim|pid|our|double|ndr|request session|request connection|write session message|read host query|read device query)\s*:", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
    /// <summary>
    /// Matches a TX/RX prefix followed by an eight-digit 0x word, a one- to seven-digit hex token,
    /// or "---".
    /// </summary>
    private static readonly Regex WireLine = new(@"^\s*(?:\[(?:TX|RX)\]|(?:TX|RX):)\s*(0x[0-9A-Fa-f]{8}\b|(?:0x)?[0-9A-Fa-f]{1,7}\b|---)", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
    private static readonly Regex ProtocolTrace = new(@"^(Sending:|Got:|Read\.\.\.|Transmit:|Receive:|Tx:|RX:|TX:|RX|TX):|^\s*(Tx|Rx):\s|^(--> 0x[0-9A-F]{2}|<-- 0x[0-9A-F]{2}|REP: Msg )", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
    private static readonly Regex ProtocolInternals = new(@"\b(ack|nak|ReqMsg|protocol|PST|CS:|cs:|konc|Using port|adapter-detection|serial|VIN|oil reset|link|mode 2?1B)\b", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
    /// <summary>
    /// Matches a keyword at the start of the line, or "text=error " / "text=CRITICAL" anywhere in
    /// it; several rules above use it to keep lines they would otherwise drop.
    /// </summary>
    private static readonly Regex Important = new(@"^(Adaptation|Memory|Checking|Authenticating|Writing|Reading|Stopped|WARNING|CRITICAL|Received:|Saved buffer to file:|security=|token:|oldLogin=|Properly closing|Finished|program complete|Time elapsed|Start:|Finish:|Done adapting|Unlocked)|text=(?:error |CRITICAL)\b", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
}

/// <summary>
/// Accepts text in chunks of any size and emits one string per completed line through the callback.
/// </summary>
internal sealed class MemoryLogLineBuffer
{
    private Action<string> _emit;
    private const int MaximumLineLength = 8192;

    private readonly StringBuilder _line = new();
    /// <summary>
    /// Remembers a trailing '\r', so a CRLF split across two Append calls still counts as a single
    /// line break.
    /// </summary>
    private bool _previousCr;
    private bool _overflow;
    private bool _overflowError;

    public MemoryLogLineBuffer(Action<string> emit) => _emit = emit;

    public void Append(string text)
    {
        foreach (var character in text)
        {
            if (character is '\n' or '\r')
            {
                // A lone '\r' or '\n' flushes the line, and "\r\n" flushes once. Example:
                // "a\r\nb\n" emits "a" and then "b". Empty lines emit nothing unless the line
                // overflowed.
                if (character != '\n' || !_previousCr) Flush();
                _previousCr = character == '\r';
            }
            else
            {
                _previousCr = false;
                // Once the line holds 8192 characters, the next character scans its first 256
                // characters for error words, clears the buffer and discards the rest of the line
                // until the next break.
                if (_line.Length < MaximumLineLength && !_overflow) _line.Append(character);
                else if (!_overflow)
                {
                    _overflowError = Regex.IsMatch(_line.ToString(0, Math.Min(256, _line.Length)), @"(ERROR|failed|exception|thrown|broken)", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
                    _line.Clear();
                    _overflow = true;
                }
            }
        }
    }

    /// <summary>
    /// Emits the buffered line, or one of two fixed messages if the line overflowed, then resets
    /// all line state. Text without a final line break is emitted only when the caller calls Flush.
    /// </summary>
    public void Flush()
    {
        if (_overflow) _emit(_overflowError ? "Output line exceeded memory log limit. Protected message retained." : "Output too long for memory-safe display. Suppressed for safety.");
        else if (_line.Length > 0) _emit(_line.ToString());
        _line.Clear();
        _overflow = false;
        _overflowError = false;
    }
}
