// Stand-in for the DevExpress type DevExpress.XtraEditors.CheckedListBoxControl (not served here), written from the callers in this tree: called members only.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    /// <summary>A checked list of <see cref="CheckedListBoxItem"/>s shown in a Windows Forms checked list box;
    /// <see cref="ItemCheck"/> is raised after an item's check state changed (by a click or by the code).</summary>
    public class CheckedListBoxControl : BaseCheckedListBoxControl
    {
        private bool syncing;

        public CheckedListBoxControl()
        {
            CheckOnClick = true;
            Items.ListChanged += (s, e) => ShowItems();
            Items.ItemCheckStateChanged += OnItemCheckStateChanged;
        }

        public new CheckedListBoxItemCollection Items => base.Items;

        /// <summary>The checked items.</summary>
        public new IReadOnlyList<CheckedListBoxItem> CheckedItems => Items.Where(item => item.CheckState == CheckState.Checked).ToList();

        public new event Controls.ItemCheckEventHandler ItemCheck;

        /// <summary>The Windows Forms list's own items, which show <see cref="Items"/>.</summary>
        private ObjectCollection ShownItems => ((CheckedListBox)this).Items;

        private void ShowItems()
        {
            syncing = true;
            try
            {
                ShownItems.Clear();
                foreach (var item in Items) ShownItems.Add(item, item.CheckState);
            }
            finally
            {
                syncing = false;
            }
        }

        private void OnItemCheckStateChanged(object sender, CheckedListBoxItem item)
        {
            var index = Items.IndexOf(item);
            if (index < 0) return;
            if (!syncing && index < ShownItems.Count)
            {
                syncing = true;
                try { SetItemCheckState(index, item.CheckState); } finally { syncing = false; }
            }
            ItemCheck?.Invoke(this, new Controls.ItemCheckEventArgs(index, item.CheckState));
        }

        protected override void OnItemCheck(System.Windows.Forms.ItemCheckEventArgs ice)
        {
            base.OnItemCheck(ice);
            if (syncing || ice.Index < 0 || ice.Index >= Items.Count) return;
            syncing = true;
            try { Items[ice.Index].CheckState = ice.NewValue; } finally { syncing = false; }
        }
    }
}
