// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Tile.TileViewItemClickEventArgs (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.XtraGrid.Views.Tile
{
    /// <summary>A tile was clicked.</summary>
    public class TileViewItemClickEventArgs : EventArgs
    {
        public TileViewItemClickEventArgs(TileViewItem item)
        {
            Item = item;
        }

        public TileViewItem Item { get; }
    }
}
