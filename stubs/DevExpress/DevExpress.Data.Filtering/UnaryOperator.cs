// Stand-in for the DevExpress type DevExpress.Data.Filtering.UnaryOperator (not served here), written from the callers in this tree: called members only.
namespace DevExpress.Data.Filtering
{
    /// <summary>A one-operand filter operator: Not or IsNull.</summary>
    public class UnaryOperator : CriteriaOperator
    {
        public UnaryOperator()
        {
        }

        public UnaryOperator(UnaryOperatorType operatorType, CriteriaOperator operand)
        {
            OperatorType = operatorType;
            Operand = operand;
        }

        public UnaryOperator(UnaryOperatorType operatorType, string propertyName)
            : this(operatorType, new OperandProperty(propertyName))
        {
        }

        public UnaryOperatorType OperatorType { get; set; }

        public CriteriaOperator Operand { get; set; }

        public override string ToString()
        {
            switch (OperatorType)
            {
                case UnaryOperatorType.IsNull: return Operand + " Is Null";
                case UnaryOperatorType.Not: return "Not " + Operand;
                case UnaryOperatorType.Minus: return "-" + Operand;
                case UnaryOperatorType.BitwiseNot: return "~" + Operand;
                default: return "+" + Operand;
            }
        }
    }
}
