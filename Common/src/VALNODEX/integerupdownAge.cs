/*
 * Wraps a NumericUpDown as a whole-number age spinner whose bounds come from Data.ages_years, with
 * the top bound optionally raised by one. Initialize sets the bounds, the starting age and the
 * callback. Afterwards each ValueChanged raises PreRecalcAgeChanged and then the callback, unless
 * the shared recalc flag is false. The NoRecalc setters clear that flag around a single
 * assignment, so changes made by code stay silent. Age, MinAge and MaxAge keep the value inside
 * the bounds, either by clamping it or by moving it before a bound changes.
 */
using Utilities = Common.Utilities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


using List_string = System.Collections.Generic.List<string>;

namespace VALNODEX
{
    public class integerupdownAge : UserControl
    {
        private IContainer components = null;
        private NumericUpDown nud;

        public integerupdownAge()
        {
            InitializeComponent();
            // The control snaps to the spinner's size in both directions and ignores the size the
            // host gives it.
            this.Resize += (_s, _e) =>
            {
                this.Width = nud.Width;
                this.Height = nud.Height;
            };
        }

        public int Age 
        {
            // The cast to int drops any fractional part of the decimal value.
            get { return (int)nud.Value; }
            // Out-of-range ages are clamped, never rejected: with bounds 20..60, setting 75 gives
            // 60.
            set { nud.Value = Math.Min(nud.Maximum, Math.Max(value, nud.Minimum)); }
        }

        public int MinAge
        {
            get { return (int)nud.Minimum; }
            set 
            {
                // The check runs before anything changes, so a throw leaves the value and the
                // bounds as they were. A minimum equal to the maximum is allowed: with bounds
                // 20..60, MinAge = 60 gives an age of 60 and bounds 60..60, while MinAge = 70
                // throws.
                if (value > nud.Maximum) throw new SystemException("Age minimum cannot be > maximum!");
                // Age is moved into range before the bound changes. Moving it raises ValueChanged,
                // so this recalculates unless called through a NoRecalc method.
                if (Age < value) Age = value;
                nud.Minimum = value; 
            }
        }

        public int MaxAge
        {
            get { return (int)nud.Maximum; }
            set 
            {
                // This mirrors MinAge. With bounds 20..60 and an age of 50, MaxAge = 40 first
                // moves the age to 40 and then lowers the bound.
                if (value < nud.Minimum) throw new SystemException("Age maximum cannot be < minimum!");
                if (Age > value) Age = value;
                nud.Maximum = value; 
            }
        }

        /// <summary>
        /// While false, value changes raise neither PreRecalcAgeChanged nor the recalculation.
        /// </summary>
        bool recalc = true;

        public void SetMinAgeNoRecalc(int min_age)
        {
            recalc = false;
            MinAge = min_age;
            recalc = true;
        }

        public void SetMaxAgeNoRecalc(int max_age)
        {
            recalc = false;
            MaxAge = max_age;
            recalc = true;
        }

        public void SetAgeNoRecalc(int age)
        {
            recalc = false;
            Age = age;
            recalc = true;
        }

        /// <summary>
        /// Every handler added by Initialize reads this field, so a later Initialize redirects all
        /// of them to the newest callback.
        /// </summary>
        Action RecalcOnChanged;

        public event EventHandler<int> PreRecalcAgeChanged = (_, __) => { };

        /// <summary>
        /// The starting age is clamped to the data's age range. The handler is attached only after
        /// it is set, so setup does not recalculate.
        /// </summary>
        public void Initialize(int age, Action RecalcOnChanged, bool max_age_120 = false)
        {
            nud.Minimum = Data.ages_years.first;
            // When max_age_120 is true, the top bound is one past the last age in the data.
            nud.Maximum = Data.ages_years.last + (max_age_120 ? 1 : 0);
            nud.Increment = 1;
            Age = age;
            this.RecalcOnChanged = RecalcOnChanged;

            // Each Initialize call adds another handler, and every handler raises the event and
            // the callback once per change.
            nud.ValueChanged += (_s1, _e1) =>
            {
                if (!recalc) return;
                PreRecalcAgeChanged(this, Age); // this is because calling SetAgeNoRecalc in here was not working
                this.RecalcOnChanged();
            };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.nud = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.nud)).BeginInit();
            this.SuspendLayout();
            // 
            // nud
            // 
            this.nud.Location = new System.Drawing.Point(0, 0);
            this.nud.Name = "nud";
            this.nud.Size = new System.Drawing.Size(41, 20);
            this.nud.TabIndex = 0;
            this.nud.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // integerupdownAge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.nud);
            this.Name = "integerupdownAge";
            this.Size = new System.Drawing.Size(291, 76);
            ((System.ComponentModel.ISupportInitialize)(this.nud)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
