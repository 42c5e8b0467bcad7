// Stand-in for the DevExpress type DevExpress.XtraEditors.PopupCloseMode (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraEditors
{
    public enum PopupCloseMode
    {
        Normal,
        Cancel,
        Immediate,
        ButtonClick,
        CloseUpKey
    }
}
