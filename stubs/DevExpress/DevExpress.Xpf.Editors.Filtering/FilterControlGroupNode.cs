// Stand-in for the DevExpress type DevExpress.Xpf.Editors.Filtering.FilterControlGroupNode (not served here), written from the callers in this tree: called members only.
using System.Collections.Generic;
using System.Windows.Controls;
using DevExpress.Data.Filtering.Helpers;

namespace DevExpress.Xpf.Editors.Filtering
{
    /// <summary>A group node of the WPF filter control.</summary>
    public class FilterControlGroupNode : FilterControlNode, IGroupNode
    {
        public GroupType NodeType { get; set; }

        public IList<INode> SubNodes { get; } = new List<INode>();

        protected virtual void AddItemsToPopupMenu(ContentControl button)
        {
        }
    }
}
