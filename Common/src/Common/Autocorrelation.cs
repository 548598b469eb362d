/*
 * Measures how strongly a series correlates with shifted copies of itself. The constructor orders
 * the points by their integer key, then for each lag from 1 to lags computes a correlation r and a
 * standard error se, and counts the lags where |r| exceeds se to get exceedence_rate. Cross_Series
 * returns the same lagged pairs as points for plotting.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Drawing;

namespace Common
{
    //Autocorrelation Function
    public class Autocorrelation : ICorrelationFunction
    {
        double[] series { get; set; }
        public int n { get; private set; }     //# of (double) points in series, regarded as a Random Sequence

        public int lags { get; private set; }     //# of (int) lags of interest
        public Dictionary<int, double> r { get; private set; }
        public Dictionary<int, double> se { get; private set; }


        public double exceedence_rate { get; private set; }     //the measure of How Random the given series looks like


        public Autocorrelation(Tuple<int, double>[] _series, int lags)
        {
            // Points are sorted by Item1 first, so input order does not matter; only the ordered
            // values are kept.
            this.series = _series.OrderBy(s => s.Item1).Select(s => s.Item2).ToArray();
            this.n = series.Length;

            this.lags = lags;
            this.r = new Dictionary<int, double>();
            this.se = new Dictionary<int, double>();

            // Each lag correlates the first n-i values with the last n-i values, and each window
            // uses its own mean: for n=10 and i=3, both windows hold 7 values. A lag of n or more
            // leaves empty windows and Average throws. A constant series gives 0/0, so r is NaN.
            for (int i = 1; i <= lags; i++)
            {
                double[] x = series.Take(n - i).ToArray();
                double[] y = series.Skip(i).ToArray();

                double ux = x.Average();
                double uy = y.Average();
                double[] devx = x.Select(v => v - ux).ToArray();
                double[] devy = y.Select(v => v - uy).ToArray();

                double nr = devx.Zip(devy, (xv, yv) => xv * yv).Sum();
                double dr = Math.Sqrt(devx.Sum(v => v * v)) * Math.Sqrt(devy.Sum(v => v * v));

                r[i] = nr / dr;
            }

            double[] square = new double[lags + 1];
            for (int i = 1; i <= lags; i++) { square[i] = r[i] * r[i]; }            

            int count = 0;
            for (int i = 1; i <= lags; i++)
            {
                // Take(i) sums square[0..i-1], and square[0] stays 0, so se for lag i uses the
                // squared r of the lower lags only. For example, with n=100 and r[1]=0.3, se[2] =
                // sqrt((1+2*0.09)/100) ≈ 0.109.
                se[i] = Math.Sqrt((1 + 2 * (square.Take(i).Sum())) / n);
                if (Math.Abs(r[i]) > se[i]) count++;
            }

            // When lags is 0 this is 0/0, so NaN.
            exceedence_rate = (double)count / (double)lags;
        }



        //Drawing support functions
        public PointF[] Cross_Series(int lag) {
            double[] x = series.Take(n - lag).ToArray();
            double[] y = series.Skip(lag).ToArray();
            return x.Zip(y, (xv, yv) => new PointF((float)xv, (float)yv)).ToArray();
        }
    }
}
