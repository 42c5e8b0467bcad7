// Stand-in for the DevExpress type DevExpress.XtraVerticalGrid.VGridRows (not served here), written from the callers in this tree: called members only.
using System.Collections.ObjectModel;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid
{
    /// <summary>The rows of a vertical grid.</summary>
    public class VGridRows : Collection<BaseRow>
    {
        private readonly VGridControl grid;

        public VGridRows(VGridControl grid)
        {
            this.grid = grid;
        }

        public void AddRange(BaseRow[] rows)
        {
            foreach (var row in rows) Add(row);
        }

        protected override void InsertItem(int index, BaseRow item)
        {
            item.Grid = grid;
            base.InsertItem(index, item);
            grid.ShowRecords();
        }
    }
}
