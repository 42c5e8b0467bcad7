// Stand-in for the DevExpress type DevExpress.Utils.FormatType (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Utils
{
    public enum FormatType
    {
        None,
        Numeric,
        DateTime,
        Custom
    }
}
