/*
 * General helpers for a Windows Forms program: quantiles and percentiles, discount and annuity
 * arithmetic, rounding and binary search, conversions of database-style objects, name formatting,
 * and message-box prompts that return the condition they test so they fit inside an if. Three
 * nested types hold state. IntRange stores a normalized inclusive range. WeightedStatistics sorts
 * its input once in the constructor, and its Percentiles and Frequencies walk that sorted copy
 * through each entry's running weight total. Sex maps integer codes to labels and pronouns. The
 * only writable static member is the GreekSymbol delegate.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Forms;

namespace Common
{
    public static class Utilities
    {
        #region Constants
        public const float INFINITY_NEG = -3E+27f;
        public const float INFINITY_POS = 3E+27f;
        public const int NEW_ID = -1;   // this is where we store the fact anticipating a user entering a new item
        public const int CANCEL_ID = -2;   // ID set when user decides to cancel new item
        public const int NO_ID = -3;   // ID set when the user hasn't yet created a new item (but menu is displayed)
        public const string NewLine = "\r\n";
        #endregion

        /// <summary>
        /// Sorts by key and keeps a running total of the values, so the values are read as
        /// proportions summing to 1 and compared with the fractions i/quantiles; data needs at
        /// least one entry. For {1: 0.5, 2: 0.5} and quantiles 4, the running totals are [0.5, 1.0]
        /// and the result is [1, 1, 1, 2, 2].
        /// </summary>
        public static int[] IntegerQuantiles(Dictionary<int, double> data, int quantiles = 100)
        {
            // The lambda below adds to this local as it runs, and ToArray runs it exactly once, in
            // key order.
            double total = 0;
            var cumul =
                (from d in data orderby d.Key select d)
                .Select((kv, i) => new { index = i, key = kv.Key, cumul = total += kv.Value }).ToArray();

            int n = cumul.Count();

            var ntiles = new int[quantiles + 1];
            ntiles[0] = cumul[0].key;
            ntiles[quantiles] = cumul[n - 1].key;
            // The cursor i0 is never reset, because each p is larger than the last and the scan
            // only moves forward.
            int i0 = 0;
            for (int i = 1; i < quantiles; ++i)
            {
                double p = (double)i / quantiles;
                while (cumul[i0].cumul < p) ++i0;
                ntiles[i] = cumul[i0].key;
            }
            return ntiles;
        }

        // These reflect the old EXCEL macros.
        public static double[] GetPercentiles(double[] vals, int ntiles)
        {
            // Sorts the caller's array in place, and returns null when there are fewer values than
            // ntiles. Cut p averages the values at and after index floor(p*count/ntiles): with 10
            // values and 4 tiles, cut 1 is the mean of vals[2] and vals[3]. With as many values as
            // ntiles, cut ntiles-1 has no value after it and is the last value.
            int count = vals.Length;
            if (count < ntiles) return null;
            double[] pcts = new double[ntiles + 1];
            Array.Sort(vals);
            double inc = (double)count / ntiles;
            pcts[ntiles] = vals[vals.Length - 1] + double.Epsilon;
            pcts[0] = vals[0];
            for (int p = 1; p < ntiles; p++)
            {
                int i = (int)(inc * p);
                pcts[p] = (vals[i] + vals[Math.Min(i + 1, count - 1)]) / 2;
            }
            return pcts;
        }

        public static double NaturalLog(double x) { return Math.Log(x); }
        /// <summary>
        /// Log of x/(1-x), finite only for x strictly between 0 and 1; 0.5 gives 0.
        /// </summary>
        public static double lnOdds(double x) { return Math.Log(x / (1 - x)); }


        // Use this to calculate the factor to multiply a payment to be able to sum it with other payments that are time discounted.
        // The first argument is the year you want to sum things up to. The second argument is the year in which the payments are to be made.
        public static double CPI_Factor(int from_year, int to_year, double discount_rate) { return 1 / Math.Pow(1 + discount_rate / 100, from_year - to_year); }
        /// <summary>
        /// The rate is a percentage in both overloads: from 2010, to 2005 and rate 5 give 1/1.05^5,
        /// about 0.7835.
        /// </summary>
        public static double CPI_Factor(int from_year, int to_year, decimal discount_rate) { return CPI_Factor(from_year, to_year, (double)discount_rate); }

        /// <summary>
        /// Finds the per-day rate at which one payment per period, paid at the start of each
        /// period, grows to balance; balance is therefore a multiple of one payment. Each period is
        /// k days, days/k periods are counted by integer division, and a k of -1 makes the whole
        /// span a single period.
        /// </summary>
        public static double Annuity_Due_Rate_Daily(int k, int days, double balance)
        {
            if (k == -1) k = days;
            int periods = days / k;
            double rate = 0;
            Func<double, double> F;
            double pmt = 1;
            // With one period the future value is pmt*(1+r), so r is solved directly: balance 1.05
            // gives 0.05.
            if (periods == 1) rate = (balance - pmt) / pmt;
            else if (Math.Abs(balance - pmt * periods) < .0000001) rate = 0;
            else
            {
                // F is balance minus the future value of an annuity due, the same expression as
                // FV_Annuity_Due. It falls as r rises, so a positive F means the rate is still too
                // low.
                F = (double r) => balance - pmt * ((Math.Pow(1 + r, periods) - 1) / r) * (1 + r);
                double min = -1;
                // Starts the upper bound at 0.1 and widens it by 10% until F is no longer
                // positive, so the root lies inside [min, max].
                double max = .1; while (F(max) > 0) max *= 1.1;
                while (true)
                {
                    rate = (max + min) / 2; // bisect
                    if (Math.Abs(max - min) < .0000001) break;
                    var f = F(rate);
                    // Keeps F(min) > 0 >= F(max) and halves the interval until it is narrower than
                    // 1e-7.
                    if (f > 0) { min = rate; }
                    else { max = rate; }
                }

            }
            // Converts the per-period rate to a per-day rate. With one 365-day period and rate
            // 0.05, (1.05)^(1/365) - 1 is about 0.0001337.
            return Math.Pow(1 + rate, 1 / (double)k) - 1;
        }

        /// <summary>
        /// Runs the action on every item at once and returns the same sequence object, not a copy,
        /// so a caller that enumerates it again reads the source again.
        /// </summary>
        public static IEnumerable<T> ForEach<T>(this IEnumerable<T> sequence, Action<T> action)
        {
            foreach (var item in sequence)
                action(item);
            return sequence;
        }

        public static bool IsInRange(this int i, int first, int last) { return (i >= first && i <= last); }

        // create a key that can used to sort by month and year, e.g, Jan2006 is less than Feb2006, Dec2006....
        public static int YearMonthtoInt(int year, int month) { return year * 12 + month; }
        /// <summary>
        /// Consecutive months give consecutive keys: Dec 2005 is 24072 and Jan 2006 is 24073.
        /// </summary>
        public static int YearMonthtoInt(DateTime date) { return YearMonthtoInt(date.Year, date.Month); }

        // Windows has CRLFs as the line separators
        public static string CRLF(int n) { string rc = ""; for (int i = 1; i <= n; i++) rc += NewLine; return rc; }
        public static string CRLF() { return NewLine; }

        /// <summary>
        /// "hELLO" gives "Hello"; an empty string comes back unchanged.
        /// </summary>
        public static string Capitalize(string s) { return (s.Length == 0) ? s : (s.Substring(0, 1).ToUpper() + s.Substring(1).ToLower()); }

        public static void MsgInform(string msg)
        {
            MessageBox.Show(msg, "Please note...", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        /// <summary>
        /// Shows the message only when condition is true and passes condition through.
        /// RequireCondition below shows its message in the opposite case, when the condition is
        /// false.
        /// </summary>
        public static bool MsgInform(string msg, bool condition) { if (condition) MsgInform(msg); return condition; }

        public static void MsgCritical(string msg)
        {
            MessageBox.Show(msg, "Attention!", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        public static bool MsgCritical(string msg, bool condition) { if (condition) MsgCritical(msg); return condition; }

        public static bool RequireCondition(bool condition, string msg)
        {
            if (!condition)
                MessageBox.Show(msg, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return condition;
        }
        static bool yes(string prompt, MessageBoxDefaultButton def)
        {
            return MessageBox.Show(prompt, "Please answer...", MessageBoxButtons.YesNo, MessageBoxIcon.Question, def) == DialogResult.Yes;
        }
        /// <summary>
        /// Button1 is the Yes button, so Enter answers Yes unless the other overload picks another
        /// default.
        /// </summary>
        public static bool Yes(string prompt) { return yes(prompt, MessageBoxDefaultButton.Button1); }
        public static bool Yes(string prompt, MessageBoxDefaultButton btn) { return yes(prompt, btn); }

        /// <summary>
        /// Returns true when the entry is bad, the inverse of condition. In that case the error box
        /// has already been shown and focus is moved back to the control.
        /// </summary>
        public static bool BadEntry(Control c, string msg, bool condition)
        {
            if (!RequireCondition(condition, msg)) c.Focus();
            return !condition;
        }

        /// <summary>
        /// An empty Text counts as a bad entry.
        /// </summary>
        public static bool BadEntry(Control c, string msg) { return BadEntry(c, msg, c.Text.Length > 0); }


        public static DateTime Now { get { return DateTime.Now; } }

        /// <summary>Convert string to a DB_type (null if empty string)</summary>
        public static Object StringOrDbNull(string s) { return (s.Length == 0) ? DBNull.Value : (Object)s; }

        /// <summary>Center horizontally</summary>
        public static void Center(Control c) { c.Left = (c.FindForm().Width - c.Width) / 2; }

        public static string LongTimeFormat { get { return "HH:mm:ss"; } }

        public static string LongDateFormat { get { return "dd-MMM-yyyy HH:mm:ss"; } }
        public static string LongDateTimeFormat { get { return "dd-MMM-yyyy HH:mm:ss"; } }
        public static string LongTimeDateFormat { get { return "HH:mm:ss dd-MMM-yyyy"; } }

        public static int DeleteFiles(string dir, string files)
        {
            string[] flist = Directory.GetFiles(dir, files);
            foreach (string fn in flist) File.Delete(fn);
            return flist.Length;
        }

        /// <summary>
        /// Returns i when s matches the exception string exc exactly. Otherwise it parses a double
        /// and truncates toward zero, so "3.7" gives 3 and "-3.7" gives -3.
        /// </summary>
        public static int x_stoi(string s, string exc, int i) { return (s == exc) ? i : (int)Convert.ToDouble(s); }

        public static double NaNToZero(double x) { return (double.IsNaN(x)) ? 0 : x; }

        /// <summary>Convenient inline "is numeric" check for strings.</summary>
        public static bool IsNumeric(Object s)
        {
            // Any conversion failure means "not numeric". A null object converts to 0, so null
            // counts as numeric.
            try { Convert.ToDouble(s); }
            catch (Exception) { return false; }
            return true;
        }

        public static bool IsInt32(Object s)
        {
            // Calls this class's Int32, so a string such as "3.5" fails and so does a value
            // outside the Int32 range.
            try { Int32(s); }
            catch (Exception) { return false; }
            return true;
        }

        public static string NameFirstLast(string first, string last) { return NameFirstLast(first, "", last); }
        /// <summary>
        /// Each part is trimmed and an empty middle name adds no extra space: ("Ann", "", "Lee")
        /// gives "Ann Lee".
        /// </summary>
        public static string NameFirstLast(string first, string middle, string last)
        {
            var f = first.Trim();
            var m = middle.Trim();
            var l = last.Trim();
            var n = f + (m.Length == 0 ? "" : " " + m) + " " + l;
            return n.Trim();
        }

        public static string NameLastFirst(string first, string last) { return NameLastFirst(first, "", last); }
        public static string NameLastFirst(string first, string middle, string last)
        {
            var f = first.Trim();
            var m = middle.Trim();
            var l = last.Trim();
            // The comma appears only when there is a last name and something to follow it: ("Ann",
            // "B", "Lee") gives "Lee, Ann B", and ("", "", "Lee") gives "Lee".
            var n = l + (l.Length > 0 && (f.Length > 0 || m.Length > 0) ? ", " : "") + f + " " + m;
            return n.Trim();
        }


        /// <summary>Convenient inline cast to Byte for use on subscripts</summary>
        public static Byte Byte(Object x) { return Convert.ToByte(x); }

        /// <summary>Convenient inline cast to Int16 for use on subscripts</summary>
        public static Int16 Int16(Object x) { return Convert.ToInt16(x); }

        /// <summary>Convenient inline cast to integer for use on subscripts.</summary>
        public static int Int32(Object x) { return Convert.ToInt32(x); }

        /// <summary>Convenient inline cast to double for parsing DB-retrieved parameters.</summary>
        public static double Double(Object x) { return Convert.ToDouble(x); }

        public static float Float(Object x) { return Convert.ToSingle(x); }

        public static decimal Decimal(Object x) { return Convert.ToDecimal(x); }

        /// <summary>Convenient inline cast to bool for parsing DB stuff.</summary>
        public static bool Bool(Object x) { return Convert.ToBoolean(x); }

        public static bool Bool(int x) { return x != 0; }


        /// <summary>Convenient dummy DB_type</summary>
        public static object Null => DBNull.Value;

        /// <summary>
        /// False for anything that is not numeric; both bounds are inclusive.
        /// </summary>
        public static bool IsInRange(Object v, double low, double hi)
        {
            if (!IsNumeric(v)) return false;
            double x = Double(v);
            return (x >= low && x <= hi);
        }

        public static byte BoolToInt(bool b) { return b ? (byte)1 : (byte)0; }

        public static int ToInt(this bool b) { return b ? 1 : 0; }
        public static bool ToBool(this int i) { return i != 0; }

        /// <summary>
        /// Adds half a step, then takes the floor: with n = 5, 12 gives 10 and 13 gives 15, and
        /// with n = 1, -2.7 gives -3.
        /// </summary>
        public static long RoundToNearest(double x, int n)
        {
            double z = x / n; z += .5; return ((long)Math.Floor(z)) * n;
        }


        /// <summary>Convenient "Round 0.5 up" (always) function.</summary>
        public static long RoundToNearest(decimal x, int n) { return RoundToNearest((double)x, n); }
        /// <summary>
        /// Rounds halves upward: 2.5 gives 3 and -2.5 gives -2.
        /// </summary>
        public static int Round(double x) { return (int)Math.Floor(x + 0.5); }

        public static void DoEvents() { Application.DoEvents(); }

        public static void WPF_DoEvents()
        {
        }

        /// <summary>
        /// DoEvents lets the cursor change paint before the caller's long-running work blocks the
        /// message loop.
        /// </summary>
        static public void HourGlass(this Form frm) { frm.Cursor = Cursors.WaitCursor; DoEvents(); }
        static public void HourGlassOff(this Form frm) { frm.Cursor = Cursors.Default; DoEvents(); }


        #region Fixed-length field sting parsing
        /// <summary>
        /// Cuts each field at f.Loc for f.Len characters, in the order of Fields. An empty line
        /// gives null rather than an empty list, and a line too short for a field makes Substring
        /// throw.
        /// </summary>
        public static List<string> ParseLine(string s, List<utlFixedLengthField> Fields)
        {
            if (s.Length == 0) return null;
            var list = new List<string>();
            foreach (var f in Fields)
                list.Add(s.Substring(f.Loc, f.Len));
            return list;
        }
        #endregion

        /// <summary>
        /// values_sorted must be ascending. Returns the index of the first element greater than v,
        /// 0 below the first, and Length above the last: for [10, 20, 30], 15 gives 1 while 20 and
        /// 30 both give 2. For [10], 10 gives 0.
        /// </summary>
        public static int BinarySearch(double v, double[] values_sorted)
        {
            // returns recommended insertion point, loc (or values_sorted.Length+1) for (first) element greater than v...
            int top = values_sorted.Length;
            // An empty array has no element 0, so values_sorted must hold at least one value.
            if (v < values_sorted[0]) return 0;
            if (v > values_sorted[top - 1]) return top;
            // With two values, any v between them, both ends included, gives 1, the same answer
            // the loop would reach.
            if (top == 2) return 1;
            int bot = 0;
            // From here on, values_sorted[bot] <= v and v < values_sorted[top], or v equals the
            // last value; the loop halves the gap until bot and top are adjacent.
            top--;
            do
            {
                int mid = (top + bot) / 2;
                if (v < values_sorted[mid]) top = mid; else bot = mid;
            } while ((top - bot) > 1);
            return top;
        }

        // From XLS macros:
        // FV_Annuity_Due = function (n, r) ((1 + r) ^ n - 1) * (1 + r) / r
        public static double FV_Annuity_Due(int n, double r) { return (Math.Pow(1 + r, n) - 1) * (1 + r) / r; }
        /// <summary>
        /// n = 2 and r = 0.1 give (1.21 - 1) * 1.1 / 0.1 = 2.31, which is 1.1 + 1.21 times pmt.
        /// </summary>
        public static double FV_Annuity_Due(int n, double r, double pmt) { return FV_Annuity_Due(n, r) * pmt; }

        #region safe char values
        /// <summary>
        /// Casts a code point to a single UTF-16 char, so values must be at most 0xFFFF. Static
        /// initializers run in textual order, so this delegate must stay above the fields that call
        /// it.
        /// </summary>
        public static Func<int, string> GreekSymbol = (i) => ((char)i).ToString();
        public static readonly string Delta = GreekSymbol(0x394);
        public static readonly string Mu = GreekSymbol(0x3BC);
        public static readonly string sigma = GreekSymbol(0x3C3);
        public static readonly string Phi = GreekSymbol(0x3A6);
        public static readonly string alpha = GreekSymbol(0x3B1);
        public static readonly string beta = GreekSymbol(0x3B2);
        public static readonly string Omega = GreekSymbol(0x3A9);
        public static readonly string Psi = GreekSymbol(0x3A8);
        public static readonly string Upsilon = GreekSymbol(0x3A5);
        public static readonly string LessOrEqual = GreekSymbol(0x2266);
        public static readonly string GreaterOrEqual = GreekSymbol(0x2267);
        /* These char values work
         * Delta = 916 0x394
         * Mu = 956 0x3bc
         * sigma = 963 0x3c3
         * Phi = 934 0x3a6
         * alpha = 945 0x3b1
         * beta = 946 0x3b2
         * Omega = 937 0x3a9
         * Psi = 936 0x3a8
         * Upsilon = 933 0x3a5
         * LessOrEqual = 8806 0x2266
         * GreaterOrEqual = 8807 0x2267
         */
        #endregion

        #region IntRange class
        public class IntRange
        {
            public readonly int first;
            public readonly int last;
            public readonly int count;
            public readonly int exclusiveEnd;
            /// <summary>
            /// Swaps the ends when given in reverse, so (7, 3) and (3, 7) both give first 3, last
            /// 7, count 5, exclusiveEnd 8 and spread 4.
            /// </summary>
            public IntRange(int first, int last)
            {
                if (last > first) { this.first = first; this.last = last; }
                else { this.first = last; this.last = first; }
                count = this.last - this.first + 1;
                exclusiveEnd = this.last + 1;
            }

            public void Foreach(Action<int> action) { for (int i = first; i < exclusiveEnd; i++) action(i); }
            /// <summary>
            /// Fills an array of exactly count slots through Foreach, with the captured j as the
            /// write position.
            /// </summary>
            public IEnumerable<int> GetRangeValues()
            {
                var values = new int[count]; int j = 0;
                Foreach((i) => values[j++] = i);
                return values;
            }
            public List<int> ToList() { return GetRangeValues().ToList(); }
            public bool IsInRange(int i) { return (i >= first && i <= last); }

            public static bool IsInRange(int v, int low, int hi) { return (v >= low && v <= hi); }

            public int spread { get { return last - first; } }
        }
        #endregion

        #region WeightedStatistics
        /// <summary>
        /// Needs at least one value, since the constructor reads element 0. Mean divides by the
        /// total weight.
        /// </summary>
        public class WeightedStatistics
        {
            public class WeightedValue
            {
                public double value;
                public double weight;
                /// <summary>
                /// Running total of the weights up to and including this entry, in ascending order
                /// of value.
                /// </summary>
                internal double accum;
            }

            WeightedValue[] vals_sort;
            int n;

            public readonly WeightedValue first;
            public readonly WeightedValue last;
            public readonly double TotalWeight;
            public readonly double Mean;

            public WeightedStatistics(WeightedValue[] vals)
            {
                if (vals == null) throw new Exception("u.WeightedStatistics(): no sorted");

                double totalweight = 0; int i = 0;
                vals_sort = new WeightedValue[vals.Length];
                // Copies into new WeightedValue objects sorted by value, so the caller's array and
                // objects are left unchanged. With (3, w1) and (1, w2) the copy is [(1, acc 2),
                // (3, acc 3)], the total weight is 3 and the Mean is 5/3.
                vals.OrderBy(v => v.value).ToList()
                    .ForEach(val => vals_sort[i++] = new WeightedValue() { 
                        value = val.value, 
                        weight = val.weight, accum = (totalweight += val.weight) });

                n = vals_sort.Length;
                first = vals_sort[0];
                last = vals_sort[n - 1];
                TotalWeight = totalweight;
                Mean = vals.Sum(v => v.value * v.weight) / TotalWeight;
            }

            /// <summary>
            /// Requires the total weight to be at least ntiles. Cut p is the first value whose
            /// running weight reaches p * TotalWeight / ntiles: for the example above with ntiles
            /// 3, cuts 1 and 2 are both 1.
            /// </summary>
            public double[] Percentiles(int ntiles)
            {
                if (TotalWeight < ntiles) throw new Exception("u.WeightedStatistics.Percentiles(): Total weight (" + TotalWeight + ") < ntiles (" + ntiles + ")");
                double[] pcts = new double[ntiles + 1];
                pcts[0] = first.value;
                pcts[ntiles] = last.value + double.Epsilon;
                double inc = TotalWeight / ntiles;
                int i = 0;
                for (int p = 1; p < ntiles; p++)
                {
                    double target = inc * p;
                    while (vals_sort[i].accum < target) i++;
                    pcts[p] = vals_sort[i].value;
                }
                return pcts;
            }

            /// <summary>
            /// All values must lie within [lo, hi], and hi &lt;= lo gives null. Entry 0 holds lo
            /// with weight 0. Each later entry holds an upper edge and the weight of values below
            /// that edge but not below the previous one. For values 1 (w1), 2 (w1) and 3 (w2) with
            /// 2 intervals, the entries are (1, 0), (2, 1) and (3, 3).
            /// </summary>
            public WeightedValue[] Frequencies(double lo, double hi, int intervals)
            {
                if (first.value < lo || last.value > hi) throw new Exception("values outside of given range!");
                double step_size = (hi - lo) / intervals;
                if (step_size < double.Epsilon) return null;
                WeightedValue[] freqtable = new WeightedValue[intervals + 1];
                freqtable[0] = new WeightedValue() { value = lo };
                WeightedValue prev;

                // Widens the step slightly so that an edge built by repeated addition lands just
                // above the top value instead of just below it, and the strict < test still counts
                // that value.
                step_size += step_size * 1e-12; // Helps with round-off
                int i = 0;
                double accum = 0;
                // Edges advance from the smallest value, not from lo.
                double step_value = first.value;
                prev = null;

                for (int interval = 1; interval < intervals + 1; interval++)
                {
                    step_value += step_size;
                    if (i < n)
                        while (vals_sort[i].value < step_value)
                        {
                            prev = vals_sort[i++];
                            // Stops at the end of the sorted array before the while condition
                            // reads past it.
                            if (i == n) break;
                        }
                    // Weight is the change in running total since the previous edge.
                    freqtable[interval] = new WeightedValue() { value = step_value, weight = prev.accum - accum };
                    accum = prev.accum;
                }

                return freqtable;
            }

            public WeightedValue[] Frequencies(int intervals) { return Frequencies(first.value, last.value, intervals); }
        }
        #endregion

        #region enums

        #region sex

        /// <summary>
        /// The codes 0, 1 and 2 match the list positions returned by Selections.
        /// </summary>
        public class Sex
        {
            public const int Female = 0;
            public const int Male = 1;
            public const int Both = 2;
            public const int SexCount = 3;

            /// <summary>
            /// Only Female and Male swap; any other code gives -1.
            /// </summary>
            public static int Flip(int x)
            {
                switch (x)
                {
                    case Female: return Male;
                    case Male: return Female;
                    default: return -1;
                }
            }

            /// <summary>
            /// Any code other than Female or Male displays as "Both".
            /// </summary>
            public static string Display(int sex)
            {
                switch (sex)
                {
                    case Female: return "Female";
                    case Male: return "Male";
                    default: return "Both";
                }
            }

            public static string Displays(int sex)
            {
                return Display(sex) + "s";
            }

            public static string Nominative(int sex)
            {
                switch (sex)
                {
                    case Female: return "she";
                    case Male: return "he";
                    default: return "they";
                }
            }

            public static string Possessive(int sex)
            {
                switch (sex)
                {
                    case Female: return "her";
                    case Male: return "his";
                    default: return "their";
                }
            }

            public static List<string> Selections(bool includeBoth = false)
            {
                var selections = new List<string> { Display(Female), Display(Male) };
                if (includeBoth) selections.Add(Display(Both));
                return selections;
            }

            /// <summary>
            /// Calls the action for Female and then Male, never for Both.
            /// </summary>
            public static void ForBoth(Action<int> a) { a(Female); a(Male); }
        }
        #endregion



        #endregion
    }
}
