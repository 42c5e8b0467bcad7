// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Base.RowFilterEventArgs (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>Lets the code show or hide a row of the data source.</summary>
    public class RowFilterEventArgs : EventArgs
    {
        public RowFilterEventArgs(int listSourceRow)
        {
            ListSourceRow = listSourceRow;
        }

        public int ListSourceRow { get; }

        public bool Visible { get; set; } = true;

        public bool Handled { get; set; }
    }
}
