/*
 * Base for formula nodes that carry a single token. Each subclass implements Accept to call its
 * own visitor method.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Formulas
{
    internal abstract class FormulaNode : IFormulaNode
    {
        protected FormulaNode(Rules.Token token)
        {
            Token = token;
        }

        public Rules.Token Token { get; }

        public abstract void Accept(IFormulaNodeVisitor visitor);
    }
}
