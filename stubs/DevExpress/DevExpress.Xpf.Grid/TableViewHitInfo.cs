// Stand-in for the DevExpress type DevExpress.Xpf.Grid.TableViewHitInfo (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Xpf.Grid
{
    /// <summary>What lies under a point of a table view.</summary>
    public class TableViewHitInfo
    {
        public int RowHandle { get; set; } = int.MinValue;

        public bool InRow { get; set; }

        public bool InRowCell { get; set; }
    }
}
