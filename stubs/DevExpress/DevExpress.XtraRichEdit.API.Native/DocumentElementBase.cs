// Stand-in for the DevExpress type DevExpress.XtraRichEdit.API.Native.DocumentElementBase (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraRichEdit.API.Native
{
    /// <summary>An element of a document that a visitor can visit.</summary>
    public abstract class DocumentElementBase
    {
        public int Position { get; set; }

        public abstract void Accept(IDocumentVisitor visitor);
    }
}
