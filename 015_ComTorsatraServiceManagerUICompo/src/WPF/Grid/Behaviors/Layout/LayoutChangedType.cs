namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Grid.Behaviors.Layout
{
    /// <summary>
    /// A kind of change of a grid's layout, listed in LayoutChangedEventArgs.
    /// </summary>
    public enum LayoutChangedType
    {
        ColumnWidth,
        ColumnVisibleIndex,
        ColumnVisible,
        ColumnSortOrder,
        ColumnSortIndex,
        ColumnGroupIndex,
        Columns,
        Filter,
        TotalSummary,
        GroupSummary
    }
}
