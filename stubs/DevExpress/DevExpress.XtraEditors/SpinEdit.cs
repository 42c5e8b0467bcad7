// Stand-in for the DevExpress type DevExpress.XtraEditors.SpinEdit (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraEditors
{
    public class SpinEdit : TextEdit
    {
    }
}
