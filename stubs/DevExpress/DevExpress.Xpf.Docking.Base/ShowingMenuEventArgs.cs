// Stand-in for the DevExpress type DevExpress.Xpf.Docking.Base.ShowingMenuEventArgs (not served here), written from the callers in this tree: called members only.
using System.Windows;
using DevExpress.Xpf.Bars;

namespace DevExpress.Xpf.Docking.Base
{
    /// <summary>A context menu of the dock layout is about to show: its items and the actions that
    /// change them.</summary>
    public class ShowingMenuEventArgs : RoutedEventArgs
    {
        public ShowingMenuEventArgs(PopupMenu menu)
        {
            Menu = menu;
        }

        public PopupMenu Menu { get; }

        public BarManagerActionCollection ActionList { get; } = new BarManagerActionCollection();
    }
}
