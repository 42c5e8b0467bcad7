// Stand-in for the DevExpress type DevExpress.Xpf.Grid.DetailDescriptorSelector (not served here), written from the callers in this tree: called members only.
using System.Collections.ObjectModel;

namespace DevExpress.Xpf.Grid
{
    /// <summary>Chooses the detail of a master row among triggers.</summary>
    public class DetailDescriptorSelector : DetailDescriptorBase
    {
        public ObservableCollection<DetailDescriptorTrigger> Items { get; } = new ObservableCollection<DetailDescriptorTrigger>();
    }
}
