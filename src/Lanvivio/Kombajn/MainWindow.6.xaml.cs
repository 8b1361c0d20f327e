/*
 * Turns the selected profile and a measurement group number into four display labels and four
 * range strings, fills three panels of name cells, and splits measurement text into a value and a
 * unit. It also drops repeated measurement lines from a streamed log, picks the read and
 * diagnostic commands for the profile and port kind, sets button states from the session flags,
 * and merges CSV segment files into one file. Most methods branch first on _selectedProfile.
 * FilterRepeatedMeasurementLines keeps an unfinished line in a buffer between calls, so chunks
 * must be passed to it in arrival order.
 */
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using LANVIVIO.Kombajn.Services;
using S = App.Text.StringTable;

namespace LANVIVIO.Kombajn;

public partial class MainWindow : Window
{
    /// <summary>
    /// Tests the profiles in order and returns on the first match. Every branch returns exactly
    /// four entries, so callers can index positions 0 to 3 without a length check. A group with no
    /// entry in the chosen branch gets the four default labels.
    /// </summary>
    private string[] MeasurementLabels(int group)
    {
        // This profile has its own labels only for groups 1, 3, 8 and 11;
        // RefreshCp34MeasurementNames shows name cells for exactly these groups.
        if (_selectedProfile == S.ProfilePgt05_6())
            return group switch
            {
                1 => [S.SB449BC(), S.SY262AB(), S.SN229AD(), S.SC382EA()],
                3 => [S.SB550AB(), S.SB008AA(), S.SB010AA(), S.SY262AF()],
                8 => [S.SB550AB(), S.SA783AA(), S.SA695AB(), S.SA541AA()],
                11 => [S.SB550AB(), S.SN230AA(), S.SN252AC(), S.SN253AA()],
                _ => [S.LabelDefault1(), S.LabelDefault2(), S.LabelDefault3(), S.LabelDefault4()]
            };
        // These two profiles get the default labels whatever the group.
        if (_selectedProfile == S.ProfilePgt01_2() || _selectedProfile == S.ProfileFox())
            return [S.LabelDefault1(), S.LabelDefault2(), S.LabelDefault3(), S.LabelDefault4()];
        // This profile has no entry for group 1, so group 1 falls through to the default labels.
        if (_selectedProfile == S.ProfileKl01())
            return group switch
            {
                3 => [S.SB550AB(), S.SB127AA(), S.SB127AC(), S.SY262AF()],
                8 => [S.SB550AB(), S.SB128AA(), S.SB128AD(), S.SB128AG()],
                11 => [S.SB550AB(), S.SB006AA(), S.SB007AG(), S.SB007AD()],
                _ => [S.LabelDefault1(), S.LabelDefault2(), S.LabelDefault3(), S.LabelDefault4()]
            };

        // Any other profile uses this general table. Groups 16 and 30 to 33 fill their unused
        // positions with NoValue, and group 8 mixes default labels into positions 2 and 4.
        return group switch
        {
            1 => [S.SB550AB(), S.MeasurementLabel01(), S.MeasurementLabel02(), S.MeasurementLabel03()],
            2 => [S.SB550AB(), S.MeasurementLabel04(), S.MeasurementLabel05(), S.MeasurementLabel06()],
            3 => [S.SB550AB(), S.MeasurementLabel06(), S.MeasurementLabel07(), S.MeasurementLabel08()],
            4 => [S.SB550AB(), S.MeasurementLabel09(), S.MeasurementLabel01(), S.MeasurementLabel10()],
            5 => [S.SB550AB(), S.MeasurementLabel04(), S.MeasurementLabel11(), S.MeasurementLabel12()],
            6 => [S.SB550AB(), S.MeasurementLabel04(), S.MeasurementLabel10(), S.MeasurementLabel13()],
            8 => [S.MeasurementLabel14(), S.LabelDefault2(), S.MeasurementLabel15(), S.LabelDefault4()],
            10 => [S.SB550AB(), S.MeasurementLabel04(), S.MeasurementLabel07(), S.MeasurementLabel08()],
            11 => [S.SB550AB(), S.MeasurementLabel01(), S.MeasurementLabel10(), S.MeasurementLabel08()],
            14 => [S.SB550AB(), S.MeasurementLabel04(), S.MeasurementLabel16(), S.MeasurementLabel17()],
            15 => [S.MeasurementLabel18(), S.MeasurementLabel19(), S.MeasurementLabel20(), S.MeasurementLabel17()],
            16 => [S.MeasurementLabel21(), S.NoValue(), S.NoValue(), S.MeasurementLabel17()],
            18 => [S.MeasurementLabel22(), S.MeasurementLabel23(), S.MeasurementLabel24(), S.MeasurementLabel25()],
            20 => [S.MeasurementLabel26(), S.MeasurementLabel27(), S.MeasurementLabel28(), S.MeasurementLabel29()],
            22 => [S.SB550AB(), S.MeasurementLabel04(), S.MeasurementLabel26(), S.MeasurementLabel27()],
            23 => [S.SB550AB(), S.MeasurementLabel04(), S.MeasurementLabel28(), S.MeasurementLabel29()],
            26 => [S.MeasurementLabel30(), S.MeasurementLabel31(), S.MeasurementLabel32(), S.MeasurementLabel33()],
            28 => [S.SB550AB(), S.MeasurementLabel04(), S.MeasurementLabel01(), S.MeasurementLabel34()],
            30 => [S.MeasurementLabel35(), S.MeasurementLabel36(), S.NoValue(), S.NoValue()],
            31 => [S.MeasurementLabel37(), S.MeasurementLabel38(), S.NoValue(), S.NoValue()],
            32 => [S.MeasurementLabel39(), S.MeasurementLabel40(), S.NoValue(), S.NoValue()],
            33 => [S.MeasurementLabel41(), S.MeasurementLabel42(), S.NoValue(), S.NoValue()],
            34 => [S.SB550AB(), S.MeasurementLabel43(), S.MeasurementLabel44(), S.MeasurementLabel45()],
            114 => [S.MeasurementLabel46(), S.MeasurementLabel47(), S.MeasurementLabel48(), S.MeasurementLabel49()],
            115 => [S.SB550AB(), S.MeasurementLabel04(), S.MeasurementLabel50(), S.MeasurementLabel51()],
            117 => [S.SB550AB(), S.MeasurementLabel52(), S.MeasurementLabel07(), S.MeasurementLabel50()],
            118 => [S.SB550AB(), S.MeasurementLabel10(), S.MeasurementLabel49(), S.MeasurementLabel51()],
            _ => [S.LabelDefault1(), S.LabelDefault2(), S.LabelDefault3(), S.LabelDefault4()]
        };
    }

    /// <summary>
    /// Each of the three panels takes its group from selectedGroups when that array has exactly
    /// three entries; otherwise it parses the panel's text box. The name cells are shown only under
    /// the ProfilePgt05_6 profile.
    /// </summary>
    private void RefreshCp34MeasurementNames(int[]? selectedGroups = null)
    {
        // Does nothing unless exactly three panels of name cells exist. The inner loop also needs
        // at least four cells per panel.
        if (_measurementNameCells.Length != 3) return;
        var boxes = new[] { Group1Box, Group2Box, Group3Box };
        var labels = new[] { Group1Label, Group2Label, Group3Label };
        for (var panel = 0; panel < 3; panel++)
        {
            // With selectedGroups {3, 8, 99}, the third panel gets 99 and its cells are hidden. A
            // two-entry array is ignored and all three panels read their boxes. Box text that
            // doesn't parse gives -1, which also hides the cells.
            var group = selectedGroups is { Length: 3 } ? selectedGroups[panel] : int.TryParse(boxes[panel].Text.Trim(), out var typed) ? typed : -1;
            var hasNames = _selectedProfile == S.ProfilePgt05_6() && group is 1 or 3 or 8 or 11;
            // The empty array is never indexed, because every use below is guarded by hasNames.
            var names = hasNames ? MeasurementLabels(group) : [];
            for (var value = 0; value < 4; value++)
            {
                var cell = _measurementNameCells[panel][value];
                // Hidden cells still get NoValue text and lose their tooltip, so no stale name
                // stays behind.
                cell.Text = hasNames ? names[value] : S.NoValue();
                cell.ToolTip = hasNames ? names[value] : null;
                cell.Visibility = hasNames ? Visibility.Visible : Visibility.Collapsed;
            }
            // hasNames limits group to 1, 3, 8 or 11, so the default arm applies only to group 11.
            labels[panel].ToolTip = hasNames
                ? group switch { 1 => S.TooltipMeasurementGroup1(), 3 => S.TooltipMeasurementGroup3(), 8 => S.TooltipMeasurementGroup8(), _ => S.TooltipMeasurementGroupStarter() }
                : null;
        }
    }

    /// <summary>
    /// Position i of the result belongs to position i of MeasurementLabels for the same profile and
    /// group. The three listed profiles always get four NoValue entries. In the general table,
    /// groups 8 and 30 have labels but no entry here, so they get four NoValue ranges.
    /// </summary>
    private string[] MeasurementRanges(int group)
    {
        if (_selectedProfile == S.ProfilePgt05_6() || _selectedProfile == S.ProfilePgt01_2())
            return [S.NoValue(), S.NoValue(), S.NoValue(), S.NoValue()];
        if (_selectedProfile == S.ProfileFox())
            return [S.NoValue(), S.NoValue(), S.NoValue(), S.NoValue()];
        if (_selectedProfile == S.ProfileKl01())
            return group switch
            {
                3 => [S.MeasurementRange01(), S.MeasurementRange02(), S.MeasurementRange03(), S.MeasurementRange04()],
                8 => [S.MeasurementRange05(), S.MeasurementRange06(), S.MeasurementRange07(), S.MeasurementRange08()],
                11 => [S.MeasurementRange05(), S.MeasurementRange09(), S.MeasurementRange10(), S.MeasurementRange11()],
                _ => [S.NoValue(), S.NoValue(), S.NoValue(), S.NoValue()]
            };
        return group switch
        {
            1 => [S.MeasurementRange12(), S.MeasurementRange13(), S.MeasurementRange14(), S.MeasurementRange15()],
            2 => [S.MeasurementRange12(), S.NoValue(), S.NoValue(), S.MeasurementRange16()],
            3 => [S.MeasurementRange17(), S.MeasurementRange18(), S.MeasurementRange19(), S.MeasurementRange20()],
            4 => [S.MeasurementRange17(), S.MeasurementRange21(), S.MeasurementRange13(), S.MeasurementRange22()],
            5 => [S.MeasurementRange17(), S.MeasurementRange19(), S.MeasurementRange23(), S.MeasurementRange24()],
            6 => [S.MeasurementRange17(), S.MeasurementRange19(), S.MeasurementRange22(), S.MeasurementRange25()],
            10 => [S.MeasurementRange17(), S.MeasurementRange19(), S.MeasurementRange19(), S.MeasurementRange20()],
            11 => [S.MeasurementRange17(), S.MeasurementRange22(), S.MeasurementRange22(), S.MeasurementRange20()],
            14 => [S.MeasurementRange17(), S.MeasurementRange19(), S.MeasurementRange26(), S.MeasurementRange27()],
            15 => [S.MeasurementRange26(), S.MeasurementRange26(), S.MeasurementRange26(), S.MeasurementRange27()],
            16 => [S.MeasurementRange26(), S.NoValue(), S.NoValue(), S.MeasurementRange27()],
            18 => [S.MeasurementRange28(), S.MeasurementRange28(), S.MeasurementRange28(), S.MeasurementRange28()],
            20 => [S.MeasurementRange29(), S.MeasurementRange29(), S.MeasurementRange29(), S.MeasurementRange29()],
            22 => [S.MeasurementRange17(), S.MeasurementRange19(), S.MeasurementRange29(), S.MeasurementRange29()],
            23 => [S.MeasurementRange17(), S.MeasurementRange19(), S.MeasurementRange29(), S.MeasurementRange29()],
            26 => [S.MeasurementRange30(), S.MeasurementRange30(), S.MeasurementRange30(), S.MeasurementRange30()],
            28 => [S.MeasurementRange17(), S.MeasurementRange19(), S.MeasurementRange13(), S.MeasurementRange31()],
            31 => [S.MeasurementRange32(), S.MeasurementRange32(), S.NoValue(), S.NoValue()],
            32 => [S.MeasurementRange33(), S.MeasurementRange33(), S.NoValue(), S.NoValue()],
            33 => [S.MeasurementRange33(), S.MeasurementRange32(), S.NoValue(), S.NoValue()],
            34 => [S.MeasurementRange17(), S.NoValue(), S.NoValue(), S.MeasurementRange31()],
            114 => [S.MeasurementRange19(), S.MeasurementRange19(), S.MeasurementRange19(), S.MeasurementRange19()],
            115 => [S.MeasurementRange17(), S.MeasurementRange19(), S.MeasurementRange34(), S.MeasurementRange34()],
            117 => [S.MeasurementRange17(), S.MeasurementRange19(), S.MeasurementRange19(), S.MeasurementRange34()],
            118 => [S.MeasurementRange17(), S.MeasurementRange22(), S.MeasurementRange19(), S.MeasurementRange34()],
            _ => [S.NoValue(), S.NoValue(), S.NoValue(), S.NoValue()]
        };
    }

    /// <summary>
    /// On a match, the value group has its decimal comma turned into a dot, so "12,5" becomes
    /// "12.5", and the unit is trimmed. On no match, text equal to MissingValueText gives an empty
    /// value; any other text comes back unchanged as the value. In both cases the unit is empty.
    /// That equality test uses the untrimmed text.
    /// </summary>
    private static (string Value, string Unit) SplitMeasurementValue(string text)
    {
        var match = Regex.Match(text.Trim(), S.Rx02789());
        return !match.Success
            ? (text == S.MissingValueText() ? string.Empty : text, string.Empty)
            : (match.Groups[S.ValueGroupName()].Value.Replace(',', '.'), match.Groups[S.UnitGroupName()].Value.Trim());
    }

    /// <summary>
    /// Appends the chunk to the buffer and returns only the complete lines in it. For example, the
    /// chunk "A\nB" returns A plus a newline and leaves "B" in the buffer until a later chunk
    /// brings a '\n'. Output lines end with AppendLine's newline, whatever the input used.
    /// </summary>
    private string FilterRepeatedMeasurementLines(string chunk)
    {
        _measurementDisplayLineBuffer.Append(chunk);
        var displayed = new StringBuilder();
        while (true)
        {
            // The buffer is re-read on every pass because Remove shifts its contents.
            var buffer = _measurementDisplayLineBuffer.ToString();
            var lineEnd = buffer.IndexOf('\n');
            if (lineEnd < 0) break;

            // Removes a trailing '\r' so that CRLF input doesn't leave a carriage return in the
            // shown line.
            var line = buffer[..lineEnd].TrimEnd('\r');
            _measurementDisplayLineBuffer.Remove(0, lineEnd + 1);
            var match = MeasurementPattern.Match(line.Trim());
            // A measurement line is skipped when its group number is already in
            // _measurementGroupsShownInLog, so only the first line for each group passes. This
            // method never clears that set. Lines that don't match the pattern, or whose group
            // number doesn't parse, are always shown.
            if (match.Success && int.TryParse(match.Groups[S.GroupNumberGroupName()].Value, out var group) && !_measurementGroupsShownInLog.Add(group))
                continue;
            displayed.AppendLine(line);
        }
        return displayed.ToString();
    }

    /// <summary>
    /// Wraps the value in CsvQuote and replaces each inner CsvQuote with CsvEscapedQuote when it
    /// contains a comma, a '"', a CR or an LF. Any other value is returned unchanged.
    /// </summary>
    private static string CsvField(string value) =>
        value.Contains(',') || value.Contains('"') || value.Contains('\n') || value.Contains('\r')
            ? S.CsvQuote() + value.Replace(S.CsvQuote(), S.CsvEscapedQuote()) + S.CsvQuote()
            : value;

    /// <summary>
    /// The order of checks decides the command. ProfilePgt05_6 on a hex port depends on the turbo
    /// checkbox, ProfilePgt01_2 on a hex port has a fixed command, and both profiles on other ports
    /// share Cmd02860. ProfileTurbo with the checkbox ticked gets Cmd02861. Everything else gets
    /// Cmd02862. IsChecked == true treats an indeterminate checkbox as unticked.
    /// </summary>
    private string MeasurementReadCommand()
    {
        if (_selectedProfile == S.ProfilePgt05_6() && SelectedPortIsHex())
        {
            return MeasurementTurboCheckBox.IsChecked == true
                ? S.Cmd02857()
                : S.Cmd02858();
        }

        if (_selectedProfile == S.ProfilePgt01_2() && SelectedPortIsHex())
            return S.Cmd02859();

        return _selectedProfile == S.ProfilePgt01_2() || _selectedProfile == S.ProfilePgt05_6()
            ? S.Cmd02860()
            : _selectedProfile == S.ProfileTurbo() && MeasurementTurboCheckBox.IsChecked == true
                ? S.Cmd02861()
                : S.Cmd02862();
    }

    private void UpdateMeasurementControls()
    {
        // MeasurementReadCommand reads this checkbox, so it is locked while the worker runs, while
        // a log is active or while a CSV writer is open.
        MeasurementTurboCheckBox.IsEnabled = !_measurementWorkerRunning && !_measurementLogActive && _measurementCsvWriter == null;
        MeasurementStartButton.IsEnabled = !_measurementRestartRequested;
        MeasurementStartButton.Content = _measurementWorkerRunning ? S.StringAt831() : S.Btn00010();
        // Stays enabled during a paused log, so the same button can resume logging.
        MeasurementLogStartButton.IsEnabled = !_measurementLogActive || _measurementLogPaused;
        MeasurementPauseButton.IsEnabled = _measurementLogActive && !_measurementLogPaused;
        MeasurementStopButton.IsEnabled = _measurementLogActive || _measurementCsvWriter != null;
        MeasurementCsvButton.IsEnabled = true;
        // The group checkboxes, the group boxes and any Grid directly holding a box are locked for
        // the whole log or CSV session, so the group selection can't change mid-recording.
        var settingsEditable = !_measurementLogActive && _measurementCsvWriter == null;
        foreach (var check in new[] { Group1Enabled, Group2Enabled, Group3Enabled }) check.IsEnabled = settingsEditable;
        foreach (var box in new[] { Group1Box, Group2Box, Group3Box })
        {
            box.IsEnabled = settingsEditable;
            if (box.Parent is Grid group)
                group.IsEnabled = settingsEditable;
        }
    }

    private void UpdateMeasurementStatus()
    {
        // The status line joins a worker part and a log part. When a log is active, the progress
        // area is refreshed as well.
        var worker = _measurementWorkerRunning ? S.KcmContinuousReading() : S.MeasureannouncementMessage();
        var log = !_measurementLogActive
            ? S.NeverMsg()
            : _measurementLogPaused ? S.QuestionMark() : S.I_running();
        MeasurementStatusText.Text = worker + S.StatusSeparator() + log;
        if (_measurementLogActive) UpdateMeasurementOperationProgress();
    }

    /// <summary>
    /// _measurementLogStartedAt holds an Environment.TickCount64 stamp in milliseconds, and zero
    /// means no log has started. Math.Max keeps the elapsed time from going negative.
    /// </summary>
    private TimeSpan MeasurementLogElapsed() =>
        _measurementLogStartedAt == 0 ? TimeSpan.Zero : TimeSpan.FromMilliseconds(Math.Max(0, Environment.TickCount64 - _measurementLogStartedAt));

    /// <summary>
    /// Hours come from TotalHours rather than Hours, so they don't wrap at a day. For example,
    /// 93,784 seconds gives hours 26, minutes 3 and seconds 4, not hours 2.
    /// </summary>
    private static string FormatLogElapsed(TimeSpan elapsed) =>
        ((int)elapsed.TotalHours).ToString(S.TwoDigitFormat()) + S.TimeSeparator()
        + elapsed.Minutes.ToString(S.TwoDigitFormat()) + S.TimeSeparator()
        + elapsed.Seconds.ToString(S.TwoDigitFormat());

    /// <summary>
    /// The bar is set to indeterminate because a log has no known end. Elapsed time is shown both
    /// in ProgressText and after the status label in OperationText.
    /// </summary>
    private void UpdateMeasurementOperationProgress()
    {
        if (!_measurementLogActive) return;
        var elapsed = FormatLogElapsed(MeasurementLogElapsed());
        OperationProgress.IsIndeterminate = true;
        ProgressText.Text = elapsed;
        OperationText.Text = (_measurementLogPaused ? S.MeasureReadyStatus() : S.MeasureStatus()) + S.ColonSpace() + elapsed;
    }

    /// <summary>
    /// Used by ResetMeasurementSession with both flags false to bring the controls back to idle.
    /// While running or paused, the CSV button and the group boxes stay locked.
    /// </summary>
    private void SetMeasurementControls(bool running = false, bool paused = false)
    {
        MeasurementStartButton.IsEnabled = !running;
        MeasurementStartButton.Content = paused ? S.StringAt848() : S.StringAt505();
        MeasurementPauseButton.IsEnabled = running;
        MeasurementStopButton.IsEnabled = running || paused;
        MeasurementCsvButton.IsEnabled = !running && !paused;
        Group1Box.IsEnabled = Group2Box.IsEnabled = Group3Box.IsEnabled = !running && !paused;
    }

    /// <summary>
    /// The first existing segment is copied whole. Each later segment drops its first six lines,
    /// which are treated as a header repeated in every segment. For example, segments of 10 and 8
    /// lines merge into 10 + 2 = 12 lines, and a later segment of six lines or fewer adds nothing.
    /// </summary>
    private async Task FinalizeMeasurementCsvAsync()
    {
        var written = false;
        try
        {
            // With no destination chosen, the segment files stay in the temporary folder.
            if (_measurementCsvDestination == null) return;
            var merged = new List<string>();
            var first = true;
            // Segment paths whose files no longer exist are skipped without error.
            foreach (var segment in _measurementCsvSegments.Where(File.Exists))
            {
                var lines = await File.ReadAllLinesAsync(segment);
                if (first)
                {
                    merged.AddRange(lines);
                    first = false;
                }
                else if (lines.Length > 6)
                    merged.AddRange(lines.Skip(6));
            }
            // When no lines were gathered, no destination file is written, but written is still
            // set below, so the segments are deleted.
            if (merged.Count > 0)
            {
                // Writes UTF-8 without a byte-order mark.
                await File.WriteAllLinesAsync(_measurementCsvDestination, merged, new UTF8Encoding(false));
                AppendLog(S.Log00739(), S.Log00740() + Path.GetFileName(_measurementCsvDestination));
            }
            written = true;
        }
        catch (Exception ex)
        {
            // Any read or write error is logged and shown in a message box. written stays false,
            // so the segment files are kept.
            AppendLog(S.Log00741(), S.Log00462() + ex.Message);
            LocalizedMessageBox.Show(this, ex.Message, S.Title0001(), MessageBoxButton.OK, MessageBoxImage.Error);
        }
        finally
        {
            // Segment files are deleted only once their lines are in the destination file; after a
            // failed merge or write they stay in the temporary folder. The list is cleared either
            // way.
            if (written)
                foreach (var segment in _measurementCsvSegments)
                    try { if (File.Exists(segment)) File.Delete(segment); } catch { }
            _measurementCsvSegments.Clear();
        }
    }

    /// <summary>
    /// Clears the session flags, returns the buttons to idle through SetMeasurementControls and
    /// drops the CSV destination. A later FinalizeMeasurementCsvAsync therefore returns early until
    /// a new destination is chosen.
    /// </summary>
    private void ResetMeasurementSession(string status)
    {
        _measurementActive = false;
        _measurementPaused = false;
        _measurementPauseRequested = false;
        _measurementStopRequested = false;
        MeasurementStatusText.Text = status;
        SetMeasurementControls(false, false);
        _measurementCsvDestination = null;
        MeasurementCsvText.Text = S.Log00582();
        StatusText.Text = S.StringAt813();
    }

    private void Cancel_Click(object sender, RoutedEventArgs e)
    {
        // The flag is set before the runner is stopped. The token is cancelled through ?. because
        // no operation may be running.
        _moduleCancelled = true;
        _runner.Stop();
        _operationCancellation?.Cancel();
    }

    /// <summary>
    /// Clears both the stored presentation log and the visible text box.
    /// </summary>
    private void ClearLog_Click(object sender, RoutedEventArgs e) { _presentationLog.Clear(); LogBox.Clear(); }

    /// <summary>
    /// Reads the text through CopyLogTo and returns early on an empty log. The button is disabled
    /// during the awaited copy so clicks can't overlap, and the finally block always re-enables it.
    /// </summary>
    private async void CopyLog_Click(object sender, RoutedEventArgs e)
    {
        string? text = null;
        CopyLogTo(value => text = value);
        if (text == null) return;
        if (sender is Button button) button.IsEnabled = false;
        try
        {
            await LogClipboardService.CopyAsync(new System.Windows.Interop.WindowInteropHelper(this).Handle, text);
        }
        catch (System.ComponentModel.Win32Exception)
        {
            LocalizedMessageBox.Show(this, S.Log00732(), S.HelpTitle(), MessageBoxButton.OK, MessageBoxImage.Warning);
        }
        catch (System.Runtime.InteropServices.ExternalException)
        {
            LocalizedMessageBox.Show(this, S.Msg02443(), S.HelpTitle(), MessageBoxButton.OK, MessageBoxImage.Warning);
        }
        finally
        {
            if (sender is Button restored) restored.IsEnabled = true;
        }
    }

    /// <summary>
    /// The callback runs only for non-empty text, so CopyLog_Click reads a null result as an empty
    /// log.
    /// </summary>
    private void CopyLogTo(Action<string> writeClipboard)
    {
        if (LogBox.Text.Length > 0) writeClipboard(LogBox.Text);
    }

    /// <summary>
    /// Returns an empty string when nothing is selected or the item is not a SerialPortInfo.
    /// </summary>
    private string SelectedPort() => (PortCombo.SelectedItem as SerialPortInfo)?.PortName ?? string.Empty;
    private bool SelectedPortIsHex() => PortCombo.SelectedItem is SerialPortInfo { IsHex: true };
    /// <summary>
    /// Falls back to S.Log035() when nothing is selected or the item has no content.
    /// </summary>
    private string SelectedBaud() => (BaudCombo.SelectedItem as ComboBoxItem)?.Content?.ToString() ?? S.Log035();
    /// <summary>
    /// Reads the item's Tag, not its Content, and falls back to S.Log00001(). That fallback is the
    /// address ResolveDiagnosticCommand compares against.
    /// </summary>
    private string SelectedAddress() => (AddressCombo.SelectedItem as ComboBoxItem)?.Tag?.ToString() ?? S.Log00001();

    /// <summary>
    /// Translates four diagnostic commands into profile-specific forms only when the address equals
    /// S.Log00001() and the profile is ProfilePgt05_6 or ProfilePgt01_2. Each has a hex-port and a
    /// non-hex variant. Any other profile, address or command is returned unchanged.
    /// </summary>
    private string ResolveDiagnosticCommand(string command, string address)
    {
        if (_selectedProfile == S.ProfilePgt05_6() && address == S.Log00001() && SelectedPortIsHex())
            return command switch
            {
                _ when command == S.Log00051() => S.Cmd00062(),
                _ when command == S.Cmd00372() => S.Cmd00530(),
                _ when command == S.Cmd01616() => S.Cmd00502(),
                _ when command == S.Cmd01172() => S.Cmd00688(),
                _ => command
            };
        if (_selectedProfile == S.ProfilePgt05_6() && address == S.Log00001())
            return command switch
            {
                _ when command == S.Log00051() => S.Cmd00066(),
                _ when command == S.Cmd00372() => S.Cmd00531(),
                _ when command == S.Cmd01616() => S.Cmd00529(),
                _ when command == S.Cmd01172() => S.Cmd00687(),
                _ => command
            };
        if (_selectedProfile != S.ProfilePgt01_2() || address != S.Log00001())
            return command;

        var hex = SelectedPortIsHex();
        return command switch
        {
            _ when command == S.Log00051() && hex => S.Cmd00071(),
            _ when command == S.Log00051() => S.Cmd00080(),
            _ when command == S.Cmd00372() && hex => S.Cmd00221(),
            _ when command == S.Cmd00372() => S.Cmd00225(),
            _ when command == S.Cmd01616() && hex => S.Cmd00467(),
            _ when command == S.Cmd01616() => S.Cmd00528(),
            _ when command == S.Cmd01172() && hex => S.Cmd00684(),
            _ when command == S.Cmd01172() => S.Cmd00686(),
            _ => command
        };
    }

    /// <summary>
    /// Gives display text for the untranslated command strings and some read commands. A translated
    /// variant from ResolveDiagnosticCommand, a read command not listed, or null all get
    /// S.Log00007().
    /// </summary>
    private static string FriendlyCommand(string? command) => command switch
    {
        _ when command == S.Log00051() => S.StringAt1049(),
        _ when command == S.Cmd00372() => S.StringAt1055(),
        _ when command == S.Cmd01616() => S.Log01186(),
        _ when command == S.Cmd02862() => S.Log00536(),
        _ when command == S.Cmd02864() => S.Log01188(),
        _ when command == S.Cmd02863() => S.Log01189(),
        _ when command == S.Cmd02865() => S.Log01191(),
        _ when command == S.Cmd02866() => S.Log01192(),
        _ => S.Log00007()
    };
}
