/*
 * Shows fault-code rows in a WPF window built in code, with a heading, a read-only grid and
 * Clear/Close buttons. The caller supplies the first rows and a clearAndReload delegate. Clear
 * asks the user to confirm, awaits the delegate, and either swaps the grid's rows for the result
 * or reports failure when it returns null. Colours are set as dynamic resource references, so they
 * follow the application's theme brushes.
 */
using System.Windows;
using System.Windows.Controls;
using LANVIVIO.Kombajn.Services;

namespace LANVIVIO.Kombajn;

internal sealed class DtcResultsWindow : Window
{
    public DtcResultsWindow(IReadOnlyList<DtcDisplayRow> rows, bool polish, Func<Task<IReadOnlyList<DtcDisplayRow>?>> clearAndReload)
    {
        Title = polish ? "Kody błędów" : "Fault codes";
        Width = 920; Height = 520; MinWidth = 680; MinHeight = 360; WindowStartupLocation = WindowStartupLocation.CenterOwner;
        SetResourceReference(BackgroundProperty, "ControlPanelBrush"); SetResourceReference(ForegroundProperty, "TextBrush");
        var root = new DockPanel { Margin = new Thickness(18) };
        // The clear handler builds this same count-or-empty text again, so both places must change
        // together.
        var heading = new TextBlock { Text = rows.Count == 0 ? (polish ? "Brak aktywnych lub zapamiętanych kodów DTC" : "No active or stored DTC codes") : $"{(polish ? "Znalezione kody błędów:" : "Found fault codes:")} {rows.Count}", FontSize = 20, FontWeight = System.Windows.FontWeights.SemiBold, Margin = new Thickness(0, 0, 0, 14) };
        DockPanel.SetDock(heading, Dock.Top); root.Children.Add(heading);
        var buttons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = System.Windows.HorizontalAlignment.Right, Margin = new Thickness(0, 14, 0, 0) };
        // Heading and buttons are docked before the grid is added at the end. DockPanel's
        // last-child fill then gives the grid all the remaining space.
        DockPanel.SetDock(buttons, Dock.Bottom); root.Children.Add(buttons);
        // Falls back to the secondary style when the primary one is missing. If neither exists,
        // Style is null and the default button look applies.
        var clear = new Button { Content = polish ? "Wyczyść DTC" : "Clear DTCs", Width = 140, Height = 38, Margin = new Thickness(0, 0, 10, 0), Style = Application.Current.TryFindResource("PrimaryButtonStyle") as Style ?? Application.Current.TryFindResource("SecondaryButtonStyle") as Style };
        var close = new Button { Content = polish ? "Zamknij" : "Close", Width = 110, Height = 38, Style = Application.Current.TryFindResource("SecondaryButtonStyle") as Style };
        close.Click += (_, _) => Close(); buttons.Children.Add(clear); buttons.Children.Add(close);
        var grid = new DataGrid { ItemsSource = rows, AutoGenerateColumns = false, IsReadOnly = true, CanUserAddRows = false, CanUserDeleteRows = false, HeadersVisibility = DataGridHeadersVisibility.Column, GridLinesVisibility = DataGridGridLinesVisibility.Horizontal, BorderThickness = new Thickness(1), MinRowHeight = 38, AlternationCount = 2 };
        grid.SetResourceReference(BackgroundProperty, "ControlPanelBrush"); grid.SetResourceReference(ForegroundProperty, "TextBrush"); grid.SetResourceReference(DataGrid.RowBackgroundProperty, "ControlRowBrush"); grid.SetResourceReference(DataGrid.AlternatingRowBackgroundProperty, "ControlPanelBrush"); grid.SetResourceReference(DataGrid.HorizontalGridLinesBrushProperty, "ControlBorderBrush"); grid.SetResourceReference(BorderBrushProperty, "ControlBorderBrush");
        // The ObdCode column uses the property name as its header in both languages.
        grid.Columns.Add(Column(polish ? "Kod DTC" : "DTC", nameof(DtcDisplayRow.Code), 90)); grid.Columns.Add(Column(polish ? "Stan" : "State", nameof(DtcDisplayRow.Status), 90)); grid.Columns.Add(Column(nameof(DtcDisplayRow.ObdCode), nameof(DtcDisplayRow.ObdCode), 90));
        // This shared style wraps long text in the two star-sized columns. Those columns split the
        // width left over after the three fixed 90-unit columns equally.
        var wrap = new Style(typeof(TextBlock)); wrap.Setters.Add(new Setter(TextBlock.TextWrappingProperty, TextWrapping.Wrap)); wrap.Setters.Add(new Setter(FrameworkElement.MarginProperty, new Thickness(5)));
        grid.Columns.Add(new DataGridTextColumn { Header = polish ? "Opis" : "Description", Binding = new System.Windows.Data.Binding(nameof(DtcDisplayRow.Description)), ElementStyle = wrap, Width = new DataGridLength(1, DataGridLengthUnitType.Star) });
        grid.Columns.Add(new DataGridTextColumn { Header = polish ? "Status" : "Status", Binding = new System.Windows.Data.Binding(nameof(DtcDisplayRow.StatusDescription)), ElementStyle = wrap, Width = new DataGridLength(1, DataGridLengthUnitType.Star) });
        clear.Click += async (_, _) =>
        {
            // Any answer other than Yes returns before anything is cleared or changed.
            if (LocalizedMessageBox.Show(this, polish ? "Wyczyścić wszystkie zapamiętane DTC?" : "Clear all stored DTCs?", Title, MessageBoxButton.YesNo, MessageBoxImage.Warning) != MessageBoxResult.Yes) return;
            // Both buttons stay disabled during the await, so a second clear cannot start and
            // Close cannot be pressed halfway through.
            clear.IsEnabled = false; close.IsEnabled = false; heading.Text = polish ? "Czyszczenie i odczyt kodów błędów…" : "Clearing and reloading fault codes…";
            try
            {
                var loaded = await clearAndReload();
                // On null the grid keeps its previous rows and only the heading changes.
                if (loaded is null) { heading.Text = polish ? "Nie udało się wyczyścić kodów błędów" : "Failed to clear fault codes"; return; }
                grid.ItemsSource = loaded;
                heading.Text = loaded.Count == 0 ? (polish ? "Brak aktywnych lub zapamiętanych kodów DTC" : "No active or stored DTC codes") : $"{(polish ? "Znalezione kody błędów:" : "Found fault codes:")} {loaded.Count}";
            }
            finally { clear.IsEnabled = true; close.IsEnabled = true; }
        };
        root.Children.Add(grid); Content = root;
    }

    /// <summary>
    /// Builds a fixed-width, non-wrapping column bound by property name.
    /// </summary>
    private static DataGridTextColumn Column(string header, string property, double width) => new() { Header = header, Binding = new System.Windows.Data.Binding(property), Width = width };
}
