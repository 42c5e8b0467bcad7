// Stand-in for the DevExpress type DevExpress.XtraBars.ToolTypePosition (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraBars
{
    public enum ToolTypePosition
    {
        Left,
        Top,
        Right,
        Bottom
    }
}
