using System.Collections.Generic;
using System.Text.RegularExpressions;
using DevExpress.Xpf.RichEdit;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.Services;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor.Source.Commands
{
    /// <summary>
    /// Colours the HTML source: tags, attribute values and character entities; the whole text is
    /// scanned again on every run.
    /// </summary>
    public class HtmlSyntaxHighlightService : ISyntaxHighlightService
    {
        private static readonly Regex TagRegex = new Regex(@"<[^>]*>");
        private static readonly Regex AttributeValueRegex = new Regex("\"[^\"]*\"|'[^']*'");
        private static readonly Regex EntityRegex = new Regex(@"&#?\w+;");

        private static readonly SyntaxHighlightProperties TagProperties = new SyntaxHighlightProperties { ForeColor = System.Drawing.Color.Blue };
        private static readonly SyntaxHighlightProperties AttributeValueProperties = new SyntaxHighlightProperties { ForeColor = System.Drawing.Color.Brown };
        private static readonly SyntaxHighlightProperties EntityProperties = new SyntaxHighlightProperties { ForeColor = System.Drawing.Color.Gray };

        private readonly RichEditControl richEditControl;

        public HtmlSyntaxHighlightService(RichEditControl richEditControl)
        {
            this.richEditControl = richEditControl;
        }

        public void ForceExecute()
        {
            Execute();
        }

        public void Execute()
        {
            var document = richEditControl.Document;
            string text = document.Text;
            var tokens = new List<SyntaxHighlightToken>();
            foreach (Match tag in TagRegex.Matches(text))
            {
                // A tag is split around its quoted values, so that the values get their own colour
                // and the tokens do not overlap.
                int position = tag.Index;
                foreach (Match value in AttributeValueRegex.Matches(tag.Value))
                {
                    int valueStart = tag.Index + value.Index;
                    AddToken(tokens, position, valueStart - position, TagProperties);
                    AddToken(tokens, valueStart, value.Length, AttributeValueProperties);
                    position = valueStart + value.Length;
                }
                AddToken(tokens, position, tag.Index + tag.Length - position, TagProperties);
            }
            // Entities inside tags are already coloured as part of the tag.
            string outsideTags = TagRegex.Replace(text, tag => new string(' ', tag.Length));
            foreach (Match entity in EntityRegex.Matches(outsideTags))
            {
                AddToken(tokens, entity.Index, entity.Length, EntityProperties);
            }
            tokens.Sort((first, second) => first.Start.CompareTo(second.Start));
            document.ApplySyntaxHighlight(tokens);
        }

        private static void AddToken(List<SyntaxHighlightToken> tokens, int start, int length, SyntaxHighlightProperties properties)
        {
            if (length > 0)
            {
                tokens.Add(new SyntaxHighlightToken(start, length, properties));
            }
        }
    }
}
