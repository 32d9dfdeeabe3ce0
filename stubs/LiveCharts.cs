// Stand-in for the chart library LiveCharts (LiveCharts, LiveCharts.Wpf, LiveCharts.WinForms,
// LiveCharts.Geared) and the WPF types it uses (System.Windows.Visibility,
// System.Windows.Media.Brushes). No registry here serves LiveCharts and WPF does not run under
// Mono, so the chart is a plain Windows Forms control that draws nothing: it and its series and
// axes only keep what the form gives them. Only the members that Form1 and DataVisualizer use.
using System;
using System.Collections;
using System.Collections.Generic;

namespace System.Windows
{
    public enum Visibility { Visible, Hidden }
}

namespace System.Windows.Media
{
    public class Brush
    {
        public Brush(System.Drawing.Color color) { Color = color; }
        public System.Drawing.Color Color { get; }
    }

    public static class Brushes
    {
        public static readonly Brush Transparent = new Brush(System.Drawing.Color.Transparent);
        public static readonly Brush DodgerBlue = new Brush(System.Drawing.Color.DodgerBlue);
        public static readonly Brush IndianRed = new Brush(System.Drawing.Color.IndianRed);
    }
}

namespace LiveCharts
{
    public enum AxisPosition { LeftBottom, RightTop }
    public enum LegendLocation { None, Right }
    public enum ZoomingOptions { None, X }

    public class SeriesCollection : List<Geared.GLineSeries> { }
}

namespace LiveCharts.Helpers { }

namespace LiveCharts.Defaults
{
    public class DateTimePoint
    {
        public DateTimePoint(DateTime dateTime, double value)
        {
            DateTime = dateTime;
            Value = value;
        }

        public DateTime DateTime { get; }
        public double Value { get; }
    }
}

namespace LiveCharts.Geared
{
    public class GearedValues<T> : List<T> { }

    public class GLineSeries
    {
        public string Title { get; set; }
        public IList Values { get; set; }
        public double LineSmoothness { get; set; }
        public System.Windows.Media.Brush Fill { get; set; }
        public object PointGeometry { get; set; }
        public double StrokeThickness { get; set; }
        public int ScalesYAt { get; set; }
        public System.Windows.Visibility Visibility { get; set; } = System.Windows.Visibility.Visible;
    }
}

namespace LiveCharts.Wpf
{
    public class Axis
    {
        public string Title { get; set; }
        public System.Windows.Media.Brush Foreground { get; set; }
        public AxisPosition Position { get; set; }
        public Func<double, string> LabelFormatter { get; set; }
        // Not set means the axis follows its data, as in LiveCharts.
        public double MinValue { get; set; } = double.NaN;
        public double MaxValue { get; set; } = double.NaN;
    }
}

namespace LiveCharts.WinForms
{
    public class CartesianChart : System.Windows.Forms.Control
    {
        public SeriesCollection Series { get; set; }
        public List<Wpf.Axis> AxisX { get; } = new List<Wpf.Axis>();
        public List<Wpf.Axis> AxisY { get; } = new List<Wpf.Axis>();
        public bool DisableAnimations { get; set; }
        public bool Hoverable { get; set; }
        public object DataTooltip { get; set; }
        public LegendLocation LegendLocation { get; set; }
        public ZoomingOptions Zoom { get; set; }
    }
}
