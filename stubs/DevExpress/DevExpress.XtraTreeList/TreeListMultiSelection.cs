// Stand-in for the DevExpress type DevExpress.XtraTreeList.TreeListMultiSelection (not served here), written from the callers in this tree: called members only.
using System.Collections.ObjectModel;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    /// <summary>The selected nodes of a tree list.</summary>
    public class TreeListMultiSelection : Collection<TreeListNode>
    {
    }
}
