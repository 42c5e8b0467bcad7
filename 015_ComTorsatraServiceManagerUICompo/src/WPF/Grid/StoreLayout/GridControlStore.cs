/*
 * Saved grid layout: the per-column settings plus the filter string.
 */
namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Grid.StoreLayout
{
    public class GridControlStore
    {
        public GridColumnStoreItem[] Columns { get; set; }
        public string FilterString { get; set; }
    }
}
