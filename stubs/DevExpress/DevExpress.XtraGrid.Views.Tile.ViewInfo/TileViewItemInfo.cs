// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Tile.ViewInfo.TileViewItemInfo (not served here), written from the callers in this tree: called members only.
using System.Collections.Generic;

namespace DevExpress.XtraGrid.Views.Tile.ViewInfo
{
    /// <summary>How a tile is drawn: its elements.</summary>
    public class TileViewItemInfo
    {
        public List<TileItemElementViewInfo> Elements { get; } = new List<TileItemElementViewInfo>();
    }
}
