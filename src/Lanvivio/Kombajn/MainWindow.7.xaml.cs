/*
 * Turns raw ECU identification output into the window's identification fields and writes
 * timestamped log lines. PresentIdentification splits the text into lines, picks the Main, Coding,
 * Protocol and status lines, fills the text blocks, and stores the description, first token and
 * software token in fields. FormatIdentificationCoding sets the decimal separator from the
 * language combo selection. AppendLog formats a line and passes it to AppendPresentedLog, which
 * keeps the raw text in _presentationLog and shows a phrase-replaced version in LogBox.
 */
using System;
using System.Linq;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using LANVIVIO.Kombajn.Services;
using Microsoft.Win32;
using Lanvivio.Mobile;

namespace LANVIVIO.Kombajn
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Applies the replacements one after another, case-insensitively, then passes the result
        /// through UiLanguage.Text, so an earlier replacement can change text that a later pattern
        /// would otherwise match.
        /// </summary>
        private static string FriendlyOutput(string value)
            => UiLanguage.Text(value
                .Replace("aenEngine job failed", "Identyfikacja nie powiodła się", StringComparison.OrdinalIgnoreCase)
                .Replace("aenMessbereitschaft des Steuergeräts prüfen", "Sprawdź gotowość komunikacji sterownika", StringComparison.OrdinalIgnoreCase)
                .Replace("Steuergeräteseitiger Überprüfungs- oder Systemfehler 0009", "Nie udało się sprawdzić gotowości sterownika", StringComparison.OrdinalIgnoreCase)
                .Replace("compatible backup", "kompatybilną kopię bezpieczeństwa", StringComparison.OrdinalIgnoreCase)
                .Replace("checksums", "kontrolę poprawności", StringComparison.OrdinalIgnoreCase)
                .Replace("approval means", "potwierdzać", StringComparison.OrdinalIgnoreCase)
                .Replace("software must only be executed if combined with the original backup", "można używać tylko z oryginalną kopią bezpieczeństwa", StringComparison.OrdinalIgnoreCase)
                .Replace("All functions are used at your own risk", "Używasz wszystkich funkcji na własną odpowiedzialność", StringComparison.OrdinalIgnoreCase)
                .Replace("When combining the software with a mapping it is required to use a compatible bootblock", "Łącząc program z mapą należy używać zgodnego bootka", StringComparison.OrdinalIgnoreCase));
        private void PresentIdentification(string output)
        {
            // Removing carriage returns first lets both CRLF and LF output split on '\n', and
            // dropping blank lines means every lookup below sees only trimmed content.
            var lines = output.Replace("\r", string.Empty).Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
            var main = lines.FirstOrDefault(line => line.StartsWith("Main ", StringComparison.OrdinalIgnoreCase));
            var coding = lines.FirstOrDefault(line => line.StartsWith("Coding:", StringComparison.OrdinalIgnoreCase));
            // The last Protocol line wins; when there is none, the last line containing "Neutral
            // ECU" is used instead, and null leaves "-" on screen.
            string? protocol = lines.LastOrDefault(line => line.StartsWith("Protocol:", StringComparison.OrdinalIgnoreCase))
                ?? lines.LastOrDefault(line => line.Contains("Neutral ECU", StringComparison.OrdinalIgnoreCase));
            // Without a Main line, the description, hardware and software fields keep their
            // earlier values.
            if (main is not null)
            {
                // Takes the text after the first colon; with no colon IndexOf gives -1, so the
                // slice starts at 0 and the whole line is kept, e.g. "Main X: A B" gives "A B",
                // hardware "A".
                var description = main[(main.IndexOf(':') + 1)..].Trim();
                _identifiedEcuDescription = description;
                var parts = description.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                IdentFullText.Text = description;
                IdentFullText.ToolTip = description;
                IdentHardwareText.Text = parts.FirstOrDefault() ?? description;
                IdentHardwareText.ToolTip = description;
                // Skips the hardware token and takes the first later token whose start matches one
                // of the listed patterns; with no match the display shows "-" and the stored
                // version is null.
                var software = parts.Skip(1).FirstOrDefault(token => Regex.IsMatch(token, @"^(SW\d\d|SW[A-Z]\d{2}|0[0-5]\d{2}|E[23]-|g413|g614|g715|g816|\d+-[A-Za-z0-9_.-]+-\d{3})"));
                IdentSoftwareText.Text = software ?? "-";
                _identifiedEcuNumber = parts.FirstOrDefault();
                _identifiedSoftwareVersion = software;
            }
            IdentCodingText.Text = FormatIdentificationCoding(coding);
            IdentCodingText.ToolTip = coding;
            IdentProtocolText.Text = protocol is null
                ? "-"
                : protocol.Replace("Neutral ECU", string.Empty, StringComparison.OrdinalIgnoreCase)
                    .Replace("Protocol:", string.Empty, StringComparison.OrdinalIgnoreCase)
                    .Trim();
            var status = lines.Where(line =>
                line.StartsWith("Brain ", StringComparison.OrdinalIgnoreCase)
                || line.StartsWith("Logical ", StringComparison.OrdinalIgnoreCase)
                || line.Equals("PIF", StringComparison.OrdinalIgnoreCase)
                || line.Equals("Code", StringComparison.OrdinalIgnoreCase)
                || line.Equals("AVG", StringComparison.OrdinalIgnoreCase)
                || line.StartsWith("SYSTAB", StringComparison.OrdinalIgnoreCase))
                .ToArray();
            // For this profile the text comes from regex matches over the whole output rather than
            // the collected lines, and both Brain and Logical SW Index must match or "-" is shown.
            if (_selectedProfile == "EDC16C34")
            {
                var brain = Regex.Match(output, @"Brain\s*:\s*(\w+)");
                var logical = Regex.Match(output, @"Logical SW Index:\s*(\d+)");
                IdentEdc16StatusText.Text = brain.Success && logical.Success ? AppLanguage.IsEnglish ? $"Brain {brain.Groups[1].Value}; Logical SW Index {logical.Groups[1].Value}; PIF/Code/AVG OK." : $"Brain {brain.Groups[1].Value}; indeks Logical SW {logical.Groups[1].Value}; PIF/Code/AVG OK." : "-";
                return;
            }
            IdentEdc16StatusText.Text = status.Length == 0 ? "-" : string.Join(Environment.NewLine, status);
        }
        private string FormatIdentificationCoding(string? coding)
        {
            if (string.IsNullOrWhiteSpace(coding)) return "-";
            // Index 1 selects '.', any other index ','; only whole whitespace-separated numbers
            // change, so "1.5" becomes "1,5" when the index isn't 1.
            var d = LanguageCombo.SelectedIndex == 1 ? "." : ",";
            var value = Regex.Replace(coding.Trim(), @"(?<=^|\s)-?[0-9]+(?:[.,][0-9]+)?(?=\s|$)", match => match.Value.Replace(".", d).Replace(",", d), RegexOptions.IgnoreCase);
            // These fixed-text replacements run after the separator change and match
            // case-insensitively.
            return value.Replace("0 W / 0 LPM / 0 C", "0 J / 0 LPM / 0 C", StringComparison.OrdinalIgnoreCase)
                .Replace("0 W/ / 0 LPM / 0 C", "0 J / 0 LPM / 0 C", StringComparison.OrdinalIgnoreCase)
                .Replace("P = Const", "P = const.", StringComparison.OrdinalIgnoreCase)
                .Replace("R = Const", "R = const.", StringComparison.OrdinalIgnoreCase);
        }
        private void AppendLog(string level, string message)
        {
            // The level is left-aligned and padded to five characters so messages line up.
            string renderedLine =
                $"{DateTime.Now:HH:mm:ss} {level,-5} {message}{Environment.NewLine}";

            AppendPresentedLog(renderedLine);

            // Scrolling after the append keeps the newest line in view.
            LogBox.ScrollToEnd();
        }
        private void AppendPresentedLog(string text)
        {
            // The buffer keeps the untranslated text, while the box shows the FriendlyOutput
            // version.
            _presentationLog.Append(text);
            LogBox.AppendText(FriendlyOutput(text));
        }
    }
}
