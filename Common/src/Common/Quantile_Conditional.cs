/*
 * Splits a sorted sample at one position and records a cut figure q plus the average of the values
 * on each side. The second constructor finds the position with Utilities.BinarySearch and stores
 * the fraction index/n as q. A NaN q means the split failed, which Success reports. Write and the
 * BinaryReader constructor move the three doubles in the same order.
 */
using System;
using System.Linq;

using System.IO;

namespace Common
{
    public class Quantile_Conditional
    {
        public double q { get; private set; }        //quantile
        public double CNq { get; private set; }      //average points lesser than quantile 'q', i.e. Cond. expectation given [lesser than]q
        public double CPq { get; private set; }      //average points greater than quantile 'q'

        /// <summary>
        /// index counts the lower values: for {1,2,3,4,5} and index 2, q=2, CNq=1.5 and CPq=4.
        /// Outside 1..n-1, one side is empty and Average throws.
        /// </summary>
        public Quantile_Conditional(int index, double[] values_sorted)
        {
            q = values_sorted[index - 1];
            CNq = values_sorted.Take(index).Average();
            CPq = values_sorted.Skip(index).Average();
        }


        public Quantile_Conditional(double value, double[] values_sorted)
        {
            int n = values_sorted.Length;
            int index = Utilities.BinarySearch(value, values_sorted);
            // Either result would leave one side empty, so only q is set to NaN and CNq and CPq
            // stay 0.
            if (index == 0 || index == n)
            {
                q = Double.NaN;
                return;
            }
            // Here q is a fraction, not a sample value: for example, index 30 of n=100 gives 0.3.
            q = (double)index / (double)n;
            CNq = values_sorted.Take(index).Average();
            CPq = values_sorted.Skip(index).Average();
        }

        public bool Success { get { return !Double.IsNaN(q); } }

        public void Write(BinaryWriter bw)
        {
            bw.Write(q);
            bw.Write(CNq);
            bw.Write(CPq);
        }

        public Quantile_Conditional(BinaryReader br)
        {
            q = br.ReadDouble();
            CNq = br.ReadDouble();
            CPq = br.ReadDouble();
        }
    }
}
