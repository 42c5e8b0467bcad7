// Stand-in for the DevExpress type DevExpress.XtraEditors.BaseCheckedListBoxControl (not served here), written from the callers in this tree: called members only.
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    /// <summary>The base of the checked list boxes: their items, and <see cref="ItemChecking"/> before a check changes.</summary>
    public class BaseCheckedListBoxControl : CheckedListBox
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

        public new DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
    }
}
