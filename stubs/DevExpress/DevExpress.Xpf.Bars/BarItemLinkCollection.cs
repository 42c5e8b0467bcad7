// Stand-in for the DevExpress type DevExpress.Xpf.Bars.BarItemLinkCollection (not served here), written from the callers in this tree: called members only.
using System.Collections.ObjectModel;

namespace DevExpress.Xpf.Bars
{
    /// <summary>The links of a WPF menu or bar.</summary>
    public class BarItemLinkCollection : ObservableCollection<BarItemLinkBase>
    {
        /// <summary>Adds a link to <paramref name="item"/>.</summary>
        public BarItemLinkBase Add(BarItem item)
        {
            var link = new BarItemLinkBase(item);
            Add(link);
            return link;
        }
    }
}
