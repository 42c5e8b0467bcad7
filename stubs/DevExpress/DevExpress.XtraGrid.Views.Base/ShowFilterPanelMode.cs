// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>When the filter panel shows.</summary>
    public enum ShowFilterPanelMode
    {
        Default,
        ShowAlways,
        Never
    }
}
