// Stand-in for the DevExpress type DevExpress.Xpf.Grid.GridPopupMenu (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Xpf.Grid
{
    /// <summary>The grid's context menu and what it was opened on.</summary>
    public class GridPopupMenu
    {
        public GridMenuInfo MenuInfo { get; set; }

        public static readonly System.Windows.DependencyProperty GridMenuInfoProperty =
            System.Windows.DependencyProperty.RegisterAttached("GridMenuInfo", typeof(GridMenuInfo), typeof(GridPopupMenu),
                new System.Windows.FrameworkPropertyMetadata(null, System.Windows.FrameworkPropertyMetadataOptions.Inherits));

        /// <summary>What the menu holding an item was opened on, read from the item.</summary>
        public static GridMenuInfo GetGridMenuInfo(System.Windows.DependencyObject obj)
        {
            return (GridMenuInfo)obj.GetValue(GridMenuInfoProperty);
        }

        public static void SetGridMenuInfo(System.Windows.DependencyObject obj, GridMenuInfo value)
        {
            obj.SetValue(GridMenuInfoProperty, value);
        }
    }
}
