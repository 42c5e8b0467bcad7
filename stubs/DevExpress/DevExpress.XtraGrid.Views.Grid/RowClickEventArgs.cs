// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Grid.RowClickEventArgs (not served here), written from the callers in this tree: called members only.
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>A row was clicked.</summary>
    public class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs mouse, GridHitInfo hitInfo)
            : base(mouse.Button, mouse.Clicks, mouse.X, mouse.Y, mouse.Delta)
        {
            HitInfo = hitInfo;
        }

        public GridHitInfo HitInfo { get; }

        public int RowHandle => HitInfo?.RowHandle ?? GridControl.InvalidRowHandle;

        public bool Handled { get; set; }
    }
}
