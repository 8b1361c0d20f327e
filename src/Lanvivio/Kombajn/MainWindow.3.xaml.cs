/*
 * Runs the main window's diagnostic and measurement actions. Most click handlers check the
 * selected profile and whether another operation is running, then build an argument list of port,
 * speed, address and command and pass it to RunLanvivioAsync. The captured module output is then
 * parsed into a message box or a DTC results window. The stock-firmware search downloads a file
 * over HTTP, checks its size and saves it where the user chooses. Measurements run an external
 * program in a loop through _runner: group edits store pending groups and stop the runner, and the
 * loop starts again with them. The start/stop handler, the group controls and the loop share
 * _operationCancellation and the measurement flags.
 */
using System.IO;
using System.Runtime.InteropServices;
using System.Globalization;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using App.Text;
using LANVIVIO.Kombajn.Services;
using ProcessHosting;

namespace LANVIVIO.Kombajn;

public partial class MainWindow : Window
{
    private async void ExtendedIdentification_Click(object sender, RoutedEventArgs e)
    {
        // Only the two listed profiles are handled, and nothing happens while the engine is
        // running. Any other profile returns silently, with no message.
        if (!(_selectedProfile == StringTable.SC351M32() || _selectedProfile == StringTable.SC3518M048()) || EngineRunning) return;

        string title = ModuleText(StringTable.Identification(), StringTable.IdentificationTranslated()) + _selectedProfile;
        string port = SelectedPort();
        // The hex or plain identify command is chosen by the port type, and the probe below may
        // replace it.
        string command = SelectedPortIsHex() ? StringTable.PanelIdentifyHex() : StringTable.PanelIdentify();

        // For SC351M32 on a hex port, the hardware is probed on a worker thread so the UI stays
        // responsive. A first byte of 70 switches to PanelIdentifyA, and any other value keeps the
        // hex command. If the probe throws, a warning is shown and the module is never run.
        if (_selectedProfile == StringTable.SC351M32() && SelectedPortIsHex())
        {
            try
            {
                byte first = await Task.Run(() => HexHardwareProbe.Detect(port, CancellationToken.None));
                if (first == 70) command = StringTable.PanelIdentifyA();
            }
            catch (Exception ex)
            {
                LocalizedMessageBox.Show(this, ModuleText(StringTable.OperationFailed(), StringTable.OperationFailedTranslated()) + ex.Message, title, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
        }

        // The arguments are port, protocol, address and command, in that order. A false result
        // ends the handler without a further message.
        if (!await RunLanvivioAsync([port, StringTable.ProtocolVag(), StringTable.PanelAddress(), command], title)) return;

        // Strips one marker string, splits the output into trimmed non-empty lines, and keeps only
        // lines starting with one of ten case-insensitive prefixes (long and short forms for
        // groups zero to four). If no line matches, the message box shows empty text.
        var identificationLines = ModuleOutput()
            .Replace(StringTable.StringAt502(), string.Empty)
            .Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
            .Where(line => line.StartsWith(StringTable.EzsGroupZero(), StringComparison.OrdinalIgnoreCase) ||
                           line.StartsWith(StringTable.EzsGroupZeroShort(), StringComparison.OrdinalIgnoreCase) ||
                           line.StartsWith(StringTable.EzsGroupOne(), StringComparison.OrdinalIgnoreCase) ||
                           line.StartsWith(StringTable.EzsGroupOneShort(), StringComparison.OrdinalIgnoreCase) ||
                           line.StartsWith(StringTable.EzsGroupTwo(), StringComparison.OrdinalIgnoreCase) ||
                           line.StartsWith(StringTable.EzsGroupTwoShort(), StringComparison.OrdinalIgnoreCase) ||
                           line.StartsWith(StringTable.EzsGroupThree(), StringComparison.OrdinalIgnoreCase) ||
                           line.StartsWith(StringTable.EzsGroupThreeShort(), StringComparison.OrdinalIgnoreCase) ||
                           line.StartsWith(StringTable.EzsGroupFour(), StringComparison.OrdinalIgnoreCase) ||
                           line.StartsWith(StringTable.EzsGroupFourShort(), StringComparison.OrdinalIgnoreCase));
        LocalizedMessageBox.Show(this, string.Join(Environment.NewLine, identificationLines), title, MessageBoxButton.OK, MessageBoxImage.Information);
    }

    private async void CheckImmoStatus_Click(object sender, RoutedEventArgs e)
    {
        if (EngineRunning || !ProfileSupportsImmoStatus(_selectedProfile)) return;
        string port = SelectedPort();
        // A blank port ends the handler before the button is touched.
        if (string.IsNullOrWhiteSpace(port)) return;
        string title = ModuleText(StringTable.ImmoStatus(), StringTable.ImmoStatusTranslated());
        // The button is disabled for the whole run so a second click cannot start an overlapping
        // check. The finally block recomputes its state instead of simply re-enabling it.
        CheckImmoStatusButton.IsEnabled = false;
        try
        {
            // SC3518M048 uses the measure command and SC351M32 the status command, each with a hex
            // variant. Any other profile that passes ProfileSupportsImmoStatus uses read-history.
            string command = _selectedProfile == StringTable.SC3518M048()
                ? (SelectedPortIsHex() ? StringTable.PanelMeasureHex() : StringTable.PanelMeasure())
                : _selectedProfile == StringTable.SC351M32()
                    ? (SelectedPortIsHex() ? StringTable.PanelStatusHex() : StringTable.PanelStatus())
                    : StringTable.PanelReadHistory();
            // Unlike the other handlers, the speed here comes from the profile rather than the
            // baud combo, and HexConfirm is appended as a fifth argument.
            if (!await RunLanvivioAsync([port, ProfileBaudRate(_selectedProfile!), StringTable.PanelAddress(), command, StringTable.HexConfirm()], title)) return;

            string output = ModuleOutput();
            int? channel = ImmoChannelStatus.Parse(output);
            string? channelName = ImmoChannelStatus.Name(channel);
            string? ecuNumber = ReadFileName.FindIdentification(output);
            // If no ECU number is found, NoEcuNumber starts the text. If the channel did not
            // parse, EmptySummary follows the prefix. A null channel name also switches the icon
            // to a warning.
            string message = (ecuNumber is null ? StringTable.NoEcuNumber() : StringTable.Ecu() + ecuNumber + StringTable.NewLine()) +
                             (channelName ?? ModuleText(StringTable.NoChannelReply(), StringTable.NoChannelReplyTranslated())) +
                             StringTable.ChannelSeparator() +
                             ModuleText(StringTable.ChannelPrefix(), StringTable.ChannelPrefixTranslated()) +
                             (channel?.ToString() ?? StringTable.EmptySummary());
            LocalizedMessageBox.Show(this, message, title, MessageBoxButton.OK, channelName is null ? MessageBoxImage.Warning : MessageBoxImage.Information);
        }
        finally
        {
            CheckImmoStatusButton.IsEnabled = OpenProfileButton.IsEnabled && ProfileSupportsImmoStatus(_selectedProfile);
        }
    }

    private async void ReadDiagnosticAdaptation_Click(object sender, RoutedEventArgs e)
    {
        if (EngineRunning) return;

        // The trimmed text must parse as a byte. For example, "7" is accepted, while "256", "-1"
        // or an empty box show the ChannelFormat warning and stop.
        if (!byte.TryParse(DiagnosticAdaptationChannelText.Text.Trim(), out byte channel))
        {
            LocalizedMessageBox.Show(this, StringTable.ChannelFormat(), StringTable.StringAt689(), MessageBoxButton.OK, MessageBoxImage.Warning);
            return;
        }

        string address = SelectedAddress();
        // The read-history command is resolved against the selected address before it is sent.
        string diagnosticCommand = ResolveDiagnosticCommand(StringTable.PanelReadHistory(), address);
        string title = StringTable.DiagnosticAdaptation() + channel;
        // The channel is written in the invariant culture so the module always gets plain digits.
        if (!await RunLanvivioAsync([SelectedPort(), SelectedBaud(), address, diagnosticCommand, channel.ToString(CultureInfo.InvariantCulture)], title)) return;

        // Only the first match of AdaptationPattern is used. Its value comes from the named group
        // StringAt1092, and with no match the warning text is shown instead.
        var match = Regex.Match(ModuleOutput(), StringTable.AdaptationPattern());
        LocalizedMessageBox.Show(
            this,
            match.Success
                ? StringTable.Dtc() + channel + StringTable.ValueSeparator() + match.Groups[StringTable.StringAt1092()].Value
                : StringTable.DiagnosticMissing(),
            title,
            MessageBoxButton.OK,
            match.Success ? MessageBoxImage.Information : MessageBoxImage.Warning);
    }

    private async void FindStockFirmware_Click(object sender, RoutedEventArgs e)
    {
        // The search needs this one profile plus an ECU number and software version already stored
        // by an earlier identification.
        if (_selectedProfile != StringTable.SiemensMsA242v24() || _identifiedEcuNumber is null || _identifiedSoftwareVersion is null)
        {
            LocalizedMessageBox.Show(this, StringTable.SearchUnsupported(), StringTable.SearchTitle(), MessageBoxButton.OK, MessageBoxImage.Information);
            return;
        }
        // Yes selects the flash file, No selects the other result type, and Cancel stops.
        var choice = LocalizedMessageBox.Show(this, StringTable.SearchAsk(), StringTable.SearchAskTitle(), MessageBoxButton.YesNoCancel, MessageBoxImage.Question);
        if (choice == MessageBoxResult.Cancel) return;
        bool isFlash = choice == MessageBoxResult.Yes;
        string fileName = _identifiedEcuNumber + StringTable.FirmwareNameInfix() + _identifiedSoftwareVersion +
                          (isFlash ? StringTable.StringAt452() : StringTable.SearchResultExtension());
        // The file name is escaped before it is appended, so spaces or reserved characters stay
        // inside one path segment of the archive URL.
        var downloadUri = new Uri(StringTable.FirmwareArchiveUrl() + Uri.EscapeDataString(fileName));

        FindStockFirmwareButton.IsEnabled = false;
        StatusText.Text = StringTable.SearchRunning();
        AppendLog(StringTable.Search(), StringTable.SearchStart() + (isFlash ? StringTable.EepromWord() : StringTable.ResultWord()) + StringTable.SearchFor() + _identifiedEcuNumber + StringTable.Version() + _identifiedSoftwareVersion + StringTable.Dot());
        try
        {
            // With ResponseHeadersRead, the call returns once headers arrive, so the status is
            // checked before the body is read. The using statement disposes the response on every
            // exit.
            using var response = await FirmwareClient.GetAsync(downloadUri, HttpCompletionOption.ResponseHeadersRead);
            // A non-success status, such as a missing file, counts as "no result" and is not
            // treated as an error.
            if (!response.IsSuccessStatusCode)
            {
                LocalizedMessageBox.Show(this, StringTable.SearchNoResult(), StringTable.SearchNoResultTitle(), MessageBoxButton.OK, MessageBoxImage.Information);
                StatusText.Text = StringTable.HaveNot();
                return;
            }
            byte[] bytes = await response.Content.ReadAsByteArrayAsync();
            // A flash file must be exactly 524288 bytes, and any other result must be 1 to 9999
            // bytes. Throwing sends control to the catch block, which logs the error, shows it and
            // sets the failure status.
            if (isFlash && bytes.Length != 524288)
                throw new InvalidDataException(StringTable.SearchOutOfProfile() + bytes.Length.ToString(StringTable.LengthFormat()) + StringTable.Bytes());
            if (!isFlash && (bytes.Length == 0 || bytes.Length >= 10000))
                throw new InvalidDataException(StringTable.SearchEmptyResult() + bytes.Length.ToString(StringTable.LengthFormat()) + StringTable.BytesShort());

            var dialog = new LocalizedSaveFileDialog
            {
                Title = isFlash ? StringTable.SearchSaveFlash() : StringTable.SearchSaveResult(),
                Filter = isFlash ? StringTable.FilterFlash() : StringTable.FilterResult(),
                FileName = fileName,
                DefaultExt = isFlash ? StringTable.StringAt452() : StringTable.SearchResultDefaultExtension(),
                OverwritePrompt = true
            };
            // ShowDialog returns a nullable bool, so closing the dialog counts the same as Cancel
            // and the downloaded bytes are dropped.
            if (dialog.ShowDialog(this) != true)
            {
                StatusText.Text = StringTable.SearchCanceled();
                return;
            }
            await File.WriteAllBytesAsync(dialog.FileName, bytes);
            StatusText.Text = isFlash ? StringTable.SearchReadyFlash() : StringTable.SearchReady();
            LastOperationText.Text = StringTable.Last() + (isFlash ? StringTable.EepromWord() : StringTable.ResultWord()) + StringTable.ValueSeparator() + Path.GetFileName(dialog.FileName);
            AppendLog(StringTable.Completed(), LastOperationText.Text);
        }
        catch (Exception ex)
        {
            StatusText.Text = StringTable.SearchFailed();
            AppendLog(StringTable.Error(), ex.Message);
            LocalizedMessageBox.Show(this, ex.Message, StringTable.SearchErrorTitle(), MessageBoxButton.OK, MessageBoxImage.Error);
        }
        finally
        {
            // The button is re-enabled on every path, including early returns and errors.
            FindStockFirmwareButton.IsEnabled = true;
        }
    }

    private async void DiagnosticCommand_Click(object sender, RoutedEventArgs e)
    {
        // The Tag is either a bare command or "baud|address|command". For "A|B|C", A is the speed,
        // B the address and C is sent unresolved. A tag with one or three or more pipes is treated
        // whole as a bare command and resolved against the selected address.
        if (sender is not Button { Tag: string tag }) return;

        var parts = tag.Split('|');
        string requestedCommand = parts.Length == 3 ? parts[2] : tag;
        string baud = parts.Length == 3 ? parts[0] : SelectedBaud();
        string address = parts.Length == 3 ? parts[1] : SelectedAddress();
        string resolvedCommand = parts.Length == 3 ? requestedCommand : ResolveDiagnosticCommand(requestedCommand, address);
        // Clearing DTCs is titled with the last captured ECU description, falling back to a
        // generic word when none is stored.
        string title = requestedCommand.Equals(StringTable.PanelClearDtc(), StringComparison.OrdinalIgnoreCase)
            ? StringTable.DtcTitlePrefix() + (string.IsNullOrWhiteSpace(_identifiedEcuDescription) ? StringTable.EcuDescriptionLower() : _identifiedEcuDescription)
            : FriendlyCommand(requestedCommand);
        // In the three-part form, the title gets the speed and address suffix except when clearing
        // DTCs.
        bool success = parts.Length == 3
            ? await RunLanvivioAsync([SelectedPort(), parts[0], parts[1], parts[2]],
                requestedCommand.Equals(StringTable.PanelClearDtc(), StringComparison.OrdinalIgnoreCase) ? title : title + StringTable.AutomaticSpeed() + parts[0] + StringTable.NumericAddress())
            : await RunLanvivioAsync([SelectedPort(), SelectedBaud(), SelectedAddress(), resolvedCommand], title);

        // Only a successful read-DTC command opens the results window. The output is read under
        // _outputLock, the lock guarding _operationOutput.
        if (success && requestedCommand.Equals(StringTable.PanelReadDtc(), StringComparison.OrdinalIgnoreCase))
        {
            string dtcOutput;
            lock (_outputLock) dtcOutput = _operationOutput.ToString();
            // The baud and address are passed on so the window's clear-and-reread callback reuses
            // the same connection settings.
            ShowDtcResults(dtcOutput, baud, address);
        }
    }

    private void ShowDtcResults(string output, string baud, string address)
    {
        // Every language index except 1 counts as Polish.
        bool polish = LanguageCombo.SelectedIndex != 1;
        // The description is captured before parsing so a later clear from the window is titled
        // with it.
        CaptureEcuDescription(output);
        var rows = ParseDtcResults(output, polish);
        var window = new DtcResultsWindow(rows, polish,
            () => ClearAndReadDtcAsync(baud, address, polish))
        { Owner = this };
        window.ShowDialog();
    }

    private static IReadOnlyList<DtcDisplayRow> ParseDtcResults(string output, bool polish) =>
        DtcCatalog.Parse(output, polish, ResourceExtractor.WorkDirectory());

    /// <summary>
    /// Returns null if either the clear or the read fails, so the caller can tell a failure from an
    /// empty code list.
    /// </summary>
    private async Task<IReadOnlyList<DtcDisplayRow>?> ClearAndReadDtcAsync(string baud, string address, bool polish)
    {
        string title = StringTable.DtcTitlePrefix() + (string.IsNullOrWhiteSpace(_identifiedEcuDescription) ? StringTable.EcuDescriptionLower() : _identifiedEcuDescription);
        string clearCommand = ResolveDiagnosticCommand(StringTable.PanelClearDtc(), address);
        if (!await RunLanvivioAsync([SelectedPort(), baud, address, clearCommand], title)) return null;
        // A one-second pause separates the clear from the verifying read.
        await Task.Delay(1000);
        string operationTitle = polish ? StringTable.DtcVerify() : StringTable.DtcRefresh();
        string readCommand = ResolveDiagnosticCommand(StringTable.PanelReadDtc(), address);
        if (!await RunLanvivioAsync([SelectedPort(), baud, address, readCommand], operationTitle)) return null;
        string output;
        lock (_outputLock) output = _operationOutput.ToString();
        CaptureEcuDescription(output);
        return ParseDtcResults(output, polish);
    }

    private void CaptureEcuDescription(string output)
    {
        // The stored description is replaced only on a match, so output without the prefix keeps
        // the earlier value.
        var match = Regex.Match(output, StringTable.EcuDescriptionPrefix(), RegexOptions.IgnoreCase);
        if (match.Success) _identifiedEcuDescription = match.Groups[StringTable.StringAt1092()].Value.Trim();
    }

    private void OpenMeasurements_Click(object sender, RoutedEventArgs e)
    {
        // Index 0 is chosen when the profile's speed equals SpeedHex, and index 1 otherwise. The
        // address always resets to the first entry.
        BaudCombo.SelectedIndex = ProfileBaudRate(_selectedProfile) == StringTable.SpeedHex() ? 0 : 1;
        AddressCombo.SelectedIndex = 0;
        ShowPage(MeasurementsPage);
    }

    private async void StartMeasurements_Click(object sender, RoutedEventArgs e)
    {
        if (_selectedProfile is null)
        {
            LocalizedMessageBox.Show(this, StringTable.NoProfileMeasure(), StringTable.Measurements(), MessageBoxButton.OK, MessageBoxImage.Information);
            return;
        }
        if (!TryReadMeasurementGroups(out int[] groups)) return;
        // While a measurement loop runs, this button acts as Stop: it stops the runner and cancels
        // the token, and the loop's finally block resets the state.
        if (_measurementWorkerRunning)
        {
            MeasurementStatusText.Text = StringTable.StopRequested();
            _runner.Stop();
            _operationCancellation?.Cancel();
            return;
        }
        // A runner busy with a non-measurement operation is refused rather than interrupted.
        if (_runner.IsRunning())
        {
            LocalizedMessageBox.Show(this, StringTable.AnotherOperation(), StringTable.Measurements(), MessageBoxButton.OK, MessageBoxImage.Information);
            return;
        }
        await RunMeasurementLoopAsync(groups);
    }

    private void MeasurementGroup_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
    {
        // Group changes are ignored while logging or while a CSV writer is open, so one log keeps
        // one group set.
        if (_measurementLogActive || _measurementCsvWriter is not null) return;
        if (e.Key != System.Windows.Input.Key.Enter) return;
        e.Handled = true;
        if (!TryReadMeasurementGroups(out int[] groups)) return;
        // Enter restarts a running loop only if the groups differ, does nothing if they are the
        // same, and starts measuring when idle.
        if (_measurementWorkerRunning && !_measurementGroups.AsSpan().SequenceEqual(groups)) RequestMeasurementRestart(groups);
        else if (!_measurementWorkerRunning) StartMeasurements_Click(MeasurementStartButton, new RoutedEventArgs());
    }

    private void ChangeMeasurementGroup_Click(object sender, RoutedEventArgs e)
    {
        if (_measurementLogActive || _measurementCsvWriter is not null) return;
        if (sender is not Button { Tag: string tag }) return;
        var parts = tag.Split('|');
        // The Tag is "index|delta". For example, "1|-1" on a second box showing 10 writes 9, and
        // "0|5" on 253 is clamped to 255.
        if (parts.Length != 2 || !int.TryParse(parts[0], out int index) || !int.TryParse(parts[1], out int delta))
            return;

        var boxes = new[] { Group1Box, Group2Box, Group3Box };
        if (index < 0 || index >= boxes.Length) return;
        // If the box text does not parse, current becomes 0, so a delta of +1 writes 1.
        int.TryParse(boxes[index].Text.Trim(), out int current);
        boxes[index].Text = Math.Clamp(current + delta, 0, 255).ToString(StringTable.GroupFormat());

        if (!TryReadMeasurementGroups(out int[] groups)) return;
        if (_measurementWorkerRunning && !_measurementGroups.AsSpan().SequenceEqual(groups)) RequestMeasurementRestart(groups);
    }

    private void MeasurementGroupEnabled_Changed(object sender, RoutedEventArgs e)
    {
        // IsLoaded skips events raised while the window is still initialising its check boxes.
        if (!IsLoaded || _measurementLogActive || _measurementCsvWriter is not null) return;
        if (!new[] { Group1Enabled, Group2Enabled, Group3Enabled }.Any(check => check.IsChecked == true))
        {
            // Unchecking the last enabled row is undone by re-checking the box that changed, so at
            // least one row stays on.
            if (sender is CheckBox changed) changed.IsChecked = true;
            LocalizedMessageBox.Show(this, StringTable.EnableOne(), StringTable.Measurements(), MessageBoxButton.OK, MessageBoxImage.Information);
            return;
        }
        if (!TryReadMeasurementGroups(out int[] groups)) return;
        if (_measurementWorkerRunning) RequestMeasurementRestart(groups);
    }

    private bool[] EnabledMeasurementRows() =>
    [
        Group1Enabled.IsChecked == true,
        Group2Enabled.IsChecked == true,
        Group3Enabled.IsChecked == true
    ];

    private bool TryReadMeasurementGroups(out int[] groups)
    {
        var boxes = new[] { Group1Box, Group2Box, Group3Box };
        groups = new int[3];
        for (int i = 0; i < boxes.Length; i++)
        {
            // Each box must hold 0 to 255 after trimming. The first bad box is named by letter
            // (index 1 gives 'B'), and checking stops there.
            bool invalid = !int.TryParse(boxes[i].Text.Trim(), out groups[i]) || groups[i] is < 0 or > 255;
            if (invalid)
            {
                LocalizedMessageBox.Show(this, StringTable.GroupLabel() + (char)('A' + i) + StringTable.OptionalGroupRange(), StringTable.Measurements(), MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            // Valid boxes are rewritten in GroupFormat, so the text matches what will be sent.
            boxes[i].Text = groups[i].ToString(StringTable.GroupFormat());
        }

        Group1Label.Text = StringTable.GroupLabel() + groups[0].ToString(StringTable.GroupFormat());
        Group2Label.Text = StringTable.GroupLabel() + groups[1].ToString(StringTable.GroupFormat());
        Group3Label.Text = StringTable.GroupLabel() + groups[2].ToString(StringTable.GroupFormat());
        RefreshCp34MeasurementNames(groups);
        // Labels and names are refreshed even when every row is disabled, and only then does this
        // check return false.
        if (!EnabledMeasurementRows().Any(enabled => enabled))
        {
            LocalizedMessageBox.Show(this, StringTable.EnableOne(), StringTable.Measurements(), MessageBoxButton.OK, MessageBoxImage.Information);
            return false;
        }
        return true;
    }

    private void RequestMeasurementRestart(int[] groups)
    {
        // The groups are cloned so later edits to the caller's array cannot alter the pending set.
        _pendingMeasurementGroups = (int[])groups.Clone();
        _measurementRestartRequested = true;
        MeasurementStatusText.Text = StringTable.SwitchingGroups();
        MeasurementStartButton.IsEnabled = false;
        // Stopping the runner ends the current run. The loop then sees the restart flag and starts
        // again with the pending groups.
        if (_runner.IsRunning()) _runner.Stop();
    }

    private async Task RunMeasurementLoopAsync(int[] initialGroups)
    {
        string executable = Path.Combine(
            ResourceExtractor.WorkDirectory(),
            StringTable.KwProgram());
        // The measurement program must exist in the work directory, otherwise nothing is started
        // and no state changes.
        if (!File.Exists(executable))
        {
            LocalizedMessageBox.Show(this, StringTable.MissingKw(), StringTable.Measurements(), MessageBoxButton.OK, MessageBoxImage.Error);
            return;
        }

        // The flag is set before the first run so StartMeasurements_Click acts as Stop from now
        // on.
        _measurementWorkerRunning = true;
        _operationCancellation = new CancellationTokenSource();
        CancelButton.IsEnabled = true;
        TxLed.Fill = LedOffTx;
        OperationText.Text = StringTable.Measurements();
        StatusText.Text = StringTable.Listen();

        int[] current = initialGroups;
        try
        {
            int exitCode;
            while (true)
            {
                // Each pass clears the line buffers and per-row update flags. While logging, it
                // also resets the CSV header flag so the new group set gets a fresh header.
                _measurementGroups = (int[])current.Clone();
                _pendingMeasurementGroups = null;
                _measurementRestartRequested = false;
                _measurementLineBuffer.Clear();
                _measurementDisplayLineBuffer.Clear();
                _measurementGroupsShownInLog.Clear();
                Array.Fill(_measurementRowsUpdated, false);
                if (_measurementLogActive) _measurementCsvHeaderWritten = false;
                _measurementActive = true;
                UpdateMeasurementControls();
                UpdateMeasurementStatus();

                bool[] rows = EnabledMeasurementRows();
                var arguments = new List<string> { SelectedPort(), ProfileBaudRate(_selectedProfile!), StringTable.PanelAddress(), MeasurementReadCommand() };
                // Only enabled rows send their group. For example, groups [1,2,3] with rows
                // [true,false,true] send 1 and 3, formatted with GroupFormat.
                arguments.AddRange(current.Where((_, index) => rows[index]).Select(group => group.ToString(StringTable.GroupFormat())));
                exitCode = await _runner.ExecuteAsync(executable, arguments, _operationCancellation.Token, null);
                _measurementActive = false;

                // The loop repeats only when a restart was requested with pending groups. A plain
                // stop or normal exit breaks out.
                if (!_measurementRestartRequested || _pendingMeasurementGroups is null) break;
                current = _pendingMeasurementGroups;
            }
            // Only the exit code of the last run is checked, and it is logged only when nonzero.
            if (exitCode != 0) AppendLog(StringTable.Error(), StringTable.MeasurementTerminated() + exitCode + StringTable.Dot());
        }
        catch (OperationCanceledException)
        {
            MeasurementStatusText.Text = StringTable.CommStopped();
        }
        catch (Exception ex)
        {
            MeasurementStatusText.Text = StringTable.ReadFailed();
            AppendLog(StringTable.Error(), ex.Message);
        }
        finally
        {
            _measurementActive = false;
            _measurementWorkerRunning = false;
            // The token source is disposed and then nulled, so a later Stop's null-conditional
            // Cancel skips it instead of using a disposed source.
            _operationCancellation?.Dispose();
            _operationCancellation = null;
            TxLed.Fill = LedOffTx;
            CancelButton.IsEnabled = false;
            UpdateMeasurementControls();
            if (!_measurementLogActive) StatusText.Text = StringTable.StringAt813();
        }
    }
}
