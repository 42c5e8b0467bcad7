// Stand-in for the DevExpress type DevExpress.XtraGrid.Columns.GridColumnCollection (not served here), written from the callers in this tree: called members only.
using System.Collections.ObjectModel;

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumnCollection : Collection<GridColumn>
    {
    }
}
