/*
 * Holds two factor subtrees with the operator token. Accept routes to VisitMultiplicationNode,
 * which the formatter prints as left*right.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Formulas
{	
    /// <summary>
    /// a * b
    /// </summary>
    internal class MultiplicationNode : OperationNode
    {
        public MultiplicationNode(IFormulaNode left, IFormulaNode right, Rules.Token token) : base(left, right, token)
        {
        }

        public override void Accept(IFormulaNodeVisitor visitor)
        {
            visitor.VisitMultiplicationNode(this);
        }
    }
}
