// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Tile.TileViewOptionsTiles (not served here), written from the callers in this tree: called members only.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraGrid.Views.Tile
{
    /// <summary>How tiles are sized and arranged.</summary>
    public class TileViewOptionsTiles
    {
        public Padding ItemPadding { get; set; }

        public Size ItemSize { get; set; }

        public TileViewLayoutMode LayoutMode { get; set; }

        public Orientation Orientation { get; set; }

        public Padding Padding { get; set; }
    }
}
