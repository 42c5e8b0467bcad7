// Stand-in for the DevExpress type DevExpress.XtraRichEdit.API.Native.DocumentPicture (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraRichEdit.API.Native
{
    /// <summary>A picture in the text.</summary>
    public class DocumentPicture : DocumentElementBase
    {
        public override void Accept(IDocumentVisitor visitor) => visitor.Visit(this);
    }
}
