// Stand-in for the DevExpress type DevExpress.XtraBars.BarItemLinkAlignment (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraBars
{
    public enum BarItemLinkAlignment
    {
        Default,
        Left,
        Right
    }
}
