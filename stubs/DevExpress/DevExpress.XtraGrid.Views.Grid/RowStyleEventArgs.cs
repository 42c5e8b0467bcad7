// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs (not served here), written from the callers in this tree: called members only.
using System;
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>A row is about to be drawn; its appearance may be changed.</summary>
    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Appearance = appearance;
        }

        public int RowHandle { get; }

        public AppearanceObject Appearance { get; }
    }
}
