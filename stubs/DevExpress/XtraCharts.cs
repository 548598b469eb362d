// Stand-in for DevExpress.XtraCharts: only the types and members that LTA uses. Designer
// settings are plain properties; the chart paints its titles and each visible series' points
// as a line over the axis ranges that the code set, and ShowPrintPreview shows that picture.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraCharts.Printing;

namespace DevExpress.XtraCharts.Printing
{
    public enum PrintImageFormat { Metafile }
    public enum PrintSizeMode { Stretch }
}

namespace DevExpress.XtraCharts
{
    public enum DashStyle { Dot }
    public enum NumericFormat { Percent }
    public enum FillMode { Gradient }
    public enum RectangleGradientMode { BottomToTop }
    public enum LegendAlignmentHorizontal { Right }
    public enum LegendAlignmentVertical { TopOutside }
    public enum LegendDirection { LeftToRight }
    public enum ScaleType { Numerical }
    public enum PointView { SeriesName }

    public class ChartElement : ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ChartTitle
    {
        public string Text { get; set; } = "";
        public bool Visible { get; set; } = true;
        public Font Font { get; set; }
        public StringAlignment Alignment { get; set; }
        public bool WordWrap { get; set; }
    }

    public class LineStyle { public DashStyle DashStyle { get; set; } }
    public class RectangleBorder { public Color Color { get; set; } public bool Visible { get; set; } = true; }
    public class PointSeriesLabel : ChartElement { public bool LineVisible { get; set; } }
    public class PointOptions { public PointView PointView { get; set; } }

    public class SeriesViewBase : ChartElement
    {
        public Color Color { get; set; }
        public DefaultBoolean MarkerVisibility { get; set; }
        public LineStyle LineStyle { get; } = new LineStyle();
        public RectangleBorder Border { get; } = new RectangleBorder();
        public byte Transparency { get; set; }
        /// <summary>Name of the secondary Y axis that the series is drawn against; null for the primary one.</summary>
        public string AxisYName { get; set; }
        internal SeriesViewBase Copy() { return (SeriesViewBase)MemberwiseClone(); }
    }
    public class LineSeriesView : SeriesViewBase { }
    /// <summary>
    /// Drawn like any other view, as a plain polyline between the points with no steps, fill or
    /// Transparency, whereas DevExpress draws this view as a filled step-shaped area.
    /// </summary>
    public class StepAreaSeriesView : SeriesViewBase { }

    public class Series : ChartElement
    {
        internal ChartControl owner;
        private bool visible = true;
        private object data_source;

        public string Name { get; set; }
        public bool Visible { get { return visible; } set { visible = value; owner?.Invalidate(); } }
        /// <summary>A PointF[] in every caller.</summary>
        public object DataSource { get { return data_source; } set { data_source = value; owner?.Invalidate(); } }
        /// <summary>
        /// Crosshair and tooltip settings are only stored, and this stub shows neither on hover,
        /// unlike DevExpress.
        /// </summary>
        public string CrosshairLabelPattern { get; set; }
        public SeriesViewBase View { get; set; }
        public string LegendText { get; set; }
        public string ArgumentDataMember { get; set; }
        public ScaleType ArgumentScaleType { get; set; }
        public DefaultBoolean CrosshairEnabled { get; set; }
        public PointSeriesLabel Label { get; set; }
        public PointOptions LegendPointOptions { get; set; }
        public bool SynchronizePointOptions { get; set; }
        public DefaultBoolean ToolTipEnabled { get; set; }
        public string ValueDataMembersSerializable { get; set; }

        /// <summary>A copy outside any chart, with a view of its own.</summary>
        public object Clone()
        {
            var copy = (Series)MemberwiseClone();
            copy.owner = null;
            copy.View = View?.Copy();
            return copy;
        }
    }

    public class SeriesCollection : Collection<Series>
    {
        private readonly ChartControl owner;
        internal SeriesCollection(ChartControl owner) { this.owner = owner; }

        public Series this[string name] { get { return this.FirstOrDefault(s => s.Name == name); } }

        protected override void InsertItem(int index, Series item)
        {
            item.owner = owner;
            base.InsertItem(index, item);
            owner.Invalidate();
        }

        protected override void RemoveItem(int index)
        {
            this[index].owner = null;
            base.RemoveItem(index);
            owner.Invalidate();
        }
    }

    public class ScrollingRange { public bool SideMarginsEnabled { get; set; } }

    public class Range
    {
        private double? min, max;
        public bool Auto { get; set; } = true;
        public bool SideMarginsEnabled { get; set; }
        public ScrollingRange ScrollingRange { get; } = new ScrollingRange();
        public string MinValueSerializable { set { min = double.Parse(value); } }
        public string MaxValueSerializable { set { max = double.Parse(value); } }

        public void SetInternalMinMaxValues(double min, double max) { this.min = min; this.max = max; }

        /// <summary>The range that the code set, else the span of the values.</summary>
        internal void Limits(IEnumerable<float> values, out double lo, out double hi)
        {
            var finite = values.Where(v => !float.IsNaN(v) && !float.IsInfinity(v)).DefaultIfEmpty(0).ToList();
            lo = min ?? finite.Min();
            hi = max ?? finite.Max();
            if (hi <= lo) { lo -= 1; hi = lo + 2; }
        }
    }

    public class Tickmarks { public bool MinorVisible { get; set; } public bool Visible { get; set; } = true; public int Length { get; set; } }
    public class GridLines { public bool Visible { get; set; } = true; }
    public class NumericOptions { public NumericFormat Format { get; set; } }

    public class ConstantLine
    {
        public string Name { get; set; }
        public object AxisValue { get; set; }
        public string AxisValueSerializable { set { AxisValue = value; } }
        public Color Color { get; set; }
        public LineStyle LineStyle { get; } = new LineStyle();
        public bool ShowInLegend { get; set; }
        public ChartTitle Title { get; } = new ChartTitle();
    }

    public class ConstantLineCollection : List<ConstantLine>
    {
        public ConstantLine GetConstantLineByName(string name) { return Find(c => c.Name == name); }
    }

    public class Axis2D : ChartElement
    {
        public ChartTitle Title { get; } = new ChartTitle();
        public Range Range { get; } = new Range();
        public double GridSpacing { get; set; } = 1;
        public bool GridSpacingAuto { get; set; }
        public Tickmarks Tickmarks { get; } = new Tickmarks();
        public GridLines GridLines { get; } = new GridLines();
        public NumericOptions NumericOptions { get; } = new NumericOptions();
        /// <summary>
        /// Render never reads ConstantLines, so none appear in the picture, whereas DevExpress
        /// draws each constant line across the diagram with its title.
        /// </summary>
        public ConstantLineCollection ConstantLines { get; } = new ConstantLineCollection();
        public string VisibleInPanesSerializable { get; set; }
    }

    public class SecondaryAxisY : Axis2D
    {
        public int AxisID { get; set; }
        public string Name { get; set; }
    }

    public class XYDiagramPane { public Color BackColor { get; set; } }

    public class XYDiagram : ChartElement
    {
        public Axis2D AxisX { get; } = new Axis2D();
        public Axis2D AxisY { get; } = new Axis2D();
        public List<SecondaryAxisY> SecondaryAxesY { get; } = new List<SecondaryAxisY>();
        public XYDiagramPane DefaultPane { get; } = new XYDiagramPane();
        public int PaneDistance { get; set; }
    }

    public class RectangleGradientFillOptions { public Color Color2 { get; set; } public RectangleGradientMode GradientMode { get; set; } }
    public class FillStyle { public FillMode FillMode { get; set; } public RectangleGradientFillOptions Options { get; set; } }
    /// <summary>
    /// No legend is painted from any of these settings, while DevExpress shows a legend for the
    /// series.
    /// </summary>
    public class Legend
    {
        public LegendAlignmentHorizontal AlignmentHorizontal { get; set; }
        public LegendAlignmentVertical AlignmentVertical { get; set; }
        public Color BackColor { get; set; }
        public RectangleBorder Border { get; } = new RectangleBorder();
        public LegendDirection Direction { get; set; }
        public bool EquallySpacedItems { get; set; }
        public Size MarkerSize { get; set; }
    }
    public class EmptyChartText { public string Text { get; set; } }
    public class ChartOptionsPrint { public PrintImageFormat ImageFormat { get; set; } public PrintSizeMode SizeMode { get; set; } }
    public class ToolTipOptions { public bool ShowForSeries { get; set; } }

    public class ChartControl : Control, ISupportInitialize
    {
        private static readonly Color[] palette = { Color.RoyalBlue, Color.Firebrick, Color.ForestGreen, Color.DarkOrange, Color.Purple, Color.Teal, Color.Olive, Color.SaddleBrown };

        public ChartControl()
        {
            Series = new SeriesCollection(this);
            DoubleBuffered = true;
            ResizeRedraw = true;
            BackColor = Color.White;
        }

        public SeriesCollection Series { get; }
        public Series[] SeriesSerializable { set { foreach (var s in value) Series.Add(s); } }
        public Series SeriesTemplate { get; } = new Series();
        public List<ChartTitle> Titles { get; } = new List<ChartTitle>();
        public XYDiagram Diagram { get; set; } = new XYDiagram();
        public EmptyChartText EmptyChartText { get; } = new EmptyChartText();
        public FillStyle FillStyle { get; } = new FillStyle();
        public Legend Legend { get; } = new Legend();
        public ChartOptionsPrint OptionsPrint { get; } = new ChartOptionsPrint();
        public ToolTipOptions ToolTipOptions { get; } = new ToolTipOptions();

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Render(e.Graphics, ClientRectangle);
        }

        /// <summary>Shows the chart as painted now, titles included, in a window of its own.</summary>
        public void ShowPrintPreview()
        {
            // OptionsPrint is never read here, while DevExpress applies ImageFormat and SizeMode
            // when it prints the chart.
            var size = Width > 0 && Height > 0 ? Size : new Size(900, 600);
            var page = new Bitmap(size.Width, size.Height);
            using (var g = Graphics.FromImage(page)) Render(g, new Rectangle(Point.Empty, size));
            var preview = new Form { Text = "Print Preview", ClientSize = size };
            preview.Controls.Add(new PictureBox { Image = page, Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom });
            preview.Show();
        }

        private void Render(Graphics g, Rectangle bounds)
        {
            g.Clear(Color.White);
            float top = bounds.Top + 4;
            foreach (var t in Titles.Where(t => t.Visible && !string.IsNullOrEmpty(t.Text)))
            {
                var font = t.Font ?? Font;
                var height = g.MeasureString(t.Text, font, bounds.Width - 8).Height;
                // Titles are drawn from the left whatever their Alignment, unlike DevExpress,
                // which places a title with Far alignment at the right.
                g.DrawString(t.Text, font, Brushes.Black, new RectangleF(bounds.Left + 4, top, bounds.Width - 8, height));
                top += height;
            }
            var plot = Rectangle.FromLTRB(bounds.Left + 70, (int)top + 24, bounds.Right - 70, bounds.Bottom - 44);
            if (plot.Width < 20 || plot.Height < 20) return;
            g.DrawRectangle(Pens.Gray, plot);
            g.DrawString(Diagram.AxisX.Title.Text, Font, Brushes.Black, plot.Left + plot.Width / 2 - 60, plot.Bottom + 22);
            g.DrawString(Diagram.AxisY.Title.Text, Font, Brushes.Black, plot.Left - 66, plot.Top - 20);

            var shown = Series.Where(s => s.Visible && s.DataSource is PointF[] points && points.Length > 0).ToList();
            if (shown.Count == 0)
            {
                g.DrawString(EmptyChartText.Text, Font, Brushes.Gray, plot.Left + 10, plot.Top + 10);
                return;
            }
            Diagram.AxisX.Range.Limits(shown.SelectMany(s => (PointF[])s.DataSource).Select(p => p.X), out double x0, out double x1);
            DrawLimits(g, plot, x0, x1, true);
            foreach (var axis in shown.GroupBy(AxisOf))
            {
                axis.Key.Range.Limits(axis.SelectMany(s => (PointF[])s.DataSource).Select(p => p.Y), out double y0, out double y1);
                if (axis.Key == Diagram.AxisY) DrawLimits(g, plot, y0, y1, false);
                foreach (var s in axis)
                {
                    var points = ((PointF[])s.DataSource)
                        .Where(p => !float.IsNaN(p.Y) && !float.IsInfinity(p.Y))
                        .Select(p => new PointF(
                            plot.Left + (float)((p.X - x0) / (x1 - x0) * plot.Width),
                            plot.Bottom - (float)((p.Y - y0) / (y1 - y0) * plot.Height)))
                        .ToArray();
                    var color = s.View == null || s.View.Color.IsEmpty ? palette[Series.IndexOf(s) % palette.Length] : Color.FromArgb(255, s.View.Color);
                    // The pen is always solid and 2 pixels wide, so a Dot line style and
                    // MarkerVisibility change nothing here, unlike DevExpress, which draws dotted
                    // lines and markers as set.
                    using (var pen = new Pen(color, 2))
                    {
                        var clip = g.Clip;
                        g.SetClip(plot);
                        if (points.Length > 1) g.DrawLines(pen, points);
                        else if (points.Length == 1) g.DrawEllipse(pen, points[0].X - 2, points[0].Y - 2, 4, 4);
                        g.Clip = clip;
                    }
                }
            }
        }

        private Axis2D AxisOf(Series s)
        {
            return Diagram.SecondaryAxesY.FirstOrDefault(a => s.View != null && a.Name == s.View.AxisYName) ?? Diagram.AxisY;
        }

        /// <summary>
        /// Only the two range ends are labelled, as plain numbers, so no grid lines, tickmarks or
        /// percent formatting appear and secondary Y axes get no labels, whereas DevExpress draws
        /// all of these for every axis.
        /// </summary>
        private void DrawLimits(Graphics g, Rectangle plot, double lo, double hi, bool x)
        {
            if (x)
            {
                g.DrawString(lo.ToString("0.##"), Font, Brushes.Black, plot.Left - 10, plot.Bottom + 4);
                g.DrawString(hi.ToString("0.##"), Font, Brushes.Black, plot.Right - 20, plot.Bottom + 4);
            }
            else
            {
                g.DrawString(hi.ToString("0.##"), Font, Brushes.Black, plot.Left - 50, plot.Top);
                g.DrawString(lo.ToString("0.##"), Font, Brushes.Black, plot.Left - 50, plot.Bottom - 14);
            }
        }
    }
}
