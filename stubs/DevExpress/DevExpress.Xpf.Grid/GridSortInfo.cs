// Stand-in for the DevExpress type DevExpress.Xpf.Grid.GridSortInfo (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Xpf.Grid
{
    /// <summary>How a grid is sorted by one field.</summary>
    public class GridSortInfo
    {
        public string FieldName { get; set; }

        public bool IsGrouped { get; set; }
    }
}
