// Stand-in for the DevExpress type DevExpress.XtraEditors.DXErrorProvider.ValidationMode (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ValidationMode
    {
        Manual,
        Auto
    }
}
