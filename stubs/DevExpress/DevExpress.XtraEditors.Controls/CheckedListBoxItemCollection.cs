// Stand-in for the DevExpress type DevExpress.XtraEditors.Controls.CheckedListBoxItemCollection (not served here), written from the callers in this tree: called members only.
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>The items of a checked list; tells its owner when items or their check states change.</summary>
    public class CheckedListBoxItemCollection : Collection<CheckedListBoxItem>
    {
        internal event EventHandler ListChanged;

        internal event EventHandler<CheckedListBoxItem> ItemCheckStateChanged;

        public new int Add(CheckedListBoxItem item)
        {
            base.Add(item);
            return Count - 1;
        }

        public int Add(object value)
        {
            return Add(value as CheckedListBoxItem ?? new CheckedListBoxItem(value));
        }

        public int Add(object value, bool isChecked)
        {
            return Add(new CheckedListBoxItem(value, isChecked));
        }

        public int Add(object value, CheckState checkState)
        {
            return Add(new CheckedListBoxItem(value, checkState));
        }

        public int Add(object value, string description)
        {
            return Add(new CheckedListBoxItem(value, description));
        }

        public void AddRange(CheckedListBoxItem[] items)
        {
            foreach (var item in items) Add(item);
        }

        protected override void InsertItem(int index, CheckedListBoxItem item)
        {
            item.CheckStateChanged += OnItemCheckStateChanged;
            base.InsertItem(index, item);
            ListChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void SetItem(int index, CheckedListBoxItem item)
        {
            this[index].CheckStateChanged -= OnItemCheckStateChanged;
            item.CheckStateChanged += OnItemCheckStateChanged;
            base.SetItem(index, item);
            ListChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void RemoveItem(int index)
        {
            this[index].CheckStateChanged -= OnItemCheckStateChanged;
            base.RemoveItem(index);
            ListChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void ClearItems()
        {
            foreach (var item in this) item.CheckStateChanged -= OnItemCheckStateChanged;
            base.ClearItems();
            ListChanged?.Invoke(this, EventArgs.Empty);
        }

        private void OnItemCheckStateChanged(object sender, EventArgs e)
        {
            ItemCheckStateChanged?.Invoke(this, (CheckedListBoxItem)sender);
        }
    }
}
