// Stand-in for the DevExpress type DevExpress.Xpf.Bars.BarDockInfo (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Xpf.Bars
{
    /// <summary>Where a bar is docked.</summary>
    public class BarDockInfo
    {
        public BarContainerType ContainerType { get; set; }
    }
}
