// Stand-in for the DevExpress type DevExpress.Utils.EditorShowMode (not served here), written from the callers in this tree: called members only.
namespace DevExpress.Utils
{
    /// <summary>When a cell's editor opens.</summary>
    public enum EditorShowMode
    {
        Default,
        MouseDown,
        MouseUp,
        Click,
        MouseDownFocused
    }
}
