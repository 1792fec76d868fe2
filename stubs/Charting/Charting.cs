// Stand-in for System.Windows.Forms.DataVisualization.Charting (Mono's copy throws when a chart
// is built). The members the pages use; it paints each enabled series as a line over its axis
// range (AxisX2 on a log scale when IsLogarithmic), the strip lines and the custom labels of
// AxisX, and raises GetToolTipText when the mouse rests on a point.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum AxisEnabled { Auto, True, False }
    public enum AxisType { Primary, Secondary }
    public enum ChartDashStyle { NotSet, Dash, DashDot, DashDotDot, Dot, Solid }
    public enum ChartElementType { Nothing, DataPoint }
    public enum SeriesChartType { Point, Line, Spline }

    public class ChartNamedElement
    {
        public string Name { get; set; }
    }

    /// <summary>
    /// The pages change a chart through its indexers, so each use of one repaints the chart.
    /// </summary>
    public class NamedCollection<T> : Collection<T> where T : ChartNamedElement
    {
        internal Control owner;

        /// <summary>
        /// A name that no element has makes First throw InvalidOperationException here. The
        /// library's collection throws ArgumentException for an unknown name.
        /// </summary>
        public T this[string name] { get { owner.Invalidate(); return this.First(x => x.Name == name); } }

        public new T this[int index]
        {
            get { owner.Invalidate(); return base[index]; }
            set { base[index] = value; owner.Invalidate(); }
        }
    }

    public class Legend : ChartNamedElement
    {
        public bool Enabled { get; set; } = true;
    }

    public class Grid
    {
        public int LineWidth { get; set; }
        public Color LineColor { get; set; }
        public ChartDashStyle LineDashStyle { get; set; }
    }

    public class LabelStyle
    {
        public bool Enabled { get; set; } = true;
    }

    public class CustomLabel
    {
        public string Text { get; set; }
        public double FromPosition { get; set; }
        public double ToPosition { get; set; }
    }

    public class StripLine
    {
        public Color BackColor { get; set; }
        public double IntervalOffset { get; set; }
        public double StripWidth { get; set; }
    }

    public class Axis
    {
        public bool IsMarginVisible { get; set; }
        public string Title { get; set; }
        public double Minimum { get; set; } = double.NaN;
        public double Maximum { get; set; } = double.NaN;
        public double LogarithmBase { get; set; } = 10;
        public bool IsLogarithmic { get; set; }
        public double Interval { get; set; }
        public AxisEnabled Enabled { get; set; }
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Grid MajorGrid { get; } = new Grid();
        public Collection<CustomLabel> CustomLabels { get; } = new Collection<CustomLabel>();
        public Collection<StripLine> StripLines { get; } = new Collection<StripLine>();

        internal double scale(double v)
        {
            return IsLogarithmic ? Math.Log(v, LogarithmBase) : v;
        }
    }

    public class ChartArea : ChartNamedElement
    {
        public Axis AxisX { get; } = new Axis();
        public Axis AxisX2 { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
    }

    public class DataPoint
    {
        public DataPoint(double xValue, double yValue)
        {
            XValue = xValue;
            YValues = new double[] { yValue };
        }

        public double XValue { get; set; }
        public double[] YValues { get; set; }
        public string AxisLabel { get; set; } = "";
    }

    public class Series : ChartNamedElement
    {
        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public SeriesChartType ChartType { get; set; }
        public AxisType XAxisType { get; set; }
        public string ToolTip { get; set; }
        public ChartDashStyle BorderDashStyle { get; set; }
        public int BorderWidth { get; set; } = 1;
        /// <summary>
        /// The series color starts as black in this stub. In the library it starts as Color.Empty,
        /// and an unset series takes its color from the chart's palette.
        /// </summary>
        public Color Color { get; set; } = Color.Black;
        public bool Enabled { get; set; } = true;
        public Collection<DataPoint> Points { get; } = new Collection<DataPoint>();
    }

    public class HitTestResult
    {
        public ChartElementType ChartElementType { get; set; }
        public int PointIndex { get; set; }
        public Series Series { get; set; }
    }

    public class ToolTipEventArgs : EventArgs
    {
        public HitTestResult HitTestResult { get; set; }
        public string Text { get; set; }
    }

    public class Chart : Control, ISupportInitialize
    {
        private readonly ToolTip tip = new ToolTip();
        private string tip_text;

        public Chart()
        {
            DoubleBuffered = true;
            BackColor = Color.White;
            ChartAreas.owner = Legends.owner = Series.owner = this;
        }

        public NamedCollection<ChartArea> ChartAreas { get; } = new NamedCollection<ChartArea>();
        public NamedCollection<Legend> Legends { get; } = new NamedCollection<Legend>();
        public NamedCollection<Series> Series { get; } = new NamedCollection<Series>();

        public event EventHandler<ToolTipEventArgs> GetToolTipText;

        public void BeginInit() { }
        public void EndInit() { }

        private RectangleF plot_rect()
        {
            return new RectangleF(10, 10, Math.Max(1, Width - 20), Math.Max(1, Height - 35));
        }

        private ChartArea area(Series s)
        {
            return ChartAreas.FirstOrDefault(a => a.Name == s.ChartArea) ?? ChartAreas.FirstOrDefault();
        }

        /// <summary>
        /// An axis range: the set Minimum and Maximum, else the data's range (from 0 on AxisY).
        /// </summary>
        private void range(Axis axis, Func<Series, bool> on_axis, Func<DataPoint, double> value, bool from_zero, out double lo, out double hi)
        {
            var values = Series.Where(s => s.Enabled && on_axis(s)).SelectMany(s => s.Points).Select(value).ToList();
            lo = axis.Minimum;
            hi = axis.Maximum;
            double step = axis.Interval > 0 ? axis.Interval : 10;
            if (double.IsNaN(lo))
                lo = values.Count == 0 ? 0 : Math.Floor(Math.Min(from_zero ? 0 : double.MaxValue, values.Min()) / step) * step;
            if (double.IsNaN(hi))
                hi = values.Count == 0 ? lo + step : Math.Ceiling(values.Max() / step) * step;
            if (hi <= lo)
                lo = hi - 5 * step;
        }

        private Func<DataPoint, PointF> mapper(Series s)
        {
            ChartArea a = area(s);
            RectangleF r = plot_rect();
            Axis ax = s.XAxisType == AxisType.Secondary ? a.AxisX2 : a.AxisX;
            double x0, x1, y0, y1;
            range(ax, z => z.XAxisType == s.XAxisType, p => p.XValue, false, out x0, out x1);
            range(a.AxisY, z => true, p => p.YValues[0], true, out y0, out y1);
            double sx0 = ax.scale(x0), sx1 = ax.scale(x1);
            return p => new PointF(
                (float)(r.Left + (ax.scale(p.XValue) - sx0) / (sx1 - sx0) * r.Width),
                (float)(r.Bottom - (p.YValues[0] - y0) / (y1 - y0) * r.Height));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ChartArea a = ChartAreas.FirstOrDefault();
            if (a == null)
                return;
            Graphics g = e.Graphics;
            RectangleF r = plot_rect();
            double x0, x1;
            range(a.AxisX, s => s.XAxisType == AxisType.Primary, p => p.XValue, false, out x0, out x1);
            Func<double, float> xpos = x => (float)(r.Left + (x - x0) / (x1 - x0) * r.Width);
            foreach (StripLine sl in a.AxisX.StripLines)
                using (var b = new SolidBrush(sl.BackColor))
                    g.FillRectangle(b, xpos(sl.IntervalOffset), r.Top, xpos(sl.IntervalOffset + sl.StripWidth) - xpos(sl.IntervalOffset), r.Height);
            g.DrawRectangle(Pens.Gray, r.X, r.Y, r.Width, r.Height);
            foreach (CustomLabel cl in a.AxisX.CustomLabels)
            {
                string text = cl.Text ?? "";
                SizeF size = g.MeasureString(text, Font);
                g.DrawString(text, Font, Brushes.Black, xpos((cl.FromPosition + cl.ToPosition) / 2) - size.Width / 2, r.Bottom + 4);
            }
            g.SmoothingMode = SmoothingMode.AntiAlias;
            foreach (Series s in Series.Where(s => s.Enabled && s.Points.Count > 0))
            {
                PointF[] pts = s.Points.Select(mapper(s)).ToArray();
                using (var pen = new Pen(s.Color, s.BorderWidth))
                {
                    // Only Dash becomes a pen style here, so Dot, DashDot and DashDotDot are drawn
                    // solid. The library draws each of those styles.
                    if (s.BorderDashStyle == ChartDashStyle.Dash) pen.DashStyle = DashStyle.Dash;
                    if (pts.Length > 1) g.DrawLines(pen, pts);
                    else g.DrawEllipse(pen, pts[0].X - 2, pts[0].Y - 2, 4, 4);
                }
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            var hit = new HitTestResult { ChartElementType = ChartElementType.Nothing };
            foreach (Series s in Series.Where(s => s.Enabled && s.Points.Count > 0))
            {
                var map = mapper(s);
                for (int i = 0; i < s.Points.Count; i++)
                {
                    PointF p = map(s.Points[i]);
                    if (Math.Abs(p.X - e.X) <= 4 && Math.Abs(p.Y - e.Y) <= 4)
                        hit = new HitTestResult { ChartElementType = ChartElementType.DataPoint, PointIndex = i, Series = s };
                }
            }
            var args = new ToolTipEventArgs { HitTestResult = hit, Text = "" };
            GetToolTipText?.Invoke(this, args);
            if (args.Text != tip_text)
            {
                tip_text = args.Text;
                tip.SetToolTip(this, tip_text);
            }
        }
    }
}
