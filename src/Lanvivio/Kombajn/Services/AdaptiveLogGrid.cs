/*
 * A Grid that, when it has exactly four rows and a finite height, re-derives the bounds of rows 1
 * and 2 on every measure pass before normal Grid layout, splitting the height left after rows 0
 * and 3.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace LANVIVIO.Kombajn.Services
{
    public sealed class AdaptiveLogGrid : Grid
    {
        protected override Size MeasureOverride(Size constraint)
        {
            if (RowDefinitions.Count == 4 && double.IsFinite(constraint.Height))
            {
                double available = Math.Max(0, constraint.Height - RowDefinitions[0].Height.Value - RowDefinitions[3].Height.Value);
                // Row 2 gets 28% clamped to 210–300, but never more than 45%. With 800 available:
                // 224, so row 1 spans 416–576. With 300: 84 clamps to 210, capped to 135.
                double nativeMinimum = Math.Min(available * 0.45, Math.Clamp(available * 0.28, 210, 300));
                RowDefinitions[1].MinHeight = available * 0.52;
                RowDefinitions[1].MaxHeight = available - nativeMinimum;
                RowDefinitions[2].MinHeight = nativeMinimum;
                // Single-row children of row 1 are capped to the row's maximum less their vertical
                // margins, so their desired size can't push the row past it.
                foreach (FrameworkElement child in Children.OfType<FrameworkElement>())
                    if (GetRow(child) == 1 && GetRowSpan(child) == 1)
                        child.MaxHeight = Math.Max(0, available - nativeMinimum - child.Margin.Top - child.Margin.Bottom);
            }
            return base.MeasureOverride(constraint);
        }
    }
}
