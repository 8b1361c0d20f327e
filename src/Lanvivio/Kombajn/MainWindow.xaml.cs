/*
 * Main desktop window that ties a background process runner to the UI, shows the tool pages and
 * edits an offline EDC15 checksum. Runner events come in on any thread and are sent to the
 * dispatcher: they identify the hex interface and flash the Tx/Rx LEDs, which short timers turn
 * off again. The Loaded handler builds the page list and the three-by-four measurement grids, so
 * nothing may use them before it runs. `_runner.IsRunning()` and `_moduleWorkflowActive` together
 * act as a busy lock, so the update check, the offline checksum open and the save never overlap.
 * License details, clipboard copy and browser launch are small stand-alone handlers.
 */
using ProcessHosting;
using App.Text;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using LANVIVIO.Kombajn.Services;
using Microsoft.Win32;
using VelreLio.KW1281Test.EDC15;
using Lanvivio.Mobile;

namespace LANVIVIO.Kombajn
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Each transmit event restarts this timer, so the Tx LED stays lit until 70 ms pass with
        /// no new traffic; then the tick turns it off.
        /// </summary>
        private readonly DispatcherTimer _txTimer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(70) };
        /// <summary>
        /// Same one-shot pattern as the Tx timer, used for the Rx LED.
        /// </summary>
        private readonly DispatcherTimer _rxTimer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(70) };
        /// <summary>
        /// Each tick calls UpdateMeasurementOperationProgress four times a second; the constructor
        /// wires the tick and this part never starts the timer.
        /// </summary>
        private readonly DispatcherTimer _measurementLogTimer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(250) };
        private FrameworkElement[] _pages = Array.Empty<FrameworkElement>();
        private readonly StringBuilder _operationOutput = new();
        private readonly StringBuilder _transportLineBuffer = new();
        private readonly object _outputLock = new();
        private readonly StringBuilder _measurementLineBuffer = new();
        private readonly StringBuilder _measurementDisplayLineBuffer = new();
        private readonly HashSet<int> _measurementGroupsShownInLog = new();
        private readonly List<string> _measurementCsvSegments = new();
        /// <summary>
        /// Empty until MainWindow_Loaded fills it with three rows of four value cells.
        /// </summary>
        private TextBlock[][] _measurementCells = Array.Empty<TextBlock[]>();
        private TextBlock[][] _measurementNameCells = Array.Empty<TextBlock[]>();
        private int[] _measurementGroups = Array.Empty<int>();

        /// <summary>
        /// Three groups of four values with a dash as the placeholder, the same shape as the cell
        /// arrays filled in Loaded.
        /// </summary>
        private readonly string[][] _measurementLatestValues =
[
            new[] { "—", "—", "—", "—" },
            new[] { "—", "—", "—", "—" },
            new[] { "—", "—", "—", "—" }
        ];

        /// <summary>
        /// Per-row flags and times, sized 3 to match the three measurement groups.
        /// </summary>
        private readonly bool[] _measurementRowsUpdated = new bool[3];
        private readonly double[] _measurementRowTimes = new double[3];
        /// <summary>
        /// True while any of four things is busy: the runner, a module workflow, a running actuator
        /// window or the FTDI latency work. The update handler checks it before and after its
        /// server read.
        /// </summary>
        public bool EngineRunning => _runner.IsRunning() || _moduleWorkflowActive || _actuatorWindow?.IsRunning == true || _ftdiLatencyBusy;
        /// <summary>
        /// Set for the whole manual update check so a second click cannot start another one.
        /// </summary>
        public bool UpdatePromptActive { get; private set; }
        private readonly StringBuilder _presentationLog = new();
        /// <summary>
        /// Compares case-insensitively, so "COM3" and "com3" count as the same port.
        /// </summary>
        private readonly HashSet<string> _ftdiLatencyChecked = new(StringComparer.OrdinalIgnoreCase);

        public MainWindow()
        {
            InitializeComponent();
            // The runner must exist before the event subscriptions below and before the Closing
            // handler uses it; it gets the license from the running App.
            _runner = new ProcessRunner(((App)Application.Current).License);
            UiLanguage.Initialize(EnglishUi);
            UiLanguage.Attach(this);
            // Index 1 is English and 0 is the other language; several handlers below read the
            // combo the same way.
            LanguageCombo.SelectedIndex = Lanvivio.Mobile.AppLanguage.IsEnglish ? 1 : 0;
            ThemeCombo.SelectedIndex = ThemeService.ToIndex(ThemeService.CurrentId);
            WindowWorkArea.Attach(this);
            Title = AppRelease.Title;
            AppTitleText.Text = AppRelease.Title;
            // Minimum size is zero so the window can shrink freely; the SizeChanged scaling fits
            // the layout instead.
            MinWidth = 0;
            MinHeight = 0;

            // The layout is designed for 1280x800, with 40 px of height kept back. At 960x640 the
            // scale is min(0.75, 600/800) = 0.75. At 1920x1080 it would be 1.3, but it is capped
            // at 1. When the height is 40 or less, Max(1, ...) keeps the divisor positive, giving
            // a tiny but valid scale.
            SizeChanged += (_, _) =>
            {
                // Skala nigdy nie przekracza 100%.
                var scale = Math.Min(1.0, Math.Min(ActualWidth / 1280.0, Math.Max(1.0, ActualHeight - 40.0) / 800.0));
                AppLayout.LayoutTransform = new ScaleTransform(scale, scale);
            };

            Loaded += MainWindow_Loaded;
            // Stops the runner when the window closes so no external process is left running.
            Closing += (_, _) => _runner.Stop();

            _runner.OutputReceived += Runner_OutputReceived;
            // Runs only while the selected port is a hex interface whose name matches the reported
            // port, ignoring case. A late event for a port that is no longer selected changes
            // nothing.
            _runner.ToolResolved += (engine, port) => Dispatcher.InvokeAsync(() =>
            {
                if (PortCombo.SelectedItem is not SerialPortInfo selected || !selected.IsHex ||
                    !selected.PortName.Equals(port, StringComparison.OrdinalIgnoreCase))
                    return;
                // The engine name is lowercased first, so it matches in any case; an unknown
                // engine leaves the earlier identification as it was.
                var hardware = engine.ToLowerInvariant() switch { "ftx232" => "RRLAD0PT", "ftx245" => "RRLAD3PT", _ => null };
                if (hardware == null) return;
                _identifiedHexPort = selected.PortName;
                _identifiedHexHardware = hardware;
                SelectedInterfaceText.Text = $"{selected.DeviceName}{Loc.HardwareSuffix}{hardware}{Loc.HardwareMiddle}{selected.PortName}";
            });
            _runner.ConnectionStateChanged += (tx, rx) => Dispatcher.InvokeAsync(() =>
            {
                // Stan spoczynku pozostaje wygaszony — kontrolki nie mogą świecić bez ruchu.
                if (!_runner.IsRunning())
                    return;
                // Stop followed by Start resets the 70 ms countdown, so steady traffic keeps the
                // LED on without a break.
                if (tx)
                {
                    TxLed.Fill = LedOnTx;
                    _txTimer.Stop();
                    _txTimer.Start();
                }
                if (rx)
                {
                    RxLed.Fill = LedOnRx;
                    _rxTimer.Stop();
                    _rxTimer.Start();
                }
            });
            // Each tick turns the LED off and stops its own timer, so it fires once per burst of
            // traffic.
            _txTimer.Tick += (_, _) => { TxLed.Fill = LedOffTx; _txTimer.Stop(); };
            _rxTimer.Tick += (_, _) => { RxLed.Fill = LedOffRx; _rxTimer.Stop(); };
            _measurementLogTimer.Tick += (_, _) => UpdateMeasurementOperationProgress();
        }

        private void MainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            WindowState = WindowState.Maximized;
            // Named elements only exist after InitializeComponent, so the arrays are built here
            // rather than in field initialisers.
            _pages = new FrameworkElement[]
            {
                DashboardPage, ObdPage, MultimapPage, ChecksumPage, BootPage, DiagnosticsPage,
                MeasurementsPage, EepromToolPage, Edc15EepromToolPage, ModulesPage, SettingsPage
            };
            // Row index 0 to 2 is measurement group 1 to 3 and column index 0 to 3 is the value
            // slot, the same indexing as _measurementLatestValues.
            _measurementCells = new[]
            {
                new[]{ Group1Value1, Group1Value2, Group1Value3, Group1Value4 },
                new[]{ Group2Value1, Group2Value2, Group2Value3, Group2Value4 },
                new[]{ Group3Value1, Group3Value2, Group3Value3, Group3Value4 }
            };
            _measurementNameCells = new[]
            {
                new[]{ Group1Name1, Group1Name2, Group1Name3, Group1Name4 },
                new[]{ Group2Name1, Group2Name2, Group2Name3, Group2Name4 },
                new[]{ Group3Name1, Group3Name2, Group3Name3, Group3Name4 }
            };
            // Must come after _pages is filled; then ports are listed, the start is logged and the
            // language is applied.
            ShowPage(DashboardPage);
            RefreshPorts();
            AppendLog(Loc.Title, Loc.Started + AppRelease.VersionText + Loc.StartedSuffix);
            ApplyLanguageSelection(false);
        }

        /// <summary>
        /// Shows a modal number prompt and returns a value from 1 to maximum, or null if cancelled
        /// or closed. With maximum 10, " 5 " is trimmed and gives 5, while "0", "12" or "abc" show
        /// an error and keep the dialog open.
        /// </summary>
        private ushort? AskModuleCount(string title, string prompt, ushort maximum = ushort.MaxValue)
        {
            var dialog = new Window
            {
                Owner = this,
                Title = title,
                Width = 390,
                SizeToContent = SizeToContent.Height,
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
                ResizeMode = ResizeMode.NoResize,
                Background = (Brush)FindResource(Loc.DialogBackgroundKey),
                Foreground = (Brush)FindResource(Loc.DialogForegroundKey)
            };
            var panel = new StackPanel { Margin = new Thickness(20) };
            var box = new TextBox { Text = Loc.ModuleCountDefault, Margin = new Thickness(0, 10, 0, 12) };
            var ok = new Button
            {
                Content = Loc.ModuleCountConfirm,
                IsDefault = true,
                Style = (Style)FindResource(Loc.DialogButtonStyleKey)
            };
            var cancel = new Button
            {
                Content = ModuleText(StringTable.StringAt837(), StringTable.StringAt838()),
                IsCancel = true,
                Style = (Style)FindResource(Loc.DialogButtonStyleKey)
            };
            ushort? count = null;
            ok.Click += (_, _) =>
            {
                if (!ushort.TryParse(box.Text.Trim(), out ushort value) || value == 0 || value > maximum)
                {
                    // A message naming the limit appears only when the caller gave a maximum; with
                    // the default, values over 65535 already fail TryParse and get the generic
                    // message.
                    string message = maximum != ushort.MaxValue
                        ? ModuleText($"{Loc.ModuleCountMaximum}{maximum}{Loc.MessageEnd}", $"{Loc.ModuleCountMaximumEn}{maximum}{Loc.MessageEnd}")
                        : ModuleText(Loc.ModuleCountInvalid, Loc.ModuleCountInvalidEn);
                    LocalizedMessageBox.Show(dialog, message, Loc.Title);
                    return;
                }
                count = value;
                // count is set before DialogResult, because setting DialogResult closes the dialog
                // and makes ShowDialog return true.
                dialog.DialogResult = true;
            };
            panel.Children.Add(new TextBlock { Text = prompt });
            panel.Children.Add(box);
            panel.Children.Add(ok);
            panel.Children.Add(cancel);
            dialog.Content = panel;
            // The IsCancel button, Esc or closing the window makes ShowDialog return false, so
            // null is returned even if count was never set.
            if (dialog.ShowDialog() != true)
                return null;
            return count;
        }

        private async void ManualUpdate_Click(object sender, RoutedEventArgs e)
        {
            // A click during a check that is already running is ignored.
            if (UpdatePromptActive)
                return;
            if (EngineRunning)
            {
                LocalizedMessageBox.Show(this, Loc.UpdateBusy, Loc.Update);
                return;
            }

            // The flag is set and the button disabled before the await, so clicks during the
            // server read are blocked; the finally block restores both on every return path.
            UpdatePromptActive = true;
            ManualUpdateButton.IsEnabled = false;
            try
            {
                string? serverVersion = await UpdateService.ReadServerVersionAsync();
                // Okno mogło zostać zamknięte w trakcie odczytu wersji z serwera.
                if (!IsVisible)
                    return;
                if (serverVersion == null)
                {
                    LocalizedMessageBox.Show(this, Loc.UpdateReadFailed, Loc.Update);
                    return;
                }
                // Only a server version older than the running one stops here; an equal version
                // still goes on to the update window.
                if (AppRelease.CompareVersions(serverVersion, AppRelease.VersionText) < 0)
                {
                    LocalizedMessageBox.Show(this, $"{Loc.UpdateOlder}\n\n{serverVersion} < {AppRelease.VersionText}{Loc.MessageEnd}", Loc.Update);
                    return;
                }
                // Operacja mogła ruszyć w czasie, gdy trwało sprawdzanie wersji.
                if (EngineRunning)
                {
                    LocalizedMessageBox.Show(this, Loc.UpdateBusy, Loc.Update);
                    return;
                }
                new UpdateWindow(serverVersion, manual: true) { Owner = this }.ShowDialog();
            }
            finally
            {
                UpdatePromptActive = false;
                ManualUpdateButton.IsEnabled = true;
            }
        }

        private void RefreshPorts_Click(object sender, RoutedEventArgs e) => RefreshPorts();

        /// <summary>
        /// Yes chooses the differential write and No the full write; Cancel, closing the box or the
        /// default result all give Cancel.
        /// </summary>
        private Me71FlashWriteMode OfferMe71FlashWriteMode()
        {
            bool english = LanguageCombo.SelectedIndex == 1;
            var result = LocalizedMessageBox.Show(
                this,
                english ? Loc.Me71WriteModePrompt : Loc.Me71WriteModePromptPl,
                english ? Loc.Me71WriteModeTitle : Loc.Me71WriteModeTitlePl,
                MessageBoxButton.YesNoCancel,
                MessageBoxImage.Question,
                MessageBoxResult.Cancel);
            return result switch
            {
                MessageBoxResult.Yes => Me71FlashWriteMode.DifferentialC5,
                MessageBoxResult.No => Me71FlashWriteMode.Full,
                _ => Me71FlashWriteMode.Cancel
            };
        }

        /// <summary>
        /// Refuses while a runner operation or another workflow is active, so the file analysis
        /// never runs at the same time as ECU work.
        /// </summary>
        private async void OfflineChecksumOpen_Click(object sender, RoutedEventArgs e)
        {
            if (_runner.IsRunning() || _moduleWorkflowActive)
            {
                LocalizedMessageBox.Show(this, Loc.OfflineEdc15ChecksumBusy, Loc.Title);
                return;
            }

            var picker = new OpenFileDialog
            {
                Title = Loc.OfflineEdc15ChecksumPicker,
                Filter = Loc.OfflineEdc15ChecksumFilter,
                CheckFileExists = true
            };
            if (picker.ShowDialog(this) != true)
                return;

            // The old result is cleared before reading, so a failed read leaves no stale analysis
            // and the Save button stays disabled.
            _offlineChecksumSource = null;
            _offlineChecksumAnalysis = null;
            OfflineChecksumSaveButton.IsEnabled = false;
            OfflineChecksumFileText.Text = picker.FileName;
            OfflineChecksumStatusText.Text = Loc.OfflineEdc15ChecksumAnalysing;
            OfflineChecksumReportText.Text = Loc.Empty;
            // Setting the workflow flag blocks a second open, the save handler and, through
            // EngineRunning, the update check until the finally block.
            _moduleWorkflowActive = true;
            OfflineChecksumOpenButton.IsEnabled = false;
            try
            {
                // Analiza wyłącznie offline: brak komend ECU i adapterów.
                var analysis = await Task.Run(() => Edc15OfflineChecksum.Analyze(File.ReadAllBytes(picker.FileName)));
                // Source and analysis are stored only after success, so the save handler never
                // sees a half-finished pair.
                _offlineChecksumSource = picker.FileName;
                _offlineChecksumAnalysis = analysis;
                RenderOfflineChecksumResult();
                AppendLog(Loc.Title, $"{Loc.OfflineEdc15ChecksumLogRead}{analysis.Status}{Loc.OfflineEdc15ChecksumLogProfile}{analysis.Profile}{Loc.OfflineEdc15ChecksumLogFile}{picker.FileName}");
            }
            catch (Exception ex) when (ex is IOException or UnauthorizedAccessException or InvalidDataException)
            {
                OfflineChecksumStatusText.Text = Loc.OfflineEdc15ChecksumReadFailed;
                OfflineChecksumReportText.Text = ex.Message;
                AppendLog(Loc.Title, Loc.OfflineEdc15ChecksumReadFailed + ": " + ex.Message);
            }
            finally
            {
                _moduleWorkflowActive = false;
                OfflineChecksumOpenButton.IsEnabled = true;
                // Renders again after the flag is cleared. The render in the try ran while the
                // flag was still set, so Save was disabled there; this one enables it when CanSave
                // is true. After a failure the analysis is null and the error text stays.
                RenderOfflineChecksumResult();
            }
        }

        private void RenderOfflineChecksumResult()
        {
            // Without an analysis the status and report text are left as they are.
            if (_offlineChecksumAnalysis is not { } analysis)
                return;

            bool english = LanguageCombo.SelectedIndex == 1;
            OfflineChecksumSaveButton.IsEnabled = analysis.CanSave && !_moduleWorkflowActive;
            // Valid is green, Invalid but fixable is orange, and Invalid and not fixable, or any
            // other status, is orange-red.
            OfflineChecksumStatusText.Foreground = analysis.Status switch
            {
                Edc15ChecksumStatus.Valid => Brushes.LightGreen,
                Edc15ChecksumStatus.Invalid when analysis.CanSave => Brushes.Orange,
                _ => Brushes.OrangeRed
            };
            // Any status other than Valid or Invalid falls to the unknown-profile title in the
            // chosen language.
            OfflineChecksumStatusText.Text = (analysis.Status, analysis.CanSave, english) switch
            {
                (Edc15ChecksumStatus.Valid, _, true) => Loc.OfflineEdc15ChecksumValidTitleEn,
                (Edc15ChecksumStatus.Valid, _, false) => Loc.OfflineEdc15ChecksumValidTitle,
                (Edc15ChecksumStatus.Invalid, true, true) => Loc.OfflineEdc15ChecksumInvalidReadyTitleEn,
                (Edc15ChecksumStatus.Invalid, true, false) => Loc.OfflineEdc15ChecksumInvalidReadyTitle,
                (Edc15ChecksumStatus.Invalid, false, true) => Loc.OfflineEdc15ChecksumUnfinishedTitleEn,
                (Edc15ChecksumStatus.Invalid, false, false) => Loc.OfflineEdc15ChecksumUnfinishedTitle,
                (_, _, true) => Loc.OfflineEdc15ChecksumProfileUnknownTitleEn,
                _ => Loc.OfflineEdc15ChecksumProfileUnknownTitle
            };

            // The header gives the profile, the source SHA-256 and the block count, followed by a
            // blank separator line.
            var lines = new List<string>
            {
                (english ? Loc.OfflineEdc15ChecksumProfileEn : Loc.OfflineEdc15ChecksumProfile) + Loc.HardwareSeparator + analysis.Profile,
                Loc.OfflineEdc15ChecksumSourceSha + analysis.SourceSha256,
                (english ? Loc.OfflineEdc15ChecksumBlocksEn : Loc.OfflineEdc15ChecksumBlocks) + Loc.HardwareSeparator + analysis.Fields.Count,
                Loc.Empty
            };
            foreach (var field in analysis.Fields)
            {
                // Offsets are printed as five hex digits, so 0x1A2B shows as 01A2B, next to the
                // current and corrected values.
                lines.Add(Loc.OfflineEdc15ChecksumFieldPrefix +
                          $"{field.Offset:X5}{Loc.OfflineEdc15ChecksumFieldCurrent}{field.Current}{Loc.OfflineEdc15ChecksumFieldCorrect}{field.Corrected}");
            }

            // A second blank line is added only when there are fields, so an empty list does not
            // produce two separators.
            if (analysis.Fields.Count > 0)
                lines.Add(Loc.Empty);
            lines.Add(analysis.Detail);
            lines.Add(english ? Loc.OfflineEdc15ChecksumOriginalEn : Loc.OfflineEdc15ChecksumOriginal);
            OfflineChecksumReportText.Text = string.Join(Environment.NewLine, lines);
        }

        private async void OfflineChecksumSave_Click(object sender, RoutedEventArgs e)
        {
            // The patterns copy the source path and analysis into locals, so the save uses the
            // pair checked here even if the fields change later.
            if (_runner.IsRunning() || _moduleWorkflowActive ||
                _offlineChecksumSource is not { } source || _offlineChecksumAnalysis is not { } analysis ||
                !analysis.CanSave)
            {
                return;
            }

            bool english = LanguageCombo.SelectedIndex == 1;
            OfflineChecksumSaveButton.IsEnabled = false;
            OfflineChecksumOpenButton.IsEnabled = false;
            _moduleWorkflowActive = true;
            try
            {
                // The verified copy is written into the source file's directory, together with the
                // SHA-256 recorded when the file was analysed.
                var saved = await Task.Run(() => Edc15OfflineChecksum.SaveVerifiedCopy(source, Path.GetDirectoryName(source), analysis.SourceSha256));
                AppendLog(Loc.Title, Loc.OfflineEdc15ChecksumLogSaved + saved);
                LocalizedMessageBox.Show(this,
                    (english ? Loc.OfflineEdc15ChecksumSavedEn : Loc.OfflineEdc15ChecksumSaved) + saved,
                    Loc.OfflineEdc15ChecksumSaveTitle,
                    MessageBoxButton.OK,
                    MessageBoxImage.Information);
            }
            catch (Exception ex) when (ex is IOException or UnauthorizedAccessException or InvalidDataException or ArgumentException)
            {
                AppendLog(Loc.Title, Loc.OfflineEdc15ChecksumReadFailed + ": " + ex.Message);
                LocalizedMessageBox.Show(this, ex.Message, Loc.OfflineEdc15ChecksumSaveTitle, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            finally
            {
                // Re-enables Open and renders again, which re-enables Save when the analysis still
                // allows it.
                _moduleWorkflowActive = false;
                OfflineChecksumOpenButton.IsEnabled = true;
                RenderOfflineChecksumResult();
            }
        }

        private void FacebookGroup_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The link opens in the default browser through the shell; `using` releases the
                // returned Process handle.
                using var browser = Process.Start(new ProcessStartInfo
                {
                    FileName = "https://www.facebook.com/profile.php?id=100000000000001",
                    UseShellExecute = true
                });
            }
            catch (Exception ex) when (ex is System.ComponentModel.Win32Exception or InvalidOperationException)
            {
                // Win32Exception or InvalidOperationException means no browser could be started,
                // so a warning in the selected language is shown instead.
                LocalizedMessageBox.Show(this,
                                         LanguageCombo.SelectedIndex == 1
                                             ? "No default web browser is available. You can open the FB group manually."
                                             : "Nie można otworzyć przeglądarki. Grupę FB można otworzyć ręcznie.",
                                         Loc.Title,
                                         MessageBoxButton.OK,
                                         MessageBoxImage.Warning);
            }
        }

        private void RefreshLicenseDetails()
        {
            // Returns early unless the current application is this App type.
            if (Application.Current is not App app)
                return;
            SettingsHardwareIdBox.Text = app.License.DeviceId();
            SettingsLicenseKeyBox.Text = app.License.LicenseKey();
            // Clears any old "copied" notice so it does not stay next to newly loaded values.
            LicenseCopyStatusText.Text = string.Empty;
        }

        private void CopyLicenseValue_Click(object sender, RoutedEventArgs e)
        {
            // The value to copy comes from the button's CommandParameter; a missing, non-string or
            // blank value is ignored.
            if (sender is not Button { CommandParameter: string value } || string.IsNullOrWhiteSpace(value))
                return;

            try
            {
                // SetText can throw ExternalException when the system clipboard cannot be opened;
                // that case shows a warning instead of the status text.
                Clipboard.SetText(value);
                LicenseCopyStatusText.Text = LanguageCombo.SelectedIndex == 1
                    ? "Copied to the clipboard."
                    : "Skopiowano do schowka.";
            }
            catch (ExternalException)
            {
                LocalizedMessageBox.Show(this,
                                         LanguageCombo.SelectedIndex == 1
                                             ? "The clipboard is currently unavailable."
                                             : "Schowek systemowy jest chwilowo niedostępny.",
                                         Loc.Title,
                                         MessageBoxButton.OK,
                                         MessageBoxImage.Warning);
            }
        }
    }
}
