// Stand-in for the DevExpress type DevExpress.Xpf.Editors.Filtering.FilterControlNodesFactory (not served here), written from the callers in this tree: called members only.
using System.Collections.Generic;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;

namespace DevExpress.Xpf.Editors.Filtering
{
    /// <summary>Makes the WPF filter control's nodes.</summary>
    public class FilterControlNodesFactory : INodesFactory
    {
        public IGroupNode Create(GroupType type, ICollection<INode> subNodes)
        {
            var node = new FilterControlGroupNode { NodeType = type };
            foreach (var subNode in subNodes) node.SubNodes.Add(subNode);
            return node;
        }

        public IClauseNode Create(ClauseType type, OperandProperty firstOperand, ICollection<CriteriaOperator> operands)
        {
            var node = new ClauseNode { Operation = type, FirstOperand = firstOperand };
            node.RepopulateAdditionalOperands(operands);
            return node;
        }
    }
}
