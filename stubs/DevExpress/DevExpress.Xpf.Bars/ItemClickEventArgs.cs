// Stand-in for the DevExpress type DevExpress.Xpf.Bars.ItemClickEventArgs (not served here), written from the callers in this tree: called members only.
using System.Windows;

namespace DevExpress.Xpf.Bars
{
    /// <summary>A click on a bar item.</summary>
    public class ItemClickEventArgs : RoutedEventArgs
    {
        public ItemClickEventArgs(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; }
    }
}
