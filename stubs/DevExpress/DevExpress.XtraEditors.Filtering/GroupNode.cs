// Stand-in for the DevExpress type DevExpress.XtraEditors.Filtering.GroupNode (not served here), written from the callers in this tree: called members only.
using System.Collections.Generic;
using DevExpress.Data.Filtering.Helpers;

namespace DevExpress.XtraEditors.Filtering
{
    /// <summary>A group of the filter control's tree.</summary>
    public class GroupNode : Node, IGroupNode
    {
        public GroupType NodeType { get; set; }

        public IList<INode> SubNodes { get; } = new List<INode>();
    }
}
