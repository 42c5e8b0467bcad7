// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Tile.TileItemElementImageOptions (not served here), written from the callers in this tree: called members only.
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace DevExpress.XtraGrid.Views.Tile
{
    /// <summary>The image of a tile element.</summary>
    public class TileItemElementImageOptions : ImageOptions
    {
        public TileItemContentAlignment ImageAlignment { get; set; }

        public TileItemImageScaleMode ImageScaleMode { get; set; }
    }
}
