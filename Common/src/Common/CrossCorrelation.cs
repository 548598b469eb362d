/*
 * Computes the sample cross-correlation of two keyed series at every lag from -lags to +lags, with
 * one significance bound and the share of lags whose correlation passes it. The constructor sorts
 * both inputs by key, does all the work up front and stores the results. Cross_Series reuses the
 * same lag alignment to return the point pairs behind any one lag.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;

namespace Common
{
    /// <summary>
    /// Read-only view of a finished correlation run: r and se are keyed by lag, and Cross_Series
    /// gives the pairs aligned for one lag.
    /// </summary>
    public interface ICorrelationFunction
    {
        int n { get; }
        int lags { get; }
        Dictionary<int, double> r { get; }
        Dictionary<int, double> se { get; }
        double exceedence_rate { get; }
        PointF[] Cross_Series(int lag);
    }

    public class CrossCorrelation : ICorrelationFunction
    {
        /// <summary>
        /// Sorted series x_t
        /// </summary>
        private double[] series_x { get; set; }

        /// <summary>
        /// Sorted series y_t
        /// </summary>
        private double[] series_y { get; set; }

        /// <summary>
        /// the length of the series
        /// </summary>
        public int n { get; private set; }

        /// <summary>
        /// number of lags to consider
        /// </summary>
        public int lags { get; private set; }

        /// <summary>
        /// correlation function r_xy(tau)
        /// </summary>
        /// <remarks>
        /// - using dictionary for easier construction
        /// </remarks>
        public Dictionary<int, double> r { get; private set; }

        /// <summary>
        /// standard error bounds for correlation
        /// </summary>
        public Dictionary<int, double> se { get; private set; }

        public double exceedence_rate { get; private set; }

        /// <summary>
        /// Standard constructor
        /// </summary>
        public CrossCorrelation(Tuple<int, double>[] series_x, Tuple<int, double>[] series_y, int lags)
        {
            // The keys only set the order and are then dropped, so gaps in the keys do not change
            // the pairing, which is by position.
            this.series_x = series_x.OrderBy(s => s.Item1).Select(s => s.Item2).ToArray();
            this.series_y = series_y.OrderBy(s => s.Item1).Select(s => s.Item2).ToArray();

            this.n = this.series_x.Length;
            if (this.series_y.Length != this.n)
                throw new SystemException("x and y series are different lengths!!!");
            this.lags = lags;

            // calculate r_xy
            this.r = new Dictionary<int, double>();
            this.se = new Dictionary<int, double>();
            // A positive lag pairs x_t with y_(t+lag): for n=5 and lag=2, x[0..2] is set against
            // y[2..4]. A negative lag shifts x instead, and lag 0 uses both full series. A lag
            // whose size is n or more leaves empty segments, and Average then throws.
            for (int lag = -lags; lag <= lags; ++lag)
            {
                var alag = Math.Abs(lag);
                var xseries = (lag > 0 ? this.series_x.Take(n - alag) : this.series_x.Skip(alag)).ToArray();
                var yseries = (lag > 0 ? this.series_y.Skip(alag) : this.series_y.Take(n - alag)).ToArray();

                var ux = xseries.Average();
                var uy = yseries.Average();
                var dx = xseries.Select(x => x - ux).ToArray();
                var dy = yseries.Select(y => y - uy).ToArray();

                var a = dx.Zip(dy, (x, y) => x * y).Sum();
                var b = Math.Sqrt(dx.Sum(x => x * x)) * Math.Sqrt(dy.Sum(y => y * y));
                // Pearson correlation of the two overlapping segments, each centred on its own
                // mean; a constant segment gives 0/0 and so NaN.
                this.r[lag] = a / b;
            }

            // std es
            var lim = -1d / n + 1.96 / Math.Sqrt(n);
            for (int lag = -lags; lag <= lags; ++lag)
                this.se[lag] = lim;

            // exceedence rate
            this.exceedence_rate = ((double)this.r.Count(r => Math.Abs(r.Value) > lim)) / this.r.Count;
        }


        public PointF[] Cross_Series(int lag)
        {
            var alag = Math.Abs(lag);
            var xseries = (lag > 0 ? series_x.Take(n - alag) : series_x.Skip(alag)).ToArray();
            var yseries = (lag > 0 ? series_y.Skip(alag) : series_y.Take(n - alag)).ToArray();
            return xseries.Zip(yseries, (x, y) => new PointF((float)x, (float)y)).ToArray();
        }
    }
}
