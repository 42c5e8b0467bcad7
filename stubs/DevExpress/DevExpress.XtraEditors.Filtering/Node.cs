// Stand-in for the DevExpress type DevExpress.XtraEditors.Filtering.Node (not served here), written from the callers in this tree: called members only.
using DevExpress.Data.Filtering.Helpers;

namespace DevExpress.XtraEditors.Filtering
{
    /// <summary>A node of the filter control's tree.</summary>
    public class Node : INode
    {
        public GroupNode ParentNode { get; internal set; }
    }
}
