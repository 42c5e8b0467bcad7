/*
 * Holds dividend and divisor subtrees with the operator token. Accept routes to VisitDivisionNode,
 * which the formatter prints as left/right.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Formulas
{	
    /// <summary>
    /// a / b
    /// </summary>
    internal class DivisionNode : OperationNode
    {
        public DivisionNode(IFormulaNode left, IFormulaNode right, Rules.Token token) : base(left, right, token)
        {
        }

        public override void Accept(IFormulaNodeVisitor visitor)
        {
            visitor.VisitDivisionNode(this);
        }
    }
}
