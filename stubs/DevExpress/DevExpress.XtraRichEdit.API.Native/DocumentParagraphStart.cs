// Stand-in for the DevExpress type DevExpress.XtraRichEdit.API.Native.DocumentParagraphStart (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraRichEdit.API.Native
{
    /// <summary>The start of a paragraph.</summary>
    public class DocumentParagraphStart : DocumentElementBase
    {
        public ReadOnlyParagraphProperties ParagraphProperties { get; set; } = new ReadOnlyParagraphProperties();

        public override void Accept(IDocumentVisitor visitor) => visitor.Visit(this);
    }
}
