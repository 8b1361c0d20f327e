/*
 * Draws time-based CSV log series as line charts and turns mouse input into zoom, pan and row
 * selection. The view is held as fractions from 0 to 1: _viewStart/_viewEnd for time and
 * _yStart/_yEnd for values. OnRender maps these onto the data's full range and stores the plot
 * rectangle and visible time range. The mouse handlers and TimeAt then read that stored layout
 * back. SetSeries supplies the data and the colors and resets visibility, selection, axis and
 * view; clicks and drags raise RowsSelected with source row indices, and SetSelectedRows feeds
 * highlighted rows back for drawing.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using App.Text;
using LANVIVIO.Kombajn.Services;

namespace LANVIVIO.Kombajn;

public sealed class CsvChartControl : FrameworkElement
{
    /// <summary>
    /// Raised on left-button release after a click or drag with the source row indices picked from
    /// visible series; the bool is true when Ctrl was held at release.
    /// </summary>
    public event Action<IReadOnlyCollection<int>, bool>? RowsSelected;
    /// <summary>
    /// Rows are matched against each series' RowIndices, not against sample positions; duplicates
    /// collapse in the hash set.
    /// </summary>
    public void SetSelectedRows(IEnumerable<int> rows) { _selectedRows = rows.ToHashSet(); InvalidateVisual(); }
    /// <summary>
    /// Fractions 0..1 on both axes show the full data range again.
    /// </summary>
    public void ResetView() { _viewStart=_yStart=0; _viewEnd=_yEnd=1; InvalidateVisual(); }
    /// <summary>
    /// The counter is reduced modulo the number of scales only at render time, so repeated calls
    /// cycle through the unit axes one at a time.
    /// </summary>
    public void NextAxis() { _axisIndex++; InvalidateVisual(); }
    public void SetPanMode(bool enabled)
    {
        _panMode = enabled;
        Cursor = enabled ? Cursors.Hand : Cursors.Cross;
        // Turning pan off mid-drag drops the pan anchor and releases capture, so the next
        // MouseMove does not keep panning.
        if (!enabled && _panStart is not null) { _panStart = null; if(IsMouseCaptured) ReleaseMouseCapture(); }
        InvalidateVisual();
    }

    private IReadOnlyList<CsvLogSeries> _series = Array.Empty<CsvLogSeries>();
    private Color[] _colors = Array.Empty<Color>();
    private bool[] _visible = Array.Empty<bool>();
    /// <summary>
    /// The end fractions start at 1 so the first render shows everything; _minTime/_maxTime hold
    /// the last rendered time range for TimeAt.
    /// </summary>
    private double _viewEnd = 1, _yEnd = 1, _minTime, _maxTime;
    private HashSet<int> _selectedRows = new();
    private Point? _mousePosition;
    private Rect _plot;
    private double _viewStart, _yStart;
    private Point? _dragStart;
    private Point? _panStart;
    /// <summary>
    /// View fractions captured when a pan starts; each move offsets from this anchor rather than
    /// accumulating, so the view does not drift.
    /// </summary>
    private double _panViewStart;
    private double _panViewEnd;
    private bool _panMode;
    private int _axisIndex;

    public CsvChartControl()
    {
        Focusable = true;
        MouseMove += (_, args) =>
        {
            _mousePosition = args.GetPosition(this);
            Cursor = _panMode ? Cursors.Hand : Cursors.Cross;
            if (_panStart is { } panStart && IsMouseCaptured)
            {
                var width = _panViewEnd - _panViewStart;
                // Mouse movement as a share of plot width, scaled by view width and negated so
                // dragging right shows earlier times: view width .5 and plot 400 px with a +100 px
                // drag give delta -0.125.
                var delta = -(_mousePosition.Value.X - panStart.X) / Math.Max(1, _plot.Width) * width;
                // The clamp keeps the window inside 0..1 without changing its width.
                var start = Math.Clamp(_panViewStart + delta, 0, 1 - width);
                _viewStart = start;
                _viewEnd = start + width;
            }
            InvalidateVisual();
        };
        MouseLeave += (_, _) => { _mousePosition = null; InvalidateVisual(); };
        // Subscribing only while loaded keeps the static ThemeChanged event from referencing a
        // control that has left the tree.
        Loaded += (_, _) => ThemeService.ThemeChanged += ThemeChanged;
        Unloaded += (_, _) => ThemeService.ThemeChanged -= ThemeChanged;
        Cursor = Cursors.Cross;
        MouseWheel += (_, e) =>
        {
            var p = e.GetPosition(this);
            if (!_plot.Contains(p)) return;
            // Wheel up shrinks the visible range to 80%, wheel down grows it by 1.25; the anchor
            // is the cursor's fraction across the plot.
            var factor = e.Delta > 0 ? .8 : 1.25;
            Zoom(ref _viewStart, ref _viewEnd, (p.X - _plot.Left) / _plot.Width, factor);
            // With Ctrl the value axis zooms too, its anchor measured from the bottom because
            // screen y grows downward.
            if ((Keyboard.Modifiers & ModifierKeys.Control) != 0) Zoom(ref _yStart, ref _yEnd, (_plot.Bottom - p.Y) / _plot.Height, factor);
            e.Handled = true; InvalidateVisual();
        };
        MouseLeftButtonDown += (_, e) =>
        {
            if (!_plot.Contains(e.GetPosition(this))) return;
            Focus();
            // A double-click resets the view and starts neither a pan nor a drag selection.
            if (e.ClickCount == 2) ResetView();
            else if (_panMode) { _panStart=e.GetPosition(this); _panViewStart=_viewStart; _panViewEnd=_viewEnd; Cursor = Cursors.Hand; CaptureMouse(); e.Handled=true; }
            else { _dragStart=e.GetPosition(this); CaptureMouse(); e.Handled=true; }
        };
        MouseLeftButtonUp += (_, e) =>
        {
            // Ending a pan returns early, so no selection is raised.
            if (_panStart is not null) { _panStart = null; ReleaseMouseCapture(); Cursor = _panMode ? Cursors.Hand : Cursors.Cross; e.Handled=true; InvalidateVisual(); return; }
            if (_dragStart is not { } start) return;
            var end = e.GetPosition(this); _dragStart = null; ReleaseMouseCapture();
            // TimeAt clamps to the plot, so a drag past either edge selects up to that boundary.
            var minTime = TimeAt(Math.Min(start.X, end.X)); var maxTime = TimeAt(Math.Max(start.X, end.X));
            var selected = new HashSet<int>();
            foreach (var item in _series.Select((s,i)=>(s,i)).Where(x=>_visible[x.i]))
            {
                var series = item.s; if (series.Times.Length == 0) continue;
                // A drag under 4 px counts as a click: each visible series adds the row of its
                // sample nearest the click time; otherwise every sample inside the inclusive time
                // range is added.
                if (Math.Abs(start.X-end.X) < 4) selected.Add(series.RowIndices[NearestIndex(series.Times, minTime)]);
                else
                    for (var j = 0; j < series.Times.Length; j++) if (series.Times[j] >= minTime && series.Times[j] <= maxTime) selected.Add(series.RowIndices[j]);
            }
            // The set can be empty when a drag covers no samples.
            RowsSelected?.Invoke(selected, (Keyboard.Modifiers & ModifierKeys.Control) != 0);
            e.Handled = true; InvalidateVisual();
        };
        // Losing capture abandons any drag or pan without raising a selection.
        LostMouseCapture += (_, _) => { _dragStart = null; _panStart = null; InvalidateVisual(); };
    }

    /// <summary>
    /// Scales the window width by factor, clamped to 0.0001..1, while keeping the value under the
    /// anchor in place: start 0, end 1, anchor .5, factor .8 gives width .8, fixed point .5, start
    /// .1, end .9.
    /// </summary>
    private static void Zoom(ref double start, ref double end, double anchor, double factor)
    {
        var width = Math.Clamp((end-start)*factor, .0001, 1);
        var fixedTime = start + anchor * (end-start);
        start = Math.Clamp(fixedTime - anchor*width, 0, 1-width);
        end = start + width;
    }

    /// <summary>
    /// Invoke runs the repaint on the control's dispatcher thread, blocking the caller until it
    /// finishes.
    /// </summary>
    private void ThemeChanged(object? sender, EventArgs e) => Dispatcher.Invoke(InvalidateVisual);

    internal void SetSeries(IReadOnlyList<CsvLogSeries> series, Color[] colors)
    {
        // Every series starts visible; colors are picked by series position modulo the color
        // count.
        _series = series; _colors = colors; _visible = Enumerable.Repeat(true, series.Count).ToArray();
        _selectedRows.Clear();
        _axisIndex = 0;
        ResetView();
    }

    internal void SetVisible(int index, bool visible)
    {
        // Out-of-range indices are ignored.
        if (index >= 0 && index < _visible.Length) { _visible[index] = visible; InvalidateVisual(); }
    }

    protected override void OnRender(DrawingContext dc)
    {
        base.OnRender(dc);
        dc.DrawRectangle(ResourceBrush("ThemeEditorBackground", Brushes.Black), null, new Rect(RenderSize));
        // Each series keeps its original index so colors and visibility stay tied to its position
        // after filtering.
        var active = _series.Select((s,i)=>(s,i)).Where(x=>_visible[x.i]).ToArray();
        var scales = BuildScales(active);
        // Fixed margins: 62 px left, 30 top, 18 right and 42 bottom for labels; sizes are floored
        // at 1 px.
        var area = new Rect(62, 30, Math.Max(1, ActualWidth-80), Math.Max(1, ActualHeight-72));
        // Stored for the mouse handlers and TimeAt, which rely on the last rendered layout.
        _plot = area;
        var grid = new Pen(ResourceBrush("ThemeEditorHeader", Brushes.DimGray), 1);
        for (var i = 0; i <= 10; i++)
        {
            var x = area.Left + area.Width*i/10; dc.DrawLine(grid, new Point(x, area.Top), new Point(x, area.Bottom));
            if (i%2==0){ var y = area.Top + area.Height*i/10; dc.DrawLine(grid, new Point(area.Left,y), new Point(area.Right,y)); }
        }

        var times = active.SelectMany(x=>x.s.Times);
        if (!times.Any()) { DrawText(dc, AppStrings.CsvNoData, new Point(area.Left + 12, area.Top + 12), 14); return; }
        // Equal min and max are widened by 1 to avoid dividing by zero.
        var min = times.Min(); var max = times.Max(); if (max <= min) max = min + 1;
        var span = max - min;
        // max is computed before min moves: data 10..110 s with view .2...6 shows 30..70 s.
        max = min + span * _viewEnd; min += span * _viewStart;
        _minTime = min; _maxTime = max;
        for (var i=0;i<=5;i++)
        {
            var value = min + (max-min)*i/5;
            var text = value.ToString("0.###", CultureInfo.InvariantCulture)+"s";
            // The first label is left-aligned, the last right-aligned and the rest centred,
            // estimating about 6.2 px per character.
            var edgeShift = i == 0 ? 0 : i == 5 ? text.Length * 6.2 : text.Length * 3.1;
            var x = area.Left + area.Width * i / 5 - edgeShift;
            DrawText(dc, text, new Point(x, area.Bottom+8), 10.5);
        }
        // Only the scale at _axisIndex modulo the scale count gets an axis, while every series
        // still draws against its own unit's scale.
        DrawValueAxes(dc, area, scales.Skip(scales.Count == 0 ? 0 : _axisIndex % scales.Count).Take(1).ToDictionary(x => x.Key, x => x.Value));
        // Clipping keeps zoomed lines out of the margins; it is popped before the tooltip so the
        // tooltip is not cut off.
        dc.PushClip(new RectangleGeometry(area));
        if (_selectedRows.Count > 0 && active.Length > 0)
        {
            // Selection bands follow the first visible series: each selected sample spans from the
            // midpoint with its previous sample to the midpoint with its next, so times 1, 2, 4
            // with index 1 selected give a band 1.5..3; end samples stop at their own time and
            // bands are at least 2 px wide.
            var reference = active[0].s;
            var band = new SolidColorBrush(Colors.DodgerBlue) { Opacity = .10 };
            for (var i = 0; i < reference.Times.Length; i++)
            {
                if (!_selectedRows.Contains(reference.RowIndices[i])) continue;
                var from = i > 0 ? (reference.Times[i - 1] + reference.Times[i]) / 2 : reference.Times[i];
                var to = i + 1 < reference.Times.Length ? (reference.Times[i] + reference.Times[i + 1]) / 2 : reference.Times[i];
                var left = area.Left + (from - min) / (max - min) * area.Width;
                var right = area.Left + (to - min) / (max - min) * area.Width;
                if (right >= left) dc.DrawRectangle(band, null, new Rect(left, area.Top, Math.Max(2, right - left), area.Height));
            }
        }
        foreach (var item in active)
        {
            var series = item.s;
            // A unit group with no non-null values has no scale, so its series are not drawn.
            if (!scales.TryGetValue(UnitKey(series.Unit), out var scale)) continue;
            var geometry = new StreamGeometry();
            using (var ctx = geometry.Open())
            {
                var open = false;
                for (var i = 0; i < Math.Min(series.Times.Length, series.Values.Length); i++)
                {
                    // A null value closes the current figure, leaving a gap instead of bridging
                    // it.
                    if (series.Values[i] is not { } value) { open = false; continue; }
                    var x = area.Left + (series.Times[i] - min) / (max - min) * area.Width;
                    var y = area.Bottom - (value - scale.Min) / (scale.Max - scale.Min) * area.Height;
                    var p = new Point(x,y);
                    if (!open) { ctx.BeginFigure(p,false,false); open = true; } else ctx.LineTo(p,true,false);
                }
            }
            geometry.Freeze();
            var color = _colors[item.i % _colors.Length];
            // With a selection, base lines dim to 18% so the highlighted samples stand out.
            dc.DrawGeometry(null, new Pen(new SolidColorBrush(color) { Opacity = _selectedRows.Count == 0 ? 1 : .18 }, 1.7), geometry);
            if (_selectedRows.Count > 0)
            {
                Point? previous = null;
                for (var i = 0; i < series.Times.Length; i++)
                {
                    // Consecutive selected non-null samples are joined by thick segments; any
                    // break resets the chain.
                    if (!_selectedRows.Contains(series.RowIndices[i]) || series.Values[i] is not { } value) { previous = null; continue; }
                    var p = new Point(
                        area.Left + (series.Times[i] - min) / (max - min) * area.Width,
                        area.Bottom - (value - scale.Min) / (scale.Max - scale.Min) * area.Height);
                    if (previous is { } prev) dc.DrawLine(new Pen(new SolidColorBrush(color), 3), prev, p);
                    dc.DrawEllipse(new SolidColorBrush(color), null, p, 3, 3);
                    previous = p;
                }
            }
        }
        // Drag preview spans the full plot height between the drag start and current mouse X.
        if (_dragStart is { } dragStart && _mousePosition is { } current)
        {
            dc.DrawRectangle(new SolidColorBrush(Colors.DodgerBlue){Opacity=.20}, new Pen(Brushes.DodgerBlue,1),
                new Rect(new Point(Math.Min(dragStart.X,current.X),area.Top),new Point(Math.Max(dragStart.X,current.X),area.Bottom)));
        }
        dc.Pop();
        DrawMouseValues(dc, area, active, scales, min, max);
    }

    private void DrawMouseValues(DrawingContext dc, Rect area, (CsvLogSeries s,int i)[] active, IReadOnlyDictionary<string, AxisScale> scales, double minTime, double maxTime)
    {
        // Crosshair time comes from mouse X; each visible series contributes its nearest sample as
        // a marker and a tooltip line.
        if (_mousePosition is not { } mouse || !area.Contains(mouse) || active.Length == 0) return;
        var selectedTime = minTime + (mouse.X - area.Left) / area.Width * (maxTime - minTime);
        var markerX = Math.Clamp(mouse.X, area.Left, area.Right);
        dc.DrawLine(new Pen(ResourceBrush("Magenta", Brushes.White), 1), new Point(markerX, area.Top), new Point(markerX, area.Bottom));

        var values = new List<(string Text, Color Color)>();
        foreach (var (series, colorIndex) in active)
        {
            if (series.Times.Length == 0) continue;
            var index = NearestIndex(series.Times, selectedTime);
            if (index < 0 || index >= series.Values.Length || series.Values[index] is not { } value || !scales.TryGetValue(UnitKey(series.Unit), out var scale)) continue;
            var x = area.Left + (series.Times[index] - minTime) / (maxTime - minTime) * area.Width;
            var y = area.Bottom - (value - scale.Min) / (scale.Max - scale.Min) * area.Height;
            var color = _colors[colorIndex % _colors.Length];
            if (area.Contains(new Point(x, y)))
                dc.DrawEllipse(new SolidColorBrush(color), new Pen(ResourceBrush("Magenta", Brushes.White), 1.3), new Point(x, y), 5, 5);
            // A blank unit shows AppStrings.ValueMissing instead of Log.ValueUnit followed by the
            // unit.
            var unit = string.IsNullOrWhiteSpace(series.Unit) ? AppStrings.ValueMissing : Log.ValueUnit + series.Unit;
            values.Add(($"{series.Name}: {value:0.###}{unit}", color));
        }
        if (values.Count == 0) return;

        // Reached only when some series has samples, so MinBy finds one; the shown time is the
        // nearest actual sample time across series, not the cursor time.
        var tooltipSeries = active.Where(item => item.s.Times.Length > 0).MinBy(item => Math.Abs(item.s.Times[NearestIndex(item.s.Times, selectedTime)] - selectedTime))!;
        var tooltipTime = tooltipSeries.s.Times[NearestIndex(tooltipSeries.s.Times, selectedTime)];
        // Width is estimated at 7.3 px per character and kept between 280 and 500 px.
        var width = Math.Min(500, Math.Max(280, values.Max(value => value.Text.Length) * 7.3 + 34));
        var height = 39 + values.Count * 22;
        var left = markerX + 14;
        // The tooltip flips to the left of the marker when it would overflow the plot's right
        // edge.
        if (left + width > area.Right) left = markerX - width - 14;
        // Math.Max keeps the clamp's upper bound at least the lower one when the tooltip is taller
        // than the plot, which Math.Clamp requires.
        var top = Math.Clamp(mouse.Y - height / 2, area.Top + 4, Math.Max(area.Top + 4, area.Bottom - height - 4));
        var rect = new Rect(left, top, width, height);
        dc.DrawRoundedRectangle(ResourceBrush("ThemeEditorBackground", Brushes.Black), new Pen(ResourceBrush("ThemeEditorAccent", Brushes.DimGray), 1), rect, 6, 6);
        DrawText(dc, $"t = {tooltipTime:0.###}{Log.ValueUnit}", new Point(left + 12, top + 8), 14);
        for (var i = 0; i < values.Count; i++)
        {
            var lineY = top + 35 + i * 22;
            dc.DrawEllipse(new SolidColorBrush(values[i].Color), null, new Point(left + 13, lineY + 6), 4, 4);
            DrawText(dc, values[i].Text, new Point(left + 25, lineY - 3), 13);
        }
    }

    /// <summary>
    /// A unit's visible value range and the color of the first series in that unit.
    /// </summary>
    private sealed record AxisScale(double Min, double Max, Color Color);

    private Dictionary<string, AxisScale> BuildScales((CsvLogSeries s,int i)[] active)
    {
        var scales = new Dictionary<string, AxisScale>(StringComparer.OrdinalIgnoreCase);
        // Units group case-insensitively after trimming; blank units share one key.
        foreach (var group in active.GroupBy(item => UnitKey(item.s.Unit), StringComparer.OrdinalIgnoreCase))
        {
            var values = group.SelectMany(item => item.s.Values).Where(value => value.HasValue).Select(value => value!.Value).ToArray();
            if (values.Length == 0) continue;
            var min = values.Min(); var max = values.Max();
            // Flat data is padded by .5 each side, otherwise by 4% of the range: values 0..100
            // become -4..104, and _yStart .5 with _yEnd 1 then shows 50..104.
            if (Math.Abs(max - min) < 0.0000001) { min -= .5; max += .5; }
            else { var pad = (max - min) * .04; min -= pad; max += pad; }
            var first = group.First();
            var range = max - min;
            scales[group.Key] = new AxisScale(min + range * _yStart, min + range * _yEnd, _colors[first.i % _colors.Length]);
        }
        return scales;
    }

    /// <summary>
    /// Blank units map to StringTable.StringAt1091().
    /// </summary>
    private static string UnitKey(string unit) => string.IsNullOrWhiteSpace(unit) ? StringTable.StringAt1091() : unit.Trim();

    private static void DrawValueAxes(DrawingContext dc, Rect area, IReadOnlyDictionary<string, AxisScale> scales)
    {
        var index = 0;
        foreach (var (unit, scale) in scales)
        {
            var brush = new SolidColorBrush(scale.Color);
            // The first axis sits on the plot's left edge with labels to its left; later ones
            // stack right of the plot every 70 px.
            var x = index == 0 ? area.Left : area.Right + 8 + (index - 1) * 70;
            dc.DrawLine(new Pen(brush, 1.2), new Point(x, area.Top), new Point(x, area.Bottom));
            DrawText(dc, unit, new Point(index == 0 ? 8 : x+6, 6), 11, brush);
            for (var i = 0; i <= 5; i++)
            {
                var value = scale.Max - (scale.Max - scale.Min) * i / 5;
                var text = value.ToString("0.###", CultureInfo.InvariantCulture);
                // Labels run from max at the top to min at the bottom, raised 7 px to sit on each
                // tick.
                var y = area.Top + area.Height * i / 5 - 7;
                var textX = index == 0 ? Math.Max(1, area.Left - text.Length * 7.2 - 9) : x + 6;
                DrawText(dc, text, new Point(textX, y), 10, brush);
            }
            index++;
        }
    }

    /// <summary>
    /// Linear scan where ties keep the earlier index; an empty array returns 0, so callers check
    /// length first.
    /// </summary>
    private static int NearestIndex(double[] values, double target)
    {
        var best = 0;
        for (var i = 1; i < values.Length; i++) if (Math.Abs(values[i]-target) < Math.Abs(values[best]-target)) best = i;
        return best;
    }

    /// <summary>
    /// Looked up in application resources on each call, falling back when the key or the
    /// Application is absent.
    /// </summary>
    private static Brush ResourceBrush(string key, Brush fallback) => Application.Current?.TryFindResource(key) as Brush ?? fallback;
    private static void DrawText(DrawingContext dc, string text, Point point, double size, Brush? brush = null)
        => dc.DrawText(new FormattedText(text, CultureInfo.CurrentCulture, FlowDirection.LeftToRight,
            new Typeface("Consolas"), size, brush ?? ResourceBrush("ThemeEditorText", Brushes.Gray), 1), point);
    /// <summary>
    /// Maps x through the last rendered plot and time range, clamped: plot left 62 and width 400
    /// with time 30..70 put x 262 at 50.
    /// </summary>
    private double TimeAt(double x) => _minTime + Math.Clamp((x - _plot.Left) / _plot.Width, 0, 1) * (_maxTime - _minTime);
}
