/*
 * Keeps the main window in step with the selected serial interface, the chosen language and theme,
 * the visible page and the selected ECU profile. Port changes feed UpdateSelectedInterface, which
 * drives the transport labels and the boot-mode panels. _identifiedHexPort and
 * _identifiedHexHardware hold a hex hardware result that only counts while that same port stays
 * selected. _selectedProfile is set by SelectProfile_Click and read by the language, theme and
 * identification code. Identification runs through RunLanvivioAsync, then reads the shared
 * operation output under _outputLock and unlocks the profile actions.
 */
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using LANVIVIO.Kombajn.Services;
namespace LANVIVIO.Kombajn;
public partial class MainWindow : Window
{
    private void RefreshPorts()
    {
        // Any earlier hex hardware identification is dropped before ports are enumerated again,
        // because the port list may now point at different hardware.
        _identifiedHexPort=_identifiedHexHardware=null;
        // The name is taken before ItemsSource is replaced, since replacing the source resets the
        // selection.
        string? previous=(PortCombo.SelectedItem as SerialPortInfo)?.PortName;
        var ports=PortService.GetPorts();
        var tooltip=new List<string>{UiText.DiscoveryHelp};
        string? hexDiscovery=PortService.HexDiscoveryStatus;
        if(hexDiscovery is not null) tooltip.Add(UiText.HexDiscoveryPrefix+hexDiscovery);
        PortCombo.ToolTip=string.Join(Environment.NewLine,tooltip);
        PortCombo.ItemsSource=ports;
        // The previous port is restored by a case-insensitive name match, so "com3" matches
        // "COM3". If no name matches, the first port is selected, and with an empty list the
        // selection becomes null.
        PortCombo.SelectedItem=ports.FirstOrDefault(p=>p.PortName.Equals(previous,StringComparison.OrdinalIgnoreCase))??ports.FirstOrDefault();
        ConnectionLed.Fill=ports.Count>0?LedReady:Brushes.DimGray;
        ConnectionText.Text= ports.Count>0 ? $"{UiText.ReadyPrefix}{ports.Count}{UiText.DevicesSuffix}" : UiText.ConnectLanvivio;
        StatusText.Text=ports.Count>0?UiText.Ready:UiText.ConnectLanvivioStatus;
        UpdateSelectedInterface();
    }
    private async void PortCombo_SelectionChanged(object sender,SelectionChangedEventArgs e)
    {
        // The stored hex identification is kept only when the same port, compared
        // case-insensitively, is still selected. Clearing or changing the selection discards it.
        if(PortCombo.SelectedItem is not SerialPortInfo selectedPort || !string.Equals(_identifiedHexPort,selectedPort.PortName,StringComparison.OrdinalIgnoreCase))
        {
            _identifiedHexPort=_identifiedHexHardware=null;
        }
        UpdateSelectedInterface();
        // The FTDI latency check is skipped before the window loads, while an engine, measurement
        // or actuator window is active, and when no port is selected. This keeps a port change
        // during those states from starting a configuration.
        if(!IsLoaded || EngineRunning || _measurementWorkerRunning || _measurementRestartRequested || _actuatorWindow?.IsVisible==true || PortCombo.SelectedItem is not SerialPortInfo port) return;
        // Hex interfaces do not use the FTDI latency path, so choosing one only writes a log line.
        if(port.IsHex)
        {
            AppendLog(UiText.InfoLog,port.PortName+UiText.HexSelectedLatency);
            return;
        }
        try
        {
            FtdiLatencySettings? settings=FtdiLatencyService.Read(port.PortName);
            // _ftdiLatencyChecked.Add returns false for an InstanceId already in the set, so each
            // device instance is examined at most once. A port with no readable FTDI settings is
            // left alone.
            if(settings is null || !_ftdiLatencyChecked.Add(settings.InstanceId))return;
            if(!FtdiLatencyService.NeedsConfiguration(settings)){AppendLog(UiText.InfoLog,port.PortName+UiText.LatencySeparator+ModuleText(UiText.LatencyAlreadyOptimized,UiText.LatencyAlreadyOptimizedEn));return;}
            // The layout is disabled while ConfigureAsync runs, and _ftdiLatencyBusy records that.
            // The finally block re-enables the layout only when this step ran, so the early
            // returns never touch AppLayout.
            _ftdiLatencyBusy=true;AppLayout.IsEnabled=false;
            AppendLog(UiText.InfoLog,port.PortName+UiText.LatencyOptimizing);
            await FtdiLatencyService.ConfigureAsync(settings);
            // When no millisecond value is known, a fallback text is logged in place of the
            // number.
            AppendLog(UiText.InfoLog,port.PortName+UiText.LatencyRequested+(settings.Milliseconds?.ToString()??UiText.LatencyRequestedFallback)+UiText.LatencyRestart);
            AppendLog(UiText.InfoLog,UiText.LatencyVerify);
        }
        catch(System.ComponentModel.Win32Exception ex) when(ex.NativeErrorCode==1223)
        {
            // A declined elevation prompt, reported with native error 1223, is logged as a warning
            // and not as a failure.
            AppendLog(UiText.WarningLog,port.PortName+UiText.UacDeclined);
        }
        catch(Exception ex)
        {
            // Any other failure is logged as a warning with the exception message, and the port
            // stays selected.
            AppendLog(UiText.WarningLog,port.PortName+UiText.CouldNotOptimizeLatency+ex.Message);
        }
        finally
        {
            if(_ftdiLatencyBusy){_ftdiLatencyBusy=false;AppLayout.IsEnabled=true;}
        }
    }
    private void LanguageCombo_SelectionChanged(object sender,SelectionChangedEventArgs e)
    {
        // The IsLoaded guard keeps the initial selection made during window construction from
        // saving the preference.
        if(IsLoaded)ApplyLanguageSelection(true);
    }
    private void ApplyLanguageSelection(bool save)
    {
        // Only index 1 means English. Index 0 and an empty selection (-1) both select Polish.
        bool english=LanguageCombo.SelectedIndex==1;
        UiLanguage.SetEnglish(english);
        // Only IO and access errors while saving are caught and shown as a warning. The language
        // is still applied in memory afterwards.
        if(save)try{PcLanguagePreferences.SaveEnglish(english);}catch(Exception ex)when(ex is IOException or UnauthorizedAccessException){LocalizedMessageBox.Show(this,english?UiText.LanguageSaveErrorEn:UiText.LanguageSaveErrorPl,english?UiText.ErrorEn:UiText.ErrorPl,MessageBoxButton.OK,MessageBoxImage.Warning);}
        // The log box is rebuilt from _presentationLog, so earlier entries are shown in the new
        // language.
        LogBox.Text=FriendlyOutput(_presentationLog.ToString());
        // Translation works by looking up each element's current text in the target dictionary, so
        // only texts that appear as keys are replaced.
        TranslateTree(this,english?EnglishUi:PolishUi);
        UpdateThemeLabels(english);
        TranslateModuleLabels();
        UpdateClusterActions();
        RenderEdc15EepromTool();
        RenderOfflineChecksumResult();
        if(_selectedProfile is not null)
        {
            // Any profile that matches none of the five names falls through to the ME7.1 label.
            string profileName=_selectedProfile==UiText.EdcProfileName?UiText.EdcProfileEnglish:_selectedProfile==UiText.Edc16ProfileName?UiText.Edc16ProfileEnglish:_selectedProfile==UiText.Edc16Cp34ProfileName?UiText.Edc16Cp34Profile:_selectedProfile==UiText.Msa15ProfileName?UiText.Msa15ProfileName:_selectedProfile==UiText.Me75ProfileName?UiText.Me75ProfileEnglish:UiText.Me71Profile;
            ProfileNav.Content=english?UiText.ProfilePrefix+profileName:UiText.ProfilePrefix+profileName;
            ProfilePageTitle.Text=profileName;
        }
    }
    private void ThemeCombo_SelectionChanged(object sender,SelectionChangedEventArgs e)
    {
        // A negative index, meaning no selection, is ignored so FromIndex never receives it.
        if(!IsLoaded||ThemeCombo.SelectedIndex<0)return;
        // Profile buttons are restyled after the theme changes so that the selected profile keeps
        // its highlight.
        ThemeService.Apply(ThemeService.FromIndex(ThemeCombo.SelectedIndex));
        RefreshProfileButtonTheme();
    }
    private void UpdateThemeLabels(bool english)
    {
        // Items are relabelled by position, so the method does nothing unless at least four items
        // exist.
        if(ThemeCombo.Items.Count<4)return;
        ((ComboBoxItem)ThemeCombo.Items[0]).Content=english?UiText.AutoSystemEn:UiText.AutoSystemPl;
        ((ComboBoxItem)ThemeCombo.Items[1]).Content=english?UiText.GraphiteGraphiteDarkEn:UiText.GraphiteGraphiteDarkPl;
        ((ComboBoxItem)ThemeCombo.Items[2]).Content=english?UiText.LightSteelBlueEn:UiText.LightSteelBluePl;
        ((ComboBoxItem)ThemeCombo.Items[3]).Content=english?UiText.PurpleDistinctPurpleEn:UiText.PurpleDistinctPurplePl;
    }
    /// <summary>
    /// Walks the visual tree recursively. It replaces a TextBlock's text, a ContentControl's string
    /// content and a FrameworkElement's string tooltip whenever the dictionary holds that exact
    /// text. Non-string content and tooltips are left as they are. Elements reached only through a
    /// separate visual tree, such as a closed popup, are not visited.
    /// </summary>
    private static void TranslateTree(DependencyObject parent,IReadOnlyDictionary<string,string> translations)
    {
        if(parent is TextBlock text && translations.TryGetValue(text.Text,out string? translated))text.Text=translated;
        if(parent is ContentControl control && control.Content is string content && translations.TryGetValue(content,out string? translatedContent))control.Content=translatedContent;
        if(parent is FrameworkElement element && element.ToolTip is string tooltip && translations.TryGetValue(tooltip,out string? translatedTooltip))element.ToolTip=translatedTooltip;
        for(int i=0;i<VisualTreeHelper.GetChildrenCount(parent);i++)TranslateTree(VisualTreeHelper.GetChild(parent,i),translations);
    }
    private void UpdateSelectedInterface()
    {
        // The identified hardware name is shown only for a hex port that matches
        // _identifiedHexPort. Other hex ports get the generic hex suffix.
        SelectedInterfaceText.Text=PortCombo.SelectedItem is SerialPortInfo port ? port.DeviceName+(port.IsHex && string.Equals(_identifiedHexPort,port.PortName,StringComparison.OrdinalIgnoreCase)?UiText.Hardware+_identifiedHexHardware:UiText.Hex)+UiText.InterfaceOn+port.PortName : UiText.NoInterface;
        // The transport shows hex or FTDI for a selected port, and the not-collected text when
        // nothing is selected.
        SetTransportDisplay(PortCombo.SelectedItem is SerialPortInfo selected ? selected.IsHex ? UiText.TransportHex : UiText.TransportFtdi : UiText.NotCollected);
        // Boot-mode panels are enabled only when the selected port reports boot-mode support.
        SetBootModeAvailability(PortCombo.SelectedItem is SerialPortInfo selectedPort && selectedPort.SupportsBootMode);
    }
    private void SetTransportDisplay(string transport)
    {
        SelectedTransportText.Text=UiText.TransportPrefix+transport;
        HeaderTransportText.Text=UiText.HeaderTransportPrefix+transport;
        HeaderTransportText.ToolTip=UiText.MeasurementTransportTooltip+transport;
    }
    private void SetBootModeAvailability(bool enabled)
    {
        BootEdcPanel.IsEnabled=enabled;
        BootMe7Panel.IsEnabled=enabled;
    }
    private bool EnsureBootModeInterface(string engine)
    {
        // Every engine other than EDC passes without any interface check.
        if(!engine.Equals(UiText.EdcEngine,StringComparison.OrdinalIgnoreCase))return true;
        // For EDC, the selected port must be the current boot port, as judged by PortService using
        // the FTDI instance-id reader.
        if(PortService.IsCurrentBootPort(PortCombo.SelectedItem as SerialPortInfo,PortService.ReadFtdiInstanceId))return true;
        // On failure the boot panels are also disabled, so the user cannot retry from them until
        // the interface changes.
        SetBootModeAvailability(false);
        LocalizedMessageBox.Show(this,LanguageCombo.SelectedIndex==1?UiText.BootModeOnlyOnCurrentPortEn:UiText.BootModeOnlyOnCurrentPortPl,UiText.LanvivioBootMode,MessageBoxButton.OK,MessageBoxImage.Warning);
        return false;
    }
    private void Navigate_Checked(object sender,RoutedEventArgs e)
    {
        // A navigation button has to be a RadioButton whose CommandParameter holds an element
        // name. That name is resolved with FindName, and names that resolve to no FrameworkElement
        // are ignored.
        if(!IsLoaded||sender is not RadioButton{CommandParameter:string pageName})return;
        if(FindName(pageName) is FrameworkElement page)ShowPage(page);
    }
    private void ShowPage(FrameworkElement selected)
    {
        // Settings and the EEPROM tool refresh their contents before they become visible.
        if(ReferenceEquals(selected,SettingsPage))RefreshLicenseDetails();
        if(ReferenceEquals(selected,Edc15EepromToolPage))RenderEdc15EepromTool();
        // Exactly the selected page becomes visible and every other page in _pages is collapsed.
        foreach(var page in _pages)page.Visibility=ReferenceEquals(page,selected)?Visibility.Visible:Visibility.Collapsed;
        LegalNoticesButton.Visibility=ReferenceEquals(selected,SettingsPage)?Visibility.Visible:Visibility.Collapsed;
        PageViewport.ScrollToTop();
    }
    private void OpenObd_Click(object sender,RoutedEventArgs e)
    {
        if(_selectedProfile is null)
        {
            LocalizedMessageBox.Show(this,UiText.SelectProfileFirst,UiText.InformationPl,MessageBoxButton.OK,MessageBoxImage.Information);return;
        }
        ShowPage(ObdPage);
        // Checking ProfileNav keeps the navigation highlight in line with the OBD page that was
        // just shown.
        ProfileNav.IsChecked=true;
    }
    private void SelectProfile_Click(object sender,RoutedEventArgs e)
    {
        // A profile cannot be changed while a module workflow or a measurement worker is running.
        if(_moduleWorkflowActive || _measurementWorkerRunning)return;
        // The profile name comes from the button's Tag, and buttons without a string Tag are
        // ignored.
        if(sender is not Button{Tag:string profile})return;
        _selectedProfile=profile;
        RefreshCp34MeasurementNames();
        MeasurementTurboCheckBox.Visibility=profile is UiText.Me75ProfileName or UiText.Edc16Cp34ProfileName?Visibility.Visible:Visibility.Collapsed;
        // The turbo option is unchecked whenever it is hidden, so a hidden choice never carries
        // over to another profile.
        if(profile is not (UiText.Me75ProfileName or UiText.Edc16Cp34ProfileName)) MeasurementTurboCheckBox.IsChecked=false;
        bool identificationEnabled=profile is UiText.Edc16ProfileName or UiText.Edc16Cp34ProfileName;
        ExtendedIdentificationButton.Visibility=identificationEnabled?Visibility.Visible:Visibility.Collapsed;
        ExtendedIdentificationButton.IsEnabled=identificationEnabled;
        SetProfileButtonState(EdcProfileButton,profile==UiText.EdcProfileName);
        SetProfileButtonState(Edc16ProfileButton,profile==UiText.Edc16ProfileName);
        SetProfileButtonState(Edc16Cp34ProfileButton,profile==UiText.Edc16Cp34ProfileName);
        SetProfileButtonState(Msa15ProfileButton,profile==UiText.Msa15ProfileName);
        SetProfileButtonState(Me75ProfileButton,profile==UiText.Me75ProfileName);
        SetProfileButtonState(Me71ProfileButton,profile==UiText.Me71ProfileName);
        EdcOperations.Visibility=profile==UiText.EdcProfileName?Visibility.Visible:Visibility.Collapsed;
        Edc16Operations.Visibility=profile==UiText.Edc16ProfileName?Visibility.Visible:Visibility.Collapsed;
        Edc16Cp34Operations.Visibility=profile==UiText.Edc16Cp34ProfileName?Visibility.Visible:Visibility.Collapsed;
        Msa15Operations.Visibility=profile==UiText.Msa15ProfileName?Visibility.Visible:Visibility.Collapsed;
        Me75Operations.Visibility=profile==UiText.Me75ProfileName?Visibility.Visible:Visibility.Collapsed;
        Me71Operations.Visibility=profile==UiText.Me71ProfileName?Visibility.Visible:Visibility.Collapsed;
        DiagnosticsNav.IsEnabled=true;
        // EDC and MSA15 use Baud4P8375, which is item 0. Every other profile uses item 1.
        BaudCombo.SelectedIndex=ProfileBaudRate(profile)==UiText.Baud4P8375?0:1;
        AddressCombo.SelectedIndex=0;
        string profileLabel=profile==UiText.EdcProfileName?UiText.EdcProfileEnglish:profile==UiText.Edc16ProfileName?UiText.Edc16ProfileEnglish:profile==UiText.Edc16Cp34ProfileName?UiText.Edc16Cp34Profile:profile==UiText.Msa15ProfileName?UiText.Msa15ProfileName:profile==UiText.Me75ProfileName?UiText.Me75ProfileEnglish:UiText.Me71Profile;
        ProfilePageTitle.Text=profileLabel;
        ProfileNav.Content=UiText.ProfilePrefix+profileLabel;
        IdentifyProfileButton.IsEnabled=true;
        // Profile actions stay disabled until identification succeeds for the new profile.
        OpenProfileButton.IsEnabled=false;
        CheckImmoStatusButton.IsEnabled=false;
        FindStockFirmwareButton.IsEnabled=false;
        FindStockFirmwareButton.Visibility=Visibility.Collapsed;
        // Results from the previous profile are cleared so they cannot unlock the stock-firmware
        // search.
        _identifiedEcuNumber=_identifiedSoftwareVersion=_identifiedEcuDescription=null;
        IdentFullText.Text=IdentHardwareText.Text=IdentSoftwareText.Text=IdentCodingText.Text=IdentProtocolText.Text=IdentEdc16StatusText.Text=UiText.NotCollected;
        IdentFullText.ToolTip=IdentHardwareText.ToolTip=null;
        StatusText.Text=UiText.SelectedPrefix+profileLabel;
    }
    /// <summary>
    /// A null or unknown profile falls back to Baud10400.
    /// </summary>
    private static string ProfileBaudRate(string? profile)=> profile is UiText.EdcProfileName or UiText.Msa15ProfileName?UiText.Baud4P8375:UiText.Baud10400;
    private static bool ProfileSupportsImmoStatus(string? profile)=> profile is UiText.EdcProfileName or UiText.Msa15ProfileName or UiText.Me75ProfileName or UiText.Me71ProfileName or UiText.Edc16ProfileName or UiText.Edc16Cp34ProfileName;
    private async Task<bool> RequireCp34HexHw44Async()
    {
        string port=SelectedPort();
        try
        {
            // A non-hex port and any hex hardware value other than 0x44 both throw. The catch
            // below then handles them on the same path as probe failures, logging the error and
            // warning the user.
            if(!SelectedPortIsHex() || await Task.Run(()=>HexHardwareProbe.Detect(port,CancellationToken.None))!=0x44) throw new InvalidOperationException(ModuleText(UiText.Cp34HexHw44,UiText.Cp34HexHw44En));
            return true;
        }
        catch(Exception ex)
        {
            AppendLog(UiText.ErrorLog,ex.Message);
            LocalizedMessageBox.Show(this,LanguageCombo.SelectedIndex==1?UiText.Cp34HexRequirementEn+ex.Message:UiText.Cp34HexRequirementPl+ex.Message,UiText.Edc16Cp34ProfileName,MessageBoxButton.OK,MessageBoxImage.Warning);
            return false;
        }
    }
    private async Task<bool> RequireEdc16KlineWriteInterfaceAsync()
    {
        // Passes for a boot-capable port that is the current boot port, or for a hex interface
        // whose probe returns 0x44. Probe errors are only logged and then fall through to the
        // warning.
        if(PortCombo.SelectedItem is not SerialPortInfo info)
        {
            LocalizedMessageBox.Show(this,LanguageCombo.SelectedIndex==1?UiText.SelectInterfaceInPanelEn:UiText.SelectInterfaceInPanelPl,UiText.InterfacePl,MessageBoxButton.OK,MessageBoxImage.Warning);
            return false;
        }
        if(info.SupportsBootMode && PortService.IsCurrentBootPort(info,PortService.ReadFtdiInstanceId))return true;
        if(info.IsHex)
        {
            try{if(await Task.Run(()=>HexHardwareProbe.Detect(info.PortName,CancellationToken.None))==0x44)return true;}
            catch(Exception ex){AppendLog(UiText.ErrorLog,ex.Message);}
        }
        LocalizedMessageBox.Show(this,LanguageCombo.SelectedIndex==1?UiText.Edc16WriteRequiresKlineEn:UiText.Edc16WriteRequiresKlinePl,UiText.InterfacePl,MessageBoxButton.OK,MessageBoxImage.Warning);
        return false;
    }
    private void SetProfileButtonState(Button button,bool selected)
    {
        // SetResourceReference looks brushes up dynamically, so the buttons follow resource
        // changes made by a theme switch.
        button.SetResourceReference(Button.BackgroundProperty,selected?UiText.SelectionBackgroundResource:UiText.ControlBackgroundResourcePrimary);
        button.SetResourceReference(Button.BorderBrushProperty,selected?UiText.FocusBorderResource:UiText.ControlBorderResource);
        button.SetResourceReference(Button.ForegroundProperty,UiText.WindowText);
        button.BorderThickness=selected?new Thickness(2):new Thickness(1);
        button.FontWeight=selected?FontWeights.Bold:FontWeights.Normal;
    }
    private void RefreshProfileButtonTheme()
    {
        // Reapplies the selection styling to all six profile buttons from _selectedProfile, with
        // no button selected when no profile is set.
        SetProfileButtonState(EdcProfileButton,_selectedProfile==UiText.EdcProfileName);
        SetProfileButtonState(Edc16ProfileButton,_selectedProfile==UiText.Edc16ProfileName);
        SetProfileButtonState(Edc16Cp34ProfileButton,_selectedProfile==UiText.Edc16Cp34ProfileName);
        SetProfileButtonState(Msa15ProfileButton,_selectedProfile==UiText.Msa15ProfileName);
        SetProfileButtonState(Me75ProfileButton,_selectedProfile==UiText.Me75ProfileName);
        SetProfileButtonState(Me71ProfileButton,_selectedProfile==UiText.Me71ProfileName);
    }
    private async void IdentifyProfile_Click(object sender,RoutedEventArgs e)
    {
        // Identification is ignored without a profile or while the runner is busy.
        if(_selectedProfile is null||_runner.IsRunning())return;
        IdentFullText.Text=IdentHardwareText.Text=IdentSoftwareText.Text=IdentCodingText.Text=IdentProtocolText.Text=IdentEdc16StatusText.Text=UiText.ReadingPrefix;
        IdentFullText.ToolTip=IdentHardwareText.ToolTip=null;
        _identifiedEcuNumber=_identifiedSoftwareVersion=_identifiedEcuDescription=null;
        OpenProfileButton.IsEnabled=CheckImmoStatusButton.IsEnabled=FindStockFirmwareButton.IsEnabled=false;
        string baud=ProfileBaudRate(_selectedProfile);
        // EDC16 and EDC16 CP34 use separate commands for hex and non-hex interfaces. Every other
        // profile uses the generic OBD identification.
        string command=_selectedProfile==UiText.Edc16ProfileName?(SelectedPortIsHex()?UiText.Edc16IdentHex:UiText.Edc16Ident):_selectedProfile==UiText.Edc16Cp34ProfileName?(SelectedPortIsHex()?UiText.Edc16Cp34IdentHex:UiText.Edc16Cp34Ident):UiText.ObdIdent;
        // The arguments are port, baud, full mode and command. On failure the fields return to the
        // not-collected text and the actions stay disabled.
        if(!await RunLanvivioAsync(new[]{SelectedPort(),baud,UiText.DoFull,command},UiText.OperationFailed)){IdentFullText.Text=IdentHardwareText.Text=IdentSoftwareText.Text=IdentCodingText.Text=IdentProtocolText.Text=IdentEdc16StatusText.Text=UiText.NotCollected;return;}
        // The shared output is copied under _outputLock so that parsing works on a stable
        // snapshot.
        string output;lock(_outputLock)output=_operationOutput.ToString();
        PresentIdentification(output);
        OpenProfileButton.IsEnabled=true;
        CheckImmoStatusButton.IsEnabled=ProfileSupportsImmoStatus(_selectedProfile);
        // The stock-firmware search is offered only for EDC, and only after both the ECU number
        // and the software version were parsed.
        if(_selectedProfile==UiText.EdcProfileName && _identifiedEcuNumber!=null && _identifiedSoftwareVersion!=null){FindStockFirmwareButton.Visibility=Visibility.Visible;FindStockFirmwareButton.IsEnabled=true;}
    }
}
