using System.Windows;
using LANVIVIO.Kombajn.Services;
using ProcessHosting;

namespace LANVIVIO.Kombajn;

public partial class LicenseWindow : Window
{
    private readonly LicenseManager _license;

    internal LicenseWindow(LicenseManager license)
    {
        InitializeComponent();
        UiLanguage.Attach(this);
        _license = license;
        DeviceIdBox.Text = license.DeviceId();
    }

    /// <summary>
    /// Activate stores only a key that verifies for this HWID; a refused key leaves the window open
    /// for another try.
    /// </summary>
    private void Activate_Click(object sender, RoutedEventArgs e)
    {
        if (!_license.Activate(KeyBox.Text))
        {
            Status.Text = "Nieprawidłowy klucz. Wymagany jest nowy podpisany klucz PC KKLP1 dla tego HWID.";
            return;
        }
        LocalizedMessageBox.Show(this, "Licencja została aktywowana.", Title, MessageBoxButton.OK, MessageBoxImage.Information);
        DialogResult = true;
    }
}
