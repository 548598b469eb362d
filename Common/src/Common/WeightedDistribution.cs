/*
 * Holds a discrete distribution of ascending values with probability weights. It computes the
 * weighted mean and variance, running cumulative weights and 101 percentile points. PDF spreads
 * the weights over equal-width bins. PartialMoments builds a PartialMomentSet, which sums powered
 * distances above and below a threshold mar and divides them in Ratio to give odds-style figures.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace Common
{
    /// <summary>
    /// cumul is the running weight sum up to and including this value, set by the
    /// WeightedDistribution constructor.
    /// </summary>
    public class ProbWeight
    {
        public double value { get; set; }
        public double weight { get; set; }
        public double cumul { get; set; }
    }
    public class WeightedDistribution
    {
        public ProbWeight[] sample;
        public int n { get; private set; }
        public double Min { get; private set; }
        public double Max { get; private set; }
        public double mean { get; private set; }
        public double s { get; private set; }
        public double s2 { get; private set; }

        public double[] Percentiles { get; private set; }


        /// <summary>
        /// Values must be ascending, since Min and Max come from the ends. Weights are used as
        /// given with no normalising, so they should sum to 1. ToArray copies references, so cumul
        /// is written onto the ProbWeight objects passed in.
        /// </summary>
        public WeightedDistribution(IEnumerable<ProbWeight> sample)
        {
            ProbWeight[] dev;
            {
                this.sample = sample.ToArray();
                n = this.sample.Length;

                this.Min = this.sample[0].value;
                this.Max = this.sample.Last().value;

                double u = 
                this.mean = this.sample.Sum(s => s.value * s.weight);

                dev = this.sample.Select(x => new ProbWeight() { value = x.value - u, weight = x.weight }).ToArray();

                // A weighted population variance with no n-1 correction: values {0,2} with weights
                // 0.5 each give mean 1 and s2 1.
                this.s2 = dev.Sum(x => x.value * x.value * x.weight);
            }

            this.s = Math.Sqrt(s2);


            int pointCount = 100;
            this.Percentiles = new double[pointCount + 1];
            this.Percentiles[0] = this.Min;
            this.Percentiles[pointCount] = this.Max + Double.Epsilon;
            

            this.sample[0].cumul = this.sample[0].weight;
            for (int i = 1; i < n; i++)
            {
                this.sample[i].cumul = this.sample[i - 1].cumul + this.sample[i].weight;
            }

            // Each cut is the first value whose cumulative weight reaches i/100. For weights 0.3,
            // 0.3 and 0.4, cuts up to 0.3 take the first value, up to 0.6 the second and the rest
            // the third. If the total weight never reaches a goal, First throws
            // InvalidOperationException.
            for (int i = 1; i < pointCount; i++)
            {
                double goal = (double)i / pointCount;
                this.Percentiles[i] = this.sample.First(pw => pw.cumul >= goal).value;
            }
        }



        public List<DistPoint> PDF(int points = 40)
        {
            // The range is widened by half the end gaps so the smallest and largest values sit
            // inside bins; for values 1 and 2 at the bottom, p1 is 0.5. At least two values are
            // needed.
            float p1 = (float)(sample[0].value - (sample[1].value - sample[0].value) / 2);
            float p2 = (float)(sample[n - 1].value + (sample[n - 1].value - sample[n - 2].value) / 2);

            var pdf = new { range = (p2 - p1) / points, pdf = new List<DistPoint>()};
            pdf.pdf.Add(new DistPoint() { x = p1, range = pdf.range });

            // Bins are laid end to end from p1, and each x is a lower edge.
            for (int i = 1; i < points; i++)
            {
                DistPoint p = new DistPoint();
                p.x = (pdf.pdf[i - 1].x + pdf.range);
                p.range = pdf.range;
                pdf.pdf.Add(p);  
            }

            // Upper edges of the bins. Each value's weight goes to the bin whose edge search
            // returns, so prob holds summed weight, not a count. A value past the float-summed
            // last edge goes to the last bin.
            var search = pdf.pdf.Select(p => (double)(p.x + p.range)).ToArray();

            sample.ForEach(v =>
                {
                    int pos = Math.Min(Utilities.BinarySearch(v.value, search), points - 1);
                    pdf.pdf[pos].prob += (float)v.weight;                    
                });

            // Turns summed weight into density by dividing by the common bin width.
            pdf.pdf.ForEach(p => { p.y = p.prob / pdf.range; });

            return pdf.pdf;
        }

        public PartialMomentSet PartialMoments(double mar = 0)
        {
            return new PartialMomentSet(this, mar);
        }  
    }


    public partial class PartialMomentSet
    {
        protected WeightedDistribution wd { get; private set; }
        public double mar { get; private set; }
        public List<decimal> a { get; private set; }
        public List<decimal> b { get; private set; }

        public Dictionary<decimal, double> UPM { get; private set; }
        public Dictionary<decimal, double> LPM { get; private set; }


        public int count_below { get; private set; }
        public int count_above { get; private set; }
        public double mean { get { return wd.mean; } }
        public double s { get { return wd.s; } }
        /// <summary>
        /// The ratio of mean to s; mar is not subtracted.
        /// </summary>
        public double Sharpe { get { return this.mean / this.s; } }
        public double Odds { get { return Ratio(0, 0); } }


        public static readonly string Display_Odds = "Odds";
        public static readonly string Display_Omega = Utilities.Omega;
        public static readonly string Display_UPR = "UPR";

        /// <summary>
        /// a and b list the orders of the upper and lower moments. Order 0 is put first in each
        /// list so that Odds can always ask for Ratio(0,0); a 0 already present just computes the
        /// same entry again.
        /// </summary>
        public PartialMomentSet(WeightedDistribution wd, double mar, IEnumerable<decimal> a, IEnumerable<decimal> b)
        {
            this.wd = wd;
            this.mar = mar;
            this.a = a.ToList();
            this.b = b.ToList();
            this.a.Insert(0, 0);
            this.b.Insert(0, 0);


            // Only values strictly below mar count as shortfall, and values equal to mar fall on
            // neither side.
            var below = wd.sample.Where(pw => pw.value < mar).Select(pw => new ProbWeight() { value = mar - pw.value, weight = pw.weight }).ToList();
            this.count_below = below.Count;
            this.LPM = new Dictionary<decimal, double>();
            this.b.ForEach(bi =>
                {
                    if (count_below == 0) { this.LPM[bi] = 0; }
                    else
                    {
                        double q = (double)bi;
                        double lpm = below.Sum(pw => Math.Pow(pw.value, q) * pw.weight);

                        // Order 0 gives the summed weight below mar, because each power is 1. A
                        // higher order q takes the q-th root to keep the value's units: shortfalls
                        // 0.1 and 0.3, each with weight 0.25, give lpm 0.025 for q=2, and the root
                        // gives about 0.158.
                        if (bi == 0) { LPM[bi] = lpm; }
                        else { LPM[bi] = Math.Pow(lpm, 1 / q); }
                    }
                });


            // Mirrors the lower side, using the excess over mar for values strictly above it.
            var above = wd.sample.Where(pw => pw.value > mar).Select(pw => new ProbWeight() { value = pw.value - mar, weight = pw.weight }).ToList();
            this.count_above = above.Count;
            this.UPM = new Dictionary<decimal, double>();
            this.a.ForEach(ai =>
                {
                    if (count_above == 0) { this.UPM[ai] = 0; }
                    else
                    {
                        double q = (double)ai;
                        double upm = above.Sum(pw => Math.Pow(pw.value, q) * pw.weight);

                        if (ai == 0) { UPM[ai] = upm; }
                        else { UPM[ai] = Math.Pow(upm, 1 / q); }
                    }
                });
        }
        

        /// <summary>
        /// Returns UPM[a]/LPM[b]. Both zero gives 1, and only the lower side zero gives +infinity.
        /// Orders not given to the constructor throw KeyNotFoundException.
        /// </summary>
        public double Ratio(decimal a, decimal b)
        {
            if (UPM[a] == 0 && LPM[b] == 0) return 1;
            else if (LPM[b] == 0) return Double.PositiveInfinity;
            return UPM[a] / LPM[b];
        }
    }    
}
