namespace LANVIVIO.Kombajn;

/// <summary>
/// Texts, resource keys and engine tokens of the interface panel and the profile buttons. All are
/// constants, because the profile names also serve as patterns and as the buttons' Tags.
/// </summary>
public static class UiText
{
    // Profile names: the Tags of the profile buttons.
    public const string EdcProfileName = "EDC15";
    public const string Edc16ProfileName = "EDC16";
    public const string Edc16Cp34ProfileName = "EDC16C34";
    public const string Msa15ProfileName = "MSA15";
    public const string Me75ProfileName = "ME7.5";
    public const string Me71ProfileName = "ME7.1";

    // Profile labels.
    public const string EdcProfileEnglish = "EDC15";
    public const string Edc16ProfileEnglish = "EDC16";
    public const string Edc16Cp34Profile = "EDC16 CP34";
    public const string Me75ProfileEnglish = "ME7.5";
    public const string Me71Profile = "ME7.1";
    public const string ProfilePrefix = "Profil: ";
    public const string SelectedPrefix = "Wybrano profil: ";

    // Resource keys defined in App.xaml.
    public const string SelectionBackgroundResource = "SelectionBackground";
    public const string ControlBackgroundResourcePrimary = "ControlBackgroundPrimary";
    public const string FocusBorderResource = "FocusBorder";
    public const string ControlBorderResource = "ControlBorder";
    public const string WindowText = "WindowText";

    // Engine names and command-line tokens.
    public const string EdcEngine = "edc15kombajn";
    public const string Baud4P8375 = "4837.5";
    public const string Baud10400 = "10400";
    public const string DoFull = "--full";
    public const string ObdIdent = "--identify";
    public const string Edc16Ident = "--identify-edc16";
    public const string Edc16IdentHex = "--identify-edc16-hex";
    public const string Edc16Cp34Ident = "--identify-cp34";
    public const string Edc16Cp34IdentHex = "--identify-cp34-hex";

    // Log levels.
    public const string InfoLog = "INFO";
    public const string WarningLog = "UWAGA";
    public const string ErrorLog = "BŁĄD";

    // Interface panel and status texts.
    public const string DiscoveryHelp = "Lista interfejsów: kable FTDI (KKL) i HEX podłączone do komputera.";
    public const string HexDiscoveryPrefix = "Wykrywanie HEX: ";
    public const string ReadyPrefix = "Gotowy, interfejsy: ";
    public const string DevicesSuffix = "";
    public const string ConnectLanvivio = "Podłącz interfejs";
    public const string ConnectLanvivioStatus = "Podłącz interfejs i odśwież listę.";
    public const string Ready = "Gotowy.";
    public const string NoInterface = "Brak interfejsu";
    public const string Hardware = " HW ";
    public const string Hex = " (HEX)";
    public const string InterfaceOn = " na ";
    public const string TransportPrefix = "Transport: ";
    public const string HeaderTransportPrefix = "Transport: ";
    public const string MeasurementTransportTooltip = "Transport pomiarów: ";
    public const string TransportHex = "HEX";
    public const string TransportFtdi = "FTDI (KKL)";
    public const string NotCollected = "-";
    public const string ReadingPrefix = "Odczyt...";
    public const string OperationFailed = "Operacja nie powiodła się";
    public const string HexSelectedLatency = ": interfejs HEX, opóźnienie FTDI nie jest ustawiane.";
    public const string LatencySeparator = ": ";
    public const string LatencyAlreadyOptimized = "opóźnienie FTDI jest już ustawione.";
    public const string LatencyAlreadyOptimizedEn = "FTDI latency is already set.";
    public const string LatencyOptimizing = ": ustawianie opóźnienia FTDI...";
    public const string LatencyRequested = ": ustawiono opóźnienie FTDI 1 ms; poprzednia wartość (ms): ";
    public const string LatencyRequestedFallback = "nieustawiona";
    public const string LatencyRestart = ". Odłącz i podłącz interfejs ponownie.";
    public const string LatencyVerify = "Opóźnienie tego interfejsu zostanie sprawdzone ponownie po następnym uruchomieniu programu.";
    public const string UacDeclined = ": odmówiono uprawnień administratora, opóźnienie FTDI nie zostało zmienione.";
    public const string CouldNotOptimizeLatency = ": nie udało się ustawić opóźnienia FTDI: ";
    public const string LanguageSaveErrorPl = "Nie udało się zapisać wyboru języka.";
    public const string LanguageSaveErrorEn = "Could not save the language choice.";
    public const string ErrorPl = "Błąd";
    public const string ErrorEn = "Error";
    public const string InformationPl = "Informacja";
    public const string InterfacePl = "Interfejs";
    public const string SelectProfileFirst = "Najpierw wybierz profil sterownika.";
    public const string LanvivioBootMode = "Tryb boot";
    public const string BootModeOnlyOnCurrentPortPl = "Tryb boot działa tylko na porcie FTDI, który jest teraz wybrany. Wybierz port ponownie.";
    public const string BootModeOnlyOnCurrentPortEn = "Boot mode works only on the FTDI port that is selected now. Select the port again.";
    public const string Cp34HexHw44 = "EDC16 CP34 wymaga interfejsu HEX ze sprzętem 0x44.";
    public const string Cp34HexHw44En = "EDC16 CP34 needs a HEX interface with hardware 0x44.";
    public const string Cp34HexRequirementPl = "Wymagany interfejs HEX (0x44): ";
    public const string Cp34HexRequirementEn = "A HEX interface (0x44) is required: ";
    public const string SelectInterfaceInPanelPl = "Wybierz interfejs w panelu.";
    public const string SelectInterfaceInPanelEn = "Select an interface in the panel.";
    public const string Edc16WriteRequiresKlinePl = "Zapis EDC16 przez K-line wymaga portu FTDI trybu boot albo interfejsu HEX 0x44.";
    public const string Edc16WriteRequiresKlineEn = "An EDC16 K-line write needs the boot-mode FTDI port or a HEX 0x44 interface.";

    // Theme names.
    public const string AutoSystemPl = "Automatyczny (systemowy)";
    public const string AutoSystemEn = "Automatic (system)";
    public const string GraphiteGraphiteDarkPl = "Grafitowy (ciemny)";
    public const string GraphiteGraphiteDarkEn = "Graphite (dark)";
    public const string LightSteelBluePl = "Jasny stalowoniebieski";
    public const string LightSteelBlueEn = "Light steel blue";
    public const string PurpleDistinctPurplePl = "Fioletowy (wyrazisty)";
    public const string PurpleDistinctPurpleEn = "Purple (distinct)";
}
