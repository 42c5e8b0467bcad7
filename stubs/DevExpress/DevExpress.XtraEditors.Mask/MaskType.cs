// Stand-in for the DevExpress type DevExpress.XtraEditors.Mask.MaskType (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType
    {
        None,
        DateTime,
        DateTimeAdvancingCaret,
        Numeric,
        RegEx,
        Regular,
        Simple,
        Custom,
        TimeSpan
    }
}
