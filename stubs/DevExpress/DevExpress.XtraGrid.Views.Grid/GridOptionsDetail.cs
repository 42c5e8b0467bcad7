// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Grid.GridOptionsDetail (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>How master rows show their details.</summary>
    public class GridOptionsDetail
    {
        public bool ShowDetailTabs { get; set; } = true;

    }
}
