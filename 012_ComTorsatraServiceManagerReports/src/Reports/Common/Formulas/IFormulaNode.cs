/*
 * Defines a formula tree node that hands itself to a visitor through Accept.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Formulas
{
    interface IFormulaNode
    {
        void Accept(IFormulaNodeVisitor visitor);
    }
}
