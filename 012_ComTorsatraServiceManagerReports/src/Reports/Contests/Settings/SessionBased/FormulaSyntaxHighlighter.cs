/*
 * Plugs formula highlighting into the DevExpress rich edit control as its syntax highlight
 * service. Each run parses the whole document text and colours it with FormulaNodeHighlighter. If
 * parsing fails, the only highlight applied is a red wavy span at the position and length the
 * parse error reports.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Formulas;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Rules;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.Services;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.SessionBased
{
    internal class FormulaSyntaxHighlighter : ISyntaxHighlightService
    {
        private readonly Document document;
        /// <summary>
        /// Passed through as the allowed variable names for FormulaNodeHighlighter.
        /// </summary>
        private readonly IReadOnlyList<string> parameters;

        public FormulaSyntaxHighlighter(Document document, IReadOnlyList<string> parameters)
        {
            this.document = document;
            this.parameters = parameters;
        }

        public void ForceExecute()
        {
            Execute();
        }

        public void Execute()
        {
            try
            {
                // The full text is parsed on every call, so highlighting is rebuilt from scratch
                // each time.
                IFormulaNode node = RuleParser.parseFormula(document.Text);
                List<SyntaxHighlightToken> tokens = new List<SyntaxHighlightToken>();
                FormulaNodeHighlighter visitor = new FormulaNodeHighlighter(tokens, parameters);
                node.Accept(visitor);
                document.ApplySyntaxHighlight(tokens);
            }
            catch (RuleSyntaxErrorException e)
            {
                // Only RuleSyntaxErrorException is caught; any other exception from parsing or
                // highlighting goes to the caller.
                document.ApplySyntaxHighlight(new List<SyntaxHighlightToken> { new SyntaxHighlightToken(e.Position, e.Length, error) });
            }
        }

        private static readonly SyntaxHighlightProperties error = new SyntaxHighlightProperties
        {
            ForeColor = System.Drawing.Color.Red,
            Underline = UnderlineType.Wave
        };
    }
}
