// Stand-in for the framework's chart control (System.Windows.Forms.DataVisualization.Charting),
// which Mono does not implement. It holds only the types and members that Curelog Viewer uses:
// it keeps series and axis views, zooms an axis to a range selected with the mouse, and draws the
// first visible chart area with its axes, its series as lines and a legend.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { FastLine }

    public enum IntervalAutoMode { FixedCount, VariableCount }

    public class ViewEventArgs : EventArgs { }

    public abstract class NamedElement
    {
        public string Name { get; set; }
    }

    /// <summary>
    /// Names are unique in a collection; adding or clearing redraws the chart.
    /// </summary>
    public class ElementCollection<T> : Collection<T> where T : NamedElement
    {
        private readonly Chart chart;

        internal ElementCollection(Chart chart)
        {
            this.chart = chart;
        }

        public T FindByName(string name)
        {
            return this.FirstOrDefault(element => element.Name == name);
        }

        protected override void InsertItem(int index, T item)
        {
            if (FindByName(item.Name) != null)
                throw new ArgumentException("An element named " + item.Name + " already exists.");
            ChartArea area = item as ChartArea;
            if (area != null)
                area.Chart = chart;
            base.InsertItem(index, item);
            chart.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            chart.Invalidate();
        }
    }

    public class Legend : NamedElement { }

    public class Cursor
    {
        public double Interval { get; set; } = 1;
        /// <summary>
        /// This stub ignores this flag, so a click shows no cursor line. In the library, it lets
        /// the user place the cursor by clicking.
        /// </summary>
        public bool IsUserEnabled { get; set; }
        public bool IsUserSelectionEnabled { get; set; }
    }

    public class LabelStyle
    {
        public string Format { get; set; } = "";
    }

    public class AxisScrollBar
    {
        public bool Enabled { get; set; } = true;
        public bool IsPositionedInside { get; set; } = true;
    }

    public class ChartArea : NamedElement
    {
        internal Chart Chart;

        public ChartArea()
        {
            AxisX = new Axis(this);
            AxisY = new Axis(this);
        }

        public Axis AxisX { get; private set; }
        public Axis AxisY { get; private set; }
        public Cursor CursorX { get; } = new Cursor();
        public Cursor CursorY { get; } = new Cursor();
        public bool Visible { get; set; } = true;
    }

    public class Axis
    {
        private readonly ChartArea area;
        /// <summary>
        /// In this stub an axis starts at a fixed range of 0 to 100. In the library, Minimum and
        /// Maximum default to NaN, and the range is then computed from the data.
        /// </summary>
        private double minimum = 0, maximum = 100, interval;

        internal Axis(ChartArea area)
        {
            this.area = area;
            ScaleView = new AxisScaleView(this);
        }

        public double Minimum { get { return minimum; } set { minimum = value; Changed(); } }
        public double Maximum { get { return maximum; } set { maximum = value; Changed(); } }
        public double Interval { get { return interval; } set { interval = value; Changed(); } }
        public IntervalAutoMode IntervalAutoMode { get; set; }
        public string Title { get; set; } = "";
        public StringAlignment TitleAlignment { get; set; } = StringAlignment.Center;
        public object Tag { get; set; }
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public AxisScaleView ScaleView { get; private set; }
        /// <summary>
        /// This stub never draws a scroll bar, whatever these settings say. The library shows one
        /// on a zoomed axis when it is enabled.
        /// </summary>
        public AxisScrollBar ScrollBar { get; } = new AxisScrollBar();

        internal void Changed()
        {
            if (area.Chart != null)
                area.Chart.Invalidate();
        }
    }

    /// <summary>
    /// The visible range of an axis: the axis Minimum to Maximum until it is zoomed. A zoom by
    /// mouse selection keeps the view it replaces, so ZoomReset(1) goes back one selection; Zoom
    /// from code keeps nothing.
    /// </summary>
    public class AxisScaleView
    {
        private readonly Axis axis;
        private readonly Stack<double[]> history = new Stack<double[]>();
        private double[] view;

        internal AxisScaleView(Axis axis)
        {
            this.axis = axis;
        }

        public bool Zoomable { get; set; } = true;
        public double SmallScrollSize { get; set; }
        public double SmallScrollMinSize { get; set; }
        public double ViewMinimum { get { return view == null ? axis.Minimum : view[0]; } }
        public double ViewMaximum { get { return view == null ? axis.Maximum : view[1]; } }

        public void Zoom(double viewStart, double viewEnd)
        {
            view = new double[] { viewStart, viewEnd };
            axis.Changed();
        }

        internal void ZoomBySelection(double viewStart, double viewEnd)
        {
            history.Push(view);
            Zoom(viewStart, viewEnd);
        }

        /// <summary>
        /// 0 returns to the whole axis; n goes back n selections.
        /// </summary>
        public void ZoomReset(int numberOfViews)
        {
            if (numberOfViews == 0)
                history.Clear();
            view = null;
            for (int i = 0; i < numberOfViews && history.Count > 0; i++)
                view = history.Pop();
            axis.Changed();
        }
    }

    public class DataPoint
    {
        public DataPoint(double xValue, double[] yValues)
        {
            XValue = xValue;
            YValues = yValues;
        }

        public double XValue { get; set; }
        public double[] YValues { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        public int AddXY(double xValue, double yValue)
        {
            Add(new DataPoint(xValue, new double[] { yValue }));
            return Count - 1;
        }

        /// <summary>
        /// The first point with the largest first Y value; only "Y" is searched.
        /// </summary>
        public DataPoint FindMaxByValue(string valueName)
        {
            // This stub throws for any name but "Y". The library also accepts other value names,
            // such as "X" or "Y2".
            if (valueName != "Y")
                throw new ArgumentException("Only \"Y\" is supported.", "valueName");
            DataPoint max = null;
            foreach (DataPoint point in this)
            {
                if (max == null || point.YValues[0] > max.YValues[0])
                    max = point;
            }
            return max;
        }
    }

    public class Series : NamedElement
    {
        public DataPointCollection Points { get; } = new DataPointCollection();
        public Color Color { get; set; } = Color.Blue;
        public int BorderWidth { get; set; } = 1;
        public bool IsVisibleInLegend { get; set; } = true;
        /// <summary>
        /// Drawing in this stub ignores this flag and always places points by their XValue. When
        /// the flag is true, the library places them by their index instead.
        /// </summary>
        public bool IsXValueIndexed { get; set; }
        public SeriesChartType ChartType { get; set; }
        public int MarkerStep { get; set; } = 1;
        public object Tag { get; set; }
    }

    public class Chart : Control, ISupportInitialize
    {
        private const int LeftMargin = 70, TopMargin = 22, RightMargin = 20, BottomMargin = 50;
        private Point? selectionStart;
        private Point selectionEnd;

        public Chart()
        {
            ChartAreas = new ElementCollection<ChartArea>(this);
            Series = new ElementCollection<Series>(this);
            Legends = new ElementCollection<Legend>(this);
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
        }

        public ElementCollection<ChartArea> ChartAreas { get; private set; }
        public ElementCollection<Series> Series { get; private set; }
        public ElementCollection<Legend> Legends { get; private set; }
        public int BorderlineWidth { get; set; }
        public event EventHandler<ViewEventArgs> AxisViewChanged;

        public void BeginInit() { }

        public void EndInit() { }

        /// <summary>
        /// This stub draws and zooms only this first visible area. The library draws every visible
        /// chart area.
        /// </summary>
        private ChartArea Area { get { return ChartAreas.FirstOrDefault(area => area.Visible); } }

        private List<Series> LegendSeries { get { return Legends.Count == 0 ? new List<Series>() : Series.Where(s => s.IsVisibleInLegend).ToList(); } }

        private Rectangle PlotRectangle(Graphics g)
        {
            int legend = 0;
            foreach (Series s in LegendSeries)
                legend = Math.Max(legend, (int)g.MeasureString(s.Name, Font).Width + 40);
            return new Rectangle(LeftMargin, TopMargin, Math.Max(1, Width - LeftMargin - RightMargin - legend), Math.Max(1, Height - TopMargin - BottomMargin));
        }

        /// <summary>
        /// Maps a value of the range min..max onto length pixels from start (a negative length runs
        /// upwards); far-off values are kept within what the graphics library can draw.
        /// </summary>
        private static float ToPixel(double value, double min, double max, int start, int length)
        {
            double pixel = start + (value - min) / (max - min) * length;
            return (float)Math.Max(-4e6, Math.Min(4e6, pixel));
        }

        private static double ToValue(int pixel, double min, double max, int start, int length)
        {
            double fraction = Math.Max(0, Math.Min(1, (pixel - start) / (double)length));
            return min + fraction * (max - min);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ChartArea area = Area;
            if (area == null)
                return;
            Graphics g = e.Graphics;
            Rectangle plot = PlotRectangle(g);
            double x0 = area.AxisX.ScaleView.ViewMinimum, x1 = area.AxisX.ScaleView.ViewMaximum;
            double y0 = area.AxisY.ScaleView.ViewMinimum, y1 = area.AxisY.ScaleView.ViewMaximum;
            if (!(x1 > x0) || !(y1 > y0))
                return;

            DrawTicks(g, area.AxisX, x0, x1, plot, true);
            DrawTicks(g, area.AxisY, y0, y1, plot, false);
            g.DrawRectangle(Pens.Black, plot);
            using (StringFormat format = new StringFormat { Alignment = area.AxisX.TitleAlignment })
                g.DrawString(area.AxisX.Title, Font, Brushes.Black, new RectangleF(plot.Left, plot.Bottom + 25, plot.Width, 20), format);
            g.DrawString(area.AxisY.Title, Font, Brushes.Black, 5, 2);

            g.SetClip(plot);
            foreach (Series s in Series)
            {
                if (s.Points.Count < 2)
                    continue;
                PointF[] line = s.Points.Select(p => new PointF(ToPixel(p.XValue, x0, x1, plot.Left, plot.Width), ToPixel(p.YValues[0], y0, y1, plot.Bottom, -plot.Height))).ToArray();
                using (Pen pen = new Pen(s.Color, s.BorderWidth))
                    g.DrawLines(pen, line);
            }
            if (selectionStart != null)
            {
                Rectangle selection = Rectangle.FromLTRB(Math.Min(selectionStart.Value.X, selectionEnd.X), Math.Min(selectionStart.Value.Y, selectionEnd.Y),
                    Math.Max(selectionStart.Value.X, selectionEnd.X), Math.Max(selectionStart.Value.Y, selectionEnd.Y));
                if (!area.CursorY.IsUserSelectionEnabled)
                    selection = Rectangle.FromLTRB(selection.Left, plot.Top, selection.Right, plot.Bottom);
                if (!area.CursorX.IsUserSelectionEnabled)
                    selection = Rectangle.FromLTRB(plot.Left, selection.Top, plot.Right, selection.Bottom);
                using (Brush brush = new SolidBrush(Color.FromArgb(60, Color.SteelBlue)))
                    g.FillRectangle(brush, selection);
            }
            g.ResetClip();

            int y = plot.Top;
            foreach (Series s in LegendSeries)
            {
                using (Pen pen = new Pen(s.Color, 3))
                    g.DrawLine(pen, plot.Right + 8, y + 8, plot.Right + 28, y + 8);
                g.DrawString(s.Name, Font, Brushes.Black, plot.Right + 32, y);
                y += Font.Height + 4;
            }
        }

        /// <summary>
        /// A tick, grid line and label every Interval inside the visible range.
        /// </summary>
        private void DrawTicks(Graphics g, Axis axis, double min, double max, Rectangle plot, bool horizontal)
        {
            double step = axis.Interval;
            if (!(step > 0) || (max - min) / step > 200)
                step = (max - min) / 10;
            for (long i = (long)Math.Ceiling(min / step - 1e-9); i * step <= max + step * 1e-9; i++)
            {
                double value = i * step;
                string label = value.ToString(axis.LabelStyle.Format);
                SizeF size = g.MeasureString(label, Font);
                if (horizontal)
                {
                    float x = ToPixel(value, min, max, plot.Left, plot.Width);
                    g.DrawLine(Pens.Gainsboro, x, plot.Top, x, plot.Bottom + 4);
                    g.DrawString(label, Font, Brushes.Black, x - size.Width / 2, plot.Bottom + 6);
                }
                else
                {
                    float y = ToPixel(value, min, max, plot.Bottom, -plot.Height);
                    g.DrawLine(Pens.Gainsboro, plot.Left - 4, y, plot.Right, y);
                    g.DrawString(label, Font, Brushes.Black, plot.Left - 6 - size.Width, y - size.Height / 2);
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            ChartArea area = Area;
            if (e.Button == MouseButtons.Left && area != null && (area.CursorX.IsUserSelectionEnabled || area.CursorY.IsUserSelectionEnabled))
            {
                using (Graphics g = CreateGraphics())
                {
                    if (PlotRectangle(g).Contains(e.Location))
                        selectionStart = selectionEnd = e.Location;
                }
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (selectionStart != null)
            {
                selectionEnd = e.Location;
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (selectionStart != null)
            {
                Point start = selectionStart.Value;
                selectionStart = null;
                ChartArea area = Area;
                Rectangle plot;
                using (Graphics g = CreateGraphics())
                    plot = PlotRectangle(g);
                Axis x = area.AxisX, y = area.AxisY;
                // Both ranges are read before either axis changes.
                double[] xRange = { ToValue(start.X, x.ScaleView.ViewMinimum, x.ScaleView.ViewMaximum, plot.Left, plot.Width), ToValue(e.X, x.ScaleView.ViewMinimum, x.ScaleView.ViewMaximum, plot.Left, plot.Width) };
                double[] yRange = { ToValue(start.Y, y.ScaleView.ViewMinimum, y.ScaleView.ViewMaximum, plot.Bottom, -plot.Height), ToValue(e.Y, y.ScaleView.ViewMinimum, y.ScaleView.ViewMaximum, plot.Bottom, -plot.Height) };
                if (area.CursorX.IsUserSelectionEnabled)
                    ZoomToSelection(x, area.CursorX, xRange);
                if (area.CursorY.IsUserSelectionEnabled)
                    ZoomToSelection(y, area.CursorY, yRange);
                Invalidate();
            }
            base.OnMouseUp(e);
        }

        private void ZoomToSelection(Axis axis, Cursor cursor, double[] range)
        {
            double min = Math.Min(range[0], range[1]), max = Math.Max(range[0], range[1]);
            if (cursor.Interval > 0)
            {
                min = Math.Round(min / cursor.Interval) * cursor.Interval;
                max = Math.Round(max / cursor.Interval) * cursor.Interval;
            }
            if (!axis.ScaleView.Zoomable || !(max > min))
                return;
            axis.ScaleView.ZoomBySelection(min, max);
            if (AxisViewChanged != null)
                AxisViewChanged(this, new ViewEventArgs());
        }
    }
}
