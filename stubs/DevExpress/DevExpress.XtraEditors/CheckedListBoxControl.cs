// Stand-in for the DevExpress type DevExpress.XtraEditors.CheckedListBoxControl (not served here), written from the callers in this tree: called members only.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class CheckedListBoxControl : CheckedListBox
    {
    }
}
