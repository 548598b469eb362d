// Stand-in for DevExpress.XtraEditors.CheckedListBoxControl: a Windows Forms CheckedListBox
// whose items carry their own CheckState and whose ItemCheck is raised after the change.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class CheckedListBoxControl : Control, ISupportInitialize
    {
        private readonly CheckedListBox box = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
        private bool by_code;

        public CheckedListBoxControl()
        {
            Items = new CheckedListBoxItemCollection(this);
            Controls.Add(box);
            // A click raises the box's ItemCheck before its own state changes; the item takes
            // the new state first, so this control's ItemCheck sees it.
            box.ItemCheck += (_s, e) =>
            {
                if (by_code) return;
                Items[e.Index].state = e.NewValue;
                ItemCheck(this, EventArgs.Empty);
            };
        }

        public CheckedListBoxItemCollection Items { get; }
        public bool MultiColumn { get { return box.MultiColumn; } set { box.MultiColumn = value; } }
        /// <summary>
        /// Stored but never passed to the inner box, so it changes nothing here, while in
        /// DevExpress it governs how items can be selected.
        /// </summary>
        public SelectionMode SelectionMode { get; set; }
        public event EventHandler ItemCheck = (_s, _e) => { };

        public List<int> CheckedIndices =>
            Enumerable.Range(0, Items.Count).Where(i => Items[i].CheckState == CheckState.Checked).ToList();

        internal void SetState(CheckedListBoxItem item, CheckState state)
        {
            item.state = state;
            by_code = true;
            box.SetItemCheckState(Items.IndexOf(item), state);
            by_code = false;
            ItemCheck(this, EventArgs.Empty);
        }

        internal void AddToBox(object value) { box.Items.Add(value); }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class CheckedListBoxItemCollection : List<CheckedListBoxItem>
    {
        private readonly CheckedListBoxControl owner;
        internal CheckedListBoxItemCollection(CheckedListBoxControl owner) { this.owner = owner; }

        public void Add(object value)
        {
            base.Add(new CheckedListBoxItem(owner));
            owner.AddToBox(value);
        }
    }

    public class CheckedListBoxItem
    {
        private readonly CheckedListBoxControl owner;
        internal CheckState state = CheckState.Unchecked;
        internal CheckedListBoxItem(CheckedListBoxControl owner) { this.owner = owner; }

        public CheckState CheckState
        {
            get { return state; }
            set { if (value != state) owner.SetState(this, value); }
        }
    }
}
