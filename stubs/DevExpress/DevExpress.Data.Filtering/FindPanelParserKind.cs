// Stand-in for the DevExpress type DevExpress.Data.Filtering.FindPanelParserKind (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Data.Filtering
{
    /// <summary>How a grid's find panel reads its text.</summary>
    public enum FindPanelParserKind
    {
        Default
    }
}
