// Stand-in for the DevExpress type DevExpress.Utils.Menu.DXPopupMenu (not served here), written from the callers in this tree: called members only.
namespace DevExpress.Utils.Menu
{
    /// <summary>A context menu: a sub-menu shown on its own.</summary>
    public class DXPopupMenu : DXSubMenuItem
    {
    }
}
