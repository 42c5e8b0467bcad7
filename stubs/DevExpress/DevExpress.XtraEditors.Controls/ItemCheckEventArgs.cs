// Stand-in for the DevExpress type DevExpress.XtraEditors.Controls.ItemCheckEventArgs (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.XtraEditors.Controls
{
    public class ItemCheckEventArgs : EventArgs
    {
    }
}
