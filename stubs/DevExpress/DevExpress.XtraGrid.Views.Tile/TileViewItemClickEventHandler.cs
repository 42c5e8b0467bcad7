// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Tile.TileViewItemClickEventHandler (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraGrid.Views.Tile
{
    public delegate void TileViewItemClickEventHandler(object sender, TileViewItemClickEventArgs e);
}
