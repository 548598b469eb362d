/*
 * Prints a landscape report of gender-gap values by birth year and opens it in a print preview.
 * The constructor builds the fixed layout. LoadnShow then sets the titles, attaches a handler that
 * copies each bound row's fields into the detail labels before that row prints, binds the row list
 * and shows the preview. Rows must be dxrd_LongGenderGap items, because the handler casts each
 * current row to that type.
 */
using System.Collections.Generic;
using DevExpress.XtraReports.UI;

namespace LTA
{
    /// <summary>
    /// The gender-gap panel's chart data: one row per birth year with the calendar year at the
    /// current age, the males', the females' and the gap's values.
    /// </summary>
    public class dxrLongGenderGap : DevExpress.XtraReports.UI.XtraReport
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        /// <summary>
        /// Header labels: xrlReportTitle sits in the report header, while xrlValuesTitle and the
        /// xrlHead captions sit in the page header.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xrlReportTitle;
        private DevExpress.XtraReports.UI.XRLabel xrlValuesTitle;
        private DevExpress.XtraReports.UI.XRLabel xrlHeadBirthYear;
        private DevExpress.XtraReports.UI.XRLabel xrlHeadCalYear;
        private DevExpress.XtraReports.UI.XRLabel xrlHeadMales;
        private DevExpress.XtraReports.UI.XRLabel xrlHeadFemales;
        private DevExpress.XtraReports.UI.XRLabel xrlHeadGap;
        /// <summary>
        /// Detail labels are rewritten for every data row by the handler in LoadnShow, so their
        /// designer text is only a placeholder.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel xrlBirthYear;
        private DevExpress.XtraReports.UI.XRLabel xrlCalYear;
        private DevExpress.XtraReports.UI.XRLabel xrlMales;
        private DevExpress.XtraReports.UI.XRLabel xrlFemales;
        private DevExpress.XtraReports.UI.XRLabel xrlGap;
        public dxrLongGenderGap()
        {
            InitializeComponent();
        }
        /// <summary>
        /// One row per birth year: the birth year, the calendar year at age, then the males',
        /// the females' and the gap's values, grouped under XAxis_title.
        /// </summary>
        public void LoadnShow(string report_title, int age, string XAxis_title, List<dxrd_LongGenderGap> rows)
        {
            // Titles are set before binding and previewing so the header bands print with them.
            // The calendar-year caption takes the age: age 65 gives "Calendar Year at Age 65".
            xrlReportTitle.Text = report_title;
            xrlValuesTitle.Text = XAxis_title;
            xrlHeadCalYear.Text = "Calendar Year at Age " + age;
            // Runs before each detail row prints and reads that row through GetCurrentRow. Any
            // item that is not a dxrd_LongGenderGap makes the cast throw. Values print with two
            // decimals: 0.5 becomes "0.50" and 3 becomes "3.00".
            Detail.BeforePrint += (_s, _e) =>
            {
                var row = (dxrd_LongGenderGap)GetCurrentRow();
                xrlBirthYear.Text = row.BirthYear.ToString();
                xrlCalYear.Text = row.CalYearAtAge.ToString();
                xrlMales.Text = row.val_Males.ToString("#0.00");
                xrlFemales.Text = row.val_Females.ToString("#0.00");
                xrlGap.Text = row.val_Gap.ToString("#0.00");
            };
            // The handler is attached before the data is bound, and ShowPreview then builds the
            // document from rows.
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
        /// Columns start at x 0, 85, 210, 340 and 470 with 5-unit gaps. That lets xrlValuesTitle,
        /// at 210 and 385 wide, span exactly the three value columns (125+5+125+5+125). The
        /// 1050-wide title fills the 1100-wide landscape page less its two 25-unit margins.
        /// </summary>
        private void InitializeComponent()
        {
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.xrlReportTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlValuesTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlHeadBirthYear = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlHeadCalYear = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlHeadMales = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlHeadFemales = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlHeadGap = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlBirthYear = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlCalYear = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlMales = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlFemales = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlGap = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrlBirthYear,
            this.xrlCalYear,
            this.xrlMales,
            this.xrlFemales,
            this.xrlGap});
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
            // xrlMales
            // 
            this.xrlMales.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.xrlMales.LocationFloat = new DevExpress.Utils.PointFloat(210F, 0F);
            this.xrlMales.Name = "xrlMales";
            this.xrlMales.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlMales.SizeF = new System.Drawing.SizeF(125F, 12.5F);
            this.xrlMales.Text = "xrlMales";
            this.xrlMales.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrlFemales
            // 
            this.xrlFemales.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.xrlFemales.LocationFloat = new DevExpress.Utils.PointFloat(340F, 0F);
            this.xrlFemales.Name = "xrlFemales";
            this.xrlFemales.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlFemales.SizeF = new System.Drawing.SizeF(125F, 12.5F);
            this.xrlFemales.Text = "xrlFemales";
            this.xrlFemales.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrlGap
            // 
            this.xrlGap.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.xrlGap.LocationFloat = new DevExpress.Utils.PointFloat(470F, 0F);
            this.xrlGap.Name = "xrlGap";
            this.xrlGap.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlGap.SizeF = new System.Drawing.SizeF(125F, 12.5F);
            this.xrlGap.Text = "xrlGap";
            this.xrlGap.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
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
            this.xrlValuesTitle,
            this.xrlHeadBirthYear,
            this.xrlHeadCalYear,
            this.xrlHeadMales,
            this.xrlHeadFemales,
            this.xrlHeadGap});
            this.PageHeader.HeightF = 80F;
            this.PageHeader.Name = "PageHeader";
            this.PageHeader.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            // 
            // xrlValuesTitle
            // 
            this.xrlValuesTitle.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Italic);
            this.xrlValuesTitle.LocationFloat = new DevExpress.Utils.PointFloat(210F, 5F);
            this.xrlValuesTitle.Name = "xrlValuesTitle";
            this.xrlValuesTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlValuesTitle.SizeF = new System.Drawing.SizeF(385F, 20F);
            this.xrlValuesTitle.Text = "xrlValuesTitle";
            this.xrlValuesTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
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
            // xrlHeadMales
            // 
            this.xrlHeadMales.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.xrlHeadMales.LocationFloat = new DevExpress.Utils.PointFloat(210F, 30F);
            this.xrlHeadMales.Name = "xrlHeadMales";
            this.xrlHeadMales.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlHeadMales.SizeF = new System.Drawing.SizeF(125F, 45F);
            this.xrlHeadMales.Text = "Males";
            this.xrlHeadMales.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
            // 
            // xrlHeadFemales
            // 
            this.xrlHeadFemales.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.xrlHeadFemales.LocationFloat = new DevExpress.Utils.PointFloat(340F, 30F);
            this.xrlHeadFemales.Name = "xrlHeadFemales";
            this.xrlHeadFemales.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlHeadFemales.SizeF = new System.Drawing.SizeF(125F, 45F);
            this.xrlHeadFemales.Text = "Females";
            this.xrlHeadFemales.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
            // 
            // xrlHeadGap
            // 
            this.xrlHeadGap.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.xrlHeadGap.LocationFloat = new DevExpress.Utils.PointFloat(470F, 30F);
            this.xrlHeadGap.Name = "xrlHeadGap";
            this.xrlHeadGap.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlHeadGap.SizeF = new System.Drawing.SizeF(125F, 45F);
            this.xrlHeadGap.Text = "Gap";
            this.xrlHeadGap.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
            // 
            // dxrLongGenderGap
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
