/*
 * Wraps a parenthesised subexpression. It implements IFormulaNode directly instead of deriving
 * from FormulaNode, so it keeps the opening and closing tokens rather than one Token. Accept
 * routes to VisitBracketsNode.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Rules;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Formulas
{
    /// <summary>
    /// (...)
    /// </summary>
    internal class BracketsNode : IFormulaNode
    {
        public BracketsNode(IFormulaNode node, Token left, Token right)
        {
            Node = node;
            Left = left;
            Right = right;
        }

        public IFormulaNode Node { get; }

        public Token Left { get; }

        public Token Right { get; }

        public void Accept(IFormulaNodeVisitor visitor)
        {
            visitor.VisitBracketsNode(this);
        }
    }
}
