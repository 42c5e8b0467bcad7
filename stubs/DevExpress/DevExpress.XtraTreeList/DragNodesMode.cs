// Stand-in for the DevExpress type DevExpress.XtraTreeList.DragNodesMode (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraTreeList
{
    /// <summary>Whether and how nodes can be dragged.</summary>
    public enum DragNodesMode
    {
        None,
        Single,
        Multiple
    }
}
