// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>The focused row changed.</summary>
    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            PrevFocusedRowHandle = prevFocusedRowHandle;
            FocusedRowHandle = focusedRowHandle;
        }

        public int PrevFocusedRowHandle { get; }

        public int FocusedRowHandle { get; }
    }
}
