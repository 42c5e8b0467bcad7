// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Tile.ItemTemplate (not served here), written from the callers in this tree: called members only.
using System.Collections.Generic;
using DevExpress.XtraEditors.TableLayout;

namespace DevExpress.XtraGrid.Views.Tile
{
    /// <summary>A named tile layout: a table of columns and rows holding elements.</summary>
    public class ItemTemplate
    {
        public string Name { get; set; }

        public List<TableColumnDefinition> Columns { get; } = new List<TableColumnDefinition>();

        public List<TableRowDefinition> Rows { get; } = new List<TableRowDefinition>();

        public List<TableSpan> Spans { get; } = new List<TableSpan>();

        public List<TileViewItemElement> Elements { get; } = new List<TileViewItemElement>();
    }
}
