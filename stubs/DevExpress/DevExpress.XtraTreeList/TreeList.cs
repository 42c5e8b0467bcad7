// Stand-in for the DevExpress type DevExpress.XtraTreeList.TreeList (not served here), written from the callers in this tree: called members only.
using System.Windows.Forms;

namespace DevExpress.XtraTreeList
{
    public class TreeList : Control
    {
    }
}
