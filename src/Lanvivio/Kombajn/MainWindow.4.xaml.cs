/*
 * Runs two measurement-logging paths and the EDC15 multimap patch actions for the main window. The
 * CSV recorder uses start, pause and stop buttons that share logging flags, the open writer and
 * the chosen destination with a timer. Start opens the writer only when none exists, so pausing
 * and resuming keep writing to the same file, and stop disposes it and clears the destination. The
 * legacy path launches an external tool with three group numbers and an optional temporary CSV
 * segment path. Its pause and stop handlers set request flags before stopping the runner, and the
 * awaited run's finally block reads them to choose between staying paused and finalizing the CSV.
 */
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.Json;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using VelreLio.KW1281Test.EDC15;
using LANVIVIO.Kombajn.Services;
using Microsoft.Win32;
using ProcessHosting;
using static App.Text.StringTable;

namespace LANVIVIO.Kombajn;

public partial class MainWindow
{
    // Measurement CSV recording helpers.

    private void StartMeasurementLog_Click(object sender, RoutedEventArgs e)
    {
        // A running, unpaused log ignores repeated clicks, while a paused log falls through and
        // resumes.
        if (_measurementLogActive && !_measurementLogPaused)
        {
            return;
        }

        // Only the first start of a session asks for a destination; cancelling the dialog or
        // entering invalid groups aborts before any flag changes.
        if (_measurementCsvDestination is null && !SelectMeasurementCsvDestination())
        {
            return;
        }

        try
        {
            // A new session truncates the file (append: false) and restarts the elapsed clock and
            // the header flag, while a resume reuses the open writer. UTF8Encoding(false) writes
            // no byte-order mark.
            if (_measurementCsvWriter is null)
            {
                _measurementCsvWriter = new StreamWriter(
                _measurementCsvDestination!,
                append: false,
                new UTF8Encoding(false));
                _measurementLogStartedAt = Environment.TickCount64;
                _measurementCsvHeaderWritten = false;
            }

            _measurementLogActive = true;
            _measurementLogPaused = false;
            Array.Fill(_measurementRowsUpdated, false);
            _measurementLogTimer.Start();
            UpdateMeasurementControls();
            UpdateMeasurementStatus();
            UpdateMeasurementOperationProgress();

            // Logging needs live values, so the measurement worker is started through its own
            // click handler if it is not already running.
            if (!_measurementWorkerRunning)
            {
                StartMeasurements_Click(MeasurementStartButton, new RoutedEventArgs());
            }
        }
        catch (Exception ex)
        {
            // If opening the file throws, the writer, header flag, active flag and timer are all
            // rolled back, so the next click starts a fresh session.
            _measurementCsvWriter?.Dispose();
            _measurementCsvWriter = null;
            _measurementCsvHeaderWritten = false;
            _measurementLogActive = false;
            _measurementLogTimer.Stop();
            UpdateMeasurementControls();
            LocalizedMessageBox.Show(this, ex.Message, xw(), icon: MessageBoxImage.Error);
        }
    }

    private void PauseMeasurementLog_Click(object sender, RoutedEventArgs e)
    {
        // Pause applies only to an active, unpaused log and leaves the writer open, so a later
        // start resumes into the same file.
        if (!_measurementLogActive || _measurementLogPaused)
        {
            return;
        }

        _measurementLogPaused = true;
        Array.Fill(_measurementRowsUpdated, false);
        UpdateMeasurementControls();
        UpdateMeasurementStatus();
    }

    private async void StopMeasurementLog_Click(object sender, RoutedEventArgs e)
    {
        // Stop proceeds if logging is active or a writer is still open, which covers a paused
        // session.
        if (!_measurementLogActive && _measurementCsvWriter is null)
        {
            return;
        }

        // Elapsed time is captured before the flags are cleared and is used for the final progress
        // and operation texts.
        TimeSpan elapsed = MeasurementLogElapsed();
        _measurementLogActive = false;
        _measurementLogPaused = false;
        _measurementLogTimer.Stop();

        try
        {
            if (_measurementCsvWriter is not null)
            {
                // Disposed even when the flush fails, so the file handle is closed.
                try { await _measurementCsvWriter.FlushAsync(); }
                finally { await _measurementCsvWriter.DisposeAsync(); }
                AppendLog(BJ(), aLX() + Path.GetFileName(_measurementCsvDestination));
            }
        }
        catch (Exception ex)
        {
            AppendLog(wn(), aLx() + ex.Message);
        }
        finally
        {
            // The writer and destination are cleared even after an error, so the next start
            // prompts for a new file. The CSV label shows the last file name, or another text when
            // no file was chosen.
            _measurementCsvWriter = null;
            MeasurementCsvText.Text = _measurementCsvDestination is null
                ? aBP()
                : aOf() + Path.GetFileName(_measurementCsvDestination);
            _measurementCsvDestination = null;
            OperationProgress.IsIndeterminate = false;
            OperationProgress.Value = 100;
            ProgressText.Text = FormatLogElapsed(elapsed);
            OperationText.Text = aOG() + FormatLogElapsed(elapsed);
            UpdateMeasurementControls();
            UpdateMeasurementStatus();
        }
    }

    private void SelectMeasurementCsv_Click(object sender, RoutedEventArgs e)
    {
        // The destination cannot change while logging is active or paused, because the open writer
        // is bound to the current path.
        if (_measurementLogActive)
        {
            LocalizedMessageBox.Show(
                this,
                xX(),
                xx(),
                icon: MessageBoxImage.Information);
            return;
        }

        SelectMeasurementCsvDestination();
        UpdateMeasurementControls();
    }

    private void OpenCsvLogViewer_Click(object sender, RoutedEventArgs e)
    {
        // Index 1 of the language combo chooses both the dialog title and the viewer's language
        // flag.
        OpenFileDialog dialog = new()
        {
            Title = LanguageCombo.SelectedIndex == 1 ? VB() : Va(),
            Filter = xY()
        };

        if (dialog.ShowDialog(this) != true)
        {
            return;
        }

        try
        {
            // Any exception from building or showing the viewer is reported in an error box rather
            // than propagated.
            CsvLogViewerWindow viewer = new(
                dialog.FileName,
                LanguageCombo.SelectedIndex == 1)
            {
                Owner = this
            };
            viewer.ShowDialog();
        }
        catch (Exception ex)
        {
            LocalizedMessageBox.Show(
                this,
                ex.Message,
                LanguageCombo.SelectedIndex == 1 ? xZ() : xy(),
                icon: MessageBoxImage.Error);
        }
    }

    private bool SelectMeasurementCsvDestination()
    {
        // Groups are read first because the suggested file name embeds them, and invalid groups
        // make this return false.
        if (!TryReadMeasurementGroups(out int[] groups))
        {
            return false;
        }

        // The name joins only the groups whose rows are enabled, with '-' between them; for
        // example, groups 1, 2 and 3 with the second row disabled give "1-3".
        LocalizedSaveFileDialog dialog = new()
        {
            Title = xz(),
            Filter = YA(),
            FileName =
                $"{Ya()}{SelectedAddress()}{tc()}{string.Join('-', groups.Where((_, index) => EnabledMeasurementRows()[index]).Select(group => group.ToString(uf())))}{YB()}",
            DefaultExt = Yb(),
            OverwritePrompt = true
        };
        if (dialog.ShowDialog(this) != true)
        {
            return false;
        }

        // This only records the path; the writer is opened later by the start handler.
        _measurementCsvDestination = dialog.FileName;
        MeasurementCsvText.Text = YC() + Path.GetFileName(dialog.FileName);
        return true;
    }

    private async void LegacyStartMeasurements_Click(object sender, RoutedEventArgs e)
    {
        // Clicks are ignored while the runner is busy or a legacy measurement is already in
        // progress.
        if (_runner.IsRunning() || _measurementActive)
        {
            return;
        }

        if (_selectedProfile is null)
        {
            LocalizedMessageBox.Show(
                this,
                alM(),
                xV(),
                icon: MessageBoxImage.Information);
            return;
        }

        TextBox[] groupBoxes =
        [
            Group1Box,
            Group2Box,
            Group3Box
        ];
        int[] groups = new int[groupBoxes.Length];
        // Each box must parse as a number from 0 to 255. The warning names the box by letter,
        // since 65 + i gives A, B and C for i = 0, 1 and 2. Valid text is written back normalized,
        // so " 007" becomes "7".
        for (int i = 0; i < groupBoxes.Length; i++)
        {
            if (!int.TryParse(groupBoxes[i].Text.Trim(), out groups[i]) ||
                groups[i] is < 0 or > 255)
            {
                LocalizedMessageBox.Show(
                    this,
                    rl() + (char)(65 + i) + xv(),
                    xV(),
                    icon: MessageBoxImage.Warning);
                return;
            }

            groupBoxes[i].Text = groups[i].ToString(uf());
        }
        // A fresh start adopts the new groups, drops earlier CSV segments and blanks every cell. A
        // resume from pause needs the same three groups; otherwise it shows a message and stays
        // paused.
        if (!_measurementPaused)
        {
            _measurementGroups = groups;
            _measurementCsvSegments.Clear();
            foreach (TextBlock[] row in _measurementCells)
            {
                foreach (TextBlock cell in row)
                {
                    cell.Text = Bm();
                }
            }
        }
        else if (!_measurementGroups.AsSpan().SequenceEqual(groups))
        {
            LocalizedMessageBox.Show(
                this,
                alm(),
                xV(),
                icon: MessageBoxImage.Information);
            return;
        }

        _measurementPaused = false;
        _measurementPauseRequested = false;
        _measurementStopRequested = false;
        _measurementActive = true;
        _measurementLineBuffer.Clear();
        SetMeasurementControls(running: true);
        MeasurementStatusText.Text = aBl();
        OperationText.Text = xV();
        StatusText.Text = alN();

        // The three group numbers always occupy argument positions 4 to 6, after the port, baud
        // rate and read-command arguments.
        List<string> arguments =
        [
            SelectedPort(),
            ProfileBaudRate(_selectedProfile),
            Wi(),
            MeasurementReadCommand(),
            groups[0].ToString(uf()),
            groups[1].ToString(uf()),
            groups[2].ToString(uf())
        ];
        // With a destination chosen, each run, including each resume, writes to its own temporary
        // segment named with a fresh GUID, collected in _measurementCsvSegments.
        if (_measurementCsvDestination is not null)
        {
            string segment = Path.Combine(
                Path.GetTempPath(),
                aln() + Guid.NewGuid().ToString(Bh()) + Yb());
            _measurementCsvSegments.Add(segment);
            arguments.Add(segment);
        }

        string kw1281Path = Path.Combine(ResourceExtractor.WorkDirectory(), yb());
        // If the tool is missing, the active flag is rolled back before any cancellation source
        // exists.
        if (!File.Exists(kw1281Path))
        {
            _measurementActive = false;
            SetMeasurementControls();
            LocalizedMessageBox.Show(
                this,
                alO(),
                xV(),
                icon: MessageBoxImage.Error);
            return;
        }

        _operationCancellation = new CancellationTokenSource();
        try
        {
            int exitCode = await _runner.ExecuteAsync(kw1281Path, arguments, _operationCancellation.Token, null);
            // A non-zero exit is reported only when no pause or stop was requested, since those
            // end the run on purpose.
            if (!_measurementPauseRequested &&
                !_measurementStopRequested &&
                exitCode != 0)
            {
                MeasurementStatusText.Text = alo();
                AppendLog(wn(), alP() + exitCode + Bf());
            }
        }
        catch (OperationCanceledException) when (_measurementPauseRequested ||
                                                 _measurementStopRequested)
        {
            // Cancellation caused by a pause or stop is expected, and returning here still runs
            // the finally block. Any other cancellation falls to the general catch.
            return;
        }
        catch (Exception ex)
        {
            MeasurementStatusText.Text = alp();
            AppendLog(wn(), ex.Message);
        }
        finally
        {
            _operationCancellation?.Dispose();
            _operationCancellation = null;
            _measurementActive = false;
            // A pause keeps the segments and groups for a resume, while a stop or a normal end
            // finalizes the CSV and then resets the session with a different status text.
            if (_measurementPauseRequested)
            {
                _measurementPaused = true;
                MeasurementStatusText.Text = StringAt850();
                SetMeasurementControls(paused: true);
            }
            else if (_measurementStopRequested)
            {
                await FinalizeMeasurementCsvAsync();
                ResetMeasurementSession(StringAt1018());
            }
            else
            {
                await FinalizeMeasurementCsvAsync();
                ResetMeasurementSession(alQ());
            }
        }
    }

    private void PauseMeasurements_Click(object sender, RoutedEventArgs e)
    {
        if (!_measurementActive)
        {
            return;
        }

        // The request flag is set before stopping the runner, so the awaited run in the start
        // handler sees it in its finally block and enters the paused state.
        _measurementPauseRequested = true;
        MeasurementStatusText.Text = Yc();
        _runner.Stop();
    }

    private async void StopMeasurements_Click(object sender, RoutedEventArgs e)
    {
        // Stop clears any pending pause so the start handler finalizes instead of pausing. When
        // nothing is running, for example while paused, it finalizes and resets right here.
        _measurementStopRequested = true;
        _measurementPauseRequested = false;
        if (_measurementActive)
        {
            MeasurementStatusText.Text = aOg();
            _runner.Stop();
            return;
        }

        await FinalizeMeasurementCsvAsync();
        ResetMeasurementSession(StringAt1018());
    }

    private void LegacySelectMeasurementCsv_Click(object sender, RoutedEventArgs e)
    {
        // The legacy destination is locked while a session is running or paused. Its default file
        // name embeds the current local time.
        if (_measurementActive || _measurementPaused)
        {
            return;
        }

        LocalizedSaveFileDialog dialog = new()
        {
            Title = xz(),
            Filter = YD(),
            FileName = Yd() + DateTime.Now.ToString(YE()) + Yb(),
            DefaultExt = Yb(),
            OverwritePrompt = true
        };
        if (dialog.ShowDialog(this) != true)
        {
            return;
        }

        _measurementCsvDestination = dialog.FileName;
        MeasurementCsvText.Text = Ye() + Path.GetFileName(dialog.FileName);
    }

    private void MultimapEcu_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // SelectionChanged can fire during XAML loading before MultimapOptions exists, so a null
        // panel is skipped.
        if (MultimapOptions is null)
        {
            return;
        }

        // The options show only for the item whose Tag equals DZ(). When they become visible, a
        // different profile is selected and the engine is idle, that profile is selected by
        // calling its button handler.
        MultimapOptions.Visibility =
            MultimapEcuCombo.SelectedItem is ComboBoxItem { Tag: string tag } && tag == DZ()
                ? Visibility.Visible
                : Visibility.Collapsed;
        if (MultimapOptions.Visibility == Visibility.Visible &&
            _selectedProfile != DZ() &&
            !EngineRunning)
        {
            SelectProfile_Click(EdcProfileButton, new RoutedEventArgs());
        }
    }

    private async void Edc15Multimap_Click(object sender, RoutedEventArgs e)
    {
        if (sender is not Button { Tag: string action } || EngineRunning || _moduleWorkflowActive)
        {
            return;
        }
        // The polish flag is true for every language index except 1 and picks each message and
        // title below.
        bool polish = LanguageCombo.SelectedIndex != 1;
        if (MultimapEcuCombo.SelectedItem is not ComboBoxItem
        {
            Tag: string selectedMultimapEcu
        } || selectedMultimapEcu != DZ())
        {
            LocalizedMessageBox.Show(
                this,
                polish ? aKn() : aKN(),
                StringAt786(),
                icon: MessageBoxImage.Information);
            return;
        }

        // Tags have the form "mode:control", split at the first colon only. A tag without a colon
        // or with an unknown control is ignored silently.
        string[] parts = action.Split(':', 2);
        if (parts.Length != 2 || !Edc15MultimapPatcher.TryParseControl(parts[1], out Edc15MultimapControl control))
        {
            return;
        }
        string mode = parts[0];
        string controlArgument = parts[1];
        bool clutchCruise = control == Edc15MultimapControl.ClutchCruise;

        if (mode == aKO())
        {
            LocalizedOpenFileDialog open = new()
            {
                Title = polish ? aKP() : aKo(),
                Filter = aKp(),
                CheckFileExists = true
            };
            if (open.ShowDialog(this) != true)
            {
                return;
            }
            FileInfo sourceInfo = new(open.FileName);
            // Only images of exactly 524288 bytes are accepted.
            if (sourceInfo.Length != 524288)
            {
                LocalizedMessageBox.Show(
                    this,
                    polish ? aKq() : aKQ(),
                    StringAt786(),
                    icon: MessageBoxImage.Error);
                return;
            }
            // Preparation can decline the file, which ends the action without a message here.
            if (!await PrepareEdc15FlashFileAsync(open.FileName))
            {
                return;
            }
            LocalizedSaveFileDialog save = new()
            {
                Title = polish ? aKr() : aKR(),
                Filter = aKS(),
                DefaultExt = StringAt452(),
                FileName = Path.GetFileNameWithoutExtension(open.FileName) +
                    (clutchCruise ? aKT() : aKs()),
                InitialDirectory = Path.GetDirectoryName(open.FileName),
                OverwritePrompt = false
            };
            if (save.ShowDialog(this) != true)
            {
                return;
            }
            // The patched file never overwrites the source or any existing file. OverwritePrompt
            // is off because this check replaces the prompt.
            if (PathsEqual(open.FileName, save.FileName) || File.Exists(save.FileName))
            {
                LocalizedMessageBox.Show(
                    this,
                    polish ? aKU() : aKt(),
                    StringAt786(),
                    icon: MessageBoxImage.Warning);
                return;
            }

            // The saved path is shown only when the engine run returns true.
            if (await RunEngineAsync(yb(), [aKu(), b(), Vm(), global::App.Text.StringTable.e(), open.FileName, save.FileName, controlArgument], polish ? aKv() : aKV(), false))
            {
                LocalizedMessageBox.Show(
                    this,
                    (polish ? aKw() : aKW()) + save.FileName,
                    StringAt786(),
                    icon: MessageBoxImage.Information);
            }
        }
    }
}
