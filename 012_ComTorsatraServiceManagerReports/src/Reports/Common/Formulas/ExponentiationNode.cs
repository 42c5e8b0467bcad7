/*
 * Holds base and exponent subtrees with the operator token. Accept routes to
 * VisitExponentiationNode, which the formatter prints as left^right.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Formulas
{	
    /// <summary>
    /// a ^ b
    /// </summary>
    internal class ExponentiationNode : OperationNode
    {
        public ExponentiationNode(IFormulaNode left, IFormulaNode right, Rules.Token token) : base(left, right, token)
        {
        }

        public override void Accept(IFormulaNodeVisitor visitor)
        {
            visitor.VisitExponentiationNode(this);
        }
    }
}
