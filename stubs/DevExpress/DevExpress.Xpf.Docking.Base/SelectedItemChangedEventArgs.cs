// Stand-in for the DevExpress type DevExpress.Xpf.Docking.Base.SelectedItemChangedEventArgs (not served here), written from the callers in this tree: called members only.
using System.Windows;

namespace DevExpress.Xpf.Docking.Base
{
    /// <summary>The selected item of a layout group changed.</summary>
    public class SelectedItemChangedEventArgs : RoutedEventArgs
    {
        public SelectedItemChangedEventArgs(BaseLayoutItem item)
        {
            Item = item;
        }

        /// <summary>The newly selected item; null when none is selected.</summary>
        public BaseLayoutItem Item { get; }
    }
}
