/*
 * Holds a function name and a single argument subtree with its token. Accept routes to
 * VisitFunctionCall, which the formatter prints as the name followed immediately by the argument.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Rules;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Formulas
{
    /// <summary>
    /// abs(...)
    /// </summary>
    internal class FunctionCallNode : FormulaNode
    {
        public FunctionCallNode(string name, IFormulaNode node, Token token) : base(token)
        {
            Name = name;
            Node = node;
        }

        public string Name { get; }

        public IFormulaNode Node { get; }

        public override void Accept(IFormulaNodeVisitor visitor)
        {
            visitor.VisitFunctionCall(this);
        }
    }
}
