/*
 * Walks a parsed formula tree and turns each token into a colour span for the rich edit control.
 * Spans go into the caller's collection. For binary nodes it visits the left side, then the
 * operator, then the right side, so spans are added in source order. Numbers are black and
 * operators, function names and brackets are green. A variable is blue when it is in the allowed
 * list and red with a wavy underline when it is not.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Formulas;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Rules;
using DevExpress.XtraRichEdit.API.Native;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.SessionBased
{
    internal class FormulaNodeHighlighter : IFormulaNodeVisitor
    {
        /// <summary>
        /// Owned by the caller; this visitor only appends to it and never clears it.
        /// </summary>
        private readonly ICollection<SyntaxHighlightToken> tokens;
        /// <summary>
        /// The known variable names; any VariableNode whose name is not here is marked as an error.
        /// </summary>
        private readonly IReadOnlyList<string> variables;

        public FormulaNodeHighlighter(ICollection<SyntaxHighlightToken> tokens, IReadOnlyList<string> variables)
        {
            this.tokens = tokens;
            this.variables = variables;
        }

        public void VisitMinusNode(MinusNode node)
        {
            // Unary nodes and function calls add their own token before visiting their single
            // operand, matching their position before it in the text.
            AddToken(node.Token, operation);
            node.Node.Accept(this);
        }

        public void VisitPlusNode(PlusNode node)
        {
            AddToken(node.Token, operation);
            node.Node.Accept(this);
        }

        public void VisitAdditionNode(AdditionNode node)
        {
            node.Left.Accept(this);
            AddToken(node.Token, operation);
            node.Right.Accept(this);
        }

        public void VisitSubtractionNode(SubtractionNode node)
        {
            node.Left.Accept(this);
            AddToken(node.Token, operation);
            node.Right.Accept(this);
        }

        public void VisitMultiplicationNode(MultiplicationNode node)
        {
            node.Left.Accept(this);
            AddToken(node.Token, operation);
            node.Right.Accept(this);
        }

        public void VisitDivisionNode(DivisionNode node)
        {
            node.Left.Accept(this);
            AddToken(node.Token, operation);
            node.Right.Accept(this);
        }

        public void VisitExponentiationNode(ExponentiationNode node)
        {
            node.Left.Accept(this);
            AddToken(node.Token, operation);
            node.Right.Accept(this);
        }

        public void VisitVariableNode(VariableNode node)
        {
            // The match is exact, using Contains on the list, so "Rake" and "rake" are different
            // names.
            var properties = variables.Contains(node.Name) ? identifier : error;
            AddToken(node.Token, properties);
        }

        public void VisitNumberNode(NumberNode node)
        {
            AddToken(node.Token, number);
        }

        public void VisitFunctionCall(FunctionCallNode node)
        {
            AddToken(node.Token, operation);
            node.Node.Accept(this);
        }

        /// <summary>
        /// Both the opening and the closing bracket tokens are highlighted, around the spans of the
        /// inner expression.
        /// </summary>
        public void VisitBracketsNode(BracketsNode node)
        {
            AddToken(node.Left, operation);
            node.Node.Accept(this);
            AddToken(node.Right, operation);
        }

        private void AddToken(Token token, SyntaxHighlightProperties properties)
        {
            // Each span covers the token's start position and its Lenght characters in the
            // document text.
            var syntaxHighlightToken = new SyntaxHighlightToken(token.Position, token.Lenght, properties);
            tokens.Add(syntaxHighlightToken);
        }

        private static readonly SyntaxHighlightProperties number = new SyntaxHighlightProperties
        {
            ForeColor = System.Drawing.Color.Black,
            Underline = UnderlineType.None
        };

        private static readonly SyntaxHighlightProperties identifier = new SyntaxHighlightProperties
        {
            ForeColor = System.Drawing.Color.Blue,
            Underline = UnderlineType.None
        };

        private static readonly SyntaxHighlightProperties operation = new SyntaxHighlightProperties
        {
            ForeColor = System.Drawing.Color.Green,
            Underline = UnderlineType.None
        };

        /// <summary>
        /// Same look as the parse-error style in FormulaSyntaxHighlighter, so unknown variables and
        /// syntax errors read alike.
        /// </summary>
        private static readonly SyntaxHighlightProperties error = new SyntaxHighlightProperties
        {
            ForeColor = System.Drawing.Color.Red,
            Underline = UnderlineType.Wave
        };
    }
}
