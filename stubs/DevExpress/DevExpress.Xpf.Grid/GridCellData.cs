// Stand-in for the DevExpress type DevExpress.Xpf.Grid.GridCellData (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Xpf.Grid
{
    /// <summary>What a cell's template is bound to: its column, row and row data.</summary>
    public class GridCellData : GridColumnData
    {
        public object Row { get; set; }

        public RowData RowData { get; set; }

        /// <summary>The cell's value.</summary>
        public object Value { get; set; }
    }
}
