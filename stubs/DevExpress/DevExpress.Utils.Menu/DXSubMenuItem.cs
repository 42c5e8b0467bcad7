// Stand-in for the DevExpress type DevExpress.Utils.Menu.DXSubMenuItem (not served here), written from the callers in this tree: called members only.
namespace DevExpress.Utils.Menu
{
    /// <summary>A menu item with items of its own.</summary>
    public class DXSubMenuItem : DXMenuItem
    {
        public DXMenuItemCollection Items { get; } = new DXMenuItemCollection();
    }
}
