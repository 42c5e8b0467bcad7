// Stand-in for the DevExpress type DevExpress.XtraEditors.ImageLocation (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraEditors
{
    public enum ImageLocation
    {
        Default,
        TopLeft,
        TopCenter,
        TopRight,
        MiddleLeft,
        MiddleCenter,
        MiddleRight,
        BottomLeft,
        BottomCenter,
        BottomRight
    }
}
