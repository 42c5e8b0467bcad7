// Stand-in for the DevExpress type DevExpress.XtraTreeList.Nodes.TreeListNodes (not served here), written from the callers in this tree: called members only.
using System.Collections.ObjectModel;

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNodes : Collection<TreeListNode>
    {
    }
}
