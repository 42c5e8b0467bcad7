// Stand-in for the DevExpress type DevExpress.Xpf.Grid.GridPopupMenu (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Xpf.Grid
{
    /// <summary>The grid's context menu and what it was opened on.</summary>
    public class GridPopupMenu
    {
        public GridMenuInfo MenuInfo { get; set; }
    }
}
