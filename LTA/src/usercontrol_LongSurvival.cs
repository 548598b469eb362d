/*
 * Draws survival results for a range of birth-year cohorts on one chart, in one of two modes
 * picked by radio buttons. Setup wires every spinner and the calendar-year checkbox to Calculate.
 * Calculate reads the cohort range, sex and attained age, fetches each cohort's base data at that
 * age in months, and gives each series of the active mode one point per cohort. Each series is
 * wrapped in a Series_Option, which ties its visibility to a checkbox and computes its Y value
 * through fnc. The series lists and handlers exist only after Setup runs once, and the export
 * button later reads back the point arrays Calculate stored.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using Common;
using u = Common.Utilities;
using VALNODEX;
using System.Drawing;

namespace LTA
{
    /// <summary>
    /// Chart panel with two modes sharing one chart: survival-age percentiles (opt 0) and survival
    /// probabilities to chosen ages (opt 1). Each mode owns six series and six checkboxes.
    /// </summary>
    public class usercontrol_LongSurvival : UserControl, IHasPrintableComponent
    {
        /// <summary>
        /// Assigned in Setup from dxChart.Diagram and used by Calculate to rescale both axes, so it
        /// stays null until Setup reaches that assignment.
        /// </summary>
        private XYDiagram xyd;
        private IContainer components;

        private integerupdownAge nudAge;
        private domainupdownSex dudSex;
        private Label label6;
        private ChartControl dxChart;
        private Label label1;
        private integerupdownBirthYear nudCoh0;
        private Label label5;
        private integerupdownBirthYear nudCoh1;
        private Label label2;
        private CheckBox chkCalYear;
        private GroupBox grpPercentiles;
        private decimalupdownPercent nudAlt1;
        private decimalupdownPercent nudAlt0;
        private CheckBox chkAlt1;
        private CheckBox chkAlt0;
        private CheckBox chk99;
        private CheckBox chk95;
        private CheckBox chk50;
        private RadioButton optPercentiles;
        private RadioButton optSurvivalAges;
        private GroupBox grpSurvivalAges;
        private CheckBox chkAge0;
        private integerupdownAge nudAge0;
        private integerupdownAge nudAge5;
        private CheckBox chkAge5;
        private integerupdownAge nudAge4;
        private CheckBox chkAge4;
        private integerupdownAge nudAge1;
        private CheckBox chkAge1;
        private integerupdownAge nudAge2;
        private CheckBox chkAge2;
        private integerupdownAge nudAge3;
        private CheckBox chkAge3;
        private CheckBox chkLE;
        private Button btnChartData;

        /// <summary>
        /// Order is expected age, 50th, 95th, 99th, alt0, alt1. The export maps list position j to
        /// column j and its title, so this order must not change.
        /// </summary>
        private List<Series_Option_Percentile> series_percentiles_lst = new List<Series_Option_Percentile>();
        /// <summary>
        /// Order is SurvAge0 to SurvAge5, matching nudAge0 to nudAge5 and the export's "Age" column
        /// titles by position.
        /// </summary>
        private List<Series_Option_SurvivalAge> series_survival_age_lst = new List<Series_Option_SurvivalAge>();

        public usercontrol_LongSurvival()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Call once after construction. Each call appends to the series lists and adds more event
        /// handlers.
        /// </summary>
        public void Setup(int coh0, int coh1, int sex, int age)
        {
            nudCoh0.Initialize(coh0, Calculate);
            nudCoh1.Initialize(coh1, Calculate);

            dudSex.Initialize(sex, Calculate);

            nudAge.Initialize(age, Calculate, false);
            nudAlt0.Initialize(99.99, Calculate);
            nudAlt1.Initialize(99.9999, Calculate);
            // The target ages start 20, 40, 55, 75 and 90 years past the attained age, e.g.
            // attained age 30 gives 50, 70, 85, 105 and 120.
            nudAge0.Initialize(age + 20, Calculate, max_age_120: true);
            nudAge1.Initialize(age + 40, Calculate, max_age_120: true);
            nudAge2.Initialize(age + 55, Calculate, max_age_120: true);
            nudAge3.Initialize(age + 75, Calculate, max_age_120: true);
            nudAge4.Initialize(age + 90, Calculate, max_age_120: true);
            // The last target starts at the top of the age table instead of at an offset from the
            // attained age.
            nudAge5.Initialize(VALNODEX.Data.ages_years.exclusiveEnd, Calculate, max_age_120: true);

            // Calendar-year mode changes only the X values and the axis title, but it still goes
            // through a full Calculate.
            chkCalYear.CheckedChanged += (_s, _e) => Calculate();

            // series references
            this.xyd = (XYDiagram)dxChart.Diagram;

            // The object initializer runs after the constructor, so this fnc replaces the quantile
            // function set there. The -1 prob is then never read.
            series_percentiles_lst.Add(new Series_Option_Percentile(dxChart.Series["Expected"], chkLE, -1) {
                fnc = (bam) => bam.Annual_Age.ex_age_years
            });
            // Fixed percentiles are given as fractions, e.g. 50e-2 is the median.
            series_percentiles_lst.Add(new Series_Option_Percentile(dxChart.Series["Median"], chk50, 50e-2));
            series_percentiles_lst.Add(new Series_Option_Percentile(dxChart.Series["95th"], chk95, 95e-2));
            series_percentiles_lst.Add(new Series_Option_Percentile(dxChart.Series["99th"], chk99, 99e-2));
            // A prob of -1 is never used here, because percentile reads nudAlt whenever it is set.
            series_percentiles_lst.Add(new Series_Option_Percentile(dxChart.Series["alt0"], chkAlt0, -1, nudAlt0));
            series_percentiles_lst.Add(new Series_Option_Percentile(dxChart.Series["alt1"], chkAlt1, -1, nudAlt1));

            series_survival_age_lst.Add(new Series_Option_SurvivalAge(dxChart.Series["SurvAge0"], chkAge0, nudAge0));
            series_survival_age_lst.Add(new Series_Option_SurvivalAge(dxChart.Series["SurvAge1"], chkAge1, nudAge1));
            series_survival_age_lst.Add(new Series_Option_SurvivalAge(dxChart.Series["SurvAge2"], chkAge2, nudAge2));
            series_survival_age_lst.Add(new Series_Option_SurvivalAge(dxChart.Series["SurvAge3"], chkAge3, nudAge3));
            series_survival_age_lst.Add(new Series_Option_SurvivalAge(dxChart.Series["SurvAge4"], chkAge4, nudAge4));
            series_survival_age_lst.Add(new Series_Option_SurvivalAge(dxChart.Series["SurvAge5"], chkAge5, nudAge5));

            // Keeps every survival-age spinner at or above the attained age, from setup on, without
            // triggering a recalc, before Calculate runs for the new age.
            nudAge.PreRecalcAgeChanged += (_s, new_age) => series_survival_age_lst.ForEach(s => s.nud.SetMinAgeNoRecalc(new_age));
            series_survival_age_lst.ForEach(s => s.nud.SetMinAgeNoRecalc(nudAge.Age));

            Action<RadioButton> optch = rb =>
            {
                // Switching modes raises CheckedChanged on both buttons. This guard lets only the
                // newly checked one act, so Calculate runs once.
                if (!rb.Checked)
                    return;

                // opt reads the radio buttons' state after the switch, so here it already matches
                // rb.
                bool opt0_s = (opt == 0);

                // Disabling the inactive group stops its checkboxes from making hidden series
                // visible again through their CheckedChanged handlers.
                grpPercentiles.Enabled = opt0_s;
                grpSurvivalAges.Enabled = !opt0_s;

                // first, turn off all visible series
                series_percentiles_lst.ForEach(s => s.SyncSeriesVisibility(opt0_s));
                series_survival_age_lst.ForEach(s => s.SyncSeriesVisibility((!opt0_s)));

                // Calculate refills only the series of the new mode. The other mode's series keep
                // their old points, but the sync above has hidden them.
                Calculate();
            };
            optSurvivalAges.CheckedChanged += (_s, _e) => optch(optSurvivalAges);
            optPercentiles.CheckedChanged += (_s, _e) => optch(optPercentiles);
            // The designer leaves both buttons unchecked, so this raises CheckedChanged and
            // performs the first Calculate. It must come after the series lists are filled.
            optPercentiles.Checked = true;

            // Rows come from the point arrays Calculate last stored, not from a new calculation,
            // so the export matches what the chart shows.
            btnChartData.Click += (_s, _e) => {
                // Min/Max lets the two birth-year spinners be entered in either order.
                var cohs = new u.IntRange(Math.Min(nudCoh0.BirthYear, nudCoh1.BirthYear), Math.Max(nudCoh0.BirthYear, nudCoh1.BirthYear));

                var birth_year_values = cohs.GetRangeValues().ToArray();
                // CalYearAtAge is always birth year plus attained age, e.g. 1950 at age 65 gives
                // 2015, whether or not chkCalYear is checked.
                int at_age = nudAge.Age;
                // opt is -1 only while neither button is checked, and Setup ends that state by
                // checking optPercentiles.
                List<Series_Option> data_series = opt == 0 ? series_percentiles_lst.Select(s => s as Series_Option).ToList()
                    : opt == 1 ? series_survival_age_lst.Select(s => s as Series_Option).ToList()
                    : null;
                var rows = new List<dxrd_LongSurvival>();
                for (int i = 0; i < birth_year_values.Count(); i++)
                {
                    var row = new dxrd_LongSurvival() {
                        BirthYear = birth_year_values[i],
                        CalYearAtAge = birth_year_values[i] + at_age,
                    };
                    // Copies all six series of the current mode, checked or not, because Calculate
                    // fills every series of that mode. Column j follows list order, which must
                    // match col_titles.
                    for (int j = 0; j < 6; j++)
                    {
                        // Point i must be birth year i in ascending order. This holds only while
                        // UpdateDataSource emits one point per cohort in the order the range
                        // filled the dictionary.
                        var val = (data_series[j].s.DataSource as PointF[])[i].Y;
                        if (j == 0)
                            row.val_0 = val;
                        if (j == 1)
                            row.val_1 = val;
                        if (j == 2)
                            row.val_2 = val;
                        if (j == 3)
                            row.val_3 = val;
                        if (j == 4)
                            row.val_4 = val;
                        if (j == 5)
                            row.val_5 = val;
                    }

                    rows.Add(row);
                }
                // The titles are filled in list order, so column j names series j of the same
                // mode.
                string[] col_titles = new string[6];
                if (opt == 0)
                {
                    col_titles[0] = "Expected Age at Death";
                    col_titles[1] = "50th";
                    col_titles[2] = "95th";
                    col_titles[3] = "99th";
                    // The alt titles use the spinner's percent as shown, e.g. 99.99 gives
                    // "99.99th".
                    col_titles[4] = nudAlt0.Percent.ToString() + "th";
                    col_titles[5] = nudAlt1.Percent.ToString() + "th";
                }
                else if (opt == 1)
                {
                    col_titles[0] = "Age " + nudAge0.Age;
                    col_titles[1] = "Age " + nudAge1.Age;
                    col_titles[2] = "Age " + nudAge2.Age;
                    col_titles[3] = "Age " + nudAge3.Age;
                    col_titles[4] = "Age " + nudAge4.Age;
                    col_titles[5] = "Age " + nudAge5.Age;
                }

                string col0_title = opt == 0 ? "Age to which Percentile will Survive"
                  : opt == 1 ? "Probability (%) of Surviving to..." : "";

                var ls = new dxrLongSurvival();
                // The chart's first title, as last written by Calculate, becomes the report
                // heading.
                ls.LoadnShow(this.dxChart.Titles[0].Text, col_titles, at_age, col0_title, rows);
            };
        }

        /// <summary>
        /// 0 for percentiles, 1 for survival ages, -1 when neither button is checked. Calculate and
        /// the export both branch on it.
        /// </summary>
        private int opt { get { return optPercentiles.Checked ? 0 : optSurvivalAges.Checked ? 1 : -1; } }

        private void Calculate()
        {
            // Every spinner and the calendar-year box call this, so any change recomputes all
            // cohorts and all six series of the active mode.
            var cohs = new u.IntRange(Math.Min(nudCoh0.BirthYear, nudCoh1.BirthYear), Math.Max(nudCoh0.BirthYear, nudCoh1.BirthYear));

            int sex = dudSex.Sex;
            int age = nudAge.Age;
            int age_m = age * 12;

            // calc for X
            bool use_calYear = chkCalYear.Checked;
            var X_axis_values = new Dictionary<int, int>();
            // With calendar years, X is birth year plus attained age, e.g. 1950 at age 65 plots at
            // 2015.
            cohs.Foreach(coh => X_axis_values[coh] = use_calYear ? coh + age : coh);
            // The axis is pinned to the X of the first and last cohort, so in calendar mode it
            // shifts right by the attained age.
            xyd.AxisX.Range.SetInternalMinMaxValues(X_axis_values[cohs.first], X_axis_values[cohs.last]);
            // A range of 10 or more years gets a grid line every 10 years. Shorter ranges get one
            // every year.
            xyd.AxisX.GridSpacing = (cohs.spread >= 10) ? 10 : 1;
            xyd.AxisX.Title.Text = use_calYear ? "Calendar Year at Age " + age : "Birth Year";

            var coh_base_age_data = new Dictionary<int, Base_Age_Month>();
            // Base data is keyed by age in months, e.g. age 65 looks up month 780.
            cohs.Foreach(coh => coh_base_age_data[coh] = Data.Cohorts[coh][sex].Get_Base_Age_Month(age_m));

            // Only the active mode's series receive new points. The other mode's series are left
            // untouched.
            if (opt == 0)
            {
                series_percentiles_lst.ForEach(s => s.UpdateDataSource(coh_base_age_data, X_axis_values));
                // Survival ages can run only from the attained age up to the top of the age table.
                xyd.AxisY.Range.SetInternalMinMaxValues(age, Data.ages_years.exclusiveEnd);
                // The test is strictly greater than 10, so a gap of exactly 10 years gets a
                // spacing of 1, while the X axis uses >= 10.
                xyd.AxisY.GridSpacing = (Data.ages_years.exclusiveEnd - age > 10) ? 10 : 1;
                xyd.AxisY.Title.Text = "Age to which Percentile will Survive";

                dxChart.Titles[0].Text = "Survival Age Percentiles for " + u.Sex.Displays(sex) + " Born from " + cohs.first + " to " + cohs.last + " having Attained Age " + age;
            }
            else if (opt == 1)
            {
                series_survival_age_lst.ForEach(s => s.UpdateDataSource(coh_base_age_data, X_axis_values));

                // fnc has already scaled the survival values to percent, so the axis is fixed at 0
                // to 100.
                xyd.AxisY.Range.SetInternalMinMaxValues(0, 100);
                xyd.AxisY.Title.Text = "Probability of Survival (%)";


                dxChart.Titles[0].Text = "Probabilities of Survival to Various Ages for " + u.Sex.Displays(sex) + " Born from " + cohs.first + " to " + cohs.last + " having Attained Age " + age;
            }
        }

        // exported live - for chart printing
        ChartControl IHasPrintableComponent.chart_to_print { get { return this.dxChart; } }
        /// <summary>
        /// The getter reads the second title, while the setter appends one. InitializeComponent
        /// creates only Titles[0], so Titles[1] exists only after a watermark has been added.
        /// </summary>
        ChartTitle IHasPrintableComponent.Watermark { get { return this.dxChart.Titles[1]; } set { this.dxChart.Titles.Add(value); } }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// The series Name values set here are the keys Setup looks up in dxChart.Series, and
        /// chartTitle1 becomes the Titles[0] that Calculate rewrites. Every checkbox starts checked
        /// except chkAlt0, chkAlt1, chkAge4, chkAge5 and chkCalYear, so those series start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.RectangleGradientFillOptions rectangleGradientFillOptions1 = new DevExpress.XtraCharts.RectangleGradientFillOptions();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel1 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.PointOptions pointOptions1 = new DevExpress.XtraCharts.PointOptions();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView1 = new DevExpress.XtraCharts.LineSeriesView();
            DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel2 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.PointOptions pointOptions2 = new DevExpress.XtraCharts.PointOptions();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView2 = new DevExpress.XtraCharts.LineSeriesView();
            DevExpress.XtraCharts.Series series3 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel3 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.PointOptions pointOptions3 = new DevExpress.XtraCharts.PointOptions();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView3 = new DevExpress.XtraCharts.LineSeriesView();
            DevExpress.XtraCharts.Series series4 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel4 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.PointOptions pointOptions4 = new DevExpress.XtraCharts.PointOptions();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView4 = new DevExpress.XtraCharts.LineSeriesView();
            DevExpress.XtraCharts.Series series5 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel5 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.PointOptions pointOptions5 = new DevExpress.XtraCharts.PointOptions();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView5 = new DevExpress.XtraCharts.LineSeriesView();
            DevExpress.XtraCharts.Series series6 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel6 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.PointOptions pointOptions6 = new DevExpress.XtraCharts.PointOptions();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView6 = new DevExpress.XtraCharts.LineSeriesView();
            DevExpress.XtraCharts.Series series7 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel7 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.PointOptions pointOptions7 = new DevExpress.XtraCharts.PointOptions();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView7 = new DevExpress.XtraCharts.LineSeriesView();
            DevExpress.XtraCharts.Series series8 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel8 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.PointOptions pointOptions8 = new DevExpress.XtraCharts.PointOptions();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView8 = new DevExpress.XtraCharts.LineSeriesView();
            DevExpress.XtraCharts.Series series9 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel9 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.PointOptions pointOptions9 = new DevExpress.XtraCharts.PointOptions();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView9 = new DevExpress.XtraCharts.LineSeriesView();
            DevExpress.XtraCharts.Series series10 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel10 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.PointOptions pointOptions10 = new DevExpress.XtraCharts.PointOptions();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView10 = new DevExpress.XtraCharts.LineSeriesView();
            DevExpress.XtraCharts.Series series11 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel11 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.PointOptions pointOptions11 = new DevExpress.XtraCharts.PointOptions();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView11 = new DevExpress.XtraCharts.LineSeriesView();
            DevExpress.XtraCharts.Series series12 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel12 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.PointOptions pointOptions12 = new DevExpress.XtraCharts.PointOptions();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView12 = new DevExpress.XtraCharts.LineSeriesView();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel13 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.LineSeriesView lineSeriesView13 = new DevExpress.XtraCharts.LineSeriesView();
            DevExpress.XtraCharts.ChartTitle chartTitle1 = new DevExpress.XtraCharts.ChartTitle();
            this.label6 = new System.Windows.Forms.Label();
            this.dxChart = new DevExpress.XtraCharts.ChartControl();
            this.label1 = new System.Windows.Forms.Label();
            this.nudAge = new VALNODEX.integerupdownAge();
            this.dudSex = new VALNODEX.domainupdownSex();
            this.nudCoh0 = new VALNODEX.integerupdownBirthYear();
            this.label5 = new System.Windows.Forms.Label();
            this.nudCoh1 = new VALNODEX.integerupdownBirthYear();
            this.label2 = new System.Windows.Forms.Label();
            this.chkCalYear = new System.Windows.Forms.CheckBox();
            this.grpPercentiles = new System.Windows.Forms.GroupBox();
            this.chkLE = new System.Windows.Forms.CheckBox();
            this.nudAlt1 = new VALNODEX.decimalupdownPercent();
            this.nudAlt0 = new VALNODEX.decimalupdownPercent();
            this.chkAlt1 = new System.Windows.Forms.CheckBox();
            this.chkAlt0 = new System.Windows.Forms.CheckBox();
            this.chk99 = new System.Windows.Forms.CheckBox();
            this.chk95 = new System.Windows.Forms.CheckBox();
            this.chk50 = new System.Windows.Forms.CheckBox();
            this.optPercentiles = new System.Windows.Forms.RadioButton();
            this.optSurvivalAges = new System.Windows.Forms.RadioButton();
            this.grpSurvivalAges = new System.Windows.Forms.GroupBox();
            this.nudAge5 = new VALNODEX.integerupdownAge();
            this.chkAge5 = new System.Windows.Forms.CheckBox();
            this.nudAge4 = new VALNODEX.integerupdownAge();
            this.chkAge4 = new System.Windows.Forms.CheckBox();
            this.nudAge1 = new VALNODEX.integerupdownAge();
            this.chkAge1 = new System.Windows.Forms.CheckBox();
            this.nudAge2 = new VALNODEX.integerupdownAge();
            this.chkAge2 = new System.Windows.Forms.CheckBox();
            this.nudAge3 = new VALNODEX.integerupdownAge();
            this.chkAge3 = new System.Windows.Forms.CheckBox();
            this.nudAge0 = new VALNODEX.integerupdownAge();
            this.chkAge0 = new System.Windows.Forms.CheckBox();
            this.btnChartData = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dxChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView13)).BeginInit();
            this.grpPercentiles.SuspendLayout();
            this.grpSurvivalAges.SuspendLayout();
            this.SuspendLayout();
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(18, 56);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(28, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "Sex:";
            // 
            // dxChart
            // 
            this.dxChart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            xyDiagram1.AxisX.GridSpacing = 5D;
            xyDiagram1.AxisX.GridSpacingAuto = false;
            xyDiagram1.AxisX.Range.ScrollingRange.SideMarginsEnabled = true;
            xyDiagram1.AxisX.Range.SideMarginsEnabled = true;
            xyDiagram1.AxisX.Tickmarks.MinorVisible = false;
            xyDiagram1.AxisX.Title.Font = new System.Drawing.Font("Tahoma", 8F);
            xyDiagram1.AxisX.Title.Text = "Birth Year";
            xyDiagram1.AxisX.Title.Visible = true;
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisY.Range.ScrollingRange.SideMarginsEnabled = true;
            xyDiagram1.AxisY.Range.SideMarginsEnabled = true;
            xyDiagram1.AxisY.Tickmarks.Length = 3;
            xyDiagram1.AxisY.Tickmarks.MinorVisible = false;
            xyDiagram1.AxisY.Title.Font = new System.Drawing.Font("Tahoma", 8F);
            xyDiagram1.AxisY.Title.Text = "Age to which fraction will survive";
            xyDiagram1.AxisY.Title.Visible = true;
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram1.DefaultPane.BackColor = System.Drawing.Color.Transparent;
            xyDiagram1.PaneDistance = 0;
            this.dxChart.Diagram = xyDiagram1;
            this.dxChart.EmptyChartText.Text = "No selections.";
            this.dxChart.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Gradient;
            rectangleGradientFillOptions1.Color2 = System.Drawing.Color.LightSkyBlue;
            rectangleGradientFillOptions1.GradientMode = DevExpress.XtraCharts.RectangleGradientMode.BottomToTop;
            this.dxChart.FillStyle.Options = rectangleGradientFillOptions1;
            this.dxChart.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Right;
            this.dxChart.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.TopOutside;
            this.dxChart.Legend.BackColor = System.Drawing.Color.Transparent;
            this.dxChart.Legend.Border.Visible = false;
            this.dxChart.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
            this.dxChart.Legend.EquallySpacedItems = false;
            this.dxChart.Legend.MarkerSize = new System.Drawing.Size(20, 20);
            this.dxChart.Location = new System.Drawing.Point(3, 191);
            this.dxChart.Name = "dxChart";
            this.dxChart.OptionsPrint.ImageFormat = DevExpress.XtraCharts.Printing.PrintImageFormat.Metafile;
            this.dxChart.OptionsPrint.SizeMode = DevExpress.XtraCharts.Printing.PrintSizeMode.Stretch;
            series1.ArgumentDataMember = "X";
            series1.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            series1.CrosshairEnabled = DevExpress.Utils.DefaultBoolean.True;
            series1.CrosshairLabelPattern = "{S}: Cohort {A} survival age is {V}";
            pointSeriesLabel1.LineVisible = true;
            series1.Label = pointSeriesLabel1;
            pointOptions1.PointView = DevExpress.XtraCharts.PointView.SeriesName;
            series1.LegendPointOptions = pointOptions1;
            series1.LegendText = "Expected Age at Death";
            series1.Name = "Expected";
            series1.SynchronizePointOptions = false;
            series1.ToolTipEnabled = DevExpress.Utils.DefaultBoolean.False;
            series1.ValueDataMembersSerializable = "Y";
            lineSeriesView1.LineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.Dot;
            lineSeriesView1.MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
            series1.View = lineSeriesView1;
            series2.ArgumentDataMember = "X";
            series2.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            series2.CrosshairEnabled = DevExpress.Utils.DefaultBoolean.True;
            series2.CrosshairLabelPattern = "{S}: Prob of death at {A:F0} = {V:P4}\r\n";
            pointSeriesLabel2.LineVisible = true;
            series2.Label = pointSeriesLabel2;
            pointOptions2.PointView = DevExpress.XtraCharts.PointView.SeriesName;
            series2.LegendPointOptions = pointOptions2;
            series2.Name = "Median";
            series2.SynchronizePointOptions = false;
            series2.ToolTipEnabled = DevExpress.Utils.DefaultBoolean.False;
            series2.ValueDataMembersSerializable = "Y";
            lineSeriesView2.MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
            series2.View = lineSeriesView2;
            series3.ArgumentDataMember = "X";
            series3.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            series3.CrosshairEnabled = DevExpress.Utils.DefaultBoolean.True;
            series3.CrosshairLabelPattern = "{S}: Prob of death at {A:F0} = {V:P4}\r\n";
            pointSeriesLabel3.LineVisible = true;
            series3.Label = pointSeriesLabel3;
            pointOptions3.PointView = DevExpress.XtraCharts.PointView.SeriesName;
            series3.LegendPointOptions = pointOptions3;
            series3.Name = "95th";
            series3.SynchronizePointOptions = false;
            series3.ToolTipEnabled = DevExpress.Utils.DefaultBoolean.False;
            series3.ValueDataMembersSerializable = "Y";
            lineSeriesView3.MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
            series3.View = lineSeriesView3;
            series4.ArgumentDataMember = "X";
            series4.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            series4.CrosshairEnabled = DevExpress.Utils.DefaultBoolean.True;
            series4.CrosshairLabelPattern = "{S}: Prob of death at {A:F0} = {V:P4}\r\n";
            pointSeriesLabel4.LineVisible = true;
            series4.Label = pointSeriesLabel4;
            pointOptions4.PointView = DevExpress.XtraCharts.PointView.SeriesName;
            series4.LegendPointOptions = pointOptions4;
            series4.Name = "99th";
            series4.SynchronizePointOptions = false;
            series4.ToolTipEnabled = DevExpress.Utils.DefaultBoolean.False;
            series4.ValueDataMembersSerializable = "Y";
            lineSeriesView4.MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
            series4.View = lineSeriesView4;
            series5.ArgumentDataMember = "X";
            series5.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            series5.CrosshairEnabled = DevExpress.Utils.DefaultBoolean.True;
            series5.CrosshairLabelPattern = "{S}: Prob of death at {A:F0} = {V:P4}\r\n";
            pointSeriesLabel5.LineVisible = true;
            series5.Label = pointSeriesLabel5;
            pointOptions5.PointView = DevExpress.XtraCharts.PointView.SeriesName;
            series5.LegendPointOptions = pointOptions5;
            series5.Name = "alt0";
            series5.SynchronizePointOptions = false;
            series5.ToolTipEnabled = DevExpress.Utils.DefaultBoolean.False;
            series5.ValueDataMembersSerializable = "Y";
            lineSeriesView5.MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
            series5.View = lineSeriesView5;
            series6.ArgumentDataMember = "X";
            series6.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            series6.CrosshairEnabled = DevExpress.Utils.DefaultBoolean.True;
            series6.CrosshairLabelPattern = "{S}: Prob of death at {A:F0} = {V:P4}\r\n";
            pointSeriesLabel6.LineVisible = true;
            series6.Label = pointSeriesLabel6;
            pointOptions6.PointView = DevExpress.XtraCharts.PointView.SeriesName;
            series6.LegendPointOptions = pointOptions6;
            series6.Name = "alt1";
            series6.SynchronizePointOptions = false;
            series6.ToolTipEnabled = DevExpress.Utils.DefaultBoolean.False;
            series6.ValueDataMembersSerializable = "Y";
            lineSeriesView6.MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
            series6.View = lineSeriesView6;
            series7.ArgumentDataMember = "X";
            series7.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            series7.CrosshairEnabled = DevExpress.Utils.DefaultBoolean.True;
            series7.CrosshairLabelPattern = "{S}: Prob of death at {A:F0} = {V:P4}\r\n";
            pointSeriesLabel7.LineVisible = true;
            series7.Label = pointSeriesLabel7;
            pointOptions7.PointView = DevExpress.XtraCharts.PointView.SeriesName;
            series7.LegendPointOptions = pointOptions7;
            series7.Name = "SurvAge0";
            series7.SynchronizePointOptions = false;
            series7.ToolTipEnabled = DevExpress.Utils.DefaultBoolean.False;
            series7.ValueDataMembersSerializable = "Y";
            lineSeriesView7.MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
            series7.View = lineSeriesView7;
            series8.ArgumentDataMember = "X";
            series8.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            series8.CrosshairEnabled = DevExpress.Utils.DefaultBoolean.True;
            series8.CrosshairLabelPattern = "{S}: Prob of death at {A:F0} = {V:P4}\r\n";
            pointSeriesLabel8.LineVisible = true;
            series8.Label = pointSeriesLabel8;
            pointOptions8.PointView = DevExpress.XtraCharts.PointView.SeriesName;
            series8.LegendPointOptions = pointOptions8;
            series8.Name = "SurvAge1";
            series8.SynchronizePointOptions = false;
            series8.ToolTipEnabled = DevExpress.Utils.DefaultBoolean.False;
            series8.ValueDataMembersSerializable = "Y";
            lineSeriesView8.MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
            series8.View = lineSeriesView8;
            series9.ArgumentDataMember = "X";
            series9.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            series9.CrosshairEnabled = DevExpress.Utils.DefaultBoolean.True;
            series9.CrosshairLabelPattern = "{S}: Prob of death at {A:F0} = {V:P4}\r\n";
            pointSeriesLabel9.LineVisible = true;
            series9.Label = pointSeriesLabel9;
            pointOptions9.PointView = DevExpress.XtraCharts.PointView.SeriesName;
            series9.LegendPointOptions = pointOptions9;
            series9.Name = "SurvAge2";
            series9.SynchronizePointOptions = false;
            series9.ToolTipEnabled = DevExpress.Utils.DefaultBoolean.False;
            series9.ValueDataMembersSerializable = "Y";
            lineSeriesView9.MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
            series9.View = lineSeriesView9;
            series10.ArgumentDataMember = "X";
            series10.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            series10.CrosshairEnabled = DevExpress.Utils.DefaultBoolean.True;
            series10.CrosshairLabelPattern = "{S}: Prob of death at {A:F0} = {V:P4}\r\n";
            pointSeriesLabel10.LineVisible = true;
            series10.Label = pointSeriesLabel10;
            pointOptions10.PointView = DevExpress.XtraCharts.PointView.SeriesName;
            series10.LegendPointOptions = pointOptions10;
            series10.Name = "SurvAge3";
            series10.SynchronizePointOptions = false;
            series10.ToolTipEnabled = DevExpress.Utils.DefaultBoolean.False;
            series10.ValueDataMembersSerializable = "Y";
            lineSeriesView10.MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
            series10.View = lineSeriesView10;
            series11.ArgumentDataMember = "X";
            series11.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            series11.CrosshairEnabled = DevExpress.Utils.DefaultBoolean.True;
            series11.CrosshairLabelPattern = "{S}: Prob of death at {A:F0} = {V:P4}\r\n";
            pointSeriesLabel11.LineVisible = true;
            series11.Label = pointSeriesLabel11;
            pointOptions11.PointView = DevExpress.XtraCharts.PointView.SeriesName;
            series11.LegendPointOptions = pointOptions11;
            series11.Name = "SurvAge4";
            series11.SynchronizePointOptions = false;
            series11.ToolTipEnabled = DevExpress.Utils.DefaultBoolean.False;
            series11.ValueDataMembersSerializable = "Y";
            lineSeriesView11.MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
            series11.View = lineSeriesView11;
            series12.ArgumentDataMember = "X";
            series12.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
            series12.CrosshairEnabled = DevExpress.Utils.DefaultBoolean.True;
            series12.CrosshairLabelPattern = "{S}: Prob of death at {A:F0} = {V:P4}\r\n";
            pointSeriesLabel12.LineVisible = true;
            series12.Label = pointSeriesLabel12;
            pointOptions12.PointView = DevExpress.XtraCharts.PointView.SeriesName;
            series12.LegendPointOptions = pointOptions12;
            series12.Name = "SurvAge5";
            series12.SynchronizePointOptions = false;
            series12.ToolTipEnabled = DevExpress.Utils.DefaultBoolean.False;
            series12.ValueDataMembersSerializable = "Y";
            lineSeriesView12.MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
            series12.View = lineSeriesView12;
            this.dxChart.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series1,
        series2,
        series3,
        series4,
        series5,
        series6,
        series7,
        series8,
        series9,
        series10,
        series11,
        series12};
            pointSeriesLabel13.LineVisible = true;
            this.dxChart.SeriesTemplate.Label = pointSeriesLabel13;
            this.dxChart.SeriesTemplate.View = lineSeriesView13;
            this.dxChart.Size = new System.Drawing.Size(931, 622);
            this.dxChart.TabIndex = 13;
            this.dxChart.TabStop = false;
            chartTitle1.Alignment = System.Drawing.StringAlignment.Near;
            chartTitle1.Font = new System.Drawing.Font("Tahoma", 11F);
            this.dxChart.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
        chartTitle1});
            this.dxChart.ToolTipOptions.ShowForSeries = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 82);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Age:";
            // 
            // nudAge
            // 
            this.nudAge.Age = 100;
            this.nudAge.Location = new System.Drawing.Point(52, 78);
            this.nudAge.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.nudAge.MaxAge = 100;
            this.nudAge.MinAge = 0;
            this.nudAge.Name = "nudAge";
            this.nudAge.Size = new System.Drawing.Size(41, 20);
            this.nudAge.TabIndex = 8;
            // 
            // dudSex
            // 
            this.dudSex.Location = new System.Drawing.Point(52, 52);
            this.dudSex.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.dudSex.Name = "dudSex";
            this.dudSex.Sex = -1;
            this.dudSex.Size = new System.Drawing.Size(56, 20);
            this.dudSex.TabIndex = 6;
            // 
            // nudCoh0
            // 
            this.nudCoh0.BirthYear = 1000;
            this.nudCoh0.Location = new System.Drawing.Point(52, 3);
            this.nudCoh0.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.nudCoh0.Name = "nudCoh0";
            this.nudCoh0.Size = new System.Drawing.Size(50, 20);
            this.nudCoh0.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 7);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(46, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Cohorts:";
            // 
            // nudCoh1
            // 
            this.nudCoh1.BirthYear = 1000;
            this.nudCoh1.Location = new System.Drawing.Point(130, 3);
            this.nudCoh1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.nudCoh1.Name = "nudCoh1";
            this.nudCoh1.Size = new System.Drawing.Size(50, 20);
            this.nudCoh1.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(108, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(16, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "to";
            // 
            // chkCalYear
            // 
            this.chkCalYear.AutoSize = true;
            this.chkCalYear.Location = new System.Drawing.Point(52, 29);
            this.chkCalYear.Name = "chkCalYear";
            this.chkCalYear.Size = new System.Drawing.Size(128, 17);
            this.chkCalYear.TabIndex = 4;
            this.chkCalYear.Text = "Plot by Calendar Year";
            this.chkCalYear.UseVisualStyleBackColor = true;
            // 
            // grpPercentiles
            // 
            this.grpPercentiles.Controls.Add(this.chkLE);
            this.grpPercentiles.Controls.Add(this.nudAlt1);
            this.grpPercentiles.Controls.Add(this.nudAlt0);
            this.grpPercentiles.Controls.Add(this.chkAlt1);
            this.grpPercentiles.Controls.Add(this.chkAlt0);
            this.grpPercentiles.Controls.Add(this.chk99);
            this.grpPercentiles.Controls.Add(this.chk95);
            this.grpPercentiles.Controls.Add(this.chk50);
            this.grpPercentiles.Location = new System.Drawing.Point(231, 28);
            this.grpPercentiles.Name = "grpPercentiles";
            this.grpPercentiles.Size = new System.Drawing.Size(210, 157);
            this.grpPercentiles.TabIndex = 10;
            this.grpPercentiles.TabStop = false;
            // 
            // chkLE
            // 
            this.chkLE.AutoSize = true;
            this.chkLE.Checked = true;
            this.chkLE.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkLE.Location = new System.Drawing.Point(6, 128);
            this.chkLE.Name = "chkLE";
            this.chkLE.Size = new System.Drawing.Size(171, 17);
            this.chkLE.TabIndex = 7;
            this.chkLE.Text = "Include expected age at death";
            this.chkLE.UseVisualStyleBackColor = true;
            // 
            // nudAlt1
            // 
            this.nudAlt1.Decimal_Places = 6;
            VALNODEX.decimalupdownPercent decimalupdownPercent1 = this.nudAlt1;
            int[] bits1 = new int[4];
            bits1[0] = 1;
            bits1[3] = 262144;
            decimalupdownPercent1.Increment = new decimal(bits1);
            this.nudAlt1.Location = new System.Drawing.Point(114, 104);
            this.nudAlt1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.nudAlt1.Name = "nudAlt1";
            this.nudAlt1.Percent = 100D;
            this.nudAlt1.Size = new System.Drawing.Size(78, 20);
            this.nudAlt1.TabIndex = 6;
            // 
            // nudAlt0
            // 
            this.nudAlt0.Decimal_Places = 6;
            VALNODEX.decimalupdownPercent decimalupdownPercent2 = this.nudAlt0;
            int[] bits2 = new int[4];
            bits2[0] = 1;
            bits2[3] = 131072;
            decimalupdownPercent2.Increment = new decimal(bits2);
            this.nudAlt0.Location = new System.Drawing.Point(114, 80);
            this.nudAlt0.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.nudAlt0.Name = "nudAlt0";
            this.nudAlt0.Percent = 100D;
            this.nudAlt0.Size = new System.Drawing.Size(78, 20);
            this.nudAlt0.TabIndex = 4;
            // 
            // chkAlt1
            // 
            this.chkAlt1.AutoSize = true;
            this.chkAlt1.Location = new System.Drawing.Point(6, 105);
            this.chkAlt1.Name = "chkAlt1";
            this.chkAlt1.Size = new System.Drawing.Size(102, 17);
            this.chkAlt1.TabIndex = 5;
            this.chkAlt1.Text = "other percentile:";
            this.chkAlt1.UseVisualStyleBackColor = true;
            // 
            // chkAlt0
            // 
            this.chkAlt0.AutoSize = true;
            this.chkAlt0.Location = new System.Drawing.Point(6, 81);
            this.chkAlt0.Name = "chkAlt0";
            this.chkAlt0.Size = new System.Drawing.Size(102, 17);
            this.chkAlt0.TabIndex = 3;
            this.chkAlt0.Text = "other percentile:";
            this.chkAlt0.UseVisualStyleBackColor = true;
            // 
            // chk99
            // 
            this.chk99.AutoSize = true;
            this.chk99.Checked = true;
            this.chk99.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk99.Location = new System.Drawing.Point(6, 61);
            this.chk99.Name = "chk99";
            this.chk99.Size = new System.Drawing.Size(156, 17);
            this.chk99.TabIndex = 2;
            this.chk99.Text = "99th percentile survival age";
            this.chk99.UseVisualStyleBackColor = true;
            // 
            // chk95
            // 
            this.chk95.AutoSize = true;
            this.chk95.Checked = true;
            this.chk95.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk95.Location = new System.Drawing.Point(6, 38);
            this.chk95.Name = "chk95";
            this.chk95.Size = new System.Drawing.Size(156, 17);
            this.chk95.TabIndex = 1;
            this.chk95.Text = "95th percentile survival age";
            this.chk95.UseVisualStyleBackColor = true;
            // 
            // chk50
            // 
            this.chk50.AutoSize = true;
            this.chk50.Checked = true;
            this.chk50.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk50.Location = new System.Drawing.Point(6, 15);
            this.chk50.Name = "chk50";
            this.chk50.Size = new System.Drawing.Size(200, 17);
            this.chk50.TabIndex = 0;
            this.chk50.Text = "Median (50th percentile) survival age";
            this.chk50.UseVisualStyleBackColor = true;
            // 
            // optPercentiles
            // 
            this.optPercentiles.AutoSize = true;
            this.optPercentiles.Location = new System.Drawing.Point(231, 5);
            this.optPercentiles.Name = "optPercentiles";
            this.optPercentiles.Size = new System.Drawing.Size(215, 17);
            this.optPercentiles.TabIndex = 9;
            this.optPercentiles.TabStop = true;
            this.optPercentiles.Text = "Select percentiles to plot survival ages...";
            this.optPercentiles.UseVisualStyleBackColor = true;
            // 
            // optSurvivalAges
            // 
            this.optSurvivalAges.AutoSize = true;
            this.optSurvivalAges.Location = new System.Drawing.Point(507, 7);
            this.optSurvivalAges.Name = "optSurvivalAges";
            this.optSurvivalAges.Size = new System.Drawing.Size(219, 17);
            this.optSurvivalAges.TabIndex = 11;
            this.optSurvivalAges.TabStop = true;
            this.optSurvivalAges.Text = "Select ages to plot survival probabilities...";
            this.optSurvivalAges.UseVisualStyleBackColor = true;
            // 
            // grpSurvivalAges
            // 
            this.grpSurvivalAges.Controls.Add(this.nudAge5);
            this.grpSurvivalAges.Controls.Add(this.chkAge5);
            this.grpSurvivalAges.Controls.Add(this.nudAge4);
            this.grpSurvivalAges.Controls.Add(this.chkAge4);
            this.grpSurvivalAges.Controls.Add(this.nudAge1);
            this.grpSurvivalAges.Controls.Add(this.chkAge1);
            this.grpSurvivalAges.Controls.Add(this.nudAge2);
            this.grpSurvivalAges.Controls.Add(this.chkAge2);
            this.grpSurvivalAges.Controls.Add(this.nudAge3);
            this.grpSurvivalAges.Controls.Add(this.chkAge3);
            this.grpSurvivalAges.Controls.Add(this.nudAge0);
            this.grpSurvivalAges.Controls.Add(this.chkAge0);
            this.grpSurvivalAges.Location = new System.Drawing.Point(507, 30);
            this.grpSurvivalAges.Name = "grpSurvivalAges";
            this.grpSurvivalAges.Size = new System.Drawing.Size(214, 155);
            this.grpSurvivalAges.TabIndex = 12;
            this.grpSurvivalAges.TabStop = false;
            // 
            // nudAge5
            // 
            this.nudAge5.Age = 100;
            this.nudAge5.Location = new System.Drawing.Point(108, 126);
            this.nudAge5.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.nudAge5.MaxAge = 100;
            this.nudAge5.MinAge = 0;
            this.nudAge5.Name = "nudAge5";
            this.nudAge5.Size = new System.Drawing.Size(41, 20);
            this.nudAge5.TabIndex = 11;
            // 
            // chkAge5
            // 
            this.chkAge5.AutoSize = true;
            this.chkAge5.Location = new System.Drawing.Point(6, 128);
            this.chkAge5.Name = "chkAge5";
            this.chkAge5.Size = new System.Drawing.Size(98, 17);
            this.chkAge5.TabIndex = 10;
            this.chkAge5.Text = "Survive to age:";
            this.chkAge5.UseVisualStyleBackColor = true;
            // 
            // nudAge4
            // 
            this.nudAge4.Age = 100;
            this.nudAge4.Location = new System.Drawing.Point(108, 103);
            this.nudAge4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.nudAge4.MaxAge = 100;
            this.nudAge4.MinAge = 0;
            this.nudAge4.Name = "nudAge4";
            this.nudAge4.Size = new System.Drawing.Size(41, 20);
            this.nudAge4.TabIndex = 9;
            // 
            // chkAge4
            // 
            this.chkAge4.AutoSize = true;
            this.chkAge4.Location = new System.Drawing.Point(6, 105);
            this.chkAge4.Name = "chkAge4";
            this.chkAge4.Size = new System.Drawing.Size(98, 17);
            this.chkAge4.TabIndex = 8;
            this.chkAge4.Text = "Survive to age:";
            this.chkAge4.UseVisualStyleBackColor = true;
            // 
            // nudAge1
            // 
            this.nudAge1.Age = 100;
            this.nudAge1.Location = new System.Drawing.Point(108, 36);
            this.nudAge1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.nudAge1.MaxAge = 100;
            this.nudAge1.MinAge = 0;
            this.nudAge1.Name = "nudAge1";
            this.nudAge1.Size = new System.Drawing.Size(41, 20);
            this.nudAge1.TabIndex = 3;
            // 
            // chkAge1
            // 
            this.chkAge1.AutoSize = true;
            this.chkAge1.Checked = true;
            this.chkAge1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAge1.Location = new System.Drawing.Point(6, 38);
            this.chkAge1.Name = "chkAge1";
            this.chkAge1.Size = new System.Drawing.Size(98, 17);
            this.chkAge1.TabIndex = 2;
            this.chkAge1.Text = "Survive to age:";
            this.chkAge1.UseVisualStyleBackColor = true;
            // 
            // nudAge2
            // 
            this.nudAge2.Age = 100;
            this.nudAge2.Location = new System.Drawing.Point(108, 59);
            this.nudAge2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.nudAge2.MaxAge = 100;
            this.nudAge2.MinAge = 0;
            this.nudAge2.Name = "nudAge2";
            this.nudAge2.Size = new System.Drawing.Size(41, 20);
            this.nudAge2.TabIndex = 5;
            // 
            // chkAge2
            // 
            this.chkAge2.AutoSize = true;
            this.chkAge2.Checked = true;
            this.chkAge2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAge2.Location = new System.Drawing.Point(6, 61);
            this.chkAge2.Name = "chkAge2";
            this.chkAge2.Size = new System.Drawing.Size(98, 17);
            this.chkAge2.TabIndex = 4;
            this.chkAge2.Text = "Survive to age:";
            this.chkAge2.UseVisualStyleBackColor = true;
            // 
            // nudAge3
            // 
            this.nudAge3.Age = 100;
            this.nudAge3.Location = new System.Drawing.Point(108, 81);
            this.nudAge3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.nudAge3.MaxAge = 100;
            this.nudAge3.MinAge = 0;
            this.nudAge3.Name = "nudAge3";
            this.nudAge3.Size = new System.Drawing.Size(41, 20);
            this.nudAge3.TabIndex = 7;
            // 
            // chkAge3
            // 
            this.chkAge3.AutoSize = true;
            this.chkAge3.Checked = true;
            this.chkAge3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAge3.Location = new System.Drawing.Point(6, 83);
            this.chkAge3.Name = "chkAge3";
            this.chkAge3.Size = new System.Drawing.Size(98, 17);
            this.chkAge3.TabIndex = 6;
            this.chkAge3.Text = "Survive to age:";
            this.chkAge3.UseVisualStyleBackColor = true;
            // 
            // nudAge0
            // 
            this.nudAge0.Age = 100;
            this.nudAge0.Location = new System.Drawing.Point(108, 13);
            this.nudAge0.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.nudAge0.MaxAge = 100;
            this.nudAge0.MinAge = 0;
            this.nudAge0.Name = "nudAge0";
            this.nudAge0.Size = new System.Drawing.Size(41, 20);
            this.nudAge0.TabIndex = 1;
            // 
            // chkAge0
            // 
            this.chkAge0.AutoSize = true;
            this.chkAge0.Checked = true;
            this.chkAge0.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAge0.Location = new System.Drawing.Point(6, 15);
            this.chkAge0.Name = "chkAge0";
            this.chkAge0.Size = new System.Drawing.Size(98, 17);
            this.chkAge0.TabIndex = 0;
            this.chkAge0.Text = "Survive to age:";
            this.chkAge0.UseVisualStyleBackColor = true;
            // 
            // btnChartData
            // 
            this.btnChartData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChartData.Location = new System.Drawing.Point(851, 157);
            this.btnChartData.Margin = new System.Windows.Forms.Padding(2);
            this.btnChartData.Name = "btnChartData";
            this.btnChartData.Size = new System.Drawing.Size(83, 27);
            this.btnChartData.TabIndex = 14;
            this.btnChartData.Text = "Export Data";
            this.btnChartData.UseVisualStyleBackColor = true;
            // 
            // usercontrol_LongSurvival
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnChartData);
            this.Controls.Add(this.grpSurvivalAges);
            this.Controls.Add(this.optSurvivalAges);
            this.Controls.Add(this.optPercentiles);
            this.Controls.Add(this.grpPercentiles);
            this.Controls.Add(this.chkCalYear);
            this.Controls.Add(this.nudCoh1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nudCoh0);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dxChart);
            this.Controls.Add(this.nudAge);
            this.Controls.Add(this.dudSex);
            this.Controls.Add(this.label6);
            this.Name = "usercontrol_LongSurvival";
            this.Size = new System.Drawing.Size(937, 816);
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lineSeriesView13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxChart)).EndInit();
            this.grpPercentiles.ResumeLayout(false);
            this.grpPercentiles.PerformLayout();
            this.grpSurvivalAges.ResumeLayout(false);
            this.grpSurvivalAges.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Pairs one chart series with its checkbox and a value function. Subclasses supply fnc and
        /// UpdateLegendText after this constructor has run.
        /// </summary>
        private class Series_Option
        {
            public Series s;
            public CheckBox chk;
            /// <summary>
            /// Maps one cohort's base data to the plotted Y value. It is null until the subclass
            /// constructor sets it.
            /// </summary>
            public Func<Base_Age_Month, double> fnc;

            /// <summary>
            /// Each subclass assigns this in its constructor. The base constructor leaves it unset,
            /// and UpdateDataSource calls it.
            /// </summary>
            protected Action UpdateLegendText;

            public Series_Option(Series s, CheckBox chk)
            {
                this.s = s;
                this.chk = chk;

                // Visibility follows the checkbox from the start and on every change.
                this.s.Visible = this.chk.Checked;

                this.chk.CheckedChanged += (_s, _e) => this.s.Visible = this.chk.Checked;
            }

            public string CrosshairLabelPattern { get { return s.CrosshairLabelPattern; } set { s.CrosshairLabelPattern = value; } }

            /// <summary>
            /// Used on mode switches. True restores the checkbox's choice, and false hides the
            /// series whatever the checkbox says.
            /// </summary>
            public void SyncSeriesVisibility(bool turn_on)
            {
                if (turn_on)
                    this.s.Visible = this.chk.Checked;
                else
                    this.s.Visible = false;
            }

            public void UpdateDataSource(Dictionary<int, Base_Age_Month> coh_base_age_data, Dictionary<int, int> X_axis_values)
            {
                // Builds one point per cohort. X comes from X_axis_values, and Y comes from fnc
                // applied to that cohort's base data.
                this.s.DataSource = coh_base_age_data.Select(kv => { return new PointF(X_axis_values[kv.Key], (float)fnc(kv.Value)); }).ToArray();

                // Runs after the new points are stored, so a renamed legend shows the spinner
                // value those points were computed from.
                UpdateLegendText();
            }
        }

        /// <summary>
        /// Plots, for each cohort, a quantile of its base data converted from months to years. The
        /// fraction is either fixed or read live from nudAlt.
        /// </summary>
        private class Series_Option_Percentile : Series_Option
        {
            public decimalupdownPercent nudAlt;

            /// <summary>
            /// The fixed fraction for Median, 95th and 99th. It is ignored whenever nudAlt is set.
            /// </summary>
            private double prob;

            /// <summary>
            /// Converts the spinner's percent to a fraction, e.g. 99.99 becomes 0.9999.
            /// </summary>
            private double percentile { get { return nudAlt != null ? nudAlt.Percent / 100 : prob; } }

            public Series_Option_Percentile(Series s, CheckBox chk, double prob, decimalupdownPercent nudAlt = null) : base(s, chk)
            {
                this.prob = prob;
                this.nudAlt = nudAlt;

                // Quantile is divided by 12, so it works in months, e.g. 1020 months plots as age
                // 85.
                base.fnc = bam => bam.Quantile(percentile) / 12;

                // Replaces the pattern set in InitializeComponent. {A} is the X value, {S} the
                // series name and {V:F2} the age to two decimals.
                this.s.CrosshairLabelPattern = "{A} survival age: {S} is {V:F2}";

                // This renames the series itself. All dxChart.Series name lookups happen in Setup,
                // before the first rename.
                base.UpdateLegendText = () => this.s.Name = this.nudAlt != null ? this.nudAlt.Percent.ToString() + "th" : this.s.Name;
            }
        }

        /// <summary>
        /// Plots, for each cohort, the S value at a chosen target age, as a percent.
        /// </summary>
        private class Series_Option_SurvivalAge : Series_Option
        {
            /// <summary>
            /// Read on every Calculate and rename, so the target age is live. Setup keeps its
            /// minimum at or above the attained age.
            /// </summary>
            public integerupdownAge nud;

            public Series_Option_SurvivalAge(Series s, CheckBox chk, integerupdownAge nud) : base(s, chk)
            {
                this.nud = nud;

                // S is indexed by month of age and scaled to percent to fit the 0–100 Y axis, e.g.
                // age 90 reads S[1080].
                base.fnc = bam => bam.S[this.nud.Age * 12] * 100;

                // Replaces the designer pattern, showing the probability to two decimals.
                this.s.CrosshairLabelPattern = "{S}: {A} probability is {V:F2}";

                // Renames the series, e.g. "Survive to 85", so the legend follows the spinner.
                // Setup's name lookups all run before the first rename.
                base.UpdateLegendText = () => this.s.Name = "Survive to " + this.nud.Age.ToString();
            }
        }
    }
}
