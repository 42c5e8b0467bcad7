// Stand-in for the DevExpress type DevExpress.Xpf.Grid.GridColumn (not served here), written from the callers in this tree: called members only.
using System.Windows;

namespace DevExpress.Xpf.Grid
{
    /// <summary>A column of the grid.</summary>
    public class GridColumn : ColumnBase
    {
        public static readonly DependencyProperty GroupIndexProperty =
            DependencyProperty.Register(nameof(GroupIndex), typeof(int), typeof(GridColumn), new PropertyMetadata(-1));

        public int GroupIndex
        {
            get { return (int)GetValue(GroupIndexProperty); }
            set { SetValue(GroupIndexProperty, value); }
        }
    }
}
