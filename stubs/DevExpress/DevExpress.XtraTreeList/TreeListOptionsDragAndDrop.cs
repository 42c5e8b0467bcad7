// Stand-in for the DevExpress type DevExpress.XtraTreeList.TreeListOptionsDragAndDrop (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraTreeList
{
    /// <summary>How nodes are dragged.</summary>
    public class TreeListOptionsDragAndDrop
    {
        public DragNodesMode DragNodesMode { get; set; }
    }
}
