// Stand-in for the DevExpress type DevExpress.Xpf.Grid.GridColumn (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Xpf.Grid
{
    /// <summary>A column of the grid.</summary>
    public class GridColumn : ColumnBase
    {
        public int GroupIndex { get; set; } = -1;
    }
}
