// Stand-in for the DevExpress type DevExpress.Xpf.Grid.TreeList.TreeListRowData (not served here), written from the callers in this tree: called members only.
using DevExpress.Xpf.Grid;

namespace DevExpress.Xpf.Grid.TreeList
{
    /// <summary>What a tree list row's templates are bound to.</summary>
    public class TreeListRowData : RowData
    {
    }
}
