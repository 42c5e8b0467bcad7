// Stand-in for the DevExpress type DevExpress.Xpf.Grid.GridColumnCollection (not served here), written from the callers in this tree: called members only.
using System.Collections.ObjectModel;
using System.Linq;

namespace DevExpress.Xpf.Grid
{
    /// <summary>The columns of a grid, also found by field name.</summary>
    public class GridColumnCollection : ObservableCollection<GridColumn>
    {
        public GridColumn this[string fieldName] => this.FirstOrDefault(column => column.FieldName == fieldName);
    }
}
