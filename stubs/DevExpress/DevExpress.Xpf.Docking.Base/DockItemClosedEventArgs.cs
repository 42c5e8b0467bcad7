// Stand-in for the DevExpress type DevExpress.Xpf.Docking.Base.DockItemClosedEventArgs (not served here), written from the callers in this tree: called members only.
using System.Windows;

namespace DevExpress.Xpf.Docking.Base
{
    /// <summary>A dock item was closed.</summary>
    public class DockItemClosedEventArgs : RoutedEventArgs
    {
        public DockItemClosedEventArgs(BaseLayoutItem item)
        {
            Item = item;
        }

        public BaseLayoutItem Item { get; }
    }
}
