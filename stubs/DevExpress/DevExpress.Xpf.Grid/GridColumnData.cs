// Stand-in for the DevExpress type DevExpress.Xpf.Grid.GridColumnData (not served here), written from the callers in this tree: called members only.
using System.Windows;

namespace DevExpress.Xpf.Grid
{
    /// <summary>What a column's templates are bound to.</summary>
    public class GridColumnData : DependencyObject
    {
        public ColumnBase Column { get; set; }

        public DataViewBase View { get; set; }
    }
}
