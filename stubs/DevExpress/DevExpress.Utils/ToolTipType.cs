// Stand-in for the DevExpress type DevExpress.Utils.ToolTipType (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Utils
{
    public enum ToolTipType
    {
        Default,
        Standard,
        SuperTip,
        Flyout
    }
}
