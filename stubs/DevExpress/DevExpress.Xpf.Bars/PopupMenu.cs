// Stand-in for the DevExpress type DevExpress.Xpf.Bars.PopupMenu (not served here), written from the callers in this tree: called members only.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Markup;

namespace DevExpress.Xpf.Bars
{
    /// <summary>A context menu of bar items.</summary>
    [ContentProperty(nameof(Items))]
    public class PopupMenu : FrameworkContentElement
    {
        public ObservableCollection<IBarItem> Items { get; } = new ObservableCollection<IBarItem>();

        /// <summary>The element the menu was opened for.</summary>
        public DependencyObject Owner { get; set; }

        public event CancelEventHandler Opening;

        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
    }
}
