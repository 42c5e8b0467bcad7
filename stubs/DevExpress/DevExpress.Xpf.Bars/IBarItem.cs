// Stand-in for the DevExpress type DevExpress.Xpf.Bars.IBarItem (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Xpf.Bars
{
    /// <summary>Anything a bar holds.</summary>
    public interface IBarItem
    {
    }
}
