// Stand-in for the DevExpress type DevExpress.XtraEditors.BaseCheckedListBoxControl (not served here), written from the callers in this tree: called members only.
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    /// <summary>The base of the checked list boxes: their items, and <see cref="ItemChecking"/> before a check changes.</summary>
    public class BaseCheckedListBoxControl : CheckedListBox, System.ComponentModel.ISupportInitialize
    {
        public new CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();

        public SortOrder SortOrder
        {
            get { return Sorted ? SortOrder.Ascending : SortOrder.None; }
            set { Sorted = value != SortOrder.None; }
        }

        public event ItemCheckingEventHandler ItemChecking;

        /// <summary>Asks the <see cref="ItemChecking"/> handlers; a cancel keeps the old state.</summary>
        protected override void OnItemCheck(System.Windows.Forms.ItemCheckEventArgs ice)
        {
            if (ItemChecking != null && ice.Index >= 0)
            {
                var e = new ItemCheckingEventArgs(ice.Index, ice.NewValue, ice.CurrentValue);
                ItemChecking(this, e);
                ice.NewValue = e.Cancel ? ice.CurrentValue : e.NewValue;
            }
            base.OnItemCheck(ice);
        }

        /// <summary>Raised for each item drawn; a handler that sets Handled draws the item itself.</summary>
        public new event ListBoxDrawItemEventHandler DrawItem;

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (DrawItem != null && e.Index >= 0 && e.Index < base.Items.Count)
            {
                var args = new ListBoxDrawItemEventArgs(new DevExpress.Utils.Drawing.GraphicsCache(e.Graphics), new DevExpress.Utils.AppearanceObject(), e.Bounds, base.Items[e.Index], e.Index, e.State);
                DrawItem(this, args);
                if (args.Handled) return;
            }
            base.OnDrawItem(e);
        }

        public new DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
