// Stand-in for the DevExpress type DevExpress.Xpf.Bars.BarItemSeparator (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Xpf.Bars
{
    /// <summary>A separator between bar items.</summary>
    public class BarItemSeparator : BarItem
    {
    }
}
