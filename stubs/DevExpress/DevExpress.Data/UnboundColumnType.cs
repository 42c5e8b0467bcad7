// Stand-in for the DevExpress type DevExpress.Data.UnboundColumnType (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Data
{
    public enum UnboundColumnType
    {
        Bound,
        Integer,
        Decimal,
        DateTime,
        String,
        Boolean,
        Object
    }
}
