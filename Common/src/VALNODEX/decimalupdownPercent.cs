/*
 * Wraps one NumericUpDown as a percentage spinner bounded 0 to 100, and exposes its value as a
 * double and its precision and step as properties. A host calls Initialize once to set the bounds
 * and the starting value. After that, each change in the spinner runs the host's recalculation
 * callback and then raises PercentChanged with the new value.
 */
using Utilities = Common.Utilities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using List_string = System.Collections.Generic.List<string>;

namespace VALNODEX
{
    public class decimalupdownPercent : UserControl
    {
        private IContainer components = null;
        private NumericUpDown nud;

        public decimalupdownPercent()
        {
            InitializeComponent();
            // Height is pinned to the spinner's height and only the width follows the host, so a
            // resize cannot leave empty space under the box.
            this.Height = nud.Height;
            // The control only ever widens or narrows with the host; the spinner's width follows
            // it.
            this.Resize += (_s, _e) => 
            {
                nud.Width = this.Width;
                this.Height = nud.Height;
            };
        }

        public double Percent 
        {
            get { return (double)nud.Value; }
            // The double is converted to decimal, and NumericUpDown throws when the result lies
            // outside Minimum..Maximum, so setting 150 fails against the 0..100 bounds.
            set { nud.Value = (decimal)value; }
        }

        public int Decimal_Places
        {
            get { return nud.DecimalPlaces; }
            set { nud.DecimalPlaces = value; }
        }

        public decimal Increment
        {
            get { return nud.Increment; }
            set { nud.Increment = value; }
        }

        /// <summary>
        /// The empty default handler lets the event be raised without a null check when nobody
        /// subscribes.
        /// </summary>
        public event EventHandler<double> PercentChanged = (_, __) => { };

        public void Initialize(double percent, Action RecalcOnChanged)
        {
            // Bounds are set before Percent because NumericUpDown throws on a Value outside
            // Minimum..Maximum.
            nud.Minimum = 0;
            nud.Maximum = 100;
            Percent = percent;

            // Subscribing after the initial value means setup never triggers a recalculation. Each
            // call adds another handler.
            nud.ValueChanged += (_s1, _e1) => 
            {
                // The host's recalculation runs before PercentChanged subscribers see the value.
                RecalcOnChanged();
                PercentChanged(this, Percent);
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
            this.nud.DecimalPlaces = 6;
            this.nud.Location = new System.Drawing.Point(0, 0);
            this.nud.Name = "nud";
            this.nud.Size = new System.Drawing.Size(77, 20);
            this.nud.TabIndex = 0;
            this.nud.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // decimalupdownPercent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.nud);
            this.Name = "decimalupdownPercent";
            this.Size = new System.Drawing.Size(291, 56);
            ((System.ComponentModel.ISupportInitialize)(this.nud)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
