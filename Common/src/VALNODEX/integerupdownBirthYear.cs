/*
 * A user control wrapping a NumericUpDown for choosing a birth year, sized to match the inner box.
 * Initialize sets the allowed range from Data.cohorts or a given minimum, sets the year, then
 * attaches the change callbacks.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace VALNODEX
{
    public class integerupdownBirthYear : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.NumericUpDown nud;

        public integerupdownBirthYear()
        {
            InitializeComponent();
            // Resizing the control snaps it back to the NumericUpDown's size.
            this.Resize += (_s, _e) => { this.Width = nud.Width; this.Height = nud.Height; };
        }
        public int BirthYear { get { return (int)nud.Value; } set { nud.Value = value; } }

        /// <summary>
        /// The empty default handler lets the event be raised without a null check.
        /// </summary>
        public event EventHandler<int> YearChanged = (p, i) => { };
        public void Initialize(int year, Action RecalcOnChanged)
        {
            Initialize(year, RecalcOnChanged, Data.cohorts.first);
        }

        public void Initialize(int year, Action RecalcOnChanged, int MinBirthYear)
        {
            // Minimum and Maximum are set before the value, because NumericUpDown rejects a value
            // outside its range.
            nud.Minimum = MinBirthYear;
            nud.Maximum = Data.cohorts.last;
            nud.Increment = 1;
            BirthYear = year;
            // Attached after the initial year is set, so that assignment does not trigger a
            // recalculation. Each call adds one more handler.
            nud.ValueChanged += (_s1, _e1) => { RecalcOnChanged(); YearChanged(this, BirthYear); };
        }

        public void SetMinYear(int year) { nud.Minimum = year; }
        public void SetMaxYear(int year) { nud.Maximum = year; }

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
            this.nud.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nud.Name = "nud";
            this.nud.Size = new System.Drawing.Size(50, 20);
            this.nud.TabIndex = 0;
            this.nud.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nud.Value = new decimal(new int[] { 1000, 0, 0, 0 });
            // 
            // integerupdownBirthYear
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.nud);
            this.Name = "integerupdownBirthYear";
            this.Size = new System.Drawing.Size(158, 45);
            ((System.ComponentModel.ISupportInitialize)(this.nud)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
