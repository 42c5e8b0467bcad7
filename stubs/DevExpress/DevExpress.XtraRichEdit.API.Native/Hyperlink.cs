// Stand-in for the DevExpress type DevExpress.XtraRichEdit.API.Native.Hyperlink (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraRichEdit.API.Native
{
    /// <summary>A hyperlink of a document.</summary>
    public class Hyperlink
    {
        public DocumentRange Range { get; set; }

        public string NavigateUri { get; set; }

        public string ToolTip { get; set; }
    }
}
