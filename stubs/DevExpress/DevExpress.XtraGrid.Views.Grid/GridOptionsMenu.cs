// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Grid.GridOptionsMenu (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>Which context menus a grid view offers.</summary>
    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;

        public bool EnableGroupPanelMenu { get; set; } = true;

        public bool EnableFooterMenu { get; set; } = true;

        public bool ShowGroupSortSummaryItems { get; set; } = true;

        public bool ShowDateTimeGroupIntervalItems { get; set; } = true;
    }
}
