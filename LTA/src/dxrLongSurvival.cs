/*
 * Prints a landscape report of six values per birth year, with caller-supplied column captions,
 * and opens it in a print preview. The constructor builds the layout and then gathers the six
 * caption labels and the six value labels into index-matched lists. LoadnShow writes the captions
 * into the first list and attaches a per-row handler that fills the second list from each row's
 * val_0 to val_5, then binds the rows and shows the preview. Rows must be dxrd_LongSurvival items
 * for the handler's cast to succeed.
 */
using System.Collections.Generic;
using DevExpress.XtraReports.UI;

namespace LTA
{
    /// <summary>
    /// The long-term survival panel's chart data: one row per birth year with the calendar year at
    /// the attained age and the six values of the panel's mode.
    /// </summary>
    public class dxrLongSurvival : DevExpress.XtraReports.UI.XtraReport
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        /// <summary>
        /// Header labels: xrlReportTitle sits in the report header, while xrlCol0Title and the
        /// xrlHead captions sit in the page header.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xrlReportTitle;
        private DevExpress.XtraReports.UI.XRLabel xrlCol0Title;
        private DevExpress.XtraReports.UI.XRLabel xrlHeadBirthYear;
        private DevExpress.XtraReports.UI.XRLabel xrlHeadCalYear;
        private DevExpress.XtraReports.UI.XRLabel xrlHead0;
        private DevExpress.XtraReports.UI.XRLabel xrlHead1;
        private DevExpress.XtraReports.UI.XRLabel xrlHead2;
        private DevExpress.XtraReports.UI.XRLabel xrlHead3;
        private DevExpress.XtraReports.UI.XRLabel xrlHead4;
        private DevExpress.XtraReports.UI.XRLabel xrlHead5;
        /// <summary>
        /// Detail labels are overwritten for each row by the handler in LoadnShow, so their
        /// designer text is only a placeholder.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xrlBirthYear;
        private DevExpress.XtraReports.UI.XRLabel xrlCalYear;
        private DevExpress.XtraReports.UI.XRLabel xrlVal0;
        private DevExpress.XtraReports.UI.XRLabel xrlVal1;
        private DevExpress.XtraReports.UI.XRLabel xrlVal2;
        private DevExpress.XtraReports.UI.XRLabel xrlVal3;
        private DevExpress.XtraReports.UI.XRLabel xrlVal4;
        private DevExpress.XtraReports.UI.XRLabel xrlVal5;
        /// <summary>
        /// Index i in both lists refers to the same value column: xrlHeadi sits above xrlVali.
        /// </summary>
        List<XRLabel> col_headers = new List<XRLabel>();
        List<XRLabel> col_values = new List<XRLabel>();
        public dxrLongSurvival()
        {
            InitializeComponent();
            // This must follow InitializeComponent, which creates the labels; before that call the
            // fields are null and the lists would hold nulls. Each list gets six labels, so the
            // loops in LoadnShow run six times.
            col_headers.AddRange(new[] { xrlHead0, xrlHead1, xrlHead2, xrlHead3, xrlHead4, xrlHead5 });
            col_values.AddRange(new[] { xrlVal0, xrlVal1, xrlVal2, xrlVal3, xrlVal4, xrlVal5 });
        }
        /// <summary>
        /// One row per birth year: the birth year, the calendar year at_age, then the six values
        /// under col_titles, grouped under col0_title.
        /// </summary>
        public void LoadnShow(string report_title, string[] col_titles, int at_age, string col0_title, List<dxrd_LongSurvival> rows)
        {
            xrlReportTitle.Text = report_title;
            xrlCol0Title.Text = col0_title;
            xrlHeadCalYear.Text = "Calendar Year at Age " + at_age;
            // col_titles needs at least six entries. Entry 0 goes to xrlHead0 at x=210 and so on
            // rightward, extra entries are ignored, and fewer than six throws
            // IndexOutOfRangeException.
            for (var i = 0; i < col_headers.Count; i++) col_headers[i].Text = col_titles[i];
            Detail.BeforePrint += (_s, _e) =>
            {
                // Reads the row about to print, so every item in rows must be a dxrd_LongSurvival
                // or the cast throws.
                var row = (dxrd_LongSurvival)GetCurrentRow();
                xrlBirthYear.Text = row.BirthYear.ToString();
                xrlCalYear.Text = row.CalYearAtAge.ToString();
                // vals lines up with col_values by index, so val_0 prints under col_titles[0].
                // Each value gets two decimals: 0.5 prints as "0.50".
                var vals = new[] { row.val_0, row.val_1, row.val_2, row.val_3, row.val_4, row.val_5 };
                for (var c = 0; c < col_values.Count; c++) col_values[c].Text = vals[c].ToString("#0.00");
            };
            // Binding comes after the captions and handler are in place, so the preview renders
            // with both.
            DataSource = rows;
            ShowPreview();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Designer generated
        /// <summary>
        /// Value columns start at 210 and step by 130 (125 wide plus a 5-unit gap) up to 860.
        /// xrlCol0Title, 775 wide (6×125 + 5×5), therefore spans all six and ends at 985, inside
        /// the 1050 printable width of the 1100-wide landscape page.
        /// </summary>
        private void InitializeComponent()
        {
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.xrlReportTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlCol0Title = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlHeadBirthYear = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlHeadCalYear = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlHead0 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlHead1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlHead2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlHead3 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlHead4 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlHead5 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlBirthYear = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlCalYear = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlVal0 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlVal1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlVal2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlVal3 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlVal4 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlVal5 = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrlBirthYear,
            this.xrlCalYear,
            this.xrlVal0,
            this.xrlVal1,
            this.xrlVal2,
            this.xrlVal3,
            this.xrlVal4,
            this.xrlVal5});
            this.Detail.HeightF = 12.5F;
            this.Detail.Name = "Detail";
            // 
            // xrlBirthYear
            // 
            this.xrlBirthYear.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.xrlBirthYear.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrlBirthYear.Name = "xrlBirthYear";
            this.xrlBirthYear.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlBirthYear.SizeF = new System.Drawing.SizeF(80F, 12.5F);
            this.xrlBirthYear.Text = "xrlBirthYear";
            this.xrlBirthYear.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrlCalYear
            // 
            this.xrlCalYear.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.xrlCalYear.LocationFloat = new DevExpress.Utils.PointFloat(85F, 0F);
            this.xrlCalYear.Name = "xrlCalYear";
            this.xrlCalYear.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlCalYear.SizeF = new System.Drawing.SizeF(120F, 12.5F);
            this.xrlCalYear.Text = "xrlCalYear";
            this.xrlCalYear.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrlVal0
            // 
            this.xrlVal0.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.xrlVal0.LocationFloat = new DevExpress.Utils.PointFloat(210F, 0F);
            this.xrlVal0.Name = "xrlVal0";
            this.xrlVal0.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlVal0.SizeF = new System.Drawing.SizeF(125F, 12.5F);
            this.xrlVal0.Text = "xrlVal0";
            this.xrlVal0.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrlVal1
            // 
            this.xrlVal1.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.xrlVal1.LocationFloat = new DevExpress.Utils.PointFloat(340F, 0F);
            this.xrlVal1.Name = "xrlVal1";
            this.xrlVal1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlVal1.SizeF = new System.Drawing.SizeF(125F, 12.5F);
            this.xrlVal1.Text = "xrlVal1";
            this.xrlVal1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrlVal2
            // 
            this.xrlVal2.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.xrlVal2.LocationFloat = new DevExpress.Utils.PointFloat(470F, 0F);
            this.xrlVal2.Name = "xrlVal2";
            this.xrlVal2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlVal2.SizeF = new System.Drawing.SizeF(125F, 12.5F);
            this.xrlVal2.Text = "xrlVal2";
            this.xrlVal2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrlVal3
            // 
            this.xrlVal3.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.xrlVal3.LocationFloat = new DevExpress.Utils.PointFloat(600F, 0F);
            this.xrlVal3.Name = "xrlVal3";
            this.xrlVal3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlVal3.SizeF = new System.Drawing.SizeF(125F, 12.5F);
            this.xrlVal3.Text = "xrlVal3";
            this.xrlVal3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrlVal4
            // 
            this.xrlVal4.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.xrlVal4.LocationFloat = new DevExpress.Utils.PointFloat(730F, 0F);
            this.xrlVal4.Name = "xrlVal4";
            this.xrlVal4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlVal4.SizeF = new System.Drawing.SizeF(125F, 12.5F);
            this.xrlVal4.Text = "xrlVal4";
            this.xrlVal4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrlVal5
            // 
            this.xrlVal5.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.xrlVal5.LocationFloat = new DevExpress.Utils.PointFloat(860F, 0F);
            this.xrlVal5.Name = "xrlVal5";
            this.xrlVal5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlVal5.SizeF = new System.Drawing.SizeF(125F, 12.5F);
            this.xrlVal5.Text = "xrlVal5";
            this.xrlVal5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // TopMargin
            // 
            this.TopMargin.HeightF = 25F;
            this.TopMargin.Name = "TopMargin";
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 25F;
            this.BottomMargin.Name = "BottomMargin";
            // 
            // ReportHeader
            // 
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrlReportTitle});
            this.ReportHeader.HeightF = 30F;
            this.ReportHeader.Name = "ReportHeader";
            // 
            // xrlReportTitle
            // 
            this.xrlReportTitle.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold);
            this.xrlReportTitle.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrlReportTitle.Name = "xrlReportTitle";
            this.xrlReportTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlReportTitle.SizeF = new System.Drawing.SizeF(1050F, 22.91667F);
            this.xrlReportTitle.Text = "xrlReportTitle";
            this.xrlReportTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrlCol0Title,
            this.xrlHeadBirthYear,
            this.xrlHeadCalYear,
            this.xrlHead0,
            this.xrlHead1,
            this.xrlHead2,
            this.xrlHead3,
            this.xrlHead4,
            this.xrlHead5});
            this.PageHeader.HeightF = 80F;
            this.PageHeader.Name = "PageHeader";
            this.PageHeader.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            // 
            // xrlCol0Title
            // 
            this.xrlCol0Title.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Italic);
            this.xrlCol0Title.LocationFloat = new DevExpress.Utils.PointFloat(210F, 5F);
            this.xrlCol0Title.Name = "xrlCol0Title";
            this.xrlCol0Title.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlCol0Title.SizeF = new System.Drawing.SizeF(775F, 20F);
            this.xrlCol0Title.Text = "xrlCol0Title";
            this.xrlCol0Title.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrlHeadBirthYear
            // 
            this.xrlHeadBirthYear.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.xrlHeadBirthYear.LocationFloat = new DevExpress.Utils.PointFloat(0F, 30F);
            this.xrlHeadBirthYear.Name = "xrlHeadBirthYear";
            this.xrlHeadBirthYear.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlHeadBirthYear.SizeF = new System.Drawing.SizeF(80F, 45F);
            this.xrlHeadBirthYear.Text = "Birth Year";
            this.xrlHeadBirthYear.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
            // 
            // xrlHeadCalYear
            // 
            this.xrlHeadCalYear.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.xrlHeadCalYear.LocationFloat = new DevExpress.Utils.PointFloat(85F, 30F);
            this.xrlHeadCalYear.Name = "xrlHeadCalYear";
            this.xrlHeadCalYear.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlHeadCalYear.SizeF = new System.Drawing.SizeF(120F, 45F);
            this.xrlHeadCalYear.Text = "xrlHeadCalYear";
            this.xrlHeadCalYear.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
            // 
            // xrlHead0
            // 
            this.xrlHead0.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.xrlHead0.LocationFloat = new DevExpress.Utils.PointFloat(210F, 30F);
            this.xrlHead0.Name = "xrlHead0";
            this.xrlHead0.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlHead0.SizeF = new System.Drawing.SizeF(125F, 45F);
            this.xrlHead0.Text = "xrlHead0";
            this.xrlHead0.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
            // 
            // xrlHead1
            // 
            this.xrlHead1.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.xrlHead1.LocationFloat = new DevExpress.Utils.PointFloat(340F, 30F);
            this.xrlHead1.Name = "xrlHead1";
            this.xrlHead1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlHead1.SizeF = new System.Drawing.SizeF(125F, 45F);
            this.xrlHead1.Text = "xrlHead1";
            this.xrlHead1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
            // 
            // xrlHead2
            // 
            this.xrlHead2.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.xrlHead2.LocationFloat = new DevExpress.Utils.PointFloat(470F, 30F);
            this.xrlHead2.Name = "xrlHead2";
            this.xrlHead2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlHead2.SizeF = new System.Drawing.SizeF(125F, 45F);
            this.xrlHead2.Text = "xrlHead2";
            this.xrlHead2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
            // 
            // xrlHead3
            // 
            this.xrlHead3.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.xrlHead3.LocationFloat = new DevExpress.Utils.PointFloat(600F, 30F);
            this.xrlHead3.Name = "xrlHead3";
            this.xrlHead3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlHead3.SizeF = new System.Drawing.SizeF(125F, 45F);
            this.xrlHead3.Text = "xrlHead3";
            this.xrlHead3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
            // 
            // xrlHead4
            // 
            this.xrlHead4.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.xrlHead4.LocationFloat = new DevExpress.Utils.PointFloat(730F, 30F);
            this.xrlHead4.Name = "xrlHead4";
            this.xrlHead4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlHead4.SizeF = new System.Drawing.SizeF(125F, 45F);
            this.xrlHead4.Text = "xrlHead4";
            this.xrlHead4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
            // 
            // xrlHead5
            // 
            this.xrlHead5.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.xrlHead5.LocationFloat = new DevExpress.Utils.PointFloat(860F, 30F);
            this.xrlHead5.Name = "xrlHead5";
            this.xrlHead5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlHead5.SizeF = new System.Drawing.SizeF(125F, 45F);
            this.xrlHead5.Text = "xrlHead5";
            this.xrlHead5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
            // 
            // dxrLongSurvival
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.ReportHeader,
            this.PageHeader});
            this.Landscape = true;
            this.Margins = new System.Drawing.Printing.Margins(25, 25, 25, 25);
            this.PageHeight = 850;
            this.PageWidth = 1100;
            this.Version = "12.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
    }
}
