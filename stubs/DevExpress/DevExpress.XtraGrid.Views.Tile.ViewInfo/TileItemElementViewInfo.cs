// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Tile.ViewInfo.TileItemElementViewInfo (not served here), written from the callers in this tree: called members only.
using System.Drawing;

namespace DevExpress.XtraGrid.Views.Tile.ViewInfo
{
    /// <summary>Where a tile element is drawn.</summary>
    public class TileItemElementViewInfo
    {
        public TileViewItemElement Element { get; set; }

        public Rectangle TextBounds { get; set; }

        public string Text { get; set; }
    }
}
