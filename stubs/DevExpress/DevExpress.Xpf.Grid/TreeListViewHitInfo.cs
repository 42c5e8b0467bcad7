// Stand-in for the DevExpress type DevExpress.Xpf.Grid.TreeListViewHitInfo (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Xpf.Grid
{
    /// <summary>What lies under a point of a tree list view.</summary>
    public class TreeListViewHitInfo
    {
        public int RowHandle { get; set; } = int.MinValue;

        public bool InNodeExpandButton { get; set; }

        public bool InNodeImage { get; set; }

        public bool InRowCell { get; set; }
    }
}
