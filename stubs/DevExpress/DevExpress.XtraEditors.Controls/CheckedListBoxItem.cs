// Stand-in for the DevExpress type DevExpress.XtraEditors.Controls.CheckedListBoxItem (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraEditors.Controls
{
    public class CheckedListBoxItem
    {
    }
}
