namespace LTA
{
    /// <summary>
    /// One row of the gender-gap report: the two sexes' values and the female-minus-male gap.
    /// </summary>
    public class dxrd_LongGenderGap
    {
        public int BirthYear { get; set; }
        /// <summary>
        /// Calendar year reached at the row's age, kept alongside BirthYear.
        /// </summary>
        public int CalYearAtAge { get; set; }
        public double val_Males { get; set; }
        public double val_Females { get; set; }
        public double val_Gap { get; set; }
    }
}
