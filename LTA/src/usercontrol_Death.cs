/*
 * Shows, for one birth cohort chosen by year and sex, how likely death is before, within and after
 * an inclusive age range for each checked current age. The results appear both as a tab-separated
 * table and as one step-area chart series per age. Setup hands CalculateDeathProbs to each input
 * and calls it once, and that method rebuilds the whole text and every non-template series on each
 * call. The series "template" and the constant lines "age_range_lo" and "age_range_hi" are created
 * in InitializeComponent and found later by those names. Printing code reaches the chart and an
 * added watermark title through IHasPrintableComponent.
 */
using Common;
using DevExpress.XtraCharts;
using VALNODEX;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static Common.Utilities;

namespace LTA
{
    public class usercontrol_Death : UserControl, IHasPrintableComponent
    {
        private IContainer components;
        private ChartControl dxChart;
        private TextBox txtAgeRangeProbs;
        private Label label11;
        private DevExpress.XtraEditors.CheckedListBoxControl lstBaseAges;
        private Label label6;
        private Label label5;
        private integerupdownBirthYear nudBirthYear;
        private domainupdownSex dudSex;
        private integerupdownAge nudAge0;
        private integerupdownAge nudAge1;
        private Label label1;
        private Label label2;

        public usercontrol_Death () { InitializeComponent(); }

        /// <summary>
        /// Order matters: ItemCheck is hooked only after the base age is checked, so filling the
        /// list causes no recalculation, and the single explicit call at the end draws the first
        /// result.
        /// </summary>
        public void Setup(int birthyear, int sex, int base_age, int age0, int age1)
        {
            // Each input control is handed CalculateDeathProbs, the one routine that rebuilds both
            // the table and the chart.
            nudBirthYear.Initialize(birthyear, CalculateDeathProbs);
            dudSex.Initialize(sex, CalculateDeathProbs);
            nudAge0.Initialize(age0, CalculateDeathProbs, false);
            nudAge1.Initialize(age1, CalculateDeathProbs, false);
            Data.ages_years.Foreach(age => lstBaseAges.Items.Add(age));
            // The item index is taken as the age here and in CheckedIndices below, so item i must
            // hold age i.
            lstBaseAges.Items[base_age].CheckState = CheckState.Checked;
            lstBaseAges.ItemCheck += (_s, _e) => CalculateDeathProbs();

            CalculateDeathProbs();
        }

        /// <summary>
        /// Each run replaces the text box content and the per-age chart series instead of adding to
        /// them, so repeated calls from input changes never pile up output.
        /// </summary>
        private void CalculateDeathProbs ()
        {
            // Cohorts are looked up by birth year first and then by sex.
            var coh = Data.Cohorts [nudBirthYear.BirthYear] [dudSex.Sex];
            // Sorting puts the table rows and chart series in ascending age, whatever order the
            // boxes were checked in.
            var ages = lstBaseAges.CheckedIndices.Cast<int>().
                OrderBy(age => age).ToArray();
            // Min and max let the two age boxes be set in either order; the range is inclusive at
            // both ends.
            var age_range_years = new IntRange (
                Math.Min (nudAge0.Age, nudAge1.Age),
                Math.Max (nudAge0.Age, nudAge1.Age));

            const string tab = "\t";
            // Assigning rather than appending clears the previous table.
            txtAgeRangeProbs.Text = "Probabilities (%) of ranges of age-at-death (D) for selected current ages:" + CRLF(2);
            
            // The second column is 100 minus the third and the fourth is 100 minus the fifth;
            // survival of 0.9 to the range start gives 10.00 and 90.00.
            txtAgeRangeProbs.Text += "Age" + tab + "D<" + age_range_years.first + tab +
                "D" + GreaterOrEqual + age_range_years.first + tab + "D" + LessOrEqual + age_range_years.last + tab +
                "D>" + age_range_years.last + tab + age_range_years.first + LessOrEqual + "D" + LessOrEqual + age_range_years.last +
                "\r\n-------------------------------------------------------------------------------------------------------\r\n";

            ages.ForEach(age =>
            {
                // Cohort entries are indexed by month of age, so age 65 reads entry 780.
                var base_age_m = coh [age * 12];
                // Integer division turns month keys into whole years, so all twelve months of each
                // year in the range are counted.
                var p_ge_age0_and_lt_age1 = base_age_m.D.Where(kv => age_range_years.IsInRange(kv.Key / 12)).
                                                                Sum(kv => kv.Value);
                // A range starting before the current age is already reached, so that survival is
                // certain.
                var p_ge_age0 = (age_range_years.first < age ? 1 : base_age_m.S [age_range_years.first * 12]);
                // Using last + 1 gives survival past the inclusive range; for 60–70 it reads month
                // 852.
                var p_ge_age1 = (age_range_years.last + 1 < age ? 1 : base_age_m.S [(age_range_years.last + 1) * 12]);

                // Scaling waits until all three values are read, because the lookups and the
                // certain-survival value of 1 are on a 0 to 1 scale.
                p_ge_age0_and_lt_age1 *= 100;
                p_ge_age0 *= 100; p_ge_age1 *= 100;
                txtAgeRangeProbs.Text += age.ToString() + tab + (100 - p_ge_age0).ToString ("#0.00") + tab +
                    p_ge_age0.ToString ("#0.00") + tab + (100 - p_ge_age1).ToString ("#0.00") + tab +
                    p_ge_age1.ToString ("#0.00") + tab + p_ge_age0_and_lt_age1.ToString ("#0.00") + tab + "\r\n";
            });

            // The template stays in the chart as the source for each age's series and is hidden
            // again after cloning.
            var s0 = dxChart.Series ["template"];
            s0.Visible = true;

            // The list is copied before removal, because removing from the series collection while
            // enumerating it would fail.
            var graph_series_to_remove = dxChart.Series.Cast<Series>().
                                             Where(s => s.Name != "template").ToList();
            graph_series_to_remove.ForEach(s => dxChart.Series.Remove(s));

            XYDiagram d = (XYDiagram)dxChart.Diagram;
            var axis_constant_lines = d.AxisX.ConstantLines;
            // These names must match the ones given to the constant lines in InitializeComponent.
            var clAgeRangeLeft = axis_constant_lines.GetConstantLineByName("age_range_lo");
            var clAgeRangeRight = axis_constant_lines.GetConstantLineByName("age_range_hi");

            ages.ForEach(age =>
            {
                var graph_series = (Series)s0.Clone();
                // The template's X and Y data members pick each point's argument and value from
                // the D_annual entries.
                graph_series.DataSource = coh [age * 12].D_annual;
                graph_series.Name = "Age " + age;
                graph_series.View.Color = Color.Empty; // uses a default from color palette
                dxChart.Series.Add(graph_series);
            });

            s0.Visible = false;

            // Returns before ages.Min(), which throws on an empty array.
            if (ages.Length == 0) return;

            // The axis starts at the youngest checked age and ends at the end of the age list, so
            // ages below that are not drawn.
            d.AxisX.Range.SetInternalMinMaxValues(ages.Min(), Data.ages_years.exclusiveEnd);
            // Grid lines fall every year when the youngest checked age is 110 or more, for example
            // 112, and every five years otherwise.
            d.AxisX.GridSpacing = (ages.Min() >= 110 ? 1 : 5);
            clAgeRangeLeft.AxisValue = age_range_years.first;
            // Placed at last + 1 so the line marks the end of the last included year.
            clAgeRangeRight.AxisValue = age_range_years.last + 1;

            dxChart.Titles [0].Text = "Distribution of Death Ages for " + Sex.Displays(coh.sex) +
                " Born in " + coh.birthyear + " at various Current Ages.";
            dxChart.Titles [1].Text = "Area under each curve represents 100% probability of death. " +
                "The age range for comparison is between the two vertical lines.";
        }

        ChartControl IHasPrintableComponent.chart_to_print => dxChart;

        ChartTitle IHasPrintableComponent.Watermark
        {
            // Titles 0 and 1 come from the designer, so index 2 is the first title added through
            // the setter.
            get { return dxChart.Titles [2]; }
            // Each assignment appends another title, but the getter keeps returning the first one
            // appended.
            set { dxChart.Titles.Add(value); }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base call disposes the child controls added in InitializeComponent.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Renaming the series "template" or either constant line here breaks the lookups by name
        /// in CalculateDeathProbs.
        /// </summary>
        private void InitializeComponent()
        {
            XYDiagram xyDiagram1 = new XYDiagram();
            ConstantLine constantLine1 = new ConstantLine();
            ConstantLine constantLine2 = new ConstantLine();
            RectangleGradientFillOptions rectangleGradientFillOptions1 = new RectangleGradientFillOptions();
            Series series1 = new Series();
            PointSeriesLabel pointSeriesLabel1 = new PointSeriesLabel();
            PointOptions pointOptions1 = new PointOptions();
            StepAreaSeriesView stepAreaSeriesView1 = new StepAreaSeriesView();
            PointSeriesLabel pointSeriesLabel2 = new PointSeriesLabel();
            StepAreaSeriesView stepAreaSeriesView2 = new StepAreaSeriesView();
            ChartTitle chartTitle1 = new ChartTitle();
            ChartTitle chartTitle2 = new ChartTitle();
            this.dxChart = new ChartControl();
            this.txtAgeRangeProbs = new TextBox();
            this.label11 = new Label();
            this.lstBaseAges = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.label6 = new Label();
            this.label5 = new Label();
            this.label1 = new Label();
            this.nudAge1 = new integerupdownAge();
            this.nudAge0 = new integerupdownAge();
            this.dudSex = new domainupdownSex();
            this.nudBirthYear = new integerupdownBirthYear();
            this.label2 = new Label();
            ((ISupportInitialize)(this.dxChart)).BeginInit();
            ((ISupportInitialize)(xyDiagram1)).BeginInit();
            ((ISupportInitialize)(series1)).BeginInit();
            ((ISupportInitialize)(pointSeriesLabel1)).BeginInit();
            ((ISupportInitialize)(stepAreaSeriesView1)).BeginInit();
            ((ISupportInitialize)(pointSeriesLabel2)).BeginInit();
            ((ISupportInitialize)(stepAreaSeriesView2)).BeginInit();
            ((ISupportInitialize)(this.lstBaseAges)).BeginInit();
            this.SuspendLayout();
            // 
            // dxChart
            // 
            this.dxChart.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            constantLine1.AxisValueSerializable = "1";
            constantLine1.Color = Color.FromArgb(0, 0, 0);
            constantLine1.LineStyle.DashStyle = DashStyle.Dot;
            constantLine1.Name = "age_range_lo";
            constantLine1.ShowInLegend = false;
            constantLine1.Title.Visible = false;
            constantLine2.AxisValueSerializable = "1";
            constantLine2.Color = Color.FromArgb(0, 0, 0);
            constantLine2.LineStyle.DashStyle = DashStyle.Dot;
            constantLine2.Name = "age_range_hi";
            constantLine2.ShowInLegend = false;
            constantLine2.Title.Visible = false;
            xyDiagram1.AxisX.ConstantLines.AddRange(new ConstantLine[] { constantLine1, constantLine2 });
            xyDiagram1.AxisX.GridSpacing = 5D;
            xyDiagram1.AxisX.GridSpacingAuto = false;
            xyDiagram1.AxisX.Range.ScrollingRange.SideMarginsEnabled = false;
            xyDiagram1.AxisX.Range.SideMarginsEnabled = false;
            xyDiagram1.AxisX.Tickmarks.MinorVisible = false;
            xyDiagram1.AxisX.Title.Font = new Font("Tahoma", 8F);
            xyDiagram1.AxisX.Title.Text = "Age";
            xyDiagram1.AxisX.Title.Visible = true;
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisY.GridLines.Visible = false;
            xyDiagram1.AxisY.NumericOptions.Format = NumericFormat.Percent;
            xyDiagram1.AxisY.Range.ScrollingRange.SideMarginsEnabled = true;
            xyDiagram1.AxisY.Range.SideMarginsEnabled = true;
            xyDiagram1.AxisY.Tickmarks.MinorVisible = false;
            xyDiagram1.AxisY.Tickmarks.Visible = false;
            xyDiagram1.AxisY.Title.Font = new Font("Tahoma", 8F);
            xyDiagram1.AxisY.Title.Text = "Probability of Death During Age";
            xyDiagram1.AxisY.Title.Visible = true;
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram1.DefaultPane.BackColor = Color.Transparent;
            this.dxChart.Diagram = xyDiagram1;
            this.dxChart.EmptyChartText.Text = "Make an age selection.";
            this.dxChart.FillStyle.FillMode = FillMode.Gradient;
            rectangleGradientFillOptions1.Color2 = Color.LightSkyBlue;
            rectangleGradientFillOptions1.GradientMode = RectangleGradientMode.BottomToTop;
            this.dxChart.FillStyle.Options = rectangleGradientFillOptions1;
            this.dxChart.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Right;
            this.dxChart.Legend.AlignmentVertical = LegendAlignmentVertical.TopOutside;
            this.dxChart.Legend.BackColor = Color.Transparent;
            this.dxChart.Legend.Border.Visible = false;
            this.dxChart.Legend.Direction = LegendDirection.LeftToRight;
            this.dxChart.Legend.EquallySpacedItems = false;
            this.dxChart.Legend.MarkerSize = new Size(20, 20);
            this.dxChart.Location = new Point(531, 0);
            this.dxChart.Margin = new Padding(4, 5, 4, 5);
            this.dxChart.Name = "dxChart";
            this.dxChart.OptionsPrint.ImageFormat = DevExpress.XtraCharts.Printing.PrintImageFormat.Metafile;
            this.dxChart.OptionsPrint.SizeMode = DevExpress.XtraCharts.Printing.PrintSizeMode.Stretch;
            series1.ArgumentDataMember = "X";
            series1.ArgumentScaleType = ScaleType.Numerical;
            series1.CrosshairEnabled = DevExpress.Utils.DefaultBoolean.True;
            series1.CrosshairLabelPattern = "{S}: Prob of death at {A:F0} = {V:P4}\r\n";
            pointSeriesLabel1.LineVisible = true;
            series1.Label = pointSeriesLabel1;
            pointOptions1.PointView = PointView.SeriesName;
            series1.LegendPointOptions = pointOptions1;
            series1.Name = "template";
            series1.SynchronizePointOptions = false;
            series1.ToolTipEnabled = DevExpress.Utils.DefaultBoolean.False;
            series1.ValueDataMembersSerializable = "Y";
            stepAreaSeriesView1.Border.Color = Color.Black;
            stepAreaSeriesView1.Color = Color.FromArgb(105, 255, 0, 0);
            stepAreaSeriesView1.MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
            stepAreaSeriesView1.Transparency = ((byte)(150));
            series1.View = stepAreaSeriesView1;
            this.dxChart.SeriesSerializable = new Series[] { series1 };
            pointSeriesLabel2.LineVisible = true;
            this.dxChart.SeriesTemplate.Label = pointSeriesLabel2;
            this.dxChart.SeriesTemplate.View = stepAreaSeriesView2;
            this.dxChart.Size = new Size(867, 1212);
            this.dxChart.TabIndex = 10;
            this.dxChart.TabStop = false;
            chartTitle1.Alignment = StringAlignment.Near;
            chartTitle1.Font = new Font("Tahoma", 11F);
            chartTitle2.Alignment = StringAlignment.Near;
            chartTitle2.Font = new Font("Tahoma", 8F);
            chartTitle2.Text = "Area under the curve represents 100% probability.";
            chartTitle2.WordWrap = true;
            this.dxChart.Titles.AddRange(new ChartTitle[] { chartTitle1, chartTitle2 });
            this.dxChart.ToolTipOptions.ShowForSeries = true;
            // 
            // txtAgeRangeProbs
            // 
            this.txtAgeRangeProbs.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.txtAgeRangeProbs.BorderStyle = BorderStyle.FixedSingle;
            this.txtAgeRangeProbs.Location = new Point(6, 540);
            this.txtAgeRangeProbs.Margin = new Padding(4, 5, 4, 5);
            this.txtAgeRangeProbs.Multiline = true;
            this.txtAgeRangeProbs.Name = "txtAgeRangeProbs";
            this.txtAgeRangeProbs.ReadOnly = true;
            this.txtAgeRangeProbs.Size = new Size(515, 671);
            this.txtAgeRangeProbs.TabIndex = 9;
            this.txtAgeRangeProbs.TabStop = false;
            // 
            // label11
            // 
            this.label11.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.label11.AutoSize = true;
            this.label11.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new Point(7, 504);
            this.label11.Margin = new Padding(4, 0, 4, 0);
            this.label11.Name = "label11";
            this.label11.Size = new Size(253, 20);
            this.label11.TabIndex = 5;
            this.label11.Text = "Age range to compare, inclusive:";
            this.label11.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lstBaseAges
            // 
            this.lstBaseAges.Location = new Point(8, 81);
            this.lstBaseAges.Margin = new Padding(4, 5, 4, 5);
            this.lstBaseAges.MultiColumn = true;
            this.lstBaseAges.Name = "lstBaseAges";
            this.lstBaseAges.SelectionMode = SelectionMode.MultiSimple;
            this.lstBaseAges.Size = new Size(515, 398);
            this.lstBaseAges.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(215, 17);
            this.label6.Margin = new Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new Size(40, 20);
            this.label6.TabIndex = 2;
            this.label6.Text = "Sex:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(7, 17);
            this.label5.Margin = new Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new Size(83, 20);
            this.label5.TabIndex = 0;
            this.label5.Text = "Year born:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(342, 504);
            this.label1.Margin = new Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(23, 20);
            this.label1.TabIndex = 7;
            this.label1.Text = "to";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // nudAge1
            // 
            this.nudAge1.Age = 100;
            this.nudAge1.Location = new Point(375, 501);
            this.nudAge1.Margin = new Padding(6, 8, 6, 8);
            this.nudAge1.MaxAge = 100;
            this.nudAge1.MinAge = 0;
            this.nudAge1.Name = "nudAge1";
            this.nudAge1.Size = new Size(62, 26);
            this.nudAge1.TabIndex = 8;
            // 
            // nudAge0
            // 
            this.nudAge0.Age = 100;
            this.nudAge0.Location = new Point(270, 501);
            this.nudAge0.Margin = new Padding(6, 8, 6, 8);
            this.nudAge0.MaxAge = 100;
            this.nudAge0.MinAge = 0;
            this.nudAge0.Name = "nudAge0";
            this.nudAge0.Size = new Size(62, 26);
            this.nudAge0.TabIndex = 6;
            // 
            // dudSex
            // 
            this.dudSex.Location = new Point(265, 14);
            this.dudSex.Margin = new Padding(6, 8, 6, 8);
            this.dudSex.Name = "dudSex";
            this.dudSex.Sex = -1;
            this.dudSex.Size = new Size(84, 26);
            this.dudSex.TabIndex = 3;
            // 
            // nudBirthYear
            // 
            this.nudBirthYear.BirthYear = 1000;
            this.nudBirthYear.Location = new Point(100, 14);
            this.nudBirthYear.Margin = new Padding(6, 8, 6, 8);
            this.nudBirthYear.Name = "nudBirthYear";
            this.nudBirthYear.Size = new Size(75, 26);
            this.nudBirthYear.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(4, 56);
            this.label2.Margin = new Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(147, 20);
            this.label2.TabIndex = 11;
            this.label2.Text = "Select current ages";
            // 
            // usercontrol_Death
            // 
            this.AutoScaleDimensions = new SizeF(9F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.nudAge1);
            this.Controls.Add(this.nudAge0);
            this.Controls.Add(this.dudSex);
            this.Controls.Add(this.nudBirthYear);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.dxChart);
            this.Controls.Add(this.txtAgeRangeProbs);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.lstBaseAges);
            this.Margin = new Padding(4, 5, 4, 5);
            this.Name = "usercontrol_Death";
            this.Size = new Size(1398, 1217);
            ((ISupportInitialize)(xyDiagram1)).EndInit();
            ((ISupportInitialize)(pointSeriesLabel1)).EndInit();
            ((ISupportInitialize)(stepAreaSeriesView1)).EndInit();
            ((ISupportInitialize)(series1)).EndInit();
            ((ISupportInitialize)(pointSeriesLabel2)).EndInit();
            ((ISupportInitialize)(stepAreaSeriesView2)).EndInit();
            ((ISupportInitialize)(this.dxChart)).EndInit();
            ((ISupportInitialize)(this.lstBaseAges)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
