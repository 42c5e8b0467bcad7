/*
 * Turns a formula tree back into text by visiting each node and appending to the caller's
 * StringBuilder, which is modified in place. Binary nodes print left, operator and right with no
 * spaces. Only a BracketsNode adds parentheses, so grouping appears only where the tree holds one.
 * For example, a MultiplicationNode whose left side is a BracketsNode around a+2 and whose right
 * side is x prints "(a+2)*x".
 */
using System.Globalization;
using System.Text;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Formulas
{
    internal class FormulaNodeFormatter : IFormulaNodeVisitor
    {
        private readonly StringBuilder output;

        public FormulaNodeFormatter(StringBuilder output)
        {
            this.output = output;
        }

        /// <summary>
        /// The sign is written directly before the operand, so a minus over an unbracketed
        /// subtraction prints as "-a-b".
        /// </summary>
        public void VisitMinusNode(MinusNode node)
        {
            output.Append('-');
            node.Node.Accept(this);
        }

        public void VisitPlusNode(PlusNode node)
        {
            output.Append('+');
            node.Node.Accept(this);
        }

        public void VisitAdditionNode(AdditionNode node)
        {
            node.Left.Accept(this);
            output.Append('+');
            node.Right.Accept(this);
        }

        public void VisitSubtractionNode(SubtractionNode node)
        {
            node.Left.Accept(this);
            output.Append('-');
            node.Right.Accept(this);
        }

        public void VisitMultiplicationNode(MultiplicationNode node)
        {
            node.Left.Accept(this);
            output.Append('*');
            node.Right.Accept(this);
        }

        public void VisitDivisionNode(DivisionNode node)
        {
            node.Left.Accept(this);
            output.Append('/');
            node.Right.Accept(this);
        }

        public void VisitExponentiationNode(ExponentiationNode node)
        {
            node.Left.Accept(this);
            output.Append('^');
            node.Right.Accept(this);
        }

        public void VisitVariableNode(VariableNode node)
        {
            output.Append(node.Name);
        }

        public void VisitNumberNode(NumberNode node)
        {
            // The decimal is appended in the invariant culture's format, so the separator matches
            // the one parsed.
            output.Append(node.Number.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// The name is followed directly by the argument with nothing in between. When the argument
        /// is a BracketsNode, the output reads like abs(x).
        /// </summary>
        public void VisitFunctionCall(FunctionCallNode node)
        {
            output.Append(node.Name);
            node.Node.Accept(this);
        }

        public void VisitBracketsNode(BracketsNode node)
        {
            output.Append('(');
            node.Node.Accept(this);
            output.Append(')');
        }
    }
}
