// Stand-in for the DevExpress type DevExpress.XtraEditors.Controls.CheckStyles (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraEditors.Controls
{
    public enum CheckStyles
    {
        Standard,
        Radio,
        Style14,
        Style16,
        Default,
        UserDefined
    }
}
