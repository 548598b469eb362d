/*
 * Checks the loaded mortality table and the input boxes against the table that ShippedData loads
 * once for the whole "shipped data" collection. Every class in that collection reads the same
 * static Data state, so the one test that loads another year reloads 2020 in a finally block. The
 * checks run from the table's ranges to one cohort's monthly survival and death curves, their
 * quantiles and annual views, then to the joint probabilities of two lives. Last come the age,
 * birth-year, sex and percent boxes, and when each one calls its recalculation callback.
 */
using System;
using System.Linq;
using VALNODEX;
using Xunit;
using u = Common.Utilities;

// Windows Forms controls and the loaded table are shared by every test: run them one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Loads the shipped table once, as the program does.</summary>
public class ShippedData { public ShippedData() { Data.LoadData(2020); } }

/// <summary>
/// Every class tagged with this collection name shares one ShippedData instance, so the table is
/// loaded once before the first of them runs.
/// </summary>
[CollectionDefinition("shipped data")]
public class ShippedDataCollection : ICollectionFixture<ShippedData> { }

[Collection("shipped data")]
public class DataTests
{
    [Fact]
    public void Shipped_table_loads_with_its_ranges()
    {
        Assert.Equal(2020, Data.TR_Year);
        // Ranges are inclusive at both ends: cohorts 1900 to 2100 give the 201 entries checked
        // below, and ages 0 to 119 are 120 years, so 120 * 12 = 1440 is the exclusive end in
        // months.
        Assert.Equal(new[] { 1900, 2100 }, new[] { Data.cohorts.first, Data.cohorts.last });
        Assert.Equal(new[] { 0, 1 }, new[] { Data.sexes.first, Data.sexes.last });
        Assert.Equal(new[] { 0, 119 }, new[] { Data.ages_years.first, Data.ages_years.last });
        Assert.Equal(1440, Data.ages_months.exclusiveEnd);
        Assert.Equal(201, Data.Cohorts.Count);
        Assert.Equal("Intermediate Assumptions", Data.ASS.Display);
        // 750 months is 62 * 12 + 6, shown as years and zero-padded months.
        Assert.Equal("62:06", Data.AgeFormat(750));
    }

    [Fact]
    public void Survival_and_death_ages_of_one_cohort_agree()
    {
        // A cohort is indexed by attained age in months, so 62 * 12 = 744 is the view at age 62,
        // and indexing twice must give the same instance.
        var coh = Data.Cohorts[1960][u.Sex.Female];
        var bam = coh[62 * 12];
        Assert.Same(bam, coh[62 * 12]);
        // Survival is 1 at the attained month, has one key for each month from 744 through 1440,
        // never rises, and the death probabilities sum to 1.
        Assert.Equal(1, bam.S[62 * 12]);
        var months = bam.S.Keys.OrderBy(m => m).ToArray();
        Assert.Equal(Enumerable.Range(744, 1440 - 744 + 1), months);
        Assert.All(months.Skip(1), m => Assert.True(bam.S[m] <= bam.S[m - 1]));
        Assert.Equal(1, bam.D.Values.Sum(), 9);

        int median = bam.Quantile(0.5);
        // The median is the first month at which the cumulative death probability 1 - S reaches
        // 0.5.
        Assert.True(1 - bam.S[median] >= 0.5 && 1 - bam.S[median - 1] < 0.5);
        // BeyondAge(p) is one month below Quantile(1 - p), and BeyondAge(1) falls on the attained
        // month itself.
        Assert.Equal(bam.Quantile(0.05) - 1, bam.BeyondAge(0.95));
        Assert.Equal(744, bam.BeyondAge(1));
        Assert.Equal(median, bam.Percentiles[50]);
        Assert.Equal(new[] { 744, 1440 }, new[] { bam.Percentiles[0], bam.Percentiles[100] });

        // D_annual has one point per whole year from 62 to 120, which is 59 points; index 8 is age
        // 70, and its Y is the month-840 death probability times 12.
        Assert.Equal(Enumerable.Range(62, 59).Select(a => (float)a), bam.D_annual.Select(p => p.X));
        Assert.Equal((float)bam.D[70 * 12] * 12, bam.D_annual[8].Y);
        Assert.Equal(bam.S.Count, bam.S_annual.Length);

        Assert.Same(coh.LT_Ages[62], bam.Annual_Age);
        // Each death month counts at its midpoint (key + 0.5), and the sum is divided by 12 to
        // give years.
        double meanDeathAge = bam.D.Sum(kv => kv.Value * (kv.Key + 0.5)) / 12;
        Assert.Equal(bam.Annual_Age.ex_age_years, meanDeathAge, 1);
        // Only whole-year views have an annual life-table row: at 62 years and 5 months,
        // Annual_Age throws.
        Assert.Throws<SystemException>(() => coh[62 * 12 + 5].Annual_Age);

        // For a 1960 cohort over 1950 to 2030, index 9 (1959) is before birth and gives 0, index
        // 10 (1960) gives 1, and index 80 (2030, age 70) is survival from birth to month 840.
        var alive = coh.Alive(new u.IntRange(1950, 2030));
        Assert.Equal(0, alive[9]);
        Assert.Equal(1, alive[10]);
        Assert.Equal(coh[0].S[70 * 12], alive[80]);
        Assert.Equal(new double[3], Data.Cohorts[2100][0].Alive(new u.IntRange(1950, 1952)));
    }

    [Fact]
    public void Women_outlive_men_and_later_cohorts_live_longer()
    {
        Func<int, int, float> e62 = (year, sex) => Data.Cohorts[year][sex].LT_Ages[62].ex;
        Assert.True(e62(1960, u.Sex.Female) > e62(1960, u.Sex.Male));
        Assert.True(e62(2000, u.Sex.Male) > e62(1960, u.Sex.Male));
        // qx at the last table age, 119, is 1.
        Assert.Equal(1, Data.Cohorts[1960][0].LT_Ages[119].qx);
    }

    [Fact]
    public void A_year_with_no_data_file_fails()
    {
        // LoadData(1999) is expected to throw, and the finally block reloads 2020 so the rest of
        // the collection still sees the shipped table.
        try { Assert.ThrowsAny<Exception>(() => Data.LoadData(1999)); }
        finally { Data.LoadData(2020); }
    }

    [Fact]
    public void Joint_probabilities_of_two_lives()
    {
        var a = Data.Cohorts[1960][u.Sex.Male];
        var b = Data.Cohorts[1963][u.Sex.Female];
        var years = new u.IntRange(2020, 2060);
        var jp = JointProbs.ComputeJointProbs(a, b, years);
        // The ten series each have one point per year from 2020 to 2060, which is 41 points.
        Assert.Equal(10, jp.Length);
        var aliveA = a.Alive(years);
        for (int t = 0; t < years.count; t++)
        {
            Assert.Equal(years.first + t, jp[0][t].X);
            // Series 0, 1, 2 and 5 sum to 1 in every year, 3 equals 1 + 2, 4 and 5 are
            // complements, 6 is the first life's alive probability, and 7 and 9 are complements.
            Assert.Equal(1, jp[0][t].Y + jp[1][t].Y + jp[2][t].Y + jp[5][t].Y, 5);
            Assert.Equal(jp[1][t].Y + jp[2][t].Y, jp[3][t].Y, 6);
            Assert.Equal(1 - jp[5][t].Y, jp[4][t].Y, 6);
            Assert.Equal((float)aliveA[t], jp[6][t].Y);
            Assert.Equal(1 - jp[7][t].Y, jp[9][t].Y, 6);
        }
        Assert.True(jp[0][40].Y < jp[0][0].Y);
    }
}

[Collection("shipped data")]
public class InputControlTests
{
    [Fact]
    public void Age_box_takes_its_range_from_the_data_and_clamps()
    {
        int recalcs = 0, announced = -1;
        var nud = new integerupdownAge();
        nud.PreRecalcAgeChanged += (s, age) => announced = age;
        // Starting at 150 clamps to the table's last age, 119, and Initialize does not call the
        // callback.
        nud.Initialize(150, () => recalcs++);
        Assert.Equal(new[] { 0, 119, 119, 0 }, new[] { nud.MinAge, nud.MaxAge, nud.Age, recalcs });
        nud.Age = 70;
        // A user-facing Age change calls the callback once and announces the new age.
        Assert.Equal(new[] { 1, 70 }, new[] { recalcs, announced });
        nud.SetAgeNoRecalc(80);
        nud.SetMinAgeNoRecalc(90);
        nud.SetMaxAgeNoRecalc(100);
        // The NoRecalc setters never call back: raising the minimum to 90 pushes the age from 80
        // to 90 silently.
        Assert.Equal(new[] { 90, 1 }, new[] { nud.Age, recalcs });
        nud.MaxAge = 95;
        Assert.Equal(new[] { 90, 1 }, new[] { nud.Age, recalcs });
        nud.MinAge = 92;
        // Raising the minimum to 92 above the current 90 moves the age, and this setter does
        // recalculate.
        Assert.Equal(new[] { 92, 2 }, new[] { nud.Age, recalcs });
        // A minimum above the maximum (96 > 95) or a maximum below the minimum (91 < 92) throws.
        Assert.Throws<SystemException>(() => nud.MinAge = 96);
        Assert.Throws<SystemException>(() => nud.MaxAge = 91);

        var upTo120 = new integerupdownAge();
        // With the third argument true, starting at the exclusive end 120 keeps 120 instead of
        // clamping to 119.
        upTo120.Initialize(Data.ages_years.exclusiveEnd, () => { }, true);
        Assert.Equal(120, upTo120.Age);
    }

    [Fact]
    public void Birth_year_sex_and_percent_boxes_recalculate_on_change_only()
    {
        int recalcs = 0, year = 0, sex = -1;
        double percent = 0;
        var nudYear = new integerupdownBirthYear();
        nudYear.YearChanged += (s, y) => year = y;
        nudYear.Initialize(1964, () => recalcs++);
        nudYear.BirthYear = 1970;
        Assert.Equal(new[] { 1, 1970 }, new[] { recalcs, year });
        // 2101 is past the last cohort, 2100.
        Assert.ThrowsAny<ArgumentException>(() => nudYear.BirthYear = 2101);

        var later = new integerupdownBirthYear();
        // The third argument sets the earliest allowed year, so 1979 is refused.
        later.Initialize(1990, () => { }, 1980);
        Assert.ThrowsAny<ArgumentException>(() => later.BirthYear = 1979);

        var dudSex = new domainupdownSex();
        dudSex.SexChanged += (s, x) => sex = x;
        dudSex.Initialize(u.Sex.Female, () => recalcs++);
        // Female is 0, and Initialize leaves the count at 1, as it was after the birth-year box.
        Assert.Equal(new[] { 0, 1 }, new[] { dudSex.Sex, recalcs });
        dudSex.Sex = u.Sex.Male;
        Assert.Equal(new[] { 1, 2 }, new[] { sex, recalcs });

        var nudPercent = new decimalupdownPercent();
        nudPercent.PercentChanged += (s, p) => percent = p;
        nudPercent.Initialize(50, () => recalcs++);
        Assert.Equal(2, recalcs);
        nudPercent.Percent = 99.99;
        Assert.Equal(3, recalcs);
        Assert.Equal(99.99, percent);
    }
}
