// Stand-in for the DevExpress type DevExpress.XtraRichEdit.API.Native.SyntaxHighlightProperties (not served here), written from the callers in this tree: called members only.
using System.Drawing;

namespace DevExpress.XtraRichEdit.API.Native
{
    /// <summary>How a highlighted span of text is drawn.</summary>
    public class SyntaxHighlightProperties
    {
        public Color? ForeColor { get; set; }

        public UnderlineType? Underline { get; set; }
    }
}
