// Stand-in for the DevExpress type DevExpress.XtraNavBar.NavBarGroupControlContainer (not served here), written from the callers in this tree: called members only.
using System.Windows.Forms;

namespace DevExpress.XtraNavBar
{
    /// <summary>The panel holding a nav bar group's controls.</summary>
    public class NavBarGroupControlContainer : Panel
    {
    }
}
