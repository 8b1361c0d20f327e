/*
 * Shows a CSV log as both a data grid and a chart, and keeps row selection and series visibility
 * the same in both. LoadFile builds the row-to-index map, the grid columns, the chart series and
 * the side panel of series switches. The constructor calls it once, and the open button calls it
 * again for a new file. A series can have two checkboxes, one in its grid column header and one in
 * the side panel, grouped by series index so that toggling one updates the other. Two flags stop
 * the selection and checkbox handlers from reacting to changes they make themselves. Holding Space
 * on the chart tab turns on chart panning until the key is released or the window is deactivated.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Microsoft.Win32;

namespace LANVIVIO.Kombajn;

public partial class CsvLogViewerWindow : Window
{
    /// <summary>
    /// The side panel swatch for series i is Colors[i % Colors.Length], so series index 12 reuses
    /// the first color. The same array is handed to the chart.
    /// </summary>
    private static readonly Color[] Colors =
    [
        Color.FromRgb(104, 200, 73),
        Color.FromRgb(64, 169, 255),
        Color.FromRgb(255, 174, 54),
        Color.FromRgb(226, 91, 121),
        Color.FromRgb(174, 112, 255),
        Color.FromRgb(41, 205, 190),
        Color.FromRgb(255, 219, 88),
        Color.FromRgb(105, 126, 255),
        Color.FromRgb(244, 123, 72),
        Color.FromRgb(82, 218, 125),
        Color.FromRgb(223, 109, 215),
        Color.FromRgb(100, 196, 220)
    ];

    private readonly bool _english;
    /// <summary>
    /// Maps a series index to every checkbox that toggles it: a header switch if the series' column
    /// is shown, plus its side panel switch. BuildTableColumns clears it before both sets are
    /// rebuilt.
    /// </summary>
    private readonly Dictionary<int, List<CheckBox>> _seriesSwitches = [];
    /// <summary>
    /// Maps each DataRow to its position in the table, so grid selections (DataRowView items) can
    /// be turned into chart row indices. It is rebuilt on every load.
    /// </summary>
    private readonly Dictionary<System.Data.DataRow, int> _rowIndices = [];
    private CsvLogDocument? _document;
    /// <summary>
    /// Set while Chart_RowsSelected edits the grid selection, so LogGrid_SelectionChanged does not
    /// send each intermediate change back to the chart.
    /// </summary>
    private bool _syncingSelection;
    /// <summary>
    /// Set while Series_Checked copies one checkbox state to its siblings, so the siblings' own
    /// Checked/Unchecked events return early.
    /// </summary>
    private bool _syncingSeries;

    public CsvLogViewerWindow(string path, bool english)
    {
        InitializeComponent();
        _english = english;
        Chart.RowsSelected += Chart_RowsSelected;
        PreviewKeyDown += Window_PreviewKeyDown;
        PreviewKeyUp += Window_PreviewKeyUp;
        // After deactivation the Space key-up goes to another window and Window_PreviewKeyUp never
        // runs, so panning is switched off here instead.
        Deactivated += (_, _) => Chart.SetPanMode(false);

        // Only the English captions are set here; otherwise the controls keep the text they were
        // created with.
        if (english)
        {
            Title = "LANVIVIO Kombajn Log Viewer";
            ChartTab.Header = "Chart";
            TableTab.Header = "Table";
            SeriesTitle.Text = "Chart series";
            AllButton.Content = "All";
            NoneButton.Content = "None";
            TableSelectionHint.Text = "Choose which columns to show in the chart";
            TableAllButton.Content = "All";
            TableNoneButton.Content = "None";
            OpenButton.Content = "Open another file";
            ClearSelectionButton.Content = "Clear row selection";
            NextAxisButton.Content = "Change Y scale";
            InteractionHint.Text = "Mouse wheel: zoom · Right/middle drag or hold Alt and drag: pan";
        }

        // No catch here, unlike OpenAnother_Click, so any exception from LoadFile propagates out
        // of the constructor.
        LoadFile(path);
    }

    private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
    {
        // Space only enables panning on the chart tab; on the table tab the key is left for the
        // grid.
        if (e.Key != Key.Space || !ChartTab.IsSelected)
            return;

        Chart.SetPanMode(true);
        e.Handled = true;
    }

    private void Window_PreviewKeyUp(object sender, KeyEventArgs e)
    {
        if (e.Key != Key.Space)
            return;

        Chart.SetPanMode(false);
        // Key-up always ends panning but is swallowed only on the chart tab, matching the key-down
        // handling.
        e.Handled = ChartTab.IsSelected;
    }

    private void LoadFile(string path)
    {
        // Nothing is cleared before Load returns, so if it throws, the window keeps the previous
        // document and views.
        _document = CsvLogDocument.Load(path);
        _rowIndices.Clear();
        for (int i = 0; i < _document.Table.Rows.Count; i++)
            _rowIndices[_document.Table.Rows[i]] = i;
        FileTitle.Text = _document.Title;
        FileDetails.Text = $"{_document.Details} · {(_english ? "rows" : "wierszy")} {_document.Table.Rows.Count}";
        // Must run before BuildSeriesSwitches: it clears _seriesSwitches and adds the header
        // switches, and the panel switches are then added to the same lists. The reverse order
        // would drop the panel switches' entries.
        BuildTableColumns();
        LogGrid.ItemsSource = _document.Table.DefaultView;
        Chart.SetSeries(_document.Series, Colors);
        LogGrid.UnselectAll();
        BuildSeriesSwitches();
    }

    private void LogGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (_syncingSelection)
            return;

        // Sends the full current grid selection, not just the change, as table indices; rows
        // missing from the map are dropped.
        Chart.SetSelectedRows(LogGrid.SelectedItems.Cast<System.Data.DataRowView>().Where(v => _rowIndices.ContainsKey(v.Row)).Select(v => _rowIndices[v.Row]));
    }

    private void Chart_RowsSelected(IReadOnlyCollection<int> rows, bool add)
    {
        if (_document == null)
            return;

        _syncingSelection = true;
        try
        {
            if (!add)
                LogGrid.UnselectAll();

            // Indices are used directly as grid item positions, which works because the grid shows
            // the table view in order with sorting disabled. Out-of-range and already-selected
            // rows are skipped.
            foreach (int index in rows.OrderBy(i => i))
            {
                if (index >= 0 && index < LogGrid.Items.Count && !LogGrid.SelectedItems.Contains(LogGrid.Items[index]))
                    LogGrid.SelectedItems.Add(LogGrid.Items[index]);
            }

            // Scrolls to the lowest selected row; for example, rows {42, 7} scroll to item 7.
            if (rows.Count > 0 && rows.Min() < LogGrid.Items.Count)
                LogGrid.ScrollIntoView(LogGrid.Items[rows.Min()]);
        }
        finally
        {
            _syncingSelection = false;
        }

        // Runs after the flag clears and pushes the final grid selection back to the chart. The
        // chart then holds only rows the grid accepted.
        LogGrid_SelectionChanged(LogGrid, null!);
    }

    private void ResetView_Click(object sender, RoutedEventArgs e)
    {
        Chart.ResetView();
    }

    private void ClearSelection_Click(object sender, RoutedEventArgs e)
    {
        LogGrid.UnselectAll();
    }

    private void NextAxis_Click(object sender, RoutedEventArgs e)
    {
        Chart.NextAxis();
    }

    /// <summary>
    /// Rebuilds the grid columns and also resets the switch map, because CreateTableHeader
    /// registers the header switches.
    /// </summary>
    private void BuildTableColumns()
    {
        LogGrid.Columns.Clear();
        _seriesSwitches.Clear();
        if (_document == null)
            return;

        LogGrid.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
        foreach (System.Data.DataColumn column in _document.Table.Columns)
        {
            // A column whose cells are all empty or whitespace is hidden; with zero rows every
            // column counts as empty, so the grid has no columns.
            bool hasData = _document.Table.Rows.Cast<System.Data.DataRow>().Any(row => !string.IsNullOrWhiteSpace(Convert.ToString(row[column])));
            if (!hasData)
                continue;

            LogGrid.Columns.Add(new DataGridTextColumn
            {
                Header = CreateTableHeader(column),
                Binding = new System.Windows.Data.Binding("[" + column.ColumnName + "]") { Mode = System.Windows.Data.BindingMode.OneWay },
                CanUserSort = false,
                MinWidth = 85,
                MaxWidth = double.PositiveInfinity,
                Width = DataGridLength.Auto
            });
        }
    }

    /// <summary>
    /// Returns the plain caption, or a checkbox wrapping it when a series draws from this column
    /// (SourceColumnIndex equals the ordinal). FindIndex picks the first matching series.
    /// </summary>
    private FrameworkElement CreateTableHeader(System.Data.DataColumn column)
    {
        var caption = new TextBlock
        {
            Text = column.Caption,
            TextWrapping = TextWrapping.NoWrap,
            TextTrimming = TextTrimming.None,
            TextAlignment = TextAlignment.Center
        };
        if (_document == null)
            return caption;

        int seriesIndex = _document.Series.ToList().FindIndex(series => series.SourceColumnIndex == column.Ordinal);
        if (seriesIndex < 0)
            return caption;

        var check = CreateSeriesSwitch(seriesIndex);
        check.Content = caption;
        check.VerticalContentAlignment = VerticalAlignment.Center;
        check.ToolTip = (_english ? "Show in chart: " : "Pokazuj na wykresie: ") + _document.Series[seriesIndex].Name;
        return check;
    }

    /// <summary>
    /// Both Checked and Unchecked go to Series_Checked, which reads IsChecked. New switches start
    /// checked.
    /// </summary>
    private CheckBox CreateSeriesSwitch(int index)
    {
        var check = new CheckBox
        {
            IsChecked = true,
            Tag = index,
            Style = (Style)FindResource("CompactSwitch"),
            HorizontalAlignment = HorizontalAlignment.Stretch
        };

        if (!_seriesSwitches.TryGetValue(index, out var checks))
            _seriesSwitches[index] = checks = [];
        checks.Add(check);

        check.Checked += Series_Checked;
        check.Unchecked += Series_Checked;
        return check;
    }

    private void BuildSeriesSwitches()
    {
        SeriesPanel.Children.Clear();
        if (_document == null)
            return;

        for (int i = 0; i < _document.Series.Count; i++)
        {
            var series = _document.Series[i];
            // Null values are left out of the range; for example, 1.5, null, 3.25 gives "min 1.5,
            // max 3.25". The 0.### format keeps at most three decimals and drops trailing zeros.
            var values = series.Values.Where(value => value.HasValue).Select(value => value!.Value).ToArray();
            string range = values.Length > 0
                ? $" (min {values.Min():0.###}, max {values.Max():0.###}{(string.IsNullOrWhiteSpace(series.Unit) ? "" : " " + series.Unit)})"
                : "";
            var check = CreateSeriesSwitch(i);
            check.Margin = new Thickness(2, 5, 2, 5);
            var content = new Grid();
            content.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            content.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            content.Children.Add(new Border { Width = 11, Height = 11, VerticalAlignment = VerticalAlignment.Top, CornerRadius = new CornerRadius(2), Background = new SolidColorBrush(Colors[i % Colors.Length]), Margin = new Thickness(0, 3, 8, 0) });
            // Trim removes the range's leading space, giving text such as "Speed, (min 0, max 80
            // km/h)"; with no values only the name is shown.
            var name = new TextBlock { Text = series.Name + (range.Length > 0 ? ", " + range.Trim() : ""), TextWrapping = TextWrapping.Wrap, TextTrimming = TextTrimming.None };
            Grid.SetColumn(name, 1);
            content.Children.Add(name);
            check.Content = content;
            SeriesPanel.Children.Add(check);
            // The switches are recreated checked, so chart visibility is reset to match them.
            Chart.SetVisible(i, true);
        }
    }

    private void Series_Checked(object sender, RoutedEventArgs e)
    {
        if (_syncingSeries || sender is not CheckBox check || check.Tag is not int index)
            return;

        bool visible = check.IsChecked == true;
        _syncingSeries = true;
        try
        {
            // Each sibling raises its own event, which returns early because of the flag.
            // Unchecking a header switch therefore unchecks the panel switch and hides the series
            // once.
            foreach (var other in _seriesSwitches[index])
                other.IsChecked = visible;
            Chart.SetVisible(index, visible);
        }
        finally
        {
            _syncingSeries = false;
        }
    }

    private void SelectAll_Click(object sender, RoutedEventArgs e)
    {
        SetAll(true);
    }

    private void SelectNone_Click(object sender, RoutedEventArgs e)
    {
        SetAll(false);
    }

    private void SetAll(bool visible)
    {
        // Only side panel switches are set; each one's Series_Checked then updates its header
        // sibling and the chart.
        foreach (CheckBox check in SeriesPanel.Children.OfType<CheckBox>())
            check.IsChecked = visible;
    }

    private void OpenAnother_Click(object sender, RoutedEventArgs e)
    {
        var dialog = new Services.LocalizedOpenFileDialog
        {
            Title = _english ? "Open LANVIVIO log" : "Otwórz log LANVIVIO",
            Filter = "CSV/TXT|*.csv;*.txt|Wszystkie pliki|*.*"
        };
        if (dialog.ShowDialog(this) == true)
        {
            try
            {
                LoadFile(dialog.FileName);
            }
            catch (Exception ex)
            {
                // Load errors are reported in a message box and the window stays open.
                Services.LocalizedMessageBox.Show(this, ex.Message, Title, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
    }
}
