// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Base.RowAllowEventArgs (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>Asks whether something may be done to a row.</summary>
    public class RowAllowEventArgs : EventArgs
    {
        public RowAllowEventArgs(int rowHandle, bool allow)
        {
            RowHandle = rowHandle;
            Allow = allow;
        }

        public int RowHandle { get; }

        public bool Allow { get; set; }
    }
}
