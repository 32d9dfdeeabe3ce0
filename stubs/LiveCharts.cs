// Stand-in for the chart library LiveCharts (LiveCharts, LiveCharts.Wpf, LiveCharts.WinForms,
// LiveCharts.Geared) and the WPF types it uses (System.Windows.Visibility,
// System.Windows.Media.Brushes). No registry here serves LiveCharts and WPF does not run under
// Mono, so the chart is a plain Windows Forms control that only draws what it is given: each
// visible series as a line, a legend, the Y axes' titles and the X axis' end labels. Only the
// members that Form1 and DataVisualizer use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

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
    // Adds and clears under the lock that the chart takes to copy the points, since
    // DataVisualizer's reading thread adds them while the chart paints.
    public class GearedValues<T> : List<T>
    {
        public new void Add(T item)
        {
            lock (((ICollection)this).SyncRoot)
                base.Add(item);
        }

        public new void Clear()
        {
            lock (((ICollection)this).SyncRoot)
                base.Clear();
        }
    }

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
    using System.Windows.Forms;
    using LiveCharts.Defaults;

    public class CartesianChart : Control
    {
        public SeriesCollection Series { get; set; }
        public List<Wpf.Axis> AxisX { get; } = new List<Wpf.Axis>();
        public List<Wpf.Axis> AxisY { get; } = new List<Wpf.Axis>();
        public bool DisableAnimations { get; set; }
        public bool Hoverable { get; set; }
        public object DataTooltip { get; set; }
        public LegendLocation LegendLocation { get; set; }
        public ZoomingOptions Zoom { get; set; }

        private static readonly Color[] Palette = { Color.DodgerBlue, Color.IndianRed, Color.DarkOrange, Color.SeaGreen, Color.MediumPurple };
        private readonly Timer repaint = new Timer { Interval = 250 };

        public CartesianChart()
        {
            DoubleBuffered = true;
            BackColor = Color.White;
            // Repaints by itself while shown, so new points, toggles and axis changes show up.
            repaint.Tick += (sender, e) => { if (Visible) Invalidate(); };
            repaint.Start();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                repaint.Dispose();
            base.Dispose(disposing);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Series == null || AxisX.Count == 0)
                return;
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            int left = 20 * AxisY.Count(a => a.Position == AxisPosition.LeftBottom);
            int right = 20 * AxisY.Count(a => a.Position == AxisPosition.RightTop);
            int legendWidth = LegendLocation == LegendLocation.Right
                ? 30 + (int)Series.Max(s => g.MeasureString(s.Title, Font).Width) : 0;
            Rectangle plot = new Rectangle(left, 5, Width - left - right - legendWidth, Height - 25);
            if (plot.Width <= 0 || plot.Height <= 0)
                return;
            g.DrawRectangle(Pens.Gray, plot);

            // Each series' points, copied under the lock that GearedValues adds them under.
            List<DateTimePoint[]> points = Series.Select(s =>
            {
                lock (s.Values.SyncRoot)
                    return s.Values.Cast<DateTimePoint>().ToArray();
            }).ToList();
            List<int> shown = Enumerable.Range(0, Series.Count).Where(i => Series[i].Visibility == System.Windows.Visibility.Visible).ToList();

            // A limit that is not set follows the data of the visible series on that axis.
            Wpf.Axis x = AxisX[0];
            IEnumerable<double> xs = shown.SelectMany(i => points[i]).Select(p => (double)p.DateTime.Ticks);
            double xMin = double.IsNaN(x.MinValue) ? xs.DefaultIfEmpty(0).Min() : x.MinValue;
            double xMax = double.IsNaN(x.MaxValue) ? xs.DefaultIfEmpty(0).Max() : x.MaxValue;
            if (x.LabelFormatter != null)
            {
                g.DrawString(x.LabelFormatter(xMin), Font, Brushes.Black, plot.Left, plot.Bottom + 3);
                string end = x.LabelFormatter(xMax);
                g.DrawString(end, Font, Brushes.Black, plot.Right - g.MeasureString(end, Font).Width, plot.Bottom + 3);
            }

            int leftAxes = 0, rightAxes = 0;
            for (int a = 0; a < AxisY.Count; a++)
            {
                Wpf.Axis y = AxisY[a];
                Color color = y.Foreground?.Color ?? Color.Black;
                float titleX = y.Position == AxisPosition.LeftBottom ? left - 20 * ++leftAxes : plot.Right + 20 * rightAxes++;
                var state = g.Save();
                g.TranslateTransform(titleX, plot.Top + plot.Height / 2f);
                g.RotateTransform(-90);
                using (Brush brush = new SolidBrush(color))
                    g.DrawString(y.Title, Font, brush, -g.MeasureString(y.Title, Font).Width / 2, 3);
                g.Restore(state);

                List<int> onAxis = shown.Where(i => Series[i].ScalesYAt == a).ToList();
                IEnumerable<double> ys = onAxis.SelectMany(i => points[i]).Select(p => p.Value);
                double yMin = double.IsNaN(y.MinValue) ? ys.DefaultIfEmpty(0).Min() : y.MinValue;
                double yMax = double.IsNaN(y.MaxValue) ? ys.DefaultIfEmpty(0).Max() : y.MaxValue;
                g.SetClip(plot);
                foreach (int i in onAxis.Where(i => points[i].Length > 1))
                {
                    PointF[] line = points[i].Select(p => new PointF(
                        plot.Left + Scale(p.DateTime.Ticks, xMin, xMax) * plot.Width,
                        plot.Bottom - Scale(p.Value, yMin, yMax) * plot.Height)).ToArray();
                    using (Pen pen = new Pen(Palette[i % Palette.Length], (float)Series[i].StrokeThickness))
                        g.DrawLines(pen, line);
                }
                g.ResetClip();
            }

            for (int i = 0; i < Series.Count && legendWidth > 0; i++)
            {
                float top = plot.Top + 5 + i * (Font.Height + 4);
                using (Brush swatch = new SolidBrush(Palette[i % Palette.Length]))
                    g.FillRectangle(swatch, Width - legendWidth + 8, top + Font.Height / 2 - 2, 14, 4);
                g.DrawString(Series[i].Title, Font, Brushes.Black, Width - legendWidth + 25, top);
            }
        }

        // Where value lies between min and max, from 0 to 1; the middle when they are equal.
        private static float Scale(double value, double min, double max)
        {
            return max > min ? (float)((value - min) / (max - min)) : 0.5f;
        }
    }
}
