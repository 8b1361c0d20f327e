/*
 * Splits streamed output into lines, carrying an unfinished line in _line across Append calls and
 * returning only completed lines, each ending in '\n'. Flush returns the leftover partial line
 * without a newline. Each emitted line passes through Sanitize, which may replace it.
 */
using System;
using System.Text;
using App.Text;

namespace LANVIVIO.Kombajn.Services
{
    /// <summary>
    /// Splits tool output into lines, folding carriage-return redraws, and replaces
    /// recognised event and progress lines with fixed text.
    /// </summary>
    internal sealed class CcmDisplayLog
    {
        private readonly StringBuilder _line = new();
        /// <summary>
        /// Remembers a trailing '\r' across chunks, so a CRLF split between two Append calls still
        /// counts as one break.
        /// </summary>
        private bool _previousCr;

        public string Append(string chunk)
        {
            var result = new StringBuilder();
            foreach (char value in chunk)
            {
                if (value is '\n' or '\r')
                {
                    // "a\r\nb\n" gives "a\n" then "b\n": the '\n' right after '\r' is skipped. A
                    // lone '\r' also ends a line, and "\r\r" yields an empty second line.
                    if (value != '\n' || !_previousCr)
                    {
                        result.Append(Sanitize(_line.ToString())).Append('\n');
                        _line.Clear();
                    }
                    _previousCr = value == '\r';
                    continue;
                }
                _previousCr = false;
                _line.Append(value);
            }
            return result.ToString();
        }

        public string Flush()
        {
            string result = Sanitize(_line.ToString());
            _line.Clear();
            return result;
        }

        private static string Sanitize(string line)
        {
            string trimmed = line.TrimStart();
            // Leading whitespace and case are ignored when matching. A matching line is replaced
            // entirely by fixed text, dropping whatever follows the prefix.
            if (trimmed.StartsWith(StringTable.aet(), StringComparison.OrdinalIgnoreCase))
                return StringTable.aet();
            if (trimmed.StartsWith(StringTable.aeU(), StringComparison.OrdinalIgnoreCase))
                return StringTable.aeu();
            return line;
        }
    }
}
