// Stand-in for the DevExpress type DevExpress.XtraRichEdit.API.Native.ISearchResult (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraRichEdit.API.Native
{
    /// <summary>The matches of a search, one by one.</summary>
    public interface ISearchResult
    {
        DocumentRange CurrentResult { get; }

        bool FindNext();
    }
}
