/*
 * Checks the Common library's statistics and helpers with xUnit facts on small inputs whose
 * expected values can be worked out by hand: samples and weighted distributions, correlation
 * functions, linear regression, conditional quantiles, yearly interpolation, the Utilities
 * helpers, a fixed-length line iterator and a stopwatch. Each class builds its inputs inline or
 * from a static helper and compares exact numbers, many to 12 decimal places. Two tests write an
 * object through a BinaryWriter into a MemoryStream and read it back with a BinaryReader. The
 * stopwatch test sleeps on the test thread, so it depends on real elapsed time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Common;
using Xunit;
using u = Common.Utilities;

public class SampleTests
{
    static readonly double[] OneToTen = Enumerable.Range(1, 10).Select(i => (double)i).ToArray();

    [Fact]
    public void Moments_percentiles_histogram_and_normal_curve()
    {
        var s = new Sample(OneToTen);
        Assert.Equal(5.5, s.mean, 12);
        // For 1 to 10 the squared deviations from 5.5 sum to 82.5, so s2 is the n−1 variance
        // 82.5/9; the even spacing gives zero skew.
        Assert.Equal(82.5 / 9, s.s2, 12);
        Assert.Equal(0, s.Sk, 12);
        Assert.Equal(-1.2, s.K, 3);
        Assert.Equal(1, s.Percentiles[0]);
        // Percentiles runs from 0 to 100; for ten values the expected 50th is 6, the upper middle
        // value, not the mean 5.5 of the two middle ones.
        Assert.Equal(6, s.Percentiles[50]);
        Assert.Equal(10, s.Percentiles[100]);
        Assert.Equal(101, s.PDF.Count);
        Assert.Equal(1, s.PDF[1].n);
        Assert.Equal(0.1f, s.PDF[1].prob, 6);
        // With 20 steps over the span −4.5 to 15.5 the points are 1 apart, so point 10 lies at
        // 5.5, the mean, where the normal density peaks at 1/sqrt(2π·s2).
        var curve = s.Normal(-4.5, 15.5, 20);
        Assert.Equal(1 / Math.Sqrt(2 * Math.PI * s.s2), curve[10].Y, 5);
        Assert.Equal(new double[] { 1, 3, 6, 8, 10 }, new SampleWithData(OneToTen).Quantiles(4));
    }

    [Fact]
    public void Histogram_counts_the_largest_value()
    {
        // Thirteen values spread over 100 bins; the largest value, 13, must land in the last bin
        // and not fall outside the histogram.
        var pdf = Sample.Get_PDF(Enumerable.Range(1, 13).Select(i => (double)i).ToArray(), 100);
        Assert.Equal(13, pdf.Sum(p => p.n));
        Assert.Equal(1, pdf.Last().n);
    }

    [Fact]
    public void Written_sample_reads_back_the_same()
    {
        var s = new Sample(OneToTen);
        var ms = new MemoryStream();
        s.Write(new BinaryWriter(ms));
        ms.Position = 0;
        var r = new Sample(new BinaryReader(ms));
        Assert.Equal(new[] { s.n, s.mean, s.Min, s.Max, s.s, s.s2, s.Sk, s.K }, new[] { r.n, r.mean, r.Min, r.Max, r.s, r.s2, r.Sk, r.K });
        Assert.Equal(s.Percentiles, r.Percentiles);
        Assert.Equal(s.PDF.Select(p => new { p.x, p.y, p.range, p.prob, p.n }), r.PDF.Select(p => new { p.x, p.y, p.range, p.prob, p.n }));
        // The reader must consume exactly the bytes written, so Write and the reading constructor
        // have to keep the same field order.
        Assert.Equal(ms.Length, ms.Position);
    }
}

public class WeightedDistributionTests
{
    static WeightedDistribution Quarters() =>
        new WeightedDistribution(new[] { 1.0, 2, 3, 4 }.Select(v => new ProbWeight { value = v, weight = 0.25 }));

    [Fact]
    public void Weighted_moments_percentiles_pdf_and_partial_moments()
    {
        var wd = Quarters();
        // The weights sum to 1, so the mean is 2.5 and s2 is the weighted population variance
        // (2.25+0.25+0.25+2.25)/4 = 1.25, unlike the n−1 form that Sample uses.
        Assert.Equal(2.5, wd.mean, 12);
        Assert.Equal(1.25, wd.s2, 12);
        // Cumulative weight reaches exactly 0.5 at value 2, so percentile 50 is 2, and one step
        // past it moves to 3.
        Assert.Equal(2, wd.Percentiles[50]);
        Assert.Equal(3, wd.Percentiles[51]);
        var pdf = wd.PDF(4);
        Assert.Equal(new float[] { 0.5f, 1.5f, 2.5f, 3.5f }, pdf.Select(p => p.x));
        Assert.All(pdf, p => Assert.Equal(0.25f, p.y, 6));

        // Around target 2 the value 2 counts on neither side: 1 lies below and 3 and 4 above,
        // giving odds 2; Ratio(1,1) = (1+2)·0.25/(1·0.25) = 3, and Ratio(2,2) =
        // sqrt((1²+2²)·0.25)/sqrt(1²·0.25) = sqrt(1.25)/0.5.
        var pm = wd.PartialMoments(2);
        Assert.Equal(1, pm.count_below);
        Assert.Equal(2, pm.count_above);
        Assert.Equal(2, pm.Odds, 12);
        Assert.Equal(3, pm.Ratio(1, 1), 12);
        Assert.Equal(Math.Sqrt(1.25) / 0.5, pm.Ratio(2, 2), 12);
    }

    [Fact]
    public void Pdf_puts_a_tie_at_the_top_in_the_last_bin()
    {
        // Two of the four values tie at the maximum 0.7, and both must fall in the last bin,
        // giving it half the probability.
        var pdf = new WeightedDistribution(new[] { 0.1, 0.2, 0.7, 0.7 }.Select(v => new ProbWeight { value = v, weight = 0.25 })).PDF(10);
        Assert.Equal(1, pdf.Sum(p => p.prob), 6);
        Assert.Equal(0.5f, pdf.Last().prob, 6);
    }

    [Fact]
    public void Ratio_with_nothing_below_the_target()
    {
        // With nothing below target 0 the ratio is infinite, while a single value sitting on its
        // target gives 1.
        Assert.Equal(double.PositiveInfinity, Quarters().PartialMoments(0).Ratio(2, 2));
        var single = new WeightedDistribution(new[] { new ProbWeight { value = 5, weight = 1 } });
        Assert.Equal(1, single.PartialMoments(5).Ratio(1, 1));
    }
}

public class CorrelationTests
{
    /// <summary>
    /// Pairs each value with its index as key, then reverses the order, so the correlation classes
    /// receive pairs in descending key order.
    /// </summary>
    static Tuple<int, double>[] Keyed(params double[] v) => v.Select((x, i) => Tuple.Create(i, x)).Reverse().ToArray();

    [Fact]
    public void Autocorrelation_of_an_alternating_series()
    {
        ICorrelationFunction f = new Autocorrelation(Keyed(1, -1, 1, -1, 1, -1, 1, -1, 1, -1), 2);
        // A series alternating ±1 correlates −1 at lag 1 and 1 at lag 2; the expected standard
        // errors follow Bartlett's formula, sqrt(1/10) and sqrt((1+2·1²)/10).
        Assert.Equal(-1, f.r[1], 12);
        Assert.Equal(1, f.r[2], 12);
        Assert.Equal(Math.Sqrt(0.1), f.se[1], 12);
        Assert.Equal(Math.Sqrt(3 / 10.0), f.se[2], 12);
        Assert.Equal(1, f.exceedence_rate);
        Assert.All(f.Cross_Series(1), p => Assert.Equal(-p.X, p.Y));
    }

    [Fact]
    public void Cross_correlation_finds_the_lag()
    {
        // y is x shifted two places right behind two zeros, so lag 2 gives r = 1; lags −3 to 3
        // make 7 entries, each with the same se of −1/10 + 1.96/√10.
        double[] x = { 1, 4, 2, 8, 5, 7, 3, 9, 6, 0 };
        double[] y = { 0, 0, 1, 4, 2, 8, 5, 7, 3, 9 };
        ICorrelationFunction f = new CrossCorrelation(Keyed(x), Keyed(y), 3);
        Assert.Equal(7, f.r.Count);
        Assert.Equal(1, f.r[2], 12);
        Assert.True(f.r.Where(kv => kv.Key != 2).All(kv => kv.Value < 0.9));
        Assert.All(f.se.Values, se => Assert.Equal(-0.1 + 1.96 / Math.Sqrt(10), se, 12));
        Assert.All(f.Cross_Series(2), p => Assert.Equal(p.X, p.Y));
        // Series of unequal length, 10 against 9 values, must throw.
        Assert.Throws<SystemException>(() => new CrossCorrelation(Keyed(x), Keyed(y.Skip(1).ToArray()), 3));
    }
}

public class LinearCorrelationTests
{
    [Fact]
    public void Fit_r_t_statistic_and_regression_line()
    {
        // Means are 3 and 4, Sxy = 6, Sxx = 10 and Syy = 6, so b = 0.6, a = 4 − 0.6·3 = 2.2 and r²
        // = 36/60 = 0.6, giving t = r·sqrt(n−2)/sqrt(1−r²).
        var lc = new Linear_Correlation(new double[] { 1, 2, 3, 4, 5 }, new double[] { 2, 4, 5, 4, 5 });
        Assert.Equal(0.6, lc.b, 12);
        Assert.Equal(2.2, lc.a, 12);
        Assert.Equal(0.6, lc.r2, 12);
        Assert.Equal(Math.Sqrt(0.6) * Math.Sqrt(3) / Math.Sqrt(0.4), lc.t_statistic, 12);
        var line = lc.Regression_Line(0, 10, 5);
        // Five points from 0 stepping by 2 stop at 8, so the end value 10 is not among them.
        Assert.Equal(new float[] { 0, 2, 4, 6, 8 }, line.Select(p => p.X));
        Assert.Equal(2.2f + 0.6f * 8, line[4].Y, 5);
        Assert.ThrowsAny<Exception>(() => new Linear_Correlation(new double[] { 1 }, new double[] { 1, 2 }));
    }
}

public class QuantileConditionalTests
{
    static readonly double[] Six = { 1, 2, 3, 4, 5, 6 };

    [Fact]
    public void Conditional_means_at_a_split_written_and_read()
    {
        // The int literal 2 splits after the first two values (means 1.5 and 4.5), while the
        // double 3.5 splits by value: half the data below, with means 2 and 5.
        var byIndex = new Quantile_Conditional(2, Six);
        Assert.Equal(new[] { 2, 1.5, 4.5 }, new[] { byIndex.q, byIndex.CNq, byIndex.CPq });
        var byValue = new Quantile_Conditional(3.5, Six);
        Assert.True(byValue.Success);
        Assert.Equal(new[] { 0.5, 2, 5 }, new[] { byValue.q, byValue.CNq, byValue.CPq });

        var ms = new MemoryStream();
        byValue.Write(new BinaryWriter(ms));
        ms.Position = 0;
        var read = new Quantile_Conditional(new BinaryReader(ms));
        Assert.Equal(new[] { 0.5, 2, 5 }, new[] { read.q, read.CNq, read.CPq });
    }

    [Fact]
    public void Split_at_either_end_fails()
    {
        // A split below every value or above every value leaves one side empty, so Success is
        // false.
        Assert.False(new Quantile_Conditional(0.5, Six).Success);
        Assert.False(new Quantile_Conditional(7.0, Six).Success);
    }
}

public class AnnualInterpTests
{
    [Fact]
    public void Interpolate_increase_and_repeat_to_the_end()
    {
        // Val is indexed by year from 0; the years 2002 to 2006 step from 2 to 10 by 2, and a
        // one-year span leaves the array unchanged.
        var ai = new AnnualInterp(2000, 2010, 1m);
        ai.LinearInterp(2002, 2006, 2m, 10m);
        Assert.Equal(new[] { 1m, 2m, 4m, 6m, 8m, 10m }, ai.Val.Skip(2001).Take(6));
        Assert.Same(ai.Val, ai.LinearInterp(2003, 2003, 0m, 0m));
        Assert.Equal(6m, ai.Val[2004]);
        // From 2007 each year is 10% above the one before: 10·1.1 = 11, then 12.1.
        ai.IncreaseToEnd(2007, 0.1m);
        Assert.Equal(new[] { 11m, 12.1m }, ai.Val.Skip(2007).Take(2));
        ai.RepeatToEnd(2009, 0m);
        Assert.Equal(new[] { 12.1m, 0m, 0m }, ai.Val.Skip(2008));
        Assert.Equal(0m, ai.Val[1999]);
    }
}

public class UtilitiesTests
{
    [Fact]
    public void Integer_quantiles_and_percentiles()
    {
        Assert.Equal(new[] { 1, 1, 2 }, u.IntegerQuantiles(new Dictionary<int, double> { { 2, 0.5 }, { 1, 0.5 } }, 2));
        var vals = new double[] { 9, 0, 8, 1, 7, 2, 6, 3, 5, 4 };
        // Ten unsorted values give five cut points; the following assertion shows that
        // GetPercentiles sorts the caller's array in place.
        var p = u.GetPercentiles(vals, 4);
        Assert.Equal(new[] { 0, 2.5, 5.5, 7.5, 9 }, p);
        Assert.Equal(Enumerable.Range(0, 10).Select(i => (double)i), vals);
        // Three values are too few for four groups, which gives null, while four values are
        // enough.
        Assert.Null(u.GetPercentiles(new double[] { 1, 2, 3 }, 4));
        Assert.Equal(new double[] { 1, 2.5, 3.5, 4, 4 }, u.GetPercentiles(new double[] { 4, 1, 3, 2 }, 4));
    }

    [Fact]
    public void Discount_and_annuity_due_rates()
    {
        // Two years at 5% discount by 1/1.05² = 1/1.1025.
        Assert.Equal(1 / 1.1025, u.CPI_Factor(2020, 2018, 5m), 12);
        Assert.Equal(Math.Pow(1.05, 1 / 365.0) - 1, u.Annuity_Due_Rate_Daily(365, 365, 1.05), 12);
        // 1.01·3.0301 is the accumulated value of three monthly payments in advance at 1%, so the
        // daily rate solved from it is 1.01^(1/30) − 1; a factor of exactly 3 means no interest.
        Assert.True(Math.Abs(Math.Pow(1.01, 1 / 30.0) - 1 - u.Annuity_Due_Rate_Daily(30, 90, 1.01 * 3.0301)) < 1e-8);
        Assert.Equal(0, u.Annuity_Due_Rate_Daily(30, 90, 3));
        // Two payments in advance at 10% accumulate to 1.1 + 1.21 = 2.31.
        Assert.Equal(2.31, u.FV_Annuity_Due(2, 0.1, 1), 12);
    }

    [Fact]
    public void Binary_search_at_and_past_both_ends()
    {
        double[] v = { 10, 20, 30 };
        // Values below the first element give 0, and values above the last give the array length.
        Assert.Equal(0, u.BinarySearch(5, v));
        Assert.Equal(1, u.BinarySearch(10, v));
        Assert.Equal(1, u.BinarySearch(15, v));
        Assert.Equal(2, u.BinarySearch(20, v));
        Assert.Equal(2, u.BinarySearch(30, v));
        Assert.Equal(3, u.BinarySearch(35, v));
        Assert.Equal(1, u.BinarySearch(15, new double[] { 10, 20 }));
        Assert.Equal(0, u.BinarySearch(10, new double[] { 10 }));
    }

    [Fact]
    public void Rounding_names_and_fixed_length_parsing()
    {
        Assert.Equal(10, u.RoundToNearest(12.0, 5));
        Assert.Equal(15, u.RoundToNearest(13m, 5));
        // Round(2.5) must be 3, rounding the half up, unlike Math.Round's default, which gives 2.
        Assert.Equal(3, u.Round(2.5));
        Assert.Equal("A B C", u.NameFirstLast("A ", "B", " C"));
        Assert.Equal("A C", u.NameFirstLast("A", "C"));
        Assert.Equal("C, A B", u.NameLastFirst("A", "B", "C"));
        Assert.Equal("C", u.NameLastFirst("", "", "C"));
        var fields = new List<utlFixedLengthField> { new utlFixedLengthField(0, 2), new utlFixedLengthField(3, 3) };
        // The fields take characters 0–1 and 3–5, so the dash between them is skipped; an empty
        // line gives null.
        Assert.Equal(new[] { "ab", "def" }, u.ParseLine("ab-def", fields));
        Assert.Null(u.ParseLine("", fields));
        Assert.Equal(3, u.x_stoi("3.9", "-", 0));
        // A field equal to the missing marker "-" yields the default, while "3.9" truncates to 3.
        Assert.Equal(7, u.x_stoi("-", "-", 7));
    }

    [Fact]
    public void IntRange_takes_either_order()
    {
        // The bounds are swapped into order, and exclusiveEnd is one past the larger bound.
        var r = new u.IntRange(5, 3);
        Assert.Equal(new[] { 3, 4, 5 }, r.GetRangeValues());
        Assert.Equal(6, r.exclusiveEnd);
        Assert.True(r.IsInRange(5));
        Assert.False(r.IsInRange(6));
    }

    [Fact]
    public void Weighted_statistics_percentiles_and_frequencies()
    {
        var ws = new u.WeightedStatistics(new[] { 3.0, 1, 4, 2 }.Select(v => new u.WeightedStatistics.WeightedValue { value = v, weight = 1 }).ToArray());
        Assert.Equal(2.5, ws.Mean);
        Assert.Equal(2, ws.Percentiles(2)[1]);
        var f = ws.Frequencies(0, 4, 2);
        Assert.Equal(new double[] { 0, 3, 1 }, f.Select(w => w.weight));
        Assert.ThrowsAny<Exception>(() => ws.Percentiles(5));
        Assert.ThrowsAny<Exception>(() => ws.Frequencies(2, 4, 2));
    }

    [Fact]
    public void Sex_codes_and_words()
    {
        Assert.Equal(u.Sex.Male, u.Sex.Flip(u.Sex.Female));
        // Flipping Both has no opposite sex and gives −1.
        Assert.Equal(-1, u.Sex.Flip(u.Sex.Both));
        Assert.Equal("Females", u.Sex.Displays(u.Sex.Female));
        Assert.Equal("his", u.Sex.Possessive(u.Sex.Male));
        Assert.Equal(new[] { "Female", "Male", "Both" }, u.Sex.Selections(true));
    }

    [Fact]
    public void Message_helpers_stay_silent_when_all_is_well()
    {
        Assert.False(u.MsgInform("unused", false));
        Assert.False(u.MsgCritical("unused", false));
        Assert.True(u.RequireCondition(true, "unused"));
        Assert.False(u.BadEntry(new TextBox { Text = "x" }, "unused"));
    }
}

public class FileIteratorAndStopWatchTests
{
    [Fact]
    public void Iterates_fixed_length_lines()
    {
        var it = new utlFixedLengthFileIterator(new[] { "ab123", "", "cd456" }, new[] { new utlFixedLengthField(0, 2), new utlFixedLengthField(2, 3) });
        var seen = new List<IList<string>>();
        // The callback still runs for the empty line, with null values.
        it.ForEachLine((i, values) => seen.Add(values));
        Assert.Equal(new[] { "ab", "123" }, seen[0]);
        Assert.Null(seen[1]);
        Assert.Equal(new[] { "cd", "456" }, seen[2]);
    }

    [Fact]
    public void Split_measures_from_the_last_split()
    {
        var sw = new utlStopWatch();
        Thread.Sleep(50);
        var first = sw.Split;
        // The second split comes straight after the first, so it measures almost nothing and must
        // be shorter.
        var second = sw.Split;
        Assert.True(first.TotalMilliseconds >= 40);
        Assert.True(second < first);
        Assert.True(sw.SplitTime >= sw.StartTime.Add(first));
        Assert.True(sw.StartDuration >= first);
    }
}
