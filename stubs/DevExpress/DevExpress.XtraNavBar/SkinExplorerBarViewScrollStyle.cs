// Stand-in for the DevExpress type DevExpress.XtraNavBar.SkinExplorerBarViewScrollStyle (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraNavBar
{
    /// <summary>How a nav bar scrolls.</summary>
    public enum SkinExplorerBarViewScrollStyle
    {
        Default,
        Buttons,
        ScrollBar
    }
}
