// Stand-in for the DevExpress type DevExpress.Data.Filtering.GroupOperator (not served here), written from the callers in this tree: called members only.
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.Data.Filtering
{
    /// <summary>Operands joined by And or Or.</summary>
    public class GroupOperator : CriteriaOperator
    {
        public GroupOperator()
        {
        }

        public GroupOperator(GroupOperatorType operatorType, IEnumerable<CriteriaOperator> operands)
        {
            OperatorType = operatorType;
            Operands.AddRange(operands.Where(operand => !ReferenceEquals(operand, null)));
        }

        public GroupOperator(GroupOperatorType operatorType, params CriteriaOperator[] operands)
            : this(operatorType, (IEnumerable<CriteriaOperator>)operands)
        {
        }

        public GroupOperatorType OperatorType { get; set; }

        public CriteriaOperatorCollection Operands { get; } = new CriteriaOperatorCollection();

        public override string ToString()
        {
            return string.Join(OperatorType == GroupOperatorType.And ? " And " : " Or ", Operands.Select(operand => "(" + operand + ")"));
        }
    }
}
