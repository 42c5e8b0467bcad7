// Stand-in for the DevExpress type DevExpress.XtraEditors.Mask.AutoCompleteType (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraEditors.Mask
{
    public enum AutoCompleteType
    {
        Default,
        None,
        Strong,
        Optimistic
    }
}
