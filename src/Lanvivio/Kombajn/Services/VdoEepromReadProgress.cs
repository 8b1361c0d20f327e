/*
 * Tracks which bytes of an address range have been transferred by reading a text log in chunks and
 * setting one bool per byte offset; BytesRead counts distinct marked bytes. Append splits chunks
 * into lines, and ProcessLine routes each line by the mode fixed at construction: memory read,
 * write or plain read. A request line stores a pending offset and count in _address and _count (-1
 * means none) until a matching response, a later request or a confirmation line settles it, and
 * error lines drop it. Construct the object, then call Append in log order.
 */
using System;
using System.Text.RegularExpressions;

namespace LANVIVIO.Kombajn.Services;

// Counts EEPROM bytes only when a request frame is matched by its confirming response.
internal sealed class VdoEepromReadProgress
{
    /// <summary>
    /// Default range size and the ceiling for non-memory reads; write requests are also bounded
    /// against it.
    /// </summary>
    public const int Length = 2048;
    /// <summary>
    /// Each element is set at most once, so a byte that is reported again never raises BytesRead
    /// twice.
    /// </summary>
    private readonly bool[] _received;
    private readonly int _startAddress;

    /// <summary>
    /// Memory-read request: captures a four-hex-digit address and a four-hex-digit count; the
    /// two-digit group after the count is not used.
    /// </summary>
    private static readonly Regex MemoryRequest = new(
        @"\bT\s+3F00\s+([0-9A-Fa-f]{4})\s+04\s+02\s+C8\s+82\s+([0-9A-Fa-f]{4})\s+([0-9A-Fa-f]{2})\s+82\s+C8\s+82\s+06\s+81",
        RegexOptions.IgnoreCase);

    /// <summary>
    /// Write request: captures an address and a list of byte values, and the pattern needs at least
    /// two values.
    /// </summary>
    private static readonly Regex WriteRequest = new(
        @"\bT\s+3F00\s+([0-9A-Fa-f]{4})\s+04\s+02\s+C8\s+83\s+([0-9A-Fa-f]{2}(?>\s+[0-9A-Fa-f]{2})+)\s+82\s+C8\s+82\s+06\s+81",
        RegexOptions.IgnoreCase);

    /// <summary>
    /// Write response: captures four two-digit fields, which ProcessWriteLine compares with the
    /// pending write.
    /// </summary>
    private static readonly Regex WriteResponse = new(
        @"\bT\s+3E00\b.*?\s07\s+02\s+C8\s+90\s+([0-9A-Fa-f]{2}\s+[0-9A-Fa-f]{2}\s+[0-9A-Fa-f]{2}\s+[0-9A-Fa-f]{2})\s+90\s+C8\s+[0-9A-Fa-f]{2}\s+[0-9A-Fa-f]{2}\s+05\s+81",
        RegexOptions.IgnoreCase);

    /// <summary>
    /// Plain read request: captures an address and a four-hex-digit count.
    /// </summary>
    private static readonly Regex Request = new(
        @"\bT\s+3F00\s+([0-9A-Fa-f]{4})\s+04\s+02\s+C8\s+80\s+([0-9A-Fa-f]{4})\s+82\s+C8\s+[0-9A-Fa-f]{2}\s+[0-9A-Fa-f]{2}\s+06\s+81",
        RegexOptions.IgnoreCase);

    /// <summary>
    /// Plain read response: captures exactly four two-digit fields.
    /// </summary>
    private static readonly Regex Response = new(
        @"\bT\s+3E00\b.*?\s07\s+02\s+C8\s+90\s+([0-9A-Fa-f]{2}\s+[0-9A-Fa-f]{2}\s+[0-9A-Fa-f]{2}\s+[0-9A-Fa-f]{2})\s+90\s+C8\s+[0-9A-Fa-f]{2}\s+[0-9A-Fa-f]{2}\s+05\s+81",
        RegexOptions.IgnoreCase);

    /// <summary>
    /// Confirmation lines name Read or Write, a slot and a character count, and they are checked in
    /// every mode.
    /// </summary>
    private static readonly Regex Confirmed = new(
        @"^T 3[2-5]00 3[2-5]00 \[VDOEEP\]: (Read|Write) slot=(\d+) characters=(\d+) (?:Request|Response)$",
        RegexOptions.CultureInvariant);

    private readonly System.Text.StringBuilder _line = new();
    /// <summary>
    /// _address is the pending request's start index into _received, or -1 when nothing is pending.
    /// </summary>
    private int _address = -1, _count;
    private readonly bool _writing, _memoryRead;
    private string? _firstValue;
    public int BytesRead { get; private set; }

    /// <summary>
    /// length must be 1..2048, or 1..32768 with memoryRead, and startAddress + length may not
    /// exceed 65536. For example, memoryRead with length 32768 allows a startAddress of at most
    /// 32768. Every violation throws with the parameter name length.
    /// </summary>
    public VdoEepromReadProgress(bool writing = false, int length = Length, int startAddress = 0, bool memoryRead = false)
    {
        if (length <= 0 || length > (memoryRead ? 32768 : Length)
            || startAddress < 0 || startAddress > 65536 - length)
            throw new ArgumentOutOfRangeException(nameof(length));
        _writing = writing;
        _memoryRead = memoryRead;
        _received = new bool[length];
        _startAddress = startAddress;
    }

    /// <summary>
    /// A chunk may split a line anywhere; the unfinished tail stays in _line until a CR or LF
    /// arrives. A CRLF pair yields one line because the empty buffer between the two characters is
    /// skipped.
    /// </summary>
    public void Append(string chunk)
    {
        foreach (char c in chunk)
        {
            if (c is '\n' or '\r') { if (_line.Length > 0) ProcessLine(_line.ToString().Trim()); _line.Clear(); }
            else _line.Append(c);
        }
    }

    private void ProcessLine(string line)
    {
        var confirmed = Confirmed.Match(line);
        if (confirmed.Success)
        {
            // A confirmation clears any pending request, even when it is for the other direction
            // or is rejected below.
            _address = -1;
            if (confirmed.Groups[1].Value == (_writing ? "Write" : "Read")
                && int.TryParse(confirmed.Groups[2].Value, System.Globalization.NumberStyles.None,
                    System.Globalization.CultureInfo.InvariantCulture, out int status)
                && int.TryParse(confirmed.Groups[3].Value, System.Globalization.NumberStyles.None,
                    System.Globalization.CultureInfo.InvariantCulture, out int count)
                && status >= _startAddress && count > 0)
            {
                // The slot number is read as an absolute address: with startAddress 256, "slot=272
                // characters=16" marks offsets 16 through 31. Counts above 16 (15 in memory-read
                // mode), or blocks running past the range, are ignored.
                if (count <= (_memoryRead ? 15 : 16) && status - _startAddress <= _received.Length - count)
                {
                    for (int i = status - _startAddress; i < status - _startAddress + count; i++)
                        if (!_received[i]) { _received[i] = true; BytesRead++; }
                }
            }
            return;
        }
        if (_memoryRead)
        {
            var req = MemoryRequest.Match(line);
            if (req.Success)
            {
                // In memory-read mode, a pending request is credited when the next request line
                // arrives, without any response match. An error line in between cancels it, so the
                // last request is credited only if another request follows.
                if (_address >= 0) for (int i = _address; i < _address + _count; i++)
                    if (!_received[i]) { _received[i] = true; BytesRead++; }
                _address = -1;
                // The count is capped at 15 here, the same limit applied to confirmations in
                // memory-read mode.
                if (int.TryParse(req.Groups[1].Value, System.Globalization.NumberStyles.HexNumber,
                    System.Globalization.CultureInfo.InvariantCulture, out int address)
                    && int.TryParse(req.Groups[2].Value, System.Globalization.NumberStyles.HexNumber,
                    System.Globalization.CultureInfo.InvariantCulture, out int count)
                    && address >= _startAddress && count > 0 && count <= 15
                    && address - _startAddress <= _received.Length - count)
                { _address = address - _startAddress; _count = count; }
            }
            else if (line.Contains("NO_RESPONSE", StringComparison.OrdinalIgnoreCase)
                || line.Contains("I/O ERROR", StringComparison.OrdinalIgnoreCase)
                || line.Contains("CMD RESET", StringComparison.OrdinalIgnoreCase))
                _address = -1;
            return;
        }
        if (_writing) { ProcessWriteLine(line); return; }
        // In plain read mode, a request is credited only when the next response carries as many
        // fields as its count.
        var m = Request.Match(line);
        if (m.Success)
        {
            _address = -1;
            if (int.TryParse(m.Groups[1].Value, System.Globalization.NumberStyles.HexNumber,
                System.Globalization.CultureInfo.InvariantCulture, out int address)
                && int.TryParse(m.Groups[2].Value, System.Globalization.NumberStyles.HexNumber,
                System.Globalization.CultureInfo.InvariantCulture, out int count)
                && address >= _startAddress && count > 0 && count <= _received.Length
                && address - _startAddress <= _received.Length - count)
            { _address = address - _startAddress; _count = count; }
            return;
        }
        var r = Response.Match(line);
        if (r.Success && _address >= 0)
        {
            // The response pattern captures exactly four fields, so only requests with a count of
            // 4 are credited. Any matched response clears the pending request.
            if (r.Groups[1].Value.Split((char[]?)null, StringSplitOptions.RemoveEmptyEntries).Length == _count)
                for (int i = _address; i < _address + _count; i++)
                    if (!_received[i]) { _received[i] = true; BytesRead++; }
            _address = -1;
            return;
        }
        // Unlike memory-read mode, "I/O ERROR" does not cancel a pending request here.
        if (line.Contains("NO_RESPONSE", StringComparison.OrdinalIgnoreCase)
            || line.Contains("CMD RESET", StringComparison.OrdinalIgnoreCase)) _address = -1;
    }

    /// <summary>
    /// Write mode stores absolute addresses, without subtracting _startAddress, and bounds them by
    /// Length.
    /// </summary>
    private void ProcessWriteLine(string line)
    {
        var request = WriteRequest.Match(line);
        if (request.Success)
        {
            _address = -1;
            // Every two-digit value in the captured list is counted, and the first is kept to
            // check against the echo in the response.
            var values = System.Text.RegularExpressions.Regex.Matches(request.Groups[2].Value, @"([0-9A-Fa-f]{2})", RegexOptions.IgnoreCase);
            // At most sixteen values per write, and the whole block must fit inside the EEPROM.
            if (int.TryParse(request.Groups[1].Value, System.Globalization.NumberStyles.HexNumber,
                    System.Globalization.CultureInfo.InvariantCulture, out int address)
                && values.Count > 0 && values.Count <= 16 && address >= 0 && address <= Length - values.Count)
            { _address = address; _count = values.Count; _firstValue = values[0].Groups[1].Value; }
        }
        else
        {
            var response = WriteResponse.Match(line);
            if (response.Success && _address >= 0)
            {
                var fields = response.Groups[1].Value.Split((char[])null!, StringSplitOptions.RemoveEmptyEntries);
                // The response must echo the count, the address high byte, the address low byte
                // and the first value as two-digit hex. For example, writing three bytes starting
                // with 5F at 0x01A0 expects "03 01 A0 5F".
                if (fields.Length == 4
                    && fields[0].Equals(_count.ToString("X2"), StringComparison.OrdinalIgnoreCase)
                    && fields[1].Equals((_address >> 8).ToString("X2"), StringComparison.OrdinalIgnoreCase)
                    && fields[2].Equals((_address & 0xFF).ToString("X2"), StringComparison.OrdinalIgnoreCase)
                    && fields[3].Equals(_firstValue, StringComparison.OrdinalIgnoreCase))
                    for (int i = _address; i < _address + _count; i++) if (!_received[i]) { _received[i] = true; BytesRead++; }
                // A response that matches the pattern clears the pending write whether or not its
                // fields agreed.
                _address = -1;
            }
            else if (line.Contains("NO_RESPONSE", StringComparison.OrdinalIgnoreCase)
                || line.Contains("CMD RESET", StringComparison.OrdinalIgnoreCase)
                || line.StartsWith("Reset", StringComparison.OrdinalIgnoreCase)) _address = -1;
        }
    }
}
