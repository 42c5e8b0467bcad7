// Stand-in for the DevExpress type DevExpress.XtraLayout.LayoutControl (not served here), written from the callers in this tree: called members only.
using System.Windows.Forms;

namespace DevExpress.XtraLayout
{
    public class LayoutControl : Control
    {
    }
}
