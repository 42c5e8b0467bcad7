// Stand-in for the DevExpress type DevExpress.Xpf.Docking.LayoutGroup (not served here), written from the callers in this tree: called members only.
using System.Collections.ObjectModel;
using System.Windows.Markup;

namespace DevExpress.Xpf.Docking
{
    /// <summary>A group of docking items.</summary>
    [ContentProperty(nameof(Items))]
    public class LayoutGroup : BaseLayoutItem
    {
        public ObservableCollection<BaseLayoutItem> Items { get; } = new ObservableCollection<BaseLayoutItem>();

        public void Add(BaseLayoutItem item)
        {
            Items.Add(item);
        }
    }
}
