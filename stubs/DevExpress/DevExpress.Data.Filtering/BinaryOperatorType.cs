// Stand-in for the DevExpress type DevExpress.Data.Filtering.BinaryOperatorType (not served here), written from the callers in this tree: called members only.

namespace DevExpress.Data.Filtering
{
    public enum BinaryOperatorType
    {
        Equal,
        NotEqual,
        Greater,
        Less,
        LessOrEqual,
        GreaterOrEqual,
        Like
    }
}
