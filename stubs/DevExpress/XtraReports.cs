// Stand-in for DevExpress.XtraPrinting and DevExpress.XtraReports.UI: only the types and members
// that LTA uses. Designer settings are plain properties. ShowPreview lays out the report
// header and page header once and the detail band once per row of DataSource, raising the
// detail's BeforePrint before its labels are read, and shows the lines in a window.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraPrinting
{
    public enum TextAlignment { TopLeft, TopRight, MiddleLeft, MiddleCenter, BottomRight }

    [Flags]
    public enum BorderSide { None = 0, Bottom = 8 }

    public struct PaddingInfo
    {
        /// <summary>
        /// This stub constructor discards all five arguments, so every PaddingInfo carries no
        /// padding, unlike DevExpress, where the struct keeps its left, right, top and bottom
        /// values and its dpi.
        /// </summary>
        public PaddingInfo(int left, int right, int top, int bottom, float dpi) { }
    }
}

namespace DevExpress.XtraReports.UI
{
    public class StylePriority { public bool UseFont { get; set; } public bool UseTextAlignment { get; set; } public bool UseBorders { get; set; } }

    public class XRControl
    {
        public string Name { get; set; }
        public string Text { get; set; } = "";
        public bool Visible { get; set; } = true;
        public Font Font { get; set; }
        public PointFloat LocationFloat { get; set; }
        public SizeF SizeF { get; set; }
        public PaddingInfo Padding { get; set; }
        public TextAlignment TextAlignment { get; set; }
        public BorderSide Borders { get; set; }
        public StylePriority StylePriority { get; } = new StylePriority();
        public bool CanGrow { get; set; } = true;
    }

    public class XRLabel : XRControl { }

    public class XRControlCollection : List<XRControl> { }

    public class MultiColumn { public int ColumnCount { get; set; } }

    public class Band : XRControl
    {
        public XRControlCollection Controls { get; } = new XRControlCollection();
        public float HeightF { get; set; }
        public MultiColumn MultiColumn { get; } = new MultiColumn();
        public event EventHandler BeforePrint = (_s, _e) => { };

        /// <summary>The visible labels' text, a line for each height, left to right and tab-separated.</summary>
        internal IEnumerable<string> Print()
        {
            BeforePrint(this, EventArgs.Empty);
            return Controls.Where(c => c.Visible).GroupBy(c => c.LocationFloat.Y).OrderBy(line => line.Key)
                .Select(line => string.Join("\t", line.OrderBy(c => c.LocationFloat.X).Select(c => c.Text))).ToList();
        }
    }

    public class DetailBand : Band { }
    /// <summary>
    /// This stub's ShowPreview never prints margin bands or their labels, whereas DevExpress prints
    /// the top and bottom margin bands on every page.
    /// </summary>
    public class TopMarginBand : Band { }
    public class BottomMarginBand : Band { }
    public class ReportHeaderBand : Band { }
    public class PageHeaderBand : Band { }

    public class XtraReport : Component, ISupportInitialize
    {
        private object current_row;

        public List<Band> Bands { get; } = new List<Band>();
        public object DataSource { get; set; }
        public bool Landscape { get; set; }
        public Margins Margins { get; set; }
        public int PageHeight { get; set; }
        public int PageWidth { get; set; }
        public string Version { get; set; }

        /// <summary>The row of DataSource that the detail band is being laid out for.</summary>
        public object GetCurrentRow() { return current_row; }

        public void BeginInit() { }
        public void EndInit() { }

        public void ShowPreview()
        {
            var lines = new List<string>();
            foreach (var band in Bands.OfType<ReportHeaderBand>()) lines.AddRange(band.Print());
            foreach (var band in Bands.OfType<PageHeaderBand>()) lines.AddRange(band.Print());
            foreach (var row in (IEnumerable)DataSource ?? new object[0])
            {
                current_row = row;
                foreach (var band in Bands.OfType<DetailBand>()) lines.AddRange(band.Print());
            }
            current_row = null;
            var preview = new Form { Text = "Print Preview", Size = new Size(1100, 850) };
            preview.Controls.Add(new TextBox
            {
                Multiline = true, ReadOnly = true, WordWrap = false, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill,
                Font = new Font(FontFamily.GenericMonospace, 9), Lines = lines.ToArray()
            });
            preview.Show();
        }
    }
}
