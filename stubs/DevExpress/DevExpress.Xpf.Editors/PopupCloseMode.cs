// Stand-in for the DevExpress type DevExpress.Xpf.Editors.PopupCloseMode (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Xpf.Editors
{
    public enum PopupCloseMode
    {
        Normal,
        Cancel
    }
}
