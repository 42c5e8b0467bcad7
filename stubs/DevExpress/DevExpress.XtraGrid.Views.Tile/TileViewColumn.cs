// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Tile.TileViewColumn (not served here), written from the callers in this tree: called members only.
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Tile
{
    /// <summary>A column of a tile view: a field its tiles show.</summary>
    public class TileViewColumn : GridColumn
    {
    }
}
