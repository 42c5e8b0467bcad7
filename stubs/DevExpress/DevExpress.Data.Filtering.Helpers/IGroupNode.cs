// Stand-in for the DevExpress type DevExpress.Data.Filtering.Helpers.IGroupNode (not served here), written from the callers in this tree: called members only.
using System.Collections.Generic;

namespace DevExpress.Data.Filtering.Helpers
{
    /// <summary>A group node of a filter tree.</summary>
    public interface IGroupNode : INode
    {
        GroupType NodeType { get; set; }

        IList<INode> SubNodes { get; }
    }
}
