// Stand-in for the DevExpress type DevExpress.Xpf.Grid.GridSummaryItemCollection (not served here), written from the callers in this tree: called members only.
using System.Collections.ObjectModel;

namespace DevExpress.Xpf.Grid
{
    /// <summary>The total or group summaries of a grid; adding or removing one raises CollectionChanged.</summary>
    public class GridSummaryItemCollection : ObservableCollection<GridSummaryItem>
    {
    }
}
