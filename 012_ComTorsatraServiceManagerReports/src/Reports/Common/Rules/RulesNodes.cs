/*
 * Declares the token kinds of a rule expression syntax, a node contract that renders itself into a
 * StringBuilder, and a call argument holding either a string or a formula node.
 */
using System.Text;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Formulas;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Rules
{
    internal enum TokenKind
    {
        EOF,
        STRING,
        IDENTIFIER,
        NOT, LPAREN, RPAREN, AND, OR, DOT, COMMA,
        DEFAULT, TRUE, FALSE,
        PLUS, MINUS, ASTERISK, SLASH, CIRCUMFLEX, NUMBER
    }

    internal interface IRuleNode
    {
        void Accept(StringBuilder output);
    }

    internal interface ICallArgument
    {
        bool IsString();
        string GetString();

        bool IsFormula();
        IFormulaNode GetFormula();
    }
}
