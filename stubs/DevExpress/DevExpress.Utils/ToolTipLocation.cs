// Stand-in for the DevExpress type DevExpress.Utils.ToolTipLocation (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Utils
{
    public enum ToolTipLocation
    {
        Default,
        BottomRight,
        BottomLeft,
        TopRight,
        TopLeft,
        RightTop,
        LeftTop
    }
}
