/*
 * Runs the WPF startup sequence. A first argument equal to one string-table entry runs
 * FtdiLatencyService.RunHelper and exits with its result, and another applies an update and exits.
 * Otherwise it loads theme and language, verifies the current release, makes the license calls and
 * extracts the embedded engines, then shows the main window and, if needed, the legal notices. A
 * ten-second timer then watches the license, and any update found is offered once no engine or
 * update prompt is active.
 */
using ProcessHosting;
using App.Text;
using LANVIVIO.Kombajn.Services;
using Lanvivio.Mobile;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using WApp = System.Windows.Application;

namespace LANVIVIO.Kombajn;

public partial class App : WApp
{
    private readonly LicenseManager _license = new();
    private readonly ResourceExtractor _embeddedEngines = new();
    private System.Windows.Threading.DispatcherTimer? _licenseTimer;

    internal LicenseManager License => _license;

    private async void Application_Startup(object sender, StartupEventArgs e)
    {
        if (e.Args.FirstOrDefault() == StringTable.afZ())
        {
            ShutdownMode = ShutdownMode.OnExplicitShutdown;
            // The helper's return value becomes the process exit code. No window has been created
            // at this point.
            Shutdown(FtdiLatencyService.RunHelper(e.Args));
            return;
        }

        // Theme failures are swallowed so startup continues without the saved theme.
        try { ThemeService.LoadAndApply(); } catch { }
        AppLanguage.UseEnglish(PcLanguagePreferences.LoadEnglish());
        UiLanguage.Initialize(new Dictionary<string, string>());
        if (e.Args.FirstOrDefault() == StringTable.aJf())
        {
            // With explicit shutdown, closing any window opened during ApplyAsync cannot end the
            // app before the awaited work finishes.
            ShutdownMode = ShutdownMode.OnExplicitShutdown;
            await UpdateService.ApplyAsync(e.Args);
            Shutdown();
            return;
        }
        try { await PcReleaseRecovery.VerifyCurrentAsync(); }
        catch (Exception ex) { LocalizedMessageBox.Show(StringTable.aJG() + ex.Message, StringTable.Wg(), MessageBoxButton.OK, MessageBoxImage.Error); Shutdown(); return; }
        try { _license.a(); } catch (InvalidDataException ex) { LocalizedMessageBox.Show(StringTable.aJg() + ex.Message, StringTable.Wg(), MessageBoxButton.OK, MessageBoxImage.Error); Shutdown(); return; }
        if (!_license.b()) { var licenseWindow = new LicenseWindow(_license); if (licenseWindow.ShowDialog() != true) { Shutdown(); return; } }
        // Cleanup is called here directly because the Exit handler below is not registered yet.
        try { _license.C(); _embeddedEngines.Extract(); } catch (Exception ex) { _embeddedEngines.Cleanup(); LocalizedMessageBox.Show(StringTable.aJH() + ex.Message, StringTable.Wg(), MessageBoxButton.OK, MessageBoxImage.Error); Shutdown(); return; }
        Exit += (_, _) => _embeddedEngines.Cleanup();

        var main = new MainWindow();
        MainWindow = main;
        main.Show();
        // The same B() value is used to check and then mark the notices, so they show again only
        // when that value changes.
        if (LegalNoticesState.NeedsDisplay(_license.B()))
        {
            new LegalNoticesWindow(main).ShowDialog();
            LegalNoticesState.MarkDisplayed(_license.B());
        }

        _licenseTimer = new System.Windows.Threading.DispatcherTimer { Interval = TimeSpan.FromSeconds(10) };
        _licenseTimer.Tick += (_, _) =>
        {
            if (main.EngineRunning || _license.b()) return;
            // Stop first: the modal message box pumps the dispatcher, and further ticks could
            // otherwise open more boxes.
            _licenseTimer.Stop();
            LocalizedMessageBox.Show(main, StringTable.aJF(), StringTable.Wg(), MessageBoxButton.OK, MessageBoxImage.Error);
            Shutdown();
        };
        _licenseTimer.Start();

        var version = await UpdateService.FindNewVersionAsync();
        if (version != null)
        {
            while (main.IsVisible && (main.EngineRunning || main.UpdatePromptActive)) await Task.Delay(500);
            if (main.IsVisible)
            {
                new UpdateWindow(version, false) { Owner = main }.ShowDialog();
            }
        }
    }
}
