// Stand-in for the DevExpress type DevExpress.XtraBars.BarItemPaintStyle (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraBars
{
    /// <summary>What a bar item shows: caption, image or both.</summary>
    public enum BarItemPaintStyle
    {
        Standard,
        Caption,
        CaptionInMenu,
        CaptionGlyph
    }
}
