// Stand-in for the DevExpress type DevExpress.XtraEditors.Controls.PopupBorderStyles (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraEditors.Controls
{
    public enum PopupBorderStyles
    {
        Default,
        Simple,
        Flat,
        Style3D,
        NoBorder
    }
}
