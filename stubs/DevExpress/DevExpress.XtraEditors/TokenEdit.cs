// Stand-in for the DevExpress type DevExpress.XtraEditors.TokenEdit (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraEditors
{
    public class TokenEdit : BaseEdit
    {
    }
}
