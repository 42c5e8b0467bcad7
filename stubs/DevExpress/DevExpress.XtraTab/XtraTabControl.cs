// Stand-in for the DevExpress type DevExpress.XtraTab.XtraTabControl (not served here), written from the callers in this tree: called members only.
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public class XtraTabControl : TabControl
    {
    }
}
