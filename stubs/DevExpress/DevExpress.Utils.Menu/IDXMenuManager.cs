// Stand-in for the DevExpress type DevExpress.Utils.Menu.IDXMenuManager (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Utils.Menu
{
    /// <summary>Supplies the context menus of editors.</summary>
    public interface IDXMenuManager
    {
    }
}
