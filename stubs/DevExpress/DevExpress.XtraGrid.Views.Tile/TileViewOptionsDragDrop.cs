// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Tile.TileViewOptionsDragDrop (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraGrid.Views.Tile
{
    /// <summary>Whether tiles can be dragged.</summary>
    public class TileViewOptionsDragDrop
    {
        public bool AllowDrag { get; set; }
    }
}
