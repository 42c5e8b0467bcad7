// Stand-in for the DevExpress type DevExpress.XtraRichEdit.API.Native.DocumentHyperlinkStart (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraRichEdit.API.Native
{
    /// <summary>The start of a hyperlink.</summary>
    public class DocumentHyperlinkStart : DocumentElementBase
    {
        public string NavigateUri { get; set; }

        public override void Accept(IDocumentVisitor visitor) => visitor.Visit(this);
    }
}
