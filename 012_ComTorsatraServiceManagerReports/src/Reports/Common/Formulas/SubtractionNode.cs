/*
 * Holds minuend and subtrahend subtrees with the operator token. Accept routes to
 * VisitSubtractionNode, which the formatter prints as left-right.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Formulas
{	
    /// <summary>
    /// a - b
    /// </summary>
    internal class SubtractionNode : OperationNode
    {
        public SubtractionNode(IFormulaNode left, IFormulaNode right, Rules.Token token) : base(left, right, token)
        {
        }

        public override void Accept(IFormulaNodeVisitor visitor)
        {
            visitor.VisitSubtractionNode(this);
        }
    }
}
