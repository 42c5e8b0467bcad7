// Stand-in for the DevExpress type DevExpress.XtraLayout.TextAlignModeItem (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraLayout
{
    public enum TextAlignModeItem
    {
        UseParentOptions,
        AutoSize,
        CustomSize,
        AlignWithControl
    }
}
