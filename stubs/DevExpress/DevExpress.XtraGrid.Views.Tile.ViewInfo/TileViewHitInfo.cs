// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Tile.ViewInfo.TileViewHitInfo (not served here), written from the callers in this tree: called members only.
using System.Drawing;

namespace DevExpress.XtraGrid.Views.Tile.ViewInfo
{
    /// <summary>What lies at a point of a tile view.</summary>
    public class TileViewHitInfo
    {
        public Point HitPoint { get; set; }

        public int RowHandle { get; set; } = GridControl.InvalidRowHandle;

        public TileViewItemInfo ItemInfo { get; set; }

        public DevExpress.XtraEditors.TileControlHitTest HitTest { get; set; }
    }
}
