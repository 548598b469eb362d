/*
 * Plain row object holding a birth year, a calendar year and six doubles, with no logic or
 * validation.
 */
using DevExpress.XtraCharts;
using DevExpress.XtraPrinting;

namespace LTA
{
    public class dxrd_LongSurvival 
    {
        public int BirthYear {get; set;}
        public int CalYearAtAge{get; set;}
        /// <summary>
        /// Unset values stay at the double default of 0.
        /// </summary>
        public double val_0 {get; set;}
        public double val_1 {get; set;}
        public double val_2 {get; set;}
        public double val_3 {get; set;}
        public double val_4 {get; set;}
        public double val_5 {get; set;}
 	}
}
