/*
 * Loads mortality tables for each birth year and sex from an embedded binary resource chosen by
 * TR_Year, turns them into monthly survival curves, and combines two people's curves into joint
 * survival probabilities. Data.LoadData must run first, because the Cohort and Base_Age_Month
 * constructors read the static ranges it sets. Each Cohort chains annual qx into survivor
 * fractions and spreads them linearly across months in m_pop. Base_Age_Month rescales m_pop from a
 * chosen starting month into survival and death distributions, and JointProbs pairs two cohorts'
 * yearly values under formulas that treat the two lives as independent.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Common;
using System.Drawing;
using System.Linq;

namespace VALNODEX {
	using u = Common.Utilities;
	public static class Data {
		public const int EEA = 62;
		public static Dictionary<int, TR_Assumption_Set> ASSes = new Dictionary<int, TR_Assumption_Set>();
		public static TR_Assumption_Set ASS;
		public static u.IntRange sexes;
		public static u.IntRange ages_years;
		public static u.IntRange ages_months;
		public static int TR_Year { get; private set; }
		public static u.IntRange cohorts { get; private set; }
		public static Dictionary<int, Dictionary<int, Cohort>> Cohorts = new Dictionary<int, Dictionary<int, Cohort>>();
		public static int EEA_birthyear { get { return u.Now.Year - EEA; } }
		public static void LoadData(int TR_Year) {
			Data.TR_Year = TR_Year;


			ASSes[1] = new TR_Assumption_Set(1, "Low", "Alternative I");
			ASSes[2] = new TR_Assumption_Set(2, "Intermediate", "Alternative II");
			ASSes[3] = new TR_Assumption_Set(3, "High", "Alternative III");
			ASS = ASSes[2]; // Default to Alt.II
			// The resource holds two Int16 cohort bounds, then two byte sex bounds, then two byte
			// age bounds, then twelve floats per age for every cohort and sex in that nesting
			// order. The loops below must read in exactly this order.
			using (Stream s = Assembly.GetExecutingAssembly().GetManifestResourceStream("VALNODEX.LTA_Data_" + Data.TR_Year + ".bin")) {
				BinaryReader br = new BinaryReader(s);

				cohorts = new u.IntRange(br.ReadInt16(), br.ReadInt16());
				sexes = new u.IntRange(br.ReadByte(), br.ReadByte());
				ages_years = new u.IntRange(br.ReadByte(), br.ReadByte());
				// For example, years 0–110 give months 0–1331, so each year of age owns twelve
				// consecutive month indices.
				ages_months = new u.IntRange(ages_years.first * 12, ages_years.last * 12 + 11); // ages_year.last+12 = ages_month.last+1
				cohorts.Foreach(cohort => {
					Cohorts[cohort] = new Dictionary<int, Cohort>();
					sexes.Foreach(sex => {
						// Read Life Table for this year of birth
						LT_Age[] cohsexages = new LT_Age[ages_years.exclusiveEnd];
						ages_years.Foreach(age => {
							cohsexages[age] = new LT_Age(age, br);
						});
						Cohorts[cohort][sex] = new Cohort(cohort, sex, cohsexages);
					});
				});
			}
		}
		/// <summary>
		/// For example, 809 months gives 67 years and 5 remaining months, formatted as "67:05".
		/// </summary>
		public static string AgeFormat(int age_months) {
			int age_years = age_months / 12;
			int age_years_remaining_months = age_months % 12;
			return age_years.ToString() + ":" + age_years_remaining_months.ToString("00");
		}
	}
	public class TR_Assumption_Set {
		public int ID { get; private set; }
		public string Name { get; private set; }
		public string Display { get { return Name + " Assumptions"; } }
		public string Technical_Name { get; private set; }
		public TR_Assumption_Set(int ID, string Name, string Technical_Name) {
			this.ID = ID;
			this.Name = Name;
			this.Technical_Name = Technical_Name;
		}
	}
	/// <summary>
	/// Both sex flags start false until the caller sets them.
	/// </summary>
	public class CohortSelection {
		public int birthyear { get; private set; }
		public bool male { get; set; }
		public bool female { get; set; }
		public CohortSelection(int birthyear) {
			this.birthyear = birthyear;
			male = female = false;
		}
	}
	public class Cohort {
		public int birthyear { get; private set; }
		public int sex { get; private set; }
		public int birthmonth { get; private set; }
		public LT_Age[] LT_Ages { get; private set; }
		protected Base_Age_Month[] ages { get; private set; }
		public double[] m_pop { get; private set; }
		/// <summary>
		/// Months are counted absolutely as year*12, so an age in months is the absolute month
		/// minus birthmonth.
		/// </summary>
		public int age_at_month(int month) {
			return month - birthmonth;
		}
		public int month_at_age(int age) {
			return birthmonth + age;
		}
		public override bool Equals(object obj) {
			return base.Equals(obj);
		}
		public Cohort(int birthyear, int sex, LT_Age[] LT_Ages) {
			this.birthyear = birthyear;
			this.sex = sex;
			birthmonth = birthyear * 12;
			this.LT_Ages = LT_Ages;
			ages = new Base_Age_Month[Data.ages_months.count];
			// There is one slot more than the number of months. The extra slot stays 0 so
			// Base_Age_Month can read m[age + 1] at the final month.
			m_pop = new double[Data.ages_months.count + 1];
			// Survivor fraction starts at 1.0 and each age multiplies the previous one by (1 -
			// qx), so ascending iteration is required. For example, qx = 0.01 at age 0 gives pop
			// 0.99 at age 1.
			Data.ages_years.Foreach(age => LT_Ages[age].SetPop(age == 0 ? 1.0 : LT_Ages[age - 1].pop * (1 - LT_Ages[age - 1].qx)));
			Data.ages_years.Foreach(age => {
				double pop0 = LT_Ages[age].pop;
				// The last age falls to 0, so every cohort ends fully dead after its last month.
				double pop1 = age == Data.ages_years.last ? 0 : LT_Ages[age + 1].pop;
				double decrement = (pop0 - pop1) / 12.0;
				int age_m = age * 12;
				// This is linear interpolation within the year. For pop0 = 0.99 and pop1 = 0.98,
				// month 6 gets 0.99 - 6 * (0.01 / 12) = 0.985.
				Enumerable.Range(0, 12).ForEach(m => m_pop[age_m + m] = pop0 - m * decrement);
			});
		}
		/// <summary>
		/// Builds each starting month lazily and caches it, whereas Get_Base_Age_Month below builds
		/// a fresh uncached instance on every call.
		/// </summary>
		public Base_Age_Month this[int base_age_month] {
			get {
				if (ages[base_age_month] == null) ages[base_age_month] = new Base_Age_Month(base_age_month, this);
				return ages[base_age_month];
			}
		}
		public Base_Age_Month Get_Base_Age_Month(int base_age_month) {
			return new Base_Age_Month(base_age_month, this);
		}
		/// <summary>
		/// Gives one survival probability per calendar year, conditional on being alive at the
		/// cohort's age in the first year, or at birth if born later. If the person is born in year
		/// B and the range starts at B+60, the base is month 720 and year B+70 reads S[840]. Years
		/// before birth or beyond the table give 0.
		/// </summary>
		public double[] Alive(u.IntRange years) {
			double[] alive = new double[years.count];

			int base_age = Math.Max(years.first, birthyear) - birthyear;
			// If the starting age lies outside the table, the array is returned with every entry
			// 0.
			if (!Data.ages_years.IsInRange(base_age)) return alive;
			base_age *= 12;
			years.Foreach(year => {
				int i = year - years.first;
				int base_age_month = (year - birthyear) * 12;
				alive[i] = Data.ages_months.IsInRange(base_age_month) ? this[base_age].S[base_age_month] : 0;
			});
			return alive;
		}
	}
	public class LT_Age {
		public readonly float qx;
		public readonly float lx;
		public readonly float dx;
		public readonly float L;
		public readonly float T;
		public readonly float ex;
		public readonly float D;
		public readonly float M;
		public readonly float A;
		public readonly float N;
		public readonly float ax;
		public readonly float ax12;
		public readonly float ex_age_years;
		public readonly int ex_months;
		public readonly int ex_age_months;
		public int age { get; private set; }
		public double pop { get; private set; }
		public void SetPop(double pop) { this.pop = pop; }
		public LT_Age(int age, BinaryReader br) {
			this.age = age;
			qx = br.ReadSingle();
			lx = br.ReadSingle();
			dx = br.ReadSingle();
			L = br.ReadSingle();
			T = br.ReadSingle();
			ex = br.ReadSingle();
			D = br.ReadSingle();
			M = br.ReadSingle();
			A = br.ReadSingle();
			N = br.ReadSingle();
			ax = br.ReadSingle();
			ax12 = br.ReadSingle();
			// Expected age at death in years. The month form below is rounded through u.Round.
			ex_age_years = this.age + ex;
			ex_months = u.Round(ex * 12f);
			ex_age_months = this.age * 12 + this.ex_months;
		}
	}
	public class Base_Age_Month {
		public int base_age { get; private set; }
		public Cohort coh { get; private set; }
		public Dictionary<int, double> S = new Dictionary<int, double>();
		public Dictionary<int, double> D = new Dictionary<int, double>();
		private List<KeyValuePair<int, double>> quantiles;
		/// <summary>
		/// Returns the first age month at which cumulative death probability reaches the quantile.
		/// The sentinel entry at last+1 has value 1, so any quantile up to 1 finds a match.
		/// </summary>
		public int Quantile(double quantile) {
			return quantiles.First(d => d.Value >= quantile).Key;
		}
		/// <summary>
		/// chance is the probability of surviving beyond the result. For example, 0.5 gives the
		/// median death month minus one, and a chance of 1 or more returns the starting month
		/// itself.
		/// </summary>
		public int BeyondAge(double chance) {
			if (chance >= 1.0) return base_age;
			return Quantile(1.0 - chance) - 1;
		}
		private Dictionary<int, int> pp;
		/// <summary>
		/// Built once and cached: 0 maps to the starting month, 1–99 come from Quantile, and 100
		/// maps to one past the last table month.
		/// </summary>
		public Dictionary<int, int> Percentiles {
			get {
				if (pp == null) {
					pp = new Dictionary<int, int>();
					pp[0] = base_age;
					for (int i = 1; i <= 99; i++) {
						pp[i] = Quantile(i / 100.0);
					}
					pp[100] = Data.ages_months.exclusiveEnd;
				}
				return pp;
			}
		}

		public LT_Age Annual_Age {
			get {
				// Only whole-year starting months map onto an annual life-table row.
				if (base_age % 12 != 0) throw new SystemException("Tried to access annual age from a non-annual base mopnth!");
				return coh.LT_Ages[base_age / 12];
			}
		}

		private PointF[] d_annual;
		public PointF[] D_annual {
			get {
				if (d_annual != null) return d_annual;
				// Keeps only whole-year ages and multiplies each monthly death share by 12 to plot
				// it as a yearly rate.
				d_annual = D.Where(kv => kv.Key % 12 == 0).Select(kv => new PointF(kv.Key / 12, (float)kv.Value * 12f)).ToArray();
				return d_annual;
			}
		}




		private PointF[] s_annual;
		public PointF[] S_annual {
			get {
				if (s_annual != null) return s_annual;
				// Keeps every month, with X expressed in fractional years.
				s_annual = S.Select(kv => new PointF(kv.Key / 12f, (float)kv.Value)).ToArray();
				return s_annual;
			}
		}
		public Base_Age_Month(int base_age_month, Cohort cohort) {
			base_age = base_age_month;
			coh = cohort;
			var m = cohort.m_pop;
			// S is measured relative to the population at the starting month, so S[base_age] is 1
			// and D[age] is the share that dies in that month.
			var base_pop = m[base_age];
			ForEachAgeMonth(age => {
				S[age] = m[age] / base_pop;
				D[age] = (m[age] - m[age + 1]) / base_pop;
			});
			// Sentinel entries one month past the table make the curves end at zero.
			S[Data.ages_months.last + 1] = D[Data.ages_months.last + 1] = 0;
			// Stores cumulative death probability (1 - S) sorted by age month, which is what
			// Quantile searches.
			quantiles = S.ToDictionary(s => s.Key, s => 1.0 - s.Value).OrderBy(s => s.Key).ToList();
		}
		public void ForEachAgeMonth(Action<int> a) {
			for (int age = base_age; age <= Data.ages_months.last; age++) a(age);
		}
		public void ForEachAgeAnnual(Action<int> a) {
			// Steps 12 months from base_age, so it lands on whole years only when base_age is a
			// multiple of 12.
			for (int age = base_age; age <= Data.ages_months.last; age += 12) a(age);
		}

	}
	public static class JointProbs {
		public delegate double JointProb(double a, double b);
		/// <summary>
		/// Each formula multiplies the separate probabilities as if A and B are independent. For
		/// example, a = 0.8 and b = 0.5 give both = 0.4, only_one = 0.3 + 0.1 = 0.4, and neither =
		/// 0.1.
		/// </summary>
		public static JointProb both = (a, b) => a * b;
		public static JointProb only_a = (a, b) => a * (1 - b);
		public static JointProb only_b = (a, b) => (1 - a) * b;
		public static JointProb only_one = (a, b) => only_a(a, b) + only_b(a, b);
		public static JointProb neither = (a, b) => (1 - a) * (1 - b);
		public static JointProb at_least_one = (a, b) => 1 - neither(a, b);

		public static JointProb a_alive = (a, b) => a;
		public static JointProb b_alive = (a, b) => b;
		public static JointProb a_dead = (a, b) => 1 - a;
		public static JointProb b_dead = (a, b) => 1 - b;

		public class JointProbFunc {
			public int index;
			public string label;
			public JointProb func;
		}

		public static List<JointProbFunc> JointProbFuncs = new List<JointProbFunc>();
		/// <summary>
		/// Each index equals the entry's list position and also chooses its output slot in
		/// ComputeJointProbs, so the two must stay in step.
		/// </summary>
		static JointProbs() {
			JointProbFuncs.Add(new JointProbFunc { index = 0, label = "Both are alive", func = both });
			JointProbFuncs.Add(new JointProbFunc { index = 1, label = "Only A is alive", func = only_a });
			JointProbFuncs.Add(new JointProbFunc { index = 2, label = "Only B is alive", func = only_b });
			JointProbFuncs.Add(new JointProbFunc { index = 3, label = "Only one is alive (either A or B but not both)", func = only_one });
			JointProbFuncs.Add(new JointProbFunc { index = 4, label = "At least one is alive (A or B or both)", func = at_least_one });
			JointProbFuncs.Add(new JointProbFunc { index = 5, label = "Neither is alive", func = neither });

			JointProbFuncs.Add(new JointProbFunc { index = 6, label = "A is alive (B is either)", func = a_alive });
			JointProbFuncs.Add(new JointProbFunc { index = 7, label = "B is alive (A is either)", func = b_alive });
			JointProbFuncs.Add(new JointProbFunc { index = 8, label = "A is dead (B is either)", func = a_dead });
			JointProbFuncs.Add(new JointProbFunc { index = 9, label = "B is dead (A is either)", func = b_dead });
		}

		/// <summary>
		/// Returns one series per formula, where X is the calendar year and Y is that formula
		/// applied to A's and B's survival values for the same year.
		/// </summary>
		public static PointF[][] ComputeJointProbs(Cohort cohA, Cohort cohB, u.IntRange years) {
			PointF[][] data = new PointF[JointProbFuncs.Count][];
			double[] alive_probs_A = cohA.Alive(years);
			double[] alive_probs_B = cohB.Alive(years);
			int startyear = years.first;

			JointProbFuncs.ForEach(jpf => {
				data[jpf.index] = new PointF[years.count];
				years.Foreach(year => {
					int t = year - startyear;
					data[jpf.index][t].X = year;
					data[jpf.index][t].Y = (float)jpf.func(alive_probs_A[t], alive_probs_B[t]);
				});
			});
			return data;
		}
	}
}
