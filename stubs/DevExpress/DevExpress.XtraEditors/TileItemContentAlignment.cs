// Stand-in for the DevExpress type DevExpress.XtraEditors.TileItemContentAlignment (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraEditors
{
    /// <summary>Where a tile element's text or image stands.</summary>
    public enum TileItemContentAlignment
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
        BottomRight,
        Manual
    }
}
