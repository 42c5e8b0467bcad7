// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Tile.TileViewLayoutMode (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraGrid.Views.Tile
{
    /// <summary>How tiles are arranged.</summary>
    public enum TileViewLayoutMode
    {
        Default,
        List,
        Kanban
    }
}
