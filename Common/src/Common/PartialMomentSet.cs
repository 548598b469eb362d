namespace Common
{
    public partial class PartialMomentSet
    {
        /// <summary>
        /// Default orders 1 and 2 for both sides, beside the order 0 that every set holds: Odds
        /// reads order 0, Omega and UPR read orders 1 and 2.
        /// </summary>
        public PartialMomentSet(WeightedDistribution wd, double mar) : this(wd, mar, new decimal[] { 1, 2 }, new decimal[] { 1, 2 }) { }
    }
}
