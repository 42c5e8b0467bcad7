/*
 * Checks that every variable a parsed formula refers to is in an allowed list. The visitor walks
 * the whole tree, passing through operators, brackets and function calls. IsValid ends false if
 * any variable name is missing from the list.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Formulas;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.SessionBased
{
    internal class FormulaVariableChecker : IFormulaNodeVisitor
    {
        private readonly IReadOnlyList<string> variables;

        public FormulaVariableChecker(IReadOnlyList<string> variables)
        {
            this.variables = variables;
            // Starts true, so a formula with no variables, such as "2 * 3", is valid.
            IsValid = true;
        }

        /// <summary>
        /// Read after the tree has been visited with Accept. Once false it never becomes true
        /// again, so a reused instance keeps an earlier failure.
        /// </summary>
        public bool IsValid { get; private set; }

        public void VisitMinusNode(MinusNode node)
        {
            node.Node.Accept(this);
        }

        public void VisitPlusNode(PlusNode node)
        {
            node.Node.Accept(this);
        }

        public void VisitAdditionNode(AdditionNode node)
        {
            node.Left.Accept(this);
            node.Right.Accept(this);
        }

        public void VisitSubtractionNode(SubtractionNode node)
        {
            node.Left.Accept(this);
            node.Right.Accept(this);
        }

        public void VisitMultiplicationNode(MultiplicationNode node)
        {
            node.Left.Accept(this);
            node.Right.Accept(this);
        }

        public void VisitDivisionNode(DivisionNode node)
        {
            node.Left.Accept(this);
            node.Right.Accept(this);
        }

        public void VisitExponentiationNode(ExponentiationNode node)
        {
            node.Left.Accept(this);
            node.Right.Accept(this);
        }

        public void VisitVariableNode(VariableNode node)
        {
            // The AND keeps any earlier failure. With variables [a], "a + b" leaves it true after
            // a and false after b. The walk does not stop at the first miss.
            IsValid &= variables.Contains(node.Name);
        }

        /// <summary>
        /// Numbers cannot refer to variables, so there is nothing to check.
        /// </summary>
        public void VisitNumberNode(NumberNode node)
        {
        }

        public void VisitFunctionCall(FunctionCallNode node)
        {
            node.Node.Accept(this);
        }

        public void VisitBracketsNode(BracketsNode node)
        {
            node.Node.Accept(this);
        }
    }
}
