/*
 * Defines a visitor over formula tree nodes, with one method for each node kind: MinusNode and
 * PlusNode, separate from the five binary operator nodes, then variables, numbers, function calls
 * and brackets. Adding a node kind means adding a method here and implementing it in every
 * visitor.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Formulas
{
    interface IFormulaNodeVisitor
    {
        void VisitMinusNode(MinusNode node);
        void VisitPlusNode(PlusNode node);

        void VisitAdditionNode(AdditionNode node);
        void VisitSubtractionNode(SubtractionNode node);
        void VisitMultiplicationNode(MultiplicationNode node);
        void VisitDivisionNode(DivisionNode node);
        void VisitExponentiationNode(ExponentiationNode node);

        void VisitVariableNode(VariableNode node);
        void VisitNumberNode(NumberNode node);
        void VisitFunctionCall(FunctionCallNode node);
        void VisitBracketsNode(BracketsNode node);
    }
}
