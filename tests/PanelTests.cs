/*
 * Drives the three chart panels and the basic per-age report through their own controls, found by
 * designer name, and compares what they draw or export with values computed straight from
 * Data.Cohorts. Each test builds a fresh panel with Setup, then changes check boxes, radio buttons
 * or age boxes, and reads the chart series back as PointF arrays. The export buttons and the
 * report open a print preview whose first control is a text box of tab-separated lines.
 * PreviewRows reads the newest such window and closes it, so later lookups find only new ones.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using LTA;
using VALNODEX;
using Xunit;
using u = Common.Utilities;

static class Ui
{
    /// <summary>A control of the panel, found by its designer name, as a user finds it on screen.</summary>
    public static T Find<T>(Control root, string name) where T : Control => (T)root.Controls.Find(name, true).Single();

    public static PointF[] Points(Series s) => (PointF[])s.DataSource;

    /// <summary>The lines of the newest preview window, which is then closed.</summary>
    public static string[][] PreviewRows()
    {
        // OpenForms lists forms in the order they opened, so Last is the newest preview.
        var preview = Application.OpenForms.Cast<Form>().Last(f => f.Text == "Print Preview");
        var lines = ((TextBox)preview.Controls[0]).Lines;
        preview.Close();
        return lines.Select(l => l.Split('\t')).ToArray();
    }
}

[Collection("shipped data")]
public class LongSurvivalTests
{
    static usercontrol_LongSurvival Panel()
    {
        var p = new usercontrol_LongSurvival();
        // Birth years 1950 through 1960 give 11 cohorts, for females at attained age 62.
        p.Setup(1950, 1960, u.Sex.Female, 62);
        return p;
    }

    static ChartControl Chart(usercontrol_LongSurvival p) => ((IHasPrintableComponent)p).chart_to_print;

    [Fact]
    public void Percentile_series_follow_the_cohorts()
    {
        var chart = Chart(Panel());
        var median = Ui.Points(chart.Series["Median"]);
        Assert.Equal(Enumerable.Range(1950, 11).Select(y => (float)y), median.Select(p => p.X));
        // Quantile returns months and is divided as an integer before the cast, so the median is
        // whole years: month 1030 gives 85.
        Assert.Equal(Enumerable.Range(1950, 11).Select(y => (float)(Data.Cohorts[y][0][744].Quantile(0.5) / 12)), median.Select(p => p.Y));
        // Index 5 is the 1955 cohort.
        Assert.Equal(Data.Cohorts[1955][0].LT_Ages[62].ex_age_years, Ui.Points(chart.Series["Expected"])[5].Y);
        Assert.True(Ui.Points(chart.Series["99th"]).Zip(median, (a, b) => a.Y > b.Y).All(x => x));
        Assert.Equal("Survival Age Percentiles for Females Born from 1950 to 1960 having Attained Age 62", chart.Titles[0].Text);
    }

    [Fact]
    public void Checkboxes_show_and_hide_their_series()
    {
        var p = Panel();
        var chart = Chart(p);
        // Series 4, named 99.99th, stays hidden until its check box is ticked.
        Assert.False(chart.Series[4].Visible);
        Ui.Find<CheckBox>(p, "chkAlt0").Checked = true;
        Assert.True(chart.Series[4].Visible);
        Assert.Equal("99.99th", chart.Series[4].Name);
        Ui.Find<CheckBox>(p, "chk50").Checked = false;
        Assert.False(chart.Series[1].Visible);
    }

    [Fact]
    public void Survival_probabilities_to_chosen_ages()
    {
        var p = Panel();
        var chart = Chart(p);
        Ui.Find<RadioButton>(p, "optSurvivalAges").Checked = true;
        // In survival-ages mode only series 6 to 9 of the twelve are visible.
        Assert.Equal(new[] { false, false, false, false, false, false, true, true, true, true, false, false }, chart.Series.Select(s => s.Visible));
        // Each Y is the percent of the age-62 cohort that survives to month 82 * 12.
        Assert.Equal(Enumerable.Range(1950, 11).Select(y => (float)(Data.Cohorts[y][0][744].S[82 * 12] * 100)), Ui.Points(chart.Series[6]).Select(pt => pt.Y));
        Assert.Equal("Survive to 82", chart.Series[6].Name);
        // The last series, exported as Age 120, is expected to be zero for every cohort.
        Assert.All(Ui.Points(chart.Series[11]), pt => Assert.Equal(0, pt.Y));
        Assert.StartsWith("Probabilities of Survival to Various Ages for Females", chart.Titles[0].Text);
    }

    [Fact]
    public void Calendar_year_axis()
    {
        var p = Panel();
        var chart = Chart(p);
        Ui.Find<CheckBox>(p, "chkCalYear").Checked = true;
        // The calendar axis is birth year plus 62, so 1950 becomes 2012.
        Assert.Equal(Enumerable.Range(2012, 11).Select(y => (float)y), Ui.Points(chart.Series[1]).Select(pt => pt.X));
        Assert.Equal("Calendar Year at Age 62", chart.Diagram.AxisX.Title.Text);
    }

    [Fact]
    public void Survival_ages_stay_at_or_above_the_attained_age()
    {
        var p = Panel();
        var chart = Chart(p);
        Ui.Find<RadioButton>(p, "optSurvivalAges").Checked = true;
        Ui.Find<integerupdownAge>(p, "nudAge0").Age = 40;
        // A target age of 40, below the attained 62, snaps up to 62.
        Assert.Equal(62, Ui.Find<integerupdownAge>(p, "nudAge0").Age);
        Ui.Find<integerupdownAge>(p, "nudAge").Age = 90;
        // Raising the attained age to 90 lifts the first target age and its minimum to 90 and
        // moves the second target to 102; survival to the current age is then 100 for every
        // cohort.
        Assert.Equal(new[] { 90, 102 }, new[] { Ui.Find<integerupdownAge>(p, "nudAge0").Age, Ui.Find<integerupdownAge>(p, "nudAge1").Age });
        Assert.Equal(90, Ui.Find<integerupdownAge>(p, "nudAge0").MinAge);
        Assert.All(Ui.Points(chart.Series[6]), pt => Assert.Equal(100, pt.Y));
    }

    [Fact]
    public void Export_data_has_a_row_per_birth_year()
    {
        var p = Panel();
        var chart = Chart(p);
        Ui.Find<Button>(p, "btnChartData").PerformClick();
        var rows = Ui.PreviewRows();
        Assert.Equal(chart.Titles[0].Text, rows[0][0]);
        Assert.Equal("Age to which Percentile will Survive", rows[1][0]);
        Assert.Equal(new[] { "Birth Year", "Calendar Year at Age 62", "Expected Age at Death", "50th", "95th", "99th", "99.99th", "99.9999th" }, rows[2]);
        // Three header rows plus 11 birth years; the last row is 1960 (calendar year 2022)
        // followed by the six series at two decimals.
        Assert.Equal(3 + 11, rows.Length);
        var values = Enumerable.Range(0, 6).Select(i => Ui.Points(chart.Series[i])[10].Y.ToString("#0.00"));
        Assert.Equal(new[] { "1960", "2022" }.Concat(values), rows[13]);

        Ui.Find<RadioButton>(p, "optSurvivalAges").Checked = true;
        Ui.Find<Button>(p, "btnChartData").PerformClick();
        rows = Ui.PreviewRows();
        Assert.Equal("Probability (%) of Surviving to...", rows[1][0]);
        Assert.Equal(new[] { "Age 82", "Age 102", "Age 117", "Age 120", "Age 120", "Age 120" }, rows[2].Skip(2));
        // Column 7 of the 1950 row is the last Age 120 column.
        Assert.Equal("0.00", rows[3][7]);
    }
}

[Collection("shipped data")]
public class DeathTests
{
    static usercontrol_Death Panel()
    {
        var p = new usercontrol_Death();
        // Born 1960, female, current age 62, with an age range from 65 to 85.
        p.Setup(1960, u.Sex.Female, 62, 65, 85);
        return p;
    }

    /// <summary>
    /// The table text uses CRLF line breaks.
    /// </summary>
    static string[] Table(usercontrol_Death p) => Ui.Find<TextBox>(p, "txtAgeRangeProbs").Text.Split(new[] { "\r\n" }, StringSplitOptions.None);

    [Fact]
    public void Age_range_table_and_curves_for_the_checked_ages()
    {
        var p = Panel();
        var chart = ((IHasPrintableComponent)p).chart_to_print;
        // Ticking age 80 adds a table row and a curve beside the already checked age 62.
        Ui.Find<DevExpress.XtraEditors.CheckedListBoxControl>(p, "lstBaseAges").Items[80].CheckState = CheckState.Checked;
        var table = Table(p);
        Assert.Equal("Age\tD<65\tD" + u.GreaterOrEqual + "65\tD" + u.LessOrEqual + "85\tD>85\t65" + u.LessOrEqual + "D" + u.LessOrEqual + "85", table[2]);
        var coh = Data.Cohorts[1960][0];
        Func<int, int, double> S = (age, at) => coh[age * 12].S[at * 12] * 100;
        // "At or before 85" uses survival to 86, because only those reaching 86 died after 85; the
        // last column is S(65) - S(86).
        Assert.Equal(new[] { "62", (100 - S(62, 65)).ToString("#0.00"), S(62, 65).ToString("#0.00"), (100 - S(62, 86)).ToString("#0.00"), S(62, 86).ToString("#0.00"), (S(62, 65) - S(62, 86)).ToString("#0.00"), "" }, table[4].Split('\t'));
        // At 80, already past 65, death before 65 is 0.00, and the between column equals death at
        // or before 85.
        Assert.Equal(new[] { "80", "0.00", "100.00", (100 - S(80, 86)).ToString("#0.00"), S(80, 86).ToString("#0.00"), (100 - S(80, 86)).ToString("#0.00"), "" }, table[5].Split('\t'));
        // A hidden template series stays first, followed by one series per checked age, whose data
        // source is that age's own D_annual array.
        Assert.Equal(new[] { "template", "Age 62", "Age 80" }, chart.Series.Select(s => s.Name));
        Assert.False(chart.Series[0].Visible);
        Assert.Same(coh[80 * 12].D_annual, chart.Series[2].DataSource);
        Assert.Equal("Distribution of Death Ages for Females Born in 1960 at various Current Ages.", chart.Titles[0].Text);
    }

    [Fact]
    public void Age_range_in_either_order()
    {
        var p = Panel();
        var before = Table(p);
        Ui.Find<integerupdownAge>(p, "nudAge0").Age = 85;
        Ui.Find<integerupdownAge>(p, "nudAge1").Age = 65;
        // Entering the range ends in reverse order gives the same table.
        Assert.Equal(before, Table(p));
    }

    [Fact]
    public void No_age_checked_leaves_an_empty_table_and_chart()
    {
        var p = Panel();
        var chart = ((IHasPrintableComponent)p).chart_to_print;
        Ui.Find<DevExpress.XtraEditors.CheckedListBoxControl>(p, "lstBaseAges").Items[62].CheckState = CheckState.Unchecked;
        Assert.Equal(5, Table(p).Length);
        // With no age checked, the table keeps its five lines with a blank data line, and the
        // chart keeps only the hidden template.
        Assert.Equal("", Table(p)[4]);
        Assert.Equal(new[] { "template" }, chart.Series.Select(s => s.Name));
        Assert.False(chart.Series[0].Visible);
    }
}

[Collection("shipped data")]
public class LongGenderGapTests
{
    static usercontrol_LongGenderGap Panel()
    {
        var p = new usercontrol_LongGenderGap();
        // Birth years 1950 through 1960, current age 62, survival age 85 and percentile 50.
        p.Setup(1950, 1960, 62, 85, 50);
        return p;
    }

    static ChartControl Chart(usercontrol_LongGenderGap p) => ((IHasPrintableComponent)p).chart_to_print;

    [Fact]
    public void Gap_is_females_minus_males()
    {
        var chart = Chart(Panel());
        var males = Ui.Points(chart.Series["Males"]);
        var females = Ui.Points(chart.Series["Females"]);
        // Sex index 1 is males and 0 is females.
        Assert.Equal(Enumerable.Range(1950, 11).Select(y => Data.Cohorts[y][1].LT_Ages[62].ex_age_years), males.Select(pt => pt.Y));
        Assert.Equal(Enumerable.Range(1950, 11).Select(y => Data.Cohorts[y][0].LT_Ages[62].ex_age_years), females.Select(pt => pt.Y));
        // Each Gap point keeps the male X and takes female Y minus male Y.
        Assert.Equal(females.Zip(males, (f, m) => new PointF(m.X, f.Y - m.Y)), Ui.Points(chart.Series["Gap"]));
        Assert.Equal("Expected Age at Death for 62 Year-Olds Born from 1950 to 1960", chart.Titles[0].Text);
    }

    [Fact]
    public void Survival_probability_and_percentile_modes_and_calendar_axis()
    {
        var p = Panel();
        var chart = Chart(p);
        Ui.Find<RadioButton>(p, "optSurvAge").Checked = true;
        // Percent of 1950 females at 62 who survive to month 85 * 12.
        Assert.Equal((float)Data.Cohorts[1950][0][744].S[85 * 12] * 100f, Ui.Points(chart.Series["Females"])[0].Y);
        Assert.Equal("Probability of Survival to Age 85 for 62 Year-Olds Born from 1950 to 1960", chart.Titles[0].Text);
        Ui.Find<RadioButton>(p, "optSurvProb").Checked = true;
        // Here the cast comes before the division, so percentile ages keep fractions: month 1030
        // gives about 85.83.
        Assert.Equal((float)Data.Cohorts[1950][1][744].Quantile(0.5) / 12, Ui.Points(chart.Series["Males"])[0].Y);
        Assert.StartsWith("Age at Death for 50% Survival Percentile", chart.Titles[0].Text);
        Ui.Find<CheckBox>(p, "chkCalYear").Checked = true;
        Assert.Equal(Enumerable.Range(2012, 11).Select(y => (float)y), Ui.Points(chart.Series["Gap"]).Select(pt => pt.X));
        Assert.Equal("Calendar Year at Age 62", chart.Diagram.AxisX.Title.Text);
        Ui.Find<CheckBox>(p, "chkGap").Checked = false;
        Assert.False(chart.Series["Gap"].Visible);
    }

    [Fact]
    public void Survival_age_stays_at_or_above_the_current_age()
    {
        var p = Panel();
        Ui.Find<RadioButton>(p, "optSurvAge").Checked = true;
        Ui.Find<integerupdownAge>(p, "nudSurvAge").Age = 50;
        // 50 is below the current age 62 and snaps up to it.
        Assert.Equal(62, Ui.Find<integerupdownAge>(p, "nudSurvAge").Age);
        Ui.Find<integerupdownAge>(p, "nudCurrentAge").Age = 90;
        // Raising the current age to 90 lifts the survival age's minimum and value to 90.
        Assert.Equal(new[] { 90, 90 }, new[] { Ui.Find<integerupdownAge>(p, "nudSurvAge").MinAge, Ui.Find<integerupdownAge>(p, "nudSurvAge").Age });
    }

    [Fact]
    public void Export_data_has_a_row_per_birth_year()
    {
        var p = Panel();
        var chart = Chart(p);
        Ui.Find<Button>(p, "btnChartData").PerformClick();
        var rows = Ui.PreviewRows();
        Assert.Equal(chart.Titles[0].Text, rows[0][0]);
        Assert.Equal("Age (years)", rows[1][0]);
        Assert.Equal(new[] { "Birth Year", "Calendar Year at Age 62", "Males", "Females", "Gap" }, rows[2]);
        Assert.Equal(3 + 11, rows.Length);
        var y = new[] { "Males", "Females", "Gap" }.Select(name => Ui.Points(chart.Series[name])[0].Y.ToString("#0.00"));
        // Row 3 is the 1950 cohort, 2012 on the calendar axis, then the three series at two
        // decimals.
        Assert.Equal(new[] { "1950", "2012" }.Concat(y), rows[3]);

        Ui.Find<RadioButton>(p, "optSurvAge").Checked = true;
        Ui.Find<Button>(p, "btnChartData").PerformClick();
        Assert.Equal("Probability (%) of Survival", Ui.PreviewRows()[1][0]);
    }
}

[Collection("shipped data")]
public class BasicReportTests
{
    [Fact]
    public void Per_age_report_of_cohorts()
    {
        var cohs = new List<Cohort> { Data.Cohorts[1960][0], Data.Cohorts[1960][1] };
        // Percent mortality for each age from 0 to 119, one array per cohort.
        var data = cohs.Select(c => Enumerable.Range(0, 120).Select(a => c.LT_Ages[a].qx * 100).ToArray()).ToList();
        new dxrBasic().LoadnShow("Mortality", "Values are % probability.", cohs, data);
        var rows = Ui.PreviewRows();
        Assert.Equal(new[] { "Mortality" }, rows[0]);
        Assert.Equal(new[] { "Values are % probability." }, rows[1]);
        Assert.Equal(new[] { "Current Age", "1960 Females", "1960 Males" }, rows[2]);
        Assert.Equal(3 + 120, rows.Length);
        // Three header rows plus 120 ages; row 3 + 62 holds age 62 at four decimals.
        Assert.Equal(new[] { "62", data[0][62].ToString("#0.0000"), data[1][62].ToString("#0.0000") }, rows[3 + 62]);
    }

    [Fact]
    public void Only_sixteen_cohorts_are_shown()
    {
        var cohs = Enumerable.Range(1960, 20).Select(y => Data.Cohorts[y][0]).ToList();
        new dxrBasic().LoadnShow("", "", cohs, cohs.Select(c => new float[120]).ToList());
        var rows = Ui.PreviewRows();
        // Twenty cohorts (1960 to 1979) are passed, but only 16 columns follow the age column, the
        // last being 1960 + 15 = 1975.
        Assert.Equal(17, rows[2].Length);
        Assert.Equal("1975 Females", rows[2][16]);
        Assert.Equal(17, rows[3].Length);
    }
}
