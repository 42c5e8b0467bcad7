// Stand-in for the DevExpress type DevExpress.XtraRichEdit.API.Native.SyntaxHighlightToken (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraRichEdit.API.Native
{
    /// <summary>A span of text, by offset and length, and how it is highlighted.</summary>
    public class SyntaxHighlightToken
    {
        public SyntaxHighlightToken(int start, int length, SyntaxHighlightProperties properties)
        {
            Start = start;
            Length = length;
            Properties = properties;
        }

        public int Start { get; }

        public int Length { get; }

        public SyntaxHighlightProperties Properties { get; }
    }
}
