// Stand-in for the DevExpress type DevExpress.XtraRichEdit.API.Native.DocumentVisitorBase (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraRichEdit.API.Native
{
    /// <summary>A visitor doing nothing for each element unless overridden.</summary>
    public class DocumentVisitorBase : IDocumentVisitor
    {
        public virtual void Visit(DocumentText text)
        {
        }

        public virtual void Visit(DocumentHyperlinkStart hyperlinkStart)
        {
        }

        public virtual void Visit(DocumentHyperlinkEnd hyperlinkEnd)
        {
        }

        public virtual void Visit(DocumentParagraphStart paragraphStart)
        {
        }

        public virtual void Visit(DocumentParagraphEnd paragraphEnd)
        {
        }

        public virtual void Visit(DocumentPicture picture)
        {
        }
    }
}
