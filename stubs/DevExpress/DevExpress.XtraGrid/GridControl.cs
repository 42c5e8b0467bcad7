// Stand-in for the DevExpress type DevExpress.XtraGrid.GridControl (not served here), written from the callers in this tree: called members only.
using System.Windows.Forms;

namespace DevExpress.XtraGrid
{
    public class GridControl : Control
    {
    }
}
