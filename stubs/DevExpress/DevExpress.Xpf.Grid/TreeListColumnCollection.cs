// Stand-in for the DevExpress type DevExpress.Xpf.Grid.TreeListColumnCollection (not served here), written from the callers in this tree: called members only.
using System.Collections.ObjectModel;

namespace DevExpress.Xpf.Grid
{
    /// <summary>The columns of a WPF tree list.</summary>
    public class TreeListColumnCollection : ObservableCollection<TreeListColumn>
    {
    }
}
