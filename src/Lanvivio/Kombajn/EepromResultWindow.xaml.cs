/*
 * Code-behind for a dialog reporting an EEPROM result; the confirmation text turns orange when
 * unverified.
 */
using System.Windows;
using System.Windows.Media;

namespace LANVIVIO.Kombajn;

public partial class EepromResultWindow : Window
{
    public EepromResultWindow(string title, string confirmation, string status, bool verified)
    {
        InitializeComponent();
        Title = title;
        ConfirmationText.Text = confirmation;
        StatusBox.Text = status;
        if (!verified) ConfirmationText.Foreground = Brushes.Orange;
        // Caps the window at 95% of the work-area width and 90% of its height, then shrinks the
        // XAML size if it exceeds those limits.
        MaxWidth = SystemParameters.WorkArea.Width * .95;
        MaxHeight = SystemParameters.WorkArea.Height * .9;
        Width = Math.Min(Width, MaxWidth);
        Height = Math.Min(Height, MaxHeight);
    }

    private void Close_Click(object sender, RoutedEventArgs e) => Close();
}
