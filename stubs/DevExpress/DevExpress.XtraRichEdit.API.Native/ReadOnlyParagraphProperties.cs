// Stand-in for the DevExpress type DevExpress.XtraRichEdit.API.Native.ReadOnlyParagraphProperties (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraRichEdit.API.Native
{
    /// <summary>The formatting of a paragraph: the list it belongs to (-1 for none) and its level.</summary>
    public class ReadOnlyParagraphProperties
    {
        public int NumberingListIndex { get; set; } = -1;

        public int ListLevel { get; set; }
    }
}
