namespace LANVIVIO.Kombajn {
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Automation;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Ink;
    using System.Windows.Input;
    using System.Windows.Markup;
    using System.Windows.Media.Animation;
    using System.Windows.Media.Effects;
    using System.Windows.Media.Media3D;
    using System.Windows.Media.TextFormatting;
    using System.Windows.Shapes;
    
    
    /// <summary>
    /// MainWindow
    /// </summary>
    public partial class MainWindow : System.Windows.Window, System.Windows.Markup.IComponentConnector {
        
        #pragma warning disable 1591
        
        #line 87 "..\..\MainWindow.xaml"
        internal LANVIVIO.Kombajn.Services.AdaptiveLogGrid AppLayout;
        
        #line default
        #line hidden
        
        
        #line 101 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock AppTitleText;
        
        #line default
        #line hidden
        
        
        #line 106 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock HeaderTransportText;
        
        #line default
        #line hidden
        
        
        #line 114 "..\..\MainWindow.xaml"
        internal System.Windows.Shapes.Ellipse TxLed;
        
        #line default
        #line hidden
        
        
        #line 115 "..\..\MainWindow.xaml"
        internal System.Windows.Shapes.Ellipse RxLed;
        
        #line default
        #line hidden
        
        
        #line 116 "..\..\MainWindow.xaml"
        internal System.Windows.Shapes.Ellipse ConnectionLed;
        
        #line default
        #line hidden
        
        
        #line 118 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock ConnectionText;
        
        #line default
        #line hidden
        
        
        #line 120 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox PortCombo;
        
        #line default
        #line hidden
        
        
        #line 128 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.RadioButton ProfileNav;
        
        #line default
        #line hidden
        
        
        #line 129 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.RadioButton MultimapNav;
        
        #line default
        #line hidden
        
        
        #line 130 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.RadioButton ChecksumNav;
        
        #line default
        #line hidden
        
        
        #line 133 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.RadioButton DiagnosticsNav;
        
        #line default
        #line hidden
        
        
        #line 137 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button ManualUpdateButton;
        
        #line default
        #line hidden
        
        
        #line 139 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button FacebookGroupButton;
        
        #line default
        #line hidden
        
        
        #line 145 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock SelectedInterfaceText;
        
        #line default
        #line hidden
        
        
        #line 149 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock SelectedTransportText;
        
        #line default
        #line hidden
        
        
        #line 155 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ScrollViewer PageViewport;
        
        #line default
        #line hidden
        
        
        #line 160 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Grid DashboardPage;
        
        #line default
        #line hidden
        
        
        #line 171 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button EdcProfileButton;
        
        #line default
        #line hidden
        
        
        #line 172 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button Me75ProfileButton;
        
        #line default
        #line hidden
        
        
        #line 173 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button Me71ProfileButton;
        
        #line default
        #line hidden
        
        
        #line 174 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button Edc16ProfileButton;
        
        #line default
        #line hidden
        
        
        #line 175 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button Msa15ProfileButton;
        
        #line default
        #line hidden
        
        
        #line 176 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button Edc16Cp34ProfileButton;
        
        #line default
        #line hidden
        
        
        #line 177 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button IdentifyProfileButton;
        
        #line default
        #line hidden
        
        
        #line 178 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button ExtendedIdentificationButton;
        
        #line default
        #line hidden
        
        
        #line 179 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button FindStockFirmwareButton;
        
        #line default
        #line hidden
        
        
        #line 180 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button OpenProfileButton;
        
        #line default
        #line hidden
        
        
        #line 181 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button CheckImmoStatusButton;
        
        #line default
        #line hidden
        
        
        #line 184 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock IdentHardwareText;
        
        #line default
        #line hidden
        
        
        #line 185 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock IdentSoftwareText;
        
        #line default
        #line hidden
        
        
        #line 186 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock IdentCodingText;
        
        #line default
        #line hidden
        
        
        #line 187 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock IdentProtocolText;
        
        #line default
        #line hidden
        
        
        #line 188 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock IdentFullText;
        
        #line default
        #line hidden
        
        
        #line 189 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock IdentEdc16StatusText;
        
        #line default
        #line hidden
        
        
        #line 209 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ScrollViewer ObdPage;
        
        #line default
        #line hidden
        
        
        #line 219 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock ProfilePageTitle;
        
        #line default
        #line hidden
        
        
        #line 225 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Border EdcOperations;
        
        #line default
        #line hidden
        
        
        #line 260 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button Edc15ReadPinButton;
        
        #line default
        #line hidden
        
        
        #line 560 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Border Msa15Operations;
        
        #line default
        #line hidden
        
        
        #line 590 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Border Edc16Operations;
        
        #line default
        #line hidden
        
        
        #line 594 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button Edc16WriteFlashButton;
        
        #line default
        #line hidden
        
        
        #line 595 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button Edc16WriteKlineButton;
        
        #line default
        #line hidden
        
        
        #line 607 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Border Edc16Cp34Operations;
        
        #line default
        #line hidden
        
        
        #line 630 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button Edc16Cp34WriteKlineButton;
        
        #line default
        #line hidden
        
        
        #line 641 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Border Me75Operations;
        
        #line default
        #line hidden
        
        
        #line 666 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Border Me71Operations;
        
        #line default
        #line hidden
        
        
        #line 699 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ScrollViewer MultimapPage;
        
        #line default
        #line hidden
        
        
        #line 713 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox MultimapEcuCombo;
        
        #line default
        #line hidden
        
        
        #line 716 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Primitives.UniformGrid MultimapOptions;
        
        #line default
        #line hidden
        
        
        #line 730 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ScrollViewer ChecksumPage;
        
        #line default
        #line hidden
        
        
        #line 735 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button OfflineChecksumOpenButton;
        
        #line default
        #line hidden
        
        
        #line 738 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button OfflineChecksumSaveButton;
        
        #line default
        #line hidden
        
        
        #line 741 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock OfflineChecksumFileText;
        
        #line default
        #line hidden
        
        
        #line 742 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock OfflineChecksumStatusText;
        
        #line default
        #line hidden
        
        
        #line 745 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox OfflineChecksumReportText;
        
        #line default
        #line hidden
        
        
        #line 769 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Grid BootPage;
        
        #line default
        #line hidden
        
        
        #line 796 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock BootInterfaceNoticeText;
        
        #line default
        #line hidden
        
        
        #line 815 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Border BootEdcPanel;
        
        #line default
        #line hidden
        
        
        #line 838 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Border BootMe7Panel;
        
        #line default
        #line hidden
        
        
        #line 860 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ScrollViewer DiagnosticsPage;
        
        #line default
        #line hidden
        
        
        #line 876 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox AddressCombo;
        
        #line default
        #line hidden
        
        
        #line 882 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox BaudCombo;
        
        #line default
        #line hidden
        
        
        #line 954 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox DiagnosticAdaptationChannelText;
        
        #line default
        #line hidden
        
        
        #line 958 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ScrollViewer MeasurementsPage;
        
        #line default
        #line hidden
        
        
        #line 961 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.CheckBox Group1Enabled;
        
        #line default
        #line hidden
        
        
        #line 962 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock Group1Label;
        
        #line default
        #line hidden
        
        
        #line 965 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox Group1Box;
        
        #line default
        #line hidden
        
        
        #line 969 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock Group1Name1;
        
        #line default
        #line hidden
        
        
        #line 970 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock Group1Value1;
        
        #line default
        #line hidden
        
        
        #line 971 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock Group1Name2;
        
        #line default
        #line hidden
        
        
        #line 972 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock Group1Value2;
        
        #line default
        #line hidden
        
        
        #line 973 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock Group1Name3;
        
        #line default
        #line hidden
        
        
        #line 974 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock Group1Value3;
        
        #line default
        #line hidden
        
        
        #line 975 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock Group1Name4;
        
        #line default
        #line hidden
        
        
        #line 976 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock Group1Value4;
        
        #line default
        #line hidden
        
        
        #line 980 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.CheckBox Group2Enabled;
        
        #line default
        #line hidden
        
        
        #line 981 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock Group2Label;
        
        #line default
        #line hidden
        
        
        #line 984 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox Group2Box;
        
        #line default
        #line hidden
        
        
        #line 988 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock Group2Name1;
        
        #line default
        #line hidden
        
        
        #line 989 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock Group2Value1;
        
        #line default
        #line hidden
        
        
        #line 990 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock Group2Name2;
        
        #line default
        #line hidden
        
        
        #line 991 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock Group2Value2;
        
        #line default
        #line hidden
        
        
        #line 992 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock Group2Name3;
        
        #line default
        #line hidden
        
        
        #line 993 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock Group2Value3;
        
        #line default
        #line hidden
        
        
        #line 994 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock Group2Name4;
        
        #line default
        #line hidden
        
        
        #line 995 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock Group2Value4;
        
        #line default
        #line hidden
        
        
        #line 999 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.CheckBox Group3Enabled;
        
        #line default
        #line hidden
        
        
        #line 1000 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock Group3Label;
        
        #line default
        #line hidden
        
        
        #line 1003 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox Group3Box;
        
        #line default
        #line hidden
        
        
        #line 1007 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock Group3Name1;
        
        #line default
        #line hidden
        
        
        #line 1008 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock Group3Value1;
        
        #line default
        #line hidden
        
        
        #line 1009 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock Group3Name2;
        
        #line default
        #line hidden
        
        
        #line 1010 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock Group3Value2;
        
        #line default
        #line hidden
        
        
        #line 1011 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock Group3Name3;
        
        #line default
        #line hidden
        
        
        #line 1012 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock Group3Value3;
        
        #line default
        #line hidden
        
        
        #line 1013 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock Group3Name4;
        
        #line default
        #line hidden
        
        
        #line 1014 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock Group3Value4;
        
        #line default
        #line hidden
        
        
        #line 1019 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock MeasurementStatusText;
        
        #line default
        #line hidden
        
        
        #line 1020 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button MeasurementStartButton;
        
        #line default
        #line hidden
        
        
        #line 1023 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button MeasurementLogStartButton;
        
        #line default
        #line hidden
        
        
        #line 1024 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button MeasurementPauseButton;
        
        #line default
        #line hidden
        
        
        #line 1025 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button MeasurementStopButton;
        
        #line default
        #line hidden
        
        
        #line 1027 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button MeasurementCsvButton;
        
        #line default
        #line hidden
        
        
        #line 1029 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.CheckBox MeasurementTurboCheckBox;
        
        #line default
        #line hidden
        
        
        #line 1035 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock MeasurementCsvText;
        
        #line default
        #line hidden
        
        
        #line 1040 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Grid EepromToolPage;
        
        #line default
        #line hidden
        
        
        #line 1047 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock EepromToolFileText;
        
        #line default
        #line hidden
        
        
        #line 1064 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ScrollViewer Edc15EepromToolPage;
        
        #line default
        #line hidden
        
        
        #line 1067 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.StackPanel Edc15EepromToolBody;
        
        #line default
        #line hidden
        
        
        #line 1074 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Grid ModulesPage;
        
        #line default
        #line hidden
        
        
        #line 1079 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox ModuleSelector;
        
        #line default
        #line hidden
        
        
        #line 1085 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox ModuleFamilySelector;
        
        #line default
        #line hidden
        
        
        #line 1091 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button ModuleIdentifyButton;
        
        #line default
        #line hidden
        
        
        #line 1092 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button ModuleDiagnosticsButton;
        
        #line default
        #line hidden
        
        
        #line 1096 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock ModuleIdentification;
        
        #line default
        #line hidden
        
        
        #line 1102 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock ClusterStatus;
        
        #line default
        #line hidden
        
        
        #line 1104 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock ClusterCardTitle;
        
        #line default
        #line hidden
        
        
        #line 1105 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock ClusterCardDetail;
        
        #line default
        #line hidden
        
        
        #line 1107 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.StackPanel VdoActions;
        
        #line default
        #line hidden
        
        
        #line 1108 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button ClusterPinButton;
        
        #line default
        #line hidden
        
        
        #line 1109 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button ClusterReadButton;
        
        #line default
        #line hidden
        
        
        #line 1113 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button ClusterWriteButton;
        
        #line default
        #line hidden
        
        
        #line 1115 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button ClusterIromButton;
        
        #line default
        #line hidden
        
        
        #line 1116 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button ClusterKeysButton;
        
        #line default
        #line hidden
        
        
        #line 1117 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button ClusterResetButton;
        
        #line default
        #line hidden
        
        
        #line 1121 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Primitives.UniformGrid CcmActions;
        
        #line default
        #line hidden
        
        
        #line 1137 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ScrollViewer SettingsPage;
        
        #line default
        #line hidden
        
        
        #line 1143 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox LanguageCombo;
        
        #line default
        #line hidden
        
        
        #line 1150 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ComboBox ThemeCombo;
        
        #line default
        #line hidden
        
        
        #line 1158 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox SettingsHardwareIdBox;
        
        #line default
        #line hidden
        
        
        #line 1160 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox SettingsLicenseKeyBox;
        
        #line default
        #line hidden
        
        
        #line 1162 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock LicenseCopyStatusText;
        
        #line default
        #line hidden
        
        
        #line 1167 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock ProgressText;
        
        #line default
        #line hidden
        
        
        #line 1168 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.ProgressBar OperationProgress;
        
        #line default
        #line hidden
        
        
        #line 1172 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock OperationText;
        
        #line default
        #line hidden
        
        
        #line 1175 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button CancelButton;
        
        #line default
        #line hidden
        
        
        #line 1178 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock LastOperationText;
        
        #line default
        #line hidden
        
        
        #line 1181 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.Button CopyLogButton;
        
        #line default
        #line hidden
        
        
        #line 1183 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBox LogBox;
        
        #line default
        #line hidden
        
        
        #line 1184 "..\..\MainWindow.xaml"
        internal System.Windows.Controls.TextBlock StatusText;
        
        #line default
        #line hidden
        
        internal System.Windows.Controls.Button LegalNoticesButton;
        
        #pragma warning restore 1591
        
        private bool _contentLoaded;
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "10.0.11.0")]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/Kombajn;component/lanvivio/kombajn/mainwindow.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\MainWindow.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Konektuje element XAML osadzony wewnątrz klasy MainWindow
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "10.0.11.0")]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            this.AppLayout = ((LANVIVIO.Kombajn.Services.AdaptiveLogGrid)(target));
            return;
            case 2:
            this.AppTitleText = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 3:
            this.HeaderTransportText = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 4:
            this.TxLed = ((System.Windows.Shapes.Ellipse)(target));
            return;
            case 5:
            this.RxLed = ((System.Windows.Shapes.Ellipse)(target));
            return;
            case 6:
            this.ConnectionLed = ((System.Windows.Shapes.Ellipse)(target));
            return;
            case 7:
            this.ConnectionText = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 8:
            this.PortCombo = ((System.Windows.Controls.ComboBox)(target));
            
            #line 120 "..\..\MainWindow.xaml"
            this.PortCombo.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.PortCombo_SelectionChanged);
            
            #line default
            #line hidden
            return;
            case 9:
            
            #line 123 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.RefreshPorts_Click);
            
            #line default
            #line hidden
            return;
            case 10:
            
            #line 128 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.RadioButton)(target)).Checked += new System.Windows.RoutedEventHandler(this.Navigate_Checked);
            
            #line default
            #line hidden
            return;
            case 11:
            this.ProfileNav = ((System.Windows.Controls.RadioButton)(target));
            
            #line 129 "..\..\MainWindow.xaml"
            this.ProfileNav.Checked += new System.Windows.RoutedEventHandler(this.Navigate_Checked);
            
            #line default
            #line hidden
            return;
            case 12:
            this.MultimapNav = ((System.Windows.Controls.RadioButton)(target));
            
            #line 130 "..\..\MainWindow.xaml"
            this.MultimapNav.Checked += new System.Windows.RoutedEventHandler(this.Navigate_Checked);
            
            #line default
            #line hidden
            return;
            case 13:
            this.ChecksumNav = ((System.Windows.Controls.RadioButton)(target));
            
            #line 131 "..\..\MainWindow.xaml"
            this.ChecksumNav.Checked += new System.Windows.RoutedEventHandler(this.Navigate_Checked);
            
            #line default
            #line hidden
            return;
            case 14:
            
            #line 132 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.RadioButton)(target)).Checked += new System.Windows.RoutedEventHandler(this.Navigate_Checked);
            
            #line default
            #line hidden
            return;
            case 15:
            this.DiagnosticsNav = ((System.Windows.Controls.RadioButton)(target));
            
            #line 133 "..\..\MainWindow.xaml"
            this.DiagnosticsNav.Checked += new System.Windows.RoutedEventHandler(this.Navigate_Checked);
            
            #line default
            #line hidden
            return;
            case 16:
            
            #line 134 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.RadioButton)(target)).Checked += new System.Windows.RoutedEventHandler(this.Navigate_Checked);
            
            #line default
            #line hidden
            return;
            case 17:
            
            #line 135 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.RadioButton)(target)).Checked += new System.Windows.RoutedEventHandler(this.Navigate_Checked);
            
            #line default
            #line hidden
            return;
            case 18:
            
            #line 136 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.RadioButton)(target)).Checked += new System.Windows.RoutedEventHandler(this.Navigate_Checked);
            
            #line default
            #line hidden
            return;
            case 19:
            
            #line 137 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.RadioButton)(target)).Checked += new System.Windows.RoutedEventHandler(this.Navigate_Checked);
            
            #line default
            #line hidden
            return;
            case 20:
            
            #line 138 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.RadioButton)(target)).Checked += new System.Windows.RoutedEventHandler(this.Navigate_Checked);
            
            #line default
            #line hidden
            return;
            case 21:
            this.ManualUpdateButton = ((System.Windows.Controls.Button)(target));
            
            #line 139 "..\..\MainWindow.xaml"
            this.ManualUpdateButton.Click += new System.Windows.RoutedEventHandler(this.ManualUpdate_Click);
            
            #line default
            #line hidden
            return;
            case 22:
            this.FacebookGroupButton = ((System.Windows.Controls.Button)(target));
            
            #line 140 "..\..\MainWindow.xaml"
            this.FacebookGroupButton.Click += new System.Windows.RoutedEventHandler(this.FacebookGroup_Click);
            
            #line default
            #line hidden
            return;
            case 23:
            this.SelectedInterfaceText = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 24:
            this.SelectedTransportText = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 25:
            this.PageViewport = ((System.Windows.Controls.ScrollViewer)(target));
            return;
            case 26:
            this.DashboardPage = ((System.Windows.Controls.Grid)(target));
            return;
            case 27:
            this.EdcProfileButton = ((System.Windows.Controls.Button)(target));
            
            #line 180 "..\..\MainWindow.xaml"
            this.EdcProfileButton.Click += new System.Windows.RoutedEventHandler(this.SelectProfile_Click);
            
            #line default
            #line hidden
            return;
            case 28:
            this.Me75ProfileButton = ((System.Windows.Controls.Button)(target));
            
            #line 181 "..\..\MainWindow.xaml"
            this.Me75ProfileButton.Click += new System.Windows.RoutedEventHandler(this.SelectProfile_Click);
            
            #line default
            #line hidden
            return;
            case 29:
            this.Me71ProfileButton = ((System.Windows.Controls.Button)(target));
            
            #line 182 "..\..\MainWindow.xaml"
            this.Me71ProfileButton.Click += new System.Windows.RoutedEventHandler(this.SelectProfile_Click);
            
            #line default
            #line hidden
            return;
            case 30:
            this.Edc16ProfileButton = ((System.Windows.Controls.Button)(target));
            
            #line 183 "..\..\MainWindow.xaml"
            this.Edc16ProfileButton.Click += new System.Windows.RoutedEventHandler(this.SelectProfile_Click);
            
            #line default
            #line hidden
            return;
            case 31:
            this.Msa15ProfileButton = ((System.Windows.Controls.Button)(target));
            
            #line 184 "..\..\MainWindow.xaml"
            this.Msa15ProfileButton.Click += new System.Windows.RoutedEventHandler(this.SelectProfile_Click);
            
            #line default
            #line hidden
            return;
            case 32:
            this.Edc16Cp34ProfileButton = ((System.Windows.Controls.Button)(target));
            
            #line 185 "..\..\MainWindow.xaml"
            this.Edc16Cp34ProfileButton.Click += new System.Windows.RoutedEventHandler(this.SelectProfile_Click);
            
            #line default
            #line hidden
            return;
            case 33:
            this.IdentifyProfileButton = ((System.Windows.Controls.Button)(target));
            
            #line 186 "..\..\MainWindow.xaml"
            this.IdentifyProfileButton.Click += new System.Windows.RoutedEventHandler(this.IdentifyProfile_Click);
            
            #line default
            #line hidden
            return;
            case 34:
            this.ExtendedIdentificationButton = ((System.Windows.Controls.Button)(target));
            
            #line 187 "..\..\MainWindow.xaml"
            this.ExtendedIdentificationButton.Click += new System.Windows.RoutedEventHandler(this.ExtendedIdentification_Click);
            
            #line default
            #line hidden
            return;
            case 35:
            this.FindStockFirmwareButton = ((System.Windows.Controls.Button)(target));
            
            #line 188 "..\..\MainWindow.xaml"
            this.FindStockFirmwareButton.Click += new System.Windows.RoutedEventHandler(this.FindStockFirmware_Click);
            
            #line default
            #line hidden
            return;
            case 36:
            this.OpenProfileButton = ((System.Windows.Controls.Button)(target));
            
            #line 189 "..\..\MainWindow.xaml"
            this.OpenProfileButton.Click += new System.Windows.RoutedEventHandler(this.OpenObd_Click);
            
            #line default
            #line hidden
            return;
            case 37:
            this.CheckImmoStatusButton = ((System.Windows.Controls.Button)(target));
            
            #line 190 "..\..\MainWindow.xaml"
            this.CheckImmoStatusButton.Click += new System.Windows.RoutedEventHandler(this.CheckImmoStatus_Click);
            
            #line default
            #line hidden
            return;
            case 38:
            this.IdentHardwareText = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 39:
            this.IdentSoftwareText = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 40:
            this.IdentCodingText = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 41:
            this.IdentProtocolText = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 42:
            this.IdentFullText = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 43:
            this.IdentEdc16StatusText = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 44:
            
            #line 252 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.DiagnosticCommand_Click);
            
            #line default
            #line hidden
            return;
            case 45:
            
            #line 253 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.DiagnosticCommand_Click);
            
            #line default
            #line hidden
            return;
            case 46:
            
            #line 254 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.OpenObd_Click);
            
            #line default
            #line hidden
            return;
            case 47:
            
            #line 255 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.OpenObd_Click);
            
            #line default
            #line hidden
            return;
            case 48:
            
            #line 256 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.OpenObd_Click);
            
            #line default
            #line hidden
            return;
            case 49:
            this.ObdPage = ((System.Windows.Controls.ScrollViewer)(target));
            return;
            case 50:
            this.ProfilePageTitle = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 51:
            this.EdcOperations = ((System.Windows.Controls.Border)(target));
            return;
            case 52:
            
            #line 231 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.FileOperation_Click);
            
            #line default
            #line hidden
            return;
            case 53:
            
            #line 233 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.FileOperation_Click);
            
            #line default
            #line hidden
            return;
            case 54:
            
            #line 234 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.FileOperation_Click);
            
            #line default
            #line hidden
            return;
            case 55:
            
            #line 235 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.FileOperation_Click);
            
            #line default
            #line hidden
            return;
            case 56:
            
            #line 236 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.FileOperation_Click);
            
            #line default
            #line hidden
            return;
            case 57:
            
            #line 241 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.FileOperation_Click);
            
            #line default
            #line hidden
            return;
            case 58:
            
            #line 243 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.FindStockFirmware_Click);
            
            #line default
            #line hidden
            return;
            case 59:
            this.Edc15ReadPinButton = ((System.Windows.Controls.Button)(target));
            
            #line 246 "..\..\MainWindow.xaml"
            this.Edc15ReadPinButton.Click += new System.Windows.RoutedEventHandler(this.Edc15ReadPin_Click);
            
            #line default
            #line hidden
            return;
            case 60:
            
            #line 248 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.ProfileAction_Click);
            
            #line default
            #line hidden
            return;
            case 61:
            
            #line 249 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.ProfileAction_Click);
            
            #line default
            #line hidden
            return;
            case 62:
            
            #line 251 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.ProfileAction_Click);
            
            #line default
            #line hidden
            return;
            case 63:
            
            #line 252 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.ProfileAction_Click);
            
            #line default
            #line hidden
            return;
            case 64:
            
            #line 261 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.FileOperation_Click);
            
            #line default
            #line hidden
            return;
            case 65:
            
            #line 262 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.FileOperation_Click);
            
            #line default
            #line hidden
            return;
            case 66:
            
            #line 264 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.FileOperation_Click);
            
            #line default
            #line hidden
            return;
            case 67:
            
            #line 265 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.FileOperation_Click);
            
            #line default
            #line hidden
            return;
            case 68:
            
            #line 270 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.FileOperation_Click);
            
            #line default
            #line hidden
            return;
            case 69:
            
            #line 271 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.FileOperation_Click);
            
            #line default
            #line hidden
            return;
            case 70:
            
            #line 273 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.FindStockFirmware_Click);
            
            #line default
            #line hidden
            return;
            case 71:
            
            #line 275 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.ProfileAction_Click);
            
            #line default
            #line hidden
            return;
            case 72:
            
            #line 286 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.ProfileAction_Click);
            
            #line default
            #line hidden
            return;
            case 73:
            
            #line 295 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.ProfileAction_Click);
            
            #line default
            #line hidden
            return;
            case 74:
            
            #line 296 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.ProfileAction_Click);
            
            #line default
            #line hidden
            return;
            case 75:
            this.Msa15Operations = ((System.Windows.Controls.Border)(target));
            return;
            case 76:
            
            #line 564 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.FileOperation_Click);
            
            #line default
            #line hidden
            return;
            case 77:
            this.Edc16Operations = ((System.Windows.Controls.Border)(target));
            return;
            case 78:
            
            #line 592 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.FileOperation_Click);
            
            #line default
            #line hidden
            return;
            case 79:
            
            #line 593 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.FileOperation_Click);
            
            #line default
            #line hidden
            return;
            case 80:
            this.Edc16WriteFlashButton = ((System.Windows.Controls.Button)(target));
            
            #line 596 "..\..\MainWindow.xaml"
            this.Edc16WriteFlashButton.Click += new System.Windows.RoutedEventHandler(this.FileOperation_Click);
            
            #line default
            #line hidden
            return;
            case 81:
            this.Edc16WriteKlineButton = ((System.Windows.Controls.Button)(target));
            
            #line 597 "..\..\MainWindow.xaml"
            this.Edc16WriteKlineButton.Click += new System.Windows.RoutedEventHandler(this.FileOperation_Click);
            
            #line default
            #line hidden
            return;
            case 82:
            
            #line 598 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.FileOperation_Click);
            
            #line default
            #line hidden
            return;
            case 83:
            
            #line 599 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.FileOperation_Click);
            
            #line default
            #line hidden
            return;
            case 84:
            
            #line 600 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.FileOperation_Click);
            
            #line default
            #line hidden
            return;
            case 85:
            
            #line 601 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.FileOperation_Click);
            
            #line default
            #line hidden
            return;
            case 86:
            this.Edc16Cp34Operations = ((System.Windows.Controls.Border)(target));
            return;
            case 87:
            
            #line 617 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.FileOperation_Click);
            
            #line default
            #line hidden
            return;
            case 88:
            
            #line 618 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.FileOperation_Click);
            
            #line default
            #line hidden
            return;
            case 89:
            
            #line 622 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.FileOperation_Click);
            
            #line default
            #line hidden
            return;
            case 90:
            this.Edc16Cp34WriteKlineButton = ((System.Windows.Controls.Button)(target));
            
            #line 631 "..\..\MainWindow.xaml"
            this.Edc16Cp34WriteKlineButton.Click += new System.Windows.RoutedEventHandler(this.FileOperation_Click);
            
            #line default
            #line hidden
            return;
            case 91:
            
            #line 632 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.FileOperation_Click);
            
            #line default
            #line hidden
            return;
            case 92:
            
            #line 634 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.FileOperation_Click);
            
            #line default
            #line hidden
            return;
            case 93:
            
            #line 635 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.FileOperation_Click);
            
            #line default
            #line hidden
            return;
            case 94:
            
            #line 639 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.FileOperation_Click);
            
            #line default
            #line hidden
            return;
            case 95:
            this.Me75Operations = ((System.Windows.Controls.Border)(target));
            return;
            case 96:
            
            #line 642 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.FileOperation_Click);
            
            #line default
            #line hidden
            return;
            case 97:
            
            #line 643 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.FileOperation_Click);
            
            #line default
            #line hidden
            return;
            case 98:
            
            #line 644 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.FileOperation_Click);
            
            #line default
            #line hidden
            return;
            case 99:
            
            #line 653 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.FileOperation_Click);
            
            #line default
            #line hidden
            return;
            case 100:
            
            #line 657 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.ProfileAction_Click);
            
            #line default
            #line hidden
            return;
            case 101:
            
            #line 658 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.ProfileAction_Click);
            
            #line default
            #line hidden
            return;
            case 102:
            this.Me71Operations = ((System.Windows.Controls.Border)(target));
            return;
            case 103:
            
            #line 670 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.FileOperation_Click);
            
            #line default
            #line hidden
            return;
            case 104:
            
            #line 671 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.FileOperation_Click);
            
            #line default
            #line hidden
            return;
            case 105:
            
            #line 672 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.FileOperation_Click);
            
            #line default
            #line hidden
            return;
            case 106:
            
            #line 673 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.FileOperation_Click);
            
            #line default
            #line hidden
            return;
            case 107:
            
            #line 681 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.ProfileAction_Click);
            
            #line default
            #line hidden
            return;
            case 108:
            
            #line 682 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.ProfileAction_Click);
            
            #line default
            #line hidden
            return;
            case 109:
            this.MultimapPage = ((System.Windows.Controls.ScrollViewer)(target));
            return;
            case 110:
            this.MultimapEcuCombo = ((System.Windows.Controls.ComboBox)(target));
            
            #line 713 "..\..\MainWindow.xaml"
            this.MultimapEcuCombo.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.MultimapEcu_SelectionChanged);
            
            #line default
            #line hidden
            return;
            case 111:
            this.MultimapOptions = ((System.Windows.Controls.Primitives.UniformGrid)(target));
            return;
            case 112:
            
            #line 724 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.Edc15Multimap_Click);
            
            #line default
            #line hidden
            return;
            case 113:
            
            #line 725 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.Edc15Multimap_Click);
            
            #line default
            #line hidden
            return;
            case 114:
            this.ChecksumPage = ((System.Windows.Controls.ScrollViewer)(target));
            return;
            case 115:
            this.OfflineChecksumOpenButton = ((System.Windows.Controls.Button)(target));
            
            #line 735 "..\..\MainWindow.xaml"
            this.OfflineChecksumOpenButton.Click += new System.Windows.RoutedEventHandler(this.OfflineChecksumOpen_Click);
            
            #line default
            #line hidden
            return;
            case 116:
            this.OfflineChecksumSaveButton = ((System.Windows.Controls.Button)(target));
            
            #line 739 "..\..\MainWindow.xaml"
            this.OfflineChecksumSaveButton.Click += new System.Windows.RoutedEventHandler(this.OfflineChecksumSave_Click);
            
            #line default
            #line hidden
            return;
            case 117:
            this.OfflineChecksumFileText = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 118:
            this.OfflineChecksumStatusText = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 119:
            this.OfflineChecksumReportText = ((System.Windows.Controls.TextBox)(target));
            return;
            case 120:
            this.BootPage = ((System.Windows.Controls.Grid)(target));
            return;
            case 121:
            this.BootInterfaceNoticeText = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 122:
            this.BootEdcPanel = ((System.Windows.Controls.Border)(target));
            return;
            case 123:
            
            #line 779 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.FileOperation_Click);
            
            #line default
            #line hidden
            return;
            case 124:
            
            #line 781 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.FileOperation_Click);
            
            #line default
            #line hidden
            return;
            case 125:
            
            #line 782 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.FileOperation_Click);
            
            #line default
            #line hidden
            return;
            case 126:
            
            #line 783 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.FileOperation_Click);
            
            #line default
            #line hidden
            return;
            case 127:
            
            #line 784 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.FileOperation_Click);
            
            #line default
            #line hidden
            return;
            case 128:
            this.BootMe7Panel = ((System.Windows.Controls.Border)(target));
            return;
            case 129:
            
            #line 799 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.FileOperation_Click);
            
            #line default
            #line hidden
            return;
            case 130:
            
            #line 800 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.FileOperation_Click);
            
            #line default
            #line hidden
            return;
            case 131:
            
            #line 801 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.FileOperation_Click);
            
            #line default
            #line hidden
            return;
            case 132:
            
            #line 803 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.FileOperation_Click);
            
            #line default
            #line hidden
            return;
            case 133:
            
            #line 804 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.FileOperation_Click);
            
            #line default
            #line hidden
            return;
            case 134:
            
            #line 807 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.FileOperation_Click);
            
            #line default
            #line hidden
            return;
            case 135:
            this.DiagnosticsPage = ((System.Windows.Controls.ScrollViewer)(target));
            return;
            case 136:
            this.AddressCombo = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 137:
            this.BaudCombo = ((System.Windows.Controls.ComboBox)(target));
            return;
            case 138:
            
            #line 879 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.DiagnosticCommand_Click);
            
            #line default
            #line hidden
            return;
            case 139:
            
            #line 880 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.DiagnosticCommand_Click);
            
            #line default
            #line hidden
            return;
            case 140:
            
            #line 881 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.DiagnosticCommand_Click);
            
            #line default
            #line hidden
            return;
            case 141:
            
            #line 891 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.ActuatorTest_Click);
            
            #line default
            #line hidden
            return;
            case 142:
            this.DiagnosticAdaptationChannelText = ((System.Windows.Controls.TextBox)(target));
            return;
            case 143:
            
            #line 952 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.ReadDiagnosticAdaptation_Click);
            
            #line default
            #line hidden
            return;
            case 144:
            this.MeasurementsPage = ((System.Windows.Controls.ScrollViewer)(target));
            return;
            case 145:
            this.Group1Enabled = ((System.Windows.Controls.CheckBox)(target));
            
            #line 961 "..\..\MainWindow.xaml"
            this.Group1Enabled.Checked += new System.Windows.RoutedEventHandler(this.MeasurementGroupEnabled_Changed);
            
            #line default
            #line hidden
            
            #line 961 "..\..\MainWindow.xaml"
            this.Group1Enabled.Unchecked += new System.Windows.RoutedEventHandler(this.MeasurementGroupEnabled_Changed);
            
            #line default
            #line hidden
            return;
            case 146:
            this.Group1Label = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 147:
            
            #line 963 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.ChangeMeasurementGroup_Click);
            
            #line default
            #line hidden
            return;
            case 148:
            this.Group1Box = ((System.Windows.Controls.TextBox)(target));
            
            #line 966 "..\..\MainWindow.xaml"
            this.Group1Box.KeyDown += new System.Windows.Input.KeyEventHandler(this.MeasurementGroup_KeyDown);
            
            #line default
            #line hidden
            return;
            case 149:
            
            #line 968 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.ChangeMeasurementGroup_Click);
            
            #line default
            #line hidden
            return;
            case 150:
            this.Group1Name1 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 151:
            this.Group1Value1 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 152:
            this.Group1Name2 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 153:
            this.Group1Value2 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 154:
            this.Group1Name3 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 155:
            this.Group1Value3 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 156:
            this.Group1Name4 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 157:
            this.Group1Value4 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 158:
            this.Group2Enabled = ((System.Windows.Controls.CheckBox)(target));
            
            #line 980 "..\..\MainWindow.xaml"
            this.Group2Enabled.Checked += new System.Windows.RoutedEventHandler(this.MeasurementGroupEnabled_Changed);
            
            #line default
            #line hidden
            
            #line 980 "..\..\MainWindow.xaml"
            this.Group2Enabled.Unchecked += new System.Windows.RoutedEventHandler(this.MeasurementGroupEnabled_Changed);
            
            #line default
            #line hidden
            return;
            case 159:
            this.Group2Label = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 160:
            
            #line 982 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.ChangeMeasurementGroup_Click);
            
            #line default
            #line hidden
            return;
            case 161:
            this.Group2Box = ((System.Windows.Controls.TextBox)(target));
            
            #line 985 "..\..\MainWindow.xaml"
            this.Group2Box.KeyDown += new System.Windows.Input.KeyEventHandler(this.MeasurementGroup_KeyDown);
            
            #line default
            #line hidden
            return;
            case 162:
            
            #line 987 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.ChangeMeasurementGroup_Click);
            
            #line default
            #line hidden
            return;
            case 163:
            this.Group2Name1 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 164:
            this.Group2Value1 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 165:
            this.Group2Name2 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 166:
            this.Group2Value2 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 167:
            this.Group2Name3 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 168:
            this.Group2Value3 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 169:
            this.Group2Name4 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 170:
            this.Group2Value4 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 171:
            this.Group3Enabled = ((System.Windows.Controls.CheckBox)(target));
            
            #line 999 "..\..\MainWindow.xaml"
            this.Group3Enabled.Checked += new System.Windows.RoutedEventHandler(this.MeasurementGroupEnabled_Changed);
            
            #line default
            #line hidden
            
            #line 999 "..\..\MainWindow.xaml"
            this.Group3Enabled.Unchecked += new System.Windows.RoutedEventHandler(this.MeasurementGroupEnabled_Changed);
            
            #line default
            #line hidden
            return;
            case 172:
            this.Group3Label = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 173:
            
            #line 1001 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.ChangeMeasurementGroup_Click);
            
            #line default
            #line hidden
            return;
            case 174:
            this.Group3Box = ((System.Windows.Controls.TextBox)(target));
            
            #line 1004 "..\..\MainWindow.xaml"
            this.Group3Box.KeyDown += new System.Windows.Input.KeyEventHandler(this.MeasurementGroup_KeyDown);
            
            #line default
            #line hidden
            return;
            case 175:
            
            #line 1006 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.ChangeMeasurementGroup_Click);
            
            #line default
            #line hidden
            return;
            case 176:
            this.Group3Name1 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 177:
            this.Group3Value1 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 178:
            this.Group3Name2 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 179:
            this.Group3Value2 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 180:
            this.Group3Name3 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 181:
            this.Group3Value3 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 182:
            this.Group3Name4 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 183:
            this.Group3Value4 = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 184:
            this.MeasurementStatusText = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 185:
            this.MeasurementStartButton = ((System.Windows.Controls.Button)(target));
            
            #line 1020 "..\..\MainWindow.xaml"
            this.MeasurementStartButton.Click += new System.Windows.RoutedEventHandler(this.StartMeasurements_Click);
            
            #line default
            #line hidden
            return;
            case 186:
            this.MeasurementLogStartButton = ((System.Windows.Controls.Button)(target));
            
            #line 1023 "..\..\MainWindow.xaml"
            this.MeasurementLogStartButton.Click += new System.Windows.RoutedEventHandler(this.StartMeasurementLog_Click);
            
            #line default
            #line hidden
            return;
            case 187:
            this.MeasurementPauseButton = ((System.Windows.Controls.Button)(target));
            
            #line 1024 "..\..\MainWindow.xaml"
            this.MeasurementPauseButton.Click += new System.Windows.RoutedEventHandler(this.PauseMeasurementLog_Click);
            
            #line default
            #line hidden
            return;
            case 188:
            this.MeasurementStopButton = ((System.Windows.Controls.Button)(target));
            
            #line 1025 "..\..\MainWindow.xaml"
            this.MeasurementStopButton.Click += new System.Windows.RoutedEventHandler(this.StopMeasurementLog_Click);
            
            #line default
            #line hidden
            return;
            case 189:
            this.MeasurementCsvButton = ((System.Windows.Controls.Button)(target));
            
            #line 1027 "..\..\MainWindow.xaml"
            this.MeasurementCsvButton.Click += new System.Windows.RoutedEventHandler(this.SelectMeasurementCsv_Click);
            
            #line default
            #line hidden
            return;
            case 190:
            
            #line 1028 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.OpenCsvLogViewer_Click);
            
            #line default
            #line hidden
            return;
            case 191:
            this.MeasurementTurboCheckBox = ((System.Windows.Controls.CheckBox)(target));
            return;
            case 192:
            this.MeasurementCsvText = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 193:
            this.EepromToolPage = ((System.Windows.Controls.Grid)(target));
            return;
            case 194:
            this.EepromToolFileText = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 195:
            
            #line 1055 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.EepromTool_Click);
            
            #line default
            #line hidden
            return;
            case 196:
            
            #line 1056 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.EepromTool_Click);
            
            #line default
            #line hidden
            return;
            case 197:
            
            #line 1057 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.EepromTool_Click);
            
            #line default
            #line hidden
            return;
            case 198:
            
            #line 1058 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.EepromTool_Click);
            
            #line default
            #line hidden
            return;
            case 199:
            
            #line 1059 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.EepromTool_Click);
            
            #line default
            #line hidden
            return;
            case 200:
            
            #line 1060 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.EepromTool_Click);
            
            #line default
            #line hidden
            return;
            case 201:
            
            #line 1061 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.EepromTool_Click);
            
            #line default
            #line hidden
            return;
            case 202:
            
            #line 1062 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.EepromTool_Click);
            
            #line default
            #line hidden
            return;
            case 203:
            
            #line 1063 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.EepromTool_Click);
            
            #line default
            #line hidden
            return;
            case 204:
            
            #line 1064 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.EepromTool_Click);
            
            #line default
            #line hidden
            return;
            case 205:
            this.Edc15EepromToolPage = ((System.Windows.Controls.ScrollViewer)(target));
            return;
            case 206:
            this.Edc15EepromToolBody = ((System.Windows.Controls.StackPanel)(target));
            return;
            case 207:
            this.ModulesPage = ((System.Windows.Controls.Grid)(target));
            return;
            case 208:
            this.ModuleSelector = ((System.Windows.Controls.ComboBox)(target));
            
            #line 1080 "..\..\MainWindow.xaml"
            this.ModuleSelector.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.ModuleSelection_Changed);
            
            #line default
            #line hidden
            return;
            case 209:
            this.ModuleFamilySelector = ((System.Windows.Controls.ComboBox)(target));
            
            #line 1087 "..\..\MainWindow.xaml"
            this.ModuleFamilySelector.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.ModuleFamilySelection_Changed);
            
            #line default
            #line hidden
            return;
            case 210:
            this.ModuleIdentifyButton = ((System.Windows.Controls.Button)(target));
            
            #line 1091 "..\..\MainWindow.xaml"
            this.ModuleIdentifyButton.Click += new System.Windows.RoutedEventHandler(this.ModuleAction_Click);
            
            #line default
            #line hidden
            return;
            case 211:
            this.ModuleDiagnosticsButton = ((System.Windows.Controls.Button)(target));
            
            #line 1092 "..\..\MainWindow.xaml"
            this.ModuleDiagnosticsButton.Click += new System.Windows.RoutedEventHandler(this.ModuleDiagnostics_Click);
            
            #line default
            #line hidden
            return;
            case 212:
            this.ModuleIdentification = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 213:
            this.ClusterStatus = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 214:
            this.ClusterCardTitle = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 215:
            this.ClusterCardDetail = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 216:
            this.VdoActions = ((System.Windows.Controls.StackPanel)(target));
            return;
            case 217:
            this.ClusterPinButton = ((System.Windows.Controls.Button)(target));
            
            #line 1108 "..\..\MainWindow.xaml"
            this.ClusterPinButton.Click += new System.Windows.RoutedEventHandler(this.ModuleAction_Click);
            
            #line default
            #line hidden
            return;
            case 218:
            this.ClusterReadButton = ((System.Windows.Controls.Button)(target));
            
            #line 1109 "..\..\MainWindow.xaml"
            this.ClusterReadButton.Click += new System.Windows.RoutedEventHandler(this.ModuleAction_Click);
            
            #line default
            #line hidden
            return;
            case 219:
            this.ClusterWriteButton = ((System.Windows.Controls.Button)(target));
            
            #line 1113 "..\..\MainWindow.xaml"
            this.ClusterWriteButton.Click += new System.Windows.RoutedEventHandler(this.ModuleAction_Click);
            
            #line default
            #line hidden
            return;
            case 220:
            this.ClusterIromButton = ((System.Windows.Controls.Button)(target));
            
            #line 1115 "..\..\MainWindow.xaml"
            this.ClusterIromButton.Click += new System.Windows.RoutedEventHandler(this.ModuleAction_Click);
            
            #line default
            #line hidden
            return;
            case 221:
            this.ClusterKeysButton = ((System.Windows.Controls.Button)(target));
            
            #line 1116 "..\..\MainWindow.xaml"
            this.ClusterKeysButton.Click += new System.Windows.RoutedEventHandler(this.ModuleAction_Click);
            
            #line default
            #line hidden
            return;
            case 222:
            this.ClusterResetButton = ((System.Windows.Controls.Button)(target));
            
            #line 1117 "..\..\MainWindow.xaml"
            this.ClusterResetButton.Click += new System.Windows.RoutedEventHandler(this.ModuleAction_Click);
            
            #line default
            #line hidden
            return;
            case 223:
            this.CcmActions = ((System.Windows.Controls.Primitives.UniformGrid)(target));
            return;
            case 224:
            
            #line 1122 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.ModuleAction_Click);
            
            #line default
            #line hidden
            return;
            case 225:
            
            #line 1123 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.ModuleAction_Click);
            
            #line default
            #line hidden
            return;
            case 226:
            
            #line 1124 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.ModuleAction_Click);
            
            #line default
            #line hidden
            return;
            case 227:
            
            #line 1125 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.ModuleAction_Click);
            
            #line default
            #line hidden
            return;
            case 228:
            
            #line 1126 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.ModuleAction_Click);
            
            #line default
            #line hidden
            return;
            case 229:
            
            #line 1127 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.ModuleAction_Click);
            
            #line default
            #line hidden
            return;
            case 230:
            
            #line 1128 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.ModuleAction_Click);
            
            #line default
            #line hidden
            return;
            case 231:
            
            #line 1129 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.ModuleAction_Click);
            
            #line default
            #line hidden
            return;
            case 232:
            
            #line 1130 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.ModuleAction_Click);
            
            #line default
            #line hidden
            return;
            case 233:
            
            #line 1131 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.ModuleAction_Click);
            
            #line default
            #line hidden
            return;
            case 234:
            
            #line 1132 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.ModuleAction_Click);
            
            #line default
            #line hidden
            return;
            case 235:
            this.SettingsPage = ((System.Windows.Controls.ScrollViewer)(target));
            return;
            case 236:
            this.LanguageCombo = ((System.Windows.Controls.ComboBox)(target));
            
            #line 1143 "..\..\MainWindow.xaml"
            this.LanguageCombo.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.LanguageCombo_SelectionChanged);
            
            #line default
            #line hidden
            return;
            case 237:
            this.ThemeCombo = ((System.Windows.Controls.ComboBox)(target));
            
            #line 1156 "..\..\MainWindow.xaml"
            this.ThemeCombo.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.ThemeCombo_SelectionChanged);
            
            #line default
            #line hidden
            return;
            case 238:
            this.SettingsHardwareIdBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 239:
            
            #line 1159 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.CopyLicenseValue_Click);
            
            #line default
            #line hidden
            return;
            case 240:
            this.SettingsLicenseKeyBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 241:
            
            #line 1161 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.CopyLicenseValue_Click);
            
            #line default
            #line hidden
            return;
            case 242:
            this.LicenseCopyStatusText = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 243:
            this.ProgressText = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 244:
            this.OperationProgress = ((System.Windows.Controls.ProgressBar)(target));
            return;
            case 245:
            this.OperationText = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 246:
            this.CancelButton = ((System.Windows.Controls.Button)(target));
            
            #line 1175 "..\..\MainWindow.xaml"
            this.CancelButton.Click += new System.Windows.RoutedEventHandler(this.Cancel_Click);
            
            #line default
            #line hidden
            return;
            case 247:
            this.LastOperationText = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 248:
            this.CopyLogButton = ((System.Windows.Controls.Button)(target));
            
            #line 1181 "..\..\MainWindow.xaml"
            this.CopyLogButton.Click += new System.Windows.RoutedEventHandler(this.CopyLog_Click);
            
            #line default
            #line hidden
            return;
            case 249:
            
            #line 1182 "..\..\MainWindow.xaml"
            ((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.ClearLog_Click);
            
            #line default
            #line hidden
            return;
            case 250:
            this.LogBox = ((System.Windows.Controls.TextBox)(target));
            return;
            case 251:
            this.StatusText = ((System.Windows.Controls.TextBlock)(target));
            return;
            case 252:
            this.LegalNoticesButton = ((System.Windows.Controls.Button)(target));
            
            #line 1190 "..\..\MainWindow.xaml"
            this.LegalNoticesButton.Click += new System.Windows.RoutedEventHandler(this.LegalNotices_Click);
            
            #line default
            #line hidden
            return;
            }
            this._contentLoaded = true;
        }
    }
}
