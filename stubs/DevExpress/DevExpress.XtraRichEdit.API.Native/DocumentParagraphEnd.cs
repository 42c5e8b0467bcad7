// Stand-in for the DevExpress type DevExpress.XtraRichEdit.API.Native.DocumentParagraphEnd (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraRichEdit.API.Native
{
    /// <summary>The end of a paragraph.</summary>
    public class DocumentParagraphEnd : DocumentElementBase
    {
        public override void Accept(IDocumentVisitor visitor) => visitor.Visit(this);
    }
}
