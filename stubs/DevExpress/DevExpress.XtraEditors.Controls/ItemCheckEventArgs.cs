// Stand-in for the DevExpress type DevExpress.XtraEditors.Controls.ItemCheckEventArgs (not served here), written from the callers in this tree: called members only.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>An item's check state changed.</summary>
    public class ItemCheckEventArgs : EventArgs
    {
        public ItemCheckEventArgs(int index, CheckState state)
        {
            Index = index;
            State = state;
        }

        public int Index { get; }

        public CheckState State { get; }
    }
}
