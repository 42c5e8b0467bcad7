// Stand-in for the DevExpress type DevExpress.Xpf.Bars.BarSubItem (not served here), written from the callers in this tree: called members only.
using System.Collections.ObjectModel;
using System.Windows.Markup;

namespace DevExpress.Xpf.Bars
{
    /// <summary>A menu item opening its own items.</summary>
    [ContentProperty(nameof(Items))]
    public class BarSubItem : BarItem
    {
        public ObservableCollection<BarItem> Items { get; } = new ObservableCollection<BarItem>();
    }
}
