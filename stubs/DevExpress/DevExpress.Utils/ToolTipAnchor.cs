// Stand-in for the DevExpress type DevExpress.Utils.ToolTipAnchor (not served here), written from the callers in this tree: called members only.
namespace DevExpress.Utils
{
    /// <summary>What a tool tip is placed by.</summary>
    public enum ToolTipAnchor
    {
        Default,
        Cursor,
        Object
    }
}
