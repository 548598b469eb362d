/*
 * Charts male and female values, and their female-minus-male gap, across a range of birth-year
 * cohorts seen at one current age. The measure is chosen by radio button: percent surviving to a
 * target age, expected age at death, or age at a survival percentile. Setup wires every input to
 * Calculate, which rebuilds three PointF arrays from Data.Cohorts, sets them as the series data
 * sources, and resets axis ranges, titles and crosshair text. The Export Data handler reads those
 * arrays back by position, so it depends on the last Calculate. Series_Option ties each series'
 * visibility to its checkbox.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static Common.Utilities;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraPrinting;
using VALNODEX;

#endregion

namespace LTA
{
    /// <summary>
    /// Through IHasPrintableComponent the chart and its watermark title can be printed by outside
    /// code.
    /// </summary>
    public class usercontrol_LongGenderGap : UserControl, IHasPrintableComponent
    {
        /// <summary>
        /// The keys must match the series Names set in InitializeComponent.
        /// </summary>
        private readonly Dictionary<string, Series_Option> series = new Dictionary<string, Series_Option>();
        /// <summary>
        /// Set in Setup from the chart's diagram and used by Calculate for axis ranges and titles,
        /// so it is null until Setup has run.
        /// </summary>
        private XYDiagram xyd;

        private IContainer components;
        private integerupdownAge nudCurrentAge;
        private ChartControl dxChart;
        private Label label1;
        private integerupdownBirthYear nudCoh0;
        private Label label5;
        private integerupdownBirthYear nudCoh1;
        private Label label2;
        private CheckBox chkGap;
        private CheckBox chkFemales;
        private CheckBox chkMales;
        private CheckBox chkCalYear;
        private integerupdownAge nudSurvAge;
        private RadioButton optSurvAge;
        private GroupBox groupBox1;
        private RadioButton optSurvProb;
        private RadioButton optLE;
        private decimalupdownPercent nudSurvProb;
        private Button btnChartData;

        public usercontrol_LongGenderGap()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be called once after construction, because the constructor only builds the
        /// controls. Until this runs, xyd and the series map are empty, and Calculate would fail on
        /// them.
        /// </summary>
        public void Setup(int coh0, int coh1, int age_current, int age_survival, double prob_survival)
        {
            nudCoh0.Initialize(coh0, Calculate);
            nudCoh1.Initialize(coh1, Calculate);
            nudCurrentAge.Initialize(age_current, Calculate, false);
            nudSurvAge.Initialize(age_survival, Calculate, false);
            // Starts the survival age floor at the current age, before the chart state used by
            // Calculate exists.
            nudSurvAge.SetMinAgeNoRecalc(nudCurrentAge.Age);
            nudSurvProb.Initialize(prob_survival, Calculate);
            chkCalYear.CheckedChanged += (_s, _e) => Calculate();


            // The cast holds because InitializeComponent assigns an XYDiagram as the chart's
            // Diagram.
            xyd = (XYDiagram) dxChart.Diagram;
            series["Males"] = new Series_Option(dxChart.Series["Males"], chkMales);
            series["Females"] = new Series_Option(dxChart.Series["Females"], chkFemales);
            series["Gap"] = new Series_Option(dxChart.Series["Gap"], chkGap);


            Action<RadioButton> chkch = opt =>
            {
                // CheckedChanged fires on both the radio button being cleared and the one being
                // set, so this guard makes each switch recalculate once.
                if (!opt.Checked) return;
                nudSurvAge.Enabled = optSurvAge.Checked;
                nudSurvProb.Enabled = optSurvProb.Checked;
                Calculate();
            };
            optSurvAge.CheckedChanged += (_s, _e) => chkch(optSurvAge);
            optLE.CheckedChanged += (_s, _e) => chkch(optLE);
            optSurvProb.CheckedChanged += (_s, _e) => chkch(optSurvProb);
            // This must stay after the series map and xyd are filled, because it raises
            // CheckedChanged, which runs the first Calculate and sets which inputs are enabled.
            optLE.Checked = true;


            // This keeps the target survival age from going below the current age.
            nudCurrentAge.PreRecalcAgeChanged += (_s, new_age) => nudSurvAge.MinAge = new_age;


            // Builds one export row per cohort, from the values already plotted rather than from a
            // fresh calculation.
            btnChartData.Click += (_s, _e) =>
            {
                // Taking the min and max lets either spinner hold the earlier year.
                var range = new IntRange(Math.Min(nudCoh0.BirthYear, nudCoh1.BirthYear),
                    Math.Max(nudCoh0.BirthYear, nudCoh1.BirthYear));
                var birth_years = range.GetRangeValues().ToArray();
                int age = nudCurrentAge.Age;
                var ChartDataList = new List<dxrd_LongGenderGap>();
                for (int i = 0; i < birth_years.Count(); i++)
                {
                    var DataValue = new dxrd_LongGenderGap();
                    DataValue.BirthYear = birth_years[i];
                    // Someone born in 1950 who is aged 65 gives 2015.
                    DataValue.CalYearAtAge = DataValue.BirthYear + age;
                    // Point i is read by position. The arrays come from the last Calculate, which
                    // walks the same ascending range, so index i matches birth_years[i].
                    DataValue.val_Males = (series["Males"].s.DataSource as PointF[])[i].Y;
                    DataValue.val_Females = (series["Females"].s.DataSource as PointF[])[i].Y;
                    DataValue.val_Gap = (series["Gap"].s.DataSource as PointF[])[i].Y;
                    ChartDataList.Add(DataValue);
                }

                // The export's axis title follows the chosen measure, and gives an empty string
                // when fnc is -1.
                string XAxis_title = this.fnc == 0 ? "Probability (%) of Survival" :
                    this.fnc == 1 || this.fnc ==2 ? "Age (years)" : "";
                new dxrLongGenderGap().
                    LoadnShow(dxChart.Titles[0].Text, age, XAxis_title, ChartDataList);
            };
        }

        /// <summary>
        /// 0 is survival to age, 1 is expected age at death, 2 is age at a survival percentile, and
        /// -1 means no option is checked. The chart and the export title both branch on this value.
        /// </summary>
        private int fnc
        {
            get
            {
                if (optSurvAge.Checked) return 0;
                if (optLE.Checked) return 1;
                if (optSurvProb.Checked) return 2;
                return -1;
            }
        }

        /// <summary>
        /// Recomputes everything from the current control values on each call. The only state it
        /// leaves behind is what it overwrites: series data sources, crosshair patterns, axis
        /// ranges, and axis and chart titles.
        /// </summary>
        private void Calculate()
        {
            var coh_list = new IntRange(Math.Min(nudCoh0.BirthYear, nudCoh1.BirthYear),
                Math.Max(nudCoh0.BirthYear, nudCoh1.BirthYear));
            // The lookups take ages in months, so age 65 becomes 780. S is indexed by age_s in
            // months.
            int age_c = nudCurrentAge.Age*12, // current age in months
                age_s = nudSurvAge.Age*12, // survival age in months
                age = age_c/12; // current age in years
            // The whole-year survival age, as text for the crosshair and chart titles.
            string age_surv = (age_s/12).ToString();
            // A Percent of 50 becomes 0.5.
            double surv_prob = nudSurvProb.Percent/100.0;
            bool use_calYear = chkCalYear.Checked;


            // The same cohorts shifted by the current age: births 1950 to 1960 at age 65 give 2015
            // to 2025.
            var calyear_range = new IntRange(coh_list.first + age, coh_list.last + age);


            var males_data = new Dictionary<int, Base_Age_Month>();
            // Swapping the sexes flips the sign of the gap.
            coh_list.Foreach(coh => males_data[coh] = Data.Cohorts[coh][Sex.Male].Get_Base_Age_Month(age_c));
            var females_data = new Dictionary<int, Base_Age_Month>();
            coh_list.Foreach(coh => females_data[coh] = Data.Cohorts[coh][Sex.Female].Get_Base_Age_Month(age_c));


            // With the calendar-year option, X is birth year plus current age. Quantile returns
            // months, so /12 gives years: 1020 months is 85.
            Func<KeyValuePair<int, Base_Age_Month>, PointF> transform = kv => new PointF(
                use_calYear ? kv.Key + age : kv.Key,
                fnc == 0 ? (float) kv.Value.S[age_s]*100f :
                    fnc == 1 ? (float) kv.Value.Annual_Age.ex_age_years :
                        fnc == 2 ? (float) kv.Value.Quantile(surv_prob)/12 :
                            Single.NaN);

            var data_males = males_data.Select(kv => transform(kv)).ToArray();
            var data_females = females_data.Select(kv => transform(kv)).ToArray();
            // The gap is female minus male. Zip pairs by position, and both dictionaries are
            // filled in the same cohort order, so each pair is one birth year. Females 84.2 and
            // males 80.5 give a gap of 3.7.
            PointF[] data_gap = data_males.Zip(data_females, (m, f) => new PointF(m.X, f.Y - m.Y)).ToArray();

            // Assigning a new array replaces the plotted points. Each series reads the PointF X
            // and Y fields through the ArgumentDataMember and ValueDataMembers set in
            // InitializeComponent.
            series["Males"].s.DataSource = data_males;
            series["Females"].s.DataSource = data_females;
            series["Gap"].s.DataSource = data_gap;
            // The measure text changes with fnc, and fnc 0 names the target survival age in it.
            // The fallback string shows only when no option is checked.
            string males_crosshair =
                fnc == 0 ? "{S}: Survival probability to " + age_surv + " is {V:F2}%" :
                    fnc == 1 ? "{S}: Expected age at death is {V:F2}" :
                        fnc == 2 ? "{S}: Age at death for " + (surv_prob*100) + "% survival percentile is {V:F2}" :
                            "!!!!";
            // The sexes share one pattern, and {S} puts in the series name.
            series["Females"].CrosshairLabelPattern = males_crosshair;
            series["Males"].CrosshairLabelPattern = males_crosshair;
            // For survival probability the gap is in percentage points. For the two age measures
            // it is in years.
            series["Gap"].CrosshairLabelPattern = fnc == 0
                ? "Gap in Probability (percentage points): {V:F2}"
                : "Gap in Age (years): {V:F2}";


            if (use_calYear)
            {
                // The X range switches to calendar years so that it lines up with the shifted
                // point X values.
                xyd.AxisX.Range.SetInternalMinMaxValues(calyear_range.first, calyear_range.exclusiveEnd);
                // Gridlines are every 10 years once the range spans 10 or more, and every year
                // otherwise.
                xyd.AxisX.GridSpacing = calyear_range.spread >= 10 ? 10 : 1;
                xyd.AxisX.Title.Text = "Calendar Year at Age " + age;
            }
            else
            {
                // GridSpacing here uses spread >= 10, while the Y axis below uses a strict > 10.
                xyd.AxisX.Range.SetInternalMinMaxValues(coh_list.first, coh_list.exclusiveEnd);
                xyd.AxisX.GridSpacing = coh_list.spread >= 10 ? 10 : 1;
                xyd.AxisX.Title.Text = "Birth Year";
            }

            // Shared title suffix: age 65 with cohorts 1950 to 1960 gives " for 65 Year-Olds Born
            // from 1950 to 1960".
            string common_title =
                " for " + age +
                " Year-Olds Born from " +
                coh_list.first + " to " + coh_list.last;

            // Only the probability measure pins the Y axis to 0..100. Both age measures share the
            // age-based range in the else branch.
            if (fnc == 0)
            {
                // Probability
                xyd.AxisY.Range.SetInternalMinMaxValues(0, 100);
                xyd.AxisY.Title.Text = "Probability of Survival (%)";
                xyd.SecondaryAxesY[0].Title.Text = "Gap in Probability (percentage points)";
                dxChart.Titles[0].Text = "Probability of Survival to Age " + age_surv + common_title;
            }
            else
            {
                // The age axis runs from the current age up to Data.ages_years.exclusiveEnd.
                xyd.AxisY.Range.SetInternalMinMaxValues(age, Data.ages_years.exclusiveEnd);
                // Gridlines are every 10 years when more than ten years separate the current age
                // from the range end, and every year otherwise.
                xyd.AxisY.GridSpacing = (Data.ages_years.exclusiveEnd - age) > 10 ? 10 : 1;
                xyd.AxisY.Title.Text = "Age (years)";
                xyd.SecondaryAxesY[0].Title.Text = "Gap in Age (years)";
                // For fnc 2 the percentile goes back into the title as a percent, so 0.5 shows as
                // 50.
                dxChart.Titles[0].Text = fnc == 1 ?
                    "Expected Age at Death" + common_title :
                    "Age at Death for " + (surv_prob*100) + "% Survival Percentile" + common_title;
            }
        }

        #region IHasPrintableComponent Members

        /// <summary>
        /// Printing code gets the live chart itself, with whatever series and titles the last
        /// Calculate set.
        /// </summary>
        ChartControl IHasPrintableComponent.chart_to_print => dxChart;

        ChartTitle IHasPrintableComponent.Watermark
        {
            // Titles[0] is the main title that Calculate rewrites. The designer adds only that
            // title, so index 1 exists only after the setter has appended a watermark.
            get { return dxChart.Titles[1]; }
            set { dxChart.Titles.Add(value); }
        }

        #endregion

        /// <summary>
        /// Standard designer disposal of the components container, followed by the base control's
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It names the series Males, Females and Gap, which Setup looks up by
        /// name. It puts the Gap series on the secondary Y axis named Gap, so the gap has its own
        /// scale. It also starts the primary Y axis fixed at 0..100 until Calculate changes it.
        /// </summary>
        private void InitializeComponent()
        {
            XYDiagram xyDiagram1 = new XYDiagram();
            SecondaryAxisY secondaryAxisY1 = new SecondaryAxisY();
            RectangleGradientFillOptions rectangleGradientFillOptions1 = new RectangleGradientFillOptions();
            Series series1 = new Series();
            PointSeriesLabel pointSeriesLabel1 = new PointSeriesLabel();
            PointOptions pointOptions1 = new PointOptions();
            LineSeriesView lineSeriesView1 = new LineSeriesView();
            Series series2 = new Series();
            PointSeriesLabel pointSeriesLabel2 = new PointSeriesLabel();
            PointOptions pointOptions2 = new PointOptions();
            LineSeriesView lineSeriesView2 = new LineSeriesView();
            Series series3 = new Series();
            PointSeriesLabel pointSeriesLabel3 = new PointSeriesLabel();
            PointOptions pointOptions3 = new PointOptions();
            LineSeriesView lineSeriesView3 = new LineSeriesView();
            PointSeriesLabel pointSeriesLabel4 = new PointSeriesLabel();
            LineSeriesView lineSeriesView4 = new LineSeriesView();
            ChartTitle chartTitle1 = new ChartTitle();
            this.dxChart = new ChartControl();
            this.label1 = new Label();
            this.label5 = new Label();
            this.label2 = new Label();
            this.chkGap = new CheckBox();
            this.chkFemales = new CheckBox();
            this.chkMales = new CheckBox();
            this.chkCalYear = new CheckBox();
            this.optSurvAge = new RadioButton();
            this.groupBox1 = new GroupBox();
            this.nudSurvProb = new decimalupdownPercent();
            this.optLE = new RadioButton();
            this.optSurvProb = new RadioButton();
            this.nudSurvAge = new integerupdownAge();
            this.nudCoh1 = new integerupdownBirthYear();
            this.nudCoh0 = new integerupdownBirthYear();
            this.nudCurrentAge = new integerupdownAge();
            this.btnChartData = new Button();
            ((ISupportInitialize) this.dxChart).BeginInit();
            ((ISupportInitialize) xyDiagram1).BeginInit();
            ((ISupportInitialize) secondaryAxisY1).BeginInit();
            ((ISupportInitialize) series1).BeginInit();
            ((ISupportInitialize) pointSeriesLabel1).BeginInit();
            ((ISupportInitialize) lineSeriesView1).BeginInit();
            ((ISupportInitialize) series2).BeginInit();
            ((ISupportInitialize) pointSeriesLabel2).BeginInit();
            ((ISupportInitialize) lineSeriesView2).BeginInit();
            ((ISupportInitialize) series3).BeginInit();
            ((ISupportInitialize) pointSeriesLabel3).BeginInit();
            ((ISupportInitialize) lineSeriesView3).BeginInit();
            ((ISupportInitialize) pointSeriesLabel4).BeginInit();
            ((ISupportInitialize) lineSeriesView4).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dxChart
            // 
            this.dxChart.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            xyDiagram1.AxisX.GridSpacing = 5D;
            xyDiagram1.AxisX.GridSpacingAuto = false;
            xyDiagram1.AxisX.Range.ScrollingRange.SideMarginsEnabled = true;
            xyDiagram1.AxisX.Range.SideMarginsEnabled = true;
            xyDiagram1.AxisX.Tickmarks.MinorVisible = false;
            xyDiagram1.AxisX.Title.Font = new Font("Tahoma", 8F);
            xyDiagram1.AxisX.Title.Text = "Birth Year";
            xyDiagram1.AxisX.Title.Visible = true;
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisY.Range.Auto = false;
            xyDiagram1.AxisY.Range.MaxValueSerializable = "100";
            xyDiagram1.AxisY.Range.MinValueSerializable = "0";
            xyDiagram1.AxisY.Range.ScrollingRange.SideMarginsEnabled = true;
            xyDiagram1.AxisY.Range.SideMarginsEnabled = true;
            xyDiagram1.AxisY.Tickmarks.Length = 3;
            xyDiagram1.AxisY.Tickmarks.MinorVisible = false;
            xyDiagram1.AxisY.Title.Font = new Font("Tahoma", 8F);
            xyDiagram1.AxisY.Title.Text = "Probability of Survival (%)";
            xyDiagram1.AxisY.Title.Visible = true;
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram1.DefaultPane.BackColor = Color.Transparent;
            xyDiagram1.PaneDistance = 0;
            secondaryAxisY1.AxisID = 0;
            secondaryAxisY1.Name = "Gap";
            secondaryAxisY1.Range.ScrollingRange.SideMarginsEnabled = true;
            secondaryAxisY1.Range.SideMarginsEnabled = true;
            secondaryAxisY1.Title.Font = new Font("Tahoma", 8F);
            secondaryAxisY1.Title.Visible = true;
            secondaryAxisY1.VisibleInPanesSerializable = "-1";
            xyDiagram1.SecondaryAxesY.AddRange(new SecondaryAxisY[] {secondaryAxisY1});
            this.dxChart.Diagram = xyDiagram1;
            this.dxChart.EmptyChartText.Text = "No selections.";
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
            this.dxChart.Location = new Point(3, 115);
            this.dxChart.Name = "dxChart";
            this.dxChart.OptionsPrint.ImageFormat = DevExpress.XtraCharts.Printing.PrintImageFormat.Metafile;
            this.dxChart.OptionsPrint.SizeMode = DevExpress.XtraCharts.Printing.PrintSizeMode.Stretch;
            series1.ArgumentDataMember = "X";
            series1.ArgumentScaleType = ScaleType.Numerical;
            series1.CrosshairEnabled = DefaultBoolean.True;
            pointSeriesLabel1.LineVisible = true;
            series1.Label = pointSeriesLabel1;
            pointOptions1.PointView = PointView.SeriesName;
            series1.LegendPointOptions = pointOptions1;
            series1.Name = "Males";
            series1.SynchronizePointOptions = false;
            series1.ToolTipEnabled = DefaultBoolean.False;
            series1.ValueDataMembersSerializable = "Y";
            lineSeriesView1.Color = Color.FromArgb(0, 0, 192);
            lineSeriesView1.MarkerVisibility = DefaultBoolean.False;
            series1.View = lineSeriesView1;
            series2.ArgumentDataMember = "X";
            series2.ArgumentScaleType = ScaleType.Numerical;
            series2.CrosshairEnabled = DefaultBoolean.True;
            pointSeriesLabel2.LineVisible = true;
            series2.Label = pointSeriesLabel2;
            pointOptions2.PointView = PointView.SeriesName;
            series2.LegendPointOptions = pointOptions2;
            series2.Name = "Females";
            series2.SynchronizePointOptions = false;
            series2.ToolTipEnabled = DefaultBoolean.False;
            series2.ValueDataMembersSerializable = "Y";
            lineSeriesView2.Color = Color.FromArgb(192, 0, 0);
            lineSeriesView2.MarkerVisibility = DefaultBoolean.False;
            series2.View = lineSeriesView2;
            series3.ArgumentDataMember = "X";
            series3.ArgumentScaleType = ScaleType.Numerical;
            series3.CrosshairEnabled = DefaultBoolean.True;
            pointSeriesLabel3.LineVisible = true;
            series3.Label = pointSeriesLabel3;
            pointOptions3.PointView = PointView.SeriesName;
            series3.LegendPointOptions = pointOptions3;
            series3.LegendText = "Gender Gap";
            series3.Name = "Gap";
            series3.SynchronizePointOptions = false;
            series3.ToolTipEnabled = DefaultBoolean.False;
            series3.ValueDataMembersSerializable = "Y";
            lineSeriesView3.AxisYName = "Gap";
            lineSeriesView3.Color = Color.FromArgb(0, 0, 0);
            lineSeriesView3.LineStyle.DashStyle = DashStyle.Dot;
            lineSeriesView3.MarkerVisibility = DefaultBoolean.False;
            series3.View = lineSeriesView3;
            this.dxChart.SeriesSerializable = new Series[] {series1, series2, series3};
            pointSeriesLabel4.LineVisible = true;
            this.dxChart.SeriesTemplate.Label = pointSeriesLabel4;
            this.dxChart.SeriesTemplate.View = lineSeriesView4;
            this.dxChart.Size = new Size(849, 531);
            this.dxChart.TabIndex = 11;
            this.dxChart.TabStop = false;
            chartTitle1.Alignment = StringAlignment.Near;
            chartTitle1.Font = new Font("Tahoma", 11F);
            this.dxChart.Titles.AddRange(new ChartTitle[] {chartTitle1});
            this.dxChart.ToolTipOptions.ShowForSeries = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(22, 44);
            this.label1.Name = "label1";
            this.label1.Size = new Size(29, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Age:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(5, 18);
            this.label5.Name = "label5";
            this.label5.Size = new Size(46, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Cohorts:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(110, 18);
            this.label2.Name = "label2";
            this.label2.Size = new Size(16, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "to";
            // 
            // chkGap
            // 
            this.chkGap.AutoSize = true;
            this.chkGap.Checked = true;
            this.chkGap.CheckState = CheckState.Checked;
            this.chkGap.Location = new Point(704, 66);
            this.chkGap.Name = "chkGap";
            this.chkGap.Size = new Size(82, 17);
            this.chkGap.TabIndex = 10;
            this.chkGap.Text = "Gender gap";
            this.chkGap.UseVisualStyleBackColor = true;
            // 
            // chkFemales
            // 
            this.chkFemales.AutoSize = true;
            this.chkFemales.Checked = true;
            this.chkFemales.CheckState = CheckState.Checked;
            this.chkFemales.Location = new Point(704, 43);
            this.chkFemales.Name = "chkFemales";
            this.chkFemales.Size = new Size(65, 17);
            this.chkFemales.TabIndex = 9;
            this.chkFemales.Text = "Females";
            this.chkFemales.UseVisualStyleBackColor = true;
            // 
            // chkMales
            // 
            this.chkMales.AutoSize = true;
            this.chkMales.Checked = true;
            this.chkMales.CheckState = CheckState.Checked;
            this.chkMales.Location = new Point(704, 20);
            this.chkMales.Name = "chkMales";
            this.chkMales.Size = new Size(54, 17);
            this.chkMales.TabIndex = 8;
            this.chkMales.Text = "Males";
            this.chkMales.UseVisualStyleBackColor = true;
            // 
            // chkCalYear
            // 
            this.chkCalYear.AutoSize = true;
            this.chkCalYear.Location = new Point(188, 17);
            this.chkCalYear.Name = "chkCalYear";
            this.chkCalYear.Size = new Size(128, 17);
            this.chkCalYear.TabIndex = 4;
            this.chkCalYear.Text = "Plot by Calendar Year";
            this.chkCalYear.UseVisualStyleBackColor = true;
            // 
            // optSurvAge
            // 
            this.optSurvAge.AutoSize = true;
            this.optSurvAge.Location = new Point(6, 19);
            this.optSurvAge.Name = "optSurvAge";
            this.optSurvAge.Size = new Size(166, 17);
            this.optSurvAge.TabIndex = 0;
            this.optSurvAge.TabStop = true;
            this.optSurvAge.Text = "Probability of surviving to age:";
            this.optSurvAge.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.nudSurvProb);
            this.groupBox1.Controls.Add(this.optLE);
            this.groupBox1.Controls.Add(this.optSurvProb);
            this.groupBox1.Controls.Add(this.optSurvAge);
            this.groupBox1.Controls.Add(this.nudSurvAge);
            this.groupBox1.Location = new Point(346, 17);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(322, 92);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Select function to plot";
            // 
            // nudSurvProb
            // 
            this.nudSurvProb.Decimal_Places = 6;
            this.nudSurvProb.Increment = new decimal(new int[] {1, 0, 0, 0});
            this.nudSurvProb.Location = new Point(204, 64);
            this.nudSurvProb.Margin = new Padding(4, 5, 4, 5);
            this.nudSurvProb.Name = "nudSurvProb";
            this.nudSurvProb.Percent = 100D;
            this.nudSurvProb.Size = new Size(78, 20);
            this.nudSurvProb.TabIndex = 4;
            // 
            // optLE
            // 
            this.optLE.AutoSize = true;
            this.optLE.Location = new Point(6, 44);
            this.optLE.Name = "optLE";
            this.optLE.Size = new Size(133, 17);
            this.optLE.TabIndex = 2;
            this.optLE.Text = "Expected age at death";
            this.optLE.UseVisualStyleBackColor = true;
            // 
            // optSurvProb
            // 
            this.optSurvProb.AutoSize = true;
            this.optSurvProb.Location = new Point(6, 67);
            this.optSurvProb.Name = "optSurvProb";
            this.optSurvProb.Size = new Size(192, 17);
            this.optSurvProb.TabIndex = 3;
            this.optSurvProb.Text = "Age at death for survival percentile:";
            this.optSurvProb.UseVisualStyleBackColor = true;
            // 
            // nudSurvAge
            // 
            this.nudSurvAge.Age = 100;
            this.nudSurvAge.Location = new Point(178, 17);
            this.nudSurvAge.Margin = new Padding(4, 5, 4, 5);
            this.nudSurvAge.MaxAge = 100;
            this.nudSurvAge.MinAge = 0;
            this.nudSurvAge.Name = "nudSurvAge";
            this.nudSurvAge.Size = new Size(41, 20);
            this.nudSurvAge.TabIndex = 1;
            // 
            // nudCoh1
            // 
            this.nudCoh1.BirthYear = 1000;
            this.nudCoh1.Location = new Point(129, 14);
            this.nudCoh1.Margin = new Padding(4, 5, 4, 5);
            this.nudCoh1.Name = "nudCoh1";
            this.nudCoh1.Size = new Size(50, 20);
            this.nudCoh1.TabIndex = 3;
            // 
            // nudCoh0
            // 
            this.nudCoh0.BirthYear = 1000;
            this.nudCoh0.Location = new Point(57, 14);
            this.nudCoh0.Margin = new Padding(4, 5, 4, 5);
            this.nudCoh0.Name = "nudCoh0";
            this.nudCoh0.Size = new Size(50, 20);
            this.nudCoh0.TabIndex = 1;
            // 
            // nudCurrentAge
            // 
            this.nudCurrentAge.Age = 100;
            this.nudCurrentAge.Location = new Point(57, 40);
            this.nudCurrentAge.Margin = new Padding(4, 5, 4, 5);
            this.nudCurrentAge.MaxAge = 100;
            this.nudCurrentAge.MinAge = 0;
            this.nudCurrentAge.Name = "nudCurrentAge";
            this.nudCurrentAge.Size = new Size(41, 20);
            this.nudCurrentAge.TabIndex = 6;
            // 
            // btnChartData
            // 
            this.btnChartData.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnChartData.Location = new Point(761, 81);
            this.btnChartData.Name = "btnChartData";
            this.btnChartData.Size = new Size(91, 27);
            this.btnChartData.TabIndex = 30;
            this.btnChartData.Text = "Export Data";
            this.btnChartData.UseVisualStyleBackColor = true;
            // 
            // usercontrol_LongGenderGap
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.btnChartData);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.chkCalYear);
            this.Controls.Add(this.chkGap);
            this.Controls.Add(this.chkFemales);
            this.Controls.Add(this.chkMales);
            this.Controls.Add(this.nudCoh1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nudCoh0);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dxChart);
            this.Controls.Add(this.nudCurrentAge);
            this.Name = "usercontrol_LongGenderGap";
            this.Size = new Size(855, 649);
            ((ISupportInitialize) secondaryAxisY1).EndInit();
            ((ISupportInitialize) xyDiagram1).EndInit();
            ((ISupportInitialize) pointSeriesLabel1).EndInit();
            ((ISupportInitialize) lineSeriesView1).EndInit();
            ((ISupportInitialize) series1).EndInit();
            ((ISupportInitialize) pointSeriesLabel2).EndInit();
            ((ISupportInitialize) lineSeriesView2).EndInit();
            ((ISupportInitialize) series2).EndInit();
            ((ISupportInitialize) pointSeriesLabel3).EndInit();
            ((ISupportInitialize) lineSeriesView3).EndInit();
            ((ISupportInitialize) series3).EndInit();
            ((ISupportInitialize) pointSeriesLabel4).EndInit();
            ((ISupportInitialize) lineSeriesView4).EndInit();
            ((ISupportInitialize) this.dxChart).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Pairs a chart series with the checkbox that shows or hides it.
        /// </summary>
        private class Series_Option
        {
            /// <summary>
            /// The chart series this option controls. Calculate sets its DataSource, and the export
            /// handler reads it back.
            /// </summary>
            public Series s;
            /// <summary>
            /// The checkbox whose Checked state sets the series' Visible flag.
            /// </summary>
            public CheckBox chk;

            /// <summary>
            /// The handler stays attached for the checkbox's lifetime. Setup builds one option per
            /// series, so each checkbox drives exactly one series.
            /// </summary>
            public Series_Option(Series s, CheckBox chk)
            {
                this.s = s;
                this.chk = chk;
                // Visibility is synced at construction and on every later toggle.
                this.s.Visible = this.chk.Checked;
                this.chk.CheckedChanged += (_s, _e) => this.s.Visible = this.chk.Checked;
            }

            /// <summary>
            /// Passes straight through to the series, so Calculate can set crosshair text through
            /// the map without reaching into the series.
            /// </summary>
            public string CrosshairLabelPattern
            {
                set { this.s.CrosshairLabelPattern = value; }
                get { return this.s.CrosshairLabelPattern; }
            }
        }
    }
}
