// Stand-in for the DevExpress type DevExpress.XtraGrid.Localization.GridLocalizer (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraGrid.Localization
{
    public class GridLocalizer
    {
    }
}
