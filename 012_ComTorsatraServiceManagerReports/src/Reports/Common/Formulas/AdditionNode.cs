/*
 * Holds two operand subtrees and the operator token. Accept routes to VisitAdditionNode, which
 * FormulaNodeFormatter prints as left+right.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Formulas
{	
    /// <summary>
    /// a + b
    /// </summary>
    internal class AdditionNode : OperationNode
    {
        public AdditionNode(IFormulaNode left, IFormulaNode right, Rules.Token token) : base(left, right, token)
        {
        }

        public override void Accept(IFormulaNodeVisitor visitor)
        {
            visitor.VisitAdditionNode(this);
        }
    }
}
