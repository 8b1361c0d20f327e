using System.IO;
using System.Windows;
using System.Windows.Controls;
using LANVIVIO.Kombajn.Services;

namespace LANVIVIO.Kombajn;

public partial class MainWindow
{
    // The Modules page: the VDO cluster and the CCM, each reached through its own engine at the
    // rate of the chosen family.

    private const string VdoEngine = "vdocluster.exe";
    private const string CcmEngine = "ccmtool.exe";

    /// <summary>The largest memory read VdoEepromReadProgress tracks; the IROM read is measured against it.</summary>
    private const int VdoIromLength = 32768;

    private static readonly (string Pl, string En) ModuleIdentificationTitle = ("Identyfikacja modułu", "Module identification");

    /// <summary>
    /// The page's item and button labels by Tag, Polish as the view has them, with their English
    /// text. They name the runs too; the diagnostics button has no Tag, its entry names the workflow.
    /// </summary>
    private static readonly (string Tag, string Pl, string En)[] ModuleLabels =
    [
        ("vdo", "Zestaw wskaźników VDO", "VDO instrument cluster"),
        ("ccm", "Moduł CCM", "CCM module"),
        ("identify", "Identyfikuj moduł", "Identify module"),
        ("diagnostics", "Diagnostyka modułu", "Module diagnostics"),
        ("cluster-pin", "Odczytaj PIN", "Read PIN"),
        ("cluster-read", "Odczytaj EEPROM", "Read EEPROM"),
        ("cluster-write", "Zapisz EEPROM", "Write EEPROM"),
        ("cluster-irom", "Odczytaj IROM", "Read IROM"),
        ("cluster-keys", "Adaptacja kluczy", "Key adaptation"),
        ("cluster-reset", "Reset", "Reset"),
        (nameof(BioModule.PatchFullLcdPw50), "Pełny LCD PW 50", "Full LCD PW 50"),
        (nameof(BioModule.PatchFullLcdPw60), "Pełny LCD PW 60", "Full LCD PW 60"),
        (nameof(BioModule.PatchFullLcdPw70), "Pełny LCD PW 70", "Full LCD PW 70"),
        (nameof(BioModule.PatchVehicleSpeedMph), "Prędkość w mph", "Speed in mph"),
        (nameof(BioModule.PatchVehicleSpeedKph), "Prędkość w km/h", "Speed in km/h"),
        ("coding-4", "Kodowanie: 4 szyby", "Coding: 4 windows"),
        ("coding-2", "Kodowanie: 2 szyby", "Coding: 2 windows"),
        ("adapt-remotes", "Adaptacja pilotów", "Remote adaptation"),
        ("delete-remotes", "Usuń piloty", "Delete remotes"),
        ("adapt-keys", "Adaptacja kluczy", "Key adaptation"),
        ("read-eeprom", "Odczytaj EEPROM", "Read EEPROM"),
    ];

    /// <summary>The rate of the family chosen when the running module workflow started.</summary>
    private string _moduleBaud = string.Empty;

    private bool CcmSelected => (ModuleSelector.SelectedItem as ComboBoxItem)?.Tag as string == "ccm";

    private void ModuleSelection_Changed(object sender, SelectionChangedEventArgs e)
    {
        if (!IsLoaded) return;
        // What was identified and done belongs to the other module.
        ModuleIdentification.Text = ClusterStatus.Text = string.Empty;
        UpdateClusterActions();
    }

    private void ModuleFamilySelection_Changed(object sender, SelectionChangedEventArgs e)
    {
        if (!IsLoaded || ModuleFamilySelector.SelectedItem is not ComboBoxItem { Tag: string family } item) return;
        ModuleIdentification.Text = string.Empty;
        ClusterStatus.Text = $"{item.Content}: {ModuleOperations.Baud(family)} Bd";
    }

    /// <summary>Shows the actions of the selected module and describes it in the current language.</summary>
    private void UpdateClusterActions()
    {
        bool ccm = CcmSelected;
        VdoActions.Visibility = ccm ? Visibility.Collapsed : Visibility.Visible;
        CcmActions.Visibility = ccm ? Visibility.Visible : Visibility.Collapsed;
        ClusterCardTitle.Text = ccm ? ModuleText("46 - Komfort", "46 - Comfort") : ModuleText("17 - Licznik", "17 - Instrument cluster");
        ClusterCardDetail.Text = ccm
            ? ModuleText("Identyfikacja, błędy, kodowanie i adaptacje.", "Identification, faults, coding and adaptations.")
            : ModuleText("PIN, EEPROM 2048 B i IROM licznika, adaptacja kluczy.", "Cluster PIN, 2048 B EEPROM and IROM, key adaptation.");
    }

    /// <summary>Puts the page's labels into the current language, in either direction.</summary>
    private void TranslateModuleLabels()
    {
        bool english = LanguageCombo.SelectedIndex == 1;
        var table = new TranslationTable(ModuleLabels.DistinctBy(label => label.Pl)
            .ToDictionary(label => english ? label.Pl : label.En, label => english ? label.En : label.Pl, StringComparer.Ordinal));
        ApplyTranslations(ModulesPage, ref table);
    }

    private async void ModuleAction_Click(object sender, RoutedEventArgs e)
    {
        if (sender is Button { Tag: string action }) await RunModuleWorkflowAsync(action);
    }

    private async void ModuleDiagnostics_Click(object sender, RoutedEventArgs e) => await RunModuleWorkflowAsync("diagnostics");

    /// <summary>
    /// One module action from start to end: the family's rate is fixed, an earlier cancel is
    /// forgotten and the workflow holds the interface until it ends.
    /// </summary>
    private async Task RunModuleWorkflowAsync(string action)
    {
        if (EngineRunning) return;
        var (_, pl, en) = ModuleLabels.First(label => label.Tag == action);
        var title = (pl, en);
        if (ModuleFamilySelector.SelectedItem is not ComboBoxItem { Tag: string family })
        {
            LocalizedMessageBox.Show(this, ModuleText("Najpierw wybierz rodzinę sterownika.", "Select an ECU family first."), ModuleText(pl, en), MessageBoxButton.OK, MessageBoxImage.Information);
            return;
        }
        _moduleBaud = ModuleOperations.Baud(family);
        _moduleCancelled = false;
        _moduleWorkflowActive = true;
        try
        {
            switch (action)
            {
                case "identify":
                    await IdentifyModuleAsync(CcmSelected ? CcmEngine : VdoEngine);
                    break;
                case "diagnostics":
                    await ShowModuleDtcAsync(CcmSelected ? CcmEngine : VdoEngine, title);
                    break;
                case "cluster-pin":
                    if (await ReadClusterPinAsync(title) is { } pin) ShowModuleResult(title, "PIN: " + pin, true);
                    break;
                case "cluster-read":
                    if (await RequireVdoAsync() && await ReadVdoEepromAsync(title) is { } image && AskModuleFile(title, "VDO", "EEPROM") is { } file)
                    {
                        await File.WriteAllBytesAsync(file, image);
                        ShowModuleResult(title, ModuleText("Odczyt EEPROM zakończony pomyślnie. Plik zapisano.", "EEPROM read completed successfully. File saved.") + Environment.NewLine + file, true);
                    }
                    break;
                case "cluster-write":
                    await WriteVdoEepromAsync(title);
                    break;
                case "cluster-irom":
                    if (await RequireVdoAsync() && AskModuleFile(title, "VDO", "IROM") is { } irom)
                    {
                        bool read = await RunModuleCommandAsync(VdoEngine, ["-read-irom", irom], title, new VdoEepromReadProgress(length: VdoIromLength, memoryRead: true), VdoIromLength);
                        ShowModuleResult(title, read ? ModuleText("Zapisano", "Saved") + ": " + irom : ModuleDone(false), read);
                    }
                    break;
                case "cluster-keys":
                case "adapt-keys":
                    await AdaptKeysAsync(action == "adapt-keys" ? CcmEngine : VdoEngine, title);
                    break;
                case "cluster-reset":
                    if (await RequireVdoAsync()) await RunModuleStepAsync(VdoEngine, ["-reset"], title);
                    break;
                case "coding-4":
                case "coding-2":
                    await WriteCcmSettingsAsync([ModuleOperations.Coding(action == "coding-4")], title);
                    break;
                case "adapt-remotes":
                    if (AskModuleCount(ModuleText(pl, en), ModuleText("Liczba wszystkich pilotów:", "Total number of remotes:")) is { } remotes)
                    {
                        LocalizedMessageBox.Show(this, ModuleText("Naciśnij kolejno przycisk otwierania na każdym pilocie.", "Press the unlock button on each remote in turn."), ModuleText(pl, en), MessageBoxButton.OK, MessageBoxImage.Information);
                        await RunModuleStepAsync(CcmEngine, ModuleOperations.AdaptRemotes(remotes), title);
                    }
                    break;
                case "delete-remotes":
                    if (ConfirmModuleChange(ModuleText(pl, en))) await RunModuleStepAsync(CcmEngine, ModuleOperations.DeleteRemotes(), title);
                    break;
                case "read-eeprom":
                    await ReadCcmEepromAsync(title);
                    break;
                default:
                    await WriteCcmSettingsAsync(ModuleOperations.Patch(action), title);
                    break;
            }
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException)
        {
            LocalizedMessageBox.Show(this, ex.Message, ModuleText(pl, en), MessageBoxButton.OK, MessageBoxImage.Error);
        }
        finally
        {
            _moduleWorkflowActive = false;
        }
    }

    /// <summary>
    /// Runs one command of a module engine on the selected port at the workflow's rate. It
    /// succeeds only when the engine ends with 0 and its output reports no failure. A CCM run's
    /// output reaches the log through CcmDisplayLog; a VDO memory run reports its progress.
    /// </summary>
    private async Task<bool> RunModuleCommandAsync(string engine, string[] command, (string Pl, string En) title, VdoEepromReadProgress? progress = null, int length = VdoEepromReadProgress.Length)
    {
        _ccmDisplayLog = engine == CcmEngine ? new CcmDisplayLog() : null;
        _operationProgress = progress is null ? null : chunk => { progress.Append(chunk); return progress.BytesRead * 100.0 / length; };
        try
        {
            return await RunModuleEngineAsync(engine, [SelectedPort(), _moduleBaud, .. command], title.Pl, title.En) && !ModuleOperations.ReportsFailure(ModuleOutput());
        }
        finally
        {
            _ccmDisplayLog = null;
            _operationProgress = null;
        }
    }

    private async Task RunModuleStepAsync(string engine, string[] command, (string Pl, string En) title)
    {
        bool done = await RunModuleCommandAsync(engine, command, title);
        ShowModuleResult(title, ModuleDone(done), done);
    }

    private string ModuleDone(bool success) => success
        ? ModuleText("Operacja zakończona.", "Operation completed.")
        : _moduleCancelled ? ModuleText("Operacja anulowana przez użytkownika.", "Operation cancelled by user.") : ModuleText("Operacja zakończona błędem", "Operation failed");

    /// <summary>The page's status line takes the result, which is also shown.</summary>
    private void ShowModuleResult((string Pl, string En) title, string text, bool success)
    {
        ClusterStatus.Text = text;
        LocalizedMessageBox.Show(this, text, ModuleText(title.Pl, title.En), MessageBoxButton.OK, success ? MessageBoxImage.Information : MessageBoxImage.Warning);
    }

    private bool ConfirmModuleChange(string detail) => ConfirmEepromChange(
        ModuleText("Operacja zmienia dane modułu. Zapewnij stabilne zasilanie i nie przerywaj zapisu.", "This operation changes module data. Ensure stable power and do not interrupt programming.") + Environment.NewLine + detail);

    /// <summary>Asks where a module read is saved; null when the user cancels.</summary>
    private string? AskModuleFile((string Pl, string En) title, string module, string memoryType)
    {
        var save = new LocalizedSaveFileDialog
        {
            Title = ModuleText(title.Pl, title.En),
            Filter = Loc.OpBinEepromFilter,
            FileName = ReadFileName.Suggest(module, null, memoryType),
            DefaultExt = ".bin",
            OverwritePrompt = true
        };
        return save.ShowDialog(this) == true ? save.FileName : null;
    }

    /// <summary>
    /// Identifies the module and shows what it reported; null, after saying so, when no
    /// identification came back.
    /// </summary>
    private async Task<string?> IdentifyModuleAsync(string engine)
    {
        bool identified = await RunModuleCommandAsync(engine, ["-identify"], ModuleIdentificationTitle);
        string identification = string.Join(Environment.NewLine, ModuleOutput().Split(['\r', '\n'], StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries));
        ModuleIdentification.Text = identification;
        if (identified && identification.Length > 0) return identification;
        ShowModuleResult(ModuleIdentificationTitle, ModuleText("Brak pełnego ID modułu w odpowiedzi.", "No complete module ID in the response."), false);
        return null;
    }

    /// <summary>Goes on only with a module whose identification passes the check; otherwise says why it stopped.</summary>
    private async Task<bool> RequireModuleAsync(string engine, Func<string, bool> accepted, string pl, string en)
    {
        if (await IdentifyModuleAsync(engine) is not { } identification) return false;
        if (accepted(identification)) return true;
        ShowModuleResult(ModuleIdentificationTitle, ModuleText(pl, en), false);
        return false;
    }

    private Task<bool> RequireVdoAsync() => RequireModuleAsync(VdoEngine, identification => identification.Contains("VDO", StringComparison.OrdinalIgnoreCase),
        "Zidentyfikowany licznik nie jest VDO. Operacja zatrzymana.", "Identified cluster is not VDO. Operation stopped.");

    /// <summary>Reads the PIN of a VDO cluster; null, after saying why, when none was confirmed.</summary>
    private async Task<string?> ReadClusterPinAsync((string Pl, string En) title)
    {
        if (!await RequireVdoAsync()) return null;
        if (!await RunModuleCommandAsync(VdoEngine, ["-read-pin"], title))
        {
            ShowModuleResult(title, ModuleText("Nie odczytano PIN licznika.", "Cluster PIN was not read."), false);
            return null;
        }
        string? pin = ModuleOperations.ReadPin(ModuleOutput());
        if (pin is null) ShowModuleResult(title, ModuleText("Nie otrzymano potwierdzonego PIN licznika.", "No confirmed cluster PIN received."), false);
        return pin;
    }

    /// <summary>
    /// Reads the cluster's EEPROM through a temporary file and returns its 2048 B. A complete
    /// image comes back even when the engine does not confirm the cluster's restart afterwards.
    /// </summary>
    private async Task<byte[]?> ReadVdoEepromAsync((string Pl, string En) title)
    {
        string temporary = Path.GetTempFileName();
        try
        {
            bool read = await RunModuleCommandAsync(VdoEngine, ["-read-eeprom", temporary], title, new VdoEepromReadProgress());
            byte[] image = await File.ReadAllBytesAsync(temporary);
            if (image.Length != VdoEepromReadProgress.Length)
            {
                ShowModuleResult(title, read ? ModuleText("EEPROM VDO musi mieć 2048 B.", "VDO EEPROM must be 2048 B.") : ModuleDone(false), false);
                return null;
            }
            if (!read)
                LocalizedMessageBox.Show(this, ModuleText("Brak potwierdzenia restartu licznika. Odczytany EEPROM można zapisać do pliku.", "Cluster restart unconfirmed. The EEPROM readout can be saved to a file."), ModuleText(title.Pl, title.En), MessageBoxButton.OK, MessageBoxImage.Warning);
            return image;
        }
        finally
        {
            File.Delete(temporary);
        }
    }

    /// <summary>
    /// Writes a 2048 B image to a VDO cluster once the change is confirmed and the cluster's own
    /// EEPROM has been read and saved as a backup.
    /// </summary>
    private async Task WriteVdoEepromAsync((string Pl, string En) title)
    {
        var open = new LocalizedOpenFileDialog { Title = ModuleText(title.Pl, title.En), Filter = Loc.OpBinEepromFilter, CheckFileExists = true };
        if (open.ShowDialog(this) != true) return;
        if (new FileInfo(open.FileName).Length != VdoEepromReadProgress.Length)
        {
            ShowModuleResult(title, ModuleText("EEPROM VDO musi mieć 2048 B.", "VDO EEPROM must be 2048 B."), false);
            return;
        }
        if (!ConfirmModuleChange(open.FileName) || !await RequireVdoAsync()
            || await ReadVdoEepromAsync(("Odczyt EEPROM VDO przed zapisem", "Read VDO EEPROM before programming")) is not { } backup
            || AskModuleFile(("Zapisz kopię EEPROM VDO", "Save VDO EEPROM backup"), "VDO", "EEPROM") is not { } backupFile)
            return;
        await File.WriteAllBytesAsync(backupFile, backup);
        AppendLog(UiText.InfoLog, ModuleText("Kopia przed zapisem: ", "Backup before programming: ") + backupFile);
        bool written = await RunModuleCommandAsync(VdoEngine, ["-write-eeprom", open.FileName], title, new VdoEepromReadProgress(writing: true));
        ClusterStatus.Text = ModuleDone(written);
        new EepromResultWindow(ModuleText(title.Pl, title.En), ClusterStatus.Text, ModuleOutput(), written) { Owner = this }.ShowDialog();
    }

    /// <summary>Adapts every key there is: the count comes from the user, the PIN from the VDO cluster.</summary>
    private async Task AdaptKeysAsync(string engine, (string Pl, string En) title)
    {
        string prompt = ModuleText("Adaptacja obejmuje wszystkie posiadane klucze. Przygotuj je przed rozpoczęciem.", "Adaptation includes all keys. Prepare them before starting.")
            + Environment.NewLine + ModuleText("Adaptacja kluczy wymaga PIN i liczby kluczy 1–8.", "Key adaptation requires a PIN and a key count of 1–8.");
        if (AskModuleCount(ModuleText(title.Pl, title.En), prompt, 8) is not { } count || await ReadClusterPinAsync(title) is not { } pin) return;
        LocalizedMessageBox.Show(this, ModuleText("Wkładaj kolejno pozostałe klucze do stacyjki i włączaj zapłon.", "Insert the remaining keys into the ignition one by one and switch ignition on."), ModuleText(title.Pl, title.En), MessageBoxButton.OK, MessageBoxImage.Information);
        await RunModuleStepAsync(engine, ModuleOperations.AdaptKeys(count, pin), title);
    }

    /// <summary>
    /// Writes CCM settings command by command, only to a supported CCM and once the change is
    /// confirmed; the first command that fails ends the write.
    /// </summary>
    private async Task WriteCcmSettingsAsync(string[][] commands, (string Pl, string En) title)
    {
        if (!await RequireModuleAsync(CcmEngine, ModuleOperations.IsSupportedCcm, "Te ustawienia CCM są przeznaczone dla 1C0 959 799 A/B. Zapis nie został uruchomiony.", "These CCM settings are for 1C0 959 799 A/B. Programming was not started.")
            || !ConfirmModuleChange(ModuleText(title.Pl, title.En)))
            return;
        bool written = true;
        foreach (string[] command in commands)
            if (!(written = await RunModuleCommandAsync(CcmEngine, command, title))) break;
        ShowModuleResult(title, ModuleDone(written), written);
    }

    /// <summary>Reads the first EEPROM bank of the CCM, or all of them, into a file the user names.</summary>
    private async Task ReadCcmEepromAsync((string Pl, string En) title)
    {
        var banks = LocalizedMessageBox.Show(this,
            ModuleText("Które banki EEPROM odczytać?\n\nTak — wszystkie (0x1000–0x5000)\nNie — pierwszy (0x1000)\nAnuluj — zamknij", "Which EEPROM banks should be read?\n\nYes — all (0x1000–0x5000)\nNo — the first (0x1000)\nCancel — close"),
            ModuleText(title.Pl, title.En), MessageBoxButton.YesNoCancel, MessageBoxImage.Question, MessageBoxResult.Cancel);
        if (banks == MessageBoxResult.Cancel || AskModuleFile(title, "CCM", "EEPROM") is not { } file) return;
        bool read = await RunModuleCommandAsync(CcmEngine, ["-read-eeprom", file, .. ModuleOperations.EepromBanks(banks == MessageBoxResult.Yes).Select(bank => $"0x{bank:X4}")], title);
        ShowModuleResult(title, read ? ModuleText("Odczyt EEPROM zakończony pomyślnie. Plik zapisano.", "EEPROM read completed successfully. File saved.") + Environment.NewLine + file : ModuleDone(false), read);
    }

    /// <summary>
    /// Reads the module's fault codes into the fault code window, whose clear runs on the same
    /// module and reads the codes back.
    /// </summary>
    private async Task ShowModuleDtcAsync(string engine, (string Pl, string En) title)
    {
        bool polish = LanguageCombo.SelectedIndex != 1;
        if (await ReadModuleDtcAsync(engine, title, polish) is not { } rows)
        {
            ShowModuleResult(title, ModuleDone(false), false);
            return;
        }
        new DtcResultsWindow(rows, polish, async () =>
        {
            if (!await RunModuleCommandAsync(engine, ["-clear-dtc"], title)) return null;
            // As on the diagnostics page, the module gets a second before the codes are read back.
            await Task.Delay(1000);
            return await ReadModuleDtcAsync(engine, title, polish);
        })
        { Owner = this }.ShowDialog();
    }

    private async Task<IReadOnlyList<DtcDisplayRow>?> ReadModuleDtcAsync(string engine, (string Pl, string En) title, bool polish) =>
        await RunModuleCommandAsync(engine, ["-read-dtc"], title) ? ParseDtcResults(ModuleOutput(), polish) : null;
}
