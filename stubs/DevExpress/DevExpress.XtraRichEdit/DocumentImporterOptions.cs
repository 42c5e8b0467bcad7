// Stand-in for the DevExpress type DevExpress.XtraRichEdit.DocumentImporterOptions (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraRichEdit
{
    /// <summary>How a document is read: the URI its relative links resolve against.</summary>
    public class DocumentImporterOptions
    {
        public string SourceUri { get; set; }
    }
}
