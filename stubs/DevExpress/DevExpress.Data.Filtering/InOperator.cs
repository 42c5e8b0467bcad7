// Stand-in for the DevExpress type DevExpress.Data.Filtering.InOperator (not served here), written from the callers in this tree: called members only.
using System.Collections;
using System.Linq;

namespace DevExpress.Data.Filtering
{
    /// <summary>Tests whether a value is one of a list.</summary>
    public class InOperator : CriteriaOperator
    {
        public InOperator()
        {
        }

        public InOperator(CriteriaOperator leftOperand, IEnumerable operands)
        {
            LeftOperand = leftOperand;
            foreach (var operand in operands) Operands.Add(operand as CriteriaOperator ?? new OperandValue(operand));
        }

        public InOperator(string propertyName, IEnumerable values)
            : this(new OperandProperty(propertyName), values)
        {
        }

        public CriteriaOperator LeftOperand { get; set; }

        public CriteriaOperatorCollection Operands { get; } = new CriteriaOperatorCollection();

        public override string ToString()
        {
            return LeftOperand + " In (" + string.Join(", ", Operands.Select(operand => operand.ToString())) + ")";
        }
    }
}
