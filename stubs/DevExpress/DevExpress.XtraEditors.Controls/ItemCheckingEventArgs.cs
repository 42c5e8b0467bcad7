// Stand-in for the DevExpress type DevExpress.XtraEditors.Controls.ItemCheckingEventArgs (not served here), written from the callers in this tree: called members only.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>An item's check state is about to change; a handler may cancel.</summary>
    public class ItemCheckingEventArgs : CancelEventArgs
    {
        public ItemCheckingEventArgs(int index, CheckState newValue, CheckState oldValue)
        {
            Index = index;
            NewValue = newValue;
            OldValue = oldValue;
        }

        public int Index { get; }

        public CheckState NewValue { get; set; }

        public CheckState OldValue { get; }
    }
}
