// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Tile.TileViewCustomItemTemplateEventHandler (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraGrid.Views.Tile
{
    public delegate void TileViewCustomItemTemplateEventHandler(object sender, TileViewCustomItemTemplateEventArgs e);
}
