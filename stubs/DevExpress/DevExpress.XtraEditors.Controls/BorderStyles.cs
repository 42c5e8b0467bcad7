// Stand-in for the DevExpress type DevExpress.XtraEditors.Controls.BorderStyles (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles
    {
        Default,
        NoBorder,
        Simple,
        Flat,
        HotFlat,
        UltraFlat,
        Style3D,
        Office2003
    }
}
