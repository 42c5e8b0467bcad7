// Stand-in for the DevExpress type DevExpress.Xpf.Grid.DetailDescriptorBase (not served here), written from the callers in this tree: called members only.
using System.Windows;

namespace DevExpress.Xpf.Grid
{
    /// <summary>Describes the detail shown under a master row.</summary>
    public abstract class DetailDescriptorBase : DependencyObject
    {
    }
}
