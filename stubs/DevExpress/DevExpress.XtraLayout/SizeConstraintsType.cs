// Stand-in for the DevExpress type DevExpress.XtraLayout.SizeConstraintsType (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType
    {
        Default,
        SupportHorzAlignment,
        Custom
    }
}
