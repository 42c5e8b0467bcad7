// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.XtraGrid.Views.Base
{
    public class FocusedRowChangedEventArgs : EventArgs
    {
    }
}
