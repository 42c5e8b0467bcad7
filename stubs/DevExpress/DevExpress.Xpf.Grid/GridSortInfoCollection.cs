// Stand-in for the DevExpress type DevExpress.Xpf.Grid.GridSortInfoCollection (not served here), written from the callers in this tree: called members only.
using System.Collections.ObjectModel;

namespace DevExpress.Xpf.Grid
{
    /// <summary>The sorting of a grid, field by field.</summary>
    public class GridSortInfoCollection : ObservableCollection<GridSortInfo>
    {
    }
}
