// Stand-in for the DevExpress type DevExpress.XtraNavBar.NavBarAppearances (not served here), written from the callers in this tree: called members only.
using DevExpress.Utils;

namespace DevExpress.XtraNavBar
{
    /// <summary>The looks of a nav bar's parts.</summary>
    public class NavBarAppearances
    {
        public AppearanceObject GroupHeader { get; } = new AppearanceObject();

        public AppearanceObject NavigationPaneHeader { get; } = new AppearanceObject();
    }
}
