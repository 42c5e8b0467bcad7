/*
 * Holds a variable's name with its token. Accept routes to VisitVariableNode, which the formatter
 * prints as the bare name.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Rules;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Formulas
{	
    /// <summary>
    /// var
    /// </summary>
    internal class VariableNode : FormulaNode
    {
        public VariableNode(string name, Token token) : base(token)
        {
            Name = name;
        }

        public string Name { get; }

        public override void Accept(IFormulaNodeVisitor visitor)
        {
            visitor.VisitVariableNode(this);
        }
    }
}
