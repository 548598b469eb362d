///<summary>
/// For interpolating annual variables
///</summary>

namespace Common
{
    public class AnnualInterp
    {

        /// <summary>
        /// The value of the assumption for each year
        /// </summary>
        public decimal[] Val;

        /// <summary>
        /// The first year for which the assumption applies
        /// </summary>
        public int FirstYear;

        /// <summary>
        /// The final year for which the assumptions applies
        /// </summary>
        public int FinalYear;

        public AnnualInterp(int FirstYear, int FinalYear) : this(FirstYear, FinalYear, 0m) { }


        public AnnualInterp(int FirstYear, int FinalYear, decimal initval)
        {
            this.FirstYear = FirstYear;
            this.FinalYear = FinalYear;
            // The array is indexed by the year itself, so it has FinalYear + 1 slots and entries
            // before FirstYear stay zero.
            this.Val = new decimal[FinalYear + 1];
            for (int i = this.FirstYear; i <= this.FinalYear; i++)
            {
                this.Val[i] = initval;
            }
       }

        /// <summary>
        /// Linear interpolation between years
        /// </summary>
        public decimal[] LinearInterp(int Y0, int Yn, decimal v0, decimal vn)
        {
            // Equal years would divide by zero, so the series is left as it was.
            if (Yn == Y0) return Val;
            // The slope per year, e.g. from 2 to 10 over four years gives 2, so the values are 2,
            // 4, 6, 8, 10.
            decimal rate = (vn - v0) / (Yn - Y0);
            for (int i = Y0; i <= Yn; i++) 
            {
                Val[i] = v0 + rate * (i - Y0);
            }
            return Val;
        }


        /// <summary>
        /// Repeat a value to the end of the timeframe
        /// </summary>
        public decimal[] RepeatToEnd(int Y, decimal v)
        {
            for (int i = Y; i <= this.FinalYear; i++)
            {
                this.Val[i] = v;
            }
            return this.Val;
        }

        /// <summary>
        /// Increases a value at a constant rate to the end of the period
        /// </summary>
        public decimal[] IncreaseToEnd(int Y, decimal d)
        {
            // Each year is the year before times (1 + d), so Val[Y-1] must already be set and Y
            // must be at least 1. With d = 0.05 and Val[Y-1] = 100, the results are 105, then
            // 110.25.
            for (int i = Y; i <= this.FinalYear; i++) this.Val[i] = this.Val[i - 1] * (1m + d);
            return this.Val;
        }
    }
}
