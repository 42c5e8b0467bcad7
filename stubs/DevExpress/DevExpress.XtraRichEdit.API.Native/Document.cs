// Stand-in for the DevExpress type DevExpress.XtraRichEdit.API.Native.Document (not served here), written from the callers in this tree: called members only.
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace DevExpress.XtraRichEdit.API.Native
{
    /// <summary>A rich text document: its text, selection, hyperlinks, pictures and lists.</summary>
    public class Document
    {
        private readonly StringBuilder text = new StringBuilder();

        public Document()
        {
            Selection = new DocumentRange(new DocumentPosition(0), new DocumentPosition(0));
            CaretPosition = new DocumentPosition(0);
        }

        public DocumentRange Selection { get; set; }

        public DocumentPosition CaretPosition { get; set; }

        public DocumentRange Range => new DocumentRange(new DocumentPosition(0), new DocumentPosition(text.Length));

        public HyperlinkCollection Hyperlinks { get; } = new HyperlinkCollection();

        public ShapeCollection Shapes { get; } = new ShapeCollection();

        public List<NumberingList> NumberingLists { get; } = new List<NumberingList>();

        public CharacterProperties DefaultCharacterProperties { get; } = new CharacterProperties();

        public string Text => text.ToString();

        public string HtmlText { get; set; }

        public DocumentRange InsertText(DocumentPosition position, string value)
        {
            var offset = System.Math.Max(0, System.Math.Min(position.ToInt(), text.Length));
            text.Insert(offset, value ?? string.Empty);
            CaretPosition = new DocumentPosition(offset + (value ?? string.Empty).Length);
            return new DocumentRange(new DocumentPosition(offset), CaretPosition);
        }

        public DocumentRange InsertHtmlText(DocumentPosition position, string html)
        {
            // This stub strips the tags and inserts the rest as plain text, leaving entities such
            // as &amp; undecoded; DevExpress imports the HTML with its formatting.
            return InsertText(position, Regex.Replace(html ?? string.Empty, "<[^>]+>", string.Empty));
        }

        public void Delete(DocumentRange range)
        {
            var start = System.Math.Max(0, System.Math.Min(range.Start.ToInt(), text.Length));
            var length = System.Math.Max(0, System.Math.Min(range.End.ToInt(), text.Length) - start);
            text.Remove(start, length);
            CaretPosition = new DocumentPosition(start);
        }

        /// <summary>The text of <paramref name="range"/>.</summary>
        public string GetText(DocumentRange range)
        {
            var start = System.Math.Max(0, System.Math.Min(range.Start.ToInt(), text.Length));
            var end = System.Math.Max(start, System.Math.Min(range.End.ToInt(), text.Length));
            return text.ToString(start, end - start);
        }

        /// <summary>The character formatting of <paramref name="range"/>, to change and hand back to
        /// <see cref="EndUpdateCharacters"/>; the stand-in keeps one formatting for the whole document.</summary>
        public CharacterProperties BeginUpdateCharacters(DocumentRange range)
        {
            return DefaultCharacterProperties;
        }

        /// <summary>
        /// Does nothing in this stub, so changes reach the shared default formatting at once;
        /// DevExpress applies them to the given range only at this call.
        /// </summary>
        public void EndUpdateCharacters(CharacterProperties properties)
        {
        }

        /// <summary>The highlighted spans of the text, replacing the earlier ones.</summary>
        public IReadOnlyList<SyntaxHighlightToken> SyntaxHighlightTokens { get; private set; } = new List<SyntaxHighlightToken>();

        /// <summary>
        /// This stub only stores a copy of the tokens and draws nothing, unlike DevExpress, which
        /// colors the matching text.
        /// </summary>
        public void ApplySyntaxHighlight(List<SyntaxHighlightToken> tokens)
        {
            SyntaxHighlightTokens = new List<SyntaxHighlightToken>(tokens);
        }

        /// <summary>Searches the text for <paramref name="regex"/>.</summary>
        public ISearchResult StartSearch(Regex regex)
        {
            return new RegexSearchResult(regex.Matches(text.ToString()), 0);
        }

        public ISearchResult StartSearch(string value, SearchOptions options, SearchDirection direction)
        {
            return StartSearch(value, options, direction, Range);
        }

        /// <summary>Searches <paramref name="range"/> for <paramref name="value"/>; backward finds the last match first.</summary>
        public ISearchResult StartSearch(string value, SearchOptions options, SearchDirection direction, DocumentRange range)
        {
            var pattern = Regex.Escape(value ?? string.Empty);
            if ((options & SearchOptions.WholeWord) != 0) pattern = @"\b" + pattern + @"\b";
            var flags = (options & SearchOptions.CaseSensitive) != 0 ? RegexOptions.None : RegexOptions.IgnoreCase;
            if (direction == SearchDirection.Backward) flags |= RegexOptions.RightToLeft;
            return new RegexSearchResult(new Regex(pattern, flags).Matches(GetText(range)), range.Start.ToInt());
        }

        private sealed class RegexSearchResult : ISearchResult
        {
            private readonly MatchCollection matches;
            private readonly int offset;
            private int index = -1;

            public RegexSearchResult(MatchCollection matches, int offset)
            {
                this.matches = matches;
                this.offset = offset;
            }

            public DocumentRange CurrentResult { get; private set; }

            public bool FindNext()
            {
                if (++index >= matches.Count) return false;
                var match = matches[index];
                CurrentResult = new DocumentRange(new DocumentPosition(offset + match.Index), new DocumentPosition(offset + match.Index + match.Length));
                return true;
            }
        }

        public ParagraphProperties DefaultParagraphProperties { get; } = new ParagraphProperties();

        private int updateCount;

        public void BeginUpdate()
        {
            // This stub only counts nesting, so edits still show at once, whereas DevExpress holds
            // back redrawing until the outermost EndUpdate.
            updateCount++;
        }

        public void EndUpdate()
        {
            if (updateCount > 0) updateCount--;
        }

        public DocumentPosition CreatePosition(int start)
        {
            return new DocumentPosition(System.Math.Max(0, System.Math.Min(start, text.Length)));
        }

        public DocumentRange CreateRange(int start, int length)
        {
            var from = CreatePosition(start);
            return new DocumentRange(from, CreatePosition(from.ToInt() + length));
        }

        /// <summary>Puts <paramref name="value"/> in place of the text of <paramref name="range"/>.</summary>
        public DocumentRange Replace(DocumentRange range, string value)
        {
            var start = range.Start;
            Delete(range);
            return InsertText(start, value);
        }
    }
}
