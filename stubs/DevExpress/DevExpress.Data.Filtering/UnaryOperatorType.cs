// Stand-in for the DevExpress type DevExpress.Data.Filtering.UnaryOperatorType (not served here), written from the callers in this tree: called members only.
namespace DevExpress.Data.Filtering
{
    /// <summary>The kinds of one-operand filter operators.</summary>
    public enum UnaryOperatorType
    {
        BitwiseNot,
        Plus,
        Minus,
        Not,
        IsNull
    }
}
