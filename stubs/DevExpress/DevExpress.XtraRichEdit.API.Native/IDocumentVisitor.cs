// Stand-in for the DevExpress type DevExpress.XtraRichEdit.API.Native.IDocumentVisitor (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraRichEdit.API.Native
{
    /// <summary>Visits the elements of a document.</summary>
    public interface IDocumentVisitor
    {
        void Visit(DocumentText text);

        void Visit(DocumentHyperlinkStart hyperlinkStart);

        void Visit(DocumentHyperlinkEnd hyperlinkEnd);

        void Visit(DocumentParagraphStart paragraphStart);

        void Visit(DocumentParagraphEnd paragraphEnd);

        void Visit(DocumentPicture picture);
    }
}
