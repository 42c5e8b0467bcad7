// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Tile.TileViewItem (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraGrid.Views.Tile
{
    /// <summary>A tile: the row it shows.</summary>
    public class TileViewItem
    {
        public TileViewItem(int rowHandle)
        {
            RowHandle = rowHandle;
        }

        public int RowHandle { get; }
    }
}
