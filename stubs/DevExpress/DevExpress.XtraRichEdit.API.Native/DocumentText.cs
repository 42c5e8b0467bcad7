// Stand-in for the DevExpress type DevExpress.XtraRichEdit.API.Native.DocumentText (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraRichEdit.API.Native
{
    /// <summary>A run of text with its formatting.</summary>
    public class DocumentText : DocumentElementBase
    {
        public string Text { get; set; }

        public ReadOnlyTextProperties TextProperties { get; set; } = new ReadOnlyTextProperties();

        public override void Accept(IDocumentVisitor visitor) => visitor.Visit(this);
    }
}
