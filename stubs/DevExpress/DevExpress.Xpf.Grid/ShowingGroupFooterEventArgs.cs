// Stand-in for the DevExpress type DevExpress.Xpf.Grid.ShowingGroupFooterEventArgs (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.Xpf.Grid
{
    /// <summary>A group footer is about to show; Allow decides.</summary>
    public class ShowingGroupFooterEventArgs : EventArgs
    {
        public TableView Source { get; set; }

        public int RowHandle { get; set; }

        public bool Allow { get; set; } = true;
    }
}
