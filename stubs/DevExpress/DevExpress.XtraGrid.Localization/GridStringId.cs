// Stand-in for the DevExpress type DevExpress.XtraGrid.Localization.GridStringId (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraGrid.Localization
{
    public enum GridStringId
    {
        FindControlFindButton,
        FindControlClearButton,
        MenuFooterSumFormat,
        MenuFooterMinFormat,
        MenuFooterMaxFormat,
        MenuFooterCountFormat,
        MenuFooterAverageFormat
    }
}
