// Stand-in for the DevExpress type DevExpress.XtraScheduler.SchedulerControl (not served here), written from the callers in this tree: called members only.
using System.Windows.Forms;

namespace DevExpress.XtraScheduler
{
    public class SchedulerControl : Control
    {
    }
}
