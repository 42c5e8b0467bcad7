/*
 * Saved layout for one grid column: its field name, width, visibility and position, sort and group
 * settings, and nullable total and group summary types.
 */
namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Grid.StoreLayout
{
    using DevExpress.Data;

    public class GridColumnStoreItem
    {
        public string FieldName { get; set; }
        public double Width { get; set; }
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; }
        public ColumnSortOrder SortOrder { get; set; }
        public int SortIndex { get; set; }
        public int GroupIndex { get; set; }
        public SummaryItemType? SummaryItemType { get; set; }
        public SummaryItemType? GroupSummaryItemType { get; set; }
    }
}
