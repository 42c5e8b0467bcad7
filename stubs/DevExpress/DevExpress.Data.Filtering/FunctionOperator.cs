// Stand-in for the DevExpress type DevExpress.Data.Filtering.FunctionOperator (not served here), written from the callers in this tree: called members only.
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.Data.Filtering
{
    /// <summary>A function call in a filter, its first operand usually the property.</summary>
    public class FunctionOperator : CriteriaOperator
    {
        public FunctionOperator()
        {
        }

        public FunctionOperator(FunctionOperatorType operatorType, IEnumerable<CriteriaOperator> operands)
        {
            OperatorType = operatorType;
            Operands.AddRange(operands);
        }

        public FunctionOperator(FunctionOperatorType operatorType, params CriteriaOperator[] operands)
            : this(operatorType, (IEnumerable<CriteriaOperator>)operands)
        {
        }

        public FunctionOperatorType OperatorType { get; set; }

        public CriteriaOperatorCollection Operands { get; } = new CriteriaOperatorCollection();

        public override string ToString()
        {
            return OperatorType + "(" + string.Join(", ", Operands.Select(operand => operand.ToString())) + ")";
        }
    }
}
