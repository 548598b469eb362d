/*
 * Builds and previews a landscape table with a title block, a row of column captions repeated on
 * each page, and one detail row per data-source item. The constructor gathers the sixteen caption
 * labels and sixteen value labels into two parallel lists. LoadnShow sets the titles, shows and
 * captions only as many columns as there are groups, and attaches a BeforePrint handler that fills
 * the age and value labels for each row. It then binds the data source, whose item count sets the
 * number of rows, and opens the preview.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using DevExpress.XtraReports.UI;
using VALNODEX;
using System.ComponentModel.Design;
using System.Drawing.Printing;
using Common;
using u = Common.Utilities;

using System.Windows.Forms;

namespace LTA
{
    /// <summary>
    /// A landscape page that shows the age in the first column and up to sixteen value columns to
    /// its right.
    /// </summary>
    public class dxrBasic : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// Container for designer components; Dispose releases it only if it was ever created.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.XRLabel xrlVal0;
        private DevExpress.XtraReports.UI.XRLabel xrlAge;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.XRLabel xrlSubTitle;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.XRLabel xrLabel2;
        private DevExpress.XtraReports.UI.XRLabel xrlHead0;
        private DevExpress.XtraReports.UI.XRLabel xrlHead1;
        private DevExpress.XtraReports.UI.XRLabel xrlReportTitle;
        private DevExpress.XtraReports.UI.XRLabel xrlHead4;
        private DevExpress.XtraReports.UI.XRLabel xrlHead5;
        private DevExpress.XtraReports.UI.XRLabel xrlHead6;
        private DevExpress.XtraReports.UI.XRLabel xrlHead7;
        private DevExpress.XtraReports.UI.XRLabel xrlHead3;
        private DevExpress.XtraReports.UI.XRLabel xrlHead8;
        private DevExpress.XtraReports.UI.XRLabel xrlHead2;
        private DevExpress.XtraReports.UI.XRLabel xrlHead9;
        private DevExpress.XtraReports.UI.XRLabel xrlHead10;
        private DevExpress.XtraReports.UI.XRLabel xrlHead11;
        private DevExpress.XtraReports.UI.XRLabel xrLabel14;
        private DevExpress.XtraReports.UI.XRLabel xrlHead15;
        private DevExpress.XtraReports.UI.XRLabel xrlHead14;
        private DevExpress.XtraReports.UI.XRLabel xrlHead13;
        private DevExpress.XtraReports.UI.XRLabel xrlHead12;
        private DevExpress.XtraReports.UI.XRLabel xrlVal1;
        private DevExpress.XtraReports.UI.XRLabel xrlVal2;
        private DevExpress.XtraReports.UI.XRLabel xrlVal3;
        private DevExpress.XtraReports.UI.XRLabel xrlVal4;
        private DevExpress.XtraReports.UI.XRLabel xrlVal5;
        private DevExpress.XtraReports.UI.XRLabel xrlVal6;
        private DevExpress.XtraReports.UI.XRLabel xrlVal15;
        private DevExpress.XtraReports.UI.XRLabel xrlVal14;
        private DevExpress.XtraReports.UI.XRLabel xrlVal13;
        private DevExpress.XtraReports.UI.XRLabel xrlVal12;
        private DevExpress.XtraReports.UI.XRLabel xrlVal11;
        private DevExpress.XtraReports.UI.XRLabel xrlVal10;
        private DevExpress.XtraReports.UI.XRLabel xrlVal9;
        private DevExpress.XtraReports.UI.XRLabel xrlVal8;
        private DevExpress.XtraReports.UI.XRLabel xrlVal7;
        /// <summary>
        /// Index i in both lists refers to the same column: xrlHeadi sits above xrlVali at the same
        /// x position. The order the labels are added must keep that pairing.
        /// </summary>
        List<XRLabel> coh_headers = new List<XRLabel>();
        List<XRLabel> coh_values = new List<XRLabel>();
        /// <summary>
        /// Holds the handler attached by the latest LoadnShow so the next call can detach it. It is
        /// null before the first call, and removing null from an event in C# does nothing.
        /// </summary>
        EventHandler print_row;
        /// <summary>
        /// InitializeComponent must run before the lists are filled, because the label fields stay
        /// null until it creates them.
        /// </summary>
        public dxrBasic()
        {
            InitializeComponent();
            coh_headers.Add(xrlHead0);
            coh_headers.Add(xrlHead1);
            coh_headers.Add(xrlHead2);
            coh_headers.Add(xrlHead3);
            coh_headers.Add(xrlHead4);
            coh_headers.Add(xrlHead5);
            coh_headers.Add(xrlHead6);
            coh_headers.Add(xrlHead7);
            coh_headers.Add(xrlHead8);
            coh_headers.Add(xrlHead9);
            coh_headers.Add(xrlHead10);
            coh_headers.Add(xrlHead11);
            coh_headers.Add(xrlHead12);
            coh_headers.Add(xrlHead13);
            coh_headers.Add(xrlHead14);
            coh_headers.Add(xrlHead15);
            coh_values.Add(xrlVal0);
            coh_values.Add(xrlVal1);
            coh_values.Add(xrlVal2);
            coh_values.Add(xrlVal3);
            coh_values.Add(xrlVal4);
            coh_values.Add(xrlVal5);
            coh_values.Add(xrlVal6);
            coh_values.Add(xrlVal7);
            coh_values.Add(xrlVal8);
            coh_values.Add(xrlVal9);
            coh_values.Add(xrlVal10);
            coh_values.Add(xrlVal11);
            coh_values.Add(xrlVal12);
            coh_values.Add(xrlVal13);
            coh_values.Add(xrlVal14);
            coh_values.Add(xrlVal15);
        }
        /// <summary>
        /// The number of groups shown is limited by the smaller of cohs.Count and sixteen. For
        /// example, three groups show slots 0 to 2 and leave slots 3 to 15 hidden. An empty cohs
        /// hides every value column and prints only the age column.
        /// </summary>
        public void LoadnShow(string report_title, string sub_title, List<VALNODEX.Cohort> cohs, List<float[]> data)
        {
            xrlReportTitle.Text = report_title;
            xrlSubTitle.Text = sub_title;
            // Every slot is hidden first, so columns left over from designer defaults or an
            // earlier fill do not show once fewer groups are passed.
            coh_headers.ForEach((h) => { h.Visible = false; });
            coh_values.ForEach((h) => { h.Visible = false; });
            // Only sixteen column slots exist. With twenty groups only the first sixteen are
            // shown, and data must hold at least cols series in the same order as cohs.
            var cols = Math.Min(cohs.Count, coh_headers.Count);
            for (var i = 0; i < cols; i++)
            {
                // A header and its value label are shown together so that each visible header
                // always has its column of values.
                coh_headers[i].Visible = coh_values[i].Visible = true;
                // The caption is the birth year, a space, then whatever u.Sex.Displays returns for
                // that group's sex value.
                coh_headers[i].Text = cohs[i].birthyear + " " + u.Sex.Displays(cohs[i].sex);
            }
            // The handler closes over cols and data, so the one from an earlier call on the same
            // instance is detached before the new one is attached.
            Detail.BeforePrint -= print_row;
            print_row = (_s, _e) =>
            {
                // GetCurrentRow() is the zero-based position in the age list, so the row number
                // doubles as the age printed and as the index into every value series; each
                // data[c] needs at least as many entries as the age list.
                var rn = (int)GetCurrentRow();
                // The first row prints "0".
                xrlAge.Text = rn.ToString();
                for (var c = 0; c < cols; c++)
                {
                    // Formats with four decimals, so 0.12345f prints as "0.1235" and 7.5f prints
                    // as "7.5000".
                    coh_values[c].Text = data[c][rn].ToString("#0.0000");
                }
            };
            Detail.BeforePrint += print_row;
            // The data source is set after the handler is attached. It supplies one detail row per
            // age; the row objects are never read, only their position.
            DataSource = VALNODEX.Data.ages_years.GetRangeValues();
            // The detail band's BeforePrint events fire while the preview builds its pages, so
            // every field read by the handler must already be set by this point.
            ShowPreview();
        }
        /// <summary>
        /// Disposes the designer container only on an explicit dispose with a container present. It
        /// then lets the base report release its bands and controls.
        /// </summary>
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
        /// The printable width is 1100 minus the 25 left and 25 right margins, which gives 1050,
        /// the width of the title labels. Value columns start at 70.49 and step by about 61.11; for
        /// example xrlVal1 sits at 131.60. Each is 54.17 wide, which leaves a gap of about 6.94.
        /// The last column ends at 987.15 + 54.17 = 1041.32, inside the 1050 limit. Designer texts
        /// such as "xrlVal0" and "age/perc" are placeholders that LoadnShow overwrites for every
        /// visible slot.
        /// </summary>
        private void InitializeComponent()
        {
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.xrlVal1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlVal2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlVal3 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlVal4 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlVal5 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlVal6 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlVal15 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlVal14 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlVal13 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlVal12 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlVal11 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlVal10 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlVal9 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlVal8 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlVal7 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlVal0 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlAge = new DevExpress.XtraReports.UI.XRLabel();
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.xrlSubTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlReportTitle = new DevExpress.XtraReports.UI.XRLabel();
            this.PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            this.xrlHead15 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlHead14 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlHead13 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlHead12 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlHead8 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlHead2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlHead9 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlHead10 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlHead11 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlHead4 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlHead5 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlHead6 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlHead7 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlHead3 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlHead0 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrlHead1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrlVal1,
            this.xrlVal2,
            this.xrlVal3,
            this.xrlVal4,
            this.xrlVal5,
            this.xrlVal6,
            this.xrlVal15,
            this.xrlVal14,
            this.xrlVal13,
            this.xrlVal12,
            this.xrlVal11,
            this.xrlVal10,
            this.xrlVal9,
            this.xrlVal8,
            this.xrlVal7,
            this.xrlVal0,
            this.xrlAge});
            this.Detail.HeightF = 12.5F;
            this.Detail.MultiColumn.ColumnCount = 2;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrlVal1
            // 
            this.xrlVal1.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.xrlVal1.LocationFloat = new DevExpress.Utils.PointFloat(131.5972F, 0F);
            this.xrlVal1.Name = "xrlVal1";
            this.xrlVal1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlVal1.SizeF = new System.Drawing.SizeF(54.16666F, 12.5F);
            this.xrlVal1.StylePriority.UseFont = false;
            this.xrlVal1.StylePriority.UseTextAlignment = false;
            this.xrlVal1.Text = "xrlVal0";
            this.xrlVal1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrlVal2
            // 
            this.xrlVal2.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.xrlVal2.LocationFloat = new DevExpress.Utils.PointFloat(192.7083F, 0F);
            this.xrlVal2.Name = "xrlVal2";
            this.xrlVal2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlVal2.SizeF = new System.Drawing.SizeF(54.16666F, 12.5F);
            this.xrlVal2.StylePriority.UseFont = false;
            this.xrlVal2.StylePriority.UseTextAlignment = false;
            this.xrlVal2.Text = "xrlVal0";
            this.xrlVal2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrlVal3
            // 
            this.xrlVal3.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.xrlVal3.LocationFloat = new DevExpress.Utils.PointFloat(253.8194F, 0F);
            this.xrlVal3.Name = "xrlVal3";
            this.xrlVal3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlVal3.SizeF = new System.Drawing.SizeF(54.16666F, 12.5F);
            this.xrlVal3.StylePriority.UseFont = false;
            this.xrlVal3.StylePriority.UseTextAlignment = false;
            this.xrlVal3.Text = "xrlVal0";
            this.xrlVal3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrlVal4
            // 
            this.xrlVal4.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.xrlVal4.LocationFloat = new DevExpress.Utils.PointFloat(314.9305F, 0F);
            this.xrlVal4.Name = "xrlVal4";
            this.xrlVal4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlVal4.SizeF = new System.Drawing.SizeF(54.16666F, 12.5F);
            this.xrlVal4.StylePriority.UseFont = false;
            this.xrlVal4.StylePriority.UseTextAlignment = false;
            this.xrlVal4.Text = "xrlVal0";
            this.xrlVal4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrlVal5
            // 
            this.xrlVal5.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.xrlVal5.LocationFloat = new DevExpress.Utils.PointFloat(376.0417F, 0F);
            this.xrlVal5.Name = "xrlVal5";
            this.xrlVal5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlVal5.SizeF = new System.Drawing.SizeF(54.16666F, 12.5F);
            this.xrlVal5.StylePriority.UseFont = false;
            this.xrlVal5.StylePriority.UseTextAlignment = false;
            this.xrlVal5.Text = "xrlVal0";
            this.xrlVal5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrlVal6
            // 
            this.xrlVal6.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.xrlVal6.LocationFloat = new DevExpress.Utils.PointFloat(437.1528F, 0F);
            this.xrlVal6.Name = "xrlVal6";
            this.xrlVal6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlVal6.SizeF = new System.Drawing.SizeF(54.16666F, 12.5F);
            this.xrlVal6.StylePriority.UseFont = false;
            this.xrlVal6.StylePriority.UseTextAlignment = false;
            this.xrlVal6.Text = "xrlVal0";
            this.xrlVal6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrlVal15
            // 
            this.xrlVal15.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.xrlVal15.LocationFloat = new DevExpress.Utils.PointFloat(987.1523F, 0F);
            this.xrlVal15.Name = "xrlVal15";
            this.xrlVal15.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlVal15.SizeF = new System.Drawing.SizeF(54.16666F, 12.5F);
            this.xrlVal15.StylePriority.UseFont = false;
            this.xrlVal15.StylePriority.UseTextAlignment = false;
            this.xrlVal15.Text = "xrlVal0";
            this.xrlVal15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrlVal14
            // 
            this.xrlVal14.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.xrlVal14.LocationFloat = new DevExpress.Utils.PointFloat(926.0411F, 0F);
            this.xrlVal14.Name = "xrlVal14";
            this.xrlVal14.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlVal14.SizeF = new System.Drawing.SizeF(54.16666F, 12.5F);
            this.xrlVal14.StylePriority.UseFont = false;
            this.xrlVal14.StylePriority.UseTextAlignment = false;
            this.xrlVal14.Text = "xrlVal0";
            this.xrlVal14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrlVal13
            // 
            this.xrlVal13.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.xrlVal13.LocationFloat = new DevExpress.Utils.PointFloat(864.9303F, 0F);
            this.xrlVal13.Name = "xrlVal13";
            this.xrlVal13.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlVal13.SizeF = new System.Drawing.SizeF(54.16666F, 12.5F);
            this.xrlVal13.StylePriority.UseFont = false;
            this.xrlVal13.StylePriority.UseTextAlignment = false;
            this.xrlVal13.Text = "xrlVal0";
            this.xrlVal13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrlVal12
            // 
            this.xrlVal12.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.xrlVal12.LocationFloat = new DevExpress.Utils.PointFloat(803.8193F, 0F);
            this.xrlVal12.Name = "xrlVal12";
            this.xrlVal12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlVal12.SizeF = new System.Drawing.SizeF(54.16666F, 12.5F);
            this.xrlVal12.StylePriority.UseFont = false;
            this.xrlVal12.StylePriority.UseTextAlignment = false;
            this.xrlVal12.Text = "xrlVal0";
            this.xrlVal12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrlVal11
            // 
            this.xrlVal11.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.xrlVal11.LocationFloat = new DevExpress.Utils.PointFloat(742.7085F, 0F);
            this.xrlVal11.Name = "xrlVal11";
            this.xrlVal11.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlVal11.SizeF = new System.Drawing.SizeF(54.16666F, 12.5F);
            this.xrlVal11.StylePriority.UseFont = false;
            this.xrlVal11.StylePriority.UseTextAlignment = false;
            this.xrlVal11.Text = "xrlVal0";
            this.xrlVal11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrlVal10
            // 
            this.xrlVal10.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.xrlVal10.LocationFloat = new DevExpress.Utils.PointFloat(681.5972F, 0F);
            this.xrlVal10.Name = "xrlVal10";
            this.xrlVal10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlVal10.SizeF = new System.Drawing.SizeF(54.16666F, 12.5F);
            this.xrlVal10.StylePriority.UseFont = false;
            this.xrlVal10.StylePriority.UseTextAlignment = false;
            this.xrlVal10.Text = "xrlVal0";
            this.xrlVal10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrlVal9
            // 
            this.xrlVal9.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.xrlVal9.LocationFloat = new DevExpress.Utils.PointFloat(620.486F, 0F);
            this.xrlVal9.Name = "xrlVal9";
            this.xrlVal9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlVal9.SizeF = new System.Drawing.SizeF(54.16666F, 12.5F);
            this.xrlVal9.StylePriority.UseFont = false;
            this.xrlVal9.StylePriority.UseTextAlignment = false;
            this.xrlVal9.Text = "xrlVal0";
            this.xrlVal9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrlVal8
            // 
            this.xrlVal8.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.xrlVal8.LocationFloat = new DevExpress.Utils.PointFloat(559.375F, 0F);
            this.xrlVal8.Name = "xrlVal8";
            this.xrlVal8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlVal8.SizeF = new System.Drawing.SizeF(54.16666F, 12.5F);
            this.xrlVal8.StylePriority.UseFont = false;
            this.xrlVal8.StylePriority.UseTextAlignment = false;
            this.xrlVal8.Text = "xrlVal0";
            this.xrlVal8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrlVal7
            // 
            this.xrlVal7.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.xrlVal7.LocationFloat = new DevExpress.Utils.PointFloat(500F, 0F);
            this.xrlVal7.Name = "xrlVal7";
            this.xrlVal7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlVal7.SizeF = new System.Drawing.SizeF(54.16666F, 12.5F);
            this.xrlVal7.StylePriority.UseFont = false;
            this.xrlVal7.StylePriority.UseTextAlignment = false;
            this.xrlVal7.Text = "xrlVal0";
            this.xrlVal7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrlVal0
            // 
            this.xrlVal0.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.xrlVal0.LocationFloat = new DevExpress.Utils.PointFloat(70.48607F, 0F);
            this.xrlVal0.Name = "xrlVal0";
            this.xrlVal0.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlVal0.SizeF = new System.Drawing.SizeF(54.16666F, 12.5F);
            this.xrlVal0.StylePriority.UseFont = false;
            this.xrlVal0.StylePriority.UseTextAlignment = false;
            this.xrlVal0.Text = "xrlVal0";
            this.xrlVal0.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrlAge
            // 
            this.xrlAge.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.xrlAge.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrlAge.Name = "xrlAge";
            this.xrlAge.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlAge.SizeF = new System.Drawing.SizeF(50F, 12.5F);
            this.xrlAge.StylePriority.UseFont = false;
            this.xrlAge.StylePriority.UseTextAlignment = false;
            this.xrlAge.Text = "xrlAge";
            this.xrlAge.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // TopMargin
            // 
            this.TopMargin.HeightF = 25F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 25F;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // ReportHeader
            // 
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrlSubTitle,
            this.xrlReportTitle});
            this.ReportHeader.HeightF = 45.83333F;
            this.ReportHeader.Name = "ReportHeader";
            // 
            // xrlSubTitle
            // 
            this.xrlSubTitle.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrlSubTitle.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrlSubTitle.LocationFloat = new DevExpress.Utils.PointFloat(0F, 22.91667F);
            this.xrlSubTitle.Name = "xrlSubTitle";
            this.xrlSubTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlSubTitle.SizeF = new System.Drawing.SizeF(1050F, 22.91667F);
            this.xrlSubTitle.StylePriority.UseBorders = false;
            this.xrlSubTitle.StylePriority.UseFont = false;
            this.xrlSubTitle.StylePriority.UseTextAlignment = false;
            this.xrlSubTitle.Text = "Values are % probability.";
            this.xrlSubTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrlReportTitle
            // 
            this.xrlReportTitle.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrlReportTitle.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xrlReportTitle.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrlReportTitle.Name = "xrlReportTitle";
            this.xrlReportTitle.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlReportTitle.SizeF = new System.Drawing.SizeF(1050F, 22.91667F);
            this.xrlReportTitle.StylePriority.UseBorders = false;
            this.xrlReportTitle.StylePriority.UseFont = false;
            this.xrlReportTitle.StylePriority.UseTextAlignment = false;
            this.xrlReportTitle.Text = "xrlReportTitle";
            this.xrlReportTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // PageHeader
            // 
            this.PageHeader.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrlHead15,
            this.xrlHead14,
            this.xrlHead13,
            this.xrlHead12,
            this.xrlHead8,
            this.xrlHead2,
            this.xrlHead9,
            this.xrlHead10,
            this.xrlHead11,
            this.xrlHead4,
            this.xrlHead5,
            this.xrlHead6,
            this.xrlHead7,
            this.xrlHead3,
            this.xrlHead0,
            this.xrlHead1,
            this.xrLabel2});
            this.PageHeader.HeightF = 86.87502F;
            this.PageHeader.Name = "PageHeader";
            this.PageHeader.StylePriority.UseBorders = false;
            // 
            // xrlHead15
            // 
            this.xrlHead15.CanGrow = false;
            this.xrlHead15.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.xrlHead15.LocationFloat = new DevExpress.Utils.PointFloat(987.1523F, 9.999996F);
            this.xrlHead15.Name = "xrlHead15";
            this.xrlHead15.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlHead15.SizeF = new System.Drawing.SizeF(54.16656F, 72.70836F);
            this.xrlHead15.StylePriority.UseFont = false;
            this.xrlHead15.StylePriority.UseTextAlignment = false;
            this.xrlHead15.Text = "age/perc";
            this.xrlHead15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
            // 
            // xrlHead14
            // 
            this.xrlHead14.CanGrow = false;
            this.xrlHead14.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.xrlHead14.LocationFloat = new DevExpress.Utils.PointFloat(926.0413F, 9.999996F);
            this.xrlHead14.Name = "xrlHead14";
            this.xrlHead14.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlHead14.SizeF = new System.Drawing.SizeF(54.1665F, 72.70836F);
            this.xrlHead14.StylePriority.UseFont = false;
            this.xrlHead14.StylePriority.UseTextAlignment = false;
            this.xrlHead14.Text = "age/perc";
            this.xrlHead14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
            // 
            // xrlHead13
            // 
            this.xrlHead13.CanGrow = false;
            this.xrlHead13.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.xrlHead13.LocationFloat = new DevExpress.Utils.PointFloat(864.9304F, 9.999996F);
            this.xrlHead13.Name = "xrlHead13";
            this.xrlHead13.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlHead13.SizeF = new System.Drawing.SizeF(54.1665F, 72.70836F);
            this.xrlHead13.StylePriority.UseFont = false;
            this.xrlHead13.StylePriority.UseTextAlignment = false;
            this.xrlHead13.Text = "age/perc";
            this.xrlHead13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
            // 
            // xrlHead12
            // 
            this.xrlHead12.CanGrow = false;
            this.xrlHead12.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.xrlHead12.LocationFloat = new DevExpress.Utils.PointFloat(803.8195F, 9.999996F);
            this.xrlHead12.Name = "xrlHead12";
            this.xrlHead12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlHead12.SizeF = new System.Drawing.SizeF(54.1665F, 72.70836F);
            this.xrlHead12.StylePriority.UseFont = false;
            this.xrlHead12.StylePriority.UseTextAlignment = false;
            this.xrlHead12.Text = "age/perc";
            this.xrlHead12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
            // 
            // xrlHead8
            // 
            this.xrlHead8.CanGrow = false;
            this.xrlHead8.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.xrlHead8.LocationFloat = new DevExpress.Utils.PointFloat(559.375F, 9.999996F);
            this.xrlHead8.Name = "xrlHead8";
            this.xrlHead8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlHead8.SizeF = new System.Drawing.SizeF(54.16663F, 72.70836F);
            this.xrlHead8.StylePriority.UseFont = false;
            this.xrlHead8.StylePriority.UseTextAlignment = false;
            this.xrlHead8.Text = "age/perc";
            this.xrlHead8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
            // 
            // xrlHead2
            // 
            this.xrlHead2.CanGrow = false;
            this.xrlHead2.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.xrlHead2.LocationFloat = new DevExpress.Utils.PointFloat(192.7083F, 9.999996F);
            this.xrlHead2.Name = "xrlHead2";
            this.xrlHead2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlHead2.SizeF = new System.Drawing.SizeF(54.16669F, 72.70836F);
            this.xrlHead2.StylePriority.UseFont = false;
            this.xrlHead2.StylePriority.UseTextAlignment = false;
            this.xrlHead2.Text = "age/perc";
            this.xrlHead2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
            // 
            // xrlHead9
            // 
            this.xrlHead9.CanGrow = false;
            this.xrlHead9.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.xrlHead9.LocationFloat = new DevExpress.Utils.PointFloat(620.4861F, 9.999996F);
            this.xrlHead9.Name = "xrlHead9";
            this.xrlHead9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlHead9.SizeF = new System.Drawing.SizeF(54.16675F, 72.70836F);
            this.xrlHead9.StylePriority.UseFont = false;
            this.xrlHead9.StylePriority.UseTextAlignment = false;
            this.xrlHead9.Text = "age/perc";
            this.xrlHead9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
            // 
            // xrlHead10
            // 
            this.xrlHead10.CanGrow = false;
            this.xrlHead10.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.xrlHead10.LocationFloat = new DevExpress.Utils.PointFloat(681.5972F, 9.999996F);
            this.xrlHead10.Name = "xrlHead10";
            this.xrlHead10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlHead10.SizeF = new System.Drawing.SizeF(54.16681F, 72.70836F);
            this.xrlHead10.StylePriority.UseFont = false;
            this.xrlHead10.StylePriority.UseTextAlignment = false;
            this.xrlHead10.Text = "age/perc";
            this.xrlHead10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
            // 
            // xrlHead11
            // 
            this.xrlHead11.CanGrow = false;
            this.xrlHead11.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.xrlHead11.LocationFloat = new DevExpress.Utils.PointFloat(742.7085F, 9.999996F);
            this.xrlHead11.Name = "xrlHead11";
            this.xrlHead11.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlHead11.SizeF = new System.Drawing.SizeF(54.1665F, 72.70836F);
            this.xrlHead11.StylePriority.UseFont = false;
            this.xrlHead11.StylePriority.UseTextAlignment = false;
            this.xrlHead11.Text = "age/perc";
            this.xrlHead11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
            // 
            // xrlHead4
            // 
            this.xrlHead4.CanGrow = false;
            this.xrlHead4.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.xrlHead4.LocationFloat = new DevExpress.Utils.PointFloat(314.9305F, 9.999996F);
            this.xrlHead4.Name = "xrlHead4";
            this.xrlHead4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlHead4.SizeF = new System.Drawing.SizeF(54.16669F, 72.70836F);
            this.xrlHead4.StylePriority.UseFont = false;
            this.xrlHead4.StylePriority.UseTextAlignment = false;
            this.xrlHead4.Text = "age/perc";
            this.xrlHead4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
            // 
            // xrlHead5
            // 
            this.xrlHead5.CanGrow = false;
            this.xrlHead5.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.xrlHead5.LocationFloat = new DevExpress.Utils.PointFloat(376.0417F, 9.999996F);
            this.xrlHead5.Name = "xrlHead5";
            this.xrlHead5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlHead5.SizeF = new System.Drawing.SizeF(54.16672F, 72.70836F);
            this.xrlHead5.StylePriority.UseFont = false;
            this.xrlHead5.StylePriority.UseTextAlignment = false;
            this.xrlHead5.Text = "age/perc";
            this.xrlHead5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
            // 
            // xrlHead6
            // 
            this.xrlHead6.CanGrow = false;
            this.xrlHead6.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.xrlHead6.LocationFloat = new DevExpress.Utils.PointFloat(437.1528F, 9.999996F);
            this.xrlHead6.Name = "xrlHead6";
            this.xrlHead6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlHead6.SizeF = new System.Drawing.SizeF(54.16666F, 72.70836F);
            this.xrlHead6.StylePriority.UseFont = false;
            this.xrlHead6.StylePriority.UseTextAlignment = false;
            this.xrlHead6.Text = "age/perc";
            this.xrlHead6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
            // 
            // xrlHead7
            // 
            this.xrlHead7.CanGrow = false;
            this.xrlHead7.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.xrlHead7.LocationFloat = new DevExpress.Utils.PointFloat(498.2639F, 9.999996F);
            this.xrlHead7.Name = "xrlHead7";
            this.xrlHead7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlHead7.SizeF = new System.Drawing.SizeF(54.16666F, 72.70836F);
            this.xrlHead7.StylePriority.UseFont = false;
            this.xrlHead7.StylePriority.UseTextAlignment = false;
            this.xrlHead7.Text = "age/perc";
            this.xrlHead7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
            // 
            // xrlHead3
            // 
            this.xrlHead3.CanGrow = false;
            this.xrlHead3.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.xrlHead3.LocationFloat = new DevExpress.Utils.PointFloat(253.8194F, 9.999996F);
            this.xrlHead3.Name = "xrlHead3";
            this.xrlHead3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlHead3.SizeF = new System.Drawing.SizeF(54.16669F, 72.70836F);
            this.xrlHead3.StylePriority.UseFont = false;
            this.xrlHead3.StylePriority.UseTextAlignment = false;
            this.xrlHead3.Text = "age/perc";
            this.xrlHead3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
            // 
            // xrlHead0
            // 
            this.xrlHead0.CanGrow = false;
            this.xrlHead0.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.xrlHead0.LocationFloat = new DevExpress.Utils.PointFloat(70.48607F, 9.999996F);
            this.xrlHead0.Name = "xrlHead0";
            this.xrlHead0.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlHead0.SizeF = new System.Drawing.SizeF(54.16666F, 72.70836F);
            this.xrlHead0.StylePriority.UseFont = false;
            this.xrlHead0.StylePriority.UseTextAlignment = false;
            this.xrlHead0.Text = "2000 Females";
            this.xrlHead0.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
            // 
            // xrlHead1
            // 
            this.xrlHead1.CanGrow = false;
            this.xrlHead1.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.xrlHead1.LocationFloat = new DevExpress.Utils.PointFloat(131.5972F, 9.999996F);
            this.xrlHead1.Name = "xrlHead1";
            this.xrlHead1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrlHead1.SizeF = new System.Drawing.SizeF(54.16666F, 72.70836F);
            this.xrlHead1.StylePriority.UseFont = false;
            this.xrlHead1.StylePriority.UseTextAlignment = false;
            this.xrlHead1.Text = "2008 Males";
            this.xrlHead1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
            // 
            // xrLabel2
            // 
            this.xrLabel2.CanGrow = false;
            this.xrLabel2.Font = new System.Drawing.Font("Times New Roman", 8F);
            this.xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 9.999996F);
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel2.SizeF = new System.Drawing.SizeF(50F, 72.70836F);
            this.xrLabel2.StylePriority.UseFont = false;
            this.xrLabel2.StylePriority.UseTextAlignment = false;
            this.xrLabel2.Text = "Current Age";
            this.xrLabel2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
            // 
            // dxrBasic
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
