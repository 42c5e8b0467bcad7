// Stand-in for the DevExpress type DevExpress.Data.Filtering.Helpers.IClauseNode (not served here), written from the callers in this tree: called members only.
using System.Collections.Generic;
using DevExpress.Data.Filtering;

namespace DevExpress.Data.Filtering.Helpers
{
    /// <summary>A clause node of a filter tree: property, operation and operands.</summary>
    public interface IClauseNode : INode
    {
        ClauseType Operation { get; set; }

        OperandProperty FirstOperand { get; set; }

        IList<CriteriaOperator> AdditionalOperands { get; }
    }
}
