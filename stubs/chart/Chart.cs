// Stand-in for the chart control of System.Windows.Forms.DataVisualization (Mono's throws
// NotImplementedException as soon as a series or chart area is added): only the members that
// the PM pages use. It draws each series' points plainly: polar series as rays from the centre
// (X the angle in degrees, Y the length), other series as columns against AxisX/AxisY.Maximum.
// Like the real control, a chart repaints when a series' points or an axis maximum change.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum ChartDashStyle { NotSet, Dash, DashDot, DashDotDot, Dot, Solid }
    public enum SeriesChartType { Point, Line, Column, Polar }
    public enum AxisType { Primary, Secondary }

    public class NamedCollection<T> : Collection<T> where T : class
    {
        readonly Func<T, string> name;
        readonly Action<T> added;
        internal NamedCollection(Func<T, string> name, Action<T> added = null) { this.name = name; this.added = added; }
        public T this[string key] { get { return this.First(item => name(item) == key); } }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            added?.Invoke(item);
        }
    }

    public class Chart : Control, ISupportInitialize
    {
        public NamedCollection<Series> Series { get; }
        public NamedCollection<ChartArea> ChartAreas { get; }
        public NamedCollection<Legend> Legends { get; } = new NamedCollection<Legend>(l => l.Name);
        public ChartDashStyle BorderlineDashStyle { get; set; }
        public Color BackSecondaryColor { get; set; }

        public Chart()
        {
            DoubleBuffered = true;
            BackColor = Color.White;
            Series = new NamedCollection<Series>(s => s.Name, s => s.Points.Changed += Invalidate);
            ChartAreas = new NamedCollection<ChartArea>(a => a.Name, a => a.AxisX.Changed = a.AxisY.Changed = Invalidate);
        }

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>
        /// Only the series are painted. Unlike the real control, this stub draws no axes, tick
        /// labels, gridlines or legends and shows no tooltips, so Interval, LabelStyle,
        /// InnerPlotPosition, Legends, LegendText, ToolTip, BorderColor and BackSecondaryColor are
        /// stored but never used.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle area = ClientRectangle;
            area.Inflate(-10, -10);
            if (area.Width <= 0 || area.Height <= 0) return;
            foreach (Series series in Series)
            {
                using (var pen = new Pen(series.Color.IsEmpty ? Color.Black : series.Color, Math.Max(1, series.BorderWidth)))
                using (var brush = new SolidBrush(pen.Color))
                {
                    // Every type other than Polar, Line and Point included, is drawn as columns
                    // here, whereas the real control draws Line series as connected lines and
                    // Point series as markers.
                    if (series.ChartType == SeriesChartType.Polar)
                        DrawPolar(e.Graphics, area, series, pen, brush);
                    else
                        DrawColumns(e.Graphics, area, series, brush);
                }
            }
        }

        void DrawPolar(Graphics g, Rectangle area, Series series, Pen pen, Brush brush)
        {
            double max = Series.SelectMany(s => s.Points).Select(p => p.YValues[0]).DefaultIfEmpty(0).Max();
            if (max <= 0) return;
            var centre = new PointF(area.X + area.Width / 2f, area.Y + area.Height / 2f);
            float radius = Math.Min(area.Width, area.Height) / 2f;
            foreach (DataPoint point in series.Points)
            {
                double angle = point.XValue * Math.PI / 180, length = radius * point.YValues[0] / max;
                var end = new PointF(centre.X + (float)(length * Math.Sin(angle)), centre.Y - (float)(length * Math.Cos(angle)));
                g.DrawLine(pen, centre, end);
                if (!string.IsNullOrEmpty(point.Label)) g.DrawString(point.Label, Font, brush, end);
            }
        }

        void DrawColumns(Graphics g, Rectangle area, Series series, Brush brush)
        {
            ChartArea chartArea = ChartAreas.FirstOrDefault(a => a.Name == series.ChartArea) ?? new ChartArea();
            double xMax = chartArea.AxisX.Maximum > 0 ? chartArea.AxisX.Maximum : Math.Max(1, series.Points.Count);
            double yMax = chartArea.AxisY.Maximum > 0 ? chartArea.AxisY.Maximum : series.Points.Select(p => p.YValues[0]).DefaultIfEmpty(1).Max();
            if (yMax <= 0) return;
            float width = Math.Max(1, (float)(area.Width / xMax) - 2);
            foreach (DataPoint point in series.Points)
            {
                float height = (float)(area.Height * Math.Min(1, point.YValues[0] / yMax));
                float x = area.X + (float)(area.Width * point.XValue / xMax) - width / 2;
                g.FillRectangle(brush, x, area.Bottom - height, width, height);
            }
        }
    }

    public class Series
    {
        public string Name { get; set; }
        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Column;
        public DataPointCollection Points { get; } = new DataPointCollection();
        public Color Color { get; set; }
        public Color BorderColor { get; set; }
        public int BorderWidth { get; set; } = 1;
        public bool IsVisibleInLegend { get; set; } = true;
        public string LegendText { get; set; }
        public string ToolTip { get; set; }
        public AxisType XAxisType { get; set; }
        public AxisType YAxisType { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        internal Action Changed;

        protected override void InsertItem(int index, DataPoint item) { base.InsertItem(index, item); Changed?.Invoke(); }
        protected override void SetItem(int index, DataPoint item) { base.SetItem(index, item); Changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }

        public int AddXY(double x, double y)
        {
            Add(new DataPoint(x, y));
            return Count - 1;
        }
    }

    public class DataPoint
    {
        public DataPoint(double x, double y) { XValue = x; YValues = new[] { y }; }
        public double XValue { get; set; }
        public double[] YValues { get; set; }
        public string Label { get; set; }
    }

    public class ChartArea
    {
        public string Name { get; set; }
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public ElementPosition InnerPlotPosition { get; } = new ElementPosition();
    }

    public class Axis
    {
        public double Interval { get; set; }
        public double IntervalOffset { get; set; }
        public bool IsLabelAutoFit { get; set; } = true;
        internal Action Changed;
        double maximum = double.NaN;
        public double Maximum { get { return maximum; } set { maximum = value; Changed?.Invoke(); } }
        public LabelStyle LabelStyle { get; } = new LabelStyle();
    }

    public class LabelStyle
    {
        public bool IsStaggered { get; set; }
    }

    public class ElementPosition
    {
        public bool Auto { get; set; } = true;
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
    }

    public class Legend
    {
        public string Name { get; set; }
    }
}
