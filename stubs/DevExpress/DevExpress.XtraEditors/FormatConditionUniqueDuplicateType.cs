// Stand-in for the DevExpress type DevExpress.XtraEditors.FormatConditionUniqueDuplicateType (not served here), written from the callers in this tree: called members only.
namespace DevExpress.XtraEditors
{
    /// <summary>Which values a unique/duplicate rule marks.</summary>
    public enum FormatConditionUniqueDuplicateType
    {
        Unique,
        Duplicate
    }
}
