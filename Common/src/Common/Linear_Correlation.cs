/*
 * Fits an ordinary least-squares line to paired samples and reports Pearson r, r squared and the t
 * statistic of r. The constructor computes all of them once from five running sums.
 * Regression_Line then samples the fitted line over a range for plotting.
 */
using System;
using System.Linq;
using System.Drawing;

namespace Common
{
    public class Linear_Correlation
    {
        /// <summary>
        /// number of points
        /// </summary>
        public int n { get; private set; }

        /// <summary>
        /// intercept
        /// </summary>
        public double a { get; private set; }
        /// <summary>
        /// slope
        /// </summary>
        public double b { get; private set; }

        /// <summary>
        /// R
        /// </summary>
        public double r { get; private set; }

        /// <summary>
        /// R2
        /// </summary>
        public double r2 { get; private set; }

        /// <summary>
        /// t statistic
        /// </summary>
        public double t_statistic { get; private set; }

        /// <summary>
        /// Standard constructor gets correlation structure
        /// </summary>
        public Linear_Correlation(double[] X, double[] Y)
        {
            if (X.Length != Y.Length)
                throw new Exception("X and Y not same length!");

            var sum_x = X.Sum();
            var sum_y = Y.Sum();
            var sum_x2 = X.Sum(x => x * x);
            var sum_y2 = Y.Sum(y => y * y);
            var sum_xy = X.Zip(Y, (x, y) => x * y).Sum();

            this.n = X.Length;
            // For X={1,2,3} and Y={2,4,6}, the sums are 6 and 12, Σx²=14, Σy²=56 and Σxy=28, so r
            // = (84-72)/√(6·24) = 1.
            this.r = (n * sum_xy - sum_x * sum_y) / (Math.Sqrt((n * sum_x2 - sum_x * sum_x) * (n * sum_y2 - sum_y * sum_y)));
            this.r2 = this.r * this.r;
            // Uses n-2 degrees of freedom. An r of ±1 divides by zero and gives an infinite value,
            // and fewer than two points give NaN.
            this.t_statistic = this.r * Math.Sqrt(this.n - 2) / Math.Sqrt(1 - this.r2);
            this.b = (n * sum_xy - sum_x * sum_y) / (n * sum_x2 - sum_x * sum_x);
            // In the same example, b = 12/6 = 2 and a = 12/3 - 2·6/3 = 0.
            this.a = sum_y / n - this.b * sum_x / n;
        }

        /// <summary>
        /// Function with range details for graphing regression line
        /// </summary>
        public PointF[] Regression_Line(double xlo, double xhi, int points)
        {
            var rval = new PointF[points];
            // The step is range/points, so xhi itself is never reached: xlo=0, xhi=10 and points=5
            // give x = 0, 2, 4, 6, 8.
            var interval = (xhi - xlo) / points;
            for (int i = 0; i < points; ++i)
            {
                var x = xlo + i * interval;
                var y = a + b * x;
                rval[i].X = (float)x;
                rval[i].Y = (float)y;
            }
            return rval;
        }
    }
}
