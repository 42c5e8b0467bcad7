// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Tile.TileViewAppearances (not served here), written from the callers in this tree: called members only.
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Tile
{
    /// <summary>The looks of a tile view.</summary>
    public class TileViewAppearances
    {
        public AppearanceObject EmptySpace { get; } = new AppearanceObject();
    }
}
