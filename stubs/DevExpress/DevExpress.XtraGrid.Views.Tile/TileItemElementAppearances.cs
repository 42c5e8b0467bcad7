// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Tile.TileItemElementAppearances (not served here), written from the callers in this tree: called members only.
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Tile
{
    /// <summary>The looks of a tile element.</summary>
    public class TileItemElementAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
    }
}
