// Stand-in for the DevExpress type DevExpress.XtraEditors.TokenEditTokenPopupateMode (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraEditors
{
    public enum TokenEditTokenPopupateMode
    {
        Default,
        Single,
        Multiple
    }
}
