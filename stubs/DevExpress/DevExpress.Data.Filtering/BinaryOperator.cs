// Stand-in for the DevExpress type DevExpress.Data.Filtering.BinaryOperator (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Data.Filtering
{
    /// <summary>A comparison in a filter.</summary>
    public class BinaryOperator : CriteriaOperator
    {
        public BinaryOperator()
        {
        }

        public BinaryOperator(CriteriaOperator leftOperand, CriteriaOperator rightOperand, BinaryOperatorType operatorType)
        {
            LeftOperand = leftOperand;
            RightOperand = rightOperand;
            OperatorType = operatorType;
        }

        public CriteriaOperator LeftOperand { get; set; }

        public CriteriaOperator RightOperand { get; set; }

        public BinaryOperatorType OperatorType { get; set; }

        public BinaryOperator(string propertyName, object value, BinaryOperatorType operatorType)
            : this(new OperandProperty(propertyName), value as CriteriaOperator ?? new OperandValue(value), operatorType)
        {
        }

        public override string ToString()
        {
            string sign;
            switch (OperatorType)
            {
                case BinaryOperatorType.NotEqual: sign = "<>"; break;
                case BinaryOperatorType.Greater: sign = ">"; break;
                case BinaryOperatorType.GreaterOrEqual: sign = ">="; break;
                case BinaryOperatorType.Less: sign = "<"; break;
                case BinaryOperatorType.LessOrEqual: sign = "<="; break;
                // Like also falls into this default and prints "=", whereas DevExpress writes a
                // Like comparison with the word Like.
                default: sign = "="; break;
            }
            return LeftOperand + " " + sign + " " + RightOperand;
        }
    }
}
