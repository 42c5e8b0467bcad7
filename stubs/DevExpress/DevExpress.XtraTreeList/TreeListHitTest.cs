// Stand-in for the DevExpress type DevExpress.XtraTreeList.TreeListHitTest (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraTreeList
{
    /// <summary>Hit testing of a tree list (the callers name it; <see cref="TreeList.CalcHitInfo"/> does the work).</summary>
    public class TreeListHitTest
    {
    }
}
