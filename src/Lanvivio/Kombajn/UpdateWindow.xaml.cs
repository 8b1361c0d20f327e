/*
 * Update dialog: the constructor builds the description from the installed and offered versions,
 * and Loaded fetches the change notes. Update downloads with progress, starts the installer and
 * shuts the application down. _download and _handingOver tie this flow to the window's lifetime:
 * closing the window cancels a running download, and closing is refused while the installer is
 * being started.
 */
using System;
using System.Threading;
using System.Windows;
using App.Text;
using LANVIVIO.Kombajn.Services;

namespace LANVIVIO.Kombajn
{
    public partial class UpdateWindow
    {
        private readonly string _version;
        private readonly bool _english;
        private CancellationTokenSource? _download;
        /// <summary>
        /// While true, the Closing handler cancels every close attempt, so the window stays open
        /// until StartInstallerAsync returns.
        /// </summary>
        private bool _handingOver;

        public UpdateWindow(string version, bool manual = false)
        {
            InitializeComponent();
            UiLanguage.Attach(this);
            _version = version;
            _english = Lanvivio.Mobile.AppLanguage.IsEnglish;
            // Reinstall text appears only for a manual check whose version equals the installed
            // one; "2.1" against installed "2.1.0" compares as 0.
            bool reinstall = manual && AppRelease.CompareVersions(version, AppRelease.VersionText) == 0;
            Description.Text = (_english ? StringTable.aep() : StringTable.aen()) + AppRelease.VersionText +
                (_english ? StringTable.aeQ() : StringTable.aeO()) + version + StringTable.wD() +
                (reinstall ? (_english ? StringTable.aeq() : StringTable.aeo()) : StringTable.aH()) +
                (_english ? StringTable.aeR() : StringTable.aeP());
            Loaded += UpdateWindow_Loaded;
            ContentRendered += (_, _) => CenterOverOwner();
            // Centering is deferred to Loaded priority so ActualWidth and ActualHeight reflect the
            // new size after layout.
            SizeChanged += (_, _) => Dispatcher.BeginInvoke(new Action(CenterOverOwner), System.Windows.Threading.DispatcherPriority.Loaded);
            // Cancelling here makes the pending download throw OperationCanceledException in
            // Update_Click.
            Closed += (_, _) => _download?.Cancel();
            Closing += (_, e) => e.Cancel = _handingOver;
        }

        private void CenterOverOwner()
        {
            // Skips positioning until both windows are shown and this one has a measured size, so
            // it isn't placed using zero dimensions.
            if (!IsVisible || Owner is not { IsVisible: true } owner || ActualWidth <= 0 || ActualHeight <= 0) return;
            Left = owner.Left + (owner.ActualWidth - ActualWidth) / 2;
            Top = owner.Top + (owner.ActualHeight - ActualHeight) / 2;
        }

        private async void UpdateWindow_Loaded(object? sender, RoutedEventArgs e)
        {
            string? changes = await UpdateService.ReadChangesAsync(_english);
            // The window may have been closed while the notes were loading; in that case they are
            // discarded.
            if (!IsVisible) return;
            if (changes == null) ChangesText.Text = _english ? "Change information is currently unavailable." : "Informacje o zmianach są chwilowo niedostępne.";
            else ChangesText.Text = changes;
        }

        private void Cancel_Click(object sender, RoutedEventArgs e) => Close();

        private async void Update_Click(object sender, RoutedEventArgs e)
        {
            UpdateButton.IsEnabled = false;
            Progress.Visibility = Visibility.Visible;
            Progress.IsIndeterminate = true;
            Status.Text = _english ? "Downloading and verifying the installer…" : "Pobieranie i weryfikacja instalatora…";
            _download = new CancellationTokenSource();
            try
            {
                // A Progress<T> created on the UI thread posts its callbacks back there, so the
                // controls can be updated. For example, 42.37 is shown as "42.4".
                IProgress<double> progress = new Progress<double>(value =>
                {
                    Progress.IsIndeterminate = false;
                    Progress.Value = value;
                    Status.Text = (_english ? StringTable.aes() : StringTable.aeS()) + $"{value:0.0}" + StringTable.un();
                });
                string path = await UpdateService.DownloadAsync(_version, progress, _download.Token);
                // A download that finishes just as the window closes is stopped here, before the
                // installer is launched.
                _download.Token.ThrowIfCancellationRequested();
                // The window is disabled and closing is blocked before the installer starts, so
                // the hand-over can't be interrupted.
                IsEnabled = false;
                _handingOver = true;
                await UpdateService.StartInstallerAsync(path);
                _handingOver = false;
                // Shutdown runs only after StartInstallerAsync completes without throwing.
                Application.Current.Shutdown();
            }
            catch (OperationCanceledException)
            {
                // Cancelled by closing the window.
                return;
            }
            catch (Exception ex)
            {
                // On failure the controls and close permission are restored, so the user can retry
                // or close the window.
                IsEnabled = true;
                _handingOver = false;
                Status.Text = (_english ? StringTable.aOj() : StringTable.aOJ()) + (_english ? UiLanguage.Text(ex.Message) : ex.Message);
                Progress.IsIndeterminate = false;
                UpdateButton.IsEnabled = true;
            }
            finally
            {
                // This runs on every path, including the cancel return. Clearing the field makes
                // the Closed handler's _download?.Cancel() do nothing afterwards.
                _download.Dispose();
                _download = null;
            }
        }
    }
}
