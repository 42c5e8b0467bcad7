// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Grid.CustomMasterRowEventArgs (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>A master row's detail was opened.</summary>
    public class CustomMasterRowEventArgs : EventArgs
    {
        public CustomMasterRowEventArgs(int rowHandle, int relationIndex)
        {
            RowHandle = rowHandle;
            RelationIndex = relationIndex;
        }

        public int RowHandle { get; }

        public int RelationIndex { get; }
    }
}
