/*
 * Wraps a DomainUpDown so a sex value can be picked by item index, and keeps the control sized to
 * the spinner. Initialize fills the items from Utilities.Sex.Selections(false), sets the starting
 * index, and only then hooks change handling. A second Initialize call would add the items again
 * and attach a second handler.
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
    public class domainupdownSex : UserControl
    {
        private IContainer components = null;
        private DomainUpDown dud;

        public domainupdownSex()
        {
            InitializeComponent();
            this.Resize += (_s, _e) =>
            {
                this.Width = dud.Width;
                this.Height = dud.Height;
            };
        }

        public int Sex 
        {
            get { return dud.SelectedIndex; }
            set { dud.SelectedIndex = value; }
        }

        public event EventHandler<int> SexChanged = (_, __) => { };

        public void Initialize(int sex, Action RecalcOnChanged)
        {
            Utilities.Sex.Selections(false).ForEach(s => dud.Items.Add(s));
            // This runs before the handler below is attached, so the initial value fires neither
            // RecalcOnChanged nor SexChanged.
            Sex = sex;

            dud.SelectedItemChanged += (_s1, _e1) =>
            {
                // The recalculation runs before subscribers hear the new index.
                RecalcOnChanged();
                SexChanged(this, Sex);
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
            this.dud = new System.Windows.Forms.DomainUpDown();
            this.SuspendLayout();
            // 
            // dud
            // 
            this.dud.Location = new System.Drawing.Point(0, 0);
            this.dud.Name = "dud";
            this.dud.Size = new System.Drawing.Size(56, 20);
            this.dud.TabIndex = 0;
            this.dud.Text = "Female";
            // 
            // domainupdownSex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dud);
            this.Name = "domainupdownSex";
            this.Size = new System.Drawing.Size(199, 73);
            this.ResumeLayout(false);
        }
    }
}
