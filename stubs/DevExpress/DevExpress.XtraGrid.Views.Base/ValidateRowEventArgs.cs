// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>A row is being checked before it is kept; a handler may mark it invalid.</summary>
    public class ValidateRowEventArgs : EventArgs
    {
        public ValidateRowEventArgs(int rowHandle, object row)
        {
            RowHandle = rowHandle;
            Row = row;
        }

        public int RowHandle { get; }

        public object Row { get; }

        public bool Valid { get; set; } = true;

        public string ErrorText { get; set; }
    }
}
