// Stand-in for the DevExpress type DevExpress.XtraGrid.Columns.GridColumnSortInfoCollection (not served here), written from the callers in this tree: called members only.
using System.Collections.ObjectModel;
using DevExpress.Data;

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>The sorting of a view, column by column.</summary>
    public class GridColumnSortInfoCollection : Collection<GridColumnSortInfo>
    {

        public void Add(GridColumn column, ColumnSortOrder sortOrder)
        {
            Add(new GridColumnSortInfo(column, sortOrder));
        }

        public void AddRange(GridColumnSortInfo[] sortInfos)
        {
            foreach (var sortInfo in sortInfos) Add(sortInfo);
        }
    }
}
