using DevExpress.XtraCharts;

namespace LTA
{
    /// <summary>
    /// A panel whose chart the host prints: the host adds a watermark title once, then prints
    /// chart_to_print.
    /// </summary>
    public interface IHasPrintableComponent
    {
        ChartControl chart_to_print { get; }
        ChartTitle Watermark { get; set; }
    }
}
