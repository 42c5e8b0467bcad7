// Stand-in for the DevExpress type DevExpress.Xpf.Bars.BarContainerType (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Xpf.Bars
{
    public enum BarContainerType
    {
        None,
        Top,
        Bottom,
        Left,
        Right,
        Floating
    }
}
