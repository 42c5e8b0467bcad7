// Stand-in for the DevExpress type DevExpress.XtraRichEdit.API.Native.DocumentHyperlinkEnd (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraRichEdit.API.Native
{
    /// <summary>The end of a hyperlink.</summary>
    public class DocumentHyperlinkEnd : DocumentElementBase
    {
        public string NavigateUri { get; set; }

        public override void Accept(IDocumentVisitor visitor) => visitor.Visit(this);
    }
}
