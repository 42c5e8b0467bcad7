// Stand-in for the DevExpress type DevExpress.Xpf.Grid.GridMenuInfo (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Xpf.Grid
{
    /// <summary>What a grid's context menu was opened on.</summary>
    public class GridMenuInfo
    {
        public ColumnBase Column { get; set; }

        public DataViewBase View { get; set; }
    }
}
