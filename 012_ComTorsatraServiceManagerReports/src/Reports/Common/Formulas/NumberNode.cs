/*
 * Holds a decimal literal with its token. The formatter writes Number in invariant culture, so 1.5
 * prints as "1.5".
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Formulas
{
    internal class NumberNode : FormulaNode
    {
        public NumberNode(decimal value, Rules.Token token) : base(token)
        {
            Number = value;
        }

        public decimal Number { get; }

        public override void Accept(IFormulaNodeVisitor visitor)
        {
            visitor.VisitNumberNode(this);
        }
    }
}
