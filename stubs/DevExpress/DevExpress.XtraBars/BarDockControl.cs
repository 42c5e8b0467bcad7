// Stand-in for the DevExpress type DevExpress.XtraBars.BarDockControl (not served here), written from the callers in this tree: called members only.
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class BarDockControl : Control
    {
    }
}
