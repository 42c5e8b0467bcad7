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
    }
}
