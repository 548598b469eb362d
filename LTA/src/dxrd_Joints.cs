/*
 * Holds one record of settable values (a year, two ages and ten doubles) with no logic or
 * validation.
 */
namespace LTA
{
    public class dxrd_Joints
    {
        public int Year { get; set; }
        public int CohA_Age { get; set; }
        public int CohB_Age { get; set; }

        /// <summary>
        /// These are ten separate properties, not an array, and each one stays zero until it is
        /// set.
        /// </summary>
        public double jpf_0 { get; set; }
        public double jpf_1 { get; set; }
        public double jpf_2 { get; set; }
        public double jpf_3 { get; set; }
        public double jpf_4 { get; set; }
        public double jpf_5 { get; set; }
        public double jpf_6 { get; set; }
        public double jpf_7 { get; set; }
        public double jpf_8 { get; set; }
        public double jpf_9 { get; set; }
    }
}
