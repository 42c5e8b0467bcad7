// Stand-in for the DevExpress type DevExpress.Xpf.Bars.BarItemLinkBase (not served here), written from the callers in this tree: called members only.
namespace DevExpress.Xpf.Bars
{
    /// <summary>A link showing a bar item in a menu or bar.</summary>
    public class BarItemLinkBase
    {
        public BarItemLinkBase(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; }
    }
}
