using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using App.Text;
using LANVIVIO.Kombajn.Services;
using LANVIVIO.Kombajn.Ui;
using ProcessHosting;
using VelreLio.KW1281Test.EDC15;
using VelreLio.KW1281Test.Logging;

namespace LANVIVIO.Kombajn;

public partial class MainWindow
{
    // Engine runs: the runner, the output of the current run and how it is shown.

    private readonly ProcessRunner _runner;
    private ActuatorTestWindow? _actuatorWindow;
    private CancellationTokenSource? _operationCancellation;
    /// <summary>
    /// Set for a run whose arguments name a memory operation: its output reaches the log only
    /// through MemoryLogPolicy, line by line.
    /// </summary>
    private MemoryLogLineBuffer? _memoryLogBuffer;
    /// <summary>Set for a CCM run: its output reaches the log through it, redraws folded.</summary>
    private CcmDisplayLog? _ccmDisplayLog;
    /// <summary>
    /// Set by a handler whose engine reports progress in its own form: takes each output chunk and
    /// returns the percentage reached so far, if any.
    /// </summary>
    private Func<string, double?>? _operationProgress;
    private bool _ftdiLatencyBusy;
    private bool _moduleWorkflowActive;
    private bool _moduleCancelled;

    private string? _selectedProfile;
    private string? _identifiedEcuDescription;
    private string? _identifiedEcuNumber;
    private string? _identifiedSoftwareVersion;
    private string? _identifiedHexHardware;
    private string? _identifiedHexPort;

    private bool _measurementRestartRequested;
    private bool _measurementWorkerRunning;
    private bool _measurementActive;
    private bool _measurementCsvHeaderWritten;
    private bool _measurementLogActive;
    private bool _measurementLogPaused;
    private bool _measurementPauseRequested;
    private bool _measurementPaused;
    private bool _measurementStopRequested;
    private string? _measurementCsvDestination;
    private StreamWriter? _measurementCsvWriter;
    /// <summary>Environment.TickCount64 when the log file was opened; 0 while none is.</summary>
    private long _measurementLogStartedAt;
    private int[]? _pendingMeasurementGroups;

    private string? _offlineChecksumSource;
    private Edc15OfflineChecksumAnalysis? _offlineChecksumAnalysis;
    private string? _eepromToolFile;

    /// <summary>Index 1 of the language combo is English; anything else shows the Polish text.</summary>
    private string ModuleText(string pl, string en) => LanguageCombo.SelectedIndex == 1 ? en : pl;

    /// <summary>Everything the last engine run printed, taken under the output lock.</summary>
    private string ModuleOutput()
    {
        lock (_outputLock) return _operationOutput.ToString();
    }

    private static bool PathsEqual(string first, string second) => Edc15MultimapPatcher.PathsEqual(first, second);

    /// <summary>Runs the program's own engine, which InterfaceEngineSelection resolves per interface.</summary>
    private Task<bool> RunLanvivioAsync(string[] args, string title) => RunEngineAsync(InterfaceEngineSelection.LanvivioEngine, args, title);

    /// <summary>
    /// Runs one engine from the work folder and reports whether it ended with exit code 0. Only one
    /// engine runs at a time. confirmIgnition lets the engine ask for the ignition cycle before a
    /// write; cancellable is false for writes that must not be broken off.
    /// </summary>
    private async Task<bool> RunEngineAsync(string engine, string[] args, string title, bool needsPort = true, bool confirmIgnition = false, bool cancellable = true)
    {
        // A module workflow holds the interface itself and runs its steps through here.
        if (_runner.IsRunning() || (EngineRunning && !_moduleWorkflowActive))
        {
            LocalizedMessageBox.Show(this, StringTable.AnotherOperation(), title, MessageBoxButton.OK, MessageBoxImage.Information);
            return false;
        }
        if (needsPort && string.IsNullOrWhiteSpace(SelectedPort()))
        {
            LocalizedMessageBox.Show(this, ModuleText(UiText.SelectInterfaceInPanelPl, UiText.SelectInterfaceInPanelEn), title, MessageBoxButton.OK, MessageBoxImage.Warning);
            return false;
        }

        lock (_outputLock) _operationOutput.Clear();
        _transportLineBuffer.Clear();
        _memoryLogBuffer = MemoryLogPolicy.IsMemoryOperation(args)
            ? new MemoryLogLineBuffer(line => { if (MemoryLogPolicy.ForDisplay(line) is { } shown) LogLine(shown); })
            : null;
        _operationCancellation = new CancellationTokenSource();
        OperationText.Text = title;
        StatusText.Text = title;
        ProgressText.Text = string.Empty;
        OperationProgress.Value = 0;
        OperationProgress.IsIndeterminate = true;
        CancelButton.IsEnabled = cancellable;
        AppendLog(UiText.InfoLog, title);
        try
        {
            string executable = Path.Combine(ResourceExtractor.WorkDirectory(), engine);
            int exitCode = await _runner.ExecuteAsync(executable, args, _operationCancellation.Token, confirmIgnition ? ConfirmIgnitionAsync : null);
            FlushEngineOutput();
            if (exitCode != 0)
            {
                AppendLog(StringTable.Error(), $"{title}: {exitCode}");
                StatusText.Text = StringTable.OperationFailed();
                return false;
            }
            OperationProgress.IsIndeterminate = false;
            OperationProgress.Value = 100;
            StatusText.Text = StringTable.Completed();
            LastOperationText.Text = StringTable.Last() + title;
            return true;
        }
        catch (OperationCanceledException)
        {
            FlushEngineOutput();
            AppendLog(UiText.WarningLog, title + StringTable.StopRequested());
            StatusText.Text = StringTable.CommStopped();
            return false;
        }
        catch (Exception ex)
        {
            FlushEngineOutput();
            AppendLog(StringTable.Error(), ex.Message);
            StatusText.Text = StringTable.OperationFailed();
            LocalizedMessageBox.Show(this, ex.Message, title, MessageBoxButton.OK, MessageBoxImage.Error);
            return false;
        }
        finally
        {
            _operationCancellation.Dispose();
            _operationCancellation = null;
            _memoryLogBuffer = null;
            CancelButton.IsEnabled = false;
            OperationProgress.IsIndeterminate = false;
        }
    }

    /// <summary>
    /// Asked from the runner's output pump when the engine waits for the ignition cycle before a
    /// write; only an explicit Yes confirms.
    /// </summary>
    private Task<bool> ConfirmIgnitionAsync() =>
        Dispatcher.InvokeAsync(() => LocalizedMessageBox.Show(
            this,
            MultimapPrompts.BeforeWrite(LanguageCombo.SelectedIndex != 1),
            OperationText.Text,
            MessageBoxButton.YesNo,
            MessageBoxImage.Warning) == MessageBoxResult.Yes).Task;

    /// <summary>
    /// Arrives off the UI thread in chunks that may end mid-line. The raw text is kept for the
    /// handlers that parse it; the display work runs on the UI thread.
    /// </summary>
    private void Runner_OutputReceived(string chunk)
    {
        lock (_outputLock) _operationOutput.Append(chunk);
        Dispatcher.InvokeAsync(() => PresentEngineOutput(chunk));
    }

    private void PresentEngineOutput(string chunk)
    {
        if (_operationProgress?.Invoke(chunk) is { } percent)
        {
            OperationProgress.IsIndeterminate = false;
            OperationProgress.Value = Math.Clamp(percent, 0, 100);
            ProgressText.Text = percent.ToString("0.#", System.Globalization.CultureInfo.InvariantCulture) + " %";
        }
        if (_measurementActive)
        {
            PresentMeasurementOutput(chunk);
            return;
        }
        if (_memoryLogBuffer is { } memoryLog)
        {
            memoryLog.Append(chunk);
            return;
        }
        if (_ccmDisplayLog is { } ccmLog)
        {
            foreach (string line in ccmLog.Append(chunk).Split('\n'))
                PresentEngineLine(line);
            return;
        }
        foreach (string line in CompleteLines(_transportLineBuffer, chunk))
            PresentEngineLine(line.TrimEnd('\r'));
    }

    /// <summary>
    /// Adds the chunk to the buffer and takes out the lines it completes; an unfinished last line
    /// stays in the buffer.
    /// </summary>
    private static string[] CompleteLines(StringBuilder buffer, string chunk)
    {
        buffer.Append(chunk);
        string buffered = buffer.ToString();
        int end = buffered.LastIndexOf('\n');
        if (end < 0)
            return [];
        buffer.Remove(0, end + 1);
        return buffered[..end].Split('\n');
    }

    /// <summary>Shows what is left of the last line once the engine has ended.</summary>
    private void FlushEngineOutput()
    {
        _memoryLogBuffer?.Flush();
        if (_ccmDisplayLog is { } ccmLog)
            PresentEngineLine(ccmLog.Flush());
        if (_transportLineBuffer.Length > 0)
            PresentEngineLine(_transportLineBuffer.ToString().TrimEnd('\r'));
        _transportLineBuffer.Clear();
    }

    private void PresentEngineLine(string line)
    {
        if (line.Trim().Length == 0)
            return;
        var progress = ProgressPattern.Match(line);
        if (progress.Success && double.TryParse(progress.Groups[progress.Groups.Count - 1].Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double percent))
        {
            OperationProgress.IsIndeterminate = false;
            OperationProgress.Value = Math.Clamp(percent, 0, 100);
            ProgressText.Text = progress.Value;
            return;
        }
        LogLine(line);
    }

    /// <summary>
    /// Measurement output goes to the log with repeated group lines dropped, and each complete line
    /// that reports a group fills that group's cells.
    /// </summary>
    private void PresentMeasurementOutput(string chunk)
    {
        string shown = FilterRepeatedMeasurementLines(chunk);
        if (shown.Length > 0)
            AppendPresentedLog(shown);
        foreach (string line in CompleteLines(_measurementLineBuffer, chunk))
            ReadMeasurementLine(line.Trim());
    }

    /// <summary>
    /// The pattern names the group number; its other groups, in order, are the four values. Every
    /// enabled row that shows this group takes them.
    /// </summary>
    private void ReadMeasurementLine(string line)
    {
        var match = MeasurementPattern.Match(line);
        if (!match.Success || !int.TryParse(match.Groups[StringTable.GroupNumberGroupName()].Value, out int group))
            return;
        string[] values = match.Groups.Cast<System.Text.RegularExpressions.Group>()
            .Skip(1)
            .Where(value => value.Success && value.Name != StringTable.GroupNumberGroupName())
            .Select(value => value.Value.Trim())
            .Take(4)
            .ToArray();
        bool[] rows = EnabledMeasurementRows();
        double time = MeasurementLogElapsed().TotalSeconds;
        for (int row = 0; row < _measurementGroups.Length && row < rows.Length; row++)
        {
            if (!rows[row] || _measurementGroups[row] != group)
                continue;
            for (int i = 0; i < 4; i++)
            {
                _measurementLatestValues[row][i] = i < values.Length ? values[i] : StringTable.MissingValueText();
                _measurementCells[row][i].Text = _measurementLatestValues[row][i];
            }
            _measurementRowsUpdated[row] = true;
            _measurementRowTimes[row] = time;
        }
        WriteMeasurementCsvRow(rows);
    }

    /// <summary>
    /// One CSV row is written once every enabled group has fresh values: the time in seconds, then
    /// each value with its unit. The header before the first row names the columns by group,
    /// label and range.
    /// </summary>
    private void WriteMeasurementCsvRow(bool[] rows)
    {
        if (!_measurementLogActive || _measurementLogPaused || _measurementCsvWriter is null)
            return;
        var enabled = Enumerable.Range(0, Math.Min(rows.Length, _measurementGroups.Length)).Where(row => rows[row]).ToArray();
        if (enabled.Length == 0 || enabled.Any(row => !_measurementRowsUpdated[row]))
            return;
        var fields = new List<string>();
        if (!_measurementCsvHeaderWritten)
        {
            fields.Add("t [s]");
            foreach (int row in enabled)
            {
                int group = _measurementGroups[row];
                string[] labels = MeasurementLabels(group);
                string[] ranges = MeasurementRanges(group);
                for (int i = 0; i < 4; i++)
                    fields.Add(StringTable.GroupLabel() + group.ToString(StringTable.GroupFormat()) + " " + labels[i] + " " + ranges[i]);
            }
            _measurementCsvWriter.WriteLine(string.Join(',', fields.Select(CsvField)));
            _measurementCsvHeaderWritten = true;
            fields.Clear();
        }
        fields.Add(enabled.Max(row => _measurementRowTimes[row]).ToString("0.000", System.Globalization.CultureInfo.InvariantCulture));
        foreach (int row in enabled)
        {
            foreach (string reading in _measurementLatestValues[row])
            {
                var (value, unit) = SplitMeasurementValue(reading);
                fields.Add(unit.Length == 0 ? value : value + Log.ValueUnit + unit);
            }
        }
        _measurementCsvWriter.WriteLine(string.Join(',', fields.Select(CsvField)));
        Array.Fill(_measurementRowsUpdated, false);
    }

    // The engine screens' handlers.

    /// <summary>
    /// A read saves what the engine reads into a file the user names; a write sends a file the
    /// user picks, after its size is checked and the write is confirmed. EDC15 flash images are
    /// checked and approved by their SHA-256 here, so the engine gets exactly the file that was
    /// confirmed.
    /// </summary>
    private async void FileOperation_Click(object sender, RoutedEventArgs e)
    {
        if (sender is not Button { Tag: string key } button || EngineRunning || CreateOperation(key) is not { } spec)
            return;
        if (!EnsureBootModeInterface(spec.Engine)
            || (button == Edc16WriteKlineButton && !await RequireEdc16KlineWriteInterfaceAsync())
            || (button == Edc16Cp34WriteKlineButton && !await RequireCp34HexHw44Async()))
            return;

        string port = SelectedPort();
        if (spec.SaveFile)
        {
            var save = new LocalizedSaveFileDialog
            {
                Title = spec.Name,
                Filter = spec.DialogTitle,
                FileName = ReadFileName.Suggest(_identifiedEcuNumber, spec.DefaultName, spec.ExpectedSize is <= 0x1000 ? "EEPROM" : "Flash"),
                DefaultExt = ".bin",
                OverwritePrompt = true
            };
            if (save.ShowDialog(this) != true)
                return;
            var msa15 = key == Loc.OpKey01 ? new Msa15EepromProgress() : null;
            _operationProgress = msa15 is null ? null : chunk => { msa15.Append(chunk); return msa15.Current?.Percent; };
            try
            {
                if (!await StartRecoveryOperationAsync(null, save.FileName, spec, port, false))
                    return;
            }
            finally
            {
                _operationProgress = null;
            }
            if (spec.ExpectedSize == 512)
                await ShowEepromFileStatusAsync(save.FileName, afterRead: true);
            else
                AppendLog(StringTable.Completed(), spec.Name + StringTable.ValueSeparator() + save.FileName);
            return;
        }

        var open = new LocalizedOpenFileDialog { Title = spec.Name, Filter = spec.DialogTitle, CheckFileExists = true };
        if (open.ShowDialog(this) != true)
            return;
        string file = open.FileName;
        string? approvedSha256 = null;
        try
        {
            if (spec.ExpectedSize == 512)
                ValidateEepromFileSize(file);
            else if (spec.ExpectedSize is { } size && new FileInfo(file).Length != size)
                throw new InvalidDataException(ModuleText($"Plik musi mieć {size} B.", $"The file must be {size} B."));
            if (spec.Dangerous && !ConfirmEepromChange(spec.Name + Environment.NewLine + file))
                return;
            if (spec.Dangerous && spec.ExpectedSize == 0x80000 && (approvedSha256 = await ApproveEdc15FlashWriteAsync(file)) == null)
                return;
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException or InvalidDataException)
        {
            LocalizedMessageBox.Show(this, ex.Message, spec.Name, MessageBoxButton.OK, MessageBoxImage.Warning);
            return;
        }

        bool withoutBackupOrComparison = false;
        if (spec.Dangerous && spec.Engine.Equals("me7exe", StringComparison.OrdinalIgnoreCase))
        {
            if (key == Loc.OpKey29)
            {
                var mode = OfferMe71FlashWriteMode();
                if (mode == Me71FlashWriteMode.Cancel)
                    return;
                var build = spec.BuildArguments;
                if (mode == Me71FlashWriteMode.DifferentialC5)
                    spec = spec with { BuildArguments = (p, f) => [.. build(p, f), "--differential-c5"] };
            }
            var backup = AskMemoryBackup(spec.Name);
            if (backup == MemoryBackupChoice.Cancel)
                return;
            withoutBackupOrComparison = backup == MemoryBackupChoice.WithoutBackupOrComparison;
        }

        var edc16 = spec.Dangerous && spec.ExpectedSize == 0x200000 ? new Edc16FlashWriteProgress() : null;
        _operationProgress = edc16 is null ? null : chunk => { edc16.Append(chunk); return edc16.Current?.Percent; };
        bool written;
        lock (_outputLock) _operationOutput.Clear();
        try
        {
            written = await StartRecoveryOperationAsync(approvedSha256, file, spec, port, withoutBackupOrComparison);
        }
        finally
        {
            _operationProgress = null;
        }
        if (spec.Dangerous)
        {
            string output = ModuleOutput();
            bool verified = written && !ModuleOperations.ReportsFailure(output);
            new EepromResultWindow(spec.Name, verified ? ModuleText("Operacja zakończona.", "Operation completed.") : ModuleText("Błąd operacji", "Operation error"), output, verified) { Owner = this }.ShowDialog();
        }
    }

    /// <summary>
    /// Yes keeps the engine's backup and comparison before the write, No skips both, Cancel stops.
    /// </summary>
    private MemoryBackupChoice AskMemoryBackup(string title) => LocalizedMessageBox.Show(
            this,
            ModuleText("Przed zapisem pamięci zachowaj własny backup. Odczytać kopię i porównać ją przed zapisem?", "Keep your own backup before writing memory. Read a backup and compare it before programming?"),
            title,
            MessageBoxButton.YesNoCancel,
            MessageBoxImage.Question,
            MessageBoxResult.Cancel) switch
        {
            MessageBoxResult.Yes => MemoryBackupChoice.WithBackup,
            MessageBoxResult.No => MemoryBackupChoice.WithoutBackupOrComparison,
            _ => MemoryBackupChoice.Cancel
        };

    /// <summary>
    /// The buttons' Tags name the page that holds the profile's tool; checking that page's
    /// navigation entry shows it.
    /// </summary>
    private void ProfileAction_Click(object sender, RoutedEventArgs e)
    {
        if (sender is Button { Tag: string pageName } && ((Panel)ProfileNav.Parent).Children.OfType<RadioButton>().FirstOrDefault(radio => Equals(radio.CommandParameter, pageName)) is { } nav)
            nav.IsChecked = true;
    }

    private async void Edc15ReadPin_Click(object sender, RoutedEventArgs e)
    {
        string title = ModuleText("Odczyt PIN ECU", "ECU PIN read");
        if (EngineRunning)
            return;
        if (_selectedProfile != UiText.EdcProfileName)
        {
            LocalizedMessageBox.Show(this, ModuleText("Odczyt PIN ECU wymaga profilu EDC15.", "Reading ECU PIN requires the EDC15 profile."), title, MessageBoxButton.OK, MessageBoxImage.Information);
            return;
        }
        if (!await RunLanvivioAsync([SelectedPort(), ProfileBaudRate(_selectedProfile), StringTable.PanelAddress(), "--read-pin"], title))
            return;
        string? pin = ModuleOperations.ReadPin(ModuleOutput());
        LocalizedMessageBox.Show(this,
            pin is null ? ModuleText("Błąd odczytu PIN ECU", "ECU PIN read error") : "PIN: " + pin,
            title,
            MessageBoxButton.OK,
            pin is null ? MessageBoxImage.Warning : MessageBoxImage.Information);
    }

    /// <summary>
    /// The actuator test runs in its own window, on the selected port, baud and address, and stays
    /// open beside the main window while it runs.
    /// </summary>
    private void ActuatorTest_Click(object sender, RoutedEventArgs e)
    {
        if (_actuatorWindow is { IsVisible: true } open)
        {
            open.Activate();
            return;
        }
        if (EngineRunning)
            return;
        string address = SelectedAddress();
        _actuatorWindow = new ActuatorTestWindow(
            Path.Combine(ResourceExtractor.WorkDirectory(), InterfaceEngineSelection.LanvivioEngine),
            [SelectedPort(), SelectedBaud(), address, ResolveDiagnosticCommand("--actuator-test", address)],
            ModuleText("Test elementów wykonawczych", "Actuator test"))
        { Owner = this };
        _actuatorWindow.Show();
    }

    /// <summary>
    /// Checks the EDC15 flash image about to be written and returns the SHA-256 of the checked
    /// bytes: at once for a valid checksum, otherwise only after the user accepts the warning. Null
    /// when the user refuses; nothing is sent then.
    /// </summary>
    private async Task<string?> ApproveEdc15FlashWriteAsync(string file)
    {
        byte[] image = File.ReadAllBytes(file);
        string sha256 = Convert.ToHexString(System.Security.Cryptography.SHA256.HashData(image));
        string title = ModuleText("EDC15 — ostrzeżenie checksum", "EDC15 — checksum warning");
        string detail;
        try
        {
            var analysis = await Task.Run(() => Edc15OfflineChecksum.Analyze(image));
            if (analysis.Status == Edc15ChecksumStatus.Valid)
                return sha256;
            detail = analysis.Detail;
        }
        catch (InvalidDataException ex)
        {
            title = ModuleText("EDC15 — nie można sprawdzić pliku", "EDC15 — cannot check file");
            detail = ex.Message;
        }
        string warning = string.Join(Environment.NewLine + Environment.NewLine, detail,
            ModuleText("Niepoprawna checksum może uniemożliwić uruchomienie ECU.", "An incorrect checksum may prevent the ECU from starting."),
            ModuleText("Program nie przeliczy ani nie poprawi pliku. Czy świadomie chcesz programować mimo ostrzeżenia?", "The app will not recalculate or repair the file. Do you intentionally want to program despite the warning?"));
        if (LocalizedMessageBox.Show(this, warning, title, MessageBoxButton.YesNo, MessageBoxImage.Warning, MessageBoxResult.No) != MessageBoxResult.Yes)
        {
            string refused = ModuleText("Nie udzielono zgody na programowanie mimo ostrzeżenia.", "Programming despite the warning was not approved.");
            AppendLog(UiText.WarningLog, refused);
            LocalizedMessageBox.Show(this,
                refused + Environment.NewLine + ModuleText("Nie wysłano kasowania ani zapisu Flash. Zachowaj kopię i log sesji.", "No Flash erase or programming was sent. Keep the backup and session log."),
                ModuleText("EDC15 — plik nie został zatwierdzony", "EDC15 — file was not approved"),
                MessageBoxButton.OK,
                MessageBoxImage.Warning);
            return null;
        }
        AppendLog(UiText.WarningLog, ModuleText("Użytkownik zezwolił na programowanie tego dokładnego pliku mimo ostrzeżenia checksum.", "The user approved programming this exact file despite the checksum warning."));
        return sha256;
    }

    /// <summary>
    /// Checks the flash image offline before the multimap file is made: only an image whose
    /// checksums are valid for a recognised layout goes on.
    /// </summary>
    private async Task<bool> PrepareEdc15FlashFileAsync(string path)
    {
        string title = StringTable.StringAt786();
        try
        {
            var analysis = await Task.Run(() => Edc15OfflineChecksum.Analyze(File.ReadAllBytes(path)));
            if (analysis.Status == Edc15ChecksumStatus.Valid)
                return true;
            LocalizedMessageBox.Show(this, analysis.Detail, title, MessageBoxButton.OK, MessageBoxImage.Warning);
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException or InvalidDataException)
        {
            LocalizedMessageBox.Show(this, ex.Message, title, MessageBoxButton.OK, MessageBoxImage.Error);
        }
        return false;
    }
}
