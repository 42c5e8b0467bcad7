// Stand-in for the DevExpress type DevExpress.XtraEditors.FormatConditionValueType (not served here), written from the callers in this tree: called members only.

namespace DevExpress.XtraEditors
{
    public enum FormatConditionValueType
    {
        Automatic,
        Number,
        Percent
    }
}
