// Stand-in for the DevExpress type DevExpress.XtraTreeList.Localization.TreeListStringId (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraTreeList.Localization
{
    public enum TreeListStringId
    {
        MenuColumnSortAscending,
        MenuColumnBestFit,
        MenuColumnBestFitAllColumns,
        MenuColumnBestFitMode,
        MenuColumnColumnCustomization,
        MenuColumnFilter,
        MenuColumnRemoveColumn,
        MenuColumnResetColumns,
        MenuFooterHide
    }
}
