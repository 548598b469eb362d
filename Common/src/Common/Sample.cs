/*
 * Summarises an ascending sample: mean, variance, adjusted skewness and kurtosis, 101 percentile
 * cut points and a 100-bin density histogram of the sample with its extreme tails trimmed. Write
 * and the BinaryReader constructor store and restore all of these in one fixed order, with a count
 * before each array. Normal draws a normal curve with the sample's mean and variance for overlay.
 * SampleWithData also keeps the values so other quantile counts can be cut later, and DistPoint
 * holds one histogram bin.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.IO;
using System.Drawing;
using System.Windows.Forms;

namespace Common
{
    public class Sample
    {
        public int n { get; private set; }

        public double mean { get; private set; }
        public double Min { get; private set; }
        public double Max { get; private set; }

        public double s { get; private set; }       //sample stddev
        public double s2 { get; private set; }
        public double Sk { get; private set; }      //Skewness
        public double K { get; private set; }       //Kurtosis

        /// <summary>
        /// These are standard normal z-values keyed by percentile. nVaR throws KeyNotFoundException
        /// for any percentile except 1, 5, 10, 25, 75, 90, 95 and 99.
        /// </summary>
        private static Dictionary<int,double> Normal_Percentile_Factors;
        static Sample() 
        {
            Normal_Percentile_Factors = new Dictionary<int, double>();
            Normal_Percentile_Factors[1] = -2.33;
            Normal_Percentile_Factors[99] = 2.33;

            Normal_Percentile_Factors[5] = -1.645;
            Normal_Percentile_Factors[95] = 1.645;

            Normal_Percentile_Factors[10] = -1.28;
            Normal_Percentile_Factors[90] = 1.28;

            Normal_Percentile_Factors[25] = -0.676;
            Normal_Percentile_Factors[75] = 0.676;
        }

        /// <summary>
        /// For example, mean 0.01, s 0.02 and percentile 5 give 0.01 - 1.645*0.02 = -0.0229.
        /// </summary>
        public double nVaR(int percentile) { return mean + Normal_Percentile_Factors[percentile] * s; }

        //Normal Distribution based CVaR (aka Expected Shortfall) calculation
        public double nCVaR5
        {   //tail mean of 5 percent at left tail of normal distribution is estimated to be -2.06 * (sample stddev)
            // For example, mean 0.01 and s 0.02 give 0.01 - 0.0412 = -0.0312.
            get { return mean - 2.06 * s; }
        }


        public double[] Percentiles { get; private set; }
        public List<DistPoint> PDF { get; private set; }
        

        /// <summary>
        /// The values must already be ascending, because Min, Max and every percentile are read by
        /// position. An empty input throws at v[0]. Fewer than four values put a zero into a
        /// denominator of s2, Sk or K.
        /// </summary>
        public Sample(IEnumerable<double> values_sorted)
        {
            double[] v;

            {
                v = values_sorted.ToArray();
                double N = n = v.Length;
                Min = v[0];
                Max = v.Last();

                double u = 
                mean = v.Average();
                double[] dev = v.Select(x => x - u).ToArray();
                s2 = dev.Sum(x => x * x) / (N - 1);
                s = Math.Sqrt(s2);
                // The bias-adjusted skewness: N/((N-1)(N-2)) times the sum of cubed deviations
                // over s³.
                Sk = N / ((N - 1) * (N - 2)) * (dev.Sum(x => x * x * x) / (s2 * s));
                // The bias-adjusted excess kurtosis, so a normal sample gives about 0.
                K = N * (N + 1) / ((N - 1) * (N - 2) * (N - 3)) * (dev.Sum(x => x * x * x * x) / (s2 * s2)) - 3 * (N - 1) * (N - 1) / ((N - 2) * (N - 3));
            }

            int pointCount = 100;
            Percentiles = new double[pointCount + 1];            
            Percentiles[0] = Min;
            Percentiles[pointCount] = Max + Double.Epsilon;
            
            // Cut i sits at index floor(n*i/100). For n=250, i=1 gives index 2 and i=99 gives
            // index 247. Below 100 values, neighbouring cuts repeat indices.
            double ratio = (double)n / (double)pointCount;
            int i,j;

            //dividing ranges
            for (i = 1; i < pointCount; i++)
            {
                j = (int)(ratio * i);                
                Percentiles[i] = v[j] + Double.Epsilon;
            }

            // Drops 0.1 percent of values at each end before binning: n=5000 drops 5 per side, and
            // below 1000 values nothing is dropped.
            int del = (int)(0.001 * n);
            double[] balanced = v.Skip(del).Take(n - 2 * del).ToArray();

            PDF = Get_PDF(balanced, 100);
        }
               

        /// <summary>
        /// The field order here must match Sample(BinaryReader) exactly.
        /// </summary>
        public void Write(BinaryWriter bw)
        {
            bw.Write(n);
            bw.Write(Min);
            bw.Write(Max);
            bw.Write(mean);
            bw.Write(s);
            bw.Write(s2);
            bw.Write(Sk);
            bw.Write(K);

            bw.Write(Percentiles.Length);
            Percentiles.ToList().ForEach(p => { bw.Write(p); });

            bw.Write(PDF.Count());
            PDF.ForEach(dp => { dp.Write(bw); });
        }

        public Sample(BinaryReader br)
        {
            n = br.ReadInt32();
            Min = br.ReadDouble();
            Max = br.ReadDouble();
            mean = br.ReadDouble();
            s = br.ReadDouble();
            s2 = br.ReadDouble();
            Sk = br.ReadDouble();
            K = br.ReadDouble();

            int n_percentiles = br.ReadInt32();
            Percentiles = new double[n_percentiles];
            for (int i = 0; i < n_percentiles; i++)
            {
                Percentiles[i] = br.ReadDouble();
            }

            PDF = new List<DistPoint>();
            int n_dp = br.ReadInt32();
            for (int i = 0; i < n_dp; i++)
            {
                PDF.Add(new DistPoint(br));
            }
        }


        /// <summary>
        /// Points start at lo and step by (hi-lo)/points, so hi itself is not reached: lo=0, hi=1
        /// and points=4 give x = 0, 0.25, 0.5, 0.75.
        /// </summary>
        public PointF[] Normal(double lo, double hi, int points)
        {
            PointF[] v = new PointF[points];
            double range = (hi - lo) / (double)points;
            double k = 1.0 / Math.Sqrt(2 * Math.PI * s2);
            double expo = -1.0 / (2 * s2);
            for (int i = 0; i < points; i++)
            {
                double x = lo + i * range;
                double y = k * Math.Exp(expo * Math.Pow(x - mean, 2));
                v[i].X = (float)x;
                v[i].Y = (float)y;
            }
            return v;
        }

        /// <summary>
        /// Returns points+1 entries: a zero-probability anchor at the lower edge, then one entry
        /// per bin whose x is that bin's upper edge. Because the input is sorted, one cursor walks
        /// the values once across all bins. For {0,1,2,3} and 2 bins, the width is about 1.5; the
        /// first bin takes 0 and 1, the second takes 2 and 3, each with prob 0.5 and y about 0.33.
        /// An empty array throws at floats[0].
        /// </summary>
        public static List<DistPoint> Get_PDF(double[] values_sorted, int points)
        {
            float[] floats = values_sorted.Select(v => (float)v).ToArray();
            int n = floats.Count();

            List<DistPoint> pdf = new List<DistPoint>();
            float lower = floats[0] - float.Epsilon;
            float upper = floats.Last() + float.Epsilon;
            float range = (upper - lower) / points;
            pdf.Add(new DistPoint() { n = 0, x = lower, prob = 0, range = 0, y = 0 });

            int dove = 0;   //stands for 'data over(align)'
            for (int i = 1; i <= points; i++)
            {
                DistPoint pt = new DistPoint();
                pt.x = pdf[i - 1].x + range;
                pt.range = range;

                int count = 0;

                while (dove < n)
                {
                    // A value equal to the bin's upper bound goes to the next bin; the last bin
                    // takes all that remain, since its float-summed edge can end below the largest.
                    if (floats[dove] >= pt.x && i < points) { break; }
                    else { dove++; count++; }
                }

                pt.prob = (float)count / (float)n;
                // y is a density, so y*range summed over the bins gives 1.
                pt.y = pt.prob / range;
                pt.n = count;

                pdf.Add(pt);
            }

            return pdf;
        }
    }
    

    /// <summary>
    /// Keeps the sorted values next to the summary so Quantiles can cut any number of groups.
    /// </summary>
    public class SampleWithData : Sample
    {
        public double[] sorted { get; private set; }



        public SampleWithData(IEnumerable<double> values_sorted) : base( values_sorted ) 
        {            
            this.sorted = values_sorted.ToArray();            
        }

        /// <summary>
        /// Uses the same index rule as Percentiles with ntiles groups: n=10 and ntiles=4 give ratio
        /// 2.5 and indices 2, 5 and 7. ntiles must be at least 1.
        /// </summary>
        public double[] Quantiles(int ntiles)
        {
            double[] quantiles = new double[ntiles + 1];
            quantiles[0] = Min;
            quantiles[ntiles] = Max + Double.Epsilon;

            double ratio = (double)n / (double)ntiles;
            int index;

            //dividing ranges
            for (int j = 1; j < ntiles; j++)
            {
                index = (int)(ratio * j);                
                quantiles[j] = sorted[index] + Double.Epsilon;
            }

            return quantiles;
        }
    }
    

    /// <summary>
    /// One histogram bin: x is a bin edge, range its width, prob its share of the total, y the
    /// density prob/range and n the count when counted.
    /// </summary>
    public class DistPoint
    {
        public float x { get; set; }
        public float y { get; set; }
        public float range { get; set; }
        public float prob { get; set; }
        public int n { get; set; }


        public DistPoint()
        {
        }

        /// <summary>
        /// Writes four floats and then an int, in the order the BinaryReader constructor reads
        /// them.
        /// </summary>
        public void Write(BinaryWriter bw)
        {
            bw.Write(x);
            bw.Write(y);
            bw.Write(range);
            bw.Write(prob);
            bw.Write(n);
        }

        public DistPoint(BinaryReader br)
        {
            x = br.ReadSingle();
            y = br.ReadSingle();
            range = br.ReadSingle();
            prob = br.ReadSingle();
            n = br.ReadInt32();
        }
    }    
}
