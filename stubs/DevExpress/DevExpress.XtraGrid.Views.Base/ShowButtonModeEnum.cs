// Stand-in for the DevExpress type DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>When cell buttons show.</summary>
    public enum ShowButtonModeEnum
    {
        Default,
        ShowAlways,
        ShowForFocusedRow,
        ShowForFocusedCell,
        ShowOnlyInEditor
    }
}
