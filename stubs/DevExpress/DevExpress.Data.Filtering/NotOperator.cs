// Stand-in for the DevExpress type DevExpress.Data.Filtering.NotOperator (not served here), written from the callers in this tree: called members only.
namespace DevExpress.Data.Filtering
{
    /// <summary>The negation of a filter.</summary>
    public class NotOperator : UnaryOperator
    {
        public NotOperator()
        {
            OperatorType = UnaryOperatorType.Not;
        }

        public NotOperator(CriteriaOperator operand)
            : base(UnaryOperatorType.Not, operand)
        {
        }
    }
}
