// Stand-in for the DevExpress type DevExpress.XtraEditors.TokenEditMode (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraEditors
{
    public enum TokenEditMode
    {
        Default,
        TokenList,
        Manual
    }
}
