// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Tile.TileViewItemElement (not served here), written from the callers in this tree: called members only.
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Tile
{
    /// <summary>A part of a tile: a column's value (or a fixed text) in a cell of the template's table.</summary>
    public class TileViewItemElement
    {
        public GridColumn Column { get; set; }

        public string Text { get; set; }

        public int ColumnIndex { get; set; }

        public int RowIndex { get; set; }

        public int Width { get; set; }

        public bool StretchVertical { get; set; }

        public TileItemContentAlignment TextAlignment { get; set; }

        public TileItemElementAppearances Appearance { get; } = new TileItemElementAppearances();

        public TileItemElementImageOptions ImageOptions { get; } = new TileItemElementImageOptions();
    }
}
