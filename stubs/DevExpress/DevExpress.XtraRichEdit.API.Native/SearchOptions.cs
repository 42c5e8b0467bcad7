// Stand-in for the DevExpress type DevExpress.XtraRichEdit.API.Native.SearchOptions (not served here), written from the callers in this tree: called members only.
using System;

namespace DevExpress.XtraRichEdit.API.Native
{
    /// <summary>How a text search matches.</summary>
    [Flags]
    public enum SearchOptions
    {
        None = 0,
        CaseSensitive = 1,
        WholeWord = 2
    }
}
