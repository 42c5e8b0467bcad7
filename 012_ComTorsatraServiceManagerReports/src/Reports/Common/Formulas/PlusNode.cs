/*
 * Holds the operand of a unary plus with its token. Accept routes to VisitPlusNode, which the
 * formatter prints as '+' directly before the operand.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Rules;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Formulas
{
    /// <summary>
    /// +a
    /// </summary>
    internal class PlusNode : FormulaNode
    {
        public PlusNode(IFormulaNode node, Token token) : base(token)
        {
            Node = node;
        }

        public IFormulaNode Node { get; }

        public override void Accept(IFormulaNodeVisitor visitor)
        {
            visitor.VisitPlusNode(this);
        }
    }
}
