// Stand-in for the DevExpress type DevExpress.XtraRichEdit.API.Native.SearchDirection (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraRichEdit.API.Native
{
    /// <summary>The way a text search runs through the document.</summary>
    public enum SearchDirection
    {
        Forward,
        Backward
    }
}
