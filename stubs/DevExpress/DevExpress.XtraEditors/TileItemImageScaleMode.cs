// Stand-in for the DevExpress type DevExpress.XtraEditors.TileItemImageScaleMode (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraEditors
{
    /// <summary>How a tile element's image is sized.</summary>
    public enum TileItemImageScaleMode
    {
        Default,
        NoScale,
        Stretch,
        ZoomInside,
        ZoomOutside
    }
}
