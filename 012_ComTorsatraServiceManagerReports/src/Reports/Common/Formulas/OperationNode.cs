/*
 * Base for the two-operand nodes. It stores the left and right subtrees plus the operator token
 * and leaves Accept to each subclass.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Rules;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Formulas
{
    internal abstract class OperationNode : FormulaNode
    {
        protected OperationNode(IFormulaNode left, IFormulaNode right, Token token) : base(token)
        {
            Left = left;
            Right = right;
        }

        public IFormulaNode Left { get; }

        public IFormulaNode Right { get; }
    }
}
