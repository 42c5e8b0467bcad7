// Stand-in for the DevExpress type DevExpress.Data.Filtering.Helpers.INodesFactory (not served here), written from the callers in this tree: called members only.
using System.Collections.Generic;
using DevExpress.Data.Filtering;

namespace DevExpress.Data.Filtering.Helpers
{
    /// <summary>Makes the nodes of a filter tree.</summary>
    public interface INodesFactory
    {
        IGroupNode Create(GroupType type, ICollection<INode> subNodes);

        IClauseNode Create(ClauseType type, OperandProperty firstOperand, ICollection<CriteriaOperator> operands);
    }
}
