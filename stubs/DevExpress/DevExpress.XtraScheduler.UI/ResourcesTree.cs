// Stand-in for the DevExpress type DevExpress.XtraScheduler.UI.ResourcesTree (not served here), written from the callers in this tree: called members only.
using System.Windows.Forms;

namespace DevExpress.XtraScheduler.UI
{
    public class ResourcesTree : Control
    {
    }
}
