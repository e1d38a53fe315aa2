// Stand-in for System.Windows.Forms.DataVisualization.Charting (the Chart control): it keeps the
// settings it is given and draws each series' points as a plain line inside its chart area,
// drawing again when the points or an axis range change, as the real control does.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum AntiAliasingStyles { None = 0, All = 3 }
    public enum GradientStyle { None, LeftRight }
    public enum AxisArrowStyle { None, Lines = 3 }
    public enum TickMarkStyle { None, OutsideArea, InsideArea, AcrossAxis }
    public enum ChartDashStyle { NotSet, Dash, DashDot, DashDotDot, Dot, Solid }
    public enum SeriesChartType { Line = 3, Spline = 4, FastLine = 6 }
    public enum AxisType { Primary, Secondary }

    public class Chart : Control, ISupportInitialize
    {
        public Chart()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            ChartAreas = new ChartAreaCollection(this);
            Series = new SeriesCollection(this);
        }

        public ChartAreaCollection ChartAreas { get; }
        public SeriesCollection Series { get; }
        public AntiAliasingStyles AntiAliasing { get; set; } = AntiAliasingStyles.All;

        /// <summary>
        /// Does nothing in this stub; the real Chart uses BeginInit and EndInit to hold back layout
        /// while the designer sets its properties.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }

        // A series whose area name is not found is drawn in the first area.
        internal ChartArea AreaOf(Series s) => ChartAreas[s.ChartArea] ?? ChartAreas.FirstOrDefault();

        /// <summary>
        /// Paints only each area's back color and each series as straight segments; unlike the real
        /// Chart, it draws no axes, labels, grids, titles or legend, ignores AntiAliasing and
        /// gradients, and draws Spline series without curving them.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            foreach (var area in ChartAreas)
                using (var b = new SolidBrush(area.BackColor))
                    g.FillRectangle(b, area.PlotRectangle());
            foreach (var s in Series)
            {
                var area = AreaOf(s);
                if (area == null || s.Points.Count < 2)
                    continue;
                var ay = s.YAxisType == AxisType.Secondary ? area.AxisY2 : area.AxisY;
                var pts = s.Points.Select(p => new PointF((float)area.AxisX.ValueToPixelPosition(p.XValue), (float)ay.ValueToPixelPosition(p.YValues[0]))).ToArray();
                g.SetClip(area.PlotRectangle());
                using (var pen = new Pen(s.Color.IsEmpty ? ForeColor : s.Color, s.BorderWidth))
                    g.DrawLines(pen, pts);
                g.ResetClip();
            }
        }
    }

    public class ChartAreaCollection : Collection<ChartArea>
    {
        readonly Chart chart;
        internal ChartAreaCollection(Chart chart) { this.chart = chart; }

        /// <summary>
        /// A name that is not found gives null in this stub, unlike the real collection, which
        /// throws an ArgumentException.
        /// </summary>
        public ChartArea this[string name] => this.FirstOrDefault(a => a.Name == name);

        // As in the real chart, an unnamed area gets the first free name "ChartArea<n>".
        protected override void InsertItem(int index, ChartArea item)
        {
            for (int i = 1; string.IsNullOrEmpty(item.Name); i++)
                if (this["ChartArea" + i] == null)
                    item.Name = "ChartArea" + i;
            item.Chart = chart;
            base.InsertItem(index, item);
        }
    }

    public class SeriesCollection : Collection<Series>
    {
        readonly Chart chart;
        internal SeriesCollection(Chart chart) { this.chart = chart; }

        /// <summary>
        /// As with areas, a missing name gives null here, where the real collection throws an
        /// ArgumentException.
        /// </summary>
        public Series this[string name] => this.FirstOrDefault(s => s.Name == name);

        protected override void InsertItem(int index, Series item)
        {
            item.Chart = chart;
            base.InsertItem(index, item);
        }
    }

    public class ElementPosition
    {
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; } = 100;
        public float Height { get; set; } = 100;

        internal RectangleF Of(RectangleF r) =>
            new RectangleF(r.X + r.Width * X / 100, r.Y + r.Height * Y / 100, r.Width * Width / 100, r.Height * Height / 100);
    }

    public class ChartArea
    {
        public ChartArea()
        {
            AxisX = new Axis(this, false, AxisType.Primary);
            AxisX2 = new Axis(this, false, AxisType.Secondary);
            AxisY = new Axis(this, true, AxisType.Primary);
            AxisY2 = new Axis(this, true, AxisType.Secondary);
        }

        internal Chart Chart { get; set; }
        public string Name { get; set; }
        public Axis AxisX { get; }
        public Axis AxisX2 { get; }
        public Axis AxisY { get; }
        public Axis AxisY2 { get; }
        public Color BackColor { get; set; }
        public Color BackSecondaryColor { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        /// <summary>The area in percent of the chart control.</summary>
        public ElementPosition Position { get; } = new ElementPosition();
        /// <summary>The plot in percent of the area.</summary>
        public ElementPosition InnerPlotPosition { get; } = new ElementPosition();

        // The plot rectangle in pixels of the chart control.
        internal RectangleF PlotRectangle() =>
            Chart == null ? RectangleF.Empty : InnerPlotPosition.Of(Position.Of(Chart.ClientRectangle));
    }

    public class Axis
    {
        readonly ChartArea area;
        readonly bool vertical;
        readonly AxisType type;

        internal Axis(ChartArea area, bool vertical, AxisType type)
        {
            this.area = area;
            this.vertical = vertical;
            this.type = type;
        }

        double minimum = double.NaN, maximum = double.NaN;

        public double Minimum { get => minimum; set { minimum = value; area.Chart?.Invalidate(); } }
        public double Maximum { get => maximum; set { maximum = value; area.Chart?.Invalidate(); } }
        public double Interval { get; set; }
        public double Crossing { get; set; } = double.NaN;
        public float MaximumAutoSize { get; set; } = 75;
        public AxisArrowStyle ArrowStyle { get; set; }
        public Color LineColor { get; set; } = Color.Black;
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Grid MajorGrid { get; } = new Grid();
        public TickMark MajorTickMark { get; } = new TickMark();
        public AxisScaleBreakStyle ScaleBreakStyle { get; } = new AxisScaleBreakStyle();
        public string Title { get; set; } = "";
        public Font TitleFont { get; set; }
        public Color TitleForeColor { get; set; } = Color.Black;
        public StringAlignment TitleAlignment { get; set; } = StringAlignment.Center;

        /// <summary>
        /// The pixel position of a value in the chart control; the range is Minimum..Maximum, or
        /// that of the points plotted against this axis where they are not set (a Y axis starts
        /// from zero, as the real chart's IsStartedFromZero does by default).
        /// </summary>
        public double ValueToPixelPosition(double axisValue)
        {
            var r = area.PlotRectangle();
            var chart = area.Chart;
            var values = chart == null ? new List<double>() : chart.Series
                .Where(s => chart.AreaOf(s) == area && (vertical ? s.YAxisType == type : type == AxisType.Primary))
                .SelectMany(s => s.Points.Select(p => vertical ? p.YValues[0] : p.XValue)).ToList();
            if (vertical)
                values.Add(0);
            // Uses the exact smallest and largest values, while the real Chart rounds an automatic
            // range out to a whole number of intervals.
            double min = !double.IsNaN(Minimum) ? Minimum : values.Count > 0 ? values.Min() : 0;
            double max = !double.IsNaN(Maximum) ? Maximum : values.Count > 0 ? values.Max() : 1;
            double f = max > min ? (axisValue - min) / (max - min) : 0;
            return vertical ? r.Bottom - f * r.Height : r.Left + f * r.Width;
        }
    }

    public class LabelStyle
    {
        public bool Enabled { get; set; } = true;
        public Color ForeColor { get; set; } = Color.Black;
        public double Interval { get; set; }
    }

    public class Grid
    {
        public bool Enabled { get; set; } = true;
        public Color LineColor { get; set; } = Color.Black;
        public double Interval { get; set; }
        public ChartDashStyle LineDashStyle { get; set; } = ChartDashStyle.Solid;
    }

    public class TickMark : Grid
    {
        public TickMarkStyle TickMarkStyle { get; set; } = TickMarkStyle.OutsideArea;
        public float Size { get; set; } = 1;
    }

    public class AxisScaleBreakStyle
    {
        public int MaxNumberOfBreaks { get; set; } = 2;
    }

    public class Series
    {
        public Series() { Points = new DataPointCollection(this); }

        internal Chart Chart { get; set; }
        public string Name { get; set; } = "";
        public string ChartArea { get; set; } = "";
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Line;
        public AxisType YAxisType { get; set; }
        public Color Color { get; set; }
        public int BorderWidth { get; set; } = 1;
        public bool IsVisibleInLegend { get; set; } = true;
        public string LegendText { get; set; } = "";
        public DataPointCollection Points { get; }
    }

    public class DataPoint
    {
        public DataPoint(double xValue, double yValue)
        {
            XValue = xValue;
            YValues = new[] { yValue };
        }

        public double XValue { get; set; }
        public double[] YValues { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        readonly Series series;
        internal DataPointCollection(Series series) { this.series = series; }

        protected override void InsertItem(int index, DataPoint item)
        {
            base.InsertItem(index, item);
            series.Chart?.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            series.Chart?.Invalidate();
        }

        public int AddXY(double xValue, double yValue)
        {
            Add(new DataPoint(xValue, yValue));
            return Count - 1;
        }

        // Points given only a Y value are placed at their index (1, 2, ...).
        public int AddY(double yValue) => AddXY(Count + 1, yValue);
    }
}
