// Stand-in for the DevExpress type DevExpress.XtraRichEdit.API.Native.NumberingList (not served here), written from the callers in this tree: called members only.
using System.Collections.Generic;

namespace DevExpress.XtraRichEdit.API.Native
{
    /// <summary>A numbering list of a document with its levels.</summary>
    public class NumberingList
    {
        public List<ListLevel> Levels { get; } = new List<ListLevel>();
    }
}
