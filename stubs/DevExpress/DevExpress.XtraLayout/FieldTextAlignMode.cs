// Stand-in for the DevExpress type DevExpress.XtraLayout.FieldTextAlignMode (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraLayout
{
    public enum FieldTextAlignMode
    {
        AlignGlobal,
        AlignInGroups,
        AutoSize,
        CustomSize
    }
}
