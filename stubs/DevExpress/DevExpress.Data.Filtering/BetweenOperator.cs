// Stand-in for the DevExpress type DevExpress.Data.Filtering.BetweenOperator (not served here), written from the callers in this tree: called members only.
namespace DevExpress.Data.Filtering
{
    /// <summary>Tests whether a value lies between two others.</summary>
    public class BetweenOperator : CriteriaOperator
    {
        public BetweenOperator()
        {
        }

        public BetweenOperator(CriteriaOperator testExpression, CriteriaOperator beginExpression, CriteriaOperator endExpression)
        {
            TestExpression = testExpression;
            BeginExpression = beginExpression;
            EndExpression = endExpression;
        }

        public BetweenOperator(string propertyName, object beginValue, object endValue)
            : this(new OperandProperty(propertyName), beginValue as CriteriaOperator ?? new OperandValue(beginValue), endValue as CriteriaOperator ?? new OperandValue(endValue))
        {
        }

        public CriteriaOperator TestExpression { get; set; }

        public CriteriaOperator BeginExpression { get; set; }

        public CriteriaOperator EndExpression { get; set; }

        public override string ToString()
        {
            return TestExpression + " Between(" + BeginExpression + ", " + EndExpression + ")";
        }
    }
}
